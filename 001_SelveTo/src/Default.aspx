<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="SelveTo._Default" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
</asp:Content>
