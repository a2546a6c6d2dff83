<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFRiesgos.aspx.cs" Inherits="SelveTo.Historia.WFRiesgos" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataMaster">
            <dx:LayoutGroup runat="server" Caption="Paciente">
                <dx:LayoutItem runat="server" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Historia"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOEDAD"><dx:ASPxLabel ID="tipoedad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPODOC" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CIUDAD" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONTRATO" Caption="Contrato"><dx:ASPxLabel ID="lbContrato" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESCAIDAJHDOWN" Caption="Riesgo de caídas"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" /><dx:GridViewDataTextColumn FieldName="APELLIDOS" Caption="Apellidos" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Riesgo de caídas J.H. Downton">
                <dx:LayoutItem runat="server" FieldName="CAIDAPREV" Caption="Caídas previas">
                    <dx:ASPxComboBox ID="cmbcaidaprev" runat="server">
                        <Items><asp:ListItem Text="No" Value="N" /><asp:ListItem Text="Sí" Value="S" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutGroup runat="server" Caption="Medicamentos">
                    <dx:LayoutItem runat="server" FieldName="MEDNING" Caption="Ninguno"><dx:ASPxCheckBox ID="ChkMedNinguno" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDTRANSED" Caption="Tranquilizantes, sedantes"><dx:ASPxCheckBox ID="ChkMedTranSed" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDDIURET" Caption="Diuréticos"><dx:ASPxCheckBox ID="ChkMedDiuret" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDHIPOTEN" Caption="Hipotensores (no diuréticos)"><dx:ASPxCheckBox ID="ChkMedHipoten" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDANTIDEP" Caption="Antidepresivos"><dx:ASPxCheckBox ID="ChkMedAntidep" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDANTIPARK" Caption="Antiparkinsonianos"><dx:ASPxCheckBox ID="ChkMedAntiPark" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MEDOTROS" Caption="Otros medicamentos"><dx:ASPxCheckBox ID="ChkMedOtros" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Déficits sensoriales">
                    <dx:LayoutItem runat="server" FieldName="DEFNING" Caption="Ninguno"><dx:ASPxCheckBox ID="ChkDefNinguno" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEFALTAUDIT" Caption="Alteraciones auditivas"><dx:ASPxCheckBox ID="ChkDefAudit" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEFALTVISUAL" Caption="Alteraciones visuales"><dx:ASPxCheckBox ID="ChkDefVisual" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEFEXTREM" Caption="Extremidades (ictus...)"><dx:ASPxCheckBox ID="ChkDefExtrem" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="ESTADOMENTAL" Caption="Estado mental">
                    <dx:ASPxComboBox ID="CmbEstadoMental" runat="server">
                        <Items><asp:ListItem Text="Orientado" Value="O" /><asp:ListItem Text="Confuso" Value="C" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutGroup runat="server" Caption="Deambulación">
                    <dx:LayoutItem runat="server" FieldName="DEAMNORMAL" Caption="Normal"><dx:ASPxCheckBox ID="ChkDeamNormal" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEAMSEGURA" Caption="Segura con ayuda"><dx:ASPxCheckBox ID="ChkDeamSegura" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEAMINSEGURA" Caption="Insegura con ayuda / sin ayuda"><dx:ASPxCheckBox ID="ChkDeamInsegura" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DEAMIMPOSIBLE" Caption="Imposible"><dx:ASPxCheckBox ID="ChkDeamImposible" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutItem runat="server" Caption="Resultado"><dx:ASPxLabel ID="Resultados" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Barreras"><dx:ASPxHtmlEditor ID="barrera" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
            <dx:ASPxButton ID="BtnUpdate" runat="server" Text="Actualizar" OnClick="BtnUpdate_Click" />
            <asp:Button ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBDataMaster" runat="server" />
    <asp:SqlDataSource ID="FBDataDiagnostico" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
