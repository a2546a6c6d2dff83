<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="SelveTo.WFError" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal ZALTEMEX - Error</title>
</head>
<body>
    <form runat="server">
        <asp:Label ID="LbError" runat="server" />
    </form>
</body>
</html>
