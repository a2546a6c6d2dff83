<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="Procedimiento.aspx.cs" Inherits="SelveTo.Historia.Procedimiento" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxLabel ID="tiporip" runat="server" ClientVisible="false" />
        <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataSource2" TextField="NOMPLANTILLA" ValueField="PLANILLAID"
            AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="IdPlantilla_SelectedIndexChanged">
            <Items>
                <asp:ListItem Text="" Value="" />
            </Items>
        </dx:ASPxComboBox>
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBData">
            <dx:LayoutGroup runat="server" Name="paciente" Caption="Paciente">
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
                <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESCOLARIDAD" Caption="Escolaridad"><dx:ASPxLabel ID="escolaridad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EMAIL" Caption="Correo"><dx:ASPxLabel ID="email" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="OTROGENERO" Caption=""><dx:ASPxLabel ID="OtroGenero" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="atencion" Caption="Atención">
                <dx:LayoutItem runat="server" FieldName="TITULOPLANTILLA" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="ASPxLabel5" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EMAILACOMP" Caption="Correo del acompañante"><dx:ASPxLabel ID="emailacomp" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="RIPS">
                    <dx:ASPxGridLookup ID="Rip" runat="server" KeyFieldName="RIPID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                            <dx:GridViewDataTextColumn FieldName="TIPO" Caption="Tipo" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="diagnosticos" Caption="Diagnósticos">
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="SignosVitales" Caption="Signos vitales">
                <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="IMC" Caption="IMC"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENSIONART" Caption="Tensión arterial"><dx:ASPxTextBox ID="presarsistolica" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="examenFisico" Caption="Examen físico">
                <dx:LayoutItem runat="server" Caption="Examen físico"><dx:ASPxGridView ID="GVExaFisico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EXAMENFISICO" Caption="Hallazgos"><dx:ASPxMemo ID="MExaFisico" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutItem runat="server" Name="plantilla" Caption="Formato"><dx:ASPxHtmlEditor ID="Formato" runat="server" /></dx:LayoutItem>
            <dx:ASPxButton ID="BtInsertar" runat="server" Text="Guardar" OnClick="BtInsertar_Click" />
            <dx:ASPxButton ID="AgregaNovedad" runat="server" Text="Guardar odontograma" OnClick="AgregaNovedad_Click" />
            <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
            <dx:ASPxButton ID="BtImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" />
            <asp:Label ID="lBerror" runat="server" />
        </dx:ASPxFormLayout>
        <dx:ASPxGridView ID="GVOdonto" runat="server" DataSourceID="FBOdonto">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="DIENTE" Caption="Diente" />
                <dx:GridViewDataTextColumn FieldName="SUPERFICIE" Caption="Superficie" />
                <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Hallazgo" />
                <dx:GridViewDataTextColumn FieldName="OBSERVACIONES" Caption="Observaciones" />
            </Columns>
        </dx:ASPxGridView>
    </div>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBOdonto" runat="server" OnSelecting="FBOdonto_Selecting1"
        SelectCommand="SELECT O.DIENTE, O.SUPERFICIE, N.DESCRIPCION, O.OBSERVACIONES FROM ODONTOGRAMA O LEFT JOIN NOVEDADODONTO N ON (O.NOVEDADID = N.NOVEDADID) WHERE O.HISTORIAID = @histoclinica">
        <SelectParameters>
            <asp:Parameter Name="histoclinica" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBNovedad" runat="server" />
    <asp:XmlDataSource ID="XmlExamfisico" runat="server" />
</asp:Content>
