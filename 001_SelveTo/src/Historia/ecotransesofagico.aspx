<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="ecotransesofagico.aspx.cs" Inherits="SelveTo.Historia.WFEcoTransesofagico" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVEcotransesofagico" runat="server" DataSourceID="FBDataSource1">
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
            <dx:LayoutGroup runat="server" Name="FLECODOPCOLTRANSTO" Caption="Ecocardiograma doppler color transtorácico">
                <dx:LayoutItem runat="server" Name="cmbequipo" FieldName="EQUIPO" Caption="Equipo">
                    <dx:ASPxComboBox ID="cmbequipo" runat="server">
                        <Items><asp:ListItem Text="EQUIPO DE ECOCARDIOGRAFÍA 1" Value="EQUIPO DE ECOCARDIOGRAFÍA 1" /><asp:ListItem Text="EQUIPO DE ECOCARDIOGRAFÍA 2" Value="EQUIPO DE ECOCARDIOGRAFÍA 2" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="indicaciontranstoracico" FieldName="INDICACION" Caption="INDICACIÓN"><dx:ASPxMemo ID="IndicacionTranstoracico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tratamientotranstoracico" FieldName="NTRATAMIENTO" Caption="PROCEDIMIENTO"><dx:ASPxMemo ID="TratamientoTranstoracico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbcalventana" FieldName="CVENTANA" Caption="Calidad de la ventana">
                    <dx:ASPxComboBox ID="cmbcalventana" runat="server">
                        <Items><asp:ListItem Text="BUENA" Value="BUENA" /><asp:ListItem Text="REGULAR" Value="REGULAR" /><asp:ListItem Text="MALA" Value="MALA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbformaytam" FieldName="FORMAYTAMANO" Caption="Ventrículo izquierdo: forma y tamaño">
                    <dx:ASPxComboBox ID="cmbformaytam" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="DILATADO" Value="DILATADO" /><asp:ListItem Text="PEQUEÑO" Value="PEQUEÑO" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbcavesferica" FieldName="CAVESFERICA" Caption="Cavidad esférica">
                    <dx:ASPxComboBox ID="cmbcavesferica" runat="server">
                        <Items><asp:ListItem Text="NO" Value="NO" /><asp:ListItem Text="SI" Value="SI" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaneurismaapical" FieldName="ANEURISMAAPICAL" Caption="Aneurisma apical"><dx:ASPxCheckBox ID="ChkAneurismaApical" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaneurismapostbasal" FieldName="ANEURISMAINFEPOSTBASAL" Caption="Aneurisma inferoposterobasal"><dx:ASPxCheckBox ID="ChkAneurismaPostBasal" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbespesorparedes" FieldName="ESPESORPAREDES" Caption="Espesor de las paredes">
                    <dx:ASPxComboBox ID="cmbespesorparedes" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="AUMENTADO" Value="AUMENTADO" /><asp:ListItem Text="DISMINUIDO" Value="DISMINUIDO" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfuncionsistolica" FieldName="FUNCIONSISTOLICA" Caption="Función sistólica">
                    <dx:ASPxComboBox ID="cmbfuncionsistolica" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="DISFUNCIÓN LEVE" Value="DISFUNCIÓN LEVE" /><asp:ListItem Text="DISFUNCIÓN MODERADA" Value="DISFUNCIÓN MODERADA" /><asp:ListItem Text="DISFUNCIÓN SEVERA" Value="DISFUNCIÓN SEVERA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfraccioneyeccion" FieldName="FRACCIONEYECCION" Caption="Fracción de eyección">
                    <dx:ASPxComboBox ID="cmbfraccioneyeccion" runat="server">
                        <Items><asp:ListItem Text="CONSERVADA" Value="CONSERVADA" /><asp:ListItem Text="LEVEMENTE DISMINUIDA" Value="LEVEMENTE DISMINUIDA" /><asp:ListItem Text="MODERADAMENTE DISMINUIDA" Value="MODERADAMENTE DISMINUIDA" /><asp:ListItem Text="SEVERAMENTE DISMINUIDA" Value="SEVERAMENTE DISMINUIDA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfunciondiastolica" FieldName="FUNCIONDIASTOLICA" Caption="Función diastólica">
                    <dx:ASPxComboBox ID="cmbfunciondiastolica" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="ALTERACIÓN DE LA RELAJACIÓN" Value="ALTERACIÓN DE LA RELAJACIÓN" /><asp:ListItem Text="PSEUDONORMAL" Value="PSEUDONORMAL" /><asp:ListItem Text="RESTRICTIVA" Value="RESTRICTIVA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktromboapical" FieldName="TROMBOAPICAL" Caption="Trombo apical"><dx:ASPxCheckBox ID="ChktromboApical" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktrombootro" FieldName="TROMBOOTRO" Caption="Trombo en otra localización"><dx:ASPxCheckBox ID="Chktrombootro" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbformaytamd" FieldName="FORMAYTAMANOD" Caption="Ventrículo derecho: forma y tamaño">
                    <dx:ASPxComboBox ID="cmbformaytamd" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="DILATADO" Value="DILATADO" /><asp:ListItem Text="PEQUEÑO" Value="PEQUEÑO" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbcavesfericad" FieldName="CAVESFERICAD" Caption="Cavidad esférica">
                    <dx:ASPxComboBox ID="cmbcavesfericad" runat="server">
                        <Items><asp:ListItem Text="NO" Value="NO" /><asp:ListItem Text="SI" Value="SI" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaneurismaapicald" FieldName="ANEURISMAAPICALD" Caption="Aneurisma apical"><dx:ASPxCheckBox ID="ChkAneurismaApicald" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chkaneurismapostbasald" FieldName="ANEURISMAINFEPOSTBASALD" Caption="Aneurisma inferoposterobasal"><dx:ASPxCheckBox ID="ChkAneurismaPostBasald" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbespesorparedesd" FieldName="ESPESORPAREDESD" Caption="Espesor de las paredes">
                    <dx:ASPxComboBox ID="cmbespesorparedesd" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="AUMENTADO" Value="AUMENTADO" /><asp:ListItem Text="DISMINUIDO" Value="DISMINUIDO" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfuncionsistolicad" FieldName="FUNCIONSISTOLICAD" Caption="Función sistólica">
                    <dx:ASPxComboBox ID="cmbfuncionsistolicad" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="DISFUNCIÓN LEVE" Value="DISFUNCIÓN LEVE" /><asp:ListItem Text="DISFUNCIÓN MODERADA" Value="DISFUNCIÓN MODERADA" /><asp:ListItem Text="DISFUNCIÓN SEVERA" Value="DISFUNCIÓN SEVERA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfraccioneyecciond" FieldName="FRACCIONEYECCIOND" Caption="Fracción de eyección">
                    <dx:ASPxComboBox ID="cmbfraccioneyecciond" runat="server">
                        <Items><asp:ListItem Text="CONSERVADA" Value="CONSERVADA" /><asp:ListItem Text="LEVEMENTE DISMINUIDA" Value="LEVEMENTE DISMINUIDA" /><asp:ListItem Text="MODERADAMENTE DISMINUIDA" Value="MODERADAMENTE DISMINUIDA" /><asp:ListItem Text="SEVERAMENTE DISMINUIDA" Value="SEVERAMENTE DISMINUIDA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="cmbfunciondiastolicad" FieldName="FUNCIONDIASTOLICAD" Caption="Función diastólica">
                    <dx:ASPxComboBox ID="cmbfunciondiastolicad" runat="server">
                        <Items><asp:ListItem Text="NORMAL" Value="NORMAL" /><asp:ListItem Text="ALTERACIÓN DE LA RELAJACIÓN" Value="ALTERACIÓN DE LA RELAJACIÓN" /><asp:ListItem Text="PSEUDONORMAL" Value="PSEUDONORMAL" /><asp:ListItem Text="RESTRICTIVA" Value="RESTRICTIVA" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktromboapicald" FieldName="TROMBOAPICALD" Caption="Trombo apical"><dx:ASPxCheckBox ID="ChktromboApicald" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="chktrombootrod" FieldName="TROMBOOTROD" Caption="Trombo en otra localización"><dx:ASPxCheckBox ID="Chktrombootrod" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="hallazgostranstoracico" FieldName="HALLAZGOS" Caption="HALLAZGOS"><dx:ASPxMemo ID="HallazgosTranstoracico" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="FLOTROS" Caption="">
                <dx:LayoutItem runat="server" Name="indicacion" FieldName="INDICACION" Caption="INDICACIÓN"><dx:ASPxMemo ID="Indicacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tratamiento" FieldName="NTRATAMIENTO" Caption="PROCEDIMIENTO"><dx:ASPxMemo ID="Tratamiento" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="FLMedidas" Caption="Medidas">
                <dx:LayoutItem runat="server" Name="aspxlabel3"><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Medidas" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxlabel4"><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Modo M y bidimensional" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e85"><dx:ASPxLabel ID="E85" runat="server" Text="Medida" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e86"><dx:ASPxLabel ID="E86" runat="server" Text="Valor" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e87"><dx:ASPxLabel ID="E87" runat="server" Text="Unidad" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e88"><dx:ASPxLabel ID="E88" runat="server" Text="Medida" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="gvhistoclinica_e89"><dx:ASPxLabel ID="GVHistoclinica_E89" runat="server" Text="Valor" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e90"><dx:ASPxLabel ID="E90" runat="server" Text="Unidad" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e11"><dx:ASPxLabel ID="E11" runat="server" Text="Ventrículo izquierdo en diástole" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="venizqdia1" FieldName="VENIZQDIA"><dx:ASPxSpinEdit ID="VenizqDia1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e38"><dx:ASPxLabel ID="E38" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e52"><dx:ASPxLabel ID="E52" runat="server" Text="Volumen final de diástole" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="volfindia1" FieldName="VOLFINDIA"><dx:ASPxSpinEdit ID="volfindia1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e66"><dx:ASPxLabel ID="E66" runat="server" Text="ml" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e12"><dx:ASPxLabel ID="E12" runat="server" Text="Ventrículo izquierdo en sístole" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="venizqsist1" FieldName="VENIZQSIST"><dx:ASPxSpinEdit ID="venizqsist1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e39"><dx:ASPxLabel ID="E39" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e53"><dx:ASPxLabel ID="E53" runat="server" Text="Volumen final de sístole" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="volfinsist1" FieldName="VOLFINSIST"><dx:ASPxSpinEdit ID="volfinsist1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e67"><dx:ASPxLabel ID="E67" runat="server" Text="ml" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e21r"><dx:ASPxLabel ID="E21R" runat="server" Text="Septum interventricular" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="sepinter1" FieldName="SEPTINTER"><dx:ASPxSpinEdit ID="sepinter1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e40"><dx:ASPxLabel ID="E40" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e54"><dx:ASPxLabel ID="E54" runat="server" Text="Fracción de eyección biplano" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fracceyebin1" FieldName="FRACCEYEBIN"><dx:ASPxSpinEdit ID="fracceyebin1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e68"><dx:ASPxLabel ID="E68" runat="server" Text="%" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e22"><dx:ASPxLabel ID="E22" runat="server" Text="Pared posterior" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="paredpost1" FieldName="PAREDPOST"><dx:ASPxSpinEdit ID="paredpost1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e41"><dx:ASPxLabel ID="E41" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e55"><dx:ASPxLabel ID="E55" runat="server" Text="Aurícula izquierda (volumen)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="auriizq1" FieldName="AURIIZQ"><dx:ASPxSpinEdit ID="auriizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e69"><dx:ASPxLabel ID="E69" runat="server" Text="ml" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="auriizqarea1" FieldName="AURIIZQAREA" Caption="Área"><dx:ASPxSpinEdit ID="auriizqarea1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e81"><dx:ASPxLabel ID="E81" runat="server" Text="cm²" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e23"><dx:ASPxLabel ID="E23" runat="server" Text="Fracción de eyección" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="fracceyec1" FieldName="FRACCEYEC"><dx:ASPxSpinEdit ID="fracceyec1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e42"><dx:ASPxLabel ID="E42" runat="server" Text="%" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e56"><dx:ASPxLabel ID="E56" runat="server" Text="Aurícula derecha (volumen)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aurider1" FieldName="AURIDER"><dx:ASPxSpinEdit ID="aurider1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e70"><dx:ASPxLabel ID="E70" runat="server" Text="ml" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="auriderarea1" FieldName="AURIDERAREA" Caption="Área"><dx:ASPxSpinEdit ID="auriderarea1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e82"><dx:ASPxLabel ID="E82" runat="server" Text="cm²" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e24"><dx:ASPxLabel ID="E24" runat="server" Text="Índice de masa ventricular" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="inventri1" FieldName="INVENTRI"><dx:ASPxSpinEdit ID="inventri1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e43"><dx:ASPxLabel ID="E43" runat="server" Text="g/m²" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e57"><dx:ASPxLabel ID="E57" runat="server" Text="Otra medida" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e21"><dx:ASPxSpinEdit ID="E21" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e71"><dx:ASPxLabel ID="E71" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e58"><dx:ASPxLabel ID="E58" runat="server" Text="Tiempo de desaceleración de la onda E" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tiemdesonda1" FieldName="TIEMDESONDA"><dx:ASPxSpinEdit ID="tiemdesonda1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e72"><dx:ASPxLabel ID="E72" runat="server" Text="ms" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e26"><dx:ASPxLabel ID="E26" runat="server" Text="Aurícula izquierda (diámetro)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="auriizqdop1" FieldName="AURIIZQDOP"><dx:ASPxSpinEdit ID="auriizqdop1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxlabel2"><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e59"><dx:ASPxLabel ID="E59" runat="server" Text="Relación E/A" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="relea1" FieldName="RELEA"><dx:ASPxSpinEdit ID="relea1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="gvhistoclinica_e73"><dx:ASPxLabel ID="GVHistoclinica_E73" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e27"><dx:ASPxLabel ID="E27" runat="server" Text="Anillo aórtico" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="anaortico1" FieldName="ANAORTICO"><dx:ASPxSpinEdit ID="anaortico1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e46"><dx:ASPxLabel ID="E46" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e60"><dx:ASPxLabel ID="E60" runat="server" Text="Onda A reversa" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ondarever1" FieldName="ONDAREVER"><dx:ASPxSpinEdit ID="ondarever1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e74"><dx:ASPxLabel ID="E74" runat="server" Text="cm/s" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e28"><dx:ASPxLabel ID="E28" runat="server" Text="Raíz aórtica (senos)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="regsinusal1" FieldName="REGSINUSAL"><dx:ASPxSpinEdit ID="regsinusal1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e47"><dx:ASPxLabel ID="E47" runat="server" Text="mm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e61"><dx:ASPxLabel ID="E61" runat="server" Text="Gradiente tricuspídeo" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="gradtricusp1" FieldName="GRADTRICUSP"><dx:ASPxSpinEdit ID="gradtricusp1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e75"><dx:ASPxLabel ID="E75" runat="server" Text="mmHg" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e34"><dx:ASPxLabel ID="E34" runat="server" Text="Frecuencia cardiaca" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="freccardiaca1" FieldName="NFRECCARDIACA"><dx:ASPxSpinEdit ID="freccardiaca1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e48"><dx:ASPxLabel ID="E48" runat="server" Text="lpm" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e62"><dx:ASPxLabel ID="E62" runat="server" Text="Tensión arterial diastólica / sistólica" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ntendiastolica1" FieldName="NTENDIASTOLICA"><dx:ASPxSpinEdit ID="ntendiastolica1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e32"><dx:ASPxLabel ID="E32" runat="server" Text="/" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ntensistolica1" FieldName="NTENSISTOLICA"><dx:ASPxSpinEdit ID="ntensistolica1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e76"><dx:ASPxLabel ID="E76" runat="server" Text="mmHg" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e35"><dx:ASPxLabel ID="E35" runat="server" Text="Índice de superficie corporal" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="isc1" FieldName="ISC"><dx:ASPxSpinEdit ID="isc1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e49"><dx:ASPxLabel ID="E49" runat="server" Text="m²" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e63"><dx:ASPxLabel ID="E63" runat="server" Text="Strain longitudinal global" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="strain1" FieldName="STRAIN"><dx:ASPxSpinEdit ID="strain1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e77"><dx:ASPxLabel ID="E77" runat="server" Text="%" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e50"><dx:ASPxLabel ID="E50" runat="server" Text="Onda E" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ea1" FieldName="EA"><dx:ASPxSpinEdit ID="ea1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e64"><dx:ASPxLabel ID="E64" runat="server" Text="cm/s" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e7"><dx:ASPxLabel ID="E7" runat="server" Text="Onda A" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aa1" FieldName="AA"><dx:ASPxSpinEdit ID="aa1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxlabel6"><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="cm/s" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxlabel5"><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Onda S" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="s1" FieldName="S"><dx:ASPxSpinEdit ID="s1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e37"><dx:ASPxLabel ID="E37" runat="server" Text="cm/s" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e65"><dx:ASPxLabel ID="E65" runat="server" Text="Relación E/E&#x27;" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="eea1" FieldName="EEA"><dx:ASPxSpinEdit ID="eea1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="e51"><dx:ASPxLabel ID="E51" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="FLDescripcion" Caption="">
                <dx:LayoutItem runat="server" Name="descrip" FieldName="DESCRIP1" Caption="DESCRIPCIÓN"><dx:ASPxMemo ID="descrip" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="FLPresfuerzo" Caption="Prueba de esfuerzo">
                <dx:LayoutItem runat="server" Name="presfuerzo" FieldName="PRUESFUERZO1" Caption="PRUEBA DE ESFUERZO"><dx:ASPxMemo ID="Presfuerzo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="opinion1" FieldName="OPINION" Caption="OPINIÓN"><dx:ASPxMemo ID="Opinion1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nota1" FieldName="NOTA" Caption="NOTA"><dx:ASPxMemo ID="Nota1" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="FLProtocolo" Caption="Protocolo de estrés">
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e1"><dx:ASPxLabel ID="ASPxFormLayout3_E1" runat="server" Text="Frecuencia cardiaca" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e2"><dx:ASPxLabel ID="ASPxFormLayout3_E2" runat="server" Text="Tensión arterial" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e3"><dx:ASPxLabel ID="ASPxFormLayout3_E3" runat="server" Text="(diastólica / sistólica)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e4"><dx:ASPxLabel ID="ASPxFormLayout3_E4" runat="server" Text="Basal" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="basalfreccardi1" FieldName="BASALFRECCARDI"><dx:ASPxSpinEdit ID="BasalFreccardi1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="basaltenardias1" FieldName="BASALTENARDIAS"><dx:ASPxSpinEdit ID="BasalTenarDias1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e7"><dx:ASPxLabel ID="ASPxFormLayout3_E7" runat="server" Text="/" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="basaltenarsis1" FieldName="BASALTENARSIS"><dx:ASPxSpinEdit ID="BasalTenarSis1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e9"><dx:ASPxLabel ID="ASPxFormLayout3_E9" runat="server" Text="Dosis baja" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosbajafreccardi1" FieldName="DOSBAJAFRECCARDI"><dx:ASPxSpinEdit ID="DosBajaFreccardi1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosbajatenardias1" FieldName="DOSBAJATENARDIAS"><dx:ASPxSpinEdit ID="DosBajaTenarDias1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e12"><dx:ASPxLabel ID="ASPxFormLayout3_E12" runat="server" Text="/" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosbajatenarsis1" FieldName="DOSBAJATENARSIS"><dx:ASPxSpinEdit ID="DosBajaTenarSis1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e14"><dx:ASPxLabel ID="ASPxFormLayout3_E14" runat="server" Text="Dosis máxima" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosmaxfreccardi1" FieldName="DOSMAXFRECCARDI"><dx:ASPxSpinEdit ID="DosMaxFreccardi1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosmaxtenardias1" FieldName="DOSMAXTENARDIAS"><dx:ASPxSpinEdit ID="DosMaxTenarDias1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e17"><dx:ASPxLabel ID="ASPxFormLayout3_E17" runat="server" Text="/" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="dosmaxtenarsis1" FieldName="DOSMAXTENARSIS"><dx:ASPxSpinEdit ID="DosMaxTenarSis1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="label20"><dx:ASPxLabel ID="label20" runat="server" Text="Recuperación" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recupfreccardi1" FieldName="RECUPFRECCARDI"><dx:ASPxSpinEdit ID="RecupFreccardi1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recutenardias1" FieldName="RECUTENARDIAS"><dx:ASPxSpinEdit ID="RecutenarDias1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="aspxformlayout3_e22"><dx:ASPxLabel ID="ASPxFormLayout3_E22" runat="server" Text="/" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="recutenarsis1" FieldName="RECUTENARSIS"><dx:ASPxSpinEdit ID="RecutenarSis1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ecobasal" FieldName="ECOBASAL" Caption="ECOCARDIOGRAMA BASAL"><dx:ASPxMemo ID="EcoBasal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ecodosisbaja" FieldName="ECODOSISBAJA" Caption="ECOCARDIOGRAMA A DOSIS BAJA"><dx:ASPxMemo ID="EcoDosisBaja" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ecodosismax" FieldName="ECODOSISMAX" Caption="ECOCARDIOGRAMA A DOSIS MÁXIMA"><dx:ASPxMemo ID="EcoDosisMax" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ecorecuper" FieldName="ECORECUPER" Caption="ECOCARDIOGRAMA EN RECUPERACIÓN"><dx:ASPxMemo ID="EcoRecuper" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="opinion" FieldName="OPINION" Caption="OPINIÓN"><dx:ASPxMemo ID="Opinion" runat="server" /></dx:LayoutItem>
            <dx:LayoutGroup runat="server" Name="FLObservaciones" Caption="">
                <dx:LayoutItem runat="server" Name="observ" FieldName="OBSERV" Caption="OBSERVACIONES"><dx:ASPxMemo ID="Observ" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="hallazgos" FieldName="HALLAZGOS" Caption="HALLAZGOS"><dx:ASPxMemo ID="Hallazgos" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="nota" FieldName="NOTA" Caption="NOTA"><dx:ASPxMemo ID="Nota" runat="server" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" EnableViewState="false" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, TRIM(COALESCE(NOMBRE, '') || ' ' || COALESCE(APELLIDOS, '')) NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
