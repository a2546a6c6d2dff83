/*
 * Builds two HTML report tables, one of sales and returns and one of receivables grouped by days
 * overdue, and loads the option lists for zones, cities, sellers and prefixes that feed their
 * filters. Each report assembles a SQL string from optional filters, runs it through
 * TNSBD.ZALTEMEX_QTConsulta, and turns the rows of the returned DataTable into table rows, adding
 * a final "Total" row. The option lists start with a "--Seleccione--" entry whose id is "0", and
 * the reports treat "0" as "no filter", so that entry means "all". Both reports and GetAllPrefijos
 * read the current "UserId" from the ASP.NET session, and use it to look up per-user values
 * through TNSBD.ZALTEMEX_LeeVar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MySql.Data.MySqlClient;
using System.Data;

namespace ClassLibraryZALTEMEX
{
    /// <summary>
    /// Static entry points only; the class keeps no state between calls, and everything is rebuilt
    /// from the session and the database on each call.
    /// </summary>
    public class Reportes
    {
        /// <summary>
        /// Returns a list holding exactly one TablaHtml whose TABLA is the whole rendered table,
        /// grouped by the dimension named in Key, which must match one of the Constantes values
        /// exactly because the switch compares strings case-sensitively. Id and code filters are
        /// skipped when null, empty or "0"; the date filters are skipped only when null or empty.
        /// </summary>
        public static List<TablaHtml> ReporteVentas(string Key,
                                                    string TerceroId, 
                                                    string ZonaId, 
                                                    string CiudadId, 
                                                    string VendedorNit, 
                                                    string CodPrefijo, 
                                                    string FechaDesde, 
                                                    string FechaHasta, 
                                                    bool SinIva, 
                                                    bool Supervisor,
                                                    bool OrderTotal)
        {
            // Requires a session entry "UserId"; the value is used both for the ADMIN check and to
            // build the per-user variable name read below.
            string UserId = HttpContext.Current.Session["UserId"].ToString();
            string SQL = "";
            string VendedorFiltro = "";
            string Vendedor = "";
            string campo = "";
            string Where = "";
            string _OrderTotal = "";
            string Table = "";

            string sTabla = "";
            double
            vFat = 0,
            vDevVlr = 0,
            TotalValor = 0;
            List<TablaHtml> oListaTHtml = new List<TablaHtml>();
            Vendedor = TNSBD.ZALTEMEX_LeeVar("GVENDEPV" + UserId);
            // Users other than ADMIN, when not flagged as Supervisor, only see documents whose
            // seller NIT equals their own stored seller code; this filter is ANDed with any
            // VendedorNit filter, so a non-supervisor asking for another seller gets no rows.
            if (UserId != "ADMIN" && !Supervisor)
            {
                VendedorFiltro = " AND T.NIT='" + EscaparSql(Vendedor) + "'";
            }
            // campo becomes the first selected column, aliased GRUPO, and sTabla becomes the
            // caption of the first header cell; the query always groups by that first column.
            switch (Key)
            {
                case Constantes.Report_Mes:
                    campo  = "k.PERIODO";
                    sTabla = "Periodo";
                    break;
                case Constantes.Report_Zona:
                    campo  = "Z.NOMBRE";
                    sTabla = "Zona";
                    break;
                case Constantes.Report_Ciudad:
                    campo  = "C.NOMBRE";
                    sTabla = "Ciudad";
                    break;
                case Constantes.Report_Vendedor:
                    campo  = "T.NOMBRE";
                    sTabla = "Vendedor";
                    break;
                case Constantes.Report_Cliente:
                    // The FIRST 50 prefix lands directly after SELECT in the final statement, so
                    // the client report is capped at fifty groups; combined with OrderTotal that
                    // gives the top fifty clients by total.
                    campo  = "FIRST 50 TD.NOMBRE";
                    sTabla = "Cliente";
                    break;
                case Constantes.Report_Grupo:
                    campo  = "G.DESCRIP";
                    // Only the grupo and prefijo groupings need an extra join; the other aliases
                    // (K, T, TD, Z, C, M) are already joined in the fixed FROM clause.
                    Table  = "INNER JOIN GRUPMAT G ON (G.GRUPMATID = M.GRUPMATID) ";
                    sTabla = "Gupo Mat.";
                    break;
                case Constantes.Report_Prefijo:
                    campo  = "P.DESPREFIJO";
                    Table  = "INNER JOIN PREFIJO P ON (K.CODPREFIJO = P.CODPREFIJO) ";
                    sTabla = "Prefijo";
                    break;
                default:
                    break;
            }

            // Numeric ids are appended without quotes, so they are added only when long.TryParse
            // accepts them; for example "15" adds "AND TD.TERID=15" while "15a" silently drops the
            // filter.
            if (TerceroId != null && TerceroId != "" && TerceroId != "0" && EsNumero(TerceroId))
            {
                Where = " AND TD.TERID=" + TerceroId;
            }


            if (ZonaId != null && ZonaId != "" && ZonaId != "0" && EsNumero(ZonaId))
            {
                Where += " AND Z.ZONAID=" + ZonaId ;
            }

            if (CiudadId != null && CiudadId != "" && CiudadId != "0" && EsNumero(CiudadId))
            {
                Where += " AND C.CIUDANEID=" + CiudadId;
            }

            // "0" is the NIT of the placeholder entry from GetAllVendedores, so picking
            // "--Seleccione--" leaves the seller unfiltered; text values are quoted after doubling
            // any single quote.
            if (VendedorNit != null && VendedorNit != "" && VendedorNit != "0")
            {
                Where += " AND T.NIT='" + EscaparSql(VendedorNit) + "'";
            }

            if (CodPrefijo != null && CodPrefijo != "" && CodPrefijo != "0")
            {
                Where += " AND K.CODPREFIJO='" + EscaparSql(CodPrefijo) + "'";
            }

            if (FechaDesde != null && FechaDesde != "")
            {
                // The input is parsed with Convert.ToDateTime under the current culture and
                // rewritten as MM/dd/yyyy, so for example "31/01/2024" in a day-first culture
                // becomes '01/31/2024'; text that cannot be parsed throws FormatException.
                Where += " AND K.FECHA >= '" + Convert.ToDateTime(FechaDesde).ToString("MM/dd/yyyy") + "' ";
            }

            if (FechaHasta != null && FechaHasta != "")
            {
                Where += " AND K.FECHA <= '" + Convert.ToDateTime(FechaHasta).ToString("MM/dd/yyyy") + "' ";
            }

            if (OrderTotal)
            {
                // Column 4 is VALORT, so this sorts groups by net total, largest first; without it
                // the order is whatever GROUP BY returns.
                _OrderTotal = " ORDER BY 4 DESC";
            }

            // SinIva switches the per-line amount from DK.PARCVTA to DK.PRECIOBASE*DK.CANLISTA;
            // both branches otherwise share the same joins, filters and grouping and must be kept
            // in step when either is edited.
            if (SinIva)
            {
                // FV lines count positive and DV lines negative, so VALORDV is zero or negative
                // and VALORT is their sum; for example 1000 in sales and 200 in returns give
                // VALORFV 1000, VALORDV -200 and VALORT 800. Only posted (FECASENTAD set) and
                // non-cancelled (FECANULADO null) documents are included.
                SQL = "SELECT " + campo + " GRUPO,SUM(IIF(K.CODCOMP='FV',(DK.PRECIOBASE*DK.CANLISTA),0)) VALORFV,SUM(IIF(K.CODCOMP='DV',((DK.PRECIOBASE*DK.CANLISTA)*(-1)),0)) VALORDV,SUM(IIF(K.CODCOMP='FV',(DK.PRECIOBASE*DK.CANLISTA),((DK.PRECIOBASE*DK.CANLISTA)*(-1)))) VALORT " +
                          "FROM KARDEX K INNER JOIN DEKARDEX DK ON (K.KARDEXID=DK.KARDEXID) INNER JOIN TERCEROS T ON (K.VENDEDOR=T.TERID) INNER JOIN TERCEROS TD ON (K.CLIENTE=TD.TERID) INNER JOIN ZONAS Z ON (TD.ZONA1=Z.ZONAID) INNER JOIN CIUDANE C ON (TD.CIUDANEID=C.CIUDANEID) INNER JOIN MATERIAL M ON (DK.MATID=M.MATID) " + Table + "WHERE (K.CODCOMP='FV' OR K.CODCOMP='DV') AND K.FECASENTAD IS NOT NULL AND K.FECANULADO IS NULL " + VendedorFiltro + Where + " GROUP BY 1" + _OrderTotal;
            }
            else
            {
                SQL = "SELECT " + campo + " GRUPO,SUM(IIF(K.CODCOMP='FV',DK.PARCVTA,0)) VALORFV,SUM(IIF(K.CODCOMP='DV',(DK.PARCVTA*(-1)),0)) VALORDV,SUM(IIF(K.CODCOMP='FV',DK.PARCVTA,(DK.PARCVTA*(-1)))) VALORT " +
                          "FROM KARDEX K INNER JOIN DEKARDEX DK ON (K.KARDEXID=DK.KARDEXID) INNER JOIN TERCEROS T ON (K.VENDEDOR=T.TERID) INNER JOIN TERCEROS TD ON (K.CLIENTE=TD.TERID) INNER JOIN ZONAS Z ON (TD.ZONA1=Z.ZONAID) INNER JOIN CIUDANE C ON (TD.CIUDANEID=C.CIUDANEID) INNER JOIN MATERIAL M ON (DK.MATID=M.MATID) " + Table + "WHERE (K.CODCOMP='FV' OR K.CODCOMP='DV') AND K.FECASENTAD IS NOT NULL AND K.FECANULADO IS NULL " + VendedorFiltro + Where + " GROUP BY 1" + _OrderTotal;
            }

            DataTable tsDatos = TNSBD.ZALTEMEX_QTConsulta(SQL);
            // The header always has four columns matching the four cells written per row below;
            // the id attributes repeat on several cells, so styling keyed on them applies to all
            // of those cells.
            string htmlCabecera = "<table id='tblDatos'>" +
                                "<tr>" +
                                "<th id='descrip'>" + sTabla + "</th>" +
                                "<th id='descrip2'>Ventas</th>" +
                                "<th id='descrip2'>Devoluciones</th>" +
                                "<th id='descrip2'>Totales</th>" +
                                "</tr>";
            string htmlBody = "";
            string htmlTotales = "</table><br>";
            TablaHtml filaT;
            for (int x = 0; x < tsDatos.Rows.Count; x++)
            {
                DatosVentasMes datostmp = new DatosVentasMes();

                // For the month grouping the raw PERIODO value is passed to ZALTEMEX_NombreMes for
                // display, while the other groupings show the grouped value as is.
                if (Key.Equals(Constantes.Report_Mes))
                {
                    datostmp.GRUPO = TNSBD.ZALTEMEX_NombreMes(tsDatos.Rows[x]["GRUPO"].ToString());
                }
                else
                {
                    datostmp.GRUPO = tsDatos.Rows[x]["GRUPO"].ToString();
                }

                // Each value is rounded to a whole number before being added to the running total,
                // so the Total row is the sum of the rounded values rather than a rounded sum. An
                // empty or non-numeric cell makes double.Parse throw.
                double VALORFV = Math.Round(double.Parse(tsDatos.Rows[x]["VALORFV"].ToString()));
                vFat += VALORFV;
                // The "n" format uses the current culture with two decimals and group separators,
                // for example 1234567 becomes "1,234,567.00" under en-US.
                datostmp.VALORFV = string.Format("{0:n}", VALORFV);

                double VALORDV = Math.Round(double.Parse(tsDatos.Rows[x]["VALORDV"].ToString()));
                vDevVlr += VALORDV;
                datostmp.VALORDV = string.Format("{0:n}", VALORDV);

                double VALORT = Math.Round(double.Parse(tsDatos.Rows[x]["VALORT"].ToString()));
                TotalValor += VALORT;
                datostmp.VALORT = string.Format("{0:n}", VALORT);

                // Only GRUPO comes from free text in the database, so it alone is HTML-encoded;
                // the amounts are already formatted numbers.
                htmlBody = htmlBody + "<tr>"
                                        + "<td id='descrip'>" + HttpUtility.HtmlEncode(datostmp.GRUPO) + "</td>"
                                        + "<td>$" + datostmp.VALORFV + "</td>"
                                        + "<td>$" + datostmp.VALORDV + "</td>"
                                        + "<td id='totales'>$" + datostmp.VALORT + "</td>"
                                        + "</tr>";
            }
            // The Total row is appended even when the query returns no rows, in which case it
            // shows 0.00 in every column.
            htmlBody = htmlBody + "<tr>"
                                        + "<td id='descrip'>" + "Total" + "</td>"
                                        + "<td>$" + string.Format("{0:n}", vFat) + "</td>"
                                        + "<td>$" + string.Format("{0:n}", vDevVlr) + "</td>"
                                        + "<td id='totales'>$" + string.Format("{0:n}", TotalValor) + "</td>"
                                        + "</tr>";
            // A single TablaHtml carries the complete markup, header, body and closing tag, so
            // callers render TABLA directly.
            filaT = new TablaHtml();
            filaT.TABLA = htmlCabecera + htmlBody + htmlTotales;
            oListaTHtml.Add(filaT);
            return oListaTHtml;
        }

        /// <summary>
        /// Returns one TablaHtml with a two-column table of open balances per overdue-age bucket
        /// for income documents (TIPOIE 'I') of SUCID 1 that are posted and have a non-zero SALVAL;
        /// filters follow the same null, empty and "0" rules as ReporteVentas, using the aliases of
        /// this query.
        /// </summary>
        public static List<TablaHtml> ReporteCarteraPorEdades(string TerceroId,
                                                    string ZonaId, 
                                                    string CiudadId, 
                                                    string VendedorNit, 
                                                    string CodPrefijo, 
                                                    string FechaDesde, 
                                                    string FechaHasta,  
                                                    bool Supervisor,
                                                    bool OrderTotal)
        {
            string UserId = HttpContext.Current.Session["UserId"].ToString();
            string Vendedor = "";
            string VendedorFiltro = "";
            string Where = "";
            string _OrderTotal = "";

            double vSaldo = 0;
            List<TablaHtml> oListaTHtml = new List<TablaHtml>();

            Vendedor = TNSBD.ZALTEMEX_LeeVar("GVENDEPV" + UserId);
            // The seller restriction here uses alias TV, the seller joined through DOC.vendedor,
            // while T is the client.
            if (UserId != "ADMIN" && !Supervisor)
            {
                VendedorFiltro = " AND TV.NIT='" + EscaparSql(Vendedor) + "' ";
            }

            if (TerceroId != null && TerceroId != "" && TerceroId != "0" && EsNumero(TerceroId))
            {
                Where = " AND T.TERID=" + TerceroId;
            }
            if (ZonaId != null && ZonaId != "" && ZonaId != "0" && EsNumero(ZonaId))
            {
                Where += " AND Z.ZONAID=" + ZonaId;
            }
            if (CiudadId != null && CiudadId != "" && CiudadId != "0" && EsNumero(CiudadId))
            {
                Where += " AND CIU.CIUDANEID=" + CiudadId;
            }
            if (VendedorNit != null && VendedorNit != "" && VendedorNit != "0")
            {
                Where += " AND TV.NIT='" + EscaparSql(VendedorNit) + "'";
            }
            if (CodPrefijo != null && CodPrefijo != "" && CodPrefijo != "0")
            {
                Where += " AND DOC.CODPREFIJO='" + EscaparSql(CodPrefijo) + "'";
            }
            if (FechaDesde != null && FechaDesde != "")
            {
                Where += " AND DOC.FECHA >= '" + Convert.ToDateTime(FechaDesde).ToString("MM/dd/yyyy") + "' ";
            }
            if (FechaHasta != null && FechaHasta != "")
            {
                Where += " AND DOC.FECHA <= '" + Convert.ToDateTime(FechaHasta).ToString("MM/dd/yyyy") + "' ";
            }
            // Column 2 is SALDO, so OrderTotal sorts buckets by balance, largest first; otherwise
            // column 1 sorts by label, and the letter prefixes A to H make that alphabetical order
            // match age order.
            if (OrderTotal)
            {
                _OrderTotal = " ORDER BY 2 DESC";
            }
            else
            {
                _OrderTotal = " ORDER BY 1";
            }

            // Days overdue is CURRENT_TIMESTAMP minus FECVENCE, bucketed by the first CASE limit
            // it does not exceed; for example a document due 45 days ago falls in 'B 31-60', and
            // one not yet due gives a negative difference and falls in 'A  0-30'. A line's SALVAL
            // is negated when the concept's TIPOIE differs from the document's.
            DataTable tsDatos = TNSBD.ZALTEMEX_QTConsulta("Select Case When (Current_TimeStamp-DOC.FECVENCE)<=30 then 'A  0-30' When (Current_TimeStamp-DOC.FECVENCE)<=60 then 'B 31-60' When (Current_TimeStamp-DOC.FECVENCE)<=90 then 'C 61-90' When (Current_TimeStamp-DOC.FECVENCE)<=120 then 'D 91-120' When (Current_TimeStamp-DOC.FECVENCE)<=180 then 'E 121-180' When (Current_TimeStamp-DOC.FECVENCE)<=270 then 'F 181-270' When (Current_TimeStamp-DOC.FECVENCE)<=360 then 'G 271-360'  else 'H 360-Mas' end DIASVENCIDA, SUM(DD.SALVAL*IIF((DOC.TIPOIE<>CONC.TIPOIE),-1,1)) SALDO from DEDOCUM DD INNER JOIN DOCUMENTO DOC on (DD.Docuid=DOC.Docuid) INNER JOIN CONCEPTO CONC on (DD.Concid=CONC.Concid) INNER JOIN TERCEROS T on (DOC.Terid=T.terid) INNER JOIN ZONAS Z on (T.zona1=Z.zonaid) INNER JOIN CIUDANE CIU on (T.ciudaneid=CIU.ciudaneid) INNER JOIN TERCEROS TV on (DOC.vendedor=TV.terid) INNER JOIN CENTROS CE on (DOC.cenid=CE.cenid) INNER JOIN PREFIJO P ON (DOC.CODPREFIJO = P.CODPREFIJO) WHERE doc.tipoie = 'I' and (DOC.fecasent is not NULL) and (DOC.Docuid<>1) and (DD.DeDocumid<>1) and (DOC.sucid =1) and (DOC.fecasent is not NULL) and (DD.SALVAL<>0) " + Where + VendedorFiltro + " GROUP BY 1" + _OrderTotal);

            string htmlCabecera = "<table id='tblDatos'>" +
                                "<tr>" +
                                "<th id='descrip'>Cartera</th>" +
                                "<th id='descrip2'>Saldo</th>" +
                                "</tr>";
            string htmlBody = "";
            string htmlTotales = "</table><br>";
            TablaHtml filaT;

            for (int x = 0; x < tsDatos.Rows.Count; x++)
            {
                DatosVentasMes datostmp = new DatosVentasMes();

                // Bucket labels come only from the fixed CASE strings of the query, and the same
                // running-total and rounding rule as in the sales report applies to SALDO.
                datostmp.GRUPO = tsDatos.Rows[x]["DIASVENCIDA"].ToString();
                double vValorSaldo = Math.Round(double.Parse(tsDatos.Rows[x]["SALDO"].ToString()));
                vSaldo += vValorSaldo;
                datostmp.VALORT = string.Format("{0:n}", vValorSaldo);


                htmlBody = htmlBody + "<tr>"
                                        + "<td id='descrip'>" + datostmp.GRUPO + "</td>"
                                        + "<td id='totales'>$" + datostmp.VALORT + "</td>"
                                        + "</tr>";
            }
            htmlBody = htmlBody + "<tr>"
                                        + "<td id='descrip'>" + "Total" + "</td>"
                                        + "<td id='totales'>$" + string.Format("{0:n}", vSaldo) + "</td>"
                                        + "</tr>";
            filaT = new TablaHtml();
            filaT.TABLA = htmlCabecera + htmlBody + htmlTotales;
            oListaTHtml.Add(filaT);
            return oListaTHtml;
        }
        /// <summary>
        /// Returns all zones ordered by trimmed name, with the placeholder entry ZONAID "0" first
        /// so a selection of "0" reaches the reports as no zone filter.
        /// </summary>
        public static List<Zona> GetAllZonas()
        {
            List<Zona> ol = new List<Zona>();
            DataTable dt = new DataTable();

            dt = TNSBD.ZALTEMEX_QTConsulta("SELECT ZONAID, CODIGO, TRIM(NOMBRE) NOMBRE FROM ZONAS ORDER BY TRIM(NOMBRE)");

            Zona o = new Zona();
            o.ZONAID = "0";
            o.CODIGO = "0";
            o.NOMBRE = "--Seleccione--";
            ol.Add(o);
            foreach (DataRow r in dt.Rows)
            {
                Zona ol2 = new Zona();
                ol2.ZONAID = r["ZONAID"].ToString();
                ol2.CODIGO = r["CODIGO"].ToString();
                ol2.NOMBRE = r["NOMBRE"].ToString();
                ol.Add(ol2);
            }

            return ol;
        }

        /// <summary>
        /// Same shape as GetAllZonas for cities: the "0" placeholder first, then every CIUDANE row
        /// by trimmed name.
        /// </summary>
        public static List<Ciudad> GetAllCiudades()
        {
            List<Ciudad> ol = new List<Ciudad>();
            DataTable dt = new DataTable();

            dt = TNSBD.ZALTEMEX_QTConsulta("SELECT CIUDANEID, CODIGO, TRIM(NOMBRE) NOMBRE FROM CIUDANE ORDER BY TRIM(NOMBRE)");

            Ciudad o = new Ciudad();
            o.CIUDANEID = "0";
            o.CODIGO = "0";
            o.NOMBRE = "--Seleccione--";
            ol.Add(o);
            foreach (DataRow r in dt.Rows)
            {
                Ciudad ol2 = new Ciudad();
                ol2.CIUDANEID = r["CIUDANEID"].ToString();
                ol2.CODIGO = r["CODIGO"].ToString();
                ol2.NOMBRE = r["NOMBRE"].ToString();
                ol.Add(ol2);
            }

            return ol;
        }

        /// <summary>
        /// Lists only sellers referenced by at least one FV or DV kardex entry, with DISTINCT over
        /// NIT and trimmed name, after the NIT "0" placeholder.
        /// </summary>
        public static List<Vendedor> GetAllVendedores() 
        {
            List<Vendedor> ol = new List<Vendedor>();
            DataTable dt = new DataTable();

            dt = TNSBD.ZALTEMEX_QTConsulta("SELECT DISTINCT T.NIT, TRIM(T.NOMBRE) NOMBRE FROM KARDEX K INNER JOIN TERCEROS T ON K.VENDEDOR = T.TERID WHERE K.CODCOMP = 'FV' OR K.CODCOMP = 'DV' ORDER BY TRIM(T.NOMBRE)");

            Vendedor o = new Vendedor();
            o.NIT = "0";
            o.NOMBRE = "--Seleccione--";
            ol.Add(o);
            foreach (DataRow r in dt.Rows)
            {
                Vendedor ol2 = new Vendedor();
                ol2.NIT = r["NIT"].ToString();
                ol2.NOMBRE = r["NOMBRE"].ToString();
                ol.Add(ol2);
            }

            return ol;
        }

        /// <summary>
        /// Obtiene los prefijos de recibos de caja
        /// </summary>
        public static List<PrefijosReciboCaja> GetAllPrefijos(bool forReports)
        {
            string UserId = HttpContext.Current.Session["UserId"].ToString();
            string isReport = "";

            List<PrefijosReciboCaja> ol = new List<PrefijosReciboCaja>();
            string GPREFIJOSCAR = "";
            // The per-user list under "GAD_PREFPR_" takes precedence; "GPREFIJOSCAR" is read only
            // when the first is empty, and when both are empty no prefix restriction is added.
            GPREFIJOSCAR = TNSBD.ZALTEMEX_LeeVar("GAD_PREFPR_" + UserId);
            if (!GPREFIJOSCAR.Equals(""))
            {
                // A comma list is turned into a quoted IN list, for example "01,02" becomes " and
                // p.codprefijo in ('01','02')"; spaces are kept, so "01, 02" yields '01' and '
                // 02'.
                GPREFIJOSCAR = " and p.codprefijo in ('" + GPREFIJOSCAR.Replace(",", "','") + "')";
            }
            else
            {
                GPREFIJOSCAR = TNSBD.ZALTEMEX_LeeVar("GPREFIJOSCAR" + UserId);
                if (!GPREFIJOSCAR.Equals(""))
                {
                    GPREFIJOSCAR = " and p.codprefijo in ('" + GPREFIJOSCAR.Replace(",", "','") + "')";
                }
            }

            // For reports the condition 1>0 matches every prefix; otherwise only prefixes with a
            // consecutivo row of codcomp 'RC' are kept. The leading space in both strings is
            // required because "where" is concatenated without one.
            if (forReports)
            {
                isReport = " 1>0 ";
            }
            else
            {
                isReport = " c.codcomp = 'RC' ";
            }
            string T_SQL = "select distinct p.codprefijo, p.desprefijo from prefijo p left join consecutivo c on p.codprefijo=c.codprefijo where" + isReport + GPREFIJOSCAR;

            DataTable dt = new DataTable();
            dt = TNSBD.ZALTEMEX_QTConsulta(T_SQL, TNSBD.ZALTEMEX_GetSetConexionString());
            // The "0" placeholder is added only for report filters, where "0" means no prefix
            // filter; the non-report list holds only real prefixes.
            if (forReports)
            {
                PrefijosReciboCaja o = new PrefijosReciboCaja();
                o.codprefijo = "0";
                o.desprefijo = "--Seleccione--";
                ol.Add(o);
            }
            foreach (DataRow r in dt.Rows)
            {
                PrefijosReciboCaja ol2 = new PrefijosReciboCaja();
                ol2.codprefijo = r["codprefijo"].ToString();
                ol2.desprefijo = r["desprefijo"].ToString();
                ol.Add(ol2);
            }

            return ol;
            
        }

        /// <summary>
        /// Accepts anything long.TryParse accepts in the current culture, including a leading sign,
        /// so "-5" passes while empty text, decimals and values beyond the long range fail.
        /// </summary>
        private static bool EsNumero(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

    }
    /// <summary>
    /// Carrier for a rendered HTML table; both reports return a list holding one of these.
    /// </summary>
    public class TablaHtml
    {
        public string TABLA { get; set; }
    }
    public class Zona
    {
        public string ZONAID { get; set; }
        public string CODIGO { get; set; }
        public string NOMBRE { get; set; }
    }
    public class Ciudad
    {
        public string CIUDANEID { get; set; }
        public string CODIGO { get; set; }
        public string NOMBRE { get; set; }
    }
    public class Vendedor
    {
        public string NIT { get; set; }
        public string NOMBRE { get; set; }
    }
    public class PrefijosReciboCaja
    {
        public string codprefijo { get; set; }
        public string desprefijo { get; set; }
    }
    /// <summary>
    /// Holds one report row as display strings; the reports here fill only GRUPO, VALORFV, VALORDV
    /// and VALORT, and the cartera report uses just GRUPO and VALORT.
    /// </summary>
    public class DatosVentasMes
    {
        public string GRUPO { get; set; }
        public string vPeriodo { get; set; }
        public string CODPERIODO { get; set; }
        public string KILOSFV { get; set; }
        public string VALORFV { get; set; }
        public string KILOSDV { get; set; }
        public string VALORDV { get; set; }
        public string KILOST { get; set; }
        public string VALORT { get; set; }
        public string NOMVENDEDOR { get; set; }
    }
    /// <summary>
    /// Values accepted for the Key argument of ReporteVentas; each must equal a case label exactly,
    /// so changing one here changes what callers must send.
    /// </summary>
    public class Constantes
    {
        public const string Report_Mes      = "mes";
        public const string Report_Zona     = "zona";
        public const string Report_Ciudad   = "ciudad";
        public const string Report_Vendedor = "vendedor";
        public const string Report_Cliente  = "cliente";
        public const string Report_Grupo    = "grupo";
        public const string Report_Prefijo  = "prefijo";
    }
    class ZALTEMEXAdminConfiguracion
    {
    }
}
