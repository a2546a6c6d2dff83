<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="../ReporteEpicrisisTotal.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.ReporteEpicrisisTotal" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DVReporteEpicrisisTotal" runat="server" />
</asp:Content>
