<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="SelveTo.Account.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal ZALTEMEX - Ingreso</title>
</head>
<body>
    <form runat="server" oninit="on_Init">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <dx:ASPxPopupControl ID="PopupControlLogin" runat="server" HeaderText="Ingreso al Portal" ShowOnPageLoad="true">
            <dx:ASPxPanel ID="Panel1" runat="server">
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Empresa:" AssociatedControlID="GLEmpresas" />
                <dx:ASPxGridLookup ID="GLEmpresas" runat="server">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                    </Columns>
                </dx:ASPxGridLookup>
                <asp:SqlDataSource ID="sds" runat="server" />
                <dx:ASPxLabel ID="lblUserName" runat="server" Text="Usuario:" AssociatedControlID="tbUserName" />
                <dx:ASPxTextBox ID="tbUserName" runat="server" />
                <dx:ASPxLabel ID="lbPassword" runat="server" Text="Clave:" AssociatedControlID="tbPassword" />
                <dx:ASPxTextBox ID="tbPassword" runat="server" Password="true" />
                <dx:ASPxButton ID="btnNative" runat="server" Text="Ingresar" OnClick="btnLogin_Click" />
                <dx:ASPxCheckBox ID="ChkNoCerrarSession" runat="server" Text="No cerrar sesión" OnCheckedChanged="ChkNoCerrarSession_CheckedChanged" />
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Sucursal:" AssociatedControlID="GLSucursales" Visible="false" />
                <dx:ASPxGridLookup ID="GLSucursales" runat="server" KeyFieldName="SUCID" Visible="false">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre" />
                    </Columns>
                </dx:ASPxGridLookup>
                <asp:SqlDataSource ID="DataSourceSucursales" runat="server" />
                <dx:ASPxButton ID="btnContinuar" runat="server" Text="Continuar" OnClick="btnContinuar_Click" Visible="false" />
            </dx:ASPxPanel>
        </dx:ASPxPopupControl>
    </form>
</body>
</html>
