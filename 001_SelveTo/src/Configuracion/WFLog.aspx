<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="WFLog.aspx.cs" Inherits="SelveTo.Configuracion.WFLog" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <dx:ASPxFormLayout ID="FLDetalleContacto" runat="server">
        <dx:LayoutItem runat="server" Caption="Paciente">
            <dx:ASPxGridLookup ID="GLUsuarios" runat="server" DataSourceID="DSUsuarios" KeyFieldName="USUAHOSID">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                    <dx:GridViewDataTextColumn FieldName="CEDULA" Caption="Documento" />
                </Columns>
            </dx:ASPxGridLookup>
        </dx:LayoutItem>
        <dx:LayoutItem runat="server" Caption="Fecha"><dx:ASPxDateEdit ID="DEFecha" runat="server" /></dx:LayoutItem>
        <dx:ASPxButton ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" />
        <dx:ASPxHtmlEditor ID="HTMLLog" runat="server" />
        <dx:ASPxButton ID="btnImprimir" runat="server" Text="Imprimir" OnClick="btnImprimir_Click" />
    </dx:ASPxFormLayout>
    <asp:SqlDataSource ID="DSUsuarios" runat="server" />
</asp:Content>
