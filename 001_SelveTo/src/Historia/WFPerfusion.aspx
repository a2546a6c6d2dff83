<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFPerfusion.aspx.cs" Inherits="SelveTo.Historia.WFPerfusion" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVPerfusion" runat="server" DataSourceID="FBData">
            <dx:LayoutGroup runat="server" Name="paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="histoclica" FieldName="USUAHOSID" Caption="Historia clínica"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sexo" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecnaci" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edad" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tipoedad" FieldName="TIPOEDAD"><dx:ASPxLabel ID="tipoedad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="identipo" FieldName="TIPODOC" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numerodoc" FieldName="CEDULA" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="direccion" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ciudad" FieldName="CIUDAD" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="telefono" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidad" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbcontrato" FieldName="CONTRATO" Caption="Contrato"><dx:ASPxLabel ID="lbContrato" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tipoafilia" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tipousua" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="rescaidajh" FieldName="RESCAIDAJHDOWN" Caption="Riesgo de caídas J.H. Downton"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="anulada"><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="atencion" Caption="Atención">
                <dx:LayoutItem runat="server" Name="titulo"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecatencion" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sedatencion" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="atendidopor" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesionaladic" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Profesional" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fechaps" FieldName="FECHAPS" Caption="Fecha P.S."><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbacompanante" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbtelacompanante" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbparentesco" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="farmaco" FieldName="FARMACO" Caption="FÁRMACO"><dx:ASPxMemo ID="Farmaco" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="descripcion" FieldName="DESCRIP" Caption="DESCRIPCIÓN"><dx:ASPxMemo ID="Descripcion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="SEGUIMIENTO" FieldName="SEGELECTRICO" Caption="SEGUIMIENTO ELÉCTRICO Y HEMODINÁMICO"><dx:ASPxMemo ID="SegElectrico" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="PRUEZFUERZO" FieldName="PRUESFUERZO" Caption="PRUEBA DE ESFUERZO"><dx:ASPxMemo ID="Esfuerzo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="opinion" FieldName="OPINION" Caption="OPINIÓN"><dx:ASPxMemo ID="Opinion" runat="server" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click1" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
