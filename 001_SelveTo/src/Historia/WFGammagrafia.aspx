<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="../ReporteEpicriTotal/WFGammagrafia.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.WFGammagrafia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxFormLayout ID="GVGammagrafia" runat="server" DataSourceID="FBData">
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
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Atención">
            <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
        <dx:LayoutGroup runat="server" Caption="Gammagrafía">
            <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="NOMBRE" />
                        <dx:GridViewDataTextColumn FieldName="APELLIDOS" />
                    </Columns>
                </dx:ASPxGridLookup>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="FARMACO" Caption="Fármaco"><dx:ASPxTextBox ID="Farmaco" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="DESCRIP" Caption="Descripción"><dx:ASPxMemo ID="Descripcion" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" FieldName="OPINION" Caption="Opinión"><dx:ASPxMemo ID="Opinion" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
    </dx:ASPxFormLayout>
    <div>
        <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
        <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click1" />
        <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL" />
</asp:Content>
