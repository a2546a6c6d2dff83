<%@ Page Language="C#" MasterPageFile="~/Root.Master" AutoEventWireup="true" CodeBehind="Configurar.aspx.cs" Inherits="SelveTo.Configuracion.WebConfigurar" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
        <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
            <dx:LayoutItem runat="server" Caption="Tema">
                <dx:ASPxComboBox ID="CmbBoxtemas" runat="server">
                    <asp:ListItem Text="Default" Value="Default" />
                    <asp:ListItem Text="Aqua" Value="Aqua" />
                    <asp:ListItem Text="Moderno" Value="Moderno" />
                    <asp:ListItem Text="Office2010Blue" Value="Office2010Blue" />
                </dx:ASPxComboBox>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Logo de la empresa">
                <dx:ASPxUploadControl ID="RutaLogoEmp" runat="server" OnFileUploadComplete="RutaLogoEmp_FileUploadComplete" />
            </dx:LayoutItem>
            <dx:ASPxLabel ID="lblFormatoImg" runat="server" Text="Formato: JPG" />
            <dx:ASPxLabel ID="lblMaxArchivo" runat="server" />
            <dx:ASPxCheckBox ID="ChkMsnAbandono" runat="server" Text="Mensaje al abandonar la página" />
            <dx:ASPxCheckBox ID="MuestraAntecedentes" runat="server" Text="Sugerir antecedentes" />
            <dx:ASPxCheckBox ID="MostrarRip" runat="server" Text="Mostrar RIPS" />
            <dx:LayoutItem runat="server" Caption="Tamaño máximo de archivos (MB)">
                <dx:ASPxSpinEdit ID="TamanoArchivos" runat="server" />
            </dx:LayoutItem>
            <dx:ASPxCheckBox ID="ChkFirmaCentrada" runat="server" Text="Imprimir firma del profesional centrada" />
            <dx:ASPxCheckBox ID="ChkImpCedRegUlt" runat="server" Text="Imprimir cédula y registro al final" />
            <dx:ASPxCheckBox ID="ChkNoImpFirma" runat="server" Text="No imprimir firma del profesional" />
            <dx:ASPxCheckBox ID="chknoimptitulo" runat="server" Text="No imprimir título" />
            <dx:ASPxCheckBox ID="ChkSoloImpPlant" runat="server" Text="Imprimir solo la plantilla" />
            <dx:ASPxCheckBox ID="ChkSelAllRipEvol" runat="server" Text="Seleccionar todos los RIPS en evolución" />
            <dx:LayoutItem runat="server" Caption="Tipo de reporte">
                <dx:ASPxComboBox ID="tiporeporte" runat="server">
                    <asp:ListItem Text="" Value="" />
                    <asp:ListItem Text="1" Value="1" />
                    <asp:ListItem Text="2" Value="2" />
                    <asp:ListItem Text="3" Value="3" />
                    <asp:ListItem Text="4" Value="4" />
                    <asp:ListItem Text="5" Value="5" />
                </dx:ASPxComboBox>
            </dx:LayoutItem>
            <dx:LayoutItem runat="server" Caption="Consecutivo de citología">
                <dx:ASPxTextBox ID="ConsecCitolo" runat="server" />
            </dx:LayoutItem>
            <dx:ASPxButton ID="btnGrabar" runat="server" Text="Grabar" OnClick="btnGrabar_Click" />
        </dx:ASPxFormLayout>
    </dx:ASPxPageControl>
</asp:Content>
