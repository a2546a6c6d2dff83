<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="Pacientes.aspx.cs" Inherits="SelveTo.Pacientes" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxTextBox ID="Buscar" runat="server" />
    <dx:ASPxButton ID="BtBuscar" runat="server" Text="Buscar" OnClick="BtBuscar_Click" />
    <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
    <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
        <dx:ASPxGridView ID="GVUsuaHosp" runat="server" DataSourceID="FBDUsuaHosp" KeyFieldName="USUAHOSID"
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
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxFormLayout>
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
    <dx:ASPxPopupControl ID="PopupControlRips" runat="server" HeaderText="Historia clínica anterior (PDF)">
        <dx:ASPxUploadControl ID="uplImage" runat="server" OnFileUploadComplete="uplImage_FileUploadComplete1" />
        <dx:ASPxButton ID="btnUpload" runat="server" Text="Cargar" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupMenu ID="PopupMenu" runat="server" OnItemClick="PopupMenu_ItemClick">
        <Items>
            <dx:MenuItem Text="Ver historia clínica anterior" />
        </Items>
    </dx:ASPxPopupMenu>
    <asp:SqlDataSource ID="FBDUsuaHosp" runat="server" />
</asp:Content>
