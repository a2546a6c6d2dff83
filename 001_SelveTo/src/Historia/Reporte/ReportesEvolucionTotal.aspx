<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="ReportesEvolucionTotal.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportesEvolucionTotal" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DocumentViewer1" runat="server" OnLoad="DocumentViewer1_Load" />
</asp:Content>
