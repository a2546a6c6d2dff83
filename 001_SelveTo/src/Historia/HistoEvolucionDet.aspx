<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="HistoEvolucionDet.aspx.cs" Inherits="SelveTo.Historia.HistoEvolucionDet" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxSplitter ID="SplitHistoDet" runat="server">
        <dx:ASPxGridView ID="GVHistoCliDetalle" runat="server" DataSourceID="FBDataSource1" KeyFieldName="EVOLUCIONID">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="EVOLUCIONID" Caption="Id" />
                <dx:GridViewDataTextColumn FieldName="CODTIPO" Caption="Evolución">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" Text='<%# Eval("CODTIPO") %>'
                            NavigateUrl='<%# "~/Historia/" + Eval("ENLACE") + "?vtipohc=" + Eval("TIPOHISTOCLINICAID") + "&&histoid=" + Eval("HISTORIAID") + "&&master=2&&getid=" + Eval("USUAHOSID") + "&&contaid=" + Eval("CONTAID") + "&&Evolucionar=N&&evolucionid=" + Eval("EVOLUCIONID") %>' />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                <dx:GridViewDataTextColumn FieldName="HORA" Caption="Hora" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxSplitter>
    <asp:SqlDataSource ID="FBDataSource1" runat="server" />
</asp:Content>
