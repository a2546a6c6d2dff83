<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFImagenes.aspx.cs" Inherits="SelveTo.WFImagenes" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBData">
            <dx:LayoutItem runat="server" Name="fecha" FieldName="FECHA" Caption="Fecha de la historia"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="N° de la historia"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Paciente"><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="encabezado"><dx:ASPxLabel ID="encabezado" runat="server" Text="Archivos adjuntos de la historia" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
            <dx:ASPxLabel ID="ASPxFormLayout1_E2" runat="server" Text="Fecha" />
            <dx:ASPxDateEdit ID="fecha" runat="server" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E3" runat="server" Text="Nombre" />
            <dx:ASPxTextBox ID="nombre" runat="server" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E4" runat="server" Text="Observación" />
            <dx:ASPxMemo ID="observacion" runat="server" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E5" runat="server" Text="Archivo" />
            <dx:ASPxUploadControl ID="uplImage" runat="server" OnFileUploadComplete="uplImage_FileUploadComplete" />
            <dx:ASPxButton ID="btnUpload" runat="server" Text="Cargar" />
        </dx:ASPxFormLayout>
        <dx:ASPxGridView ID="Imagenes" runat="server" DataSourceID="FBImagen" KeyFieldName="IMAGENID" OnRowDeleting="Imagenes_RowDeleting">
            <Columns>
                <dx:GridViewCommandColumn ShowDeleteButton="true" />
                <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Nombre">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" NavigateUrl='<%# GetRowValue(Container) %>' Text='<%# Eval("NOMBRE") %>' Target="_blank" />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="OBSERVA" Caption="Observación" />
            </Columns>
        </dx:ASPxGridView>
        <asp:SqlDataSource ID="FBImagen" runat="server" ConnectionString='<%$ RepConnectionString: FBImagen %>' ProviderName="FirebirdSql.Data.FirebirdClient"
            OnSelecting="FBDataDetalle_Selecting"
            SelectCommand="SELECT I.IMAGENID, I.FECHA, I.NOMBRE, I.OBSERVA, I.EXTENSION, I.RUTA FROM IMAGEN I INNER JOIN HCIMAGEN HI ON (I.IMAGENID = HI.IMAGENID) WHERE HI.HISTORIAID = @histoclinica ORDER BY I.IMAGENID"
            DeleteCommand="EXECUTE BLOCK (ID INTEGER = @IMAGENID) AS BEGIN DELETE FROM HCIMAGEN WHERE IMAGENID = :ID; DELETE FROM IMAGEN WHERE IMAGENID = :ID; END">
            <SelectParameters>
                <asp:Parameter Name="histoclinica" />
            </SelectParameters>
            <DeleteParameters>
                <asp:Parameter Name="IMAGENID" Type="Int32" />
            </DeleteParameters>
        </asp:SqlDataSource>
        <asp:SqlDataSource ID="FBData" runat="server" ConnectionString='<%$ RepConnectionString: FBData %>' ProviderName="FirebirdSql.Data.FirebirdClient" />
    </div>
</asp:Content>
