<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFPrimeraReprogramacion.aspx.cs" Inherits="SelveTo.Historia.WFPrimeraReprogramacion" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVArteriografia" runat="server" DataSourceID="FBData">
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
                <dx:LayoutItem runat="server" Name="lbacompanante" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbtelacompanante" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="lbparentesco" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="diagnosticos" Caption="Diagnósticos">
                <dx:LayoutItem runat="server" Name="diagnostico" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico1" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico2" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico3" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesionaladic" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Profesional" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fechaps" FieldName="FECHAPS" Caption="Fecha P.S."><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="signos" Caption="Signos vitales">
                <dx:LayoutItem runat="server" Name="freccardiaca" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxTextBox ID="Freccardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="frecrespiratoria" FieldName="FRECRESPIRATORIA" Caption="Frecuencia respiratoria"><dx:ASPxTextBox ID="Frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="temperatura" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxTextBox ID="Temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="gvarteriografia_e3"><dx:ASPxLabel ID="GVArteriografia_E3" runat="server" Text="Tensión arterial" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="presdiastole" FieldName="PRESDIASTOLE" Caption="Diastólica"><dx:ASPxTextBox ID="Presdiastole" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="pressistole" FieldName="PRESSISTOLE" Caption="Sistólica"><dx:ASPxTextBox ID="Pressistole" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="dispositivo" Caption="Dispositivo">
                <dx:LayoutItem runat="server" Name="refdispositivo" FieldName="REFDISPOSITIVO" Caption="REFERENCIA DEL DISPOSITIVO"><dx:ASPxMemo ID="RefDispositivo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dispositivo" FieldName="DISPOSITIVO" Caption="DISPOSITIVO"><dx:ASPxMemo ID="Dispositivo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="modoprogram" FieldName="MODOPROGRAM" Caption="MODO PROGRAMADO"><dx:ASPxMemo ID="ModoProgram" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecimplantedis" FieldName="FECIMPLANTEDIS" Caption="FECHA DEL IMPLANTE"><dx:ASPxMemo ID="FecImplanteDis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnosticotext" FieldName="DIAGNOSTICO" Caption="DIAGNÓSTICO"><dx:ASPxMemo ID="DiagnosticoText" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="electrodos" Caption="Medidas de los electrodos">
                <dx:LayoutItem runat="server" Name="ondamvaurder" FieldName="ONDAMVAURDER" Caption="Onda R aurícula (mV)"><dx:ASPxTextBox ID="OndaMvAurDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="umbralestaurder" FieldName="UMBRALESTAURDER" Caption="Umbral aurícula (V)"><dx:ASPxTextBox ID="UmbralEstAurDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="impedanciaaurder" FieldName="IMPEDANCIAAURDER" Caption="Impedancia aurícula (ohm)"><dx:ASPxTextBox ID="ImpedanciaAurDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ondamvvender" FieldName="ONDAMVVENDER" Caption="Onda R ventrículo derecho (mV)"><dx:ASPxTextBox ID="OndaMvVenDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="umbralestvender" FieldName="UMBRALESTVENDER1" Caption="Umbral ventrículo derecho (V)"><dx:ASPxTextBox ID="UmbralEstVenDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="impedanciavender" FieldName="IMPEDANCIAVENDER" Caption="Impedancia ventrículo derecho (ohm)"><dx:ASPxTextBox ID="ImpedanciaVenDer" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ondamvvenizq" FieldName="ONDAMVVENIZQ" Caption="Onda R ventrículo izquierdo (mV)"><dx:ASPxTextBox ID="OndaMvVenIzq" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="umbralestvenizq1" FieldName="UMBRALESTVENIZQ1" Caption="Umbral ventrículo izquierdo (V)"><dx:ASPxTextBox ID="UmbralEstVenIzq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="impedanciavenzizq" FieldName="IMPEDANCIAVENIZQ" Caption="Impedancia ventrículo izquierdo (ohm)"><dx:ASPxTextBox ID="ImpedanciaVenzIzq" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="voltajebate" FieldName="VOLTAJEBATE" Caption="VOLTAJE DE LA BATERÍA"><dx:ASPxMemo ID="VoltajeBate" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="longbateria" FieldName="LONGBATERIA" Caption="LONGEVIDAD DE LA BATERÍA"><dx:ASPxMemo ID="LongBateria" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="impdiagnostica" FieldName="IMPDIAGNOSTICA" Caption="IMPRESIÓN DIAGNÓSTICA"><dx:ASPxMemo ID="ImpDiagnostica" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="plan" Caption="PLAN"><dx:ASPxHtmlEditor ID="Plan" runat="server" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click1" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
