<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFServiciosSolicitados.aspx.cs" Inherits="SelveTo.Historia.WFServiciosSolicitados" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataMaster">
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
            <dx:LayoutGroup runat="server" Caption="Orden">
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataDiagnostico" KeyFieldName="DIAGID">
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
                <dx:LayoutItem runat="server" Caption="Servicio">
                    <dx:ASPxGridLookup ID="ServiciosOrdenMed" runat="server" DataSourceID="FBDataServiciosOrdenMed" KeyFieldName="SERVICIOID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption=""><asp:Button ID="BtnAgrServ" runat="server" Text="Agregar servicio" OnClick="BtnAgrServ_Click" CausesValidation="false" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Servicios solicitados"><dx:ASPxHtmlEditor ID="HServicios" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <asp:Button ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
            <asp:Button ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" CausesValidation="false" />
            <dx:LayoutItem runat="server" Name="grid" Caption="Servicios" Visible="false">
                <dx:ASPxGridView ID="GridServicios" runat="server" DataSourceID="FBDataDetalle" KeyFieldName="HCSERVICIOID"
                    OnRowInserting="GridServicios_RowInserting" OnRowUpdating="GridServicios_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn ShowNewButton="true" ShowEditButton="true" />
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        <dx:GridViewDataTextColumn FieldName="CANTIDAD" Caption="Cantidad" />
                        <dx:GridViewDataTextColumn FieldName="OBSERVACION" Caption="Observación" />
                    </Columns>
                    <Templates>
                        <EditForm>
                            <dx:ASPxFormLayout ID="FTemplate" runat="server">
                                <dx:LayoutItem runat="server" FieldName="SERVICIOID" Caption="Servicio">
                                    <dx:ASPxGridLookup ID="Servicio" runat="server" DataSourceID="FBDataServicio" KeyFieldName="SERVICIOID">
                                        <Columns>
                                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                                            <dx:GridViewDataTextColumn FieldName="CODSOAT" Caption="SOAT" />
                                            <dx:GridViewDataTextColumn FieldName="CODCUB" Caption="CUPS" />
                                        </Columns>
                                    </dx:ASPxGridLookup>
                                </dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="CANTIDAD" Caption="Cantidad"><dx:ASPxTextBox ID="Cantidad" runat="server" /></dx:LayoutItem>
                                <dx:LayoutItem runat="server" FieldName="OBSERVACION" Caption="Observación"><dx:ASPxMemo ID="Observacion" runat="server" /></dx:LayoutItem>
                            </dx:ASPxFormLayout>
                        </EditForm>
                    </Templates>
                </dx:ASPxGridView>
            </dx:LayoutItem>
            <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDataMaster" runat="server" />
    <asp:SqlDataSource ID="FBDataDiagnostico" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataDetalle" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient"
        OnSelecting="FBDataDetalle_Selecting1" OnInserting="FBDataDetalle_Inserting1"
        SelectCommand="SELECT D.HCSERVICIOID, D.SERVICIOID, S.CODIGO, S.DESCRIPCION, D.CANTIDAD, D.OBSERVACION FROM HCSERVICIOS D INNER JOIN SERVICIO S ON (D.SERVICIOID = S.SERVICIOID) WHERE D.HISTORIAID = @histoclinica ORDER BY D.HCSERVICIOID"
        InsertCommand="INSERT INTO HCSERVICIOS (HISTORIAID, SERVICIOID, CANTIDAD, OBSERVACION) VALUES (@histoclinica, @SERVICIOID, @CANTIDAD, @OBSERVACION)"
        UpdateCommand="UPDATE HCSERVICIOS SET SERVICIOID = @SERVICIOID, CANTIDAD = @CANTIDAD, OBSERVACION = @OBSERVACION WHERE HCSERVICIOID = @HCSERVICIOID">
        <SelectParameters>
            <asp:Parameter Name="histoclinica" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="histoclinica" />
            <asp:Parameter Name="SERVICIOID" />
            <asp:Parameter Name="CANTIDAD" />
            <asp:Parameter Name="OBSERVACION" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="SERVICIOID" />
            <asp:Parameter Name="CANTIDAD" />
            <asp:Parameter Name="OBSERVACION" />
            <asp:Parameter Name="HCSERVICIOID" />
        </UpdateParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBDataServicio" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient" />
    <asp:SqlDataSource ID="FBDataServiciosOrdenMed" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient" />
</asp:Content>
