<%@ Page Language="C#" MasterPageFile="~/MainSalud.Master" AutoEventWireup="true" CodeBehind="WFOdontograma.aspx.cs" Inherits="SelveTo.Historia.WFOdontograma" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        // Remembers the surface clicked (page method Clicked_Btn); the finding picked in the menu is put on it.
        function Superficie(boton) {
            var peticion = new XMLHttpRequest();
            peticion.open('POST', 'WFOdontograma.aspx/Clicked_Btn', false);
            peticion.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            peticion.send(JSON.stringify({ boton: boton }));
            return false;
        }
    </script>
    <dx:ASPxFormLayout ID="GVHistoclinica" runat="server" DataSourceID="FBData">
        <dx:LayoutGroup runat="server" Caption="Datos del paciente">
                <dx:LayoutItem runat="server" Caption="Nombre" FieldName="NOMBRE"><dx:ASPxLabel ID="nombre" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Historia clínica" FieldName="CEDULA"><dx:ASPxLabel ID="histoclica" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Sexo" FieldName="SEXO"><dx:ASPxLabel ID="sexo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Fecha de nacimiento" FieldName="FECHANAC"><dx:ASPxLabel ID="fecnaci" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Edad" FieldName="EDAD"><dx:ASPxLabel ID="edad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de identificación" FieldName="TIPODOC"><dx:ASPxLabel ID="identipo" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Número de identificación" FieldName="CEDULA"><dx:ASPxLabel ID="numerodoc" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Dirección" FieldName="DIRECCION"><dx:ASPxLabel ID="direccion" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Ciudad"><dx:ASPxLabel ID="ciudad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Entidad" FieldName="NOMENT"><dx:ASPxLabel ID="entidad" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Teléfono" FieldName="TELEFONO"><dx:ASPxLabel ID="telefono" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de afiliado" FieldName="TIPOAFILIA"><dx:ASPxLabel ID="tipoafilia" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Tipo de usuario" FieldName="TIPOUSUA"><dx:ASPxLabel ID="tipousua" runat="server" /></dx:LayoutItem>
                <dx:LayoutItem runat="server" Caption="Historia"><dx:ASPxLabel ID="Titulo" runat="server" /></dx:LayoutItem>
        </dx:LayoutGroup>
    </dx:ASPxFormLayout>
    <dx:ASPxFormLayout ID="FLMotivo" runat="server">
        <dx:LayoutItem runat="server" Caption="Motivo de consulta"><dx:ASPxMemo ID="motivo" runat="server" /></dx:LayoutItem>
        <dx:LayoutItem runat="server"><dx:ASPxButton ID="AgregaNovedad" runat="server" Text="Guardar" OnClick="AgregaNovedad_Click" /></dx:LayoutItem>
    </dx:ASPxFormLayout>
    <div id="divOdontograma" runat="server">
        <asp:UpdatePanel ID="UPOdontograma" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <dx:ASPxFormLayout ID="Odontograma" runat="server">
                    <dx:ASPxLabel ID="label" runat="server" Text="Pulse una superficie y luego el hallazgo." />
                    <div id="D18" runat="server" title="18">
                        <dx:ASPxDockZone ID="DZ18Vestibular" runat="server"><dx:ASPxButton ID="B18Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B18Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ18Distal" runat="server"><dx:ASPxButton ID="B18Distal" runat="server" Text="D" OnClientClick="return Superficie('B18Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ18Oclusal" runat="server"><dx:ASPxButton ID="B18Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B18Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ18Mesial" runat="server"><dx:ASPxButton ID="B18Mesial" runat="server" Text="M" OnClientClick="return Superficie('B18Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ18Palatino" runat="server"><dx:ASPxButton ID="B18Palatino" runat="server" Text="P" OnClientClick="return Superficie('B18Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D17" runat="server" title="17">
                        <dx:ASPxDockZone ID="DZ17Vestibular" runat="server"><dx:ASPxButton ID="B17Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B17Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ17Distal" runat="server"><dx:ASPxButton ID="B17Distal" runat="server" Text="D" OnClientClick="return Superficie('B17Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ17Oclusal" runat="server"><dx:ASPxButton ID="B17Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B17Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ17Mesial" runat="server"><dx:ASPxButton ID="B17Mesial" runat="server" Text="M" OnClientClick="return Superficie('B17Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ17Palatino" runat="server"><dx:ASPxButton ID="B17Palatino" runat="server" Text="P" OnClientClick="return Superficie('B17Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D16" runat="server" title="16">
                        <dx:ASPxDockZone ID="DZ16Vestibular" runat="server"><dx:ASPxButton ID="B16Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B16Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ16Distal" runat="server"><dx:ASPxButton ID="B16Distal" runat="server" Text="D" OnClientClick="return Superficie('B16Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ16Oclusal" runat="server"><dx:ASPxButton ID="B16Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B16Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ16Mesial" runat="server"><dx:ASPxButton ID="B16Mesial" runat="server" Text="M" OnClientClick="return Superficie('B16Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ16Palatino" runat="server"><dx:ASPxButton ID="B16Palatino" runat="server" Text="P" OnClientClick="return Superficie('B16Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D15" runat="server" title="15">
                        <dx:ASPxDockZone ID="DZ15Vestibular" runat="server"><dx:ASPxButton ID="B15Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B15Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ15Distal" runat="server"><dx:ASPxButton ID="B15Distal" runat="server" Text="D" OnClientClick="return Superficie('B15Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ15Oclusal" runat="server"><dx:ASPxButton ID="B15Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B15Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ15Mesial" runat="server"><dx:ASPxButton ID="B15Mesial" runat="server" Text="M" OnClientClick="return Superficie('B15Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ15Palatino" runat="server"><dx:ASPxButton ID="B15Palatino" runat="server" Text="P" OnClientClick="return Superficie('B15Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D14" runat="server" title="14">
                        <dx:ASPxDockZone ID="DZ14Vestibular" runat="server"><dx:ASPxButton ID="B14Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B14Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ14Distal" runat="server"><dx:ASPxButton ID="B14Distal" runat="server" Text="D" OnClientClick="return Superficie('B14Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ14Oclusal" runat="server"><dx:ASPxButton ID="B14Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B14Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ14Mesial" runat="server"><dx:ASPxButton ID="B14Mesial" runat="server" Text="M" OnClientClick="return Superficie('B14Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ14Palatino" runat="server"><dx:ASPxButton ID="B14Palatino" runat="server" Text="P" OnClientClick="return Superficie('B14Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D13" runat="server" title="13">
                        <dx:ASPxDockZone ID="DZ13Vestibular" runat="server"><dx:ASPxButton ID="B13Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B13Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ13Distal" runat="server"><dx:ASPxButton ID="B13Distal" runat="server" Text="D" OnClientClick="return Superficie('B13Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ13Oclusal" runat="server"><dx:ASPxButton ID="B13Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B13Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ13Mesial" runat="server"><dx:ASPxButton ID="B13Mesial" runat="server" Text="M" OnClientClick="return Superficie('B13Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ13Palatino" runat="server"><dx:ASPxButton ID="B13Palatino" runat="server" Text="P" OnClientClick="return Superficie('B13Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D12" runat="server" title="12">
                        <dx:ASPxDockZone ID="DZ12Vestibular" runat="server"><dx:ASPxButton ID="B12Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B12Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ12Distal" runat="server"><dx:ASPxButton ID="B12Distal" runat="server" Text="D" OnClientClick="return Superficie('B12Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ12Oclusal" runat="server"><dx:ASPxButton ID="B12Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B12Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ12Mesial" runat="server"><dx:ASPxButton ID="B12Mesial" runat="server" Text="M" OnClientClick="return Superficie('B12Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ12Palatino" runat="server"><dx:ASPxButton ID="B12Palatino" runat="server" Text="P" OnClientClick="return Superficie('B12Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D11" runat="server" title="11">
                        <dx:ASPxDockZone ID="DZ11Vestibular" runat="server"><dx:ASPxButton ID="B11Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B11Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ11Distal" runat="server"><dx:ASPxButton ID="B11Distal" runat="server" Text="D" OnClientClick="return Superficie('B11Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ11Oclusal" runat="server"><dx:ASPxButton ID="B11Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B11Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ11Mesial" runat="server"><dx:ASPxButton ID="B11Mesial" runat="server" Text="M" OnClientClick="return Superficie('B11Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ11Palatino" runat="server"><dx:ASPxButton ID="B11Palatino" runat="server" Text="P" OnClientClick="return Superficie('B11Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D21" runat="server" title="21">
                        <dx:ASPxDockZone ID="DZ21Vestibular" runat="server"><dx:ASPxButton ID="B21Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B21Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ21Distal" runat="server"><dx:ASPxButton ID="B21Distal" runat="server" Text="D" OnClientClick="return Superficie('B21Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ21Oclusal" runat="server"><dx:ASPxButton ID="B21Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B21Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ21Mesial" runat="server"><dx:ASPxButton ID="B21Mesial" runat="server" Text="M" OnClientClick="return Superficie('B21Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ21Palatino" runat="server"><dx:ASPxButton ID="B21Palatino" runat="server" Text="P" OnClientClick="return Superficie('B21Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D22" runat="server" title="22">
                        <dx:ASPxDockZone ID="DZ22Vestibular" runat="server"><dx:ASPxButton ID="B22Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B22Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ22Distal" runat="server"><dx:ASPxButton ID="B22Distal" runat="server" Text="D" OnClientClick="return Superficie('B22Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ22Oclusal" runat="server"><dx:ASPxButton ID="B22Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B22Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ22Mesial" runat="server"><dx:ASPxButton ID="B22Mesial" runat="server" Text="M" OnClientClick="return Superficie('B22Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ22Palatino" runat="server"><dx:ASPxButton ID="B22Palatino" runat="server" Text="P" OnClientClick="return Superficie('B22Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D23" runat="server" title="23">
                        <dx:ASPxDockZone ID="DZ23Vestibular" runat="server"><dx:ASPxButton ID="B23Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B23Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ23Distal" runat="server"><dx:ASPxButton ID="B23Distal" runat="server" Text="D" OnClientClick="return Superficie('B23Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ23Oclusal" runat="server"><dx:ASPxButton ID="B23Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B23Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ23Mesial" runat="server"><dx:ASPxButton ID="B23Mesial" runat="server" Text="M" OnClientClick="return Superficie('B23Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ23Palatino" runat="server"><dx:ASPxButton ID="B23Palatino" runat="server" Text="P" OnClientClick="return Superficie('B23Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D24" runat="server" title="24">
                        <dx:ASPxDockZone ID="DZ24Vestibular" runat="server"><dx:ASPxButton ID="B24Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B24Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ24Distal" runat="server"><dx:ASPxButton ID="B24Distal" runat="server" Text="D" OnClientClick="return Superficie('B24Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ24Oclusal" runat="server"><dx:ASPxButton ID="B24Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B24Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ24Mesial" runat="server"><dx:ASPxButton ID="B24Mesial" runat="server" Text="M" OnClientClick="return Superficie('B24Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ24Palatino" runat="server"><dx:ASPxButton ID="B24Palatino" runat="server" Text="P" OnClientClick="return Superficie('B24Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D25" runat="server" title="25">
                        <dx:ASPxDockZone ID="DZ25Vestibular" runat="server"><dx:ASPxButton ID="B25Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B25Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ25Distal" runat="server"><dx:ASPxButton ID="B25Distal" runat="server" Text="D" OnClientClick="return Superficie('B25Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ25Oclusal" runat="server"><dx:ASPxButton ID="B25Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B25Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ25Mesial" runat="server"><dx:ASPxButton ID="B25Mesial" runat="server" Text="M" OnClientClick="return Superficie('B25Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ25Palatino" runat="server"><dx:ASPxButton ID="B25Palatino" runat="server" Text="P" OnClientClick="return Superficie('B25Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D26" runat="server" title="26">
                        <dx:ASPxDockZone ID="DZ26Vestibular" runat="server"><dx:ASPxButton ID="B26Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B26Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ26Distal" runat="server"><dx:ASPxButton ID="B26Distal" runat="server" Text="D" OnClientClick="return Superficie('B26Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ26Oclusal" runat="server"><dx:ASPxButton ID="B26Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B26Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ26Mesial" runat="server"><dx:ASPxButton ID="B26Mesial" runat="server" Text="M" OnClientClick="return Superficie('B26Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ26Palatino" runat="server"><dx:ASPxButton ID="B26Palatino" runat="server" Text="P" OnClientClick="return Superficie('B26Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D27" runat="server" title="27">
                        <dx:ASPxDockZone ID="DZ27Vestibular" runat="server"><dx:ASPxButton ID="B27Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B27Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ27Distal" runat="server"><dx:ASPxButton ID="B27Distal" runat="server" Text="D" OnClientClick="return Superficie('B27Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ27Oclusal" runat="server"><dx:ASPxButton ID="B27Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B27Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ27Mesial" runat="server"><dx:ASPxButton ID="B27Mesial" runat="server" Text="M" OnClientClick="return Superficie('B27Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ27Palatino" runat="server"><dx:ASPxButton ID="B27Palatino" runat="server" Text="P" OnClientClick="return Superficie('B27Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D28" runat="server" title="28">
                        <dx:ASPxDockZone ID="DZ28Vestibular" runat="server"><dx:ASPxButton ID="B28Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B28Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ28Distal" runat="server"><dx:ASPxButton ID="B28Distal" runat="server" Text="D" OnClientClick="return Superficie('B28Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ28Oclusal" runat="server"><dx:ASPxButton ID="B28Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B28Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ28Mesial" runat="server"><dx:ASPxButton ID="B28Mesial" runat="server" Text="M" OnClientClick="return Superficie('B28Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ28Palatino" runat="server"><dx:ASPxButton ID="B28Palatino" runat="server" Text="P" OnClientClick="return Superficie('B28Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D55" runat="server" title="55">
                        <dx:ASPxDockZone ID="DZ55Vestibular" runat="server"><dx:ASPxButton ID="B55Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B55Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ55Distal" runat="server"><dx:ASPxButton ID="B55Distal" runat="server" Text="D" OnClientClick="return Superficie('B55Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ55Oclusal" runat="server"><dx:ASPxButton ID="B55Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B55Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ55Mesial" runat="server"><dx:ASPxButton ID="B55Mesial" runat="server" Text="M" OnClientClick="return Superficie('B55Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ55Palatino" runat="server"><dx:ASPxButton ID="B55Palatino" runat="server" Text="P" OnClientClick="return Superficie('B55Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D54" runat="server" title="54">
                        <dx:ASPxDockZone ID="DZ54Vestibular" runat="server"><dx:ASPxButton ID="B54Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B54Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ54Distal" runat="server"><dx:ASPxButton ID="B54Distal" runat="server" Text="D" OnClientClick="return Superficie('B54Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ54Oclusal" runat="server"><dx:ASPxButton ID="B54Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B54Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ54Mesial" runat="server"><dx:ASPxButton ID="B54Mesial" runat="server" Text="M" OnClientClick="return Superficie('B54Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ54Palatino" runat="server"><dx:ASPxButton ID="B54Palatino" runat="server" Text="P" OnClientClick="return Superficie('B54Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D53" runat="server" title="53">
                        <dx:ASPxDockZone ID="DZ53Vestibular" runat="server"><dx:ASPxButton ID="B53Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B53Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ53Distal" runat="server"><dx:ASPxButton ID="B53Distal" runat="server" Text="D" OnClientClick="return Superficie('B53Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ53Oclusal" runat="server"><dx:ASPxButton ID="B53Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B53Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ53Mesial" runat="server"><dx:ASPxButton ID="B53Mesial" runat="server" Text="M" OnClientClick="return Superficie('B53Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ53Palatino" runat="server"><dx:ASPxButton ID="B53Palatino" runat="server" Text="P" OnClientClick="return Superficie('B53Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D52" runat="server" title="52">
                        <dx:ASPxDockZone ID="DZ52Vestibular" runat="server"><dx:ASPxButton ID="B52Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B52Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ52Distal" runat="server"><dx:ASPxButton ID="B52Distal" runat="server" Text="D" OnClientClick="return Superficie('B52Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ52Oclusal" runat="server"><dx:ASPxButton ID="B52Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B52Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ52Mesial" runat="server"><dx:ASPxButton ID="B52Mesial" runat="server" Text="M" OnClientClick="return Superficie('B52Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ52Palatino" runat="server"><dx:ASPxButton ID="B52Palatino" runat="server" Text="P" OnClientClick="return Superficie('B52Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D51" runat="server" title="51">
                        <dx:ASPxDockZone ID="DZ51Vestibular" runat="server"><dx:ASPxButton ID="B51Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B51Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ51Distal" runat="server"><dx:ASPxButton ID="B51Distal" runat="server" Text="D" OnClientClick="return Superficie('B51Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ51Oclusal" runat="server"><dx:ASPxButton ID="B51Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B51Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ51Mesial" runat="server"><dx:ASPxButton ID="B51Mesial" runat="server" Text="M" OnClientClick="return Superficie('B51Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ51Palatino" runat="server"><dx:ASPxButton ID="B51Palatino" runat="server" Text="P" OnClientClick="return Superficie('B51Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D61" runat="server" title="61">
                        <dx:ASPxDockZone ID="DZ61Vestibular" runat="server"><dx:ASPxButton ID="B61Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B61Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ61Distal" runat="server"><dx:ASPxButton ID="B61Distal" runat="server" Text="D" OnClientClick="return Superficie('B61Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ61Oclusal" runat="server"><dx:ASPxButton ID="B61Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B61Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ61Mesial" runat="server"><dx:ASPxButton ID="B61Mesial" runat="server" Text="M" OnClientClick="return Superficie('B61Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ61Palatino" runat="server"><dx:ASPxButton ID="B61Palatino" runat="server" Text="P" OnClientClick="return Superficie('B61Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D62" runat="server" title="62">
                        <dx:ASPxDockZone ID="DZ62Vestibular" runat="server"><dx:ASPxButton ID="B62Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B62Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ62Distal" runat="server"><dx:ASPxButton ID="B62Distal" runat="server" Text="D" OnClientClick="return Superficie('B62Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ62Oclusal" runat="server"><dx:ASPxButton ID="B62Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B62Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ62Mesial" runat="server"><dx:ASPxButton ID="B62Mesial" runat="server" Text="M" OnClientClick="return Superficie('B62Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ62Palatino" runat="server"><dx:ASPxButton ID="B62Palatino" runat="server" Text="P" OnClientClick="return Superficie('B62Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D63" runat="server" title="63">
                        <dx:ASPxDockZone ID="DZ63Vestibular" runat="server"><dx:ASPxButton ID="B63Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B63Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ63Distal" runat="server"><dx:ASPxButton ID="B63Distal" runat="server" Text="D" OnClientClick="return Superficie('B63Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ63Oclusal" runat="server"><dx:ASPxButton ID="B63Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B63Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ63Mesial" runat="server"><dx:ASPxButton ID="B63Mesial" runat="server" Text="M" OnClientClick="return Superficie('B63Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ63Palatino" runat="server"><dx:ASPxButton ID="B63Palatino" runat="server" Text="P" OnClientClick="return Superficie('B63Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D64" runat="server" title="64">
                        <dx:ASPxDockZone ID="DZ64Vestibular" runat="server"><dx:ASPxButton ID="B64Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B64Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ64Distal" runat="server"><dx:ASPxButton ID="B64Distal" runat="server" Text="D" OnClientClick="return Superficie('B64Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ64Oclusal" runat="server"><dx:ASPxButton ID="B64Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B64Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ64Mesial" runat="server"><dx:ASPxButton ID="B64Mesial" runat="server" Text="M" OnClientClick="return Superficie('B64Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ64Palatino" runat="server"><dx:ASPxButton ID="B64Palatino" runat="server" Text="P" OnClientClick="return Superficie('B64Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D65" runat="server" title="65">
                        <dx:ASPxDockZone ID="DZ65Vestibular" runat="server"><dx:ASPxButton ID="B65Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B65Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ65Distal" runat="server"><dx:ASPxButton ID="B65Distal" runat="server" Text="D" OnClientClick="return Superficie('B65Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ65Oclusal" runat="server"><dx:ASPxButton ID="B65Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B65Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ65Mesial" runat="server"><dx:ASPxButton ID="B65Mesial" runat="server" Text="M" OnClientClick="return Superficie('B65Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ65Palatino" runat="server"><dx:ASPxButton ID="B65Palatino" runat="server" Text="P" OnClientClick="return Superficie('B65Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D85" runat="server" title="85">
                        <dx:ASPxDockZone ID="DZ85Vestibular" runat="server"><dx:ASPxButton ID="B85Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B85Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ85Distal" runat="server"><dx:ASPxButton ID="B85Distal" runat="server" Text="D" OnClientClick="return Superficie('B85Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ85Oclusal" runat="server"><dx:ASPxButton ID="B85Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B85Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ85Mesial" runat="server"><dx:ASPxButton ID="B85Mesial" runat="server" Text="M" OnClientClick="return Superficie('B85Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ85Palatino" runat="server"><dx:ASPxButton ID="B85Palatino" runat="server" Text="P" OnClientClick="return Superficie('B85Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D84" runat="server" title="84">
                        <dx:ASPxDockZone ID="DZ84Vestibular" runat="server"><dx:ASPxButton ID="B84Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B84Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ84Distal" runat="server"><dx:ASPxButton ID="B84Distal" runat="server" Text="D" OnClientClick="return Superficie('B84Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ84Oclusal" runat="server"><dx:ASPxButton ID="B84Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B84Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ84Mesial" runat="server"><dx:ASPxButton ID="B84Mesial" runat="server" Text="M" OnClientClick="return Superficie('B84Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ84Palatino" runat="server"><dx:ASPxButton ID="B84Palatino" runat="server" Text="P" OnClientClick="return Superficie('B84Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D83" runat="server" title="83">
                        <dx:ASPxDockZone ID="DZ83Vestibular" runat="server"><dx:ASPxButton ID="B83Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B83Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ83Distal" runat="server"><dx:ASPxButton ID="B83Distal" runat="server" Text="D" OnClientClick="return Superficie('B83Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ83Oclusal" runat="server"><dx:ASPxButton ID="B83Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B83Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ83Mesial" runat="server"><dx:ASPxButton ID="B83Mesial" runat="server" Text="M" OnClientClick="return Superficie('B83Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ83Palatino" runat="server"><dx:ASPxButton ID="B83Palatino" runat="server" Text="P" OnClientClick="return Superficie('B83Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D82" runat="server" title="82">
                        <dx:ASPxDockZone ID="DZ82Vestibular" runat="server"><dx:ASPxButton ID="B82Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B82Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ82Distal" runat="server"><dx:ASPxButton ID="B82Distal" runat="server" Text="D" OnClientClick="return Superficie('B82Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ82Oclusal" runat="server"><dx:ASPxButton ID="B82Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B82Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ82Mesial" runat="server"><dx:ASPxButton ID="B82Mesial" runat="server" Text="M" OnClientClick="return Superficie('B82Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ82Palatino" runat="server"><dx:ASPxButton ID="B82Palatino" runat="server" Text="P" OnClientClick="return Superficie('B82Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D81" runat="server" title="81">
                        <dx:ASPxDockZone ID="DZ81Vestibular" runat="server"><dx:ASPxButton ID="B81Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B81Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ81Distal" runat="server"><dx:ASPxButton ID="B81Distal" runat="server" Text="D" OnClientClick="return Superficie('B81Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ81Oclusal" runat="server"><dx:ASPxButton ID="B81Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B81Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ81Mesial" runat="server"><dx:ASPxButton ID="B81Mesial" runat="server" Text="M" OnClientClick="return Superficie('B81Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ81Palatino" runat="server"><dx:ASPxButton ID="B81Palatino" runat="server" Text="P" OnClientClick="return Superficie('B81Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D71" runat="server" title="71">
                        <dx:ASPxDockZone ID="DZ71Vestibular" runat="server"><dx:ASPxButton ID="B71Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B71Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ71Distal" runat="server"><dx:ASPxButton ID="B71Distal" runat="server" Text="D" OnClientClick="return Superficie('B71Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ71Oclusal" runat="server"><dx:ASPxButton ID="B71Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B71Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ71Mesial" runat="server"><dx:ASPxButton ID="B71Mesial" runat="server" Text="M" OnClientClick="return Superficie('B71Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ71Palatino" runat="server"><dx:ASPxButton ID="B71Palatino" runat="server" Text="P" OnClientClick="return Superficie('B71Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D72" runat="server" title="72">
                        <dx:ASPxDockZone ID="DZ72Vestibular" runat="server"><dx:ASPxButton ID="B72Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B72Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ72Distal" runat="server"><dx:ASPxButton ID="B72Distal" runat="server" Text="D" OnClientClick="return Superficie('B72Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ72Oclusal" runat="server"><dx:ASPxButton ID="B72Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B72Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ72Mesial" runat="server"><dx:ASPxButton ID="B72Mesial" runat="server" Text="M" OnClientClick="return Superficie('B72Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ72Palatino" runat="server"><dx:ASPxButton ID="B72Palatino" runat="server" Text="P" OnClientClick="return Superficie('B72Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D73" runat="server" title="73">
                        <dx:ASPxDockZone ID="DZ73Vestibular" runat="server"><dx:ASPxButton ID="B73Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B73Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ73Distal" runat="server"><dx:ASPxButton ID="B73Distal" runat="server" Text="D" OnClientClick="return Superficie('B73Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ73Oclusal" runat="server"><dx:ASPxButton ID="B73Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B73Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ73Mesial" runat="server"><dx:ASPxButton ID="B73Mesial" runat="server" Text="M" OnClientClick="return Superficie('B73Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ73Palatino" runat="server"><dx:ASPxButton ID="B73Palatino" runat="server" Text="P" OnClientClick="return Superficie('B73Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D74" runat="server" title="74">
                        <dx:ASPxDockZone ID="DZ74Vestibular" runat="server"><dx:ASPxButton ID="B74Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B74Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ74Distal" runat="server"><dx:ASPxButton ID="B74Distal" runat="server" Text="D" OnClientClick="return Superficie('B74Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ74Oclusal" runat="server"><dx:ASPxButton ID="B74Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B74Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ74Mesial" runat="server"><dx:ASPxButton ID="B74Mesial" runat="server" Text="M" OnClientClick="return Superficie('B74Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ74Palatino" runat="server"><dx:ASPxButton ID="B74Palatino" runat="server" Text="P" OnClientClick="return Superficie('B74Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D75" runat="server" title="75">
                        <dx:ASPxDockZone ID="DZ75Vestibular" runat="server"><dx:ASPxButton ID="B75Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B75Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ75Distal" runat="server"><dx:ASPxButton ID="B75Distal" runat="server" Text="D" OnClientClick="return Superficie('B75Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ75Oclusal" runat="server"><dx:ASPxButton ID="B75Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B75Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ75Mesial" runat="server"><dx:ASPxButton ID="B75Mesial" runat="server" Text="M" OnClientClick="return Superficie('B75Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ75Palatino" runat="server"><dx:ASPxButton ID="B75Palatino" runat="server" Text="P" OnClientClick="return Superficie('B75Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D48" runat="server" title="48">
                        <dx:ASPxDockZone ID="DZ48Vestibular" runat="server"><dx:ASPxButton ID="B48Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B48Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ48Distal" runat="server"><dx:ASPxButton ID="B48Distal" runat="server" Text="D" OnClientClick="return Superficie('B48Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ48Oclusal" runat="server"><dx:ASPxButton ID="B48Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B48Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ48Mesial" runat="server"><dx:ASPxButton ID="B48Mesial" runat="server" Text="M" OnClientClick="return Superficie('B48Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ48Palatino" runat="server"><dx:ASPxButton ID="B48Palatino" runat="server" Text="P" OnClientClick="return Superficie('B48Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D47" runat="server" title="47">
                        <dx:ASPxDockZone ID="DZ47Vestibular" runat="server"><dx:ASPxButton ID="B47Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B47Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ47Distal" runat="server"><dx:ASPxButton ID="B47Distal" runat="server" Text="D" OnClientClick="return Superficie('B47Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ47Oclusal" runat="server"><dx:ASPxButton ID="B47Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B47Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ47Mesial" runat="server"><dx:ASPxButton ID="B47Mesial" runat="server" Text="M" OnClientClick="return Superficie('B47Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ47Palatino" runat="server"><dx:ASPxButton ID="B47Palatino" runat="server" Text="P" OnClientClick="return Superficie('B47Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D46" runat="server" title="46">
                        <dx:ASPxDockZone ID="DZ46Vestibular" runat="server"><dx:ASPxButton ID="B46Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B46Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ46Distal" runat="server"><dx:ASPxButton ID="B46Distal" runat="server" Text="D" OnClientClick="return Superficie('B46Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ46Oclusal" runat="server"><dx:ASPxButton ID="B46Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B46Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ46Mesial" runat="server"><dx:ASPxButton ID="B46Mesial" runat="server" Text="M" OnClientClick="return Superficie('B46Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ46Palatino" runat="server"><dx:ASPxButton ID="B46Palatino" runat="server" Text="P" OnClientClick="return Superficie('B46Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D45" runat="server" title="45">
                        <dx:ASPxDockZone ID="DZ45Vestibular" runat="server"><dx:ASPxButton ID="B45Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B45Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ45Distal" runat="server"><dx:ASPxButton ID="B45Distal" runat="server" Text="D" OnClientClick="return Superficie('B45Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ45Oclusal" runat="server"><dx:ASPxButton ID="B45Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B45Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ45Mesial" runat="server"><dx:ASPxButton ID="B45Mesial" runat="server" Text="M" OnClientClick="return Superficie('B45Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ45Palatino" runat="server"><dx:ASPxButton ID="B45Palatino" runat="server" Text="P" OnClientClick="return Superficie('B45Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D44" runat="server" title="44">
                        <dx:ASPxDockZone ID="DZ44Vestibular" runat="server"><dx:ASPxButton ID="B44Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B44Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ44Distal" runat="server"><dx:ASPxButton ID="B44Distal" runat="server" Text="D" OnClientClick="return Superficie('B44Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ44Oclusal" runat="server"><dx:ASPxButton ID="B44Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B44Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ44Mesial" runat="server"><dx:ASPxButton ID="B44Mesial" runat="server" Text="M" OnClientClick="return Superficie('B44Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ44Palatino" runat="server"><dx:ASPxButton ID="B44Palatino" runat="server" Text="P" OnClientClick="return Superficie('B44Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D43" runat="server" title="43">
                        <dx:ASPxDockZone ID="DZ43Vestibular" runat="server"><dx:ASPxButton ID="B43Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B43Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ43Distal" runat="server"><dx:ASPxButton ID="B43Distal" runat="server" Text="D" OnClientClick="return Superficie('B43Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ43Oclusal" runat="server"><dx:ASPxButton ID="B43Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B43Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ43Mesial" runat="server"><dx:ASPxButton ID="B43Mesial" runat="server" Text="M" OnClientClick="return Superficie('B43Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ43Palatino" runat="server"><dx:ASPxButton ID="B43Palatino" runat="server" Text="P" OnClientClick="return Superficie('B43Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D42" runat="server" title="42">
                        <dx:ASPxDockZone ID="DZ42Vestibular" runat="server"><dx:ASPxButton ID="B42Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B42Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ42Distal" runat="server"><dx:ASPxButton ID="B42Distal" runat="server" Text="D" OnClientClick="return Superficie('B42Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ42Oclusal" runat="server"><dx:ASPxButton ID="B42Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B42Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ42Mesial" runat="server"><dx:ASPxButton ID="B42Mesial" runat="server" Text="M" OnClientClick="return Superficie('B42Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ42Palatino" runat="server"><dx:ASPxButton ID="B42Palatino" runat="server" Text="P" OnClientClick="return Superficie('B42Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D41" runat="server" title="41">
                        <dx:ASPxDockZone ID="DZ41Vestibular" runat="server"><dx:ASPxButton ID="B41Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B41Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ41Distal" runat="server"><dx:ASPxButton ID="B41Distal" runat="server" Text="D" OnClientClick="return Superficie('B41Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ41Oclusal" runat="server"><dx:ASPxButton ID="B41Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B41Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ41Mesial" runat="server"><dx:ASPxButton ID="B41Mesial" runat="server" Text="M" OnClientClick="return Superficie('B41Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ41Palatino" runat="server"><dx:ASPxButton ID="B41Palatino" runat="server" Text="P" OnClientClick="return Superficie('B41Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D31" runat="server" title="31">
                        <dx:ASPxDockZone ID="DZ31Vestibular" runat="server"><dx:ASPxButton ID="B31Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B31Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ31Distal" runat="server"><dx:ASPxButton ID="B31Distal" runat="server" Text="D" OnClientClick="return Superficie('B31Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ31Oclusal" runat="server"><dx:ASPxButton ID="B31Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B31Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ31Mesial" runat="server"><dx:ASPxButton ID="B31Mesial" runat="server" Text="M" OnClientClick="return Superficie('B31Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ31Palatino" runat="server"><dx:ASPxButton ID="B31Palatino" runat="server" Text="P" OnClientClick="return Superficie('B31Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D32" runat="server" title="32">
                        <dx:ASPxDockZone ID="DZ32Vestibular" runat="server"><dx:ASPxButton ID="B32Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B32Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ32Distal" runat="server"><dx:ASPxButton ID="B32Distal" runat="server" Text="D" OnClientClick="return Superficie('B32Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ32Oclusal" runat="server"><dx:ASPxButton ID="B32Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B32Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ32Mesial" runat="server"><dx:ASPxButton ID="B32Mesial" runat="server" Text="M" OnClientClick="return Superficie('B32Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ32Palatino" runat="server"><dx:ASPxButton ID="B32Palatino" runat="server" Text="P" OnClientClick="return Superficie('B32Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D33" runat="server" title="33">
                        <dx:ASPxDockZone ID="DZ33Vestibular" runat="server"><dx:ASPxButton ID="B33Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B33Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ33Distal" runat="server"><dx:ASPxButton ID="B33Distal" runat="server" Text="D" OnClientClick="return Superficie('B33Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ33Oclusal" runat="server"><dx:ASPxButton ID="B33Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B33Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ33Mesial" runat="server"><dx:ASPxButton ID="B33Mesial" runat="server" Text="M" OnClientClick="return Superficie('B33Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ33Palatino" runat="server"><dx:ASPxButton ID="B33Palatino" runat="server" Text="P" OnClientClick="return Superficie('B33Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D34" runat="server" title="34">
                        <dx:ASPxDockZone ID="DZ34Vestibular" runat="server"><dx:ASPxButton ID="B34Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B34Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ34Distal" runat="server"><dx:ASPxButton ID="B34Distal" runat="server" Text="D" OnClientClick="return Superficie('B34Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ34Oclusal" runat="server"><dx:ASPxButton ID="B34Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B34Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ34Mesial" runat="server"><dx:ASPxButton ID="B34Mesial" runat="server" Text="M" OnClientClick="return Superficie('B34Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ34Palatino" runat="server"><dx:ASPxButton ID="B34Palatino" runat="server" Text="P" OnClientClick="return Superficie('B34Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D35" runat="server" title="35">
                        <dx:ASPxDockZone ID="DZ35Vestibular" runat="server"><dx:ASPxButton ID="B35Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B35Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ35Distal" runat="server"><dx:ASPxButton ID="B35Distal" runat="server" Text="D" OnClientClick="return Superficie('B35Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ35Oclusal" runat="server"><dx:ASPxButton ID="B35Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B35Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ35Mesial" runat="server"><dx:ASPxButton ID="B35Mesial" runat="server" Text="M" OnClientClick="return Superficie('B35Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ35Palatino" runat="server"><dx:ASPxButton ID="B35Palatino" runat="server" Text="P" OnClientClick="return Superficie('B35Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D36" runat="server" title="36">
                        <dx:ASPxDockZone ID="DZ36Vestibular" runat="server"><dx:ASPxButton ID="B36Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B36Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ36Distal" runat="server"><dx:ASPxButton ID="B36Distal" runat="server" Text="D" OnClientClick="return Superficie('B36Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ36Oclusal" runat="server"><dx:ASPxButton ID="B36Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B36Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ36Mesial" runat="server"><dx:ASPxButton ID="B36Mesial" runat="server" Text="M" OnClientClick="return Superficie('B36Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ36Palatino" runat="server"><dx:ASPxButton ID="B36Palatino" runat="server" Text="P" OnClientClick="return Superficie('B36Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D37" runat="server" title="37">
                        <dx:ASPxDockZone ID="DZ37Vestibular" runat="server"><dx:ASPxButton ID="B37Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B37Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ37Distal" runat="server"><dx:ASPxButton ID="B37Distal" runat="server" Text="D" OnClientClick="return Superficie('B37Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ37Oclusal" runat="server"><dx:ASPxButton ID="B37Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B37Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ37Mesial" runat="server"><dx:ASPxButton ID="B37Mesial" runat="server" Text="M" OnClientClick="return Superficie('B37Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ37Palatino" runat="server"><dx:ASPxButton ID="B37Palatino" runat="server" Text="P" OnClientClick="return Superficie('B37Palatino');" /></dx:ASPxDockZone>
                    </div>
                    <div id="D38" runat="server" title="38">
                        <dx:ASPxDockZone ID="DZ38Vestibular" runat="server"><dx:ASPxButton ID="B38Vestibular" runat="server" Text="V" OnClientClick="return Superficie('B38Vestibular');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ38Distal" runat="server"><dx:ASPxButton ID="B38Distal" runat="server" Text="D" OnClientClick="return Superficie('B38Distal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ38Oclusal" runat="server"><dx:ASPxButton ID="B38Oclusal" runat="server" Text="O" OnClientClick="return Superficie('B38Oclusal');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ38Mesial" runat="server"><dx:ASPxButton ID="B38Mesial" runat="server" Text="M" OnClientClick="return Superficie('B38Mesial');" /></dx:ASPxDockZone>
                        <dx:ASPxDockZone ID="DZ38Palatino" runat="server"><dx:ASPxButton ID="B38Palatino" runat="server" Text="P" OnClientClick="return Superficie('B38Palatino');" /></dx:ASPxDockZone>
                    </div>
                </dx:ASPxFormLayout>
                <dx:ASPxPopupMenu ID="PopupMenu" runat="server" OnItemClick="PopupMenu_ItemClick">
                    <Items>
                        <dx:MenuItem Name="Caries" Text="Caries" />
                        <dx:MenuItem Name="ObturacionConAmalgama" Text="Obturación con amalgama" />
                        <dx:MenuItem Name="ObturacionConResina" Text="Obturación con resina" />
                        <dx:MenuItem Name="Nucleo" Text="Núcleo" />
                        <dx:MenuItem Name="Desgastado" Text="Facetas de desgaste" />
                        <dx:MenuItem Name="SuperficieSellada" Text="Superficie sellada" />
                        <dx:MenuItem Name="SellanteIndicado" Text="Sellante indicado" />
                        <dx:MenuItem Name="Sellante" Text="Sellante" />
                        <dx:MenuItem Name="RetraccionGingival" Text="Retracción gingival" />
                        <dx:MenuItem Name="Sano" Text="Diente sano" />
                        <dx:MenuItem Name="Ausente" Text="Diente ausente" />
                        <dx:MenuItem Name="SinErupcionarFaltante" Text="Sin erupcionar / faltante" />
                        <dx:MenuItem Name="CoronaAdaptada" Text="Corona adaptada" />
                        <dx:MenuItem Name="CoronaDesaptada" Text="Corona desadaptada" />
                        <dx:MenuItem Name="DienteFracturado" Text="Diente fracturado" />
                        <dx:MenuItem Name="DienteRotado" Text="Diente rotado" />
                        <dx:MenuItem Name="DestruccionCoronalCompleta" Text="Destrucción coronal completa" />
                        <dx:MenuItem Name="EndodonciaARealizar" Text="Endodoncia a realizar" />
                        <dx:MenuItem Name="EndodonciaRealizada" Text="Endodoncia realizada" />
                        <dx:MenuItem Name="ExtraccionIndicada" Text="Extracción indicada" />
                    </Items>
                </dx:ASPxPopupMenu>
                <dx:ASPxFormLayout ID="FLGrid" runat="server">
                    <dx:ASPxGridView ID="GVOdonto" runat="server" DataSourceID="FBOdonto" KeyFieldName="ODONTOGRAMAID">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="DIENTE" Caption="Diente" />
                            <dx:GridViewDataTextColumn FieldName="SUPERFICIE" Caption="Superficie" />
                            <dx:GridViewDataComboBoxColumn FieldName="NOVEDADID" Caption="Hallazgo">
                                <PropertiesComboBox DataSourceID="FBNovedad" TextField="DESCRIPCION" ValueField="NOVEDADID" />
                            </dx:GridViewDataComboBoxColumn>
                            <dx:GridViewDataTextColumn FieldName="FECHA" Caption="Fecha" />
                            <dx:GridViewDataTextColumn FieldName="HORA" Caption="Hora" />
                        </Columns>
                    </dx:ASPxGridView>
                </dx:ASPxFormLayout>
                <dx:ASPxButton ID="Boton" runat="server" Text="Recargar" OnClick="Boton_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <asp:SqlDataSource ID="FBOdonto" runat="server" OnSelected="FBOdonto_Selected" OnInserted="FBOdonto_Inserted" OnUpdating="FBOdonto_Updating" OnUpdated="FBOdonto_Updated" OnDeleting="FBOdonto_Deleting" OnDeleted="FBOdonto_Deleted">
        <SelectParameters>
            <asp:Parameter Name="HISTORIAID" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="FBNovedad" runat="server" />
    <asp:SqlDataSource ID="FBData" runat="server" />
</asp:Content>
