/*
 * Prices and stores one order line (a DEKARDEX row) for an order header KARDEXID. The constructor
 * records the item, warehouse, quantity and unit type. IniciarValores reads the list price,
 * discount, tax rate and unit factor, then derives sale, base, tax, net and extended values into
 * the instance fields. InsertaDekardex writes those fields as one row and passes the order id to
 * ZaltemexGlobalF.ZALTEMEX_Calvalores. IniciarValores must therefore run before InsertaDekardex,
 * or the row is written with zero prices. EliminaDekardex removes a line the same way, and every
 * method reports problems through Session["Error"] rather than by throwing.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Web.UI.HtmlControls;
using DevExpress.Export;
using FirebirdSql.Data.FirebirdClient;
using System.Text.RegularExpressions;

namespace ClassLibraryZALTEMEX
{
    /// <summary>
    /// One instance holds one line; its fields carry state from IniciarValores to InsertaDekardex,
    /// so both must be called on the same object.
    /// </summary>
    public class DetallePedidoD
    {

        /// <summary>
        /// Order header id given to the constructor; the header and tax queries and the insert all
        /// use it.
        /// </summary>
        int kardexid;
        int matid;
        int bodid;
        /// <summary>
        /// "D" makes the price queries read PRECIO columns and any other value PRECIOM columns;
        /// only "M" multiplies the quantity by the item factor.
        /// </summary>
        string tipnd;
        /// <summary>
        /// Tax percentage, for example 19 for 19 %.
        /// </summary>
        double porciva;
        double descuento;
        double canlista;
        double canmat;
        double preciolista;
        double precioventa;
        double preciobase;
        double precioiva;
        /// <summary>
        /// These two are not set anywhere in this class, so they stay 0 in precioneto and in the
        /// insert.
        /// </summary>
        double precioexcento;
        double precioiconsumo;
        double precioneto;
        double parcvta;
        /// <summary>
        /// Always written as the PRIORIDAD parameter of the insert.
        /// </summary>
        string prioridad = "5";

        /// <summary>
        /// Convert.ToInt32 throws FormatException on a non-numeric pbodid and yields 0 for null;
        /// canmat stays 0 until IniciarValores sets it.
        /// </summary>
        public DetallePedidoD(int pkardexid, int pmatid, string pbodid, double cantidad, string tipnd)
        {
            this.kardexid = pkardexid;
            this.matid = pmatid;
            this.bodid = Convert.ToInt32(pbodid);
            this.canlista = cantidad;
            this.tipnd = tipnd;
        }
        /// <summary>
        /// Percentage applied by IniciarValores; the branch-price path overwrites it, while the
        /// price-list path reads no discount and keeps any value set here.
        /// </summary>
        public double Descuento
        {
            get { return descuento; }
            set { descuento = value; }
        }
        /// <summary>
        /// Quantity in base units, set by IniciarValores from canlista and the item factor.
        /// </summary>
        public double Canmat
        {
            get { return canmat; }
            set { canmat = value; }
        }
        /// <summary>
        /// Numbers are formatted by ZALTEMEX_Lib.FormatoNum into the SQL text, and the two strings
        /// go as parameters. On success Session["Error"] becomes "", and any exception is turned
        /// into a message there.
        /// </summary>
        public void InsertaDekardex()
        {
            // Either the full Firebird message or the bare constraint name matches, so a bodid
            // with no warehouse row maps to a short "warehouse does not exist" text.
            string expresion = "violation of FOREIGN KEY constraint REL_BOD_DNINV on table DEKARDEX|REL_BOD_DNINV";

            string cadsel = "";
            cadsel = "INSERT INTO DEKARDEX (KARDEXID,MATID,BODID,PRIORIDAD,TIPUND,PORCIVA,DESCUENTO,CANLISTA,CANMAT,PRECIOLISTA,PRECIOVTA,PRECIOBASE,PRECIOIVA,PRECIOEXCENTO,PRECIOICONSUMO,PRECIONETO,PARCVTA) " +
                    "VALUES(" + kardexid + "," + matid + "," + bodid + ",@PRIORIDAD,@TIPUND," + ZALTEMEX_Lib.FormatoNum(porciva) + "," + ZALTEMEX_Lib.FormatoNum(descuento)  + "," + ZALTEMEX_Lib.FormatoNum(canlista) + "," + ZALTEMEX_Lib.FormatoNum(canmat) + "," + ZALTEMEX_Lib.FormatoNum(preciolista) + "," + ZALTEMEX_Lib.FormatoNum(precioventa) + "," +
                    ZALTEMEX_Lib.FormatoNum(preciobase) + "," + ZALTEMEX_Lib.FormatoNum(precioiva) + "," + ZALTEMEX_Lib.FormatoNum(precioexcento) + "," + ZALTEMEX_Lib.FormatoNum(precioiconsumo) + "," + ZALTEMEX_Lib.FormatoNum(precioneto) + "," + ZALTEMEX_Lib.FormatoNum(parcvta) + ")";

            // Created and opened before the try, so a missing session key or a failed Open reaches
            // the caller instead of Session["Error"].
            FbConnection ZaltemexConexion = new FbConnection(System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
            ZaltemexConexion.Open();
            try
            {
                using (FbCommand vCommand = new FbCommand())
                {
                    vCommand.Connection = ZaltemexConexion;
                    vCommand.CommandText = cadsel;
                    vCommand.Parameters.AddWithValue("@PRIORIDAD", prioridad ?? "");
                    vCommand.Parameters.AddWithValue("@TIPUND", tipnd ?? "");
                    vCommand.ExecuteNonQuery();
                    // Runs only after the insert succeeded and nothing wraps both steps in one
                    // unit, so if this throws, the row stays and the error is still reported.
                    ZaltemexGlobalF.ZALTEMEX_Calvalores(kardexid.ToString(), System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                    // Callers can test Session["Error"] == "" to know both the insert and the
                    // recalculation completed.
                    System.Web.HttpContext.Current.Session["Error"] = "";
                }
            }
            catch (Exception e)
            {
                // e.ToString() includes inner exceptions and message text, so the constraint name
                // is found wherever the provider puts it.
                if (Regex.IsMatch(e.ToString(), expresion, RegexOptions.IgnoreCase))
                { System.Web.HttpContext.Current.Session["Error"] = "Bodega no Existe."; }
                else
                { System.Web.HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con el Ingreso del Artículo: " + e.ToString(); }
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }
        }

        /// <summary>
        /// Same insert, but the SQL runs on the caller's vCommand with its connection and
        /// transaction. Its text is replaced, and its parameters are cleared before and after.
        /// </summary>
        public void InsertaDekardex(FirebirdSql.Data.FirebirdClient.FbCommand vCommand)
        {
            string expresion = "violation of FOREIGN KEY constraint REL_BOD_DNINV on table DEKARDEX|REL_BOD_DNINV";

            string cadsel = "";
            cadsel = "INSERT INTO DEKARDEX (KARDEXID,MATID,BODID,PRIORIDAD,TIPUND,PORCIVA,DESCUENTO,CANLISTA,CANMAT,PRECIOLISTA,PRECIOVTA,PRECIOBASE,PRECIOIVA,PRECIOEXCENTO,PRECIOICONSUMO,PRECIONETO,PARCVTA) " +
                    "VALUES(" + kardexid + "," + matid + "," + bodid + ",@PRIORIDAD,@TIPUND," + ZALTEMEX_Lib.FormatoNum(porciva) + "," + ZALTEMEX_Lib.FormatoNum(descuento) + "," + ZALTEMEX_Lib.FormatoNum(canlista) + "," + ZALTEMEX_Lib.FormatoNum(canmat) + "," + ZALTEMEX_Lib.FormatoNum(preciolista) + "," + ZALTEMEX_Lib.FormatoNum(precioventa) + "," +
                    ZALTEMEX_Lib.FormatoNum(preciobase) + "," + ZALTEMEX_Lib.FormatoNum(precioiva) + "," + ZALTEMEX_Lib.FormatoNum(precioexcento) + "," + ZALTEMEX_Lib.FormatoNum(precioiconsumo) + "," + ZALTEMEX_Lib.FormatoNum(precioneto) + "," + ZALTEMEX_Lib.FormatoNum(parcvta) + ")";

            FbConnection ZaltemexConexion = new FbConnection(System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
            ZaltemexConexion.Open();
            try
            {
                using (FbCommand vCommand1 = new FbCommand())
                {
                    vCommand1.Connection = ZaltemexConexion;
                    vCommand.CommandText = cadsel;
                    // Clearing first keeps parameters the caller left on the shared command from
                    // clashing with @PRIORIDAD and @TIPUND.
                    vCommand.Parameters.Clear();
                    vCommand.Parameters.AddWithValue("@PRIORIDAD", prioridad ?? "");
                    vCommand.Parameters.AddWithValue("@TIPUND", tipnd ?? "");
                    vCommand.ExecuteNonQuery();
                    // Cleared again so the caller's next statement on this command does not
                    // inherit these two parameters.
                    vCommand.Parameters.Clear();
                    ZaltemexGlobalF.ZALTEMEX_Calvalores(kardexid.ToString(), System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                    System.Web.HttpContext.Current.Session["Error"] = "";
                }
            }
            catch (Exception e)
            {
                if (Regex.IsMatch(e.ToString(), expresion, RegexOptions.IgnoreCase))
                { System.Web.HttpContext.Current.Session["Error"] = "Bodega no Existe."; }
                else
                { System.Web.HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con el Ingreso del Artículo: " + e.ToString(); }
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }
        }

        /// <summary>
        /// Both ids must match, so a line is removed only from its own order. Empty ids do nothing
        /// and leave Session["Error"] untouched, and database errors are reported in Session["Error"].
        /// </summary>
        public void EliminaDekardex(string vkardexid, string vdekardexid)
        {
            string cadsel = "";
            cadsel = "DELETE FROM DEKARDEX WHERE DEKARDEXID=@DEKARDEXID AND KARDEXID=@KARDEXID";
            if (vkardexid != "" && vdekardexid != "")
            {
                FbConnection ZaltemexConexion = new FbConnection(System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                ZaltemexConexion.Open();
                try
                {
                    using (FbCommand vCommand = new FbCommand())
                    {
                        vCommand.Connection = ZaltemexConexion;
                        vCommand.CommandText = cadsel;
                        vCommand.Parameters.AddWithValue("@DEKARDEXID", vdekardexid);
                        vCommand.Parameters.AddWithValue("@KARDEXID", vkardexid);
                        vCommand.ExecuteNonQuery();
                        // Recalculates the header after the delete with the same call the insert
                        // uses.
                        ZaltemexGlobalF.ZALTEMEX_Calvalores(vkardexid, System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                        System.Web.HttpContext.Current.Session["Error"] = "";
                    }
                }
                catch (Exception e)
                { System.Web.HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con la Eliminación del Artículo: " + e.ToString(); }
                finally
                {
                    ZaltemexConexion.Close();
                    ZaltemexConexion.Dispose();
                }

            }
        }

        /// <summary>
        /// Returns false when the header row is missing, or in price-list mode when the client has
        /// no list or the item is not on it, or when an exception occurs midway, with a message in
        /// Session["Error"]. Otherwise it returns true.
        /// </summary>
        public bool IniciarValores(int ipmatid, int ipkardexid)
        {
            string cadsel = "";
            string vcliente, vsucid, vlistavalart, LISTAPRECIOID = "";
            string ipconexion = System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString();
            // Stays 1 on the price-list path or when no branch row is found, so Canmat then equals
            // canlista even for "M".
            double vfactor = 1;

            FbConnection ZaltemexConexion = new FbConnection(ipconexion);
            ZaltemexConexion.Open();

            try
            {
                FbCommand vCommand = new FbCommand(ipconexion);
                try
                {
                    //CARGUE BATERA DE CLIENTE Y SUCURSALA PARA DETERMINAR CUAL LISTA DE PRECIOS USARA
                    cadsel = "SELECT CLIENTE, SUCID FROM KARDEX WHERE KARDEXID=" + kardexid;
                    vCommand.Connection = ZaltemexConexion;
                    vCommand.CommandText = cadsel;
                    FbDataReader vlecturafb = vCommand.ExecuteReader();
                    // A return inside the try still runs both finally blocks, so the command is
                    // disposed and the connection closed.
                    if (vlecturafb.Read())
                    {
                        vcliente = vlecturafb["CLIENTE"].ToString();
                        vsucid = vlecturafb["SUCID"].ToString();
                    }
                    else
                    {
                        return false;
                    }
                    vlecturafb.Close();

                    // The global setting GLISTAPRECIOS decides the source: "S" uses the client's
                    // price list, anything else uses branch prices from MATERIALSUC.
                    if (TNSBD.ZALTEMEX_Lockup("GLISTAPRECIOS", "VARIOS", "VARIAB", "CONTENIDO", ipconexion) == "S")
                    {
                        LISTAPRECIOID = TNSBD.ZALTEMEX_Lockup(vcliente, "TERCEROS", "TERID", "LISTAPRECIOID", ipconexion);
                        // An empty id means the client has no list; the method stops with an error
                        // message.
                        if (LISTAPRECIOID != "")
                        {
                            cadsel = "SELECT PRECIO, PRECIOM FROM DELISTAPRECIO WHERE LISTAPRECIOID=@LISTAPRECIOID AND MATID=" + ipmatid;
                            vCommand.CommandText = cadsel;
                            vCommand.Parameters.Clear();
                            vCommand.Parameters.AddWithValue("@LISTAPRECIOID", LISTAPRECIOID);
                            vlecturafb = vCommand.ExecuteReader();
                            if (vlecturafb.Read())
                            {
                                // "D" takes PRECIO and every other unit takes PRECIOM from the
                                // list row.
                                if (tipnd == "D")
                                {
                                    preciolista = Convert.ToDouble(vlecturafb["PRECIO"].ToString());
                                }
                                else
                                {
                                    preciolista = Convert.ToDouble(vlecturafb["PRECIOM"].ToString());
                                }
                            }
                            else
                            {
                                System.Web.HttpContext.Current.Session["Error"] = "Articulo no existe en la Lista de precios determinada para el Cliente";
                                return false;
                            }
                            vlecturafb.Close();
                        }
                        else
                        {
                            System.Web.HttpContext.Current.Session["Error"] = "Cliente No tiene Asociada lista de Precios";
                            return false;
                        }
                    }
                    else
                    {
                        // LISTAVALART picks which numbered price and discount columns are read;
                        // null falls back to list 1.
                        vlistavalart = TNSBD2.ZALTEMEX_Lockup(Convert.ToString(vcliente), "TERCEROSSELF", "TERID", "LISTAVALART", System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                        if (vlistavalart == null)
                            vlistavalart = "1";
                        // The value is concatenated into column names, so it must be digits only.
                        // A non-digit value throws here, and the outer catch reports it and
                        // returns false.
                        vlistavalart = ValidarListaValores(vlistavalart);

                        // With list 2 and unit "D" this selects MS.PRECIO2, MS.DESCUENTO2 and
                        // M.FACTOR for the client's branch.
                        if (tipnd == "D")
                            cadsel = "SELECT MS.PRECIO" + vlistavalart + ", MS.DESCUENTO" + vlistavalart + ", M.FACTOR FROM MATERIAL M LEFT JOIN MATERIALSUC MS ON(M.MATID=MS.MATID) " +
                                "WHERE MS.SUCID=@SUCID AND M.MATID=" + ipmatid;
                        else
                            cadsel = "SELECT MS.PRECIOM" + vlistavalart + ", MS.DESCUENTO" + vlistavalart + ", M.FACTOR FROM MATERIAL M LEFT JOIN MATERIALSUC MS ON(M.MATID=MS.MATID) " +
                                "WHERE MS.SUCID=@SUCID AND M.MATID=" + ipmatid;

                        vCommand.CommandText = cadsel;
                        vCommand.Parameters.Clear();
                        vCommand.Parameters.AddWithValue("@SUCID", vsucid);
                        vlecturafb = vCommand.ExecuteReader();
                        // With no branch row, preciolista and descuento keep their prior values
                        // and vfactor stays 1.
                        if (vlecturafb.Read())
                        {
                            if (tipnd == "D")
                            {
                                preciolista = Convert.ToDouble(vlecturafb["PRECIO" + vlistavalart].ToString());
                            }
                            else
                            {
                                preciolista = Convert.ToDouble(vlecturafb["PRECIOM" + vlistavalart].ToString());
                            }

                            // Only this path loads a discount from the database.
                            descuento = ZALTEMEX_Lib.ZALTEMEX_Double(vlecturafb["DESCUENTO" + vlistavalart].ToString());
                            vfactor = Convert.ToDouble(vlecturafb["FACTOR"].ToString());
                        }
                        vlecturafb.Close();
                    }

                    // The inner join means an item with no tax type returns no row, leaving
                    // porciva unchanged.
                    cadsel = "SELECT T.PORCIVA FROM MATERIAL M INNER JOIN TIPOIVA T ON(M.TIPOIVAID=T.TIPOIVAID) WHERE M.MATID=" + ipmatid;
                    vCommand.CommandText = cadsel;
                    vCommand.Parameters.Clear();
                    vlecturafb = vCommand.ExecuteReader();
                    if (vlecturafb.Read())
                    {
                        porciva = Convert.ToDouble(vlecturafb["PORCIVA"].ToString());
                    }
                    vlecturafb.Close();
                }
                finally
                {
                    if (vCommand != null)
                        vCommand.Dispose();
                }

            }
            catch (Exception e)
            {
                System.Web.HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con el Calculo de valores del Artículo: " + e.ToString();
                return false;
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }

            // List price 100 with descuento 10 gives Vrdes 10 and precioventa 90. Zero or negative
            // discounts leave the list price as is.
            if (descuento > 0)
            {
                double Vrdes = preciolista * (descuento / 100);
                precioventa = preciolista - Vrdes;
            }
            else
            {
                precioventa = preciolista;
            }

            // When GPREINCIVA is "S", prices already include tax, so 119 at 19 % splits into base
            // 100 and tax 19. Otherwise the price is the base, and 100 adds tax 19.
            if (TNSBD2.ZALTEMEX_LeeVar("GPREINCIVA", System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString()) == "S")
            {
                preciobase = precioventa / (1 + ((porciva) / 100));
                precioiva = precioventa - preciobase;
            }
            else
            {
                preciobase = precioventa;
                precioiva = precioventa * ((porciva) / 100);
            }
            // With no other charges set this equals base plus tax, for example 119.
            precioneto = preciobase + precioiva + precioexcento + precioiconsumo;
            // Uses the entered quantity canlista, not Canmat: 3 × 119 gives 357.
            parcvta = precioneto * canlista;

            // For "M", 2 units with factor 12 give Canmat 24; other units keep the quantity.
            if (tipnd == "M")
            {
                Canmat = canlista * vfactor;
            }
            else
            {
                Canmat = canlista;
            }

            return true;
        }

        /// <summary>
        /// Follows the first overload step for step, but every query runs through the caller's
        /// vCommand, so its text and parameters are replaced and its own connection and transaction
        /// are used.
        /// </summary>
        public bool IniciarValores(int ipmatid, int ipkardexid, FbCommand vCommand, string vprecio)
        {
            string cadsel = "";
            string vcliente, vsucid, vlistavalart, LISTAPRECIOID = "";
            string ipconexion = System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString();
            double vfactor = 1;

            FbConnection ZaltemexConexion = new FbConnection(ipconexion);
            ZaltemexConexion.Open();

            try
            {
                FbCommand vCommandx = new FbCommand(ipconexion);
                try
                {
                    //CARGUE BATERA DE CLIENTE Y SUCURSALA PARA DETERMINAR CUAL LISTA DE PRECIOS USARA
                    cadsel = "SELECT CLIENTE, SUCID FROM KARDEX WHERE KARDEXID=" + kardexid;
                    vCommandx.Connection = ZaltemexConexion;
                    // The header query goes to the caller's command, not to vCommandx, which only
                    // receives the local connection.
                    vCommand.CommandText = cadsel;
                    FbDataReader vlecturafb = vCommand.ExecuteReader();
                    if (vlecturafb.Read())
                    {
                        vcliente = vlecturafb["CLIENTE"].ToString();
                        vsucid = vlecturafb["SUCID"].ToString();
                    }
                    else
                    {
                        vlecturafb.Close();
                        return false;
                    }
                    vlecturafb.Close();

                    if (TNSBD.ZALTEMEX_Lockup("GLISTAPRECIOS", "VARIOS", "VARIAB", "CONTENIDO", ipconexion) == "S")
                    {
                        LISTAPRECIOID = TNSBD.ZALTEMEX_Lockup(vcliente, "TERCEROS", "TERID", "LISTAPRECIOID", ipconexion);
                        if (LISTAPRECIOID != "")
                        {
                            cadsel = "SELECT PRECIO, PRECIOM FROM DELISTAPRECIO WHERE LISTAPRECIOID=@LISTAPRECIOID AND MATID=" + ipmatid;
                            vCommand.CommandText = cadsel;
                            vCommand.Parameters.Clear();
                            vCommand.Parameters.AddWithValue("@LISTAPRECIOID", LISTAPRECIOID);
                            vlecturafb = vCommand.ExecuteReader();
                            if (vlecturafb.Read())
                            {
                                if (tipnd == "D")
                                {
                                    preciolista = Convert.ToDouble(vlecturafb["PRECIO"].ToString());
                                }
                                else
                                {
                                    preciolista = Convert.ToDouble(vlecturafb["PRECIOM"].ToString());
                                }
                            }
                            else
                            {
                                vlecturafb.Close();
                                System.Web.HttpContext.Current.Session["Error"] = "Articulo no existe en la Lista de precios determinada para el Cliente";
                                return false;
                            }
                            vlecturafb.Close();
                        }
                        else
                        {
                            System.Web.HttpContext.Current.Session["Error"] = "Cliente No tiene Asociada lista de Precios";
                            return false;
                        }
                    }
                    else
                    {
                        vlistavalart = TNSBD2.ZALTEMEX_Lockup(Convert.ToString(vcliente), "TERCEROSSELF", "TERID", "LISTAVALART", System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString());
                        if (vlistavalart == null)
                            vlistavalart = "1";
                        vlistavalart = ValidarListaValores(vlistavalart);

                        if (tipnd == "D")
                            cadsel = "SELECT MS.PRECIO" + vlistavalart + ", MS.DESCUENTO" + vlistavalart + ", M.FACTOR FROM MATERIAL M LEFT JOIN MATERIALSUC MS ON(M.MATID=MS.MATID) " +
                                "WHERE MS.SUCID=@SUCID AND M.MATID=" + ipmatid;
                        else
                            cadsel = "SELECT MS.PRECIOM" + vlistavalart + ", MS.DESCUENTO" + vlistavalart + ", M.FACTOR FROM MATERIAL M LEFT JOIN MATERIALSUC MS ON(M.MATID=MS.MATID) " +
                                "WHERE MS.SUCID=@SUCID AND M.MATID=" + ipmatid;

                        vCommand.CommandText = cadsel;
                        vCommand.Parameters.Clear();
                        vCommand.Parameters.AddWithValue("@SUCID", vsucid);
                        vlecturafb = vCommand.ExecuteReader();
                        if (vlecturafb.Read())
                        {
                            if (tipnd == "D")
                            {
                                preciolista = Convert.ToDouble(vlecturafb["PRECIO" + vlistavalart].ToString());
                            }
                            else
                            {
                                preciolista = Convert.ToDouble(vlecturafb["PRECIOM" + vlistavalart].ToString());
                            }

                            descuento = ZALTEMEX_Lib.ZALTEMEX_Double(vlecturafb["DESCUENTO" + vlistavalart].ToString());
                            vfactor = Convert.ToDouble(vlecturafb["FACTOR"].ToString());
                        }
                        vlecturafb.Close();
                    }

                    cadsel = "SELECT T.PORCIVA FROM MATERIAL M INNER JOIN TIPOIVA T ON(M.TIPOIVAID=T.TIPOIVAID) WHERE M.MATID=" + ipmatid;
                    vCommand.CommandText = cadsel;
                    vCommand.Parameters.Clear();
                    vlecturafb = vCommand.ExecuteReader();
                    if (vlecturafb.Read())
                    {
                        porciva = Convert.ToDouble(vlecturafb["PORCIVA"].ToString());
                    }
                    vlecturafb.Close();
                }
                finally
                {
                    if (vCommandx != null)
                        vCommandx.Dispose();
                }

            }
            catch (Exception e)
            {
                System.Web.HttpContext.Current.Session["Error"] = "Se presento el Siguiente inconveniente con el Calculo de valores del Artículo: " + e.ToString();
                return false;
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }

            if (descuento > 0)
            {
                double Vrdes = preciolista * (descuento / 100);
                precioventa = preciolista - Vrdes;
            }
            else
            {
                precioventa = preciolista;
            }

            if (TNSBD2.ZALTEMEX_LeeVar("GPREINCIVA", System.Web.HttpContext.Current.Session["ConexionPedidos"].ToString()) == "S")
            {
                preciobase = precioventa / (1 + ((porciva) / 100));
                precioiva = precioventa - preciobase;
            }
            else
            {
                preciobase = precioventa;
                precioiva = precioventa * ((porciva) / 100);
            }
            precioneto = preciobase + precioiva + precioexcento + precioiconsumo;
            parcvta = precioneto * canlista;

            if (tipnd == "M")
            {
                Canmat = canlista * vfactor;
            }
            else
            {
                Canmat = canlista;
            }

            return true;
        }

        /// <summary>
        /// Accepts only the characters '0' to '9'; any other character, including non-ASCII digits,
        /// throws FormatException naming the value.
        /// </summary>
        private static string ValidarListaValores(string valor)
        {
            foreach (char c in valor)
            {
                if (c < '0' || c > '9')
                    throw new FormatException("Lista de valores no valida: " + valor);
            }
            return valor;
        }
    }
}
