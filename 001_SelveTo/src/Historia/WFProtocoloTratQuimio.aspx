<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFProtocoloTratQuimio.aspx.cs" Inherits="SelveTo.Historia.WFProtocoloTratQuimio" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVProtocoloTratQuimio" runat="server" DataSourceID="FBDataMaster">
            <dx:LayoutGroup runat="server" Caption="Paciente">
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
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Protocolo">
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="PROTOCOLO DE TRATAMIENTO QUIMIOTERAPÉUTICO" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="">
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Diagnostico" ErrorMessage="Debe seleccionar el diagnóstico." Display="Dynamic" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGNOSTICO" Caption="Descripción del diagnóstico"><dx:ASPxMemo ID="DiagnosticoT" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="Peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="Talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SC" Caption="Superficie corporal"><dx:ASPxTextBox ID="SC" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESTADIO" Caption="Estadio"><dx:ASPxTextBox ID="Estadio" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TUMOR" Caption="T"><dx:ASPxTextBox ID="Tumor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NODULO" Caption="N"><dx:ASPxTextBox ID="Nodulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="METASTASIS" Caption="M"><dx:ASPxTextBox ID="Metastasis" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROTOCOLO" Caption="Protocolo"><dx:ASPxTextBox ID="Protocolo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="MODALIDAD" Caption="Modalidad">
                    <dx:ASPxComboBox ID="Modalidad" runat="server">
                        <Items>
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="NEOADYUVANTE" Value="NEOADYUVANTE" />
                            <asp:ListItem Text="ADYUVANTE" Value="ADYUVANTE" />
                            <asp:ListItem Text="CONCOMITANTE" Value="CONCOMITANTE" />
                            <asp:ListItem Text="PALIATIVA" Value="PALIATIVA" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESQUEMA" Caption="Esquema"><dx:ASPxTextBox ID="Esquema" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFID" Caption="Profesional">
                    <dx:ASPxGridLookup ID="Profesional" runat="server" DataSourceID="FBDataProfesional" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="">
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Profesional" ErrorMessage="Debe seleccionar el profesional." Display="Dynamic" />
                </dx:LayoutItem>
                <asp:Button ID="AgregarM" runat="server" Text="Guardar" OnClick="AgregarM_Click" />
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="grid" Caption="Medicamentos">
                <dx:ASPxGridView ID="GridMedicamentos" runat="server" DataSourceID="FBDataDetalle" KeyFieldName="DEPROTOQUIMIOID"
                    OnRowInserting="GridMedicamentos_RowInserting" OnRowUpdating="GridMedicamentos_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn ShowNewButton="true" ShowEditButton="true" />
                        <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                        <dx:GridViewDataTextColumn FieldName="NUMCICLO" Caption="Ciclo" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Medicamento" />
                        <dx:GridViewDataTextColumn FieldName="DOSIS" Caption="Dosis" />
                        <dx:GridViewDataTextColumn FieldName="UNIDAD" Caption="Unidad" />
                        <dx:GridViewDataTextColumn FieldName="VIA" Caption="Vía" />
                        <dx:GridViewDataTextColumn FieldName="INFUSION" Caption="Infusión" />
                        <dx:GridViewDataTextColumn FieldName="TIEMPOINFUSION" Caption="Tiempo de infusión" />
                        <dx:GridViewDataTextColumn FieldName="DIAS" Caption="Días" />
                    </Columns>
                    <Templates>
                        <EditForm>
                            <dx:ASPxFormLayout ID="FLTemplate" runat="server">
                                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha"><dx:ASPxDateEdit ID="Fecha" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="NUMCICLO" Caption="Ciclo"><dx:ASPxTextBox ID="NumCiclo" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="SERVICIOID" Caption="Medicamento">
                                    <dx:ASPxGridLookup ID="Medicamento" runat="server" DataSourceID="FBDataMedicamento" KeyFieldName="SERVICIOID">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Medicamento" />
                                            <dx:GridViewDataTextColumn FieldName="CONCENTRACION" Caption="Concentración" />
                                        </Columns>
                                    </dx:ASPxGridLookup>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="DOSIS" Caption="Dosis"><dx:ASPxTextBox ID="Dosis" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="UNIDAD" Caption="Unidad"><dx:ASPxTextBox ID="Unidad" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="VIA" Caption="Vía"><dx:ASPxTextBox ID="Via" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="INFUSION" Caption="Infusión"><dx:ASPxTextBox ID="Infusion" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="TIEMPOINFUSION" Caption="Tiempo de infusión"><dx:ASPxTextBox ID="TiempoInfusion" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="DIAS" Caption="Días"><dx:ASPxTextBox ID="Dias" runat="server" /></dx:LayoutItem>
                            </dx:ASPxFormLayout>
                        </EditForm>
                    </Templates>
                </dx:ASPxGridView>
            </dx:LayoutItem>
            <asp:Button ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" CausesValidation="false" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDataMaster" runat="server" />
    <asp:SqlDataSource ID="FBDataDiagnostico" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataProfesional" runat="server" SelectCommand="SELECT PROFID, CODIGO, NOMBRE FROM PROFESIONAL ORDER BY NOMBRE" />
    <asp:SqlDataSource ID="FBDataMedicamento" runat="server" />
    <asp:SqlDataSource ID="FBDataServiciosForMed" runat="server" />
    <asp:SqlDataSource ID="FBDataDetalle" runat="server" OnSelecting="FBDataDetalle_Selecting" OnInserting="FBDataDetalle_Inserting"
        SelectCommand="SELECT DE.DEPROTOQUIMIOID, DE.FECHA, DE.NUMCICLO, S.SERVICIOID, S.DESCRIPCION, DE.DOSIS, DE.UNIDAD, DE.VIA, DE.INFUSION, DE.TIEMPOINFUSION, DE.DIAS FROM DEPROTOQUIMIO DE INNER JOIN SERVICIO S ON (S.SERVICIOID = DE.SERVICIOID) WHERE DE.PROTOQUIMIOID = @protoquimio"
        InsertCommand="INSERT INTO DEPROTOQUIMIO (PROTOQUIMIOID, FECHA, NUMCICLO, SERVICIOID, DOSIS, UNIDAD, VIA, INFUSION, TIEMPOINFUSION, DIAS) VALUES (@protoquimio, @FECHA, @NUMCICLO, @SERVICIOID, @DOSIS, @UNIDAD, @VIA, @INFUSION, @TIEMPOINFUSION, @DIAS)"
        UpdateCommand="UPDATE DEPROTOQUIMIO SET FECHA = @FECHA, NUMCICLO = @NUMCICLO, SERVICIOID = @SERVICIOID, DOSIS = @DOSIS, UNIDAD = @UNIDAD, VIA = @VIA, INFUSION = @INFUSION, TIEMPOINFUSION = @TIEMPOINFUSION, DIAS = @DIAS WHERE DEPROTOQUIMIOID = @DEPROTOQUIMIOID">
        <SelectParameters>
            <asp:Parameter Name="protoquimio" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="protoquimio" />
            <asp:Parameter Name="FECHA" />
            <asp:Parameter Name="NUMCICLO" />
            <asp:Parameter Name="SERVICIOID" />
            <asp:Parameter Name="DOSIS" />
            <asp:Parameter Name="UNIDAD" />
            <asp:Parameter Name="VIA" />
            <asp:Parameter Name="INFUSION" />
            <asp:Parameter Name="TIEMPOINFUSION" />
            <asp:Parameter Name="DIAS" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="FECHA" />
            <asp:Parameter Name="NUMCICLO" />
            <asp:Parameter Name="SERVICIOID" />
            <asp:Parameter Name="DOSIS" />
            <asp:Parameter Name="UNIDAD" />
            <asp:Parameter Name="VIA" />
            <asp:Parameter Name="INFUSION" />
            <asp:Parameter Name="TIEMPOINFUSION" />
            <asp:Parameter Name="DIAS" />
            <asp:Parameter Name="DEPROTOQUIMIOID" />
        </UpdateParameters>
    </asp:SqlDataSource>
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
