<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFEmbolizacionCerebral.aspx.cs" Inherits="SelveTo.Historia.WFEmbolizacionCerebral" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVGammagrafia" runat="server" DataSourceID="FBData">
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
                <dx:LayoutItem runat="server" Name="freccardiaca" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="Freccardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="frecrespiratoria" FieldName="FRECRESPIRATORIA" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="Frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="temperatura" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="Temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="gvarteriografia_e3"><dx:ASPxLabel ID="GVArteriografia_E3" runat="server" Text="Tensión arterial" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="presdiastole" FieldName="PRESDIASTOLE" Caption="Diastólica"><dx:ASPxSpinEdit ID="Presdiastole" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="pressistole" FieldName="PRESSISTOLE" Caption="Sistólica"><dx:ASPxSpinEdit ID="Pressistole" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="horas" Caption="Hora del procedimiento">
                <dx:LayoutItem runat="server" Name="horainicio" FieldName="HORAINICIO" Caption="Hora de inicio"><dx:ASPxTextBox ID="HoraInicio" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="horafin" FieldName="HORAFIN" Caption="Hora de finalización"><dx:ASPxTextBox ID="HoraFin" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="tipoanestesia" FieldName="TIPOANESTESIA" Caption="TIPO DE ANESTESIA"><dx:ASPxMemo ID="TipoAnestesia" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="diagpreoperatorio" FieldName="DIAGPREOPERA" Caption="DIAGNÓSTICO PREOPERATORIO"><dx:ASPxMemo ID="Diagpreoperatorio" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="diagpostoperatorio" FieldName="DIAPOSTOPERA" Caption="DIAGNÓSTICO POSTOPERATORIO"><dx:ASPxMemo ID="diagpostoperatorio" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="complicaciones" FieldName="COMPLICACIONES" Caption="COMPLICACIONES"><dx:ASPxMemo ID="Complicaciones" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="clascirugia" FieldName="CLASCIRUGIA" Caption="CLASIFICACIÓN DE LA CIRUGÍA"><dx:ASPxMemo ID="Clascirugia" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="tipoprocedimiento" FieldName="TIPPROCEDMIENTO" Caption="TIPO DE PROCEDIMIENTO"><dx:ASPxMemo ID="Tipoprocedimiento" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="procrealizados" FieldName="PROCREALIZADOS" Caption="PROCEDIMIENTOS REALIZADOS"><dx:ASPxMemo ID="Procrealizados" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="descripcion" FieldName="DESCRIPCION" Caption="DESCRIPCIÓN"><dx:ASPxMemo ID="Descripcion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="angiografiacontrol" FieldName="ANGIOCONTROL" Caption="ANGIOGRAFÍA DE CONTROL"><dx:ASPxMemo ID="Angiografiacontrol" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="angiografiacontrol2" FieldName="ANGIOCONTROL2" Caption="ANGIOGRAFÍA DE CONTROL 2"><dx:ASPxMemo ID="Angiografiacontrol2" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="heparina" FieldName="HEPARINA" Caption="HEPARINA"><dx:ASPxMemo ID="Heparina" runat="server" /></dx:LayoutItem>
            <dx:LayoutGroup runat="server" Name="equipo" Caption="Equipo quirúrgico">
                <dx:LayoutItem runat="server" Name="cirujano" FieldName="CIRUJANO" Caption="CIRUJANO"><dx:ASPxMemo ID="Cirujano" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="anestesiologo" FieldName="ANESTESIOLOGO" Caption="ANESTESIÓLOGO"><dx:ASPxMemo ID="Anestesiologo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="enfermera" FieldName="ENFERMERA" Caption="ENFERMERA"><dx:ASPxMemo ID="Enfermera" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="circulante" FieldName="CIRCULANTE" Caption="CIRCULANTE"><dx:ASPxMemo ID="Circulante" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="recomendaciones" FieldName="RECOMENDACIONES" Caption="RECOMENDACIONES"><dx:ASPxMemo ID="Recomendaciones" runat="server" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
