<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="ReporteTQFechas.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReporteTQFechas" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="ASPxDocumentViewer1" runat="server" />
</asp:Content>
