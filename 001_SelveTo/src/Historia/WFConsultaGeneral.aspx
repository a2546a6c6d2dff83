<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFConsultaGeneral.aspx.cs" Inherits="SelveTo.Historia.WFConsultaGeneral" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="tiporip" runat="server" ClientVisible="false" />
    <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataSource1">
        <dx:LayoutGroup runat="server" Caption="Paciente">
            <dx:LayoutItem runat="server" FieldName="USUAHOSID" Caption="Id"><dx:ASPxLabel ID="usuahosid" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Historia clínica"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TIPODOC" Caption="Tipo de identificación"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Número"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="CIUDAD" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ESCOLARIDAD" Caption="Escolaridad"><dx:ASPxLabel ID="escolaridad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Atención">
            <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="CONSULTA GENERAL" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="RIPS">
                <dx:ASPxGridLookup ID="Rip" runat="server" KeyFieldName="RIPID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        <dx:GridViewDataTextColumn FieldName="TIPO" Caption="Tipo" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Anamnesis">
            <dx:LayoutItem runat="server" FieldName="MOTIVO" Caption="Motivo de consulta"><dx:ASPxMemo ID="motivo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ENFERMEDAD" Caption="Enfermedad actual"><dx:ASPxMemo ID="Enfermedad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ANTECEDENTES" Caption="Antecedentes"><dx:ASPxMemo ID="Antecedentes" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PATOLOGICOS" Caption="Patológicos"><dx:ASPxTextBox ID="TextPatologicos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="HOSPITALARIOS" Caption="Hospitalarios"><dx:ASPxTextBox ID="TextHospitalarios" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ALERGICOS" Caption="Alérgicos"><dx:ASPxTextBox ID="TextAlergicos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FARMACOLOGICOS" Caption="Farmacológicos"><dx:ASPxTextBox ID="TextFarmacologicos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="QUIRURGICOS" Caption="Quirúrgicos"><dx:ASPxTextBox ID="TextQuirurgicos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TRAUMATICOS" Caption="Traumáticos"><dx:ASPxTextBox ID="TextTraumaticos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PERINATALES" Caption="Perinatales"><dx:ASPxTextBox ID="TextPerinatales" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ALIMENTARIOS" Caption="Alimentarios"><dx:ASPxTextBox ID="TextAlimentarios" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="INMUNOLOGICOS" Caption="Inmunológicos"><dx:ASPxTextBox ID="TextInmunologicos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FAMILIARES" Caption="Familiares"><dx:ASPxTextBox ID="TextFamiliares" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="REVISION" Caption="Revisión por sistemas"><dx:ASPxMemo ID="Revision" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Signos vitales">
            <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="IMC" Caption="IMC"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TENSIONART" Caption="Tensión arterial"><dx:ASPxTextBox ID="presarsistolica" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="SRO" Caption="SRO"><dx:ASPxTextBox ID="sro" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Otros signos vitales"><dx:ASPxHtmlEditor ID="adicsignosv" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Examen físico">
            <dx:LayoutItem runat="server" Caption="Examen físico">
                <dx:ASPxGridView ID="GVExaFisico" runat="server" />
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="EXAMENFISICO" Caption="Hallazgos"><dx:ASPxMemo ID="MExaFisico" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Diagnósticos">
            <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="">
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Diagnostico" ErrorMessage="Debe seleccionar el diagnóstico principal." Display="Dynamic" />
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DIAGNOSTICO" Caption="Impresión diagnóstica"><dx:ASPxMemo ID="ImpDiag" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TRATAMIENTO" Caption="Plan de manejo"><dx:ASPxMemo ID="Tratamiento" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <dx:ASPxButton ID="BtInsertar" runat="server" Text="Guardar" OnClick="BtInsertar_Click" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
        <dx:ASPxButton ID="BtImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" CausesValidation="false" />
        <dx:ASPxButton ID="BtnCopiar" runat="server" Text="Copiar historia" OnClick="BtCopiar_Click" CausesValidation="false" />
        <asp:Label ID="lBerror" runat="server" />
    </dx:ASPxFormLayout>
    <dx:ASPxLabel ID="lblexamenes" runat="server" Text="Exámenes" />
    <dx:ASPxFormLayout ID="examenes" runat="server">
        <dx:ASPxButton ID="exvacunacion" runat="server" Text="Vacunación" />
        <dx:ASPxButton ID="expatologia" runat="server" Text="Patología" />
        <dx:ASPxButton ID="excolposcopia" runat="server" Text="Colposcopia" />
        <dx:ASPxButton ID="execografia" runat="server" Text="Ecografía" />
        <dx:ASPxButton ID="excitologia" runat="server" Text="Citología" />
    </dx:ASPxFormLayout>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" />
    <asp:SqlDataSource ID="FBRips" runat="server" />
    <asp:SqlDataSource ID="FBDataServicio" runat="server" />
    <asp:XmlDataSource ID="XmlExamfisico" runat="server" />
</asp:Content>
