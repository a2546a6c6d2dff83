<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReporteCorreo.aspx.cs" Inherits="SelveTo.Historia.Reporte.WFReporteCorreo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal ZALTEMEX - Reporte</title>
</head>
<body>
    <form runat="server">
        <dx:ASPxDocumentViewer ID="ASPxDocumentViewer1" runat="server" />
    </form>
</body>
</html>
