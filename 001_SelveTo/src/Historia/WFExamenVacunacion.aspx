<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFExamenVacunacion.aspx.cs" Inherits="SelveTo.Historia.WFExamenVacunacion" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVVacunacion" runat="server">
            <dx:LayoutGroup runat="server" Name="Paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="Titulo"><dx:ASPxLabel ID="Titulo" runat="server" Text="Examen de Vacunación" /></dx:LayoutItem>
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
            <dx:LayoutGroup runat="server" Name="Vacuna" Caption="Vacuna">
                <dx:LayoutItem runat="server" Name="biologico" FieldName="BIOLOGICO" Caption="Biológico">
                    <dx:ASPxTextBox ID="biologico" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="biologico" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosis" FieldName="DOSIS" Caption="Dosis">
                    <dx:ASPxTextBox ID="dosis" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="dosis" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosificacion" FieldName="DOSIFICACION" Caption="Dosificación">
                    <dx:ASPxTextBox ID="dosificacion" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="dosificacion" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="presentacion" FieldName="PRESENTACION" Caption="Presentación">
                    <dx:ASPxTextBox ID="presentacion" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="presentacion" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="viadmon" FieldName="VIADMON" Caption="Vía de administración">
                    <dx:ASPxTextBox ID="viadmon" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="viadmon" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lote" FieldName="LOTE" Caption="Lote">
                    <dx:ASPxTextBox ID="lote" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="lote" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecvencim" FieldName="FECVENCIM" Caption="Fecha de vencimiento">
                    <dx:ASPxDateEdit ID="fecvencim" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="fecvencim" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profadic" FieldName="PROFADICID" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="profadic" runat="server" DataSourceID="FBDataSource1" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="observaciones" FieldName="OBSERVACIONES" Caption="Observaciones"><dx:ASPxMemo ID="observaciones" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recomendaciones" FieldName="RECOMENDACIONES" Caption="Recomendaciones"><dx:ASPxMemo ID="recomendaciones" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server"
            SelectCommand="SELECT PROFID, CODIGO, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    </div>
</asp:Content>
