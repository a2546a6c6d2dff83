<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="ReportesHistoriaGraficos.aspx.cs" Inherits="SelveTo.Historia.Reporte.ReportesHistoriaGraficos" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="LbMensaje" runat="server" />
    <dx:WebChartControl ID="WebChartControl1" runat="server" Width="900px" Height="450px" />
</asp:Content>
