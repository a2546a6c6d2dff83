<%@ Page Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" CodeBehind="AtencionCitas.aspx.cs" Inherits="SelveTo.ReporteEpicriTotal.AtencionCitas" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
        <dx:ASPxLabel ID="ASPxFormLayout1_E1" runat="server" Text="Citas de hoy" />
        <dx:ASPxGridView ID="GVAtenCitas" runat="server" DataSourceID="FBDataSource1" KeyFieldName="CITAID">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="HORAINI" Caption="Hora" />
                <dx:GridViewDataTextColumn FieldName="NOMUSUARIO" Caption="Paciente" />
                <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                <dx:GridViewDataTextColumn FieldName="DOCUMENTO" Caption="Factura" />
                <dx:GridViewDataTextColumn FieldName="HORALLEGADA" Caption="Llegada" />
                <dx:GridViewDataTextColumn FieldName="HORATEN" Caption="Atendida" />
                <dx:GridViewDataTextColumn FieldName="NOMENT" Caption="Entidad" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxFormLayout>
    <dx:ASPxFormLayout ID="ASPxFormLayout2" runat="server">
        <dx:ASPxBinaryImage ID="ASPxBinaryImage2" runat="server" />
        <dx:ASPxImage ID="DetailImage" runat="server" ImageUrl="~/ReporteEpicriTotal/AtencionCitas.aspx?Photo=N" AlternateText="Foto" />
        <dx:ASPxLabel ID="LblTitUsuNombre" runat="server" Text="Nombre:" />
        <dx:ASPxLabel ID="LblUsuNombre1" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEntidad" runat="server" Text="Entidad:" />
        <dx:ASPxLabel ID="LblUsuEntidad" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEdad" runat="server" Text="Edad:" />
        <dx:ASPxLabel ID="LblUsuEdad" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuEstCivil" runat="server" Text="Estado civil:" />
        <dx:ASPxLabel ID="LblUsuEstCivil" runat="server" />
        <dx:ASPxLabel ID="LblTitUsuOcupa" runat="server" Text="Ocupación:" />
        <dx:ASPxLabel ID="LblUsuOcupa" runat="server" />
    </dx:ASPxFormLayout>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" />
</asp:Content>
