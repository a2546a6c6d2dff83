<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="Triage.aspx.cs" Inherits="SelveTo.Historia.Triage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataSource2" TextField="NOMPLANTILLA" ValueField="PLANILLAID"
            AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ASPxComboBox1_SelectedIndexChanged">
            <Items>
                <asp:ListItem Text="" Value="" />
            </Items>
        </dx:ASPxComboBox>
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FbData">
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
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server" FieldName="TITULOPLANTILLA" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="TRIAGE" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="MOTIVO" Caption="Motivo de consulta"><dx:ASPxMemo ID="motivo" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Plantilla">
                <dx:LayoutItem runat="server" Caption="Formato"><dx:ASPxHtmlEditor ID="Formato" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Signos vitales">
                <dx:LayoutItem runat="server" FieldName="PESO" Caption="Peso"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="IMC" Caption="IMC"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECCARDIACA" Caption="Frecuencia cardiaca"><dx:ASPxSpinEdit ID="frecardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRECRESP" Caption="Frecuencia respiratoria"><dx:ASPxSpinEdit ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TEMPERATURA" Caption="Temperatura"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TENSIONART" Caption="Tensión arterial"><dx:ASPxTextBox ID="presarsistolica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SRO" Caption="Saturación"><dx:ASPxTextBox ID="saturacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GLASGOW" Caption="Glasgow"><dx:ASPxTextBox ID="glasgow" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Diagnósticos">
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
                <dx:LayoutItem runat="server" FieldName="DIAGNOSTICO" Caption="Impresión diagnóstica"><dx:ASPxMemo ID="ImpDiag" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TRIAGE" Caption="Clasificación del triage">
                    <dx:ASPxComboBox ID="Clastriage" runat="server">
                        <Items>
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="Triage I" Value="1" />
                            <asp:ListItem Text="Triage II" Value="2" />
                            <asp:ListItem Text="Triage III" Value="3" />
                            <asp:ListItem Text="Triage IV" Value="4" />
                            <asp:ListItem Text="Triage V" Value="5" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BtInsertar" runat="server" Text="Guardar" OnClick="BtInsertar_Click" />
            <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
            <dx:ASPxButton ID="BtImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" />
            <asp:Label ID="lBerror" runat="server" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" />
    <asp:SqlDataSource ID="FbData" runat="server" />
</asp:Content>
