<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFCitologiaCervUte.aspx.cs" Inherits="SelveTo.Historia.WFCitologiaCervUte" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" CausesValidation="false" />
        <dx:ASPxButton ID="BtnCambio" runat="server" Text="Siguiente etapa" OnClick="BtnCambiar_Estado" />
        <dx:ASPxButton ID="BtnFinalizar1" runat="server" Text="Finalizar" OnClick="BtnFinalizar" />
        <dx:ASPxButton ID="BtnFinalizar2" runat="server" Text="Finalizar" OnClick="BtnFinalizar" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server">
            <dx:LayoutGroup runat="server" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="CITOLOGÍA CERVICOUTERINA" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de atención" FieldName="FECHA"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Historia clínica" FieldName="CEDULA"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Entidad" FieldName="NOMENT"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Ciudad" FieldName="CIUDAD"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Nombre" FieldName="NOMBRE"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Edad" FieldName="EDAD"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de identificación" FieldName="TIPODOC"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Número de identificación" FieldName="CEDULA"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sexo" FieldName="SEXO"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de nacimiento" FieldName="FECHANAC"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Estado civil" FieldName="ESTADOCIVIL"><dx:ASPxLabel ID="estcivil" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono" FieldName="TELEFONO"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Dirección" FieldName="DIRECCION"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Ocupación" FieldName="OCUPACION"><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de afiliado" FieldName="TIPOAFILIA"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de usuario" FieldName="TIPOUSUA"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Escolaridad" FieldName="ESCOLARIDAD"><dx:ASPxLabel ID="escolaridad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Responsable" FieldName="RESPONSABLE"><dx:ASPxLabel ID="responsable" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Parentesco" FieldName="PARENTESCO"><dx:ASPxLabel ID="parentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono del responsable" FieldName="TELRESPONSABLE"><dx:ASPxLabel ID="telresponsable" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sede de atención" FieldName="SEDEATENCION"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Historia">
                <dx:LayoutItem runat="server" Caption="Diagnóstico principal" FieldName="DIAGID">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Diagnostico" ErrorMessage="Debe seleccionar el diagnóstico principal." />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 1" FieldName="DIAGID1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 2" FieldName="DIAGID2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 3" FieldName="DIAGID3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Gestaciones" FieldName="CANTGESTACION"><dx:ASPxSpinEdit ID="cantgestacion" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Partos" FieldName="CANTPARTOS"><dx:ASPxSpinEdit ID="cantpartos" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Cesáreas" FieldName="CANTCESAREAS"><dx:ASPxSpinEdit ID="cantcesareas" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Abortos" FieldName="CANTABORTOS"><dx:ASPxSpinEdit ID="cantabortos" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Método de planificación" FieldName="METODOPLANIF"><dx:ASPxTextBox ID="metodoplanif" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Meses de planificación" FieldName="MESESPLANIF"><dx:ASPxSpinEdit ID="mesesplanif" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Años de planificación" FieldName="ANOSPLANIF"><dx:ASPxSpinEdit ID="anosplanif" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Edad de la primera relación sexual" FieldName="EDADPRIMRELASEX"><dx:ASPxSpinEdit ID="edadprimerarelasex" runat="server" Text="0" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Embarazada" FieldName="EMBARAZADA">
                    <dx:ASPxComboBox ID="cmbembarazada" runat="server">
                        <Items>
                            <asp:ListItem Value="1" Text="Sí" />
                            <asp:ListItem Value="2" Text="No" />
                            <asp:ListItem Value="3" Text="No sabe" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de última menstruación" FieldName="FECULTIMAMESTRUACION"><dx:ASPxDateEdit ID="fecultimamestruacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Citologías previas" FieldName="CITOLOGIASPREVIAS">
                    <dx:ASPxComboBox ID="cmbcitologiasprevias" runat="server">
                        <Items>
                            <asp:ListItem Value="1" Text="Sí" />
                            <asp:ListItem Value="2" Text="No" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de la última citología" FieldName="FECULTCITOLOGIA"><dx:ASPxDateEdit ID="fecultimacitologia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Resultado de la última citología" FieldName="RESULTCITOLOGIA">
                    <dx:ASPxComboBox ID="resultcitologia" runat="server">
                        <Items>
                            <asp:ListItem Value="1" Text="Normal" />
                            <asp:ListItem Value="2" Text="Anormal" />
                            <asp:ListItem Value="3" Text="No sabe" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Cauterización del cuello uterino"><dx:ASPxCheckBox ID="Chkcautcuellouterino" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha" FieldName="FECCAUTCUELLOUTER"><dx:ASPxDateEdit ID="feccautcuellouter" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Conización del cuello uterino"><dx:ASPxCheckBox ID="Chkconicuellouterino" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha" FieldName="FECCONICUELLOUTER"><dx:ASPxDateEdit ID="fecconicuellouter" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Histerectomía"><dx:ASPxCheckBox ID="Chkhisterectomia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha" FieldName="FECHISTERECTOMIA"><dx:ASPxDateEdit ID="fechisterectomia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Radioterapia uterina"><dx:ASPxCheckBox ID="Chkradioteruterina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha" FieldName="FECRADIOUTERINA"><dx:ASPxDateEdit ID="fecradiouterina" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="Toma" Caption="Toma de la muestra">
                <dx:LayoutItem runat="server" Caption="Aspecto del cuello uterino" FieldName="ASPECCUELLOUTE"><dx:ASPxTextBox ID="aspccuelloute" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Apellidos de quien toma la muestra" FieldName="APELLIDOSTOMOCIT"><dx:ASPxTextBox ID="apellidostomocit" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Nombres de quien toma la muestra" FieldName="NOMBRESTOMOCIT"><dx:ASPxTextBox ID="nombrestomocit" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Cargo" FieldName="NOMCARGO"><dx:ASPxTextBox ID="nomcargo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de la toma" FieldName="FECTOMACITOLOGIA"><dx:ASPxDateEdit ID="fectomacitologia" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="ResultadoCitologia" Caption="Resultado de la citología">
                <dx:LayoutGroup runat="server" Name="CalidadMuestra" Caption="Calidad de la muestra">
                    <dx:LayoutItem runat="server" Caption="Calidad" FieldName="CALIDADMUESTRA">
                        <dx:ASPxComboBox ID="cmbcalidadmuestra" runat="server">
                            <Items>
                                <asp:ListItem Value="SP" Text="Satisfactoria, con zona de transformación" />
                                <asp:ListItem Value="SA" Text="Satisfactoria, sin zona de transformación" />
                                <asp:ListItem Value="IN" Text="Insatisfactoria" />
                                <asp:ListItem Value="RE" Text="Rechazada" />
                            </Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="CategorizacionGeneral" Caption="Categorización general">
                    <dx:LayoutItem runat="server" Caption="Categoría" FieldName="CATEGORIZACIONGEN">
                        <dx:ASPxComboBox ID="cmbcategorizaciongen" runat="server">
                            <Items>
                                <asp:ListItem Value="NI" Text="Negativa para lesión intraepitelial o malignidad" />
                                <asp:ListItem Value="AE" Text="Anormalidades en células epiteliales" />
                                <asp:ListItem Value="OT" Text="Otros" />
                            </Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="Microorganismo" Caption="Microorganismos">
                    <dx:LayoutItem runat="server" Caption="Trichomonas vaginalis"><dx:ASPxCheckBox ID="chktrichomona" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Hongos"><dx:ASPxCheckBox ID="chkhongos" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Cambio en la flora"><dx:ASPxCheckBox ID="chkcambioflora" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Consistente con Actinomyces"><dx:ASPxCheckBox ID="chkconsitentge" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Efectos citopáticos de herpes"><dx:ASPxCheckBox ID="chkefectoscitopaticos" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Otros"><dx:ASPxCheckBox ID="chkotrosmicro" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="OtrosHallazgosNoNeoplasicos" Caption="Otros hallazgos no neoplásicos">
                    <dx:LayoutItem runat="server" Caption="Cambios por inflamación"><dx:ASPxCheckBox ID="chkcambiosinflamacion" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Cambios por radiación"><dx:ASPxCheckBox ID="chkcambiosradiacion" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Cambios celulares por DIU"><dx:ASPxCheckBox ID="chkcambioscelulares" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Células glandulares poshisterectomía"><dx:ASPxCheckBox ID="chkcelulasglanduales" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Atrofia"><dx:ASPxCheckBox ID="chkatrofia" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" Caption="Células endometriales"><dx:ASPxCheckBox ID="chkcelulasendometriales" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="AnormalidadesCelulasEscamosas" Caption="Anormalidades en células escamosas">
                    <dx:LayoutItem runat="server" Caption="Escamosas" FieldName="ANORESCAMOSAS">
                        <dx:ASPxComboBox ID="cmbanorescamosas" runat="server">
                            <Items>
                                <asp:ListItem Value="NA" Text="No aplica" />
                                <asp:ListItem Value="AA" Text="Atípicas de significado indeterminado (ASC-US)" />
                                <asp:ListItem Value="AS" Text="Atípicas, sin descartar lesión de alto grado (ASC-H)" />
                                <asp:ListItem Value="LB" Text="Lesión intraepitelial de bajo grado (VPH)" />
                                <asp:ListItem Value="L1" Text="Lesión intraepitelial de bajo grado (NIC 1)" />
                                <asp:ListItem Value="L2" Text="Lesión intraepitelial de alto grado (NIC 2 - NIC 3)" />
                                <asp:ListItem Value="CE" Text="Carcinoma escamocelular" />
                            </Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="AnormalidadesCelulasGlandulares" Caption="Anormalidades en células glandulares">
                    <dx:LayoutItem runat="server" Caption="Glandulares" FieldName="ANORGLANDULARES">
                        <dx:ASPxComboBox ID="cmbanorglandulares" runat="server">
                            <Items>
                                <asp:ListItem Value="NA" Text="No aplica" />
                                <asp:ListItem Value="AG" Text="Atípicas sin otra especificación" />
                                <asp:ListItem Value="AE" Text="Atípicas endocervicales" />
                                <asp:ListItem Value="CE" Text="Atípicas endometriales" />
                                <asp:ListItem Value="CG" Text="Atípicas, probablemente neoplásicas" />
                                <asp:ListItem Value="AS" Text="Adenocarcinoma endocervical in situ" />
                                <asp:ListItem Value="A1" Text="Adenocarcinoma endocervical" />
                                <asp:ListItem Value="A2" Text="Adenocarcinoma endometrial" />
                                <asp:ListItem Value="OT" Text="Otros" />
                            </Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Name="Observ" Caption="Observaciones">
                    <dx:LayoutItem runat="server" Caption="Observaciones" FieldName="OBSERVACIONES"><dx:ASPxMemo ID="observaciones" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    </div>
</asp:Content>
