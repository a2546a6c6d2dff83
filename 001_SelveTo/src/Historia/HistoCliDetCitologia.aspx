<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="HistoCliDetCitologia.aspx.cs" Inherits="SelveTo.Historia.HistoCliDetCitologia" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxSplitter ID="SplitHistoDet" runat="server">
        <dx:ASPxGridView ID="GVHistoCliDetalle" runat="server" DataSourceID="FBDataSource1" KeyFieldName="HISTORIAID">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="HISTORIAID" Caption="Id" />
                <dx:GridViewDataTextColumn FieldName="CODTIPO" Caption="Historia">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" Text='<%# Eval("CODTIPO") %>'
                            NavigateUrl='<%# "~/Historia/" + Eval("ENLACE") + "?vtipohc=" + Eval("TIPOHISTOCLINICAID") + "&&histoid=" + Eval("HISTORIAID") + "&&master=2&&getid=" + Eval("USUAHOSID") + "&&contaid=" + Eval("CONTAID") %>' />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                <dx:GridViewDataTextColumn FieldName="HORA" Caption="Hora" />
                <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Profesional" />
                <dx:GridViewDataTextColumn FieldName="ADJUNTOS" Caption="Adjuntos">
                    <DataItemTemplate>
                        <dx:ASPxImage runat="server" ImageUrl='<%# GetImageName(Eval("ADJUNTOS")) %>' AlternateText="Adjuntos" />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxSplitter>
    <dx:ASPxPopupMenu ID="PopupMenu" runat="server" OnItemClick="PopupMenu_ItemClick" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
    <dx:ASPxPopupControl ID="PopFramingham" runat="server" HeaderText="Epicrisis">
        <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
        <dx:ASPxTextBox ID="TxProcedimiento" runat="server" />
        <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Epicrisis" OnClick="ASPxButton1_Click" />
    </dx:ASPxPopupControl>
</asp:Content>
