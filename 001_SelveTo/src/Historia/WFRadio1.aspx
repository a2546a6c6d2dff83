<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFRadio1.aspx.cs" Inherits="SelveTo.Historia.WFRadio1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataSource1">
            <dx:LayoutGroup runat="server" Caption="Paciente">
                <dx:LayoutItem runat="server" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONSECUTIVO" Caption="Historia"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOEDAD" Caption=""><dx:ASPxLabel ID="tipoedad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPODOC" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CIUDAD" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONTRATO" Caption="Contrato"><dx:ASPxLabel ID="lbContrato" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="Titulo" runat="server" Text="RADIO 223 DOSIS ÚNICA" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Historia">
                <dx:LayoutItem runat="server" FieldName="PROCEDIMIENTO" Caption="Procedimiento"><dx:ASPxHtmlEditor ID="improcedimiento" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ENFERMEDAD_ACT" Caption="Enfermedad actual"><dx:ASPxHtmlEditor ID="enfermedadact" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ANTECEDENTES" Caption="Antecedentes"><dx:ASPxHtmlEditor ID="antecedentes" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Examen físico">
                <dx:LayoutItem runat="server" FieldName="EXAMENFIS" Caption="Examen físico"><dx:ASPxHtmlEditor ID="exfisico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ISC" Caption="Índice de superficie corporal"><dx:ASPxTextBox ID="indsupcorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENDIASTOLICA" Caption="Presión arterial diastólica"><dx:ASPxSpinEdit ID="presardiastolica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENSISTOLICA" Caption="Presión arterial sistólica"><dx:ASPxSpinEdit ID="presarsistolica" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Imágenes diagnósticas">
                <dx:LayoutItem runat="server" FieldName="TACTORAX" Caption="TAC de tórax"><dx:ASPxCheckBox ID="chktactorax" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHATACTORAX" Caption="Fecha"><dx:ASPxDateEdit ID="fechatactorax" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESULTADOTACTORAX" Caption="Resultado"><dx:ASPxTextBox ID="resultadotactorax" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TACTABDOMEN" Caption="TAC de abdomen"><dx:ASPxCheckBox ID="chktactabdomen" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHATACTABDOMEN" Caption="Fecha"><dx:ASPxDateEdit ID="fechatactabdomen" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESULTADOTACTABDOMEN" Caption="Resultado"><dx:ASPxTextBox ID="resultadotactabdomen" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GRAMMAOSEA" Caption="Gammagrafía ósea"><dx:ASPxCheckBox ID="chkgrammaosea" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAGRAMMAOSEA" Caption="Fecha"><dx:ASPxDateEdit ID="fechagrammaosea" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESULTADOGRAMMAOSEA" Caption="Resultado"><dx:ASPxTextBox ID="resultadogrammaosea" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Laboratorios">
                <dx:LayoutItem runat="server" FieldName="CUADROHEMATICO" Caption="Cuadro hemático"><dx:ASPxTextBox ID="cuadrohematico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DHL" Caption="DHL"><dx:ASPxTextBox ID="dhl" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PSA" Caption="PSA"><dx:ASPxTextBox ID="psa" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TESTORENA" Caption="Testosterona"><dx:ASPxTextBox ID="testorena" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FA" Caption="Fosfatasa alcalina"><dx:ASPxTextBox ID="fa" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="BUN" Caption="BUN"><dx:ASPxTextBox ID="bun" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CREATININA" Caption="Creatinina"><dx:ASPxTextBox ID="creatinina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DEPCREATININA" Caption="Depuración de creatinina"><dx:ASPxTextBox ID="depcreatinina" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Tratamiento">
                <dx:LayoutItem runat="server" FieldName="ESTADOTRATAMIENTO" Caption="Estado del tratamiento">
                    <dx:ASPxComboBox ID="estadotratamiento" runat="server">
                        <Items>
                            <asp:ListItem Text="En curso" Value="En curso" />
                            <asp:ListItem Text="Suspendido" Value="Suspendido" />
                            <asp:ListItem Text="Terminado" Value="Terminado" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPROXDOSIS" Caption="Fecha de la próxima dosis"><dx:ASPxDateEdit ID="fechaproxdosis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DOSIS" Caption="Dosis"><dx:ASPxSpinEdit ID="dosis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESTADOTEXT" Caption="Estado"><dx:ASPxHtmlEditor ID="estadotext" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <div>
            <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
            <dx:ASPxButton ID="BTUpdate" runat="server" Text="Actualizar" OnClick="BTUpdate_Click1" />
            <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        </div>
        <asp:Label ID="lBerror" runat="server" />
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server" />
        <asp:SqlDataSource ID="FBDataSource2" runat="server" />
        <asp:SqlDataSource ID="FBDataSource3" runat="server" />
        <asp:SqlDataSource ID="FBDataSource4" runat="server" />
        <asp:SqlDataSource ID="FBDataDiagExamenes" runat="server" />
        <asp:SqlDataSource ID="FBDataHCDiag" runat="server" />
        <asp:SqlDataSource ID="FBDataHCExa" runat="server" />
        <asp:SqlDataSource ID="FBDataExamenes" runat="server" />
        <asp:SqlDataSource ID="FBDataHCExa2" runat="server" />
    </div>
</asp:Content>
