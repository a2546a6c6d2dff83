/*
 * Reports a customer's receivables and lists one material's prices, discount and per-warehouse
 * stock from a Firebird database, returning display-ready strings. EstadoCartera returns one entry
 * per open document, followed by a final summary entry with the credit limit and available credit.
 * ListaArticulos chooses which price columns to read from configuration variables, the customer
 * record and the user session. For each price row it then calls existenciasPorBodega, which adds
 * the month's opening balance to this month's kardex movements per warehouse and returns HTML
 * rows. The two private helpers run a parameterised query into a DataTable or a single value.
 * ListaArticulos and existenciasPorBodega need an ASP.NET session holding UserId, and discounts
 * also need Sucid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using FirebirdSql.Data.FirebirdClient;

namespace ClassLibraryZALTEMEX
{
    public class ZaltemexGlobalCar
    {

        /// <summary>
        /// Returns null when vTerid is empty. Otherwise it returns one entry per document of the
        /// third party with tipoie 'I', a posting date and a non-zero balance, oldest first,
        /// followed by exactly one summary entry, so callers find the totals in the last element.
        /// </summary>
        public static List<EstadoCartera> EstadoCartera(string vTerid, string vCadConexion)
        {
            

            string vSQL = "";
            if (vTerid != "")
            {
                List<EstadoCartera> paquetes = new List<EstadoCartera>();
                paquetes.Clear();
                // The document number joins codcomp, codprefijo and numero. dias_vencimiento
                // counts the days left until DD.fecvence and dias_mora the days past it, and each
                // is 0 on the other side. For a due date 2.5 days ahead, the difference is -2.5,
                // floor gives -3 and the sign flip reports 3. The inner join uses the earliest
                // DEDOCUM due date, so each document yields one entry.
                vSQL = "SELECT d.codcomp||d.codprefijo||d.numero numero,d.fecha,d.valor, d.saldo,"+


                "iif((datediff(day, CURRENT_TIMESTAMP , DD.fecvence))>0, floor(CURRENT_TIMESTAMP-DD.fecvence)*-1, 0) dias_vencimiento," +

                "iif((datediff(day, CURRENT_TIMESTAMP , DD.fecvence))<0, floor(CURRENT_TIMESTAMP-DD.fecvence), 0) dias_mora " +

                "FROM DOCUMENTO d INNER JOIN (SELECT DOCUID, MIN(FECVENCE) FECVENCE FROM DEDOCUM GROUP BY DOCUID) DD ON(D.DOCUID=DD.DOCUID) WHERE D.tipoie='I'  AND D.fecasent IS NOT null  and d.saldo<>0 AND d.terid=@terid order by d.fecha ";


                DataTable dt = ZALTEMEX_QTConsultaParam(vSQL, vCadConexion, new FbParameter("@terid", vTerid));

                foreach (DataRow dr in dt.Rows)
                {
                    EstadoCartera paquete = new EstadoCartera();

                    foreach (DataColumn dc in dt.Columns)
                    {
                        paquete.vNumeroDoc = dr["numero"].ToString();
                        // The date is parsed from its string form and shown as dd/MM/yyyy. Amounts
                        // use the n format, with the current culture's thousands separator and two
                        // decimals.
                        paquete.vFecha = (System.Convert.ToDateTime(dr["fecha"].ToString())).ToString("dd/MM/yyyy");
                        paquete.vValor = string.Format("{0:n}", dr["valor"]);
                        paquete.vSaldoDoc = string.Format("{0:n}", dr["saldo"]);
                        paquete.vDiasVencimiento = string.Format("{0}", dr["dias_vencimiento"]);
                        paquete.vDiasMora = string.Format("{0}", dr["dias_mora"]);
                    }

                    paquetes.Add(paquete);
                }


                // Sums the balances of all posted 'I' documents of the third party; settled
                // documents add zero. When the third party has no such documents, the grouped
                // query returns no row.
                vSQL = "SELECT t.nombre,T.maxcredcxc, sum(d.saldo) saldo FROM DOCUMENTO d INNER JOIN TERCEROS T ON(D.TERID=T.TERID)WHERE D.tipoie='I' AND D.fecasent IS NOT null  AND d.terid=@terid group by 1,2";

                EstadoCartera paquete2 = new EstadoCartera();

                FbConnection con = new FbConnection(vCadConexion);
                con.Open();


                FbCommand cmd = new FbCommand(vSQL, con);
                cmd.Parameters.AddWithValue("@terid", vTerid);
                FbDataReader reader = cmd.ExecuteReader();


                // Available credit is the credit limit minus the summed balance. For example, a
                // limit of 1,000,000 and balances of 250,000 give 750,000.
                if (reader.Read())
                {
                    paquete2.vnombre = reader["nombre"].ToString();
                    paquete2.vsaldoTotal = string.Format("{0:n}", reader["saldo"]);
                    paquete2.vMaxcredito = string.Format("{0:n}", reader["maxcredcxc"]);
                    paquete2.vCupoDispon = string.Format("{0:n}", ZALTEMEX_Lib.ZALTEMEX_Double(reader["maxcredcxc"].ToString()) - ZALTEMEX_Lib.ZALTEMEX_Double(reader["saldo"].ToString()));
              
                }
                else
                {
                    // The reader is closed so the same command can run again on this connection.
                    // The command keeps its @terid parameter, so only the SQL text changes.
                    reader.Close();

                    // Fallback for a third party without documents: the balance shows 0 and the
                    // available credit equals the limit. Here it is computed by parsing the two
                    // formatted strings back through ZALTEMEX_Lib.ZALTEMEX_Double.
                    vSQL = "SELECT nombre,maxcredcxc,MAXCREDDIAS FROM TERCEROS WHERE  terid=@terid";
                    cmd.CommandText = vSQL;
                    reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        paquete2.vnombre = reader["nombre"].ToString();
                        paquete2.vsaldoTotal = string.Format("{0:n}", 0);
                        paquete2.vMaxcredito = string.Format("{0:n}", ZALTEMEX_Lib.ZALTEMEX_Double(reader["maxcredcxc"].ToString()));
                        paquete2.vCupoDispon = string.Format("{0:n}", ZALTEMEX_Lib.ZALTEMEX_Double(paquete2.vMaxcredito) - ZALTEMEX_Lib.ZALTEMEX_Double(paquete2.vsaldoTotal));
                    }
                    reader.Close();
                }

                con.Close();
                con.Dispose();

                // If the third party itself is not found either, the summary entry is still
                // appended, with its fields left null.
                paquetes.Add(paquete2);

                return paquetes;
            }
            else { return null; }

        }


        /// <summary>
        /// Returns null unless both vTerid and vMatid are non-empty. Otherwise it builds one
        /// Articulos per price row found for the material, each with precio, preciom, a discount
        /// and an HTML stock table per warehouse.
        /// </summary>
        public static List<Articulos> ListaArticulos(string vTerid, string vMatid, string vCadConexion)
        {
            DataTable dt = new DataTable();
            Boolean ban = false;
            // Needs a request whose session holds UserId. The per-user variables GPRELISART and
            // GBODPERFV are read with that id appended to their names.
            string id = HttpContext.Current.Session["UserId"].ToString();

            List<Articulos> articulos = new List<Articulos>();
            // These lookups run even when the method later returns null. ZALTEMEX_QValorParam
            // turns a missing row or a NULL into an empty string, which the branches below treat
            // as not set.
            string vlistapreciosucu = ZALTEMEX_QValorParam("SELECT LISTAVALART FROM TERCEROSSELF WHERE TERID=@terid", vCadConexion, new FbParameter("@terid", vTerid));
            string vlistapreciocap = ZALTEMEX_QValorParam("SELECT LISTAPRECIOID FROM TERCEROS WHERE TERID=@terid", vCadConexion, new FbParameter("@terid", vTerid));
            string vParam = TNSBD2.ZALTEMEX_LeeVar("GPRELISART" + id, vCadConexion);

            if (vTerid != "" && vMatid != "")
            {



                string filtro = "";

                if (vMatid != "")
                {
                    // Inside this block vMatid is never empty, so the filter is always m.matid =
                    // @matid and every price query covers one material.
                    filtro = filtro + "m.matid = @matid";
                }


                // GLISTAPRECIOS chooses the price source. 'S' lets the customer's own price list
                // come first, and 'N' goes straight to the numbered branch columns. Any other
                // value leaves dt empty, so the method returns an empty list.
                string vListasPrecio = TNSBD2.ZALTEMEX_LeeVar("GLISTAPRECIOS", vCadConexion);


                if (vTerid != "")
                {

                    if (vListasPrecio == "S")
                    {


                        // Without a customer price list, the columns are chosen by number. A
                        // customer LISTAVALART of N reads precioN and preciomN; otherwise
                        // GPRELISART plus one is used, so a stored 0 reads precio1 and a stored 2
                        // reads precio3. With neither value set, ban leads to precio1.
                        if (vlistapreciocap == "")
                        {
                            if (vlistapreciosucu == "" || vlistapreciosucu == " ")
                            {
                                if (vParam == "")
                                {
                                    ban = true;
                                }
                                else
                                {
                                    // Convert.ToInt16 throws if GPRELISART is not a whole number
                                    // within the Int16 range.
                                    string vvParam = Convert.ToString(Convert.ToInt16(vParam) + 1);

                                    // materialsuc is not limited to one branch here, so distinct
                                    // returns one row for each different price pair among the
                                    // material's materialsuc rows.
                                    dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio" + vvParam + " precio, s.preciom" + vvParam + " preciom "
                                      + " from material m, materialsuc s "
                                      + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));
                                }
                            }
                            else
                            {
                                dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio" + vlistapreciosucu + " precio, s.preciom" + vlistapreciosucu + " preciom "
                                   + " from material m, materialsuc s "
                                   + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));

                            }

                        }
                        else
                        {
                            // Reads prices from the customer's list in delistaprecio. The left
                            // joins, together with the matid filter, keep only this material's
                            // lines, and @listaprecioid is bound from LISTAPRECIOID.
                            dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, dlp.precio precio, dlp.preciom "
                                        + " from listaprecio lp left join delistaprecio dlp on (lp.listaprecioid=dlp.listaprecioid) left join material m on (dlp.matid=m.matid) "+ 
                                        "where (" + filtro + ")"+"and lp.listaprecioid=@listaprecioid", vCadConexion, new FbParameter("@matid", vMatid), new FbParameter("@listaprecioid", vlistapreciocap));
                        }

                    }


                    // 'N' applies the same numbered-column rules as the 'S' path without a
                    // customer price list.
                    if (vListasPrecio == "N")
                    {
                        if (vlistapreciosucu == "" || vlistapreciosucu == " ")
                        {
                            if (vParam == "")
                            {
                                ban = true;
                            }
                            else { 
                            string vvParam = Convert.ToString(Convert.ToInt16(vParam) + 1);

                            dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio" + vvParam + " precio , s.preciom" + vvParam + " preciom "
                                      + " from material m, materialsuc s "
                                      + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));
                            }
                        }
                        else
                        {
                            dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio" + vlistapreciosucu + " precio, s.preciom" + vlistapreciosucu + " preciom "
                                       + " from material m, materialsuc s "
                                       + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));
                        }
                    }

                    if (ban)//entra cuando los parametros de lista(sucursal, GPRELISART) en la bd estan vacios
                    {

                        // This fallback reads precio1 and preciom1, the same columns a stored
                        // GPRELISART of 0 would choose.
                        dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio1 precio, s.preciom1 preciom "
                                  + " from material m, materialsuc s "
                                  + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));
                    }
                }
                else
                {
                        string vvParam = Convert.ToString(Convert.ToInt16(vParam) + 1);

                        dt = ZALTEMEX_QTConsultaParam("select distinct m.matid, m.codigo, m.descrip nombre, s.precio" + vvParam + " precio , s.preciom" + vvParam + " preciom "
                                  + " from material m, materialsuc s "
                                  + " where m.matid=s.matid and (" + filtro + ")", vCadConexion, new FbParameter("@matid", vMatid));
                }

                string Bods = "";
                string bodid = "";
                DataTable dtc = new DataTable();

                // GBODPERFV holds the user's comma-separated warehouse codes. When it is empty,
                // every warehouse in BODEGA is checked.
                Bods = TNSBD2.ZALTEMEX_LeeVar("GBODPERFV" + id, vCadConexion);

                if (Bods == "")
                {
                    dtc = TNSBD.ZALTEMEX_QTConsulta("SELECT BODID, CODIGO, NOMBRE " +
                                             "FROM BODEGA " +
                                             "ORDER BY BODID", vCadConexion);
                }
                else
                {
                    char[] coma = { ',' };
                    string[] arrBod = Bods.Split(coma);
                    int contador = arrBod.Count();
                    // Builds an OR chain and leaves the separator off the last code by comparing
                    // the 1-based counter with the count. For example, "01, 02" gives WHERE (
                    // B.CODIGO = '01' OR  B.CODIGO = '02').
                    bodid = " WHERE (";
                    int i = 1;
                    foreach (var vBod in arrBod)
                    {
                        string opera = " OR ";
                        if (i.Equals(contador)) { opera = ""; }
                        bodid = bodid + " B.CODIGO = '" + vBod.Trim() + "'" + opera;
                        i++;
                    }
                    bodid = bodid + ")";

                    dtc = TNSBD.ZALTEMEX_QTConsulta("SELECT BODID, CODIGO, NOMBRE " +
                                                "from BODEGA B " + bodid +
                                                " ORDER BY BODID", vCadConexion);
                }

                // The same header and footer strings are reused for every item.
                string vHtmlEncabezado = "<table class=\"table table-striped table-bordered\">" +
                                         "<thead>" +
                                         "<tr>" +
                                         "<td align='center'>COD BODEGA</td>" +
                                         "<td align='center'>BODEGA</td>" +
                                         "<td align='center'>EXISTENCIAS</td>" +
                                         "</tr>" +
                                         "</thead>";
                string vHtmlPie = "</table>";



                // Each price row becomes one entry, and each entry runs four stock queries per
                // warehouse in dtc.
                foreach (DataRow ddr in dt.Rows)
                {
                    Articulos articulo = new Articulos();

                    //Formatear detalle por bodega
                    int vMatId = Convert.ToInt32(ddr["matid"].ToString());

                    articulo.vCodigo = ddr["codigo"].ToString();
                    articulo.vNombre = ddr["nombre"].ToString();
                    articulo.vPrecio = string.Format("{0:n}", ddr["precio"]); ;
                    articulo.vPrecioM = string.Format("{0:n}", ddr["preciom"]); ;

                    string vHtmlDetalle = existenciasPorBodega(vMatId, vCadConexion, dtc);
                    // The header and footer are added only when at least one warehouse has
                    // positive stock.
                    if (vHtmlDetalle != "")
                    {
                        articulo.vExistenciasXBodega = vHtmlEncabezado + vHtmlDetalle + vHtmlPie;
                    }
                    else
                    {
                        articulo.vExistenciasXBodega = "No hay existencias";
                    }

                    //PARAMETROS DEL DOCUMENTO
                    string vDescuento = "0";
                    // The discount list number comes from the branch list LISTAVALART, or from
                    // GPRELISART plus one when that is blank. The customer's own price list id is
                    // not used here.
                    string vListaCliente = vlistapreciosucu;

                    if (vListaCliente == "" || vListaCliente == " ")
                    {
                        // GPRELISART is read again for every item, and an empty value leaves the
                        // list unset, so no discount is looked up.
                        string vPrelisArt = TNSBD2.ZALTEMEX_LeeVar("GPRELISART" + HttpContext.Current.Session["UserId"].ToString(), vCadConexion);
                        vListaCliente = vPrelisArt == "" ? "" : (Convert.ToInt16(vPrelisArt) + 1) + "";
                    }

                    // Discounts are looked up only when GSUGDCTOLISTA is 'S'; otherwise vDescuento
                    // stays "0".
                    string vOpLisDesc = TNSBD2.ZALTEMEX_LeeVar("GSUGDCTOLISTA", vCadConexion);

                    if (vListaCliente != "" && vListaCliente != " " && vOpLisDesc == "S")
                    {
                        // Reads the column for list N from MATERIALSUC; for example, list 2 reads
                        // DESCUENTO2, for this material in the session's Sucid branch. With no
                        // matching row the result is an empty string, not "0".
                        vDescuento = ZALTEMEX_QValorParam("SELECT DESCUENTO" + vListaCliente + " DESCUENTO " +
                                              " FROM MATERIALSUC S, MATERIAL M " +
                                              " WHERE S.MATID=M.MATID AND M.MATID=@matid" +
                                              " AND S.SUCID=@sucid", vCadConexion,
                                              new FbParameter("@matid", vMatid),
                                              new FbParameter("@sucid", HttpContext.Current.Session["Sucid"].ToString()));
                    }

                    articulo.vDescuento = vDescuento;

                    articulos.Add(articulo);
                }

                Console.Write(articulos.ToString());

                return articulos;
            }
            else { return null; }
        }

        private static DataTable ZALTEMEX_QTConsultaParam(string vSQL, string vCadConexion, params FbParameter[] vParametros)
        {
            DataTable dt = new DataTable();
            using (FbDataAdapter da = new FbDataAdapter(vSQL, vCadConexion))
            {
                da.SelectCommand.Parameters.AddRange(vParametros);
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row as text. No rows and a NULL value
        /// (DBNull.ToString) both give an empty string.
        /// </summary>
        private static string ZALTEMEX_QValorParam(string vSQL, string vCadConexion, params FbParameter[] vParametros)
        {
            DataTable dt = ZALTEMEX_QTConsultaParam(vSQL, vCadConexion, vParametros);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// Returns only &lt;tr&gt; rows, one per warehouse in vBodegas with positive stock, or an
        /// empty string when none has stock. The caller adds the table header and footer.
        /// </summary>
        public static string existenciasPorBodega(int vmatid, string vCadConexion, DataTable vBodegas)
        {
            DateTime now = DateTime.Today;
            string id = HttpContext.Current.Session["UserId"].ToString();

            int diaActual = now.Day;
            int mesActual = now.Month;
            string smesActual = mesActual.ToString("D2");
            int vPeriodoActual = now.Year;
            string sPeriodoActual = vPeriodoActual.ToString();

            // Dates are written as MM/d/yyyy, with the month zero-padded and the day not, for
            // comparison with k.fecha. The range runs from the first of the current month to today
            // by the server's clock.
            string vFechaActual = smesActual + @"/" + diaActual + @"/" + sPeriodoActual;
            string vFechaInicioMes = smesActual + @"/01" + @"/" + sPeriodoActual;


            String vRetShtml = "";

            foreach (DataRow drb in vBodegas.Rows)
            {
                double sancan = 0.00;
                double ingresos = 0.00;
                double egresos = 0.00;
                double cantidad4 = 0.00;
                string vBodId = drb["BODID"].ToString();

                // The opening quantity comes from the current month's salmaterial column, sancan01
                // to sancan12, summed over the material's rows in this warehouse. A NULL sum
                // leaves it at 0.
                DataTable ddfd = TNSBD.ZALTEMEX_QTConsulta("SELECT SUM(s.sancan" + smesActual + ") SALCAN FROM salmaterial s WHERE s.bodid=" + vBodId + " AND s.matid=" + vmatid, vCadConexion);
                foreach (DataRow drt in ddfd.Rows)
                {
                    if (drt["SALCAN"].ToString() != "") { sancan = System.Convert.ToDouble(drt["SALCAN"].ToString()); }
                }
                ddfd.Clear();

                // BUSCAR SUMATORIA DE INGRESOS EN RANGO DE LA FECHA PARA EL ARTICULO CON MATID

                ddfd = TNSBD.ZALTEMEX_QTConsulta("SELECT sum(dk.canmat) as CANTIDAD " +
                                         "FROM kardex k, dekardex dk  " +
                                         "WHERE k.kardexid = dk.kardexid AND dk.matid = " + vmatid + " AND dk.bodid=" + vBodId +
                                         " AND k.fecasentad IS NOT NULL  AND k.periodo<>'00' AND k.fecha>='" + vFechaInicioMes + "' AND k.fecha<='" + vFechaActual + "' " +
                                         "AND (k.codcomp='NI' or k.codcomp='FC' or k.codcomp='PT' or k.codcomp='DV'or k.codcomp='RE' or k.codcomp='TR') AND dk.canmat >= 0 AND dk.conrem is NULL", vCadConexion);
                // Entries count posted movements outside period '00' with codes NI, FC, PT, DV, RE
                // or TR, a non-negative quantity and no conrem.
                foreach (DataRow dr in ddfd.Rows)
                {
                    if (dr["CANTIDAD"].ToString() != "") { ingresos = System.Convert.ToDouble(dr["CANTIDAD"].ToString()); }
                }
                ddfd.Clear();

                // Exits count codes RS, FV, DC, CO, OC and PS under the same date and posting
                // rules, with no sign filter, and are subtracted.
                ddfd = TNSBD.ZALTEMEX_QTConsulta("SELECT sum(dk.canmat) as CANTIDAD " +
                                        "FROM kardex k, dekardex dk " +
                                        "WHERE k.kardexid = dk.kardexid AND dk.matid = " + vmatid + " AND dk.bodid=" + vBodId +
                                        " AND k.fecasentad IS NOT NULL  AND k.periodo<>'00' AND k.fecha>='" + vFechaInicioMes + "' AND k.fecha<='" + vFechaActual + "' " +
                                        "AND (k.codcomp='RS' or k.codcomp='FV' or k.codcomp='DC' or k.codcomp='CO' or k.codcomp='OC' or k.codcomp='PS') AND dk.conrem IS NULL", vCadConexion);
                foreach (DataRow dr in ddfd.Rows)
                {
                    if (dr["CANTIDAD"].ToString() != "") { egresos = System.Convert.ToDouble(dr["CANTIDAD"].ToString()); }
                }
                ddfd.Clear();

                // Negative NI and TR lines are summed on their own. Their sum is already negative,
                // so adding it lowers the stock.
                ddfd = TNSBD.ZALTEMEX_QTConsulta("SELECT sum(dk.canmat) as CANTIDAD FROM kardex k, dekardex dk " +
                                            "WHERE k.kardexid = dk.kardexid AND dk.matid = " + vmatid + " AND dk.bodid=" + vBodId + " AND k.fecasentad IS NOT NULL" +
                                            " AND k.periodo<>'00' AND k.fecha>='" + vFechaInicioMes + "' AND k.fecha<='" + vFechaActual + "' " +
                                            "AND (k.codcomp='NI' or k.codcomp='TR') and dk.canmat<0 ;", vCadConexion);
                foreach (DataRow dr in ddfd.Rows)
                {
                    if (dr["CANTIDAD"].ToString() != "") { cantidad4 = System.Convert.ToDouble(dr["CANTIDAD"].ToString()); }
                }

                // For example, an opening of 10, entries of 5, exits of 3 and negative adjustments
                // of -2 give 10 + 5 - 3 - 2 = 10.
                double vTotalSaldos = sancan + ingresos - egresos + cantidad4;

                string vCodBodega2 = drb["NOMBRE"].ToString();
                // Zero or negative stock adds no row. The quantity is printed with the current
                // culture's default double formatting.
                if (vTotalSaldos > 0)
                {
                    vRetShtml = vRetShtml + "<tr>" +
                                             "<td>" + drb["CODIGO"].ToString() + "</td>" +
                                             "<td>" + vCodBodega2 + "</td>" +
                                             "<td>" + @vTotalSaldos + "</td>" +
                                             "</tr>";
                }
            }

            return vRetShtml;
        }

    }

    /// <summary>
    /// Detail entries fill the document fields, from the number through the days overdue. The
    /// summary entry fills vnombre, vsaldoTotal, vMaxcredito and vCupoDispon, and every value is a
    /// preformatted display string.
    /// </summary>
    public class EstadoCartera
    {
        public string vNumeroDoc { get; set; }
        public string vFecha { get; set; }
        public string vValor { get; set; }
        public string vSaldoDoc { get; set; }
        public string vnombre { get; set; }
        public string vCupoDispon { get; set; }
        public string vsaldoTotal { get; set; }
        public string vMaxcredito { get; set; }
        public string vCupoDias { get; set; }
        public string vDiasVencimiento { get; set; }
        public string vDiasMora { get; set; }
    }

    /// <summary>
    /// vExistenciasXBodega holds either an HTML table or the text "No hay existencias". vDescuento
    /// holds the database text, "0" or an empty string.
    /// </summary>
    public class Articulos
    {
        public string vMatId { get; set; }
        public string vCodigo { get; set; }
        public string vNombre { get; set; }
        public string vPrecio { get; set; }
        public string vPrecioM { get; set; }
        public string vExistenciasXBodega { get; set; }
        public string vDescuento { get; set; }
    }
}
