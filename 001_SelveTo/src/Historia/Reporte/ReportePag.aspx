<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="ReportePag.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportePag" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxDocumentViewer ID="DocumentViewer1" runat="server" ReportTypeName="SelveTo.ZValidacion.Reporte" />
</asp:Content>
