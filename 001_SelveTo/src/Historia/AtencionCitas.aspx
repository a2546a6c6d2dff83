<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="AtencionCitas.aspx.cs" Inherits="SelveTo.Historia.AtencionCitas" %>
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
                <dx:GridViewDataTextColumn FieldName="FECATEN" Caption="Atendida" />
                <dx:GridViewDataTextColumn FieldName="OBS" Caption="Observación" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxFormLayout>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" />
</asp:Content>
