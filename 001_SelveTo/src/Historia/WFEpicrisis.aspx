<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="../ReporteEpicriTotal/WFEpicrisis.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.WFEpicrisis" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Button ID="Imprimir" runat="server" Text="Imprimir" OnClick="Imprimir_Click" />
    <dx:ASPxHtmlEditor ID="HtmlEpicrisisTotal" runat="server" />
</asp:Content>
