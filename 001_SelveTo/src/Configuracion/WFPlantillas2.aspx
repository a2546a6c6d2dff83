<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="WFPlantillas2.aspx.cs" Inherits="SelveTo.Configuracion.WFPlantillas2" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="ASPxFormLayout2" runat="server">
            <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataSource2" TextField="NOMPLANTILLA" ValueField="PLANILLAID" AutoPostBack="true" OnSelectedIndexChanged="IdPlantilla_SelectedIndexChanged" />
                <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="inactivo" runat="server" Text="Inactiva" />
            <dx:LayoutItem runat="server" Caption="Grupo"><dx:ASPxTextBox ID="Grupo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Nombre"><dx:ASPxTextBox ID="Nombre" runat="server" /></dx:LayoutItem>
            <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="Mdiagnosticos" runat="server" Text="Diagnósticos" />
            <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="Exageneral" runat="server" Text="Examen general" />
            <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="Mexafisico" runat="server" Text="Examen físico" />
            <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="Odontograma" runat="server" Text="Odontograma" />
            <dx:ASPxCheckBox ValueChecked="S" ValueUnchecked="N" ID="ChTriage" runat="server" Text="Triage" />
            <dx:LayoutItem runat="server" Caption="Formato"><dx:ASPxHtmlEditor ID="FormPlantilla" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Campos obligatorios"><dx:ASPxMemo ID="Campoobligatorio" runat="server" /></dx:LayoutItem>
            <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
            <dx:ASPxButton ID="BtnEliminar" runat="server" Text="Eliminar" OnClick="BtnEliminar_Click" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT PLANILLAID, NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' ORDER BY NOMPLANTILLA" />
</asp:Content>
