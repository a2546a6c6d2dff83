<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFExamenCitologia.aspx.cs" Inherits="SelveTo.Historia.WFExamenCitologia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        <dx:ASPxButton ID="BtnCambio" runat="server" Text="Pasar a resultados" OnClick="BtnCambiar_Estado" />
        <dx:ASPxButton ID="BtnFinalizar" runat="server" Text="Finalizar" OnClick="BtnFinalizar_Cit" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVCitologia" runat="server">
            <dx:LayoutGroup runat="server" Name="Paciente" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Name="Titulo"><dx:ASPxLabel ID="Titulo" runat="server" Text="Examen de Citología" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecatencion" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="histoclinica" FieldName="USUAHOSID" Caption="N° historia"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="numerodoc" FieldName="DOCUMENTO" Caption="Documento"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edad" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="identipo" FieldName="TIPOIDENT" Caption="Tipo de documento"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="genero" FieldName="GENERO" Caption="Sexo"><dx:ASPxLabel ID="genero" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="direccion" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecnaci" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="telefono" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidad" FieldName="ENTIDAD" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ocupacion" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ocupacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="profesional" FieldName="PROFESIONAL" Caption="Profesional"><dx:ASPxLabel ID="profesional" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sedatencion" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Toma" Caption="Toma de la citología">
                <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="Consecutivo">
                    <dx:ASPxTextBox ID="consecutivo" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="consecutivo" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="medicoordeno" FieldName="MEDICOORD" Caption="Médico que ordena">
                    <dx:ASPxTextBox ID="medicoordeno" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="medicoordeno" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="entidadordeno" FieldName="ENTIDADORD" Caption="Entidad que ordena">
                    <dx:ASPxTextBox ID="entidadordeno" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="entidadordeno" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cantgestacion" FieldName="CANTGESTACION" Caption="Gestaciones"><dx:ASPxSpinEdit ID="cantgestacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cantpartos" FieldName="CANTPARTOS" Caption="Partos"><dx:ASPxSpinEdit ID="cantpartos" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cantcesareas" FieldName="CANTCESAREAS" Caption="Cesáreas"><dx:ASPxSpinEdit ID="cantcesareas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cantabortos" FieldName="CANTABORTOS" Caption="Abortos"><dx:ASPxSpinEdit ID="cantabortos" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="edadprimerarelasex" FieldName="EDADPRIMRELASEX" Caption="Edad de la primera relación sexual"><dx:ASPxSpinEdit ID="edadprimerarelasex" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="metodoplanif" FieldName="METODOPLANIF" Caption="Método de planificación"><dx:ASPxTextBox ID="metodoplanif" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="mesesplanif" FieldName="MESESPLANIF" Caption="Meses de planificación"><dx:ASPxSpinEdit ID="mesesplanif" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="anosplanif" FieldName="ANOSPLANIF" Caption="Años de planificación"><dx:ASPxSpinEdit ID="anosplanif" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbembarazada" FieldName="EMBARAZADA" Caption="Embarazada">
                    <dx:ASPxComboBox ID="cmbembarazada" runat="server">
                        <Items>
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        <asp:ListItem Text="No sabe" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecultimamestruacion" FieldName="FECULTIMAMESTRUACION" Caption="Fecha de la última menstruación"><dx:ASPxDateEdit ID="fecultimamestruacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbcitologiasprevias" FieldName="CITOLOGIASPREVIAS" Caption="Citologías previas">
                    <dx:ASPxComboBox ID="cmbcitologiasprevias" runat="server">
                        <Items>
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecultimacitologia" FieldName="FECULTCITOLOGIA" Caption="Fecha de la última citología"><dx:ASPxDateEdit ID="fecultimacitologia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="resultcitologia" FieldName="RESULTCITOLOGIA" Caption="Resultado de la última citología">
                    <dx:ASPxComboBox ID="resultcitologia" runat="server">
                        <Items>
                        <asp:ListItem Text="Normal" Value="1" />
                        <asp:ListItem Text="Anormal" Value="2" />
                        <asp:ListItem Text="No sabe" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="antanormalidad" FieldName="ANTANORMAL" Caption="Anormalidad"><dx:ASPxTextBox ID="antanormalidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="Chkcautcuellouterino" FieldName="CAUTCUELLOUTERINO" Caption="Cauterización del cuello uterino"><dx:ASPxCheckBox ID="Chkcautcuellouterino" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="feccautcuellouter" FieldName="FECCAUTCUELLOUTER" Caption="Fecha de la cauterización"><dx:ASPxDateEdit ID="feccautcuellouter" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="Chkconicuellouterino" FieldName="CONICUELLOUTERINO" Caption="Conización del cuello uterino"><dx:ASPxCheckBox ID="Chkconicuellouterino" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecconicuellouter" FieldName="FECCONICUELLOUTER" Caption="Fecha de la conización"><dx:ASPxDateEdit ID="fecconicuellouter" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="Chkhisterectomia" FieldName="HISTERECTOMIA" Caption="Histerectomía"><dx:ASPxCheckBox ID="Chkhisterectomia" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fechisterectomia" FieldName="FECHISTERECTOMIA" Caption="Fecha de la histerectomía"><dx:ASPxDateEdit ID="fechisterectomia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="Chkradioteruterina" FieldName="RADIOTERUTERINA" Caption="Radioterapia uterina"><dx:ASPxCheckBox ID="Chkradioteruterina" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecradiouterina" FieldName="FECRADIOUTERINA" Caption="Fecha de la radioterapia"><dx:ASPxDateEdit ID="fecradiouterina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspccuelloute" FieldName="ASPECCUELLOUTE" Caption="Aspecto del cuello uterino"><dx:ASPxTextBox ID="aspccuelloute" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="apellidostomocit" FieldName="APELLIDOSTOMOCIT" Caption="Apellidos de quien toma la citología"><dx:ASPxTextBox ID="apellidostomocit" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombrestomocit" FieldName="NOMBRESTOMOCIT" Caption="Nombres de quien toma la citología"><dx:ASPxTextBox ID="nombrestomocit" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nomcargo" FieldName="NOMCARGO" Caption="Cargo"><dx:ASPxTextBox ID="nomcargo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fectomacitologia" FieldName="FECTOMACITOLOGIA" Caption="Fecha de la toma"><dx:ASPxDateEdit ID="fectomacitologia" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="ResultadoCitologia" Caption="Resultado de la citología">
                <dx:LayoutItem runat="server" Name="cmbcalidadmuestra" FieldName="CALIDADMUESTRA" Caption="Calidad de la muestra">
                    <dx:ASPxComboBox ID="cmbcalidadmuestra" runat="server">
                        <Items>
                        <asp:ListItem Text="Satisfactoria, zona de transformación presente" Value="SP" />
                        <asp:ListItem Text="Satisfactoria, zona de transformación ausente" Value="SA" />
                        <asp:ListItem Text="Insatisfactoria" Value="IN" />
                        <asp:ListItem Text="Rechazada" Value="RE" />
                        <asp:ListItem Text="No aplica" Value="NA" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbcategorizaciongen" FieldName="CATEGORIZACIONGEN" Caption="Categorización general">
                    <dx:ASPxComboBox ID="cmbcategorizaciongen" runat="server">
                        <Items>
                        <asp:ListItem Text="Negativa para lesión intraepitelial o malignidad" Value="NI" />
                        <asp:ListItem Text="Anormalidades en células epiteliales" Value="AE" />
                        <asp:ListItem Text="Otros" Value="OT" />
                        <asp:ListItem Text="No aplica" Value="NA" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="otroscategogen" FieldName="OTROSCATEGOGEN" Caption="Otros (categorización)"><dx:ASPxTextBox ID="otroscategogen" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktrichomona" FieldName="TRICHOMONA" Caption="Trichomonas vaginalis"><dx:ASPxCheckBox ID="chktrichomona" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkhongos" FieldName="HONGOS" Caption="Hongos"><dx:ASPxCheckBox ID="chkhongos" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcambioflora" FieldName="CAMBIOFLORA" Caption="Cambio en la flora"><dx:ASPxCheckBox ID="chkcambioflora" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkconsitentge" FieldName="CONSISTENTE" Caption="Consistente con Actinomyces"><dx:ASPxCheckBox ID="chkconsitentge" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkefectoscitopaticos" FieldName="EFECTOSCITOPATICOS" Caption="Efectos citopáticos"><dx:ASPxCheckBox ID="chkefectoscitopaticos" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chklactobacilussp" FieldName="LACTOBACILUSSP" Caption="Lactobacilus sp"><dx:ASPxCheckBox ID="chklactobacilussp" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chknoflorapatogena" FieldName="NOFLORAPATOGENA" Caption="Flora no patógena"><dx:ASPxCheckBox ID="chknoflorapatogena" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkotrosmicro" FieldName="OTROS" Caption="Otros microorganismos"><dx:ASPxCheckBox ID="chkotrosmicro" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="otrosmicro" FieldName="OTROSMICRO" Caption="Otros microorganismos: cuáles"><dx:ASPxTextBox ID="otrosmicro" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcambiosinflamacion" FieldName="CAMBIOSINFLAMACION" Caption="Cambios por inflamación"><dx:ASPxCheckBox ID="chkcambiosinflamacion" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcambiosradiacion" FieldName="CAMBIOSRADIACION" Caption="Cambios por radiación"><dx:ASPxCheckBox ID="chkcambiosradiacion" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="otroscambinflama" FieldName="OTROSCAMBINFLAMA" Caption="Otros hallazgos no neoplásicos"><dx:ASPxTextBox ID="otroscambinflama" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcambioscelulares" FieldName="CAMBIOSCELULARES" Caption="Cambios celulares reactivos"><dx:ASPxCheckBox ID="chkcambioscelulares" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcelulasglanduales" FieldName="CELULASGLANDULARES" Caption="Células glandulares poshisterectomía"><dx:ASPxCheckBox ID="chkcelulasglanduales" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkatrofia" FieldName="ATROFIA" Caption="Atrofia"><dx:ASPxCheckBox ID="chkatrofia" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkcelulasendometriales" FieldName="CELULASENDOMETRIALES" Caption="Células endometriales"><dx:ASPxCheckBox ID="chkcelulasendometriales" runat="server" ValueChecked="1" ValueUnchecked="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbanorescamosas" FieldName="ANORESCAMOSAS" Caption="Anormalidades en células escamosas">
                    <dx:ASPxComboBox ID="cmbanorescamosas" runat="server">
                        <Items>
                        <asp:ListItem Text="ASC-US" Value="AA" />
                        <asp:ListItem Text="ASC-H" Value="AS" />
                        <asp:ListItem Text="LEI de bajo grado (VPH)" Value="LB" />
                        <asp:ListItem Text="LEI de bajo grado (NIC I)" Value="L1" />
                        <asp:ListItem Text="LEI de alto grado (NIC II - NIC III)" Value="L2" />
                        <asp:ListItem Text="Carcinoma escamocelular" Value="CE" />
                        <asp:ListItem Text="No aplica" Value="NA" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbanorglandulares" FieldName="ANORGLANDULARES" Caption="Anormalidades en células glandulares">
                    <dx:ASPxComboBox ID="cmbanorglandulares" runat="server">
                        <Items>
                        <asp:ListItem Text="Células glandulares atípicas" Value="AG" />
                        <asp:ListItem Text="Células endocervicales atípicas" Value="AE" />
                        <asp:ListItem Text="Células endometriales atípicas" Value="CE" />
                        <asp:ListItem Text="Células glandulares atípicas sugestivas de neoplasia" Value="CG" />
                        <asp:ListItem Text="Adenocarcinoma endocervical in situ" Value="AS" />
                        <asp:ListItem Text="Adenocarcinoma endocervical" Value="A1" />
                        <asp:ListItem Text="Adenocarcinoma endometrial" Value="A2" />
                        <asp:ListItem Text="Otros" Value="OT" />
                        <asp:ListItem Text="No aplica" Value="NA" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="observaciones" FieldName="OBSERVACIONES" Caption="Observaciones"><dx:ASPxMemo ID="observaciones" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="profesionales" Caption="Profesionales">
                <dx:LayoutItem runat="server" Name="citologo" FieldName="PROFADICID" Caption="Citólogo">
                    <dx:ASPxGridLookup ID="citologo" runat="server" DataSourceID="FBDataSource1" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="citologo" ErrorMessage="Campo requerido" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="patologo" FieldName="PROFADIC2ID" Caption="Patólogo">
                    <dx:ASPxGridLookup ID="patologo" runat="server" DataSourceID="FBDataSource2" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fecsalida" FieldName="FECSALIDA" Caption="Fecha de salida"><dx:ASPxDateEdit ID="fecsalida" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server"
            SelectCommand="SELECT PROFID, CODIGO, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
        <asp:SqlDataSource ID="FBDataSource2" runat="server"
            SelectCommand="SELECT PROFID, CODIGO, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    </div>
</asp:Content>
