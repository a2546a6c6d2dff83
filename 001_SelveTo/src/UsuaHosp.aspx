<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="UsuaHosp.aspx.cs" Inherits="SelveTo.UsuaHosp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxTextBox ID="Buscar" runat="server" />
    <dx:ASPxButton ID="BtBuscar" runat="server" Text="Buscar" OnClick="ASPxButton2_Click" />
    <dx:ASPxGridView ID="GVUsuaHosp" runat="server" KeyFieldName="USUAHOSID"
        OnSelectionChanged="GVUsuaHosp_SelectionChanged" OnFocusedRowChanged="GVUsuaHosp_FocusedRowChanged">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Paciente" />
            <dx:GridViewDataTextColumn FieldName="CEDULA" Caption="Documento" />
            <dx:GridViewDataTextColumn FieldName="EDAD" Caption="Edad" />
            <dx:GridViewDataTextColumn FieldName="SEXO" Caption="Sexo" />
            <dx:GridViewDataTextColumn FieldName="NOMENT" Caption="Entidad" />
            <dx:GridViewDataTextColumn FieldName="TIPOUSUA" Caption="Tipo usuario" />
            <dx:GridViewDataTextColumn FieldName="TIPOAFILIA" Caption="Tipo afiliado" />
            <dx:GridViewDataTextColumn FieldName="ESTADOCIVIL" Caption="Estado civil" />
            <dx:GridViewDataTextColumn FieldName="OCUPADESC" Caption="Ocupación" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxFormLayout ID="ASPxFormLayout2" runat="server">
        <dx:ASPxBinaryImage ID="ASPxBinaryImage2" runat="server" />
        <dx:ASPxImage ID="DetailImage" runat="server" ImageUrl="~/UsuaHosp.aspx?Photo=N" AlternateText="Foto" />
        <dx:ASPxLabel ID="LblTitUsuNombre" runat="server" Text="Nombre:" />
        <dx:ASPxLabel ID="LblUsuNombre1" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEntidad" runat="server" Text="Entidad:" />
        <dx:ASPxLabel ID="LblUsuEntidad" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEdad" runat="server" Text="Edad:" />
        <dx:ASPxLabel ID="LblUsuEdad" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEstCivil" runat="server" Text="Estado civil:" />
        <dx:ASPxLabel ID="LblUsuEstCivil" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuOcupa" runat="server" Text="Ocupación:" />
        <dx:ASPxLabel ID="LblUsuOcupa" runat="server" />
    </dx:ASPxFormLayout>
</asp:Content>
