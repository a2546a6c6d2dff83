<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFAiepi2meses5anos.aspx.cs" Inherits="SelveTo.Historia.WFAiepi2meses5anos" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
        <dx:ASPxButton ID="BtnActualizar" runat="server" Text="Actualizar" OnClick="BtnActualizar_Click" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" CausesValidation="false" />
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server">
            <dx:LayoutGroup runat="server" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" Text="AIEPI 2 MESES A 5 AÑOS" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de atención" FieldName="FECHA"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Historia clínica" FieldName="CEDULA"><dx:ASPxLabel ID="histoclinica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Entidad" FieldName="NOMENT"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Ciudad" FieldName="CIUDAD"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Nombre" FieldName="NOMBRE"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Edad" FieldName="EDAD"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sexo" FieldName="SEXO"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de nacimiento" FieldName="FECHANAC"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Responsable" FieldName="RESPONSABLE"><dx:ASPxLabel ID="responsable" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Parentesco" FieldName="PARENTESCO"><dx:ASPxLabel ID="parentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono del responsable" FieldName="TELRESPONSABLE"><dx:ASPxLabel ID="telresponsable" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Dirección" FieldName="DIRECCION"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Consulta">
                <dx:LayoutItem runat="server" Caption="Motivo de consulta" FieldName="MOTIVOCONSULTA"><dx:ASPxMemo ID="Motivoconsulta" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Temperatura" FieldName="TEMPERATURA"><dx:ASPxSpinEdit ID="temperatura" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Frecuencia cardiaca" FieldName="FRECCARDIACA"><dx:ASPxTextBox ID="frecardiaca" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Frecuencia respiratoria" FieldName="FRECRESP"><dx:ASPxTextBox ID="frecrespiratoria" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Talla" FieldName="TALLA"><dx:ASPxSpinEdit ID="talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Peso" FieldName="PESO"><dx:ASPxSpinEdit ID="peso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Perímetro cefálico" FieldName="PC"><dx:ASPxSpinEdit ID="pc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="IMC" FieldName="IMC"><dx:ASPxTextBox ID="indmascorporal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico principal" FieldName="DIAGID">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Diagnostico" ErrorMessage="Debe seleccionar el diagnóstico principal." />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 1" FieldName="DIAGID1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 2" FieldName="DIAGID2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Diagnóstico relacionado 3" FieldName="DIAGID3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Descripción" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="AIEPI" FieldName="EXAMENFISICO"><dx:ASPxHtmlEditor ID="Formato" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
        <asp:SqlDataSource ID="FBDataSource1" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    </div>
</asp:Content>
