<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFRips1.aspx.cs" Inherits="SelveTo.Historia.WFRips1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="Div1" runat="server">
        <dx:ASPxComboBox ID="idRip" runat="server" DataSourceID="FBDataSource2" TextField="DESCRIPCION" ValueField="SERVICIOID"
            AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="IdPlantilla_SelectedIndexChanged">
            <Items>
                <asp:ListItem Text="" Value="" />
            </Items>
        </dx:ASPxComboBox>
        <dx:ASPxFormLayout ID="FLRips" runat="server" DataSourceID="FBRips">
            <dx:LayoutGroup runat="server" Name="datosRips" Caption="RIPS">
                <dx:LayoutItem runat="server" Caption=""><dx:ASPxLabel ID="lbTitulo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NOMBRE" Caption="Paciente"><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CEDULA" Caption="Documento"><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="EDAD" Caption="Edad"><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SEXO" Caption="Sexo"><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CODIGO" Caption="Código del RIP"><dx:ASPxLabel ID="consecutivo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DESCRIP" Caption="Contrato"><dx:ASPxLabel ID="ASPxLabel6" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROGRAMA" Caption="Programa"><dx:ASPxLabel ID="ASPxLabel7" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NIVEL" Caption="Nivel"><dx:ASPxLabel ID="ASPxLabel8" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="PROFESIONAL" Caption="Profesional"><dx:ASPxLabel ID="ASPxLabel9" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="NUMEROFACT" Caption="Factura"><dx:ASPxLabel ID="ASPxLabel10" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SUCID" Caption="Sucursal">
                    <dx:ASPxGridLookup ID="Idsucursal" runat="server" DataSourceID="FBsucursal" KeyFieldName="SUCID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODSUC" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="NOMSUC" Caption="Sucursal" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
            <dx:LayoutGroup runat="server" Name="Generalconsul" Caption="Datos generales">
                <dx:LayoutItem runat="server" Caption="Fecha"><dx:ASPxTextBox ID="PopFecha" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Hora"><dx:ASPxTextBox ID="PopHora" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="AUTORIZACION" Caption="Autorización"><dx:ASPxTextBox ID="Autorizacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="SERVICIOID" Caption="Servicio">
                    <dx:ASPxGridLookup ID="Glockup" runat="server" DataSourceID="FBDataServicio" KeyFieldName="SERVICIOID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Servicio" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="ambito" FieldName="AMBITO" Caption="Ámbito">
                    <dx:ASPxComboBox ID="Ambito" runat="server">
                        <Items>
                        <asp:ListItem Text="Ambulatorio" Value="1" />
                        <asp:ListItem Text="Hospitalario" Value="2" />
                        <asp:ListItem Text="Urgencias" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FINCONSUL" Caption="Finalidad">
                    <dx:ASPxComboBox ID="Finalidad" runat="server">
                        <Items>
                        <asp:ListItem Text="01 Atención del parto (puerperio)" Value="01" />
                        <asp:ListItem Text="02 Atención del recién nacido" Value="02" />
                        <asp:ListItem Text="03 Atención en planificación familiar" Value="03" />
                        <asp:ListItem Text="04 Detección de alteraciones de crecimiento y desarrollo del menor de diez años" Value="04" />
                        <asp:ListItem Text="05 Detección de alteración del desarrollo joven" Value="05" />
                        <asp:ListItem Text="06 Detección de alteraciones del embarazo" Value="06" />
                        <asp:ListItem Text="07 Detección de alteraciones del adulto" Value="07" />
                        <asp:ListItem Text="08 Detección de alteraciones de agudeza visual" Value="08" />
                        <asp:ListItem Text="09 Detección de enfermedad profesional" Value="09" />
                        <asp:ListItem Text="10 No aplica" Value="10" />
                        <asp:ListItem Text="1 Diagnóstico" Value="1" />
                        <asp:ListItem Text="2 Terapéutico" Value="2" />
                        <asp:ListItem Text="3 Protección específica" Value="3" />
                        <asp:ListItem Text="4 Detección temprana de enfermedad general" Value="4" />
                        <asp:ListItem Text="5 Detección temprana de enfermedad profesional" Value="5" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="PersonaAtiende" FieldName="PERSONAL" Caption="Personal que atiende">
                    <dx:ASPxComboBox ID="PersonaAtiende" runat="server">
                        <Items>
                        <asp:ListItem Text="Médico especialista" Value="1" />
                        <asp:ListItem Text="Médico general" Value="2" />
                        <asp:ListItem Text="Enfermera" Value="3" />
                        <asp:ListItem Text="Auxiliar de enfermería" Value="4" />
                        <asp:ListItem Text="Otro" Value="5" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="Actoquirurgico" FieldName="ACTOQ" Caption="Acto quirúrgico">
                    <dx:ASPxComboBox ID="Actoquirurgico" runat="server">
                        <Items>
                        <asp:ListItem Text="Único o unilateral" Value="1" />
                        <asp:ListItem Text="Múltiple o bilateral, misma vía, diferente especialidad" Value="2" />
                        <asp:ListItem Text="Múltiple o bilateral, misma vía, igual especialidad" Value="3" />
                        <asp:ListItem Text="Múltiple o bilateral, diferente vía, diferente especialidad" Value="4" />
                        <asp:ListItem Text="Múltiple o bilateral, diferente vía, igual especialidad" Value="5" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="causaExterna" FieldName="CAUSAEXT" Caption="Causa externa">
                    <dx:ASPxComboBox ID="CausaExterna" runat="server">
                        <Items>
                        <asp:ListItem Text="01 Accidente de trabajo" Value="01" />
                        <asp:ListItem Text="02 Accidente de tránsito" Value="02" />
                        <asp:ListItem Text="03 Accidente rábico" Value="03" />
                        <asp:ListItem Text="04 Accidente ofídico" Value="04" />
                        <asp:ListItem Text="05 Otro tipo de accidente" Value="05" />
                        <asp:ListItem Text="06 Evento catastrófico" Value="06" />
                        <asp:ListItem Text="07 Lesión por agresión" Value="07" />
                        <asp:ListItem Text="08 Lesión autoinfligida" Value="08" />
                        <asp:ListItem Text="09 Sospecha de maltrato físico" Value="09" />
                        <asp:ListItem Text="10 Sospecha de abuso sexual" Value="10" />
                        <asp:ListItem Text="11 Sospecha de violencia sexual" Value="11" />
                        <asp:ListItem Text="12 Sospecha de maltrato emocional" Value="12" />
                        <asp:ListItem Text="13 Enfermedad general" Value="13" />
                        <asp:ListItem Text="14 Enfermedad profesional" Value="14" />
                        <asp:ListItem Text="15 Otra" Value="15" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="tipodiagnostico" FieldName="TIPODIAG" Caption="Tipo de diagnóstico">
                    <dx:ASPxComboBox ID="TipoGiagnostico" runat="server">
                        <Items>
                        <asp:ListItem Text="Impresión diagnóstica" Value="1" />
                        <asp:ListItem Text="Confirmado nuevo" Value="2" />
                        <asp:ListItem Text="Confirmado repetido" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="GeneralUrgencia" Caption="Urgencias">
                <dx:LayoutItem runat="server" Caption="Fecha de ingreso"><dx:ASPxTextBox ID="FechaUrge" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Hora de ingreso"><dx:ASPxTextBox ID="HoraUrg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="AUTORIZACION" Caption="Autorización"><dx:ASPxTextBox ID="AutorizaUrg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="CAUSAEXT" Caption="Causa externa">
                    <dx:ASPxComboBox ID="CausaExternaUrg" runat="server">
                        <Items>
                        <asp:ListItem Text="01 Accidente de trabajo" Value="01" />
                        <asp:ListItem Text="02 Accidente de tránsito" Value="02" />
                        <asp:ListItem Text="03 Accidente rábico" Value="03" />
                        <asp:ListItem Text="04 Accidente ofídico" Value="04" />
                        <asp:ListItem Text="05 Otro tipo de accidente" Value="05" />
                        <asp:ListItem Text="06 Evento catastrófico" Value="06" />
                        <asp:ListItem Text="07 Lesión por agresión" Value="07" />
                        <asp:ListItem Text="08 Lesión autoinfligida" Value="08" />
                        <asp:ListItem Text="09 Sospecha de maltrato físico" Value="09" />
                        <asp:ListItem Text="10 Sospecha de abuso sexual" Value="10" />
                        <asp:ListItem Text="11 Sospecha de violencia sexual" Value="11" />
                        <asp:ListItem Text="12 Sospecha de maltrato emocional" Value="12" />
                        <asp:ListItem Text="13 Enfermedad general" Value="13" />
                        <asp:ListItem Text="14 Enfermedad profesional" Value="14" />
                        <asp:ListItem Text="15 Otra" Value="15" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DESTINO" Caption="Destino a la salida">
                    <dx:ASPxComboBox ID="DestSalidaUrg" runat="server">
                        <Items>
                        <asp:ListItem Text="Alta de urgencias" Value="1" />
                        <asp:ListItem Text="Remisión a otro nivel de complejidad" Value="2" />
                        <asp:ListItem Text="Hospitalización" Value="3" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ESTADO" Caption="Estado a la salida">
                    <dx:ASPxComboBox ID="EstadosalidaUrg" runat="server">
                        <Items>
                        <asp:ListItem Text="Vivo" Value="1" />
                        <asp:ListItem Text="Muerto" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHASAL" Caption="Fecha de salida"><dx:ASPxDateEdit ID="FechaSalidaUrg" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HORASAL" Caption="Hora de salida"><dx:ASPxTextBox ID="HoraSalidaUrg" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="diagnosticosConsul" Caption="Diagnósticos">
                <dx:LayoutItem runat="server" Name="diagnostico" FieldName="DIAGP" Caption="Principal">
                    <dx:ASPxGridLookup ID="Diagnostico" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico1" FieldName="DIAGR1" Caption="Relacionado 1">
                    <dx:ASPxGridLookup ID="Diagnostico1" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico2" FieldName="DIAGR2" Caption="Relacionado 2">
                    <dx:ASPxGridLookup ID="Diagnostico2" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Name="diagnostico3" FieldName="DIAGR3" Caption="Relacionado 3">
                    <dx:ASPxGridLookup ID="Diagnostico3" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
            </dx:LayoutGroup>
            <dx:LayoutGroup runat="server" Name="DiagnosticosUrg" Caption="Diagnósticos de urgencias">
                <dx:LayoutItem runat="server" FieldName="DIAGSAL" Caption="Diagnóstico de salida">
                    <dx:ASPxGridLookup ID="DiagnosticoSalida" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGR1" Caption="Relacionado 1">
                    <dx:ASPxGridLookup ID="DiagnosticoRel1" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGR2" Caption="Relacionado 2">
                    <dx:ASPxGridLookup ID="DiagnosticoRel2" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGR3" Caption="Relacionado 3">
                    <dx:ASPxGridLookup ID="DiagnosticoRel3" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DIAGMUER" Caption="Causa de muerte">
                    <dx:ASPxGridLookup ID="DiagnosticoMuerte" runat="server" DataSourceID="FBDataSource1" KeyFieldName="DIAGID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="CODIGO" Caption="Código" />
                            <dx:GridViewDataTextColumn FieldName="DESCRIPCION" Caption="Diagnóstico" />
                        </Columns>
                    </dx:ASPxGridLookup>
                </dx:LayoutItem>
            </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="GESTANTE" Caption="Gestante">
                    <dx:ASPxComboBox ID="gestante" runat="server">
                        <Items>
                        <asp:ListItem Text="No aplica" Value="0" />
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DLACTANCIA" Caption="Lactancia">
                    <dx:ASPxComboBox ID="DurLactancia" runat="server">
                        <Items>
                        <asp:ListItem Text="No aplica" Value="0" />
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="DLACTANCIAEX" Caption="Lactancia exclusiva">
                    <dx:ASPxComboBox ID="DurLactExclusiva" runat="server">
                        <Items>
                        <asp:ListItem Text="No aplica" Value="0" />
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="ALIMENTACIONC" Caption="Alimentación complementaria">
                    <dx:ASPxComboBox ID="AlimentaComplementaria" runat="server">
                        <Items>
                        <asp:ListItem Text="No aplica" Value="0" />
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VICTIMAV" Caption="Víctima de violencia">
                    <dx:ASPxComboBox ID="VictViolencia" runat="server">
                        <Items>
                        <asp:ListItem Text="No aplica" Value="0" />
                        <asp:ListItem Text="Sí" Value="1" />
                        <asp:ListItem Text="No" Value="2" />
                        </Items>
                    </dx:ASPxComboBox>
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Etnia">
                    <dx:ASPxComboBox ID="Etnia" runat="server" />
                </dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FACTASOC" Caption="Factura asociada"><dx:ASPxLabel ID="FactAsociada" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHACON" Caption="Fecha de creación"><dx:ASPxTextBox ID="FecCreacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="HORACON" Caption="Hora de creación"><dx:ASPxTextBox ID="HoraCreacion" runat="server" /></dx:LayoutItem>
            <dx:LayoutGroup runat="server" Name="valores" Caption="Valores">
                <dx:LayoutItem runat="server" FieldName="VALCONSUL" Caption="Valor"><dx:ASPxTextBox ID="ValorConsulta" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VALMOD" Caption="Cuota moderadora"><dx:ASPxTextBox ID="ValorCuotaMod" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="VALTOTAL" Caption="Neto a pagar"><dx:ASPxTextBox ID="ValorNetoPagar" runat="server" /></dx:LayoutItem>
            </dx:LayoutGroup>
                <dx:LayoutItem runat="server" FieldName="USUARIO" Caption="Digitado por"><dx:ASPxLabel ID="DigitadoPor" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="FECHATER" Caption="Fecha de terminación"><dx:ASPxLabel ID="FecTerminacion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="REVISADO" Caption="Diligenciado"><dx:ASPxCheckBox ID="Diligenciado" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="IMPORTADO" Caption="Importado a la factura"><dx:ASPxCheckBox ID="ImporFactura" runat="server" ValueChecked="S" ValueUnchecked="N" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" FieldName="USUADILIGENCIA" Caption="Diligenciado por"><dx:ASPxLabel ID="DiligenciadoPor" runat="server" /></dx:LayoutItem>
                <asp:ValidationSummary ID="ValidationSummary2" runat="server" />
                <dx:ASPxButton ID="GuardaRips" runat="server" Text="Guardar" OnClick="GuardaRips_Click" />
                <asp:Label ID="Label1" runat="server" />
            </dx:LayoutGroup>
        </dx:ASPxFormLayout>
        <dx:ASPxHiddenField ID="RipId" runat="server" />
        <dx:ASPxButton ID="Volver" runat="server" Text="Volver a la historia" OnClick="Volver_Click" />
    </div>
    <asp:SqlDataSource ID="FBRips" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient">
        <SelectParameters>
            <asp:Parameter Name="ps" />
            <asp:Parameter Name="servicioid" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBDataServicio" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient"
        SelectCommand="SELECT SERVICIOID, CODIGO, DESCRIPCION FROM SERVICIO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource1" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient"
        SelectCommand="SELECT DIAGID, CODIGO, DESCRIPCION FROM DIAGNOSTICO ORDER BY CODIGO" />
    <asp:SqlDataSource ID="FBDataSource2" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient">
        <SelectParameters>
            <asp:Parameter Name="ps" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBsucursal" runat="server" ConnectionString='<%$ RepConnectionString: x %>' ProviderName="FirebirdSql.Data.FirebirdClient"
        SelectCommand="SELECT SUCID, CODSUC, NOMSUC FROM SUCURSAL" />
</asp:Content>
