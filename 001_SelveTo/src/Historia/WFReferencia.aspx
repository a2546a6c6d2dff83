<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFReferencia.aspx.cs" Inherits="SelveTo.Historia.WFReferencia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FbData">
            <dx:LayoutGroup runat="server" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Caption="Nombre" FieldName="NOMBRE"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Historia clínica" FieldName="CEDULA"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sexo" FieldName="SEXO"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de nacimiento" FieldName="FECHANAC"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Edad" FieldName="EDAD"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="" FieldName="TIPOEDAD"><dx:ASPxLabel ID="tipoedad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de identificación" FieldName="TIPODOC"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Número de identificación" FieldName="CEDULA"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Dirección" FieldName="DIRECCION"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Entidad" FieldName="NOMENT"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono" FieldName="TELEFONO"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de afiliado" FieldName="TIPOAFILIA"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de usuario" FieldName="TIPOUSUA"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Correo" FieldName="EMAIL"><dx:ASPxLabel ID="email" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="" FieldName="OTROGENERO"><dx:ASPxLabel ID="OtroGenero" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Referencia">
                <dx:LayoutItem runat="server" Caption="" FieldName="TITULOPLANTILLA"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Factura">
                    <dx:ASPxGridLookup ID="Factura" runat="server" DataSourceID="FBDataSource3" KeyFieldName="FACTSERID" TextFormatString="{0}">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODFACTURA" Caption="Factura" />
                            <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxButton ID="BtnConsultar" runat="server" Text="Consultar" OnClick="BTConsultar_Click" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Primer nombre del responsable"><dx:ASPxTextBox ID="Resnombre1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Segundo nombre"><dx:ASPxTextBox ID="Resnombre2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Primer apellido"><dx:ASPxTextBox ID="Resapellido1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Segundo apellido"><dx:ASPxTextBox ID="Resapellido2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de identificación">
                    <dx:ASPxComboBox ID="ResTipoIdentificacion" runat="server">
                        <Items>
                            <asp:ListItem Value="0" Text="CC - Cédula de ciudadanía" />
                            <asp:ListItem Value="1" Text="TI - Tarjeta de identidad" />
                            <asp:ListItem Value="2" Text="RC - Registro civil" />
                            <asp:ListItem Value="3" Text="CE - Cédula de extranjería" />
                            <asp:ListItem Value="4" Text="PA - Pasaporte" />
                            <asp:ListItem Value="5" Text="AS - Adulto sin identificación" />
                            <asp:ListItem Value="6" Text="MS - Menor sin identificación" />
                            <asp:ListItem Value="7" Text="NU - Número único de identificación" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Número de identificación"><dx:ASPxTextBox ID="Resnumeroidentificacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Dirección"><dx:ASPxTextBox ID="Resdireccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono"><dx:ASPxTextBox ID="Restelefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Municipio">
                    <dx:ASPxGridLookup ID="Resmunicipio" runat="server" DataSourceID="FBDataSource4" KeyFieldName="MUNID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Municipio" />
                            <dx:GridViewDataTextColumn FieldName="NOMBREDPTO" Caption="Departamento" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Profesional">
                    <dx:ASPxGridLookup ID="Profesional" runat="server" DataSourceID="FBDataSource5" KeyFieldName="PROFID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Profesional" />
                            <dx:GridViewDataTextColumn FieldName="NOMESPECIAL" Caption="Especialidad" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Servicio para el que se solicita"><dx:ASPxTextBox ID="servicioparasol" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Servicio que solicita la referencia">
                    <dx:ASPxGridLookup ID="Servicio" runat="server" DataSourceID="FBDataSource6" KeyFieldName="SERVICIOID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Número de referencia"><dx:ASPxTextBox ID="numref" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha"><dx:ASPxTextBox ID="fecharef" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Hora"><dx:ASPxTextBox ID="horaref" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Entidad">
                    <dx:ASPxGridLookup ID="Refentidad" runat="server" DataSourceID="FBDataSource7" KeyFieldName="ENTID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NIT" Caption="NIT" />
                            <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Entidad" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Problemas o motivos de la referencia"><dx:ASPxMemo ID="problemas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Antecedentes"><dx:ASPxMemo ID="antecedentes" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Examen físico"><dx:ASPxMemo ID="examenfisico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico"><dx:ASPxMemo ID="diagnostico" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Revisión por sistemas"><dx:ASPxMemo ID="revisionsistemas" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tratamiento"><dx:ASPxMemo ID="tratamiento" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fórmula médica"><dx:ASPxMemo ID="formulamedica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Plantilla">
                    <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataPlant" TextField="NOMPLANTILLA" ValueField="PLANILLAID" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBox1_SelectedIndexChanged">
                        <Items>
                            <asp:ListItem Value="" Text="" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="plantilla" Caption="Formato"><dx:ASPxHtmlEditor ID="Formato" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxButton ID="BTInsertar" runat="server" Text="Insertar" OnClick="BtInsertar_Click" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BtActualizar_Click" />
        <dx:ASPxButton ID="BTBorrar" runat="server" Text="Borrar" OnClick="BtBorrar_Click" />
        <dx:ASPxButton ID="BTImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" />
        <asp:Label ID="lBerror" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server" />
        <asp:SqlDataSource ID="FBDataSource2" runat="server" />
        <asp:SqlDataSource ID="FBDataSource3" runat="server" />
        <asp:SqlDataSource ID="FBDataSource4" runat="server" />
        <asp:SqlDataSource ID="FBDataSource5" runat="server" />
        <asp:SqlDataSource ID="FBDataSource6" runat="server" />
        <asp:SqlDataSource ID="FBDataSource7" runat="server" />
        <asp:SqlDataSource ID="FbData" runat="server" />
        <asp:SqlDataSource ID="FBDataPlant" runat="server" SelectCommand="SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO&lt;&gt;'S' OR INACTIVO IS NULL)" />
    </div>
</asp:Content>
