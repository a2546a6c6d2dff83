/*
 * Models sale documents, their line items, accounting documents and receipts, and builds the SQL
 * text for reports. Kardex fills in the default prefix, centre, area and branch from session
 * values and stored settings each time those properties are read. Dekardex prices one line in a
 * fixed order: build it with the constructor, call IniciarValores to load the VAT rate and compute
 * the prices, then call InsertaDekardex to write the row. EliminaDekardex removes a row, and both
 * writes call ZaltemexGlobalF.ZALTEMEX_Calvalores for the header afterwards. The report methods
 * only return SQL strings, most of them limited to the branch in Session["Sucid"], and execute
 * nothing.
 */
using System;
using System.Linq;
using System.Web;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace ClassLibraryZALTEMEX
{
    /// <summary>
    /// Serves only as an outer container. Every model below is a public nested class, so callers
    /// name them as ZALTEMEXModelos.Kardex, ZALTEMEXModelos.Dekardex and so on, and the empty
    /// constructor sets no state.
    /// </summary>
    public class ZALTEMEXModelos
    {

        public ZALTEMEXModelos()
        { 
        }

       //Clases

        #region Clase Kardex

        public class Kardex
        {
            //Propiedades
            public int kardexid;
            /// <summary>
            /// Header fields are public and are also wrapped by properties. For Codprefijo, Centro,
            /// Area and Sucursal, the getter computes a value from the session and stored settings
            /// on each read instead of returning the field. Reading the field and reading the
            /// property therefore give separate values. The other properties simply pass the field
            /// through.
            /// </summary>
            public string codcomp;
            public string codprefijo;
            public string numero;
            public int cliente;
            public int centro;
            public int area;
            public int sucursal;
            public string observaciones;
            public string fecha;
            public string usuario;
            public string formapago;
            public string periodo;
            public string vendedor;
            public string fechaentrega;
            public string plazodias;
            public string fechavence;

            //Constructores
            public Kardex()
            {
            //void
            }
            
            //Métodos Set/Get
            public string Codcomp
            {
                get { return codcomp; }
                set { codcomp = value; }
            }
            public string Codprefijo
            {
                // Looks up the user's prefix in two steps. It first reads the setting keyed
                // "GPREFIJOPV" plus the session UserId, and only if that is empty does it read the
                // one keyed "GAD_PREFSI_" plus the same UserId. If both are empty, the result is
                // an empty string. Session["UserId"] must be present, because ToString on a
                // missing entry throws NullReferenceException before any lookup runs.
                get {
                    string XCASCAR = "";
                    XCASCAR = TNSBD.ZALTEMEX_LeeVar("GPREFIJOPV" + HttpContext.Current.Session["UserId"].ToString());
                    if (XCASCAR == "")
                    {
                        XCASCAR=TNSBD.ZALTEMEX_LeeVar("GAD_PREFSI_" + HttpContext.Current.Session["UserId"].ToString());    
                          if (XCASCAR == "")
                        {
                            XCASCAR = "";
                        }
                    }
                return XCASCAR;
                }
                set { codprefijo = value; }
            }
            public string Numero
            {
                get { return numero; }
                set { numero = value; }
            }
            public int Cliente
            {
                get { return cliente; }
                set { cliente = value; }
            }
            public int Centro
            {
                // Reads the user's centre setting (key "GFVCENTRO" plus UserId) and passes it to
                // ZALTEMEX_Lockup with table CENTROS, column NRO and result column CENID. An empty
                // result falls back to "1", so with no setting the property returns centre 1. A
                // non-numeric result makes Convert.ToInt32 throw FormatException. Both calls run
                // on every read, so repeated access repeats them.
                get {
                    string XCASCAR="";
                    XCASCAR = TNSBD.ZALTEMEX_LeeVar("GFVCENTRO" + HttpContext.Current.Session["UserId"].ToString());
                    XCASCAR = TNSBD.ZALTEMEX_Lockup(XCASCAR,"CENTROS", "NRO", "CENID");
                    if (XCASCAR == "")
                    {
                        XCASCAR = "1";
                    }
                return Convert.ToInt32(XCASCAR);
                }
                set { centro = value; }
            }
            public int Area
            {
                // Follows the same pattern as Centro, using the key "GFVAREAADMITIVA" plus UserId
                // and ZALTEMEX_Lockup over table AREAD, column CODAREAD, result column AREADID. An
                // empty result yields area 1, and a non-numeric one throws FormatException.
                get
                {
                    string XCASCAR = "";
                    XCASCAR = TNSBD.ZALTEMEX_LeeVar("GFVAREAADMITIVA" + HttpContext.Current.Session["UserId"].ToString());
                    XCASCAR = TNSBD.ZALTEMEX_Lockup(XCASCAR, "AREAD", "CODAREAD", "AREADID");
                    if (XCASCAR == "")
                    {
                        XCASCAR = "1";
                    }
                    return Convert.ToInt32(XCASCAR);
                }
                set { area = value; }
            }
            public int Sucursal
            {
                get
                {
                    string XCASCAR = "";
                    // Taken straight from Session["Sucid"], the same branch value the report
                    // methods splice into their SQL. An empty string gives branch 1. A missing
                    // entry throws NullReferenceException, and a non-numeric value makes
                    // Convert.ToInt32 throw.
                    XCASCAR = HttpContext.Current.Session["Sucid"].ToString();
                    if (XCASCAR == "")
                    {
                        XCASCAR = "1";
                    }
                    return Convert.ToInt32(XCASCAR);
                }
                set { sucursal = value; }
            }
            public string Observaciones
            {
                get { return observaciones; }
                set { observaciones = value; }
            }
            public string Fecha
            {                
                get { return fecha; }
                set { fecha = value; }
            }
            public string Usuario
            {
                get { return usuario; }
                set { usuario = value; }
            }
            public string FormaPago
            {
                get { return formapago; }
                set { formapago = value; }
            }
            public string Periodo
            {
                get { return periodo; }
                set { periodo = value; }
            }
            public string Vendedor
            {
                get { return vendedor; }
                set { vendedor = value; }
            }
            public string FechaEntrega
            {             
                get { return fechaentrega; }
                set { fechaentrega = value; }
            }
            public string PlazoDias
            {              
                get { return plazodias; }
                set { plazodias = value; }
            }
            public string FechaVence
            {                
                get { return fechavence; }
                set { fechavence = value; }
            }
        }
        #endregion

        #region Clase DeKardex

        /// <summary>
        /// Inherits the header fields so a line can carry its kardexid, and adds the item,
        /// warehouse, quantity and price fields that are written to DEKARDEX. The same class also
        /// hosts the sales and stock report builders, which use none of the line's fields and read
        /// only the session.
        /// </summary>
        public class Dekardex : Kardex
        {
            //Propiedades Publicas
            public int matid;
            public int bodid; 
            /// <summary>
            /// Stored in the TIPUND column. Only the exact value "M" selects the first branch of
            /// the unit check in IniciarValores.
            /// </summary>
            public string tipnd;
            /// <summary>
            /// Treated as a percentage, for example 19 for 19 percent; IniciarValores divides it by
            /// 100 in every formula.
            /// </summary>
            public double porciva;
            /// <summary>
            /// Also a percentage of preciolista rather than an amount, and it reaches the stored
            /// line only through the prices IniciarValores derives from it.
            /// </summary>
            public double descuento; 
            public double canlista; 
            public double canmat; 
            /// <summary>
            /// preciolista is the input price. precioventa, preciobase, precioiva, precioneto and
            /// parcvta are outputs of IniciarValores and stay 0 until it runs. precioexcento and
            /// precioiconsumo are added into precioneto, but nothing in this class assigns them, so
            /// they count only if a caller sets them.
            /// </summary>
            public double preciolista;             
            public double precioventa;
            public double preciobase;
            public double precioiva;
            public double precioexcento;
            public double precioiconsumo;
            public double precioneto;            
            public double parcvta;
            public string prioridad = "5";            
            
            //Constructores
            public Dekardex()
            {
            //void
            }

            /// <summary>
            /// Fills a line from caller input. kardexid and matid are set first, before the
            /// warehouse lookup. Bodid, quantity, unit type, price and discount are set only after
            /// the lookup succeeds.
            /// </summary>
            public Dekardex(int pkardexid, int pmatid, string pbodid, double cantidad, string tipnd, double precio, double descuento)
            {
                this.kardexid = pkardexid;
                this.matid = pmatid;
                // The warehouse code is trimmed and passed to ZALTEMEX_Lockup over table BODEGA,
                // column CODIGO, result column BODID. The result is a string that is converted to
                // an int below.
                string bodid = TNSBD.ZALTEMEX_Lockup(pbodid.Trim(), "BODEGA", "CODIGO", "BODID");
                if (bodid=="")
                {
                    // When the lookup returns empty, the constructor stops here and leaves bodid,
                    // canlista, tipnd, preciolista and descuento at their defaults (0, 0, null, 0,
                    // 0). IniciarValores would then price a zero-quantity line, and
                    // InsertaDekardex would send bodid 0.
                    return;
                }
                this.bodid = Convert.ToInt32(bodid);
                // canlista holds the quantity as entered. canmat is derived from it in
                // IniciarValores and is the quantity the stock report adds or subtracts.
                this.canlista = cantidad;               
                this.tipnd = tipnd;
                this.preciolista = precio;
                this.descuento = descuento;
            }
            
            //Propiedades GET\SET
            public double Descuento
            {
                get { return descuento; }
                set { descuento = value; }
            }
            public double Canmat
            {
                get { return canmat; }
                set { canmat = value; }
            }
                        
            //Métodos
            public void InsertaDekardex(string vCadConexion)
            {
                    // Pattern tested against the full exception text in the catch block. As a
                    // regular expression, the '|' is alternation, so a message containing only
                    // "REL_BOD_DNINV" also matches without the whole constraint sentence.
                    // IgnoreCase applies to both alternatives.
                    string ErrorCuadre = @"violation of FOREIGN KEY constraint REL_BOD_DNINV on table DEKARDEX|REL_BOD_DNINV";                    
                    string vSql = "";

                    // Ids are concatenated as integers, and every amount passes through
                    // ZALTEMEX_Lib.FormatoNum before concatenation. Only PRIORIDAD and TIPUND are
                    // bound as parameters. The column list and value list must stay in the same
                    // order, seventeen entries each, because the insert pairs them by position.
                    vSql = "INSERT INTO DEKARDEX " +
                        "(KARDEXID,MATID,BODID,PRIORIDAD,TIPUND,PORCIVA,DESCUENTO,CANLISTA,CANMAT,PRECIOLISTA,PRECIOVTA,PRECIOBASE,PRECIOIVA, " +
                        "PRECIOEXCENTO,PRECIOICONSUMO,PRECIONETO,PARCVTA) VALUES(" +
                        kardexid + "," +
                        matid + "," +
                        bodid + "," +
                        "@PRIORIDAD" + "," +
                        "@TIPUND" + "," +
                        ZALTEMEX_Lib.FormatoNum(porciva) + "," +
                        ZALTEMEX_Lib.FormatoNum(descuento) + "," +
                        ZALTEMEX_Lib.FormatoNum(canlista) + "," +
                        ZALTEMEX_Lib.FormatoNum(canmat) + "," +
                        ZALTEMEX_Lib.FormatoNum(preciolista) + "," +
                        ZALTEMEX_Lib.FormatoNum(precioventa) + "," +
                        ZALTEMEX_Lib.FormatoNum(preciobase) + "," +
                        ZALTEMEX_Lib.FormatoNum(precioiva) + "," +
                        ZALTEMEX_Lib.FormatoNum(precioexcento) + "," +
                        ZALTEMEX_Lib.FormatoNum(precioiconsumo) + "," +
                        ZALTEMEX_Lib.FormatoNum(precioneto) + "," +
                        ZALTEMEX_Lib.FormatoNum(parcvta) +
                        ")";

                    // The connection opens before the try block. A failure to open therefore
                    // propagates to the caller and leaves Session["Error"] unchanged. Once the
                    // connection is open, the finally block always closes and disposes it.
                    FbConnection MyConexion = new FbConnection(vCadConexion);
                    MyConexion.Open();
                    
                    try
                    {
                        FbCommand tnsqlc = new FbCommand();
                        tnsqlc.Connection = MyConexion;
                        tnsqlc.CommandText = vSql;
                        // The ?? operators turn a null priority or unit type into an empty string,
                        // so these two columns are never bound to null.
                        tnsqlc.Parameters.AddWithValue("@PRIORIDAD", prioridad ?? "");
                        tnsqlc.Parameters.AddWithValue("@TIPUND", tipnd ?? "");
                        tnsqlc.ExecuteNonQuery();
                        // Runs only after ExecuteNonQuery succeeds, and receives the header id as
                        // text plus the same connection string, so it works with the new line
                        // already present. If the insert throws, this call is skipped and control
                        // goes to the catch.
                        ZaltemexGlobalF.ZALTEMEX_Calvalores(kardexid.ToString(), vCadConexion);
                        tnsqlc.Dispose();

                        // Session["Error"] carries the outcome: empty after success, a message
                        // after a caught failure. Exceptions raised inside the try are not
                        // rethrown to the caller.
                        HttpContext.Current.Session["Error"] = "";
                    }
                    catch (Exception ex)
                    {
                        // A foreign-key failure on REL_BOD_DNINV, for example a bodid with no
                        // BODEGA row, becomes the short message "Bodega no Existe.". Any other
                        // failure stores the generic message followed by the whole exception text,
                        // stack trace included.
                        if (System.Text.RegularExpressions.Regex.IsMatch(ex.ToString(), ErrorCuadre, 
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            HttpContext.Current.Session["Error"] = "Bodega no Existe.";
                        }
                        else
                        {
                            HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con el Ingreso del Artículo: " + ex.ToString();
                        }

                    }
                    finally
                    {
                        MyConexion.Close();
                        MyConexion.Dispose();
                    }
            }
            /// <summary>
            /// Deletes one line by both its own id and its header id, so a line id that belongs to
            /// another header deletes nothing. Both ids are bound as string parameters. After the
            /// delete, ZALTEMEX_Calvalores runs for the header, mirroring InsertaDekardex.
            /// </summary>
            public void EliminaDekardex(string vkardexid, string vdekardexid, string vcadConexion)
            {
                string vSql="";
                vSql = "DELETE FROM DEKARDEX WHERE DEKARDEXID=@DEKARDEXID AND KARDEXID=@KARDEXID";
                               
                // If either id is an empty string, nothing runs: no connection is opened and
                // Session["Error"] keeps its previous value.
                if (vkardexid != "" && vdekardexid != "")
                {
                    FbConnection MyConexion = new FbConnection(vcadConexion);
                    MyConexion.Open();
                    
                    try
                    {
                        FbCommand tnsqlc = new FbCommand();
                        tnsqlc.Connection = MyConexion;
                        tnsqlc.CommandText = vSql;
                        tnsqlc.Parameters.AddWithValue("@DEKARDEXID", vdekardexid);
                        tnsqlc.Parameters.AddWithValue("@KARDEXID", vkardexid);
                        tnsqlc.ExecuteNonQuery();
                        ZaltemexGlobalF.ZALTEMEX_Calvalores(vkardexid, vcadConexion);
                        tnsqlc.Dispose();

                        HttpContext.Current.Session["Error"] = "";
                    }
                    catch (Exception ex)                          
                    {
                        // On any failure the method stores a message with the exception text in
                        // Session["Error"] and returns. The finally block still closes and
                        // disposes the connection.
                        HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con la Eliminación del Artículo: " + ex.ToString();
                        return;
                    }
                    finally
                    {
                        MyConexion.Close();
                        MyConexion.Dispose();
                    }
                }
            }
            /// <summary>
            /// Prepares a line for InsertaDekardex. It confirms the header row exists, loads the
            /// item's VAT rate into porciva, then derives the sale, base, VAT, net and line prices
            /// and canmat from preciolista, descuento and canlista. The header lookup uses the
            /// kardexid field, so that field must be set first. Returns false when the header row
            /// is missing or a database error is caught inside the try; no price is computed in
            /// either case.
            /// </summary>
            public bool IniciarValores(int ipmatid, int ipkardexid, string vCadConexion)
            {
                string vSql="";
                double factor = 1;
                              
                    FbConnection MyConexion = new FbConnection(vCadConexion);
                    MyConexion.Open();
                    
                    try 
                    {
                        FbCommand tnsqlc = new FbCommand(vCadConexion);

                        vSql = "SELECT CLIENTE, SUCID FROM KARDEX WHERE KARDEXID=" + kardexid;
                        tnsqlc.Connection = MyConexion;
                        tnsqlc.CommandText = vSql;
                        FbDataReader tnsqld = tnsqlc.ExecuteReader();
                        if (tnsqld.Read())
                        {
                            string xCliente = tnsqld["CLIENTE"].ToString();
                            string sucid = tnsqld["SUCID"].ToString();
                            
                        }
                        else
                        {
                            // With no KARDEX row, the method returns false before any price is
                            // computed, so every price field keeps its previous value. The finally
                            // block still closes the connection.
                            return false;
                        }
                        tnsqld.Close();


                    vSql = "SELECT T.PORCIVA FROM MATERIAL M INNER JOIN TIPOIVA T ON(M.TIPOIVAID=T.TIPOIVAID) WHERE M.MATID=" + ipmatid;
                    tnsqlc.CommandText = vSql;
                    tnsqld = tnsqlc.ExecuteReader();
                    if (tnsqld.Read())
                    {
                        porciva = Convert.ToDouble(tnsqld["PORCIVA"].ToString());
                    }
                    tnsqld.Close();

                    tnsqlc.Dispose();
                    }
                    catch (Exception ex)
                    { ex.ToString(); return false; }
                    finally 
                    { 
                        MyConexion.Close();
                        MyConexion.Dispose();
                    }

                // The discount is a percentage of the list price. For example, preciolista 100 and
                // descuento 10 give vrdes 10 and precioventa 90. A discount of 0 or below leaves
                // precioventa equal to preciolista, so a negative value never raises the price.
                if (descuento > 0)
                {
                    double vrdes = preciolista * (descuento / 100);
                    precioventa = preciolista - vrdes;
                }
                else
                {
                    precioventa = preciolista;
                }
                // The GPREINCIVA setting decides whether the price already includes VAT. With "S",
                // VAT is taken out: precioventa 90 at porciva 19 gives preciobase 90 / 1.19 =
                // 75.63 and precioiva 14.37. Any other value, including empty, adds VAT on top:
                // preciobase 90 and precioiva 17.10. Only the exact uppercase "S" selects the
                // inclusive branch.
                if (TNSBD2.ZALTEMEX_LeeVar("GPREINCIVA", vCadConexion) == "S")
                {
                    preciobase = precioventa / (1 + (porciva / 100));
                    precioiva = precioventa - preciobase;
                }
                else
                {
                    preciobase = precioventa;
                    precioiva = precioventa * (porciva / 100);
                }
                // precioneto is the unit price with taxes: 75.63 + 14.37 + 0 + 0 = 90 in the
                // inclusive case, or 90 + 17.10 = 107.10 otherwise. parcvta multiplies it by
                // canlista, so 3 units at 107.10 give 321.30, and the stored line total includes
                // VAT.
                precioneto = preciobase + precioiva + precioexcento+ precioiconsumo;
                parcvta = precioneto * canlista;

                //Validacion de Unidades
                if (tipnd == "M")  
                { 
                    // canmat is the quantity that Existencias adds or subtracts; both branches
                    // derive it from canlista.
                    this.Canmat = canlista * factor;
                } else {
                    this.Canmat = canlista;
                }

                return true;

                
            }            
            /// <summary>
            /// Builds detail SQL for posted FV and DV documents of the session branch, one row per
            /// document, with customer, classification, seller, deliver-to, city, zone,
            /// neighbourhood and cost centre. It only returns the text; nothing is executed.
            /// </summary>
            public string VentasClienteGeneral()
            {
                // Session["Sucid"] must be present, since ToString on a missing entry throws. It
                // is inserted into the SQL text unquoted, so it must be numeric for the query to
                // parse.
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // DV amounts are negated so they subtract from FV in any sum: a DV with VRBASE 200
                // contributes -200 to BASE. TOTAL is TOTAL plus AJUSTENETO plus VRRCREE, under the
                // same sign rule. The two-digit prefix on month labels such as '03 Mar' makes text
                // sorting follow calendar order. Inner joins drop documents lacking a zone, city,
                // seller or cost centre. Neighbourhood, classification and deliver-to are left
                // joins and may be null.
                string vSql = "select CODCOMP Tipo, NUMERO Factura, FECHA Fecha, FormaPago, Case extract( Month from K.FECHA ) When 1 Then '01 Ene' When 2 Then '02 Feb' When 3 Then '03 Mar' When 4 Then '04 Abr' When 5 Then '05 May' When 6 Then '06 Jun'  When 7 Then '07 Jul' When 8 Then '08 Ago' When 9 Then '09 Sep' When 10 Then '10 Oct' When 11 Then '11 Nov' When 12 Then '12 Dic' End As MES," + 
                    " T.NOMBRE CLIENTE, CLAS.NOMBRE CLASIFICACION, TV.NOMBRE VENDEDOR, TD.NOMBRE DESPACHADO_A, CIU.NOMBRE CIUDAD, Z.NOMBRE ZONA,"+
                    " IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1) BASE," +
                    " IIF(K.CODCOMP='DV',K.VRIVA*-1,K.VRIVA*1) IVA," +
                    " IIF(K.CODCOMP='DV',((K.TOTAL + K.AJUSTENETO + K.VRRCREE )*-1),((K.TOTAL + K.AJUSTENETO + K.VRRCREE)*1)) TOTAL,CE.descrip CENTRO_COSTO, b.nombre barrio" + 
                    " from KARDEX K" +
                    " Inner Join TERCEROS T on (K.cliente=T.terid)" +
                    " left join barrioin b on (t.barrioinid = b.barrioinid)"+
                    " left Join CLASIFICA CLAS on (T.clasificaid=CLAS.clasificaid)" +
                    " Inner Join ZONAS Z on (T.zona1=Z.zonaid)" +
                    " Inner Join CIUDANE CIU on (T.ciudaneid=CIU.ciudaneid)" +
                    " Inner Join TERCEROS TV on (K.vendedor=TV.terid)" +
                    " Left Join TERCEROS TD on (K.DESPACHAR_A=TD.terid)" +
                    " Inner Join CENTROS CE on (K.cenid=CE.cenid)" +
                    "WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid ="+sucid+"";
                return vSql;
            }
            /// <summary>
            /// Sums signed BASE per month label for the branch's posted FV and DV documents. Only
            /// the month is extracted, so the same month of every year shares one row. GROUP BY 1
            /// groups by the label expression by position.
            /// </summary>
            public string VentasMes()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select Case extract( Month from K.FECHA ) When 1 Then '01 Ene' When 2 Then '02 Feb' When 3 Then '03 Mar' When 4 Then '04 Abr' When 5 Then '05 May' When 6 Then '06 Jun'  When 7 Then '07 Jul' When 8 Then '08 Ago' When 9 Then '09 Sep' When 10 Then '10 Oct' When 11 Then '11 Nov' When 12 Then '12 Dic' End As MES, " +
                            " sum(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE "+
                            " from KARDEX K "+
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + " group by 1";
                return vSql;
            }
            /// <summary>
            /// Uses the same filters and DV sign rule, grouped by the customer's ZONA1 zone name.
            /// Customers whose zone id has no ZONAS row are dropped by the inner join.
            /// </summary>
            public string VentasZona()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select Z.NOMBRE ZONA, " +
                            " SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE " +
                            " from KARDEX K " +
                            " Inner Join TERCEROS T on (K.cliente=T.terid) " +
                            " Inner Join ZONAS Z on (T.zona1=Z.zonaid) " +  
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + " GROUP BY 1";
                return vSql;
            }
            /// <summary>
            /// Uses the same filters and sign rule, with totals per seller name taken from
            /// KARDEX.VENDEDOR. Grouping is by name, so two sellers with the same name share one
            /// row.
            /// </summary>
            public string VentasVendedor()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select  TV.NOMBRE VENDEDOR, " +
                            " SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE  " +
                            " from KARDEX K  " +
                            " Inner Join TERCEROS TV on (K.vendedor=TV.terid) " +
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + "  " +
                            " GROUP BY 1";
                return vSql;
            }
            /// <summary>
            /// Totals per customer name with the same filters and sign rule. Grouping is by name,
            /// so different customers with identical names are merged.
            /// </summary>
            public string VentasCliente()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select T.NOMBRE CLIENTE, SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE" +
                            " from KARDEX K" +
                            " Inner Join TERCEROS T on (K.cliente=T.terid) " +  
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + " GROUP BY 1";
                return vSql;
            }
            /// <summary>
            /// Totals per customer city name via TERCEROS.CIUDANEID. Customers whose city id has no
            /// CIUDANE row are left out by the inner join.
            /// </summary>
            public string VentasCiudad()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select CIU.NOMBRE CIUDAD, " +
                            " SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE" +
                            " from KARDEX K" +
                            " Inner Join TERCEROS T on (K.cliente=T.terid)" +
                            " Inner Join CIUDANE CIU on (T.ciudaneid=CIU.ciudaneid) " +
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + " GROUP BY 1";
                return vSql;
            }
            /// <summary>
            /// Totals per document date, giving one row per distinct FECHA value among the branch's
            /// posted FV and DV documents.
            /// </summary>
            public string VentasFecha()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select  FECHA Fecha, SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE from KARDEX K " +
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + " GROUP BY 1";
                return vSql;
            }
            /// <summary>
            /// Returns a single-row query: the branch's signed BASE total across all posted FV and
            /// DV documents, or a null sum when there are none.
            /// </summary>
            public string VentasTotal()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " select SUM(IIF(K.CODCOMP='DV',K.VRBASE*-1,K.VRBASE*1)) BASE from KARDEX K " +
                            " WHERE (CODCOMP='FV' OR CODCOMP='DV') AND (K.FECASENTAD is not NULL) and k.sucid =" + sucid + "";
                return vSql;
            }
            /// <summary>
            /// Builds line-level SQL across every posted, non-voided document, whatever its
            /// CODCOMP. It joins item, VAT type, group hierarchy, brand, item line, warehouse,
            /// customer, seller, deliver-to and cost centre. GRUPO3D and GRUPO6D come from the
            /// groups whose CODIGO equals the first 3 and first 6 characters of the item's group
            /// code. These are left joins, so a missing parent group gives null.
            /// </summary>
            public string VentasArticulosGeneral()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // DV, DC and RS lines are negated in every quantity and amount. For example, a DC
                // line with CANMAT 24 and FACTOR 12 gives CANTIDAD -24 and CANT_MAYOR -2. BASE is
                // CANLISTA times PRECIOBASE. COMISION uses the item's fixed COMISION per unit when
                // it is above 0, otherwise PORCOMISION percent of the line base: 2 units at base
                // 100 with 5 percent give 10. Firebird's WEEKDAY returns 0 for Sunday, hence
                // 'Dom'. PREFIJO starts with one literal apostrophe ('''' in SQL).
                string vSql = " Select K.FECHA As FECHA, " +
                        "  extract(Year from K.FECHA) As ANNO,   "+
                        " Case extract( Month from K.FECHA ) When 1 Then '01 Ene' When 2 Then '02 Feb' When 3 Then '03 Mar' When 4 Then '04 Abr' When 5 Then '05 May' When 6 Then '06 Jun' When 7 Then '07 Jul' When 8 Then '08 Ago' When 9 Then '09 Sep' When 10 Then '10 Oct' When 11 Then '11 Nov' When 12 Then '12 Dic' End As MES,  " +
                        " Case extract( WeekDay from K.FECHA ) When 0 Then 'Dom' When 1 Then 'Lun' When 2 Then 'Mar' When 3 Then 'Mie' When 4 Then 'Jue' When 5 Then 'Vie' When 6 Then 'Sab' End As DIA,   "+
                        " K.CODCOMP As TIPO, ''''||K.CODPREFIJO As PREFIJO, GRU_GR.DESCRIP As GRUPO3D, GRU_SUBGR.DESCRIP As GRUPO6D, GRU.DESCRIP As GRUPO, "+
                        " INV.DESCRIP As ARTICULO, DK.PRECIOVTA PRECIO,  " +    
                        " DK.CANMAT*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANTIDAD, "+
                        " (DK.CANMAT/INV.FACTOR)*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANT_MAYOR,  " +  
                        " (DK.CANMAT/INV.FACTORGLB)*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANT_GLOBAL, "+
                        " DK.CANLISTA*DK.PRECIOBASE*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As BASE,  " +  
                        " DK.CANLISTA*DK.PRECIONETO*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As VENTA_CONIVA, "+
                        " T.NITTRI As NIT,T.NOMBRE As CLIENTE, CLAS.NOMBRE CLASIFICACION, TV.NOMBRE VENDEDOR, " +
                        " CIU.NOMBRE As CIUDAD, Z.NOMBRE As ZONA, " +
                        " INV.FACTOR, INV.FACTORGLB FACTORGLOBAL, " +
                        " LIN.DESCRIP LINEA_ARTICULO, BOD.NOMBRE BODEGA,TD.NOMBRE DESPACHAR_A, " +
                        " INV.PORCOMISION, " +
                        " iif(INV.COMISION>0,INV.COMISION*DK.CANLISTA,iif(INV.PORCOMISION>0,(DK.CANLISTA*DK.PRECIOBASE)*(INV.PORCOMISION/100),0)) COMISION,INV.DESCRIP ,CE.descrip CENTRO_COSTO "+ 
                        " , K.NUMERO FACTURA, INV.CODIGO, M.DESMARCA MARCA, TI.PORCIVA VALOR_IVA , B.NOMBRE BARRIO " +
                        " from DEKARDEX DK " +
                        " Inner Join KARDEX K on (K.kardexid=DK.kardexid) "+
                        " Inner Join MATERIAL INV on (INV.matid=DK.matid) "+
                        " INNER JOIN TIPOIVA TI ON TI.TIPOIVAID = INV.TIPOIVAID"+
                        " INNER JOIN GRUPMAT GRU ON (GRU.grupmatid = INV.grupmatid)  "+
                        " Left  JOIN GRUPMAT GRU_GR ON (SUBSTRING(GRU.CODIGO FROM 1 FOR 3) = GRU_GR.CODIGO)" +
                        " Left  JOIN GRUPMAT GRU_SUBGR ON (SUBSTRING(GRU.CODIGO FROM 1 FOR 6) = GRU_SUBGR.CODIGO)" +
                        " LEFT JOIN MARCA M ON INV.MARCAARTID = M.MARCAID"+
                        " INNER JOIN LINEAMAT LIN ON (LIN.lineamatid = INV.lineamatid)"+
                        " INNER JOIN BODEGA BOD ON (BOD.bodid = DK.bodid) "+
                        " Inner Join TERCEROS T on (K.cliente=T.terid)"+
                        " left join barrioin b on (t.barrioinid = b.barrioinid)"+
                        " left Join CLASIFICA CLAS on (T.clasificaid=CLAS.clasificaid) "+
                        " Inner Join ZONAS Z on (T.zona1=Z.zonaid) "+
                        " Inner Join CIUDANE CIU on (T.ciudaneid=CIU.ciudaneid) "+
                        " Inner Join TERCEROS TV on (K.vendedor=TV.terid) " +
                        " LEFT JOIN TERCEROS TD ON (K.DESPACHAR_A=TD.TERID) " +
                        " Inner Join CENTROS CE on (K.cenid=CE.cenid)" +
                        " WHERE (K.fecasentad is not NULL  and k.FECANULADO IS NULL ) ";
                return vSql;
            }
            /// <summary>
            /// Sums line BASE per item group name for posted, non-voided FV and DV documents.
            /// Within that set only DV is negated, because DC and RS never pass the WHERE.
            /// </summary>
            public string VentasGrupo()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " Select  GRU.DESCRIP As GRUPO, sum( DK.CANLISTA*DK.PRECIOBASE*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1)) As BASE "+
                        " from DEKARDEX DK "+
                        " Inner Join KARDEX K on (K.kardexid=DK.kardexid) "+
                        " Inner Join MATERIAL INV on (INV.matid=DK.matid) "+
                        " INNER JOIN GRUPMAT GRU ON (GRU.grupmatid = INV.grupmatid) " +
                        " WHERE (K.fecasentad is not NULL and k.FECANULADO IS NULL) AND (CODCOMP='FV' OR CODCOMP='DV') group by 1";
                return vSql;
            }
            /// <summary>
            /// Works like VentasGrupo but groups by item description, so items that share a
            /// description are merged into one row.
            /// </summary>
            public string VentasArticulo()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " Select  inv.descrip, sum( DK.CANLISTA*DK.PRECIOBASE*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1)) As BASE "+
                        " from DEKARDEX DK "+
                        " Inner Join KARDEX K on (K.kardexid=DK.kardexid) "+
                        " Inner Join MATERIAL INV on (INV.matid=DK.matid) " +
                        " WHERE (K.fecasentad is not NULL and k.FECANULADO IS NULL) AND (CODCOMP='FV' OR CODCOMP='DV') group by 1";
                return vSql;
            }
            /// <summary>
            /// A narrower version of the VentasArticulosGeneral line detail. It keeps the same
            /// posted and non-voided filter and the same DV, DC and RS negation. It drops the group
            /// hierarchy, brand, warehouse, city, zone, deliver-to, commission and cost centre
            /// joins. Inner joins on VAT type, item line and seller still drop lines that miss
            /// those rows.
            /// </summary>
            public string VentasLineaArticulosGeneral()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " Select K.FECHA As FECHA, "+
                        " K.CODCOMP As TIPO, ''''||K.CODPREFIJO As PREFIJO, " +
                        " INV.DESCRIP As ARTICULO, DK.PRECIOVTA PRECIO,  " +
                        " DK.CANMAT*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANTIDAD, "+
                        " (DK.CANMAT/INV.FACTOR)*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANT_MAYOR,  " +
                        " (DK.CANMAT/INV.FACTORGLB)*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As CANT_GLOBAL, "+
                        " DK.CANLISTA*DK.PRECIOBASE*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As BASE,  " +
                        " DK.CANLISTA*DK.PRECIONETO*IIF((CODCOMP='DV' OR CODCOMP='DC' OR CODCOMP='RS'),-1,1) As VENTA_CONIVA, "+
                        " T.NITTRI As NIT,T.NOMBRE As CLIENTE, CLAS.NOMBRE CLASIFICACION, TV.NOMBRE VENDEDOR, " +
                        " LIN.DESCRIP LINEA_ARTICULO, " +
                        " INV.DESCRIP " +
                        ", K.NUMERO FACTURA, INV.CODIGO, TI.PORCIVA VALOR_IVA, B.NOMBRE BARRIO" +
                        " from DEKARDEX DK " +
                        " Inner Join KARDEX K on (K.kardexid=DK.kardexid) " +
                        " Inner Join MATERIAL INV on (INV.matid=DK.matid) " +
                        " INNER JOIN TIPOIVA TI ON TI.TIPOIVAID = INV.TIPOIVAID" +
                        " INNER JOIN LINEAMAT LIN ON (LIN.lineamatid = INV.lineamatid)" +
                        " Inner Join TERCEROS T on (K.cliente=T.terid)" +
                        " left join barrioin b on (t.barrioinid = b.barrioinid) " +
                        " left Join CLASIFICA CLAS on (T.clasificaid=CLAS.clasificaid) " +
                        " Inner Join TERCEROS TV on (K.vendedor=TV.terid) " +
                        " WHERE (K.fecasentad is not NULL  and k.FECANULADO IS NULL)";
                return vSql;
            }
            /// <summary>
            /// Builds a stock query for the session branch. The inner select nets movement
            /// quantities per item and warehouse. The outer select then adds the branch unit cost
            /// from MATERIALSUC and the minimum and maximum from MATEXBOD.
            /// </summary>
            public string Existencias()
            {                
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 

                // Quantities from NI, FC, PT, DV, RE and TR add, and every other listed code (RS,
                // FV, DC, CO, OC, PS) subtracts: NI 10 with FV 3 gives 7. Lines count only when
                // CONREM is null or blank, or when the document is RE or RS with CONREM set.
                // Groups whose code starts with '00.' are excluded. GROUP BY 2 to 9 are the item
                // and warehouse columns by position. COSO_PARCIAL is cantidad times COSTO. A null
                // EXISTMIN reads as 0, while EXISTMAX may stay null.
                string vsql =@"SELECT X.cantidad, (x.cantidad * ms.costo) COSO_PARCIAL, ms.costo costouni, X.ARTICULO, X.unidad, X.grupo, X.bodega, x.linea,  iif(MB.EXISTMIN is null,0,MB.EXISTMIN) EXISTMIN, MB.EXISTMAX 
FROM  (SELECT 
sum(iif(k.Codcomp='NI' or k.Codcomp='FC' or k.Codcomp='PT' or k.Codcomp='DV' or k.Codcomp='RE' or k.Codcomp='TR',dk.canmat,dk.canmat*-1) ) cantidad 
,m.matid,m.codigo,m.descrip ARTICULO,m.unidad,g.descrip grupo, b.nombre bodega, l.descrip linea, b.bodid FROM kardex k 
inner join Dekardex Dk on(k.kardexid=dk.kardexid) 
inner join material m on (dk.matid=m.matid) 
inner join grupmat  g on (m.grupmatid=g.grupmatid) 
inner join bodega b on (dk.bodid=b.bodid) 
inner join lineamat l on (m.lineamatid=l.lineamatid) 
WHERE  k.FecAsentad IS NOT NULL AND (k.Codcomp='NI' or k.Codcomp='FC' or k.Codcomp='PT' or k.Codcomp='DV' or k.Codcomp='RE' or k.Codcomp='TR' or k.Codcomp='RS' or k.Codcomp='FV' or k.Codcomp='DC' or k.Codcomp='CO' or k.Codcomp='OC' or k.Codcomp='PS') 
AND ( (dk.conrem IS NULL OR TRIM(dk.conrem)='' ) or ((k.codcomp='RE' or k.codcomp='RS' )and dk.conrem IS not NULL) )and g.codigo not like '00.%' and k.sucid=" + sucid + @" group by 2,3,4,5,6,7,8,9) x 
INNER JOIN MATERIAL MM ON (X.MATID=MM.MATID) 
inner join materialsuc ms on (MM.matid=ms.matid)
Left join MATEXBOD MB on (MM.MATID=MB.MATID and X.BODID=MB.BODID)
WHERE ms.sucid=" + sucid;
                return vsql;
            }
        }
        #endregion
        
        #region Clase Documento

        /// <summary>
        /// Plain header model for accounting documents: public fields with pass-through properties
        /// and no lookups, unlike Kardex. docuid has no property and is set through the Dedocum
        /// constructor.
        /// </summary>
        public class Documento
        {
            //Atributos Propiedades

            public int docuid;
            public string tipoie;
            public string codcomp;
            public string codprefijo;
            public string numero;
            public int cliente;
            public int centro;
            public int area;
            public int sucursal;
            public string observaciones;
            public string fecha;
            public string usuario;
            public string periodo;
            public string vendedor;
            public string fechavence;
                         
            //Property Get/Set

            public string Tipoie
            {
                get { return tipoie; }
                set { tipoie = value; }
            }
            public string Codcomp
            {
                get { return codcomp; }
                set { codcomp = value; }
            }
            public string Codprefijo
            {
                get { return codprefijo; }
                set { codprefijo = value; }
            }
            public string Numero
            {
                get { return numero; }
                set { numero = value; }
            }
            public int Cliente
            {
                get { return cliente; }
                set { cliente = value; }
            }
            public int Centro
            {
                get { return centro; }
                set { centro = value; }
            }
            public int Area
            {
                get { return area; }
                set { area = value; }
            }
            public int Sucursal
            {
                get { return sucursal; }
                set { sucursal = value; }
            }
            public string Observaciones
            {
                get { return observaciones; }
                set { observaciones = value; }
            }
            public string Fecha
            {
                get { return fecha; }
                set { fecha = value; }
            }
            public string Usuario
            {
                get { return usuario; }
                set { usuario = value; }
            }
            public string Periodo
            {
                get { return periodo; }
                set { periodo = value; }
            }
            public string Vendedor
            {
                get { return vendedor; }
                set { vendedor = value; }
            }
            public string Fechavence
            {
                get { return fechavence; }
                set { fechavence = value; }
            }
        }

        #endregion
        
        #region Clase DeDocumento

        /// <summary>
        /// Adds a constructor that records the document id, and hosts the receivable and payable
        /// aging report builders. Those builders read only the session branch, not the object's
        /// fields.
        /// </summary>
        public class Dedocum : Documento
        {
            //Constructores

            public Dedocum()
            {
            }
            /// <summary>
            /// Stores the id in the inherited docuid field; nothing else is initialised.
            /// </summary>
            public Dedocum(int pdocuid)
            {
                docuid = pdocuid;
            }
            
            /// <summary>
            /// Builds detail SQL for open receivable lines: documents with TIPOIE 'I' that are
            /// posted, have a nonzero line balance and belong to the session branch. Document id 1
            /// and line id 1 are always excluded. Rows are ordered by issue date, then by last
            /// payment date.
            /// </summary>
            public string CarteraEdadesGeneral()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // VALORINICIAL and SALDO flip sign when the concept's TIPOIE differs from the
                // document's: an 'I' document with an 'E' concept and balance 100 shows -100. Days
                // are Current_TimeStamp minus the date, so 45 days since issue falls in 'B 31-
                // 60'. A due date not yet reached gives a value of 30 or less and lands in 'A  0-
                // 30'. The letter prefixes keep the buckets in order when sorted as text.
                string vSql = "Select   DOC.FECHA FECHA, DOC.FECULTPAGO FECHA_PAGO," +
                " T.NOMBRE CLIENTE, CLAS.NOMBRE CLASIFICACION, TV.NOMBRE  VENDEDOR, CIU.NOMBRE CIUDAD, Z.NOMBRE ZONA, SU.NOMSUC SUCURSAL, " +
                " DOC.CODCOMP TIPODOC, DOC.CODPREFIJO PREFIJO, DOC.NUMERO DOCUMENTO, CONC.CODIGO||'-'||CONC.DESCRIP CONCEPTO," +
                " DD.FECVENCE VENCE, DD.VALORINI*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1) VALORINICIAL, DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1) SALDO, " +
                " Case When (Current_TimeStamp-DOC.FECHA)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECHA)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECHA)<=90 then 'C 61-90' " +
                "      When (Current_TimeStamp-DOC.FECHA)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECHA)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECHA)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECHA)<=360 then 'G271-360' " +
                " else 'H360-' end DIASEMITIDO, " +
                " Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360' " +
                " else 'H360-' end DIASVENCIDA " +
                ",CE.descrip CENTRO_COSTO " +
                "from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid)" +
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid)" +
                " Left  Join PLANCUENTAS PC on (PC.PucId=CONC.CtaVal) "+
                " INNER JOIN SUCURSAL SU ON (SU.sucid=DOC.sucid) "+
                " Inner Join TERCEROS T on (T.terid=DOC.Terid)"+
                " left Join CLASIFICA CLAS on (CLAS.clasificaid=T.clasificaid)"+
                " Inner Join ZONAS Z on (Z.zonaid=T.zona1)"+
                " Inner Join CIUDANE CIU on (CIU.ciudaneid=T.ciudaneid)"+
                " Inner Join TERCEROS TV on (TV.terid=DOC.vendedor)"+
                " Inner Join CENTROS CE on (DOC.cenid=CE.cenid)" +
                "WHERE doc.tipoie = 'I' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1)" +
                " and (DOC.sucid =" + sucid + ")" +
                " and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) Order By 1,2";
                  return vSql;
            }
            /// <summary>
            /// Uses the same receivable filter but returns one row per due-date bucket, with the
            /// signed balance summed. Ordering by the label puts 'A' first and 'H360-' last.
            /// </summary>
            public string CarteraEdades()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " Select Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90'" +
                " When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                " when (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360'"+
                " else 'H360-' end DIASVENCIDA, SUM(DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1)) SALDO " +
                " from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid)" +
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid) " +
                "WHERE doc.tipoie = 'I' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1)" +
                " and (DOC.sucid =" + sucid + ")" +
                " and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) GROUP BY 1 Order By 1";
                return vSql;
            }
            public string CarteraZonaEdades()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // Returns signed receivable balances per customer zone and due-date bucket. GROUP
                // BY 1,3 names the zone column and the CASE column by position, since SALDO sits
                // between them; moving a column requires renumbering.
                string vSql = " Select  Z.NOMBRE ZONA, SUM(DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1)) SALDO, Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90'" +
                 " When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                " when (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360'" +
                " else 'H360-' end DIASVENCIDA  " +
                " from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid)" +
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid)"+
                " Inner Join TERCEROS T on (T.terid=DOC.Terid) " +
                "  Inner Join ZONAS Z on (Z.zonaid=T.zona1)  " +
                "WHERE doc.tipoie = 'I' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1)" +
                " and (DOC.sucid =" + sucid + ")" +
                " and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) GROUP BY 1,3  ";
                return vSql;
            }
            public string CarteraVendedorEdades()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // Returns signed receivable balances per seller name and due-date bucket, grouped
                // by positions 1 and 3 as in CarteraZonaEdades. Sellers with the same name share
                // rows.
                string vSql = " Select TV.NOMBRE  VENDEDOR, sum(DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1)) SALDO, Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90'" +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360' " +
                " else 'H360-' end DIASVENCIDA from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid) "+
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid)"+
                " Inner Join TERCEROS TV on (TV.terid=DOC.vendedor) " +
                "WHERE doc.tipoie = 'I' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1)" +
                " and (DOC.sucid =" + sucid + ")" +
                " and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) group by 1,3";
                return vSql;
            }
            /// <summary>
            /// Payable counterpart of CarteraEdadesGeneral, with identical columns, joins, sign
            /// rule and buckets, but for documents with TIPOIE 'E'. The branch condition is placed
            /// at the end of the WHERE; since every condition is joined with AND, its position does
            /// not change which rows match.
            /// </summary>
            public string TesoreriaEdadesGeneral()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = "Select   DOC.FECHA FECHA, DOC.FECULTPAGO FECHA_PAGO, T.NOMBRE CLIENTE, CLAS.NOMBRE CLASIFICACION, TV.NOMBRE  VENDEDOR, CIU.NOMBRE CIUDAD, Z.NOMBRE ZONA, SU.NOMSUC SUCURSAL, DOC.CODCOMP TIPODOC, DOC.CODPREFIJO PREFIJO, DOC.NUMERO DOCUMENTO, CONC.CODIGO||'-'||CONC.DESCRIP CONCEPTO," +
                " DD.FECVENCE VENCE, DD.VALORINI*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1) VALORINICIAL, DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1) SALDO, " +
                " Case When (Current_TimeStamp-DOC.FECHA)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECHA)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECHA)<=90 then 'C 61-90' " +
                "      When (Current_TimeStamp-DOC.FECHA)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECHA)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECHA)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECHA)<=360 then 'G271-360' " +
                " else 'H360-' end DIASEMITIDO, " +
                " Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360' " +
                " else 'H360-' end DIASVENCIDA from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid)" +
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid)"+
                " Left  Join PLANCUENTAS PC on (PC.PucId=CONC.CtaVal) "+
                " INNER JOIN SUCURSAL SU ON (SU.sucid=DOC.sucid) "+
                " Inner Join TERCEROS T on (T.terid=DOC.Terid)"+
                " left Join CLASIFICA CLAS on (CLAS.clasificaid=T.clasificaid)"+
                " Inner Join ZONAS Z on (Z.zonaid=T.zona1)"+
                " Inner Join CIUDANE CIU on (CIU.ciudaneid=T.ciudaneid)"+
                " Inner Join TERCEROS TV on (TV.terid=DOC.vendedor) "+
                "WHERE doc.tipoie = 'E' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1) and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) and DOC.sucid=" + sucid + " Order By 1,2";
                return vSql;
            }
            /// <summary>
            /// Payable counterpart of CarteraEdades: signed balances per due-date bucket for TIPOIE
            /// 'E' documents of the branch, grouped by the bucket label.
            /// </summary>
            public string TesoreriaEdades()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                string vSql = " Select Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0- 30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31- 60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90'" +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E121-180' " +
                "      When (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G271-360' " +
                " else 'H360-' end DIASVENCIDA, SUM(DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1)) SALDO from DEDOCUM DD " +
                " Inner Join DOCUMENTO DOC on (DOC.Docuid=DD.Docuid) " +
                " Inner Join CONCEPTO CONC on (CONC.Concid=DD.Concid) " +
                "WHERE doc.tipoie = 'E' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1) and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) and DOC.sucid=" + sucid + " GROUP BY 1"; 
                return vSql;
            }
        }


        #endregion

        #region Clase Recibo

        /// <summary>
        /// Plain receipt header model with the same field layout as Documento but its own reciboid.
        /// No property exposes reciboid.
        /// </summary>
        public class Recibo
        {
            //Atributos Propiedades

            public int reciboid;
            public string tipoie;
            public string codcomp;
            public string codprefijo;
            public string numero;
            public int cliente;
            public int centro;
            public int area;
            public int sucursal;
            public string observaciones;
            public string fecha;
            public string usuario;
            public string periodo;
            public string vendedor;
            public string fechavence;

            //Property Get/Set

            public string Tipoie
            {
                get { return tipoie; }
                set { tipoie = value; }
            }
            public string Codcomp
            {
                get { return codcomp; }
                set { codcomp = value; }
            }
            public string Codprefijo
            {
                get { return codprefijo; }
                set { codprefijo = value; }
            }
            public string Numero
            {
                get { return numero; }
                set { numero = value; }
            }
            public int Cliente
            {
                get { return cliente; }
                set { cliente = value; }
            }
            public int Centro
            {
                get { return centro; }
                set { centro = value; }
            }
            public int Area
            {
                get { return area; }
                set { area = value; }
            }
            public int Sucursal
            {
                get { return sucursal; }
                set { sucursal = value; }
            }
            public string Observaciones
            {
                get { return observaciones; }
                set { observaciones = value; }
            }
            public string Fecha
            {
                get { return fecha; }
                set { fecha = value; }
            }
            public string Usuario
            {
                get { return usuario; }
                set { usuario = value; }
            }
            public string Periodo
            {
                get { return periodo; }
                set { periodo = value; }
            }
            public string Vendedor
            {
                get { return vendedor; }
                set { vendedor = value; }
            }
            public string Fechavence
            {
                get { return fechavence; }
                set { fechavence = value; }
            }
        }

        #endregion

        #region Clase DeRecibo

        /// <summary>
        /// Adds the receipt id constructor and the collection and payment report builders, which
        /// read only the session branch.
        /// </summary>
        public class Derecibo : Recibo
        {
            //Constructores

            public Derecibo()
            {
            }
            /// <summary>
            /// Stores the id in the inherited reciboid field; nothing else is initialised.
            /// </summary>
            public Derecibo(int preciboid)
            {
                reciboid = preciboid;
            }
            /// <summary>
            /// Builds monthly collection totals from posted income receipts (TIPOIE 'I') of the
            /// branch, leaving out CODCOMP 'CA'. Results are grouped by month label, zone name and
            /// cost centre.
            /// </summary>
            public string RecaudoCartera()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // Lines are split by concept type: 'I' values add to TOTAL, 'E' values are negated
                // into DESCUENTO, and NETO sums both. For example, 1000 of 'I' and 50 of 'E' give
                // TOTAL 1000, DESCUENTO -50 and NETO 950. The zone is a left join, so customers
                // without a zone still count with a null NOMZONA, while the cost centre join is
                // inner. GROUP BY 1, 5, 6 are MES, NOMZONA and CENTRO_COSTO.
                string vSql = " SELECT Case extract( Month from R.FECHA ) When 1 Then '01 Ene' When 2 Then '02 Feb' When 3 Then '03 Mar' When 4 Then '04 Abr' When 5 Then '05 May' When 6 Then '06 Jun'  When 7 Then '07 Jul' When 8 Then '08 Ago' When 9 Then '09 Sep' When 10 Then '10 Oct' When 11 Then '11 Nov' When 12 Then '12 Dic' End As MES," +
                            "SUM(IIF(C.TIPOIE='E', DR.VALOR*(-1),0)) DESCUENTO, SUM(IIF(C.TIPOIE='I', DR.VALOR,0)) TOTAL, SUM(IIF(C.TIPOIE='E', DR.VALOR*(-1),DR.VALOR)) NETO " +
                            ", Z.NOMBRE NOMZONA " +
                            ", CE.DESCRIP CENTRO_COSTO " +
                            "FROM recibo r " +
                            "INNER JOIN DERECIBO DR ON (R.RECIBOID=DR.RECIBOID) " +
                            "INNER JOIN CONCEPTO C ON (DR.CONCID=C.CONCID)" +
                            "inner join  terceros t on (r.terid=t.terid) "+
                            "LEFT JOIN ZONAS Z ON(T.ZONA1=Z.ZONAID) "+
                            "left join clasifica cla on cla.clasificaid = t.clasificaid "+
                            "Inner Join CENTROS CE on (R.cenid=CE.cenid)" +
                            "WHERE r.tipoie = 'I' AND r.sucid=" + sucid + " AND r.fecasent IS NOT NULL and r.codcomp<>'CA' " +
                            "GROUP BY 1, 5, 6";
                return vSql;
            }
            /// <summary>
            /// Mirror of RecaudoCartera for posted expense receipts (TIPOIE 'E'). 'E' concept
            /// values form TOTAL, 'I' values are negated into DESCUENTO, and NETO is their sum: 800
            /// paid with 30 of 'I' gives NETO 770.
            /// </summary>
            public string PagosRealizados()
            {
                string sucid = HttpContext.Current.Session["Sucid"].ToString(); 
                // TOTAL comes before DESCUENTO here, but NOMZONA and CENTRO_COSTO are still the
                // fifth and sixth columns, which GROUP BY 1,5,6 depends on. Inserting a column
                // before them requires renumbering the grouping.
                string vSql = " SELECT Case extract( Month from R.FECHA ) When 1 Then '01 Ene' When 2 Then '02 Feb' When 3 Then '03 Mar' When 4 Then '04 Abr' When 5 Then '05 May' When 6 Then '06 Jun'  When 7 Then '07 Jul' When 8 Then '08 Ago' When 9 Then '09 Sep' When 10 Then '10 Oct' When 11 Then '11 Nov' When 12 Then '12 Dic' End As MES," +
                    "SUM(IIF(C.TIPOIE='E', DR.VALOR,0)) TOTAL, " +
                    "SUM(IIF(C.TIPOIE='I', DR.VALOR*(-1),0)) DESCUENTO, " +
                    "SUM(IIF(C.TIPOIE='E', DR.VALOR,DR.VALOR*(-1))) NETO" +
                    ", Z.NOMBRE NOMZONA " +
                    ", CE.DESCRIP CENTRO_COSTO " +
                    "FROM recibo r " +
                    "INNER JOIN DERECIBO DR ON (R.RECIBOID=DR.RECIBOID) " +
                    "INNER JOIN CONCEPTO C ON (DR.CONCID=C.CONCID) "+
                    "INNER JOIN terceros t on (r.terid=t.terid) " +
                    "LEFT JOIN ZONAS Z ON(T.ZONA1=Z.ZONAID) " +
                    "Inner Join CENTROS CE on (R.cenid=CE.cenid)" +
                    "WHERE  r.tipoie = 'E' AND r.sucid=" + sucid + " AND r.fecasent IS NOT NULL and r.codcomp<>'CA' " +
                    "GROUP BY 1,5,6";
                return vSql;
            }
        }

        #endregion

}
}
