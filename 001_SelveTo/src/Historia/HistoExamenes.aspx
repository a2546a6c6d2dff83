<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="HistoExamenes.aspx.cs" Inherits="SelveTo.Historia.HistoExamenes" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxSplitter ID="SplitHistoExamenes" runat="server">
        <dx:ASPxGridView ID="GVHistoExamenesDetalle" runat="server" DataSourceID="FBDataSource1" KeyFieldName="EXAMENID">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="EXAMENID" Caption="Id" />
                <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Examen">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" Text='<%# Eval("DESCRIPCION") %>'
                            NavigateUrl='<%# "~/Historia/" + Eval("ENLACE") + "?vtipoex=" + Eval("TIPOEXAMENID") + "&&examenid=" + Eval("EXAMENID").ToString().TrimEnd("ABC".ToCharArray()) + "&&master=2&&getid=" + Eval("USUAHOSID") + "&&contaid=" + Eval("CONTAID") %>' />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="CONSECUTIVO" Caption="Consecutivo" />
                <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                <dx:GridViewDataTextColumn FieldName="HORA" Caption="Hora" />
                <dx:GridViewDataTextColumn FieldName="PROFESIONAL" Caption="Profesional" />
                <dx:GridViewDataTextColumn FieldName="ADJUNTOS" Caption="Adjuntos">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" ImageUrl='<%# GetImageName(Eval("ADJUNTOS")) %>' Text="Adjuntos"
                            NavigateUrl='<%# "~/WFImagenesExamenes.aspx?master=2&&Id=" + Eval("EXAMENID").ToString().TrimEnd("ABC".ToCharArray()) + "&&type=" + Eval("TIPOEXAMENID") + "&&getid=" + Eval("USUAHOSID") %>' />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxSplitter>
    <dx:ASPxPopupMenu ID="PopupMenu" runat="server" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" EnableViewState="false" />
    <dx:ASPxPopupControl ID="PopAnular" runat="server" HeaderText="Eliminar examen">
        <dx:ASPxTextBox ID="AnularHistoid" runat="server" />
        <dx:ASPxButton ID="ASPxButton2" runat="server" Text="Eliminar" OnClick="BtnEliminar_Click" />
        <dx:ASPxButton ID="ASPxButton3" runat="server" Text="Cancelar" />
    </dx:ASPxPopupControl>
</asp:Content>
