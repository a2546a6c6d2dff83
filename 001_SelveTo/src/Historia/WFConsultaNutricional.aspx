<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="WFConsultaNutricional.aspx.cs" Inherits="SelveTo.Historia.WFConsultaNutricional" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxCallback ID="ASPxCallback1" runat="server" />
        <dx:ASPxFormLayout ID="FLConsultaNutricional" runat="server" DataSourceID="FBData">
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
                <dx:LayoutItem runat="server" FieldName="NOMENT" Caption="Entidad"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TELEFONO" Caption="Teléfono"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CONTRATO" Caption="Contrato"><dx:ASPxLabel ID="lbContrato" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOAFILIA" Caption="Tipo de afiliado"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TIPOUSUA" Caption="Tipo de usuario"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="RESCAIDAJHDOWN" Caption="Riesgo de caídas"><dx:ASPxLabel ID="rescaidajh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="anulada" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Atención">
                <dx:LayoutItem runat="server" FieldName="DIAGID" Caption="Diagnóstico principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID1" Caption="Diagnóstico relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID2" Caption="Diagnóstico relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGID3" Caption="Diagnóstico relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource2" KeyFieldName="DIAGID">
                        <Columns><dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" /><dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFADIC" Caption="Profesional adicional">
                    <dx:ASPxGridLookup ID="ProfesionalAdic" runat="server" DataSourceID="FBDataSource3" KeyFieldName="PROFID">
                        <Columns><dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" /><dx:GridViewDataTextColumn FieldName="APELLIDOS" Caption="Apellidos" /></Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHAPS" Caption="Fecha PS"><dx:ASPxDateEdit ID="FechaPS" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHA" Caption="Fecha de atención"><dx:ASPxLabel ID="fecatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEDEATENCION" Caption="Sede de atención"><dx:ASPxLabel ID="sedatencion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Atendido por"><dx:ASPxLabel ID="Atendidopor" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Antropometría">
                <dx:LayoutItem runat="server" FieldName="PESOINGRE" Caption="Peso de ingreso"><dx:ASPxTextBox ID="PesoIngreso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="TALLA" Caption="Talla"><dx:ASPxSpinEdit ID="Talla" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="COMPLEXION" Caption="Complexión"><dx:ASPxSpinEdit ID="Complexion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PESOACTUAL" Caption="Peso actual"><dx:ASPxSpinEdit ID="PesoActual" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEMGESTACION" Caption="Semanas de gestación"><dx:ASPxSpinEdit ID="SemGestacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ACTTRABAJO" Caption="Actividad en el trabajo"><dx:ASPxTextBox ID="ActTrabajo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ACTFISICA" Caption="Actividad física"><dx:ASPxTextBox ID="ActFisica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ARMUSCBRAZO" Caption="Área muscular del brazo"><dx:ASPxSpinEdit ID="ArMusBrazo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ARGRASABRAZO" Caption="Área grasa del brazo"><dx:ASPxSpinEdit ID="ArGrasaBrzo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EXAMENLAB" Caption="Exámenes de laboratorio"><dx:ASPxMemo ID="ExamenLab" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Pliegues y perímetros">
                <dx:LayoutItem runat="server" FieldName="PBICEPS" Caption="Pliegue bicipital"><dx:ASPxSpinEdit ID="PBiceps" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PTRICEPS" Caption="Pliegue tricipital"><dx:ASPxSpinEdit ID="PTriceps" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PSUBESCAP" Caption="Pliegue subescapular"><dx:ASPxSpinEdit ID="PSubescap" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PSUPRAILIACO" Caption="Pliegue suprailíaco"><dx:ASPxSpinEdit ID="PSuprailiaco" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PUMBILICAL" Caption="Pliegue umbilical"><dx:ASPxSpinEdit ID="PUmbilical" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PSUPRAESPINAL" Caption="Pliegue supraespinal"><dx:ASPxSpinEdit ID="PSupraespinal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PABDOMINAL" Caption="Pliegue abdominal"><dx:ASPxSpinEdit ID="PAbdominal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PMUSLO" Caption="Pliegue del muslo"><dx:ASPxSpinEdit ID="PMuslo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PPIERNA" Caption="Pliegue de la pierna"><dx:ASPxSpinEdit ID="PPierna" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERBRAZO" Caption="Perímetro del brazo"><dx:ASPxSpinEdit ID="PerBrazo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERABDOMINAL" Caption="Perímetro abdominal"><dx:ASPxSpinEdit ID="PerAbdominal" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PEROMBILICAL" Caption="Perímetro umbilical"><dx:ASPxSpinEdit ID="PerOmbilical" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERCADERA" Caption="Perímetro de cadera"><dx:ASPxTextBox ID="PerCadera" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERMUSLOMED" Caption="Perímetro del muslo medio"><dx:ASPxTextBox ID="PerMusloMed" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PERPIERNA" Caption="Perímetro de la pierna"><dx:ASPxTextBox ID="PerPierna" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Composición corporal">
                <dx:LayoutItem runat="server" FieldName="CCAPESOACT" Caption="Peso actual"><dx:ASPxTextBox ID="CcaPesoAct" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCAPORCGRASA" Caption="% grasa actual"><dx:ASPxTextBox ID="CcaPorcGrasa" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCAPESOGRASO" Caption="Peso graso actual"><dx:ASPxTextBox ID="CcaPesoGraso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCAPESOMAGRO" Caption="Peso magro actual"><dx:ASPxTextBox ID="CcaPesoMagro" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCAIMC" Caption="IMC actual"><dx:ASPxTextBox ID="CcaIMC" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCRPESOSALUD" Caption="Peso saludable de referencia"><dx:ASPxTextBox ID="CcrPesoSalud" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCRGRASA" Caption="% grasa de referencia"><dx:ASPxTextBox ID="CcrGrasa" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCRPESOGRASO" Caption="Peso graso de referencia"><dx:ASPxTextBox ID="CcrPesoGraso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCRPESOMAGRO" Caption="Peso magro de referencia"><dx:ASPxTextBox ID="CcrPesoMagro" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCRIMC" Caption="IMC de referencia"><dx:ASPxTextBox ID="CcrIMC" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCSPESOSALUD" Caption="Peso saludable sugerido"><dx:ASPxTextBox ID="CcsPesoSalud" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCSPORCGRASA" Caption="% grasa sugerido"><dx:ASPxTextBox ID="CcsPorcGrasa" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CCSPESOGRASO" Caption="Peso graso sugerido"><dx:ASPxTextBox ID="CcsPesoGraso" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CSSPESOMAGRO" Caption="Peso magro sugerido"><dx:ASPxTextBox ID="CssPesoMagro" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CSSIMC" Caption="IMC sugerido"><dx:ASPxTextBox ID="CssIMC" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESTADOCORP" Caption="Estado corporal"><dx:ASPxMemo ID="EstadoCorp" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Caption="Hábitos alimentarios">
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="FLConsultaNutricional_E7" runat="server" Text="Grupo de alimentos" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="FLConsultaNutricional_E10" runat="server" Text="Consumo" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Cereales, tubérculos y plátanos" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CERTUPLA">
                    <dx:ASPxRadioButtonList ID="Certupla" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CERTUPLAOBS" Caption="Observación"><dx:ASPxMemo ID="Certuplaobs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="label" runat="server" Text="Verduras" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VERDURAS">
                    <dx:ASPxRadioButtonList ID="Rverduras" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VERDURASOBS" Caption="Observación"><dx:ASPxMemo ID="verdurasobs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxLabel13" runat="server" Text="Frutas" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRUTAS">
                    <dx:ASPxRadioButtonList ID="Rfrutas" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FRUTASOBS" Caption="Observación"><dx:ASPxMemo ID="FrutaObs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxLabel19" runat="server" Text="Carnes, huevos y leguminosas" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CARH">
                    <dx:ASPxRadioButtonList ID="Carh" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CARHOBS" Caption="Observación"><dx:ASPxMemo ID="CarhObs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Lácteos" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="LACTEOS">
                    <dx:ASPxRadioButtonList ID="Rlacteos" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="LACTEOSOBS" Caption="Observación"><dx:ASPxMemo ID="LacteosObs" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server"><dx:ASPxLabel ID="ASPxLabel31" runat="server" Text="Grasas y azúcares" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GRASAS">
                    <dx:ASPxRadioButtonList ID="RGrasas" runat="server">
                        <Items><asp:ListItem Text="Adecuado" Value="A" /><asp:ListItem Text="Deficiente" Value="D" /><asp:ListItem Text="Excesivo" Value="E" /></Items>
                    </dx:ASPxRadioButtonList>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="GRASASOBS" Caption="Observación"><dx:ASPxMemo ID="GrasasObs" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:ASPxButton ID="BTGuardar" runat="server" Text="Guardar" OnClick="BTGuardar_Click" />
            <dx:ASPxButton ID="BTActualizar" runat="server" Text="Actualizar" OnClick="BTActualizar_Click" />
            <dx:ASPxButton ID="BtnImprimir" runat="server" Text="Imprimir" OnClick="BtnImprimir_Click" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBData" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource3" runat="server" SelectCommand="SELECT PROFID, NOMBRE, APELLIDOS FROM PROFESIONAL ORDER BY NOMBRE" />
    <dx:ASPxLoadingPanel ID="LoadingPanel" runat="server" />
</asp:Content>
