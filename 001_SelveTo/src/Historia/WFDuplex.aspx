<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFDuplex.aspx.cs" Inherits="SelveTo.Historia.WFDuplex" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="GVEDuplex" runat="server" DataSourceID="FBDuplex">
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
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" /><dx:GridViewDataTextColumn FieldName="APELLIDOS" Caption="Apellidos" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESPONSABLE" Caption="Acompañante"><dx:ASPxLabel ID="Lbacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELRESPONSABLE" Caption="Teléfono del acompañante"><dx:ASPxLabel ID="lbTelacompanante" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PARENTESCO" Caption="Parentesco"><dx:ASPxLabel ID="lbParentesco" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Dúplex arterial de miembros inferiores">
                <dx:LayoutItem runat="server" FieldName="INDICACION" Caption="Indicación"><dx:ASPxMemo ID="Indicacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DESCRIP" Caption="Descripción"><dx:ASPxMemo ID="Descrip" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E1" runat="server" Text="Arteria" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E2" runat="server" Text="Miembro derecho" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E3" runat="server" Text="Miembro izquierdo" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E4" runat="server" Text="VPS derecho (cm/s)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E2" runat="server" Text="Onda derecho" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E9" runat="server" Text="VPS izquierdo (cm/s)" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E3" runat="server" Text="Onda izquierdo" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxFormLayout3_E14" runat="server" Text="" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E1" runat="server" Text="Femoral común" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMCOMVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Femcomvpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMCOMONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Femcomondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMCOMVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Femcomvpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMCOMONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Femcomondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E7" runat="server" Text="Femoral profunda" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMPROVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Femprovpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMPROONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Femproondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMPROVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Femprovpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMPROONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Femproondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E8" runat="server" Text="Femoral superficial" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMSUPVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Femsupvpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMSUPONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Femsupondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMSUPVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Femsupvpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FEMSUPONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Femsupondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E9" runat="server" Text="Poplítea" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="POPVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Popvpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="POPONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Popondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="POPVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Popvpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="POPONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Popondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E10" runat="server" Text="Tronco tibioperoneo" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TROTIVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Trotivpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TROTIONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Trotiondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TROTIVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Trotivpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TROTIONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Trotiondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E27" runat="server" Text="Tibial posterior" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBPOSVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Tibposvpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBPOSONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Tibposondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBPOSVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Tibposvpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBPOSONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Tibposondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E28" runat="server" Text="Tibial anterior" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBANTVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Tibantvpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBANTONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Tibantondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBANTVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Tibantvpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIBANTONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Tibantondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="GVEcotransesofagico_E37" runat="server" Text="Peronea" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERVPSDER" Caption="VPS derecho"><dx:ASPxSpinEdit ID="Pervpsder1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERONDADER" Caption="Onda derecho"><dx:ASPxSpinEdit ID="Perondader1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERVPSIZQ" Caption="VPS izquierdo"><dx:ASPxSpinEdit ID="Pervpsizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERONDAIZQ" Caption="Onda izquierdo"><dx:ASPxSpinEdit ID="Perondaizq1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONCLUSIONES" Caption="Conclusiones"><dx:ASPxMemo ID="Conclusiones" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RECOMENDACIONES" Caption="Recomendaciones"><dx:ASPxMemo ID="Recomendaciones" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click1" />
            <asp:ValidationSummary ID="ValidationSummary2" runat="server" />
            <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
            <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        </dx:ASPxFormLayout>
    </div>
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
    <asp:SqlDataSource ID="FBDEmpresas2" runat="server" />
    <asp:SqlDataSource ID="FBDuplex" runat="server" EnableViewState="false" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL ORDER BY NOMBRE" />
</asp:Content>
