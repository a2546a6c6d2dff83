<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="../plantillahisto.aspx.cs" Inherits="SelveTo.plantillahisto" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal ZALTEMEX</title>
</head>
<body>
    <form runat="server">
        <dx:ASPxSpinEdit ID="ASPxSpinEdit1" runat="server" />
        <%= vHtmlHist %>
    </form>
</body>
</html>
