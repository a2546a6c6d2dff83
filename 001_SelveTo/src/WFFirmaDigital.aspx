<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WFFirmaDigital.aspx.cs" Inherits="SelveTo.WFFirmaDigital" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal ZALTEMEX</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="DivGeneral" runat="server">
            <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBData">
                <dx:LayoutItem runat="server" Name="fecha" FieldName="FECHA" Caption="Fecha de la historia"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="N° de la historia"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Paciente"><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></dx:LayoutItem>
            </dx:ASPxFormLayout>
            <asp:SqlDataSource ID="FBData" runat="server" ConnectionString='<%$ RepConnectionString: FBData %>' ProviderName="FirebirdSql.Data.FirebirdClient" />
        </div>
        <div id="Div2" runat="server">
            <dx:ASPxFormLayout ID="GVFrimas" runat="server">
                <dx:LayoutItem runat="server" Name="observacionj" Caption="Firma"><dx:ASPxMemo ID="observacionj" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="observacionh" Caption="Plantilla"><dx:ASPxMemo ID="observacionh" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="guardar"><dx:ASPxButton ID="BtnGuardar" runat="server" Text="Guardar" OnClick="BtnGuardar_Click" /></dx:LayoutItem>
            </dx:ASPxFormLayout>
        </div>
    </form>
</body>
</html>
