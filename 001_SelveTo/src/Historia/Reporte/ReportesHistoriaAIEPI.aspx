<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="ReportesHistoriaAIEPI.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportesHistoriaAIEPI" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DocumentViewer1" runat="server" OnLoad="DocumentViewer1_Load" />
</asp:Content>
