<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFImagenesExamenes.aspx.cs" Inherits="SelveTo.WFImagenesExamenes" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="DivGeneral" runat="server">
        <dx:ASPxFormLayout ID="GVImagenesExamen" runat="server" DataSourceID="FBData">
            <dx:LayoutItem runat="server" Name="fecha" FieldName="FECHA" Caption="Fecha del examen"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="consecutivo" FieldName="CONSECUTIVO" Caption="N° del examen"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="nombre" FieldName="NOMBRE" Caption="Paciente"><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></dx:LayoutItem>
            <dx:LayoutItem runat="server" Name="encabezado"><dx:ASPxLabel ID="encabezado" runat="server" Text="Archivos adjuntos del examen" /></dx:LayoutItem>
        </dx:ASPxFormLayout>
        <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
            <dx:ASPxLabel ID="ASPxFormLayout1_E2" runat="server" Text="Fecha" />
            <dx:ASPxDateEdit ID="fecha" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="fecha" ErrorMessage="Campo requerido" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E3" runat="server" Text="Nombre" />
            <dx:ASPxTextBox ID="nombre" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="nombre" ErrorMessage="Campo requerido" />
            <dx:ASPxLabel ID="ASPxFormLayout1_E4" runat="server" Text="Observación" />
            <dx:ASPxMemo ID="observacion" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="observacion" ErrorMessage="Campo requerido" />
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
            SelectCommand="SELECT I.IMAGENID, I.FECHA, I.NOMBRE, I.OBSERVA, I.EXTENSION, I.RUTA FROM IMAGEN I INNER JOIN EXAMENIMAGEN EI ON (I.IMAGENID = EI.IMAGENID) WHERE EI.EXAMENID = @examenid AND EI.TIPOEXAMEN = @tipoexamen ORDER BY I.IMAGENID"
            DeleteCommand="DELETE FROM IMAGEN WHERE IMAGENID = @IMAGENID">
            <SelectParameters>
                <asp:Parameter Name="examenid" />
                <asp:Parameter Name="tipoexamen" />
            </SelectParameters>
            <DeleteParameters>
                <asp:Parameter Name="IMAGENID" Type="Int32" />
            </DeleteParameters>
        </asp:SqlDataSource>
        <asp:SqlDataSource ID="FBData" runat="server" ConnectionString='<%$ RepConnectionString: FBData %>' ProviderName="FirebirdSql.Data.FirebirdClient" />
    </div>
</asp:Content>
