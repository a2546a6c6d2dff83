<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFConsultaPrioritaria.aspx.cs" Inherits="SelveTo.Historia.WFConsultaPrioritaria" %>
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
            <dx:LayoutGroup runat="server" Caption="Consulta prioritaria">
                <dx:LayoutGroup runat="server" Caption="Dolor torácico">
                    <dx:LayoutItem runat="server" FieldName="DOLORTORAXOPRESIVO" Caption="Opresivo"><dx:ASPxCheckBox ID="chkopresivo" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DOLORTORAXPICADA" Caption="Picada"><dx:ASPxCheckBox ID="chkpicada" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DOLORTORAXPESO" Caption="Peso"><dx:ASPxCheckBox ID="chkpeso" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DOLORTORAXARDOR" Caption="Ardor"><dx:ASPxCheckBox ID="chkardor" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DOLORTORAXNODEFINIDO" Caption="No definido"><dx:ASPxCheckBox ID="chknodefinido" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TIEMPOEVOLUCION" Caption="Tiempo de evolución">
                        <dx:ASPxComboBox ID="cmbtiempoevol" runat="server">
                            <Items><asp:ListItem Text="Menos de 1 hora" Value="1" /><asp:ListItem Text="De 1 a 6 horas" Value="2" /><asp:ListItem Text="De 6 a 24 horas" Value="3" /><asp:ListItem Text="Más de 24 horas" Value="4" /></Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Síntomas neurovegetativos">
                    <dx:LayoutItem runat="server" FieldName="PALIDEZ" Caption="Palidez"><dx:ASPxCheckBox ID="chkpalidez" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SUDORACIONFRIA" Caption="Sudoración fría"><dx:ASPxCheckBox ID="chksudoracionfria" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="NAUSEAS" Caption="Náuseas"><dx:ASPxCheckBox ID="chknauseas" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="VOMITO" Caption="Vómito"><dx:ASPxCheckBox ID="chkvomito" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Irradiación">
                    <dx:LayoutItem runat="server" FieldName="IRRADIASI" Caption="Sí"><dx:ASPxCheckBox ID="chkirradiasi" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="MIEMBROSUPIZQUIERDO" Caption="Miembro superior izquierdo"><dx:ASPxCheckBox ID="chkmienbsupizq" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DORSO" Caption="Dorso"><dx:ASPxCheckBox ID="chkdorso" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ABDOMEN" Caption="Abdomen"><dx:ASPxCheckBox ID="chkabdomen" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="IRRADIANO" Caption="No"><dx:ASPxCheckBox ID="chkirradiano" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="IRRADIAOTRO" Caption="Otro"><dx:ASPxCheckBox ID="chkirradiaotro" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="IRRADIAOTROTEXT" Caption="Cuál"><dx:ASPxMemo ID="txtirradiaotro" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Síntomas asociados">
                    <dx:LayoutItem runat="server" FieldName="DISNEA" Caption="Disnea"><dx:ASPxCheckBox ID="chkdisnea" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PALPITACIONES" Caption="Palpitaciones"><dx:ASPxCheckBox ID="chkpalpitaciones" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ALTERACIONCONCIENCIA" Caption="Alteración de la conciencia"><dx:ASPxCheckBox ID="chkalteracioncon" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SINTOASOCIAOTRO" Caption="Otro"><dx:ASPxCheckBox ID="chksintoasociaotro" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SINTOASOCIAOTROTEXT" Caption="Cuál"><dx:ASPxMemo ID="txtsintoasociaotro" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Factores de riesgo">
                    <dx:LayoutItem runat="server" FieldName="HTA" Caption="HTA"><dx:ASPxCheckBox ID="hta" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="HVI" Caption="HVI"><dx:ASPxCheckBox ID="hvi" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DIABETES" Caption="Diabetes mellitus"><dx:ASPxCheckBox ID="diamellitus" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="INTOLERAGLUCO" Caption="Intolerancia a la glucosa"><dx:ASPxCheckBox ID="intglucosa" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="DISLIPIDEMIA" Caption="Dislipidemia"><dx:ASPxCheckBox ID="dislipidemia" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TABAQUISMO" Caption="Tabaquismo"><dx:ASPxCheckBox ID="tabaquismo" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ALCOHOL" Caption="Alcohol"><dx:ASPxCheckBox ID="alcohol" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FAMILIAR" Caption="Familiar"><dx:ASPxCheckBox ID="familiar" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="CORONARIO" Caption="Coronario conocido"><dx:ASPxCheckBox ID="coronaco" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SOBREPESO" Caption="Sobrepeso u obesidad"><dx:ASPxCheckBox ID="sobrepeso" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="HIPERIRUCEMIA" Caption="Hiperuricemia"><dx:ASPxCheckBox ID="hiperirucemia" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ESTRES" Caption="Estrés"><dx:ASPxCheckBox ID="estres" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="SEDENTARISMO" Caption="Sedentarismo"><dx:ASPxCheckBox ID="sedentarismo" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ANTECEDENTES1" Caption="Antecedentes"><dx:ASPxMemo ID="hiscardiantecedentes" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Examen físico">
                    <dx:LayoutItem runat="server" FieldName="ESTADOGENERAL" Caption="Estado general">
                        <dx:ASPxComboBox ID="cmbestadogeneral" runat="server">
                            <Items><asp:ListItem Text="Bueno" Value="BUENO" /><asp:ListItem Text="Regular" Value="REGULAR" /><asp:ListItem Text="Malo" Value="MALO" /></Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="EXAMENCARDIACO" Caption="Examen cardíaco">
                        <dx:ASPxComboBox ID="cmbexamencardiaco" runat="server">
                            <Items><asp:ListItem Text="Hallazgos normales" Value="NORMAL" /><asp:ListItem Text="Hallazgos anormales" Value="ANORMAL" /></Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="EXAMENGENERAL" Caption="Examen general">
                        <dx:ASPxComboBox ID="cmbexamengeneral" runat="server">
                            <Items><asp:ListItem Text="Normal" Value="NORMAL" /><asp:ListItem Text="Anormal" Value="ANORMAL" /></Items>
                        </dx:ASPxComboBox>
                    </dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="EXAMENFIS" Caption="Observaciones"><dx:ASPxMemo ID="exfisico" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso (kg)"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla (cm)"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ISC" Caption="Índice de superficie corporal"><dx:ASPxTextBox ID="indsupcorporal" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="IMC" Caption="Índice de masa corporal"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PERABDOMINAL" Caption="Perímetro abdominal"><dx:ASPxSpinEdit ID="perabdominal" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardíaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TENSISTOLICA" Caption="Presión arterial sistólica"><dx:ASPxSpinEdit ID="presarsistolica" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="TENDIASTOLICA" Caption="Presión arterial diastólica"><dx:ASPxSpinEdit ID="presardiastolica" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutGroup runat="server" Caption="Paraclínicos">
                    <dx:LayoutItem runat="server" FieldName="ECG" Caption="ECG"><dx:ASPxCheckBox ID="chkecg" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FECHAECG" Caption="Fecha"><dx:ASPxDateEdit ID="fechaecg" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="RESULTECG" Caption="Resultado"><dx:ASPxMemo ID="txtresultecg" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ECOCARDIOGRAMA" Caption="Ecocardiograma"><dx:ASPxCheckBox ID="chkecocardiograma" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FECHAECOCARDIOGRAMA" Caption="Fecha"><dx:ASPxDateEdit ID="fechaecocardiograma" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="RESULTECOCARDIOGRAMA" Caption="Resultado"><dx:ASPxMemo ID="txtresultecocardiograma" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="ECOCARDIOGRAMAESTRES" Caption="Ecocardiograma estrés"><dx:ASPxCheckBox ID="chkecocardiogramaestres" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FECHAECOCARDIOGRAMAESTRES" Caption="Fecha"><dx:ASPxDateEdit ID="fechaecocardiogramaestres" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="RESULTECOCARDIOGRAMAESTRES" Caption="Resultado"><dx:ASPxMemo ID="txtresultecocardiogramaestres" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PERFUSIONMIOCARDIA" Caption="Perfusión miocárdica"><dx:ASPxCheckBox ID="chkperfusionmiocardia" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FECHAPERFUSIONMIOCARDIA" Caption="Fecha"><dx:ASPxDateEdit ID="fechaperfusionmiocardia" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="RESULTPERFUSIONMIOCARDIA" Caption="Resultado"><dx:ASPxMemo ID="txtresultperfusionmiocardia" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="PARACLIOTROS" Caption="Otros"><dx:ASPxCheckBox ID="chkparacliotros" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="FECHAPARACLIOTROS" Caption="Fecha"><dx:ASPxDateEdit ID="fechaparaotros" runat="server" /></dx:LayoutItem>
                    <dx:LayoutItem runat="server" FieldName="RESULTPARACLIOTROS" Caption="Resultado"><dx:ASPxMemo ID="txtresultparaotros" runat="server" /></dx:LayoutItem>
                </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="IMPREDIAGNOSTICA" Caption="Impresión diagnóstica">
                    <dx:ASPxComboBox ID="cmbimprediag" runat="server">
                        <Items><asp:ListItem Text="Síndrome coronario agudo" Value="SCA" /><asp:ListItem Text="Angina estable" Value="ANGINA" /><asp:ListItem Text="Dolor torácico no cardíaco" Value="NOCARDIACO" /><asp:ListItem Text="Otro" Value="OTRO" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONDUCTA" Caption="Conducta">
                    <dx:ASPxComboBox ID="cmbconducta" runat="server">
                        <Items><asp:ListItem Text="Hospitalización" Value="HOSPITALIZACION" /><asp:ListItem Text="Observación" Value="OBSERVACION" /><asp:ListItem Text="Manejo ambulatorio" Value="AMBULATORIO" /><asp:ListItem Text="Remisión" Value="REMISION" /></Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="OBSERVACION" Caption="Observación"><dx:ASPxMemo ID="txtobservacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="OBSERVACIONADICIONAL" Caption="Observación adicional"><dx:ASPxMemo ID="TxtObservacionAdicional" runat="server" /></dx:LayoutItem>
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
