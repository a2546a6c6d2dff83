<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="WFPlantillas.aspx.cs" Inherits="SelveTo.Configuracion.WFPlantillas" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <script type="text/javascript">
        // Fills the group, name and editor with the template picked (page method GetDatosPlantilla).
        function Plantilla(lista) {
            var peticion = new XMLHttpRequest();
            peticion.open('POST', 'WFPlantillas.aspx/GetDatosPlantilla', false);
            peticion.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            peticion.send(JSON.stringify({ planillaid: lista.value }));
            var plantilla = JSON.parse(JSON.parse(peticion.responseText).d)[0];
            document.getElementById('<%= Grupo.ClientID %>').value = plantilla.vgrupo;
            document.getElementById('<%= Nombre.ClientID %>').value = plantilla.vnombre;
            document.getElementById('<%= FormPlantilla.ClientID %>').value = plantilla.vlayout;
        }
    </script>
    <div id="DivGeneral" runat="server">
        <dx:ASPxComboBox ID="IdPlantilla" runat="server" DataSourceID="FBDataSource2" TextField="NOMPLANTILLA" ValueField="PLANILLAID" AutoPostBack="true" onchange="Plantilla(this);" />
        <dx:ASPxFormLayout ID="ASPxFormLayout2" runat="server">
            <dx:LayoutItem runat="server" Caption="Grupo"><dx:ASPxTextBox ID="Grupo" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Nombre"><dx:ASPxTextBox ID="Nombre" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Formato"><dx:ASPxHtmlEditor ID="FormPlantilla" runat="server" /></dx:LayoutItem>
            <dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" />
            <dx:ASPxButton ID="BtnEliminar" runat="server" Text="Eliminar" OnClick="BtnEliminar_Click" />
        </dx:ASPxFormLayout>
    </div>
    <asp:SqlDataSource ID="FBDataSource2" runat="server" SelectCommand="SELECT PLANILLAID, NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' ORDER BY NOMPLANTILLA" />
</asp:Content>
