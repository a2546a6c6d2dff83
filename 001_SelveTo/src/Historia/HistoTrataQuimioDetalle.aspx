<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="HistoTrataQuimioDetalle.aspx.cs" Inherits="SelveTo.Historia.HistoTrataQuimioDetalle" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <dx:ASPxSplitter ID="SplitHistoDet" runat="server">
        <dx:ASPxGridView ID="GVHistoTrataQuimioDetalle" runat="server" DataSourceID="FBDataSource1" KeyFieldName="PROTOQUIMIOID">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="PROTOQUIMIOID" Caption="Id" />
                <dx:GridViewDataTextColumn FieldName="CODTIPO" Caption="Protocolo">
                    <DataItemTemplate>
                        <asp:HyperLink runat="server" Text='<%# Eval("CODTIPO") %>'
                            NavigateUrl='<%# "~/Historia/WFProtocoloTratQuimio.aspx?vtipohc=" + Eval("TIPOHISTOCLINICAID") + "&&histoid=" + Eval("PROTOQUIMIOID") + "&&master=2&&getid=" + Eval("USUAHOSID") + "&&contaid=" + Eval("CONTAID") %>' />
                    </DataItemTemplate>
                </dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                <dx:GridViewDataTextColumn FieldName="HORA" Caption="Hora" />
                <dx:GridViewDataTextColumn FieldName="NOMBRE" Caption="Profesional" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ASPxSplitter>
    <dx:ASPxPopupMenu ID="PopupMenu" runat="server" OnItemClick="PopupMenu_ItemClick" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" EnableViewState="false" />
    <dx:ASPxPopupControl ID="PopFramingham" runat="server" HeaderText="Epicrisis">
        <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
        <dx:ASPxTextBox ID="TxProcedimiento" runat="server" />
        <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Epicrisis" OnClick="ASPxButton1_Click" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="PopEvolucion" runat="server" HeaderText="Evolución">
        <dx:ASPxTextBox ID="EvolHistoid" runat="server" />
        <dx:ASPxButton ID="Evolucionar" runat="server" Text="Evolucionar" OnClick="Evolucionar_Click" />
        <dx:ASPxButton ID="HistoEvolucionar" runat="server" Text="Evoluciones" OnClick="HistoEvolucionar_Click" />
        <dx:ASPxButton ID="ImpEvoluciones" runat="server" Text="Imprimir evoluciones" OnClick="ImpEvoluciones_Click" />
    </dx:ASPxPopupControl>
    <dx:ASPxPopupControl ID="PopImpEvolucionFechas" runat="server" HeaderText="Imprimir evoluciones por fechas">
        <dx:ASPxTextBox ID="EvolHistoidFec" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit3" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit4" runat="server" />
        <dx:ASPxButton ID="ASPxButton2" runat="server" Text="Imprimir" OnClick="ImprimirEvolFechas_Click" />
    </dx:ASPxPopupControl>
</asp:Content>
