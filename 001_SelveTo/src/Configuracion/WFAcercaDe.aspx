<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="WFAcercaDe.aspx.cs" Inherits="SelveTo.Configuracion.WFAcercaDe" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <dx:ASPxRoundPanel ID="ASPxRoundPanel1" runat="server" HeaderText="Acerca de">
        <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
            <dx:ASPxLabel ID="LblLicSoft" runat="server" />
            <dx:ASPxLabel ID="LblVersion" runat="server" />
            <dx:LayoutItem runat="server" Caption="Versión de la base de datos"><dx:ASPxLabel ID="LblVersionBD" runat="server" /></dx:LayoutItem>
            <dx:ASPxLabel ID="LblVisitenos" runat="server" />
            <dx:ASPxLabel ID="LblTelefono" runat="server" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E1" runat="server" />
            <dx:ASPxImage ID="ASPxFormLayout1_E3" runat="server" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E2" runat="server" Text="Último error:" />
            <dx:ASPxLabel ID="ASPxLabelTextError" runat="server" />
        </dx:ASPxFormLayout>
    </dx:ASPxRoundPanel>
</asp:Content>
