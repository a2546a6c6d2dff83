<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFEvolucionHistoria.aspx.cs" Inherits="SelveTo.Historia.WFEvolucionHistoria" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxLabel ID="tiporip" runat="server" ClientVisible="false" />
    <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBDataSource1">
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
            <dx:LayoutItem runat="server" FieldName="OCUPACION" Caption="Ocupación"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="ESCOLARIDAD" Caption="Escolaridad"><dx:ASPxLabel ID="escolaridad" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Evolución">
            <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="EVOLUCIÓN" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Hora"><dx:ASPxTextBox ID="horaref" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Fecha"><dx:ASPxTextBox ID="fecharef" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Profesional">
                <dx:ASPxGridLookup ID="Profesional" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                        <dx:GridViewDataTextColumn FieldName="NOMESPECIAL" Caption="Especialidad" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="RIPS">
                <dx:ASPxGridLookup ID="Rip" runat="server" KeyFieldName="RIPID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        <dx:GridViewDataTextColumn FieldName="TIPO" Caption="Tipo" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Diagnóstico">
                <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="">
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="descripcion" ErrorMessage="Debe digitar la Descripcion de la Evolución." Display="Dynamic" />
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Descripción"><dx:ASPxMemo ID="descripcion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Plantilla">
                <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataPlant" TextField="NOMPLANTILLA" ValueField="PLANILLAID"
                    AutoPostBack="true" AppendDataBoundItems="true" CausesValidation="false" OnSelectedIndexChanged="ASPxComboBox1_SelectedIndexChanged">
                    <Items>
                        <asp:ListItem Text="" Value="" />
                    </Items>
                </dx:ASPxComboBox>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="plantilla" Caption="Formato"><dx:ASPxHtmlEditor ID="Formato" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <dx:ASPxButton ID="BtInsertar" runat="server" Text="Guardar" OnClick="BtInsertar_Click" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
        <dx:ASPxButton ID="BtImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" CausesValidation="false" />
        <asp:Label ID="lBerror" runat="server" />
    </dx:ASPxFormLayout>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBRips" runat="server" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" />
    <asp:XmlDataSource ID="XmlExamfisico" runat="server" />
    <asp:SqlDataSource ID="FBDataPlant" runat="server" />
</asp:Content>
