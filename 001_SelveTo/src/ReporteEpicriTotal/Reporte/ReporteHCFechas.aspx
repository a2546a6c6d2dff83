<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="../../Zvalidacion/ReporteHCFechas.aspx.cs" Inherits="SelveTo.Zvalidacion.ReporteHCFechas" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="ASPxDocumentViewer1" runat="server" />
</asp:Content>
