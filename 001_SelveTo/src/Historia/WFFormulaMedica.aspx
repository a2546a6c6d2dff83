<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="../ReporteEpicriTotal/WFFormulaMedica.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.WFFormulaMedica" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataMaster">
            <dx:LayoutGroup runat="server" Caption="Paciente">
                <dx:LayoutItem runat="server" FieldName="NOMBRE" Caption="Nombre"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Historia clínica"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHANAC" Caption="Fecha de nacimiento"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOEDAD" Caption=""><dx:ASPxLabel ID="tipoedad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPODOC" Caption="Tipo de identificación"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Número"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIRECCION" Caption="Dirección"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CIUDAD" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONTRATO" Caption="Contrato"><dx:ASPxLabel ID="lbContrato" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESCAIDAJHDOWN" Caption="Riesgo de caídas"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Fórmula">
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="FÓRMULA MÉDICA" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DESCRIPCION" Caption="Consulta"><dx:ASPxLabel ID="Ripconsulta" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha de la prestación"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
                <dx:ASPxButton ID="AgregarM" runat="server" Text="Guardar" OnClick="AgregarM_Click" />
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Recomendaciones">
                <dx:LayoutItem runat="server" FieldName="VIGENCIAPRES" Caption="Vigencia de la prescripción (días)"><dx:ASPxSpinEdit ID="vigenciapres" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="JUICIOPRES" Caption="Juicio de la prescripción"><dx:ASPxMemo ID="juiciopres" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
            <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
            <dx:ASPxButton ID="btCopiar" runat="server" Text="Copiar fórmula" OnClick="btCopiar_Click" />
        </dx:ASPxFormLayout>
        <dx:ASPxGridView ID="GridMedicamentos" runat="server" DataSourceID="FBDataDetalle" KeyFieldName="HISTOFORMULAID"
            OnRowInserting="GridMedicamentos_RowInserting" OnRowUpdating="GridMedicamentos_RowUpdating">
            <Columns>
                <dx:GridViewCommandColumn ShowNewButton="true" ShowEditButton="true" />
                <dx:GridViewDataTextColumn FieldName="DESCRIP" Caption="Medicamento" />
                <dx:GridViewDataTextColumn FieldName="CONCENTRACION" Caption="Concentración" />
                <dx:GridViewDataTextColumn FieldName="PRESENTACION" Caption="Presentación" />
                <dx:GridViewDataTextColumn FieldName="FORMULACION" Caption="Formulación" />
                <dx:GridViewDataTextColumn FieldName="CANTIDAD" Caption="Cantidad" />
                <dx:GridViewDataTextColumn FieldName="CANTIDADLETRAS" Caption="Cantidad en letras" />
                <dx:GridViewDataTextColumn FieldName="APLICACION" Caption="Aplicación" />
                <dx:GridViewDataTextColumn FieldName="DURACION" Caption="Duración" />
            </Columns>
            <Templates>
                <EditForm>
                    <dx:ASPxFormLayout ID="FLTemplate" runat="server">
                        <dx:LayoutItem runat="server" FieldName="MATID" Caption="Medicamento">
                            <dx:ASPxGridLookup ID="Medicamento" runat="server" DataSourceID="FBDataMedicamento" KeyFieldName="MATID">
                                <Columns>
                                    <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                                    <dx:GridViewDataTextColumn FieldName="DESCRIP" Caption="Medicamento" />
                                    <dx:GridViewDataTextColumn FieldName="CONCENTRACION" Caption="Concentración" />
                                    <dx:GridViewDataTextColumn FieldName="PRESENTACION" Caption="Presentación" />
                                </Columns>
                            </dx:ASPxGridLookup>
                        </dx:LayoutItem>
                        <dx:LayoutItem runat="server" FieldName="MEDICAMENTO" Caption="Nombre comercial"><dx:ASPxTextBox ID="NomMedicamento" runat="server" /></dx:LayoutItem>
                        <dx:LayoutItem runat="server" FieldName="FORMULACION" Caption="Formulación"><dx:ASPxMemo ID="Formulacion" runat="server" /></dx:LayoutItem>
                        <dx:LayoutItem runat="server" FieldName="CANTIDAD" Caption="Cantidad"><dx:ASPxTextBox ID="Cantidad" runat="server" /></dx:LayoutItem>
                        <dx:LayoutItem runat="server" FieldName="APLICACION" Caption="Aplicación"><dx:ASPxTextBox ID="Aplicacion" runat="server" /></dx:LayoutItem>
                        <dx:LayoutItem runat="server" FieldName="DURACION" Caption="Duración"><dx:ASPxTextBox ID="Duracion" runat="server" /></dx:LayoutItem>
                    </dx:ASPxFormLayout>
                </EditForm>
            </Templates>
        </dx:ASPxGridView>
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBDataMaster" runat="server" />
    <asp:SqlDataSource ID="FBDataDiagnostico" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataDetalle" runat="server" OnSelecting="FBDataDetalle_Selecting" OnInserting="FBDataDetalle_Inserting"
        InsertCommand="INSERT INTO HISTOFORMULA (HISTORIAID, MATID, MEDICAMENTO, FORMULACION, CANTIDAD, APLICACION, DURACION) VALUES (@histoclinica, @MATID, @MEDICAMENTO, @FORMULACION, @CANTIDAD, @APLICACION, @DURACION)"
        UpdateCommand="UPDATE HISTOFORMULA SET MATID = @MATID, MEDICAMENTO = @MEDICAMENTO, FORMULACION = @FORMULACION, CANTIDAD = @CANTIDAD, APLICACION = @APLICACION, DURACION = @DURACION WHERE HISTOFORMULAID = @HISTOFORMULAID">
        <SelectParameters>
            <asp:Parameter Name="histoclinica" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="histoclinica" />
            <asp:Parameter Name="MATID" />
            <asp:Parameter Name="MEDICAMENTO" />
            <asp:Parameter Name="FORMULACION" />
            <asp:Parameter Name="CANTIDAD" />
            <asp:Parameter Name="APLICACION" />
            <asp:Parameter Name="DURACION" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="MATID" />
            <asp:Parameter Name="MEDICAMENTO" />
            <asp:Parameter Name="FORMULACION" />
            <asp:Parameter Name="CANTIDAD" />
            <asp:Parameter Name="APLICACION" />
            <asp:Parameter Name="DURACION" />
            <asp:Parameter Name="HISTOFORMULAID" />
        </UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBDataMedicamento" runat="server" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, CODIGO, NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
