<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="../ReporteEpicriTotal/WFEvolucion.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.WFEvolucion" %>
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
                <dx:LayoutItem runat="server" FieldName="RESCAIDAJHDOWN" Caption="Riesgo de caídas"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="Titulo" runat="server" Text="EVOLUCIÓN DE CARDIOLOGÍA" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DESCRIPCION" Caption="Consulta"><dx:ASPxLabel ID="Ripconsulta" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Diagnósticos">
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" />
                            <dx:GridViewDataTextColumn FieldName="APELLIDOS" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Impresión diagnóstica">
                <dx:LayoutItem runat="server" FieldName="NDIAGNOSTICO" Caption="Impresión diagnóstica"><dx:ASPxHtmlEditor ID="impdiagnostica" runat="server" /></dx:LayoutItem>
                <dx:ASPxGridView ID="GridDiagExamenes" runat="server" DataSourceID="FBDataDiagExamenes" KeyFieldName="HCDIAGEXAID"
                    OnRowInserting="GridDiagExamenes_RowInserting" OnRowUpdating="GridDiagExamenes_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn ShowNewButton="true" ShowEditButton="true" />
                        <dx:GridViewDataTextColumn FieldName="NOMDIAGNOSTICO" Caption="Diagnóstico" />
                        <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Mes/Año" />
                        <dx:GridViewDataTextColumn FieldName="CONTROLADO" Caption="Controlado" />
                        <dx:GridViewDataTextColumn FieldName="NOMEXAMEN" Caption="Examen" />
                        <dx:GridViewDataTextColumn FieldName="RESULTADOSGRID" Caption="Resultados" />
                    </Columns>
                    <Templates>
                        <EditForm>
                            <dx:ASPxFormLayout ID="FLTemplate" runat="server">
                                <dx:LayoutItem runat="server" FieldName="DIAGNOSTICOID" Caption="Diagnóstico">
                                    <dx:ASPxGridLookup ID="TDiagnostico" runat="server" DataSourceID="FBDataHCDiag" KeyFieldName="DIAGNOSTICOID">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                                        </Columns>
                                    </dx:ASPxGridLookup>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="MES" Caption="Mes">
                                    <dx:ASPxComboBox ID="TMes" runat="server">
                                        <Items>
                                            <asp:ListItem Text="1" Value="1" />
                                            <asp:ListItem Text="2" Value="2" />
                                            <asp:ListItem Text="3" Value="3" />
                                            <asp:ListItem Text="4" Value="4" />
                                            <asp:ListItem Text="5" Value="5" />
                                            <asp:ListItem Text="6" Value="6" />
                                            <asp:ListItem Text="7" Value="7" />
                                            <asp:ListItem Text="8" Value="8" />
                                            <asp:ListItem Text="9" Value="9" />
                                            <asp:ListItem Text="10" Value="10" />
                                            <asp:ListItem Text="11" Value="11" />
                                            <asp:ListItem Text="12" Value="12" />
                                        </Items>
                                    </dx:ASPxComboBox>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="ANO" Caption="Año"><dx:ASPxTextBox ID="TAno" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="CONTROLADO" Caption="Controlado"><dx:ASPxCheckBox ID="TControlado" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="EXAID" Caption="Examen">
                                    <dx:ASPxGridLookup ID="TExamen" runat="server" DataSourceID="FBDataHCExa" KeyFieldName="EXAID">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                                        </Columns>
                                    </dx:ASPxGridLookup>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="RESULTADOS" Caption="Resultados"><dx:ASPxMemo ID="TResultados" runat="server" /></dx:LayoutItem>
                            </dx:ASPxFormLayout>
                        </EditForm>
                    </Templates>
                </dx:ASPxGridView>
                <dx:LayoutItem runat="server" FieldName="NTRATAMIENTO" Caption="Tratamiento"><dx:ASPxHtmlEditor ID="tratamiento" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROBLEMAS" Caption="Problemas"><dx:ASPxHtmlEditor ID="Problemas" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Paraclínicos">
                <dx:LayoutItem runat="server" FieldName="CH" Caption="CH"><dx:ASPxSpinEdit ID="ch" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="LEUCOS" Caption="Leucocitos"><dx:ASPxSpinEdit ID="leucos" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HB" Caption="Hb"><dx:ASPxSpinEdit ID="hb" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PLAQUETAS" Caption="Plaquetas"><dx:ASPxSpinEdit ID="plaquetas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PT" Caption="PT"><dx:ASPxSpinEdit ID="pt" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PCR" Caption="PCR"><dx:ASPxSpinEdit ID="pcr" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="INR" Caption="INR"><dx:ASPxSpinEdit ID="inr" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PTT" Caption="PTT"><dx:ASPxSpinEdit ID="ptt" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GLICEMIAB" Caption="Glicemia basal"><dx:ASPxSpinEdit ID="glicbasal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GLICEMIAP" Caption="Glicemia postprandial"><dx:ASPxSpinEdit ID="glicpost" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HBGLUCO" Caption="Hb glicosilada"><dx:ASPxSpinEdit ID="hbglic" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="COLESTEROL" Caption="Colesterol total"><dx:ASPxSpinEdit ID="colestotal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HDL" Caption="HDL"><dx:ASPxSpinEdit ID="hdl" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="LDL" Caption="LDL"><dx:ASPxSpinEdit ID="ldl" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TG" Caption="Triglicéridos"><dx:ASPxSpinEdit ID="tg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ACIDO" Caption="Ácido úrico"><dx:ASPxSpinEdit ID="acidourico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NU" Caption="BUN"><dx:ASPxSpinEdit ID="nu" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CREATININA" Caption="Creatinina"><dx:ASPxSpinEdit ID="creatinina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SODIO" Caption="Sodio"><dx:ASPxSpinEdit ID="sodio" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="POTASIO" Caption="Potasio"><dx:ASPxSpinEdit ID="potasio" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TGO" Caption="TGO"><dx:ASPxSpinEdit ID="tgo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TGP" Caption="TGP"><dx:ASPxSpinEdit ID="tgp" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GGT" Caption="GGT"><dx:ASPxSpinEdit ID="ggt" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="BILIRRUBINA" Caption="Bilirrubinas"><dx:ASPxSpinEdit ID="bilirrubinas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROTEINAS" Caption="Proteínas totales"><dx:ASPxSpinEdit ID="prottotales" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ALBUMINA" Caption="Albúmina"><dx:ASPxSpinEdit ID="albumina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GLOBULINA" Caption="Globulina"><dx:ASPxSpinEdit ID="globulina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TROPONINA" Caption="Troponina"><dx:ASPxSpinEdit ID="troponina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CK" Caption="CK"><dx:ASPxSpinEdit ID="ck" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CKMB" Caption="CK-MB"><dx:ASPxSpinEdit ID="ckmb" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CHAGAS" Caption="Chagas"><dx:ASPxSpinEdit ID="chagas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TSH" Caption="TSH"><dx:ASPxSpinEdit ID="tsh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="T4" Caption="T4 libre"><dx:ASPxSpinEdit ID="t4libre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROSTATICO" Caption="Antígeno prostático"><dx:ASPxSpinEdit ID="antigprostatico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PEPTIDO" Caption="Péptido natriurético"><dx:ASPxSpinEdit ID="peptnatriuretico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HIV" Caption="HIV"><dx:ASPxSpinEdit ID="hiv" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ANA" Caption="ANA"><dx:ASPxSpinEdit ID="ana" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARORINA" Caption="Parcial de orina"><dx:ASPxSpinEdit ID="parorina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VDRL" Caption="VDRL"><dx:ASPxSpinEdit ID="vdrl" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RA" Caption="RA"><dx:ASPxSpinEdit ID="ra" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="COPROLOGICO" Caption="Coprológico"><dx:ASPxSpinEdit ID="cropologico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DCREATININA" Caption="Depuración de creatinina"><dx:ASPxSpinEdit ID="depcreatinina" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROTEINURIA" Caption="Proteinuria en 24 horas"><dx:ASPxSpinEdit ID="prot24horas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="OTROSPARAC" Caption="Otros paraclínicos"><dx:ASPxHtmlEditor ID="paraotros" runat="server" /></dx:LayoutItem>
                <dx:ASPxGridView ID="GridExamenes" runat="server" DataSourceID="FBDataExamenes" KeyFieldName="HCEXAID"
                    OnRowInserting="GridExamenes_RowInserting" OnRowUpdating="GridExamenes_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn ShowNewButton="true" ShowEditButton="true" />
                        <dx:GridViewDataTextColumn FieldName="NOMEXAMEN" Caption="Examen" />
                        <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Mes/Año" />
                        <dx:GridViewDataTextColumn FieldName="RESULTADOSGRID" Caption="Resultados" />
                    </Columns>
                    <Templates>
                        <EditForm>
                            <dx:ASPxFormLayout ID="FLTemplate2" runat="server">
                                <dx:LayoutItem runat="server" FieldName="MES" Caption="Mes">
                                    <dx:ASPxComboBox ID="TMes2" runat="server">
                                        <Items>
                                            <asp:ListItem Text="1" Value="1" />
                                            <asp:ListItem Text="2" Value="2" />
                                            <asp:ListItem Text="3" Value="3" />
                                            <asp:ListItem Text="4" Value="4" />
                                            <asp:ListItem Text="5" Value="5" />
                                            <asp:ListItem Text="6" Value="6" />
                                            <asp:ListItem Text="7" Value="7" />
                                            <asp:ListItem Text="8" Value="8" />
                                            <asp:ListItem Text="9" Value="9" />
                                            <asp:ListItem Text="10" Value="10" />
                                            <asp:ListItem Text="11" Value="11" />
                                            <asp:ListItem Text="12" Value="12" />
                                        </Items>
                                    </dx:ASPxComboBox>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="ANO" Caption="Año"><dx:ASPxTextBox ID="TAno2" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="EXAID" Caption="Examen">
                                    <dx:ASPxGridLookup ID="TExamen2" runat="server" DataSourceID="FBDataHCExa2" KeyFieldName="EXAID">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="CODIGO" />
                                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" />
                                        </Columns>
                                    </dx:ASPxGridLookup>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="RESULTADOS" Caption="Resultados"><dx:ASPxMemo ID="TResultados2" runat="server" /></dx:LayoutItem>
                            </dx:ASPxFormLayout>
                        </EditForm>
                    </Templates>
                </dx:ASPxGridView>
                <dx:LayoutItem runat="server" Caption="Valores a graficar"><dx:ASPxTokenBox ID="TokenParaCli" runat="server">
                    <Items>
                        <asp:ListItem Text="CH" Value="CH" />
                        <asp:ListItem Text="Leucocitos" Value="LEUCOS" />
                        <asp:ListItem Text="Hb" Value="HB" />
                        <asp:ListItem Text="Plaquetas" Value="PLAQUETAS" />
                        <asp:ListItem Text="PT" Value="PT" />
                        <asp:ListItem Text="PCR" Value="PCR" />
                        <asp:ListItem Text="INR" Value="INR" />
                        <asp:ListItem Text="PTT" Value="PTT" />
                        <asp:ListItem Text="Glicemia basal" Value="GLICEMIAB" />
                        <asp:ListItem Text="Glicemia postprandial" Value="GLICEMIAP" />
                        <asp:ListItem Text="Hb glicosilada" Value="HBGLUCO" />
                        <asp:ListItem Text="Colesterol total" Value="COLESTEROL" />
                        <asp:ListItem Text="HDL" Value="HDL" />
                        <asp:ListItem Text="LDL" Value="LDL" />
                        <asp:ListItem Text="Triglicéridos" Value="TG" />
                        <asp:ListItem Text="Ácido úrico" Value="ACIDO" />
                        <asp:ListItem Text="BUN" Value="NU" />
                        <asp:ListItem Text="Creatinina" Value="CREATININA" />
                        <asp:ListItem Text="Sodio" Value="SODIO" />
                        <asp:ListItem Text="Potasio" Value="POTASIO" />
                        <asp:ListItem Text="TGO" Value="TGO" />
                        <asp:ListItem Text="TGP" Value="TGP" />
                        <asp:ListItem Text="GGT" Value="GGT" />
                        <asp:ListItem Text="Bilirrubinas" Value="BILIRRUBINA" />
                        <asp:ListItem Text="Proteínas totales" Value="PROTEINAS" />
                        <asp:ListItem Text="Albúmina" Value="ALBUMINA" />
                        <asp:ListItem Text="Globulina" Value="GLOBULINA" />
                        <asp:ListItem Text="Troponina" Value="TROPONINA" />
                        <asp:ListItem Text="CK" Value="CK" />
                        <asp:ListItem Text="CK-MB" Value="CKMB" />
                        <asp:ListItem Text="Chagas" Value="CHAGAS" />
                        <asp:ListItem Text="TSH" Value="TSH" />
                        <asp:ListItem Text="T4 libre" Value="T4" />
                        <asp:ListItem Text="Antígeno prostático" Value="PROSTATICO" />
                        <asp:ListItem Text="Péptido natriurético" Value="PEPTIDO" />
                        <asp:ListItem Text="HIV" Value="HIV" />
                        <asp:ListItem Text="ANA" Value="ANA" />
                        <asp:ListItem Text="Parcial de orina" Value="PARORINA" />
                        <asp:ListItem Text="VDRL" Value="VDRL" />
                        <asp:ListItem Text="RA" Value="RA" />
                        <asp:ListItem Text="Coprológico" Value="COPROLOGICO" />
                        <asp:ListItem Text="Depuración de creatinina" Value="DCREATININA" />
                        <asp:ListItem Text="Proteinuria en 24 horas" Value="PROTEINURIA" />
                    </Items>
                </dx:ASPxTokenBox></dx:LayoutItem>
                <dx:ASPxButton ID="VerGrafPara" runat="server" Text="Ver gráfico" />
                <asp:Label ID="Label2" runat="server" />
                <dx:ASPxButton ID="BtnVerGraf1" runat="server" Text="Ver gráfico" OnClick="BtnVerGrafico1_Click" />
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Evolución">
                <dx:LayoutItem runat="server" FieldName="EVOLUCION" Caption="Evolución"><dx:ASPxHtmlEditor ID="evolucion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Examen físico">
                <dx:LayoutItem runat="server" FieldName="EXAMENFIS" Caption="Examen físico"><dx:ASPxHtmlEditor ID="exfisico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ISC" Caption="Índice de superficie corporal"><dx:ASPxTextBox ID="indsupcorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="IMC" Caption="Índice de masa corporal"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERABDOMINAL" Caption="Perímetro abdominal"><dx:ASPxSpinEdit ID="perabdominal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENSISTOLICA" Caption="Presión arterial sistólica"><dx:ASPxSpinEdit ID="presarsistolica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENDIASTOLICA" Caption="Presión arterial diastólica"><dx:ASPxSpinEdit ID="presardiastolica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Valores a graficar"><dx:ASPxTokenBox ID="TokenExaFisico" runat="server">
                    <Items>
                        <asp:ListItem Text="Peso" Value="PESO" />
                        <asp:ListItem Text="Talla" Value="TALLA" />
                        <asp:ListItem Text="Índice de superficie corporal" Value="ISC" />
                        <asp:ListItem Text="Índice de masa corporal" Value="IMC" />
                        <asp:ListItem Text="Perímetro abdominal" Value="PERABDOMINAL" />
                        <asp:ListItem Text="Frecuencia cardiaca" Value="FRECCARDIACA" />
                        <asp:ListItem Text="Frecuencia respiratoria" Value="FRECRESP" />
                        <asp:ListItem Text="Temperatura" Value="TEMPERATURA" />
                        <asp:ListItem Text="Presión arterial sistólica" Value="TENSISTOLICA" />
                        <asp:ListItem Text="Presión arterial diastólica" Value="TENDIASTOLICA" />
                    </Items>
                </dx:ASPxTokenBox></dx:LayoutItem>
                <dx:ASPxButton ID="VerGrafExaFis" runat="server" Text="Ver gráfico" />
                <asp:Label ID="Label3" runat="server" />
                <dx:ASPxButton ID="BtnVerGraf2" runat="server" Text="Ver gráfico" OnClick="BtnVerGrafico2_Click" />
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Opinión y plan">
                <dx:LayoutItem runat="server" FieldName="OPINION" Caption="Opinión y plan"><dx:ASPxHtmlEditor ID="opinion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CHADS2" Caption="CHADS2"><dx:ASPxTextBox ID="Txchads" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRAMINGHAM" Caption="Framingham"><dx:ASPxTextBox ID="Txframingham" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <div>
            <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
            <dx:ASPxButton ID="BTUpdate" runat="server" Text="Actualizar" OnClick="BTUpdate_Click1" />
            <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
            <dx:ASPxButton ID="BtnCopiar" runat="server" Text="Copiar" OnClick="BtnCopiar_Click" />
            <dx:ASPxButton ID="ASPxButton1" runat="server" Text="CHADS2" />
            <dx:ASPxButton ID="Framingham" runat="server" Text="Framingham" />
        </div>
        <asp:Label ID="lBerror" runat="server" />
        <dx:ASPxPopupControl ID="PopupControlRips" runat="server" HeaderText="CHADS2">
            <dx:ASPxFormLayout ID="FLRips" runat="server">
                <dx:ASPxLabel ID="LbPuntaje" runat="server" />
                <dx:ASPxRadioButtonList ID="radio1" runat="server" />
                <dx:ASPxRadioButtonList ID="radio2" runat="server" />
                <dx:ASPxRadioButtonList ID="radio3" runat="server" />
                <dx:ASPxRadioButtonList ID="radio4" runat="server" />
                <dx:ASPxRadioButtonList ID="radio5" runat="server" />
                <dx:ASPxButton ID="GuardaRips" runat="server" Text="Aceptar" />
                <asp:Label ID="Label1" runat="server" />
            </dx:ASPxFormLayout>
        </dx:ASPxPopupControl>
        <dx:ASPxPopupControl ID="PopFramingham" runat="server" HeaderText="Framingham">
            <dx:ASPxFormLayout ID="FLFramingham" runat="server">
                <dx:ASPxLabel ID="LbSexo" runat="server" />
                <dx:ASPxLabel ID="LbEdad" runat="server" />
                <dx:ASPxLabel ID="LbColesterol" runat="server" />
                <dx:ASPxLabel ID="LbHdl" runat="server" />
                <dx:ASPxLabel ID="LbPresion" runat="server" />
                <dx:ASPxLabel ID="LbDiabetes" runat="server" />
                <dx:ASPxLabel ID="LbFumador" runat="server" />
                <dx:ASPxLabel ID="LbFormula" runat="server" />
                <dx:ASPxButton ID="GuardaRips1" runat="server" Text="Aceptar" />
                <asp:Label ID="Label11" runat="server" />
            </dx:ASPxFormLayout>
        </dx:ASPxPopupControl>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server" />
        <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO" />
        <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL" />
        <asp:SqlDataSource ID="FBDataSource4" runat="server" />
        <asp:SqlDataSource ID="FBDataDiagExamenes" runat="server" OnSelecting="FBDataDiagExamenes_Selecting" OnInserting="FBDataDiagExamenes_Inserting"
            SelectCommand="SELECT H.HCDIAGEXAID, H.DIAGNOSTICOID, H.EXAID, COALESCE(H.MES, '-') || '/' || COALESCE(H.ANO, '-') FECHA, H.HORA, H.MES, H.ANO, IIF(H.CONTROLADO = 'S', 'SI', 'NO') CONTROLADO, H.RESULTADOS, H.RESULTADOS RESULTADOSGRID, D.DESCRIPCION NOMDIAGNOSTICO, E.DESCRIPCION NOMEXAMEN FROM HCDIAGEXAMENES H INNER JOIN DIAGNOSTICO D ON (H.DIAGNOSTICOID = D.DIAGID) INNER JOIN EXAMENES E ON (H.EXAID = E.EXAID) WHERE H.HISTORIAID = @histoclinica"
            InsertCommand="INSERT INTO HCDIAGEXAMENES (HISTORIAID, DIAGNOSTICOID, EXAID, MES, ANO, CONTROLADO, RESULTADOS) VALUES (@histoclinica, @DIAGNOSTICOID, @EXAID, @MES, @ANO, @CONTROLADO, @RESULTADOS)"
            UpdateCommand="UPDATE HCDIAGEXAMENES SET DIAGNOSTICOID = @DIAGNOSTICOID, EXAID = @EXAID, MES = @MES, ANO = @ANO, CONTROLADO = @CONTROLADO, RESULTADOS = @RESULTADOS WHERE HCDIAGEXAID = @HCDIAGEXAID">
            <SelectParameters>
                <asp:Parameter Name="histoclinica" />
            </SelectParameters>
            <InsertParameters>
                <asp:Parameter Name="histoclinica" />
                <asp:Parameter Name="DIAGNOSTICOID" />
                <asp:Parameter Name="EXAID" />
                <asp:Parameter Name="MES" />
                <asp:Parameter Name="ANO" />
                <asp:Parameter Name="CONTROLADO" />
                <asp:Parameter Name="RESULTADOS" />
            </InsertParameters>
            <UpdateParameters>
                <asp:Parameter Name="DIAGNOSTICOID" />
                <asp:Parameter Name="EXAID" />
                <asp:Parameter Name="MES" />
                <asp:Parameter Name="ANO" />
                <asp:Parameter Name="CONTROLADO" />
                <asp:Parameter Name="RESULTADOS" />
                <asp:Parameter Name="HCDIAGEXAID" />
            </UpdateParameters>
        </asp:SqlDataSource>
        <asp:SqlDataSource ID="FBDataHCDiag" runat="server" />
        <asp:SqlDataSource ID="FBDataHCExa" runat="server" />
        <asp:SqlDataSource ID="FBDataExamenes" runat="server" OnSelecting="FBDataExamenes_Selecting" OnInserting="FBDataExamenes_Inserting"
            SelectCommand="SELECT H.HCEXAID, H.EXAID, COALESCE(H.MES, '-') || '/' || COALESCE(H.ANO, '-') FECHA, H.HORA, H.MES, H.ANO, H.RESULTADOS, H.RESULTADOS RESULTADOSGRID, E.DESCRIPCION NOMEXAMEN FROM HCEXAMENES H INNER JOIN EXAMENES E ON (H.EXAID = E.EXAID) WHERE H.HISTORIAID = @histoclinica"
            InsertCommand="INSERT INTO HCEXAMENES (HISTORIAID, EXAID, MES, ANO, RESULTADOS) VALUES (@histoclinica, @EXAID, @MES, @ANO, @RESULTADOS)"
            UpdateCommand="UPDATE HCEXAMENES SET EXAID = @EXAID, MES = @MES, ANO = @ANO, RESULTADOS = @RESULTADOS WHERE HCEXAID = @HCEXAID">
            <SelectParameters>
                <asp:Parameter Name="histoclinica" />
            </SelectParameters>
            <InsertParameters>
                <asp:Parameter Name="histoclinica" />
                <asp:Parameter Name="EXAID" />
                <asp:Parameter Name="MES" />
                <asp:Parameter Name="ANO" />
                <asp:Parameter Name="RESULTADOS" />
            </InsertParameters>
            <UpdateParameters>
                <asp:Parameter Name="EXAID" />
                <asp:Parameter Name="MES" />
                <asp:Parameter Name="ANO" />
                <asp:Parameter Name="RESULTADOS" />
                <asp:Parameter Name="HCEXAID" />
            </UpdateParameters>
        </asp:SqlDataSource>
        <asp:SqlDataSource ID="FBDataHCExa2" runat="server" />
    </div>
</asp:Content>
