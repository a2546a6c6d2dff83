<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="ReportesReferencia.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportesReferencia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DocumentViewer1" runat="server" OnLoad="DocumentViewer1_Load" />
</asp:Content>
