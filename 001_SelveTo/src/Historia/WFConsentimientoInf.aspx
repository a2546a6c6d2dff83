<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFConsentimientoInf.aspx.cs" Inherits="SelveTo.Historia.WFConsentimientoInf" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBData">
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
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server" FieldName="TITULOPLANTILLA"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" /><dx:GridViewDataTextColumn FieldName="APELLIDOS" Caption="Apellidos" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Cita">
                <dx:LayoutItem runat="server" FieldName="FECCITA" Caption="Fecha"><dx:ASPxLabel ID="FECCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HORAICITA" Caption="Hora inicial"><dx:ASPxLabel ID="HORAICITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HORAFCITA" Caption="Hora final"><dx:ASPxLabel ID="HORAFCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFCITA" Caption="Profesional"><dx:ASPxLabel ID="PROFCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SERVCITA" Caption="Servicio"><dx:ASPxLabel ID="SERVCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROGCITA" Caption="Programa"><dx:ASPxLabel ID="PROGCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FACTCITA" Caption="Factura"><dx:ASPxLabel ID="NROFACTCITA" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PLANILLAID" Caption="Plantilla"><dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataSource2" TextField="NOMPLANTILLA" ValueField="PLANILLAID" OnSelectedIndexChanged="IdPlantilla_SelectedIndexChanged" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BtInsertar" runat="server" Text="Guardar" OnClick="BtInsertar_Click" />
            <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
            <dx:ASPxButton ID="BtImprimir" runat="server" Text="Imprimir" OnClick="BtImprimir_Click" />
            <asp:Label ID="lBerror" runat="server" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT PLANILLAID, NOMPLANTILLA FROM PLANTILLASPORTAL WHERE INACTIVO IS DISTINCT FROM 'S' ORDER BY NOMPLANTILLA" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL ORDER BY NOMBRE" />
    <asp:SqlDataSource ID="FBData" runat="server" EnableViewState="false" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
