<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="ReportePagRadio.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportePagRadio" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DocumentViewer1" runat="server" ReportTypeName="SelveTo.ZValidacion.ReporteRadio" />
</asp:Content>
