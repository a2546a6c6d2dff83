<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFExamenEcografia.aspx.cs" Inherits="SelveTo.Historia.WFExamenEcografia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVEcografia" runat="server">
            <dx:LayoutGroup runat="server" Name="Paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="Titulo"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecatencion" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="histoclinica" FieldName="USUAHOSID" Caption="N° historia"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numerodoc" FieldName="DOCUMENTO" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edad" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="identipo" FieldName="TIPOIDENT" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sexo" FieldName="GENERO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="direccion" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecnaci" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="telefono" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidad" FieldName="ENTIDAD" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ocupacion" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ocupacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesional" FieldName="PROFESIONAL" Caption="Profesional"><dx:ASPxLabel ID="profesional" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sedatencion" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Ecografia" Caption="Ecografía">
                <dx:LayoutItem runat="server" Name="observaciones" FieldName="OBSERVACIONES" Caption="Observaciones">
                    <dx:ASPxMemo ID="observaciones" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="observaciones" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recomendaciones" FieldName="RECOMENDACIONES" Caption="Recomendaciones">
                    <dx:ASPxMemo ID="recomendaciones" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="recomendaciones" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recomendaciones2" FieldName="RECOMENDACIONES2" Caption="Recomendaciones 2"><dx:ASPxMemo ID="recomendaciones2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recomendaciones3" FieldName="RECOMENDACIONES3" Caption="Recomendaciones 3"><dx:ASPxMemo ID="recomendaciones3" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recomendaciones4" FieldName="RECOMENDACIONES4" Caption="Recomendaciones 4"><dx:ASPxMemo ID="recomendaciones4" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
    </div>
</asp:Content>
