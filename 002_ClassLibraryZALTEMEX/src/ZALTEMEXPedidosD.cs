/*
 * Builds, stores and posts sales order headers in the KARDEX table of a Firebird database, taking
 * the company, branch and user context from the ASP.NET session. An instance gets its document
 * number when it is constructed. The caller fills the header properties and calls one of the
 * InsertaPedido overloads, which returns the new KARDEXID; later, Actualizapedido edits that row
 * by id. AsentarPedido runs a chain of checks and then stamps the posting date, while the listing
 * methods only return SQL text for the caller to execute. Failures are reported through
 * Session["Error"] rather than thrown, so callers read that key after each call.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Web;
using FirebirdSql.Data;
using FirebirdSql.Data.FirebirdClient;


namespace ClassLibraryZALTEMEX
{
 /// <summary>
 /// Each instance describes one order and is tied to the current HTTP request: the constructor,
 /// Centro, Area, Sucursal and most methods read HttpContext.Current.Session, so they need a live
 /// request with a session.
 /// </summary>
 public class ZALTEMEXPedidosD
    {
        /// <summary>
        /// Document type and prefix for every order this instance writes. The constructor sets them
        /// to "PV" and "00", and the INSERT, the KARDEXID lookup and the consecutive update all use
        /// this pair together with numero.
        /// </summary>
        private String codcomp;
        private String codprefijo;
        /// <summary>
        /// Order number taken at construction; the Numero setter can replace it before inserting. A
        /// number already stored makes the INSERT fail, and InsertaPedido recognises that failure
        /// by the KDXNUMERO index name in the exception text.
        /// </summary>
        private string numero;
        private string cliente;
        private int centro;
        private int area;
        private int sucursal;
        private string observaciones;
        private string fecha;
        private string usuario;
        private string formapago;
        private string periodo;
        private string vendedor;
        private string fechaentrega;
        private string plazodias;
        private string fechavence;

        /// <summary>
        /// Needs Session["TNSBD_Conexion"] to be set; a missing key gives null, and calling
        /// ToString on it throws. Only the first InsertaPedido overload later calls
        /// ZALTEMEX_ActConsecutivo for the number fetched here.
        /// </summary>
        public ZALTEMEXPedidosD() //construictor
        {
            codcomp = "PV";
            codprefijo = "00";
            numero = TNSBD.ZALTEMEX_consecutivo(codcomp, codprefijo, HttpContext.Current.Session["TNSBD_Conexion"].ToString());
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling quotes, e.g. it's becomes
        /// it''s. Null becomes an empty string, so a null property is written as '' rather than
        /// NULL.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        //***********MÉTODOS SET Y GET**************************************
        public String Codcomp
        {
            get { return codcomp; }
            set { codcomp = value; }
        }

        public String Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        public String Cliente
        {
            get { return cliente; }
            set { cliente = value; }
        }

        /// <summary>
        /// Ignores the centro field that the setter writes. Each read looks up the user's
        /// GFVCENTRO&lt;UserId&gt; variable, maps it through CENTROS (NRO to CENID) and falls back
        /// to 1 when the result is empty. Because the INSERT text reads this property, the lookups
        /// run on every insert, and a non-numeric result makes Convert.ToInt32 throw before the
        /// insert's try block.
        /// </summary>
        public Int32 Centro 
        {
            get
            {
             String vTercero = "";
             vTercero = TNSBD2.ZALTEMEX_LeeVar("GFVCENTRO" + HttpContext.Current.Session["UserId"].ToString(), HttpContext.Current.Session["ConexionPedidos"].ToString());
             vTercero = TNSBD.ZALTEMEX_Lockup(vTercero, "CENTROS", "NRO", "CENID", HttpContext.Current.Session["ConexionPedidos"].ToString());

                if (vTercero == "") 
              {
                vTercero = "1";
              }
                return Convert.ToInt32(vTercero);
            }
             set {centro = value;}
        }

        /// <summary>
        /// Same pattern as Centro, using the GFVAREAADMITIVA&lt;UserId&gt; variable mapped through
        /// AREAD (CODAREAD to AREADID). The area field written by the setter is never read, and an
        /// empty lookup yields 1.
        /// </summary>
        public Int32 Area
        {
            get
            {
                string valor = "";
                valor = (TNSBD2.ZALTEMEX_LeeVar("GFVAREAADMITIVA" + HttpContext.Current.Session["UserId"].ToString(), HttpContext.Current.Session["ConexionPedidos"].ToString()));
                valor = TNSBD.ZALTEMEX_Lockup(valor, "AREAD", "CODAREAD", "AREADID", HttpContext.Current.Session["ConexionPedidos"].ToString());
                if (valor == "")
                {
                    valor = "1";
                }
                return Convert.ToInt32(valor);
            }
            set { area = value; }
        }


        /// <summary>
        /// Reads Session["Sucid"] on every access instead of the sucursal field; e.g. "" gives 1
        /// and "3" gives 3, while a missing key throws on ToString.
        /// </summary>
        public Int32 Sucursal
        {
            get
            {
                string valor = "";
                valor = (HttpContext.Current.Session["Sucid"].ToString());
                if (valor == "")
                {
                    valor = "1";
                }
                return Convert.ToInt32(valor);
            }
            set { sucursal = value; }
        }
        public String Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }
        public String Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        public String Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }
        public String FormaPago
        {
            get { return formapago; }
            set { formapago = value; }
        }
        public String Periodo
        {
            get { return periodo; }
            set { periodo = value; }
        }
        public String Vendedor
        {
            get { return vendedor; }
            set { vendedor = value; }
        }
        public String FechaEntrega
        {
            get { return fechaentrega; }
            set { fechaentrega = value; }
        }
        public String PlazoDias
        {
            get { return plazodias; }
            set { plazodias = value; }
        }
        public String FechaVence
        {
            get { return fechavence; }
            set { fechavence = value; }
        }

        //************* METODOS INSERT, UPDATE, DELETE***************************************************** 

        public String InsertaPedido(string vCadConexion)//************** METODO INSERT *************
        {

            // Because of the '|', this pattern matches either alternative, so any exception whose
            // text contains KDXNUMERO, in any letter case, is reported as a duplicate order
            // number.
            string VerificarRegr = "attempt to store duplicate value (visible to active transactions) in unique index KDXNUMERO|KDXNUMERO";
            string sql = "";
            string sql2 = "";
            string Vkardexid = "";
            string Vcliente1 = "";
            string Vfechaent1 = "";
            string Vfechaent2 = "";
            string Vplazodias1 = "";
            string Vplaozodias2 = "";
            string Vfechavence1 = "";
            string Vfechavence2 = "";

            // This overload opens its own connection from the connection string, and the finally
            // block closes and disposes it.
            FbConnection cone = new FbConnection(vCadConexion);
            // Optional columns are added as matching pairs, one string for the column list and one
            // for the values, so both stay aligned. A null FechaEntrega also passes this test and
            // is written as an empty quoted value.
            if (FechaEntrega != "")
            {
                Vfechaent1 = ",FECHAENT";
                Vfechaent2 = ",'" + SqlTexto(FechaEntrega) + "'";
            }

            // PLAZODIAS, and FECVENCE when it has a value, are written only for the "CR" payment
            // form; any other form leaves both columns out. Example: FechaEntrega set, FormaPago
            // "CR" and FechaVence empty give columns ending in BCOID,FECHAENT, PLAZODIAS, plus two
            // extra quoted values.
            if (FormaPago == "CR")
            {
                Vplazodias1 = ", PLAZODIAS";
                Vplaozodias2 = ",'" + SqlTexto(PlazoDias) + "'";
                if (FechaVence != "")
                {
                    Vfechavence1 = ",FECVENCE";
                    Vfechavence2 = ",'" + SqlTexto(FechaVence) + "'";
                }                 
            }

            // DESPACHAR_A gets the EMPRESA value from TERCEROSSELF, looked up by the customer's
            // TERID. When that lookup returns empty, the raw Cliente value is used instead.
            Vcliente1 = TNSBD2.ZALTEMEX_Lockup(Convert.ToString(this.Cliente), "TERCEROSSELF", "TERID", "EMPRESA", vCadConexion);
            if (Vcliente1=="")
            { Vcliente1 = Convert.ToString(this.Cliente); }

            // CENID, AREADID and SUCID are concatenated unquoted because the properties return
            // integers, and BCOID is always the literal 1.
            sql = "INSERT INTO KARDEX (CODCOMP,CODPREFIJO,NUMERO,FECHA,OBSERV,PERIODO,CENID,AREADID,SUCID,CLIENTE,VENDEDOR,FORMAPAGO,DESPACHAR_A,BCOID" + Vfechaent1 + Vplazodias1 + Vfechavence1 + ") VALUES('" + SqlTexto(Codcomp) + "','" + SqlTexto(this.codprefijo)  + "','" + SqlTexto(Numero) + "','" + SqlTexto(this.Fecha) + "','" + SqlTexto(this.Observaciones) + "','" + SqlTexto(this.Periodo) + "'," + this.Centro + "," + this.Area + "," + this.Sucursal + ",'" + SqlTexto(this.Cliente) + "','" + SqlTexto(this.Vendedor) + "','" + SqlTexto(FormaPago) + "','" + SqlTexto(Vcliente1)  + "', 1 " + Vfechaent2 + Vplaozodias2 + Vfechavence2 + ")";

            try
            {
                using (FbCommand command = new FbCommand())
                {
                 
                    cone.Open();
                    command.Connection = cone;
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                    // Runs only after the INSERT has succeeded, so a rejected duplicate number
                    // does not advance the consecutive.
                    TNSBD.ZALTEMEX_ActConsecutivo(this.Codcomp, this.codprefijo, this.Numero, vCadConexion);

                    // The new KARDEXID is read back by the CODCOMP, CODPREFIJO and NUMERO triple
                    // just inserted; if no row is found, the method returns an empty string.
                    sql2 = "SELECT KARDEXID FROM KARDEX WHERE CODCOMP='" + SqlTexto(Codcomp) + "' AND CODPREFIJO='" + SqlTexto(this.codprefijo) + "' AND NUMERO='" + SqlTexto(Numero) + "'";
                    command.CommandText = sql2;
                    FbDataReader data = command.ExecuteReader();
                    if (data.Read()) { Vkardexid = data["KARDEXID"].ToString(); }
                    data.Close();
                 
                    // Clearing the key marks success. Callers tell the outcomes apart by this key
                    // and by whether the returned id is empty.
                    HttpContext.Current.Session["Error"] = "";
                    

                }
              
            }
            catch (Exception ex1)
            {

                // Exceptions are not rethrown: the message goes to Session["Error"], and the
                // method returns the id collected so far, which is empty when the INSERT itself
                // failed.
                if (System.Text.RegularExpressions.Regex.IsMatch(ex1.ToString(), VerificarRegr, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    HttpContext.Current.Session["Error"] = "El Número de Pedido Ya existe. " + Codcomp + this.codprefijo + Numero;
                }
                else
                {
                    HttpContext.Current.Session["Error"] = ex1.ToString();
                }
              
            }
            finally
            {
                cone.Close();
                cone.Dispose();


            }
            return Vkardexid;
        }

        /// <summary>
        /// Variant that runs on a command supplied by the caller, whose connection and any
        /// transaction the caller owns; nothing is opened or closed here. Unlike the first
        /// overload, it does not call ZALTEMEX_ActConsecutivo.
        /// </summary>
        public String InsertaPedido(FbCommand Vcommand, string vCadConexion)//************** METODO INSERT DESPACHOS *************
        {

            string VerificarRegr = "attempt to store duplicate value (visible to active transactions) in unique index KDXNUMERO|KDXNUMERO";
            string sql = "";
            string sql2 = "";
            string Vkardexid = "";
            string Vcliente1 = "";
            string Vfechaent1 = "";
            string Vfechaent2 = "";
            string Vplazodias1 = "";
            string Vplaozodias2 = "";
            string Vfechavence1 = "";
            string Vfechavence2 = "";

            if (FechaEntrega != "")
            {
                Vfechaent1 = ",FECHAENT";
                Vfechaent2 = ",'" + SqlTexto(FechaEntrega) + "'";
            }

            if (FormaPago == "CR")
            {
                Vplazodias1 = ", PLAZODIAS";
                Vplaozodias2 = ",'" + SqlTexto(PlazoDias) + "'";
                if (FechaVence != "")
                {
                    Vfechavence1 = ",FECVENCE";
                    Vfechavence2 = ",'" + SqlTexto(FechaVence) + "'";
                }                 
            }

            // The customer lookup goes through the connection string, not through Vcommand.
            Vcliente1 = TNSBD2.ZALTEMEX_Lockup(Convert.ToString(this.Cliente), "TERCEROSSELF", "TERID", "EMPRESA", vCadConexion);
            if (Vcliente1 == "")
            { Vcliente1 = Convert.ToString(this.Cliente); }

            sql = "INSERT INTO KARDEX (CODCOMP,CODPREFIJO,NUMERO,FECHA,OBSERV,PERIODO,CENID,AREADID,SUCID,CLIENTE,VENDEDOR,FORMAPAGO,DESPACHAR_A,BCOID" + Vfechaent1 + Vplazodias1 + Vfechavence1 + ") VALUES('" + SqlTexto(Codcomp) + "','" + SqlTexto(this.codprefijo) + "','" + SqlTexto(Numero) + "','" + SqlTexto(this.Fecha) + "','" + SqlTexto(this.Observaciones) + "','" + SqlTexto(this.Periodo) + "'," + this.Centro + "," + this.Area + "," + this.Sucursal + ",'" + SqlTexto(this.Cliente) + "','" + SqlTexto(this.Vendedor) + "','" + SqlTexto(FormaPago) + "','" + SqlTexto(Vcliente1) + "', 1 " + Vfechaent2 + Vplaozodias2 + Vfechavence2 + ")";

            try
            {
                 // Running on the caller's command means that its Transaction, if one was set,
                 // applies to both the INSERT and the read-back.
                 Vcommand.CommandText = sql;
                 Vcommand.ExecuteNonQuery();

                 sql2 = "SELECT KARDEXID FROM KARDEX WHERE CODCOMP='" + SqlTexto(Codcomp) + "' AND CODPREFIJO='" + SqlTexto(this.codprefijo) + "' AND NUMERO='" + SqlTexto(Numero) + "'";
                 // Vcommand keeps sql2 as its CommandText after this method returns.
                 Vcommand.CommandText = sql2;
                 FbDataReader data = Vcommand.ExecuteReader();
                 if (data.Read()) { Vkardexid = data["KARDEXID"].ToString(); }
                 data.Close();

                 HttpContext.Current.Session["Error"] = "";
                    


            }
            catch (Exception ex1)
            {

                if (System.Text.RegularExpressions.Regex.IsMatch(ex1.ToString(), VerificarRegr, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    HttpContext.Current.Session["Error"] = "El Número de Pedido Ya existe. " + Codcomp + this.codprefijo + Numero;
                }
                else
                {
                    HttpContext.Current.Session["Error"] = ex1.ToString();
                }
              
            }
          
            return Vkardexid;
        }

        /// <summary>
        /// Same as the previous overload, except that the customer lookup goes through
        /// TNSBD.ZALTEMEX_Lockup with the caller's FbConnection, and the duplicate message omits
        /// the order number.
        /// </summary>
        public String InsertaPedido(FbCommand Vcommand, FbConnection vConexion)//************** METODO INSERT *************
        {

            string VerificarRegr = "attempt to store duplicate value (visible to active transactions) in unique index KDXNUMERO|KDXNUMERO";
            string sql = "";
            string sql2 = "";
            string Vkardexid = "";
            string Vcliente1 = "";
            string Vfechaent1 = "";
            string Vfechaent2 = "";
            string Vplazodias1 = "";
            string Vplaozodias2 = "";
            string Vfechavence1 = "";
            string Vfechavence2 = "";

            if (FechaEntrega != "")
            {
                Vfechaent1 = ",FECHAENT";
                Vfechaent2 = ",'" + SqlTexto(FechaEntrega) + "'";
            }

            if (FormaPago == "CR")
            {
                Vplazodias1 = ", PLAZODIAS";
                Vplaozodias2 = ",'" + SqlTexto(PlazoDias) + "'";
                if (FechaVence != "")
                {
                    Vfechavence1 = ",FECVENCE";
                    Vfechavence2 = ",'" + SqlTexto(FechaVence) + "'";
                }                 
            }

            Vcliente1 = TNSBD.ZALTEMEX_Lockup(Convert.ToString(this.Cliente), "TERCEROSSELF", "TERID", "EMPRESA", vConexion);
            if (Vcliente1 == "")
            { Vcliente1 = Convert.ToString(this.Cliente); }

            sql = "INSERT INTO KARDEX (CODCOMP,CODPREFIJO,NUMERO,FECHA,OBSERV,PERIODO,CENID,AREADID,SUCID,CLIENTE,VENDEDOR,FORMAPAGO,DESPACHAR_A,BCOID" + Vfechaent1 + Vplazodias1 + Vfechavence1 + ") VALUES('" + SqlTexto(Codcomp) + "','" + SqlTexto(this.codprefijo) + "','" + SqlTexto(Numero) + "','" + SqlTexto(this.Fecha) + "','" + SqlTexto(this.Observaciones) + "','" + SqlTexto(this.Periodo) + "'," + this.Centro + "," + this.Area + "," + this.Sucursal + ",'" + SqlTexto(this.Cliente) + "','" + SqlTexto(this.Vendedor) + "','" + SqlTexto(FormaPago) + "','" + SqlTexto(Vcliente1) + "', 1 " + Vfechaent2 + Vplaozodias2 + Vfechavence2 + ")";

            try
            {
                 Vcommand.CommandText = sql;
                 Vcommand.ExecuteNonQuery();

                 sql2 = "SELECT KARDEXID FROM KARDEX WHERE CODCOMP='" + SqlTexto(Codcomp) + "' AND CODPREFIJO='" + SqlTexto(this.codprefijo) + "' AND NUMERO='" + SqlTexto(Numero) + "'";
                 Vcommand.CommandText = sql2;
                 FbDataReader data = Vcommand.ExecuteReader();
                 if (data.Read()) { Vkardexid = data["KARDEXID"].ToString(); }
                 data.Close();

                 HttpContext.Current.Session["Error"] = "";
                    


            }
            catch (Exception ex1)
            {

                if (System.Text.RegularExpressions.Regex.IsMatch(ex1.ToString(), VerificarRegr, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    HttpContext.Current.Session["Error"] = "El Número de Pedido Ya existe.";
                }
                else
                {
                    HttpContext.Current.Session["Error"] = ex1.ToString();
                }
              
            }
          
            return Vkardexid;
        }


        /// <summary>
        /// Updates only the customer, payment form and notes, plus the optional delivery, term and
        /// due-date columns, of the row with the given KARDEXID; date, period, seller and
        /// cost-centre columns keep their inserted values. Columns skipped by the conditions keep
        /// their old contents, e.g. switching FormaPago away from "CR" leaves the previous
        /// PLAZODIAS in place.
        /// </summary>
        public void Actualizapedido(string vKardexid, string vCadConexion)//************** METODO UPDATE PARA PEDIDOS *************
        {
            string sql = "";
            string vfechaent = "";
            string vdias = "";
            string vfechavence = "";


            FbConnection cone = new FbConnection(vCadConexion);
            cone.Open();
            if (FechaEntrega != "")
            {
                vfechaent = ", FECHAENT='" + SqlTexto(FechaEntrega) + "' ";
            }
            if (FormaPago == "CR")
            {
                vdias = ", PLAZODIAS='" + SqlTexto(PlazoDias) + "'";
                if (FechaVence != "") { vfechavence = ",FECVENCE='" + SqlTexto(FechaVence) + "' "; }                 
            }
            
            // An id that matches no row updates nothing and still clears Session["Error"].
            sql = "UPDATE KARDEX SET CLIENTE='" + SqlTexto(Cliente) + "',FORMAPAGO='" + SqlTexto(FormaPago) + "',OBSERV='" + SqlTexto(Observaciones) + "' " + vfechaent + vdias + vfechavence + "  WHERE KARDEXID='" + SqlTexto(vKardexid) + "'";

            try
            {
                using (FbCommand command = new FbCommand())
                {
                    command.Connection = cone;
                    command.CommandText = sql;
                    command.ExecuteNonQuery();

                    HttpContext.Current.Session["Error"] = "";
                }
            }
            catch (Exception ex1)
            {

                HttpContext.Current.Session["Error"] = "No se pudo Actualizar Pedido:" + ex1.ToString();
            }
            finally
            {
                cone.Close();
                cone.Dispose();



            }

        }


        //************* METODOS HOJA DE DESPACHO*****************************************************

        public string CPedidosPendientesVendedor(string vCadConexion)//****** CONSULTA SQL *****
        {
            
            // Returns SQL text only; the caller executes it. The seller's identification comes
            // from the per-user variable GVENDEPV<UserId>, and only the user literally named ADMIN
            // sees every seller's orders.
            string Vvendedor = "";
            string Vcondicion = "";

            Vvendedor = TNSBD2.ZALTEMEX_LeeVar("GVENDEPV" + HttpContext.Current.Session["UserId"].ToString(), vCadConexion);
            if (HttpContext.Current.Session["UserId"].ToString() != "ADMIN") 
            { 
                Vcondicion = " and k.fecasentad is null " +
                       "and ven.nit='" + SqlTexto(Vvendedor) + "'"; 
            }

            // Lists unposted "PV" orders (FECASENTAD null), joined twice to terceros, once as
            // customer and once as seller. PEDIDO concatenates type, prefix and number, e.g. PV,
            // 00 and 15 give PV0015.
            string consulta = "SELECT k.kardexid,k.CODCOMP||K.CODPREFIJO||K.NUMERO PEDIDO,t.nit,t.nombre CLIENTE,ven.nombre VENDEDOR,k.FECHA, k.FECASENTAD ASENTADO "+
                              "FROM Kardex k, terceros t,terceros ven "+
			                  "WHERE k.cliente=t.terid AND k.vendedor=ven.terid and k.CODCOMP='PV' " + Vcondicion + "and k.fecasentad is null "+
			                  "ORDER BY codprefijo,numero ";

            return consulta;
        }

        /// <summary>
        /// Builds the order search query. A null argument drops its filter, and an empty pNoPedido
        /// matches every order through LIKE '%%'. There is no FECASENTAD filter, so posted and
        /// unposted orders both appear.
        /// </summary>
        public string CPedidosVendedor(string pNoPedido, string pClienteTerid)//****** CONSULTA SQL *****
        {
            string Vvendedor = "";
            string Vcondicion = "";
            string Vcondicion1 = "";
            string Vcondicion2 = "";

            Vvendedor = TNSBD2.ZALTEMEX_LeeVar("GVENDEPV" + HttpContext.Current.Session["UserId"].ToString(), HttpContext.Current.Session["ConexionPedidos"].ToString());
            // Searches prefix and number together as one string, so 15 matches 0015 and also 0150.
            if (pNoPedido != null) { Vcondicion1 = " and K.CODPREFIJO||K.NUMERO like '%" + SqlTexto(pNoPedido) + "%' "; }
            if (pClienteTerid != null) { Vcondicion2 = " and t.terid='" + SqlTexto(pClienteTerid) + "'"; }
            if (HttpContext.Current.Session["UserId"].ToString() != "ADMIN") { Vcondicion = " and ven.nit='" + SqlTexto(Vvendedor) + "'"; }

            string consulta = "SELECT k.kardexid,k.CODCOMP||K.CODPREFIJO||K.NUMERO PEDIDO,t.nit,t.nombre CLIENTE,ven.nombre VENDEDOR, k.FECHA, k.FECASENTAD ASENTADO "+
                              "FROM Kardex k, terceros t,terceros ven "+
			                  "WHERE k.cliente=t.terid AND k.vendedor=ven.terid and k.CODCOMP='PV' " + Vcondicion+Vcondicion2+Vcondicion1 + 
			                  "ORDER BY codprefijo,numero ";

            return consulta;
        } 

        /// <summary>
        /// Posts an order by writing today's date to FECASENTAD after a fixed sequence of checks:
        /// permission "627", ValidarkdxGrupArt, not already posted, allowed prefix, period not
        /// blocked, at least one detail line, ZaltemexValidaInactivo and, when enabled, the
        /// customer's credit limit. Each failed check stops the sequence before the UPDATE, so
        /// later checks and the write never run. An empty vKardexid skips everything.
        /// </summary>
        public Boolean AsentarPedido(string vKardexid,string vCadConexion)//****** CONSULTA SQL *****
        {
             string consulta = "";
             string Vfecasentad = "";
             string Vprefijo = "";
             string Vperiodo = "";
             string Periodo_ID_Actual = "00";
             string vCliente = "";
             Double vMaxCredcxc;
             Double VmaxCreddias;
             Double vTotal = 0;
             Double vApertado;

             // Cleared first, so that any message left in Session["Error"] after this call comes
             // from this call or from the checks it runs.
             HttpContext.Current.Session["Error"] = "";

             if (vKardexid!="")
             { 
                 
                 // The branch's PERBLOQINV value is compared with the order's period further down.
                 Periodo_ID_Actual = TNSBD.ZALTEMEX_Lockup(HttpContext.Current.Session["Sucid"].ToString(), "SUCURSAL", "SUCID", "PERBLOQINV", vCadConexion);

                 if (!TNSBD.ZALTEMEX_permisos("627", vCadConexion)) 
                 {
                     return false;
                 } 

                 if (ZaltemexGlobalF.ValidarkdxGrupArt(vKardexid, vCadConexion)) 
                 {
                     return false;
                 }

                 FbConnection cone = new FbConnection(vCadConexion);
                 cone.Open();
                 FbCommand cmd = new FbCommand();
                 cmd.Connection = cone;

                 //********** Verifica si el pedido ya esta asentado ***********

                 consulta = "SELECT K.FECASENTAD,K.PERIODO,K.CODPREFIJO,K.TOTAL,K.CLIENTE,K.APARTADO,T.MAXCREDCXC,T.MAXCREDDIAS FROM kardex k INNER JOIN TERCEROS T ON(K.CLIENTE=T.TERID) WHERE kardexid='" + SqlTexto(vKardexid) + "'";
                 cmd.CommandText = consulta;
                 FbDataReader data = cmd.ExecuteReader();
                
                 if (data.Read())
                  {

                    Vfecasentad = data["FECASENTAD"].ToString();
                    Vprefijo = data["CODPREFIJO"].ToString();
                    Vperiodo = data["PERIODO"].ToString();
                    vMaxCredcxc=ZALTEMEX_Lib.ZALTEMEX_Double(data["MAXCREDCXC"].ToString());
                    VmaxCreddias = ZALTEMEX_Lib.ZALTEMEX_Double(data["MAXCREDDIAS"].ToString());
                    vTotal = ZALTEMEX_Lib.ZALTEMEX_Double(data["TOTAL"].ToString());
                    vCliente = data["CLIENTE"].ToString();
                    vApertado = ZALTEMEX_Lib.ZALTEMEX_Double(data["APARTADO"].ToString());

                  }
                 data.Close();


                 // A non-empty FECASENTAD means the order was already posted, and posting it again
                 // is refused.
                 if (Vfecasentad != "")
                  {
                      cone.Close();
                      cone.Dispose();
                      HttpContext.Current.Session["Error"] = "Pedido ya se Encuentra Asentado!!!";
                      return false;
                  }

                 //Prefijos Permitidos al Usuario
                 if (TNSBD.ZALTEMEX_Lockup("GAD_PREFPR_" + HttpContext.Current.Session["UserId"].ToString(), "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "")
                 {
                     // The system-wide prefix check runs only when the user has no
                     // GAD_PREFPR_<UserId> entry in VARIOS; a user with any value there skips it.
                     if (!TNSBD.PrefijoPermitidoSistema(Vprefijo, vCadConexion))
                     {
                         cone.Close();
                         cone.Dispose();
                         HttpContext.Current.Session["Error"] = "Prefijo No permitido Para el usuario por el Sistema!!!";
                         return false; 
                     }
                       
                 }
                 //Fin Prefijos Permitidos

                 //***********Verifica que Periodo Sea Menor al Minimo Periodo permitido para Movimientos***********
                
                if (ZALTEMEX_Lib.ZALTEMEX_Double(Vperiodo) < ZALTEMEX_Lib.ZALTEMEX_Double(Periodo_ID_Actual))
                   {
                    // Periods are compared as numbers: e.g. order period 3 against a PERBLOQINV of
                    // 5 is refused, while 5 or higher passes.
                    cone.Close();
                    cone.Dispose();
                    HttpContext.Current.Session["Error"] = "Periodo bloqueado. No puede asentar el Pedido de Venta!!!";
                    return false;
                   }

                //********Confirma si el Pedido Contiene detalle ****************
                consulta = "Select dekardexid from dekardex where kardexid='" + SqlTexto(vKardexid) + "'";
                // An order without any DEKARDEX line is refused; only the existence of a line is
                // checked, not its quantities or amounts.
                cmd.CommandText = consulta;
                data = cmd.ExecuteReader();
                if (!data.Read())
                {
                    data.Close();
                    cone.Close();
                    cone.Dispose();
                    HttpContext.Current.Session["Error"] = "El Pedido no tiene detalle. No lo puede asentar!!!";
                    return false;
                }
                data.Close();

                // ZaltemexValidaInactivo receives the order id, and a result of true stops the
                // posting.
                if (ZaltemexGlobalF.ZaltemexValidaInactivo(vKardexid, vCadConexion))  { cone.Close(); cone.Dispose(); return false; }

                    //*** Evalua el Cupo para el asentado del pedido
                    if (TNSBD.ZALTEMEX_Lockup("GCONTROLMAXPEDIDO", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                    {
                        // The credit check runs only when the VARIOS variable GCONTROLMAXPEDIDO is
                        // exactly "S", and it receives the order's TOTAL as read above.
                        if (!TNSBD.ZaltemexCupoCartera(vCliente, vTotal, vCadConexion))
                        {
                            cone.Close();
                            cone.Dispose();
                            return false;
                        }
                    }



                    //******* ASIGNACION DE LA FECHA DE ASENTADO ********
                    try
                    {
                        // Uses today's date from the server clock, not the order's FECHA. In a
                        // .NET custom format, '/' is replaced by the current culture's date
                        // separator.
                        consulta = "UPDATE KARDEX SET FECASENTAD= '" + System.DateTime.Today.ToString("MM/dd/yyyy") + "' WHERE KARDEXID='" + SqlTexto(vKardexid) + "'";
                      
                        cmd.CommandText = consulta;
                        cmd.ExecuteNonQuery();
                        return true;

                    }
                    catch (Exception ex1)
                    {

                        HttpContext.Current.Session["Error"] = "Ocurrio un problema al asentar Pedido " +ex1.ToString();
                        return false;
                    }
                    finally
                    {
                        // Closes the connection whether the UPDATE succeeds or fails.
                        cone.Close();
                        cone.Dispose();

                    }
            }
             return false;
           
        }


        /// <summary>
        /// Returns SQL for posted "PV" orders of the session's branch that still have quantity
        /// pending. Lines that have a DEKARDEXSELF row with a PEDIDOID are excluded before summing.
        /// </summary>
        public string cPedidosSinDespachar(string vCadConexion)//*****consula de los Pedidos que no se han Despachos*****
        {
            string Vvendedor = "";
            string Vcondicion = "";


            Vvendedor = TNSBD2.ZALTEMEX_LeeVar("GVENDEPV" + HttpContext.Current.Session["UserId"].ToString(), vCadConexion);
            if (HttpContext.Current.Session["UserId"].ToString() != "ADMIN") { Vcondicion = " and v.nit='" + SqlTexto(Vvendedor) + "'"; }
            
          
            // Grouping by the first five columns sums the lines per order. The HAVING clause keeps
            // an order while SUM(CANLISTA) exceeds SUM(REMTOTFAC): e.g. CANLISTA 10 and REMTOTFAC
            // 4 give 6 and the order stays listed, while 10 and 10 give 0 and it drops out. Sucid
            // is inserted unquoted, as a number.
            string consulta = "SELECT k.kardexid,t.nombre CLIENTE,(codcomp||codprefijo||numero) PEDIDO,k.fecha, k.fecasentad ASENTADO,SUM(dk.canmat)CANMAT,SUM(dk.remtotfac) REMTOTFAC,SUM(dk.CANLISTA) CANLISTA FROM kardex k , dekardex dk LEFT JOIN dekardexself dks  ON dk.dekardexid = dks.dekardexid, terceros t ,terceros v WHERE k.cliente = t.terid AND k.sucid =" + this.Sucursal + " AND k.vendedor=v.terid AND k.fecasentad IS NOT NULL AND k.kardexid = dk.kardexid  AND dks.pedidoid is null AND k.codcomp = 'PV' " + Vcondicion+ " group by 1,2,3,4,5 having (SUM(dk.canlista)-SUM(dk.remtotfac))>0 ORDER BY 1";

            return consulta;
        }

    }

   

}
