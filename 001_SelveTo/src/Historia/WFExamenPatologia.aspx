<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFExamenPatologia.aspx.cs" Inherits="SelveTo.Historia.WFExamenPatologia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVPatologia" runat="server">
            <dx:LayoutGroup runat="server" Name="Paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="Titulo"><dx:ASPxLabel ID="Titulo" runat="server" Text="Examen de Patología" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecatencion" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="histoclinica" FieldName="USUAHOSID" Caption="N° historia"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numerodoc" FieldName="DOCUMENTO" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edad" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="identipo" FieldName="TIPOIDENT" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sexo" FieldName="GENERO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="direccion" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecnaci" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ciudadnac" FieldName="CIUDADNAC" Caption="Lugar de nacimiento"><dx:ASPxLabel ID="ciudadnac" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="telefono" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidad" FieldName="ENTIDAD" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ocupacion" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ocupacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesional" FieldName="PROFESIONAL" Caption="Profesional"><dx:ASPxLabel ID="profesional" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sedatencion" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Muestra" Caption="Solicitud de patología">
                <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="Consecutivo">
                    <dx:ASPxTextBox ID="consecutivo" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="consecutivo" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="procedencia" FieldName="PROCEDENCIA" Caption="Procedencia">
                    <dx:ASPxTextBox ID="procedencia" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="procedencia" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="remite" FieldName="REMITE" Caption="Médico que remite">
                    <dx:ASPxGridLookup ID="remite" runat="server" DataSourceID="FBDataSource1" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="remite" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="envia" FieldName="UNIDADENVIA" Caption="Unidad que envía">
                    <dx:ASPxGridLookup ID="envia" runat="server" DataSourceID="FBDataSource2" KeyFieldName="ENTID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="envia" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sitmuestra" FieldName="SITMUESTRA" Caption="Sitio de la muestra">
                    <dx:ASPxTextBox ID="sitmuestra" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="sitmuestra" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="matenviado" FieldName="MATENVIADO" Caption="Material enviado"><dx:ASPxMemo ID="matenviado" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="evoenferm" FieldName="EVOENFERM" Caption="Evolución de la enfermedad"><dx:ASPxMemo ID="evoenferm" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagclinico" FieldName="DIAGCLINICO" Caption="Diagnóstico clínico"><dx:ASPxMemo ID="diagclinico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tratant" FieldName="TRATANT" Caption="Tratamiento anterior"><dx:ASPxMemo ID="tratant" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="exameneslab" FieldName="EXAMENESLAB" Caption="Exámenes de laboratorio"><dx:ASPxMemo ID="exameneslab" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="observaciones" FieldName="OBSERVACIONES" Caption="Observaciones"><dx:ASPxMemo ID="observaciones" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server"
            SelectCommand="SELECT PROFID, CODIGO, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
        <asp:SqlDataSource ID="FBDataSource2" runat="server"
            SelectCommand="SELECT ENTID, CODIGO, NOMBRE FROM ENTIDAD ORDER BY NOMBRE" />
    </div>
</asp:Content>
