<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFEpicrisisTratQuimio.aspx.cs" Inherits="SelveTo.Historia.WFEpicrisisTratQuimio" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Button ID="Imprimir" runat="server" Text="Imprimir" OnClick="Imprimir_Click" />
    <dx:ASPxHtmlEditor ID="HtmlEpicrisisTratQuimioTotal" runat="server" />
</asp:Content>
