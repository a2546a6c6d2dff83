<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFRiesgosMacdem.aspx.cs" Inherits="SelveTo.Historia.WFRiesgosMacdem" %>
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
                <dx:LayoutItem runat="server" FieldName="RESCAIDAMACDEM" Caption="Riesgo de caídas"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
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
            <dx:LayoutGroup runat="server" Caption="Riesgo de caídas Macdems">
                <dx:LayoutGroup runat="server" Caption="Edad">
                    <dx:LayoutItem runat="server" FieldName="RECIENNACIDO" Caption="Recién nacido"><dx:ASPxCheckBox ID="ChkRecienNacido" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="LACTAMENOR" Caption="Lactante menor"><dx:ASPxCheckBox ID="ChkLactMenor" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="LACTAMAYOR" Caption="Lactante mayor"><dx:ASPxCheckBox ID="ChkLactMayor" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PREESCOLAR" Caption="Preescolar"><dx:ASPxCheckBox ID="ChkPreescolar" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ESCOLAR" Caption="Escolar"><dx:ASPxCheckBox ID="ChkEscolar" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="CAIDAPREV" Caption="Caídas previas">
                    <dx:ASPxComboBox ID="cmbcaidaprev" runat="server">
                        <Items><asp:ListItem Text="No" Value="N" /><asp:ListItem Text="Sí" Value="S" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutGroup runat="server" Caption="Antecedentes">
                    <dx:LayoutItem runat="server" FieldName="HIPERACTIVIDAD" Caption="Hiperactividad"><dx:ASPxCheckBox ID="ChkHiperactividad" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PROBNEURO" Caption="Problemas neuromusculares"><dx:ASPxCheckBox ID="ChkProbNeuro" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SINDROMECONV" Caption="Síndrome convulsivo"><dx:ASPxCheckBox ID="ChkSindromeConv" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DAORGANICO" Caption="Daño orgánico cerebral"><dx:ASPxCheckBox ID="ChkDaOrganico" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="OTROS" Caption="Otros"><dx:ASPxCheckBox ID="ChkOtros" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SINANTEC" Caption="Sin antecedentes"><dx:ASPxCheckBox ID="ChkSinAntec" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="COMPROMISO" Caption="Compromiso de conciencia">
                    <dx:ASPxComboBox ID="CmbCompromiso" runat="server">
                        <Items><asp:ListItem Text="No" Value="N" /><asp:ListItem Text="Sí" Value="S" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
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
