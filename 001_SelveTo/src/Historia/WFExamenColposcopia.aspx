<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFExamenColposcopia.aspx.cs" Inherits="SelveTo.Historia.WFExamenColposcopia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVColposcopia" runat="server">
            <dx:LayoutGroup runat="server" Name="Paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="Titulo"><dx:ASPxLabel ID="Titulo" runat="server" Text="Examen de Colposcopia" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecatencion" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="histoclinica" FieldName="USUAHOSID" Caption="N° historia"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numerodoc" FieldName="DOCUMENTO" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edad" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="identipo" FieldName="TIPOIDENT" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="genero" FieldName="GENERO" Caption="Sexo"><dx:ASPxLabel ID="genero" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="direccion" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecnaci" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="estcivil" FieldName="ESTADOCIVIL" Caption="Estado civil"><dx:ASPxLabel ID="estcivil" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="telefono" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidad" FieldName="ENTIDAD" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesional" FieldName="PROFESIONAL" Caption="Profesional"><dx:ASPxLabel ID="profesional" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sedatencion" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Antecedentes" Caption="Antecedentes">
                <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="Consecutivo">
                    <dx:ASPxTextBox ID="consecutivo" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="consecutivo" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fur" FieldName="FUR" Caption="FUR"><dx:ASPxTextBox ID="fur" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecfur" FieldName="FECHAFUR" Caption="Fecha FUR"><dx:ASPxDateEdit ID="fecfur" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ciclosfur" FieldName="CICLOSFUR" Caption="Ciclos"><dx:ASPxTextBox ID="ciclosfur" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="citant" FieldName="CITANTERIOR" Caption="Citología anterior"><dx:ASPxTextBox ID="citant" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="feccitant" FieldName="FECHACITANTERIOR" Caption="Fecha de la citología anterior"><dx:ASPxDateEdit ID="feccitant" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="rescitant" FieldName="RESCITANTERIOR" Caption="Resultado"><dx:ASPxTextBox ID="rescitant" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="anticact" FieldName="ANTICACT" Caption="Anticonceptivo actual"><dx:ASPxTextBox ID="anticact" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="pc" FieldName="PC" Caption="PC"><dx:ASPxSpinEdit ID="pc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cs" FieldName="CS" Caption="CS"><dx:ASPxSpinEdit ID="cs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="pp" FieldName="PP" Caption="PP"><dx:ASPxSpinEdit ID="pp" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="g" FieldName="G" Caption="G"><dx:ASPxSpinEdit ID="g" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="p" FieldName="P" Caption="P"><dx:ASPxSpinEdit ID="p" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="a" FieldName="A" Caption="A"><dx:ASPxSpinEdit ID="a" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="c" FieldName="C" Caption="C"><dx:ASPxSpinEdit ID="c" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fup" FieldName="FUP" Caption="FUP"><dx:ASPxSpinEdit ID="fup" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="crio" FieldName="CRIO" Caption="Crio"><dx:ASPxDateEdit ID="crio" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Evaluacion" Caption="Evaluación colposcópica">
                <dx:LayoutItem runat="server" Name="cmbcolposcopia" FieldName="COLPO" Caption="Colposcopia">
                    <dx:ASPxComboBox ID="cmbcolposcopia" runat="server">
                        <Items>
                        <asp:ListItem Text="Adecuada" Value="1" />
                        <asp:ListItem Text="Inadecuada" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbvisunion" FieldName="VISUNION" Caption="Visibilidad de la unión escamocelular">
                    <dx:ASPxComboBox ID="cmbvisunion" runat="server">
                        <Items>
                        <asp:ListItem Text="Completamente visible" Value="1" />
                        <asp:ListItem Text="Parcialmente visible" Value="2" />
                        <asp:ListItem Text="No visible" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbtipzontrans" FieldName="TIPZONTRANS" Caption="Tipo de zona de transformación">
                    <dx:ASPxComboBox ID="cmbtipzontrans" runat="server">
                        <Items>
                        <asp:ListItem Text="Tipo 1" Value="1" />
                        <asp:ListItem Text="Tipo 2" Value="2" />
                        <asp:ListItem Text="Tipo 3" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Normales" Caption="Hallazgos colposcópicos normales">
                <dx:LayoutItem runat="server" Name="cmbepiescorig" FieldName="EPIESCORIG" Caption="Epitelio escamoso original">
                    <dx:ASPxComboBox ID="cmbepiescorig" runat="server">
                        <Items>
                        <asp:ListItem Text="Maduro" Value="1" />
                        <asp:ListItem Text="Atrófico" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbepicolumnar" FieldName="EPICOLUMNAR" Caption="Epitelio columnar">
                    <dx:ASPxComboBox ID="cmbepicolumnar" runat="server">
                        <Items>
                        <asp:ListItem Text="Ectopia" Value="1" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkquistes" Caption="Quistes de Naboth"><dx:ASPxCheckBox ID="chkquistes" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaberturas" Caption="Aberturas glandulares y/o criptas glandulares"><dx:ASPxCheckBox ID="chkaberturas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkdesiduosisemb" Caption="Desiduosis del embarazo"><dx:ASPxCheckBox ID="chkdesiduosisemb" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Anormales" Caption="Hallazgos colposcópicos anormales">
                <dx:LayoutItem runat="server" Name="cmbubilesion" FieldName="UBICLESION" Caption="Ubicación de la lesión">
                    <dx:ASPxComboBox ID="cmbubilesion" runat="server">
                        <Items>
                        <asp:ListItem Text="Dentro de la zona de transformación" Value="1" />
                        <asp:ListItem Text="Fuera de la zona de transformación" Value="2" />
                        <asp:ListItem Text="Zona horaria" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numcuadrante" FieldName="NUMCUADRANTE" Caption="N° de cuadrantes involucrados"><dx:ASPxSpinEdit ID="numcuadrante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tamlesion" FieldName="TAMLESION" Caption="Tamaño de la lesión"><dx:ASPxSpinEdit ID="tamlesion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="info1"><dx:ASPxLabel ID="info1" runat="server" Text="(1. &lt; 25%, 2. Del 25% al 49%, 3. Del 50% al 74%, 4. &gt; 75%)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkepitacetdelgado" Caption="Epitelio acetoblanco delgado"><dx:ASPxCheckBox ID="chkepitacetdelgado" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkbordeirreg" Caption="Borde irregular"><dx:ASPxCheckBox ID="chkbordeirreg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkmosaifino" Caption="Mosaico fino"><dx:ASPxCheckBox ID="chkmosaifino" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkpuntifino" Caption="Puntillado fino"><dx:ASPxCheckBox ID="chkpuntifino" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkepitacetdenso" Caption="Epitelio acetoblanco denso"><dx:ASPxCheckBox ID="chkepitacetdenso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaparicrapepit" Caption="Aparición rápida de epitelio"><dx:ASPxCheckBox ID="chkaparicrapepit" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkorifglandabiertos" Caption="Orificios glandulares abiertos con bordes engrosados"><dx:ASPxCheckBox ID="chkorifglandabiertos" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkmosaicogrueso" Caption="Mosaico grueso"><dx:ASPxCheckBox ID="chkmosaicogrueso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkpuntgrueso" Caption="Puntillado grueso"><dx:ASPxCheckBox ID="chkpuntgrueso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chksignoslimborde" Caption="Signos del límite del borde interno"><dx:ASPxCheckBox ID="chksignoslimborde" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chksignoscresta" Caption="Signos de cresta"><dx:ASPxCheckBox ID="chksignoscresta" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkleucoplasia" Caption="Leucoplasia"><dx:ASPxCheckBox ID="chkleucoplasia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkerosion" Caption="Erosión"><dx:ASPxCheckBox ID="chkerosion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbtestschiller" FieldName="TESTSCHILLER" Caption="Test de Schiller">
                    <dx:ASPxComboBox ID="cmbtestschiller" runat="server">
                        <Items>
                        <asp:ListItem Text="Positivo" Value="1" />
                        <asp:ListItem Text="Negativo" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Invasion" Caption="Sospecha de invasión">
                <dx:LayoutItem runat="server" Name="chkvasosatip" Caption="Vasos atípicos"><dx:ASPxCheckBox ID="chkvasosatip" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkvasosdelg" Caption="Vasos delgados"><dx:ASPxCheckBox ID="chkvasosdelg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chksupirreg" Caption="Superficie irregular"><dx:ASPxCheckBox ID="chksupirreg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chklesionexo" Caption="Lesión exofítica"><dx:ASPxCheckBox ID="chklesionexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chknecrosis" Caption="Necrosis"><dx:ASPxCheckBox ID="chknecrosis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkulceracion" Caption="Ulceración (necrótica)"><dx:ASPxCheckBox ID="chkulceracion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktumoracion" Caption="Tumoración nodular"><dx:ASPxCheckBox ID="chktumoracion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Varios" Caption="Hallazgos varios">
                <dx:LayoutItem runat="server" Name="chkzonatranscong" Caption="Zona de transformación congénita"><dx:ASPxCheckBox ID="chkzonatranscong" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcondiloma" Caption="Condiloma"><dx:ASPxCheckBox ID="chkcondiloma" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkpolipoexo" Caption="Pólipo exocervical"><dx:ASPxCheckBox ID="chkpolipoexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkpolipoendo" Caption="Pólipo endocervical"><dx:ASPxCheckBox ID="chkpolipoendo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkinflamacion" Caption="Inflamación"><dx:ASPxCheckBox ID="chkinflamacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkestenosis" Caption="Estenosis"><dx:ASPxCheckBox ID="chkestenosis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkanomaliacong" Caption="Anomalía congénita"><dx:ASPxCheckBox ID="chkanomaliacong" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkanomaliapost" Caption="Anomalía post-tratamiento"><dx:ASPxCheckBox ID="chkanomaliapost" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkendometriosis" Caption="Endometriosis"><dx:ASPxCheckBox ID="chkendometriosis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkhallazsugestivos" Caption="Hallazgos sugestivos de cáncer infiltrante"><dx:ASPxCheckBox ID="chkhallazsugestivos" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Impresion" Caption="Impresión y biopsias">
                <dx:LayoutItem runat="server" Name="cmbimpresion" FieldName="IMPRESION" Caption="Impresión">
                    <dx:ASPxComboBox ID="cmbimpresion" runat="server">
                        <Items>
                        <asp:ListItem Text="Normal" Value="1" />
                        <asp:ListItem Text="LIE de bajo grado" Value="2" />
                        <asp:ListItem Text="LIE de alto grado" Value="3" />
                        <asp:ListItem Text="Cáncer" Value="4" />
                        <asp:ListItem Text="Otros" Value="5" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="impotro" FieldName="IMPOTRO" Caption="Cuál"><dx:ASPxTextBox ID="impotro" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkreqbiopsia" Caption="Requirió biopsia"><dx:ASPxCheckBox ID="chkreqbiopsia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkbiopsiaexocerv" Caption="Biopsia exocervical"><dx:ASPxCheckBox ID="chkbiopsiaexocerv" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numbiopsias" FieldName="NUMBIOPSIAS" Caption="Número de biopsias"><dx:ASPxSpinEdit ID="numbiopsias" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="localizabiopsia" FieldName="LOCALIZABIOPSIA" Caption="Localización de la biopsia"><dx:ASPxSpinEdit ID="localizabiopsia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="info2"><dx:ASPxLabel ID="info2" runat="server" Text="(1: Cuadrante I, 2: Cuadrante II, 3: Cuadrante III, 4: Cuadrante IV)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkbiopsiaendo" Caption="Biopsia endocervical"><dx:ASPxCheckBox ID="chkbiopsiaendo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numbiopsias2" FieldName="NUMBIOPSIAS2" Caption="Número de biopsias"><dx:ASPxSpinEdit ID="numbiopsias2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="localizabiopsia2" FieldName="LOCALIZABIOPSIA2" Caption="Localización de la biopsia"><dx:ASPxSpinEdit ID="localizabiopsia2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="info3"><dx:ASPxLabel ID="info3" runat="server" Text="(1: Cuadrante I, 2: Cuadrante II, 3: Cuadrante III, 4: Cuadrante IV)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="observaciones" FieldName="OBSERVACIONES" Caption="Observaciones"><dx:ASPxMemo ID="observaciones" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
    </div>
</asp:Content>
