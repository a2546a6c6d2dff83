/*
 * Recomputes one KARDEX document from its DEKARDEX lines and stores the results.
 * ZALTEMEX_Calvalores derives each line's discounted price, VAT, consumption tax, unit value and
 * partials from switches in the VARIOS table, writes them to DEKARDEX, and then calls
 * ZALTEMEX_CalcularTotKdx. ZALTEMEX_CalcularTotKdx sums those stored lines into header base, VAT,
 * withholdings, rounding adjustments and the cash/credit split, and writes them to KARDEX, so it
 * must run after the line update. ZALTEMEX_TotalKardex reads the stored totals back and adds
 * withheld amounts and a conversion factor to give a net figure. The validation methods report
 * problems through Session["Error"], and some read the branch from Session["Sucid"], so they need
 * a live request with session state.
 */
using System;
using System.Data;
using System.Web;
using FirebirdSql.Data.FirebirdClient;

namespace ClassLibraryZALTEMEX
{
    /// <summary>
    /// Has only static methods and no fields, so calls share nothing in memory. State passes
    /// between them only through the database rows they read and write, and each method opens and
    /// closes its own Firebird connection from the connection string it receives.
    /// </summary>
    public class ZaltemexGlobalF
    {
        #region "Rutina Calculo Valores"

        /// <summary>
        /// Entry point for recalculating a document, where Vkardexid selects the KARDEX header and
        /// its DEKARDEX lines. An empty id makes the method return after reading the configuration
        /// flags, without touching any row. Each line is rewritten in place with one UPDATE per
        /// line. Header totals are then rebuilt by ZALTEMEX_CalcularTotKdx, using the withholding
        /// rates read here.
        /// </summary>
        public static void ZALTEMEX_Calvalores(string Vkardexid, string vCadConexion)
        {
            string SqlStr = "";
            string Scomp = "";
            string auxtext = "";
            string insql2 = "";
            // Concatenated unquoted into the line UPDATE, so the initial text NULL writes a SQL
            // null into CONREM. It becomes the quoted literal 'S' when a linked remisionid is
            // found.
            string conrem = "NULL";
            string pFactor;
            double pPreBase, pPrecioIva, pVUnit, pParcvta, pCanmat, pParcosto, pIcon;
            double pRetFt, pRetIva, pRetIca, pRetCre;

            // Decimal switches for purchase-type and sales-type documents. They choose which
            // decimals entry feeds auxtext and insql2 below.
            var vdecValoresInv = false;
            var vdecValoresFac = false;
            bool vdecVaiva = false;  // Bandera que indica si se hace o no calculo con IVA
            bool vajustitem = false;  // Bandera que indica si aplican ajustes
            // Target digits for the price adjustment used when GAJUSTARPRECITEM is on. The values
            // -1, -2 and -3 select the units, tens and hundreds helpers, and zero or positive
            // values are decimal places for Math.Round. Convert.ToInt32 throws if the stored entry
            // is not an integer.
            int vdecajuste = 0;
            bool pAddPrecioSin_iva = false; // Muestra el precio del item con la base del IVA 
            bool pAplicaPreciosConIVA = false; //Los precios estan en base al iva, por lo tanto los descuentos se calculan con la base del iva

            // Every switch follows the same pattern: a VARIOS row keyed by VARIAB is read through
            // TNSBD.ZALTEMEX_Lockup, and only the exact text S turns the flag on.
            auxtext = TNSBD.ZALTEMEX_Lockup("GIVA4DECIMALESINV", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext == "S")
            {
                vdecValoresInv = true;
            }

            auxtext = "";
            auxtext = TNSBD.ZALTEMEX_Lockup("GIVA4DECIMALESFAC", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext == "S")
            {
                vdecValoresFac = true;
            }

            auxtext = "";
            auxtext = TNSBD.ZALTEMEX_Lockup("GCALIVAREC", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext == "S")
            {
                vdecVaiva = true;
            }

            auxtext = "";
            auxtext = TNSBD.ZALTEMEX_Lockup("GAJUSTARPRECITEM", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext == "S")
            {
                vajustitem = true;
            }

            auxtext = "";
            auxtext = TNSBD.ZALTEMEX_Lockup("GNUMAJUSPRECIO", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext != "" && auxtext != null)
            {
                // A non-empty entry is parsed as an integer, so "-2" yields -2 and selects the
                // tens helper in the loop.
                vdecajuste = Convert.ToInt32(auxtext);
            }

            auxtext = "";
            auxtext = TNSBD.ZALTEMEX_Lockup("GPREINCIVA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext == "S")
            {
                pAddPrecioSin_iva = true;
            }

            auxtext = "";
            // Reads GPREINCIVA a second time. The two flags are complements: pAddPrecioSin_iva is
            // true when the entry is S, and pAplicaPreciosConIVA is true otherwise.
            auxtext = TNSBD.ZALTEMEX_Lockup("GPREINCIVA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (auxtext != "S")
            {
                pAplicaPreciosConIVA = true;
            }

            auxtext = "";
            // All per-line work needs a document id.
            if (Vkardexid != "") //CALCULOS FINALES A DETALLES DEL PEDIDO
            {
                var dtRecord = new DataTable();

                // One connection and one FbCommand serve every query in this method. Only
                // @kardexid is bound, and later statements change CommandText while keeping that
                // parameter.
                FbConnection vCon = new FbConnection(vCadConexion);
                vCon.Open();

                // The header supplies the document code CODCOMP and the four withholding rates
                // passed on to the totals step. When no header row exists, the code stays empty
                // and the rates are zero.
                SqlStr = "SELECT CODCOMP,RETFTE,RETIVA,RETICA,RETCREE FROM KARDEX WHERE KARDEXID=@kardexid";
                var fbCommand = new FbCommand(SqlStr, vCon);
                fbCommand.Parameters.AddWithValue("@kardexid", Vkardexid);
                var dr = fbCommand.ExecuteReader();
                if (dr.Read())
                {
                    Scomp = dr["CODCOMP"].ToString();
                    pRetFt = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETFTE"].ToString());
                    pRetIva = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETIVA"].ToString());
                    pRetIca = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETICA"].ToString());
                    pRetCre = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETCREE"].ToString());
                }
                else
                {
                    pRetFt = 0;
                    pRetIva = 0;
                    pRetIca = 0;
                    pRetCre = 0;
                }
                // Closed before CommandText changes, because every later query reuses this
                // command.
                dr.Close();

                // auxtext ends up as the number of decimals used by Math.Round throughout the
                // loop. insql2 becomes the matching fractional part of the number format written
                // to DEKARDEX.
                if (Scomp == "FC" || Scomp == "RE" || Scomp == "PC" || Scomp == "DC" || Scomp == "TC" & vdecValoresInv)
                {
                    auxtext = TNSBD.ZALTEMEX_Lockup("GDECVALORESDETINV", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
                    insql2 = ZALTEMEX_Lib.ZALTEMEX_RetornaCeros(auxtext, vdecValoresInv);
                }
                else if (Scomp == "FV" || Scomp == "RS" || Scomp == "DV" || Scomp == "PV" || Scomp == "CT" || (Scomp == "CO" & vdecValoresFac))
                {
                    auxtext = TNSBD.ZALTEMEX_Lockup("GDECVALORESDETFAC", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
                    insql2 = ZALTEMEX_Lib.ZALTEMEX_RetornaCeros(auxtext, vdecValoresFac);
                }
                else
                {
                    // Default for other document codes is two decimals, so 12.3456 is stored as
                    // 12.35.
                    auxtext = "2";
                    insql2 = ".00";
                }

                // Por optimización guardare en la tabla DEKARDEX los valores de [PRECIOLISTA,DESCUENTO,PRECIOICONSUMO,PRECIOEXCENTO,PARCOSTO,CANLISTA,PORCIVA,REMTOTFAC] para esto se deben inicializar en 0
                SqlStr = "UPDATE DEKARDEX SET PRECIOLISTA=COALESCE(PRECIOLISTA,0), DESCUENTO=COALESCE(DESCUENTO,0), PRECIOICONSUMO=COALESCE(PRECIOICONSUMO,0), PRECIOEXCENTO=COALESCE(PRECIOEXCENTO,0),PARCOSTO=COALESCE(PARCOSTO,0), CANLISTA=COALESCE(CANLISTA,0), PORCIVA=COALESCE(PORCIVA,0), REMTOTFAC=COALESCE(REMTOTFAC,0), DAJUSTEBASE=COALESCE(DAJUSTEBASE,0) WHERE KARDEXID=@kardexid";
                // Turning nulls into zeros keeps expressions such as preciobase*canlista in the
                // totals step from becoming null.
                fbCommand.CommandText = SqlStr;
                fbCommand.ExecuteNonQuery();

                //Estamos calculando los valores del detalle de materia prima de una receta
                SqlStr = "Update DEKARDEX SET CANMAT=CANLISTA Where TIPUND='D' AND kardexid=@kardexid";
                // Lines of unit type D copy their list quantity into CANMAT. Lines of type M get a
                // converted CANMAT at the end of the loop instead.
                fbCommand.CommandText = SqlStr;
                fbCommand.ExecuteNonQuery();

                SqlStr = "SELECT * FROM DEKARDEX WHERE KARDEXID=@kardexid";
                fbCommand.CommandText = SqlStr;
                // Reads all lines after the two updates, so the loop sees the zero-filled values.
                dtRecord = Consultar(fbCommand);

                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    conrem = "NULL";
                    // For documents other than RE and RS, a linked dekardexself row with a
                    // non-empty remisionid marks the line with CONREM 'S'.
                    if (Scomp != "RE" && Scomp != "RS")
                    {
                        SqlStr = "SELECT remisionid FROM dekardexself WHERE dekardexid=" + dtRecord.Rows[i]["DEKARDEXID"];

                        fbCommand.CommandText = SqlStr;
                        dr = fbCommand.ExecuteReader();
                        if (dr.Read())
                        {
                            if (dr["remisionid"].ToString() != "")
                            {
                                conrem = "'S'";
                            }
                        }
                        dr.Close();
                    }

                    // Discounted unit price. PRECIOLISTA (plus PRECIOEXCENTO for purchase codes
                    // when GCALIVAREC is on) is reduced by DESCUENTO, then by DCTOADIC, DESCUENTO3
                    // and DESCUENTO4 in turn, each as a percentage of the result so far. For
                    // example, list 100 with DESCUENTO 10 and DCTOADIC 5 gives 100 × 0.90 × 0.95 =
                    // 85.5.
                    var pPrecio = 0d;
                    if ((Scomp == "FC" || Scomp == "PT" || Scomp == "RE" || Scomp == "DC" || Scomp == "PC") & vdecVaiva)
                    {
                        pPrecio = (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString())) * (1 - (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DESCUENTO"].ToString()) / 100));
                    }
                    else
                    {
                        pPrecio = ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) * (1 - (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DESCUENTO"].ToString()) / 100));
                    }

                    // calculo del AIU
                    pPrecio *= (1 - (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DCTOADIC"].ToString()) / 100));

                    // Calculo de la Comision
                    pPrecio *= (1 - (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DESCUENTO3"].ToString()) / 100));

                    // Calculo del Descuento Financiero
                    pPrecio *= (1 - (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DESCUENTO4"].ToString()) / 100));

                    // Rounded to the document decimals, and an empty decimals entry counts as
                    // zero. With 0 decimals, 85.5 becomes 86, while 84.5 becomes 84 because
                    // Math.Round rounds halves to even by default.
                    pPrecio = Math.Round(pPrecio, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                    var pIca = 0d;
                    var pPorImpCons = 0d;
                    // Branch-specific consumption tax for the article: porimpcons is a percentage
                    // of the base and impcons is a fixed amount. Both stay zero when the article
                    // has no materialsuc row for the session's Sucid.
                    SqlStr = "SELECT impcons, porimpcons FROM materialsuc WHERE matid=" + dtRecord.Rows[i]["MATID"] + " AND sucid=" + System.Web.HttpContext.Current.Session["Sucid"];

                    fbCommand.CommandText = SqlStr;
                    dr = fbCommand.ExecuteReader();
                    if (dr.Read())
                    {
                        pPorImpCons = ZALTEMEX_Lib.ZALTEMEX_Double(dr["porimpcons"].ToString());
                        pIca = ZALTEMEX_Lib.ZALTEMEX_Double(dr["impcons"].ToString());
                    }
                    dr.Close();

                    // Purchase path with GCALIVAREC on. VAT is computed on the already discounted
                    // price, and PRECIOICONSUMO is kept as stored rather than derived from
                    // materialsuc.
                    if ((Scomp == "FC" || Scomp == "PT" || Scomp == "RE" || Scomp == "DC" || Scomp == "PC") & vdecVaiva)
                    {
                        if (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()) > 0 || ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) > 0)
                        {
                            if (vdecVaiva)
                            //Si Retenedor IVA debo calcular SIEMPRE.
                            {
                                pPreBase = pPrecio;
                            }
                            else
                            {
                                pPreBase = pPrecio + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString());
                            }
                        }
                        else
                        {
                            // A line with zero quantity and zero list price is a value-only line,
                            // so its stored PRECIOBASE is kept as the base.
                            pPreBase = ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOBASE"].ToString());
                        }

                        // VAT is PORCIVA percent of the base. A base of 200 at 19 gives 38.
                        pPrecioIva = Math.Round(pPreBase * (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100), Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                        pIcon = ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOICONSUMO"].ToString());
                        if (Scomp == "FC" || (Scomp == "DC" && ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString()) > 0))
                        {
                            pPrecioIva = Math.Round((pPreBase - ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString())) * ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                        }

                    }
                    else
                    {
                        // Sales path. The optional price adjustment runs before any tax split, so
                        // the base and taxes below are derived from the adjusted price.
                        if (vajustitem)
                        {
                            // Negative settings pick a whole-number rounding helper. For -3 and -2
                            // the price is rounded to an integer before the helper runs.
                            if (vdecajuste < 0)
                            {
                                if (vdecajuste == -3)
                                {
                                    // A price of 1249.6 is first rounded to 1250, and the hundreds
                                    // helper then gives 1300.
                                    pPrecio = redondearCentenas(Math.Round(pPrecio));
                                }
                                else if (vdecajuste == -2)
                                {
                                    // A price of 86.6 is first rounded to 87, and the tens helper
                                    // then gives 90.
                                    pPrecio = redondearDecenas(Math.Round(pPrecio));
                                }
                                else if (vdecajuste == -1)
                                {
                                    pPrecio = redondearUnidades(pPrecio);
                                }
                            }
                            else
                            {
                                // Non-negative settings are decimal places, so 0 turns 85.5 into
                                // 86.
                                pPrecio = Math.Round(pPrecio, Convert.ToInt32(vdecajuste));
                            }
                        }

                        // For normal lines, the price is treated either as net of VAT, with VAT
                        // added on top, or as VAT-inclusive, depending on GPREINCIVA.
                        if (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()) > 0 || ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) > 0)
                        {
                            //Para sumar iva o no al precio del item en facturas y pedidos.
                            if (pAddPrecioSin_iva == false)
                            {
                                // The price excludes VAT, so base = price + PRECIOEXCENTO and VAT
                                // is added on top. A price of 100 at 19 gives VAT 19 and a unit
                                // value of 119.
                                pPreBase = pPrecio + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString());
                                pPrecioIva = (pPrecio + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString())) * (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100);
                            }
                            else  //para no sumar iva pero debo verificar si no aplica si no debo recalcularlo de ser asi debo quitar el iconsumo
                            {
                                // The price includes VAT, so the stored consumption tax is taken
                                // out and the rest is divided by 1 + rate. A price of 119 with no
                                // consumption tax at 19 gives base 100 and VAT 19.
                                pPreBase = (pPrecio + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString()) - ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOICONSUMO"].ToString())) / (1 + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100);
                                pPreBase = Math.Round(pPreBase, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                                pPrecioIva = pPreBase * (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100);
                            }

                            // Consumption tax is a percentage of the base when the branch sets
                            // porimpcons, and the fixed impcons amount otherwise. A nonzero
                            // percentage always takes precedence.
                            if (pPorImpCons != 0)
                            {
                                pIcon = pPreBase * (pPorImpCons / 100);
                            }
                            else
                            {
                                pIcon = pIca;
                            }
                        }
                        else
                        {
                            // Value-only line, so VAT and consumption tax follow from the stored
                            // base. A base of 50 at 19 gives VAT 9.5.
                            pPreBase = ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOBASE"].ToString());
                            pPrecioIva = pPreBase * (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PORCIVA"].ToString()) / 100);
                            if (pPorImpCons != 0)
                            {
                                pIcon = pPreBase * (pPorImpCons / 100);
                            }
                            else
                            {
                                pIcon = pIca;
                            }
                        }

                        // VAT and consumption tax are rounded before the base is derived again
                        // below, so all three parts use the same rounded figures.
                        pPrecioIva = Math.Round(pPrecioIva, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                        pIcon = Math.Round(pIcon, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                        if (pAddPrecioSin_iva == true)
                        {
                            // For VAT-inclusive prices, the base becomes whatever remains after
                            // the rounded taxes, so base + VAT + consumption tax equals the
                            // entered price exactly. At two decimals, price 100 at 19 gives
                            // 100/1.19 = 84.03, VAT 84.03 × 0.19 = 15.97, and base 100 − 15.97 =
                            // 84.03.
                            pPreBase = pPrecio + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOEXCENTO"].ToString()) - (pPrecioIva + pIcon);
                        }

                        // Final base at the document decimals. It is the value written as
                        // PRECIOBASE and summed by the totals step.
                        pPreBase = Math.Round(pPreBase, Convert.ToInt32(auxtext == "" ? "0" : auxtext));
                    }

                    // Unit value is base + VAT + consumption tax + DAJUSTEBASE, for example 84.03
                    // + 15.97 + 0 + 0 = 100.
                    pVUnit = Math.Round(pPreBase + pPrecioIva + pIcon + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["DAJUSTEBASE"].ToString()), Convert.ToInt32(auxtext == "" ? "0" : auxtext));

                    // se establece que el precio del itm sube con iva incluido o no
                    if (Scomp == "FC" || Scomp == "PT" || Scomp == "RE" || Scomp == "DC")
                    {
                        // For these purchase codes PARCOSTO holds the line cost. Note that PC is
                        // absent from this list, so PC lines take the zero-cost branch.
                        if (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()) > 0 || ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) > 0)
                        {
                            if (pAplicaPreciosConIVA == true)
                            {
                                // With pAplicaPreciosConIVA the cost includes consumption tax. A
                                // base of 84.03, consumption tax 0 and quantity 3 give 252.09.
                                pParcosto = Math.Round((pPreBase + pIcon) * ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()), 2);
                            }
                            else
                            {
                                pParcosto = Math.Round(pPreBase * ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()), 2);
                            }

                            // The line sale total is unit value times quantity, always rounded to
                            // two decimals whatever the document decimals are.
                            pParcvta = Math.Round((pVUnit) * ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()), 2);
                        }
                        else
                        {
                            // For value-only lines the partials are the base itself and base plus
                            // VAT, with no quantity involved.
                            pParcosto = Math.Round(pPreBase, 2);
                            pParcvta = Math.Round(pPreBase + pPrecioIva, 2);
                        }
                    }
                    else
                    {
                        // Non-purchase codes store no line cost.
                        pParcosto = 0;
                        if (ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()) > 0 || ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["PRECIOLISTA"].ToString()) > 0)
                        {
                            // Same rule as for purchases: a unit value of 100 with quantity 2.5
                            // gives 250.
                            pParcvta = Math.Round((pVUnit) * ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()), 2);
                        }
                        else
                        {
                            pParcvta = Math.Round(pPreBase + pPrecioIva, 2);
                        }
                    }

                    SqlStr = "";
                    // Writes the computed values for this line. PRECIOVTA always uses the .00
                    // format, while the other amounts use ###########0 followed by insql2, so
                    // their decimals follow the document type.
                    SqlStr = " UPDATE DEKARDEX SET PRECIOVTA= " + ZALTEMEX_Lib.FormatoNum(pPrecio, ".00") + ",PRECIOBASE=" + ZALTEMEX_Lib.FormatoNum(pPreBase, "###########0" + insql2) + ",PRECIOIVA=" + ZALTEMEX_Lib.FormatoNum(pPrecioIva, "###########0" + insql2) + ",PRECIONETO=" + ZALTEMEX_Lib.FormatoNum(pVUnit, "###########0" + insql2) + ",PARCOSTO=" + ZALTEMEX_Lib.FormatoNum(pParcosto, "###########0" + insql2) + ",PARCVTA= " + ZALTEMEX_Lib.FormatoNum(pParcvta, "###########0" + insql2) + ",CONREM= " + conrem + ",PRECIOICONSUMO= " + ZALTEMEX_Lib.FormatoNum(pIcon, "###########0" + insql2) + " Where dekardexid=" + dtRecord.Rows[i]["DEKARDEXID"];
                    fbCommand.CommandText = SqlStr;
                    fbCommand.ExecuteNonQuery();

                    // For unit type M, CANMAT is the list quantity rounded to three decimals times
                    // the article's material.factor, with an empty factor treated as 1. A quantity
                    // of 2.5 with factor 12 gives 30.
                    if (dtRecord.Rows[i]["TIPUND"].ToString() == "M")
                    {
                        pFactor = TNSBD.ZALTEMEX_Lockup(dtRecord.Rows[i]["MATID"].ToString(), "material", "matid", "factor", vCadConexion);
                        if (pFactor == "")
                        {
                            pFactor = "1";
                        }

                        pCanmat = Math.Round(ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["CANLISTA"].ToString()), 3);
                        pCanmat = pCanmat * ZALTEMEX_Lib.ZALTEMEX_Double(pFactor);
                        SqlStr = " Update DEKARDEX SET CANMAT=" + ZALTEMEX_Lib.FormatoNum(pCanmat, ".00") + " Where dekardexid=" + dtRecord.Rows[i]["DEKARDEXID"];
                        fbCommand.CommandText = SqlStr;
                        fbCommand.ExecuteNonQuery();
                    }
                }

                // The connection is closed before the totals step, which opens its own.
                vCon.Close();
                vCon.Dispose();

                // SE CALCULAN LOS VALORES [BASE,IVA,RETENCIONES] GENERALES DE LA FACTURA
                ZALTEMEX_CalcularTotKdx(Vkardexid, Scomp, pRetFt, pRetIva, pRetIca, pRetCre, vCadConexion);
            }
        }

        private static DataTable Consultar(FbCommand comando)
        {
            var tabla = new DataTable();
            new FbDataAdapter(comando).Fill(tabla);
            return tabla;
        }

        /// <summary>
        /// Rounds to hundreds from the halfway point up. For 1250, entero is 12 and residuo is 50,
        /// so the result is 13 × 100 = 1300.
        /// </summary>
        public static double redondearCentenas(double valor)
        {
            var entero = (int)(valor / 100);
            var residuo = (int)(valor % 100);
            if (residuo >= 50)
            {
                entero += 1;
            }
            else
            {
                return entero * 100 + residuo;
            }

            return entero * 100;
        }

        /// <summary>
        /// Same scheme on tens. For 87, entero is 8 and residuo is 7, so the result is 9 × 10 = 90.
        /// </summary>
        public static double redondearDecenas(double valor)
        {
            var entero = (int)(valor / 10);
            var residuo = (int)(valor % 10);
            if (residuo >= 5)
            {
                entero += 1;
            }
            else
            {
                return entero * 10 + residuo;
            }

            return entero * 10;
        }

        /// <summary>
        /// The result comes from Math.Round on the value, which rounds halves to even by default:
        /// 85.5 gives 86 and 84.5 gives 84.
        /// </summary>
        public static double redondearUnidades(double valor)
        {
            var entero = valor / 1;
            var residuo = (int)(valor % 1);
            if (residuo >= .50)
            {
                entero += 1;
            }

            return Math.Round(Convert.ToDouble(entero) * 1);
        }

        /// <summary>
        /// Builds header totals for one document from its stored lines. vcodcomp is the document
        /// code, and the four rates are withholding percentages, with ICA per thousand. The lines
        /// must already hold PRECIOBASE, PRECIOIVA and PRECIOICONSUMO, so ZALTEMEX_Calvalores has
        /// to run first. A document whose FECASENTAD is set is left unchanged.
        /// </summary>
        public static void ZALTEMEX_CalcularTotKdx(string vkardexid, string vcodcomp, double vretfte, double vretiva, double vretica, double vretcree, string vCadConexion)
        {
            double vTotFact;
            double vBruto;
            double vIvafact;
            double vIcofact;
            double vAjuste = 0;
            // Withholding amounts computed below for source, VAT, ICA and CREE.
            double vrfte, vriva, vrica, vrcre = 0;
            string vdecretenciones = "";
            string SqlStr;
            DataTable dtRecord;
            string vcadenaxd = "";
            bool pPreIvaIn = false;
            bool pAjIvaOnBase = false;
            bool pAjuIva = false;
            bool vajneto = false;
            string vterautre = "";
            string vnitterceros = "";
            double vTotIva, vBaseIva, vIvaExc;
            // auxtotal is the stored header TOTAL. ajusteneto is the net payable after
            // withholdings and before footer discounts.
            double auxtotal, ajusteneto;
            double vrbaseaiu, vrfteaiu, vricaaiu, vrcreaiu;
            bool vautorreten = false;
            string pPorIva, pPorIvaMp, pPorIvaExc;
            double vPorIvaMp, vPorIvaExc;
            double vBaseExc, vIvaExcCalc;
            // Cash and credit portions that are written to fpcontado and fpcredito.
            var fpcontado = 0d;
            var fpcredito = 0d;
            // Tip base, AIU lines base and AIU article base. They change only the FV withholding
            // bases.
            double baspropina = 0d;
            double baseaiu = 0d;
            double baseartaiu = 0d;
            double ajustebase = 0d;
            double pAjBase = 0d;
            double sumaDtoCxC;
            bool pEsExcluido = false;
            DateTime auxDate;

            bool vmanejapropina = false;
            bool vapropcomoart = false;
            bool vmanejaiu = false;
            bool vaplicategs = false;

            // True when the document has at most one nonzero VAT rate, which allows VAT to be
            // recomputed on the total base.
            bool vBaseIvaEnCuadro = false;
            bool vIvaObsBaseComp = false;
            double vAjusIVA = 0;
            bool vAjusIVACom = false;

            //Esta configuracion permite que en Colombia cuando Retiene IVA, deban redondearle a 0 decimales las retenciones
            bool vRedRetInv = false;
            bool vRedRetFac = false;

            bool vDesplazaAjuste = false;
            bool vClienteSinIVA = false;
            bool vPrinDec = false;

            string vCodigoAIU = "";
            string vParametroPropina = "";

            // One command with @kardexid bound serves every query, and only CommandText changes.
            FbConnection vCon = new FbConnection(vCadConexion);
            vCon.Open();
            FbCommand Comm = new FbCommand();
            Comm.Connection = vCon;
            Comm.Parameters.AddWithValue("@kardexid", vkardexid);

            // Header data. FECASENTAD decides whether to proceed and FECHA is compared with the
            // self-withholding start dates. CLIENTE is the third party, FORMAPAGO picks the
            // payment split, and the stored VRBASE, withholdings and TOTAL feed ajustebase for
            // simplified-regime third parties.
            SqlStr = "SELECT FECASENTAD,FECHA,CLIENTE,FORMAPAGO,VRBASE,VRRFTE,VRRICA,VRRCREE,TOTAL FROM kardex WHERE kardexid=@kardexid";
            Comm.CommandText = SqlStr;
            var dr = Comm.ExecuteReader();
            DateTime vFecha;
            if (dr.Read())
            {
                vcadenaxd = dr["FECASENTAD"].ToString();
                // Convert.ToDateTime throws if FECHA is empty or unparsable.
                vFecha = Convert.ToDateTime(dr["FECHA"].ToString());
                vterautre = dr["CLIENTE"].ToString();
                // vnitterceros holds FORMAPAGO, whose values CO and CR are tested when the payment
                // is split.
                vnitterceros = dr["FORMAPAGO"].ToString();
                vrbaseaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["VRBASE"].ToString());
                vrfteaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["VRRFTE"].ToString());
                vricaaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["VRRICA"].ToString());
                vrcreaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["VRRCREE"].ToString());
                auxtotal = ZALTEMEX_Lib.ZALTEMEX_Double(dr["TOTAL"].ToString());
            }
            else
            {
                vFecha = DateTime.Today;
                vrbaseaiu = 0;
                vrfteaiu = 0;
                vricaaiu = 0;
                vrcreaiu = 0;
                auxtotal = 0;
            }
            dr.Close();

            SqlStr = "";

            if (vcadenaxd != "")  //Si esta asentado lo obviamos
            {
                vCon.Close();
                vCon.Dispose();
                return;
            }

            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GMANEJAPROPINA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vmanejapropina = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GPROPCOMOART", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vapropcomoart = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GARTPROPINA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);

            if (vcadenaxd != "")
            {
                vParametroPropina = vcadenaxd;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GMANAIU", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vmanejaiu = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GARTICULOAIU", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd != "")
            {
                vCodigoAIU = vcadenaxd;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GPREINCIVA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                pPreIvaIn = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GAJUSTARIVASOBREBASE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                pAjIvaOnBase = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GIVASOBREBASECOMPRA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vIvaObsBaseComp = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GAJUSTARIVA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                pAjuIva = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GAJUSIVACOM", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vAjusIVACom = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GREDONDEARRETINV", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vRedRetInv = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GREDONDEARRETFAC", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vRedRetFac = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GAJUSTARNETO", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vajneto = true;
            }

            vcadenaxd = "";
            // Three-step lookup: GNITTEREMP holds the company nit, which is resolved through
            // terceros to a terid, and that third party's autorreten flag sets vautorreten.
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GNITTEREMP", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            vcadenaxd = TNSBD.ZALTEMEX_Lockup(vcadenaxd, "terceros", "nit", "terid", vCadConexion);
            vcadenaxd = TNSBD.ZALTEMEX_Lockup(vcadenaxd, "tercerosself", "terid", "autorreten", vCadConexion);
            if (vcadenaxd == "S")
            {
                vautorreten = true;
            }

            vcadenaxd = "";
            vcadenaxd = TNSBD.ZALTEMEX_Lockup("GEMPAUTOCREE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
            if (vcadenaxd == "S")
            {
                vaplicategs = true;
            }

            vcadenaxd = "";

            // CALCULO DE PRECIO Y BASE DEL PRODUCTO PROPINA
            baspropina = 0;
            // Tip handling. The summed PRECIOBASE of the configured tip article is later removed
            // from the FV withholding bases.
            if (vmanejapropina & vapropcomoart & vParametroPropina != "")
            {
                SqlStr = "SELECT SUM(D.PRECIOBASE) baspro FROM DEKARDEX D INNER JOIN MATERIAL M ON (D.MATID=M.MATID) WHERE D.KARDEXID=@kardexid AND M.CODIGO='" + vParametroPropina + "'";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    baspropina = ZALTEMEX_Lib.ZALTEMEX_Double(dr["baspro"].ToString());
                }
                dr.Close();

                SqlStr = "";
            }

            // CALCULO DE PRECIO Y BASE DEL PRODUCTO DE GESTION INDIRECTA
            baseartaiu = 0;
            baseaiu = 0;
            // AIU handling. When the AIU article appears in the document, baseaiu sums preciobase
            // × canlista over the other lines in groups whose code starts with 00. That sum is
            // removed from the FV withholding bases.
            if (vmanejaiu)
            {
                SqlStr = "select m.codigo from dekardex dk inner join material m on (dk.matid=m.matid)" + " where m.codigo='" + vCodigoAIU + "' and dk.kardexid=@kardexid";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    vcadenaxd = dr["codigo"].ToString();
                }
                dr.Close();

                SqlStr = "";
                if (vcadenaxd != "")
                {
                    SqlStr = "select sum(preciobase*canlista) baseaiu from dekardex dk inner join material m on (dk.matid=m.matid) " + "inner join  GRUPMAT g on (m.GRUPMATID=g.GRUPMATID) where g.codigo like '00.%' and m.codigo<>'" + vCodigoAIU + "' and dk.kardexid=@kardexid";

                    Comm.CommandText = SqlStr;
                    dr = Comm.ExecuteReader();
                    if (dr.Read())
                    {
                        baseaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["baseaiu"].ToString());
                    }
                    dr.Close();

                    SqlStr = "";

                    if (TNSBD.ZALTEMEX_Lockup("GARTICULOAIU", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "N")
                    {
                        //'Se toma el valor incluyendo el articulo del AIU
                        SqlStr = "select sum(preciobase*canlista) baseartaiu from dekardex dk inner join material m on (dk.matid=m.matid) " + "where m.codigo='" + vCodigoAIU + "' and dk.kardexid=@kardexid";

                        Comm.CommandText = SqlStr;
                        dr = Comm.ExecuteReader();
                        if (dr.Read())
                        {
                            baseartaiu = ZALTEMEX_Lib.ZALTEMEX_Double(dr["baseartaiu"].ToString());
                        }
                        dr.Close();

                        SqlStr = "";
                    }
                }
            }

            vBaseIvaEnCuadro = false;
            SqlStr = "";
            // For FC, PC and DC, a third party marked regsimplif S sets vClienteSinIVA. This makes
            // ajustebase carry the difference between the stored header amounts.
            if (vcodcomp == "FC" || vcodcomp == "PC" || vcodcomp == "DC")
            {
                if (TNSBD.ZALTEMEX_Lockup(vterautre, "tercerosself", "terid", "regsimplif", vCadConexion) == "S")
                {
                    vClienteSinIVA = true;
                }
                else
                {
                    vClienteSinIVA = false;
                }
            }
            else
            {
                vClienteSinIVA = false;
            }

            // Purchase-type codes use GAJUSIVACOM for VAT rounding adjustments. All other codes
            // use GAJUSTARIVA.
            if (vcodcomp == "FC" || vcodcomp == "PT" || vcodcomp == "DC" || vcodcomp == "RE" || vcodcomp == "PC")
            {
                vDesplazaAjuste = true;
            }
            else
            {
                vDesplazaAjuste = false;
            }

            //Calculo del total en iva

            double pdoIva = 0;

            // With VAT-inclusive prices and GAJUSTARIVASOBREBASE on, pdoIva counts the distinct
            // VAT rates in the document. The base correction further down runs only when this
            // count is exactly 1.
            if (pPreIvaIn & pAjIvaOnBase)
            {
                SqlStr = "SELECT count(distinct(porciva))num from dekardex WHERE Kardexid=@kardexid";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    pdoIva = ZALTEMEX_Lib.ZALTEMEX_Double(dr["num"].ToString());
                }
                dr.Close();
                SqlStr = "";

                pEsExcluido = false;
                SqlStr = "SELECT count(distinct(porciva))num from dekardex WHERE excluido='S' and Kardexid=@kardexid";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    var pNumero = ZALTEMEX_Lib.ZALTEMEX_Double(dr["num"].ToString());
                    pEsExcluido = pNumero > 0;
                }
                dr.Close();

                SqlStr = "";
            }

            if (pEsExcluido)
            {
                if ((pAjIvaOnBase && (vcodcomp == "FV" || vcodcomp == "DV")) || (vIvaObsBaseComp && (vcodcomp == "FC" || vcodcomp == "DC" || vcodcomp == "PC")))
                {
                    SqlStr = "SELECT count(distinct(porciva))num from dekardex WHERE Kardexid=@kardexid AND porciva<>0";

                    Comm.CommandText = SqlStr;
                    dr = Comm.ExecuteReader();

                    if (dr.Read())
                    {
                        if (Convert.ToInt32(dr["num"].ToString()) <= 1)
                        {
                            vBaseIvaEnCuadro = true;
                        }
                        else
                        {
                            vBaseIvaEnCuadro = false;
                        }
                    }
                    dr.Close();

                    SqlStr = "";
                }
            }

            // Se puede manejar con el campo base;
            pPorIva = "SELECT SUM((preciobase+coalesce(DAJUSTEBASE,0))*canlista)/1 AS base, SUM(precioiva*canlista)/1 AS iva,SUM(precioiconsumo*canlista)/1 AS iconsumo ";

            // Three aggregate queries share one select list: pPorIva totals all lines, pPorIvaMp
            // groups lines with a nonzero rate by porciva, and pPorIvaExc does the same for
            // excluded lines. Every amount is multiplied by canlista, and DAJUSTEBASE is included
            // in the base.
            pPorIvaMp = pPorIva + ", porciva ";

            pPorIva = pPorIva + " FROM Dekardex WHERE Kardexid=@kardexid";
            pPorIvaExc = pPorIvaMp + " FROM Dekardex WHERE Kardexid=@kardexid AND porciva<>0 AND Excluido='S' group by porciva ";
            pPorIvaMp = pPorIvaMp + " FROM Dekardex WHERE Kardexid=@kardexid AND porciva<>0 group by porciva ";

            //Para traer la suma del iva excluido en un articulo
            SqlStr = "SELECT SUM(preciobase*canlista)/1 AS base,SUM(precioiva*canlista)/1 AS IvaExc FROM Dekardex WHERE Kardexid=@kardexid AND Excluido='S' ";

            Comm.CommandText = SqlStr;
            dr = Comm.ExecuteReader();

            // Base and VAT of excluded lines, rounded to two decimals. Their VAT is subtracted
            // from the document total below.
            if (dr.Read())
            {
                vIvaExc = Math.Round(ZALTEMEX_Lib.ZALTEMEX_Double(dr["IvaExc"].ToString()), 2);
                vBaseExc = Math.Round(ZALTEMEX_Lib.ZALTEMEX_Double(dr["base"].ToString()), 2);
            }
            else
            {
                vIvaExc = 0;
                vBaseExc = 0;
            }
            dr.Close();

            // CALCULO DE BASES E IVA CON LA TABLA DETALLE DEL PEDIDO AGRUPADA POR EL CAMPO PORCIVA
            // PARA UNO DE LOS ARTICULOS CON IVA DIFERENTE SE TRAIGA LO QUE DEBE SER EL PORCENTAJE DE IVA PARA ESE PRODUCTO

            Comm.CommandText = pPorIvaExc;
            dr = Comm.ExecuteReader();
            // Only the first group is read. With several rates, the values come from whichever
            // group the database returns first.
            if (dr.Read())
            {
                vPorIvaExc = ZALTEMEX_Lib.ZALTEMEX_Double(dr["PORCIVA"].ToString()) / 100;
            }
            else
            {
                vPorIvaExc = 0;
            }
            dr.Close();

            Comm.CommandText = pPorIvaMp;
            dr = Comm.ExecuteReader();
            // vBaseIva and vPorIvaMp feed the VAT-on-base recomputation, which runs only when at
            // most one nonzero rate exists.
            if (dr.Read())
            {
                vBaseIva = Math.Round(ZALTEMEX_Lib.ZALTEMEX_Double(dr["BASE"].ToString()), 2);
                vPorIvaMp = ZALTEMEX_Lib.ZALTEMEX_Double(dr["PORCIVA"].ToString()) / 100;
            }
            else
            {
                vBaseIva = 0;
                vPorIvaMp = 0;
            }
            dr.Close();

            // Value-only lines (zero quantity and zero list price) are summed without a quantity.
            // In the next query their canlista of 0 makes them contribute nothing, so each line is
            // counted exactly once.
            SqlStr = "SELECT SUM(preciobase+ coalesce(DAJUSTEBASE,0)) AS base, SUM(precioiva) AS iva,SUM(precioiconsumo) AS iconsumo FROM Dekardex WHERE canlista=0 AND preciolista=0 AND Kardexid=@kardexid";
            Comm.CommandText = SqlStr;
            dr = Comm.ExecuteReader();
            if (dr.Read())
            {
                vBruto = ZALTEMEX_Lib.ZALTEMEX_Double(dr["BASE"].ToString());
                vIcofact = ZALTEMEX_Lib.ZALTEMEX_Double(dr["ICONSUMO"].ToString());
                vTotIva = ZALTEMEX_Lib.ZALTEMEX_Double(dr["IVA"].ToString());
            }
            else
            {
                vBruto = 0;
                vIcofact = 0;
                vTotIva = 0;
            }
            dr.Close();

            SqlStr = "";
            Comm.CommandText = pPorIva;

            dr = Comm.ExecuteReader();
            if (dr.Read())
            {
                vBruto = vBruto + ZALTEMEX_Lib.ZALTEMEX_Double(dr["BASE"].ToString());
                vIcofact = vIcofact + ZALTEMEX_Lib.ZALTEMEX_Double(dr["ICONSUMO"].ToString());
                vTotIva = vTotIva + ZALTEMEX_Lib.ZALTEMEX_Double(dr["IVA"].ToString());
            }
            else
            {
                vBruto = vBruto + 0;
                vIcofact = vIcofact + 0;
                vTotIva = vTotIva + 0;
            }
            dr.Close();

            // Base, consumption tax and VAT are fixed at two decimals before any adjustment is
            // derived from them.
            vBruto = Math.Round(vBruto, 2);
            vIcofact = Math.Round(vIcofact, 2);
            vTotIva = Math.Round(vTotIva, 2);

            vIvafact = 0;
            vAjuste = 0;
            ajustebase = 0;
            vAjusIVA = 0;
            vIvaExcCalc = 0;

            if ((pAjIvaOnBase | vIvaObsBaseComp) & vBaseIvaEnCuadro)
            {
                // VAT is recomputed on the summed base instead of summing the line VAT. A
                // thousandths digit of 5 is lowered by 0.005 before
                // rounding to two places, so 190.125 becomes 190.12 rather than rounding up.
                vIvafact = Math.Round(vBaseIva * vPorIvaMp, 3);
                var pInDecimal = Convert.ToInt32((vIvafact - Math.Truncate(vIvafact)) * 1000);
                if (pInDecimal % 10 != 0 && pInDecimal % 5 == 0)
                {
                    vIvafact -= 0.005;
                }

                vIvafact = Math.Round(vIvafact, 2);

                vIvaExcCalc = vBaseExc * vPorIvaExc;
                vIvaExcCalc = Math.Round(vIvaExcCalc, 3);

                pInDecimal = Convert.ToInt32((vIvaExcCalc - Math.Truncate(vIvaExcCalc)) * 1000);
                if (pInDecimal % 10 != 0 && pInDecimal % 5 == 0)
                {
                    vIvaExcCalc -= 0.005;
                }
            }

            // se desprende del calculo anterior por constarnias anteriores de que el iva debe estar en cuadro
            //si no se cumplen los parametro el ivasobrebase no funciona

            if ((vIvafact == 0 && vcodcomp == "DC") & vIvaObsBaseComp)
            {
                // For DC with no recomputed VAT, the summed line VAT is used, so the adjustment
                // below comes out as zero.
                vIvafact = vTotIva;
            }

            if ((pAjIvaOnBase | vIvaObsBaseComp) & vBaseIvaEnCuadro)
            {
                // The VAT adjustment is the gap between recomputed and summed VAT, for example
                // 190.12 − 190.10 = 0.02.
                vAjuste = Math.Round(vIvafact - vTotIva, 2);
            }

            if (pAjuIva && !vDesplazaAjuste || vAjusIVACom & vDesplazaAjuste)
            {
                // Adds the step needed to reach a whole amount of VAT. Summed VAT of 1234.56 adds
                // 1235 − 1234.56 = 0.44.
                vAjuste = vAjuste + Math.Round(vTotIva) - vTotIva;
            }

            if ((vIvaExcCalc == 0 && vcodcomp == "DC") & vIvaObsBaseComp)
            {
                vIvaExcCalc = vIvaExc;
            }

            if ((pAjIvaOnBase | vIvaObsBaseComp) & vBaseIvaEnCuadro)
            {
                // The same two adjustments are applied to excluded VAT and kept separately in
                // vAjusIVA.
                vAjusIVA = Math.Round(vIvaExcCalc - vIvaExc, 2);
            }

            if (pAjuIva && !vDesplazaAjuste || vAjusIVACom & vDesplazaAjuste)
            {
                vAjusIVA = vAjusIVA + Math.Round(vIvaExc) - vIvaExc;
            }

            // Document total before withholdings: base + VAT + consumption tax + VAT adjustment,
            // minus excluded VAT and its adjustment. For example, 1000 + 190 + 0 + 0 − 0 = 1190.
            vTotFact = vBruto + vTotIva + vIcofact + vAjuste - (vIvaExc + vAjusIVA);

            // With one VAT rate and VAT-inclusive prices, the base is derived again from the total
            // whenever base × rate differs from VAT. A total of 1190 at 0.19 gives base 1000,
            // pAjBase becomes 1000 minus the summed base, and vAjuste becomes (1190 − 1000) minus
            // the summed VAT.
            if (pPreIvaIn & pAjIvaOnBase && pdoIva == 1 && vBruto * vPorIvaMp != vTotIva)
            {
                // para este caso el ajuste iva es en negativo
                var auxB = vBruto;
                var pTotBase = Math.Round(vTotFact / (1 + vPorIvaMp), 2);
                pAjBase = Math.Round(pTotBase - auxB, 2);
                var auxIva = vTotIva;
                vAjuste = Math.Round(Math.Round(vTotFact - pTotBase, 2) - auxIva, 2);
            }

            // Purchase-type codes use GREDONDEARRETINV and the others use GREDONDEARRETFAC. When
            // the chosen switch is set, withholdings are rounded to 0 decimals, otherwise to 2.
            if (vcodcomp == "FC" || vcodcomp == "PT" || vcodcomp == "DC" || vcodcomp == "RE" || vcodcomp == "PC")
            {
                vPrinDec = vRedRetInv;
            }
            else
            {
                vPrinDec = vRedRetFac;
            }

            if (vPrinDec)
            {
                vdecretenciones = "0";
            }
            else
            {
                vdecretenciones = "2";
            }

            //Calculo Retenciones
            if (vcodcomp == "FV")
            {
                // Sales invoices with tip or AIU amounts use base − tip − AIU base + AIU article
                // base for source, ICA and CREE withholdings. VAT withholding always applies to
                // VAT plus its adjustment.
                if (baseaiu > 0 || baspropina > 0 || baseartaiu > 0)
                {
                    vrfte = Math.Round((vBruto - baspropina - baseaiu + baseartaiu) * (vretfte / 100), Convert.ToInt32(vdecretenciones));
                    vriva = Math.Round((vTotIva + vAjuste) * (vretiva / 100), Convert.ToInt32(vdecretenciones));
                    // ICA is a per-thousand rate, so a base of 1,000,000 at 9.66 gives 9,660.
                    vrica = Math.Round((vBruto - baspropina - baseaiu + baseartaiu) * (vretica / 1000), Convert.ToInt32(vdecretenciones));
                    vrcre = Math.Round((vBruto - baspropina - baseaiu + baseartaiu) * (vretcree / 100), Convert.ToInt32(vdecretenciones));
                }
                else
                {
                    vrfte = Math.Round(vBruto * (vretfte / 100), Convert.ToInt32(vdecretenciones));
                    vriva = Math.Round((vTotIva + vAjuste) * (vretiva / 100), Convert.ToInt32(vdecretenciones));
                    vrica = Math.Round(vBruto * (vretica / 1000), Convert.ToInt32(vdecretenciones));
                    vrcre = Math.Round(vBruto * (vretcree / 100), Convert.ToInt32(vdecretenciones));
                }
            }
            else
            {
                // Other codes apply the rates to the full base. A base of 1,000,000 at 2.5 percent
                // source withholding gives 25,000.
                vrfte = Math.Round(vBruto * (vretfte / 100), Convert.ToInt32(vdecretenciones));
                vriva = Math.Round((vTotIva + vAjuste) * (vretiva / 100), Convert.ToInt32(vdecretenciones));
                vrica = Math.Round(vBruto * (vretica / 1000), Convert.ToInt32(vdecretenciones));
                vrcre = Math.Round(vBruto * (vretcree / 100), Convert.ToInt32(vdecretenciones));
            }

            // Net payable before footer discounts is the total less the four withholdings, for
            // example 1190 − 25 − 0 − 0 − 0 = 1165.
            ajusteneto = Math.Round(vTotFact - (vrfte + vriva + vrica + vrcre), 2);

            if (vClienteSinIVA)
            {
                // Stored header base minus its stored withholdings and stored TOTAL. It is added
                // to the payment split and, unless replaced below, stored as ajusteneto.
                ajustebase = vrbaseaiu - vrfteaiu - vricaaiu - vrcreaiu - auxtotal;
            }

            // Cash (CO) and credit (CR) documents put the whole net amount on one side. Any other
            // value sums the dekardexfp rows, counting tipo 2 as credit and every other type as
            // cash.
            if (vnitterceros == "CO")
            {
                fpcontado = ajusteneto + ajustebase;
                fpcredito = 0;
            }
            else if (vnitterceros == "CR")
            {
                fpcontado = 0;
                fpcredito = ajusteneto + ajustebase;
            }
            else
            {
                //  Comenzamos el calculo para las formas de pago y asi validar un descuento en caso necesario 
                SqlStr = "SELECT sum(valor*100)/100 total FROM dekardexfp df, formapago f WHERE df.kardexid=@kardexid AND df.formapagoid=f.formapagoid AND (f.tipo<>'2')";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    fpcontado = ZALTEMEX_Lib.ZALTEMEX_Double(dr["TOTAL"].ToString());
                }
                else
                {
                    fpcontado = 0;
                }
                dr.Close();

                SqlStr = "";

                SqlStr = "SELECT sum(valor*100)/100 total FROM dekardexfp df, formapago f WHERE df.kardexid=@kardexid AND df.formapagoid=f.formapagoid AND f.tipo='2' ";
                Comm.CommandText = SqlStr;
                dr = Comm.ExecuteReader();
                if (dr.Read())
                {
                    fpcredito = ZALTEMEX_Lib.ZALTEMEX_Double(dr["TOTAL"].ToString());
                }
                else
                {
                    fpcredito = 0;
                }
                dr.Close();

                SqlStr = "";
            }

            //Calculo del valor de descuentos pie de facturación de KarDexDto
            sumaDtoCxC = 0;
            if (vcodcomp == "FC" || vcodcomp == "FV" || vcodcomp == "DC" || vcodcomp == "DV" || vcodcomp == "PV" || vcodcomp == "CT")
            {
                SqlStr = "SELECT " + " conc.rettipo rettipo, sum(dkto.valordto) vrdcto " + " from dekardexdto dkto, concepto conc " + "WHERE dkto.concid = conc.concid " + "  and  dkto.kardexid =@kardexid GROUP BY conc.rettipo";

                // Working copies, so the withholding amounts written to the header do not include
                // the discounts.
                var pVrRFt = vrfte;
                var pVrRva = vrica;
                var pVrTva = vriva;
                var pVrCre = vrcre;

                Comm.CommandText = SqlStr;
                dtRecord = Consultar(Comm);
                for (int i = 0; i < dtRecord.Rows.Count; i++)
                {
                    var pRetipo = dtRecord.Rows[i]["rettipo"].ToString();
                    //'Si los descuentos son rettipo R deben disminuir la retefuente
                    sumaDtoCxC = sumaDtoCxC + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["vrdcto"].ToString());
                    if (pRetipo == "R")
                    {
                        pVrRFt = pVrRFt + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["vrdcto"].ToString());
                    }
                    else if (pRetipo == "C")
                    {
                        pVrRva = pVrRva + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["vrdcto"].ToString());
                    }
                    else if (pRetipo == "I")
                    {
                        pVrTva = pVrTva + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["vrdcto"].ToString());
                    }
                    else if (pRetipo == "E")
                    {
                        pVrCre = pVrCre + ZALTEMEX_Lib.ZALTEMEX_Double(dtRecord.Rows[i]["vrdcto"].ToString());
                    }
                }

                SqlStr = "";

                // With GAJUSTARNETO on and a non-purchase code, ajustebase becomes the step that
                // brings the net amount, plus the withholdings the company retains itself, to a
                // whole number. It is computed as Math.Round(x) − x, so x = 1234.4 gives −0.4.
                if (vajneto && !vDesplazaAjuste)
                {
                    //'Cliente autorretenedor siempre se hace so el total ojo solo en el calculo de facturas generales
                    if (vautorreten)
                    {
                        if (TNSBD.ZALTEMEX_Lockup("GEMPAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                        {
                            // ICA self-withholding counts when FECAUTOICA is empty or the document
                            // date is after it. A non-empty date that cannot be parsed fails the
                            // check.
                            if (TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "" || (DateTime.TryParse(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion), out auxDate) && vFecha > Convert.ToDateTime(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion))))
                            {
                                ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrRFt + pVrCre + pVrRva) - (ajusteneto - sumaDtoCxC + pVrRFt + pVrCre + pVrRva);
                            }
                            else
                            {
                                ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrRFt + pVrCre) - (ajusteneto - sumaDtoCxC + pVrRFt + pVrCre);
                            }
                        }
                        else
                        {
                            // Without company ICA self-withholding, only source and CREE are added
                            // back before rounding.
                            ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrRFt + pVrCre) - (ajusteneto - sumaDtoCxC + pVrRFt + pVrCre);
                        }
                    }
                    else if (vcodcomp == "FV" || vcodcomp == "DV")
                    {
                        // For sales, CREE self-withholding applies when GEMPAUTOCREE is on and
                        // FECAUTOCREE is either empty or earlier than the document date.
                        if (vaplicategs && (TNSBD.ZALTEMEX_Lockup("FECAUTOCREE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "" || (DateTime.TryParse(TNSBD.ZALTEMEX_Lockup("FECAUTOCREE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion), out auxDate) && vFecha > Convert.ToDateTime(TNSBD.ZALTEMEX_Lockup("FECAUTOCREE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion)))))
                        {
                            if (TNSBD.ZALTEMEX_Lockup("GEMPAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                            {
                                if (TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "" || (DateTime.TryParse(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion), out auxDate) && vFecha > Convert.ToDateTime(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion))))
                                {
                                    ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrCre + pVrRva) - (ajusteneto - sumaDtoCxC + pVrCre + pVrRva);
                                }
                                else
                                {
                                    ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrCre) - (ajusteneto - sumaDtoCxC + pVrCre);
                                }
                            }
                            else
                            {
                                ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrCre) - (ajusteneto - sumaDtoCxC + pVrCre);
                            }
                        }
                        else
                        {
                            if (TNSBD.ZALTEMEX_Lockup("GEMPAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                            {
                                if (TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "" || (DateTime.TryParse(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion), out auxDate) && vFecha > Convert.ToDateTime(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion))))
                                {
                                    ajustebase = Math.Round(ajusteneto - sumaDtoCxC + pVrRva) - (ajusteneto - sumaDtoCxC + pVrRva);
                                }
                                else
                                {
                                    // With no self-withholding in force, only net minus discounts
                                    // is rounded.
                                    ajustebase = Math.Round(ajusteneto - sumaDtoCxC) - (ajusteneto - sumaDtoCxC);
                                }
                            }
                            else
                            {
                                ajustebase = Math.Round(ajusteneto - sumaDtoCxC) - (ajusteneto - sumaDtoCxC);
                            }
                        }
                    }
                    else
                    {
                        // Other codes only round net minus discounts. For 1165.3 this gives 1165 −
                        // 1165.3 = −0.3.
                        ajustebase = Math.Round(ajusteneto - sumaDtoCxC) - (ajusteneto - sumaDtoCxC);
                    }
                }
            }

            // The stored total is net payable minus footer discounts, at two decimals.
            var totalNeto = Math.Round(ajusteneto - sumaDtoCxC, 2);
            SqlStr = "";
            // Writes every header total in one statement. The adjustments use #0.##, and the other
            // amounts use FormatoNum's default format.
            SqlStr = "UPDATE kardex SET vrbase=" + ZALTEMEX_Lib.FormatoNum(vBruto) + ",vriva=" + ZALTEMEX_Lib.FormatoNum(vTotIva) + ",VRIVAEXC=" + ZALTEMEX_Lib.FormatoNum(vIvaExc) + ",vriconsumo=" + ZALTEMEX_Lib.FormatoNum(vIcofact) + ",vrrfte=" + ZALTEMEX_Lib.FormatoNum(vrfte) + ",vrriva=" + ZALTEMEX_Lib.FormatoNum(vriva) + ",vrrica=" + ZALTEMEX_Lib.FormatoNum(vrica) + ",total=" + ZALTEMEX_Lib.FormatoNum(totalNeto) + ",VRRCREE=" + ZALTEMEX_Lib.FormatoNum(vrcre) + ",ajusteiva=" + ZALTEMEX_Lib.FormatoNum(vAjuste, "#0.##") + ",ajusteneto=" + ZALTEMEX_Lib.FormatoNum(ajustebase, "#0.##") + ",ajusteivaexc=" + ZALTEMEX_Lib.FormatoNum(vAjusIVA, "#0.##") + ",fpcontado=" + ZALTEMEX_Lib.FormatoNum(fpcontado) + ",fpcredito=" + ZALTEMEX_Lib.FormatoNum(fpcredito) + ",ajustebase=" + ZALTEMEX_Lib.FormatoNum(pAjBase, "#0.##") + " WHERE kardexid=@kardexid";
            // ALMACENANDO DATOS EN LA BASE DE DATOS
            try
            {
                Comm.CommandText = SqlStr;
                Comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The finally block closes the connection whether or not the update succeeds.
                vCon.Close();
                vCon.Dispose();
            }
        }
        #endregion

        #region "Funciones"
        /// <summary>
        /// Net document value from stored header values. It starts from TOTAL, adds back withheld
        /// amounts according to the self-withholding settings, and multiplies by factorconv for FV
        /// or FC documents when conversion is enabled. Returns 0 for an empty id.
        /// </summary>
        public static double ZALTEMEX_TotalKardex(string vKardexId, string vCadConexion)
        {
            double vTotNeto = 0;
            double vRetfte = 0;
            double vRetiva = 0;
            double vRetica = 0;
            double vRetcree = 0;
            double vtconv = 1;
            double vTasa = 1;
            double vAjusteNeto = 0;
            double vTotal = 0;
            string vSqlStr = "";
            string vCodcomp = "";
            bool lAjNeto = false;

            if (vKardexId != "")
            {
                vSqlStr = TNSBD.ZALTEMEX_Lockup("GAJUSTARNETO", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
                if (vSqlStr == "S")
                {
                    lAjNeto = true;
                }

                vSqlStr = "";
                var vCon = new FbConnection(vCadConexion);
                vCon.Open();

                // Reads header rates and totals. When no header row exists, every value keeps its
                // initial setting and the date defaults to today.
                var pFbCommand = new FbCommand("SELECT codcomp,factorconv,RETFTE,RETIVA,RETICA,RETCREE,TOTAL,AJUSTENETO,fecha FROM KARDEX WHERE KARDEXID=@kardexid", vCon);
                pFbCommand.Parameters.AddWithValue("@kardexid", vKardexId);
                FbDataReader dr = pFbCommand.ExecuteReader();
                DateTime vFecha;
                if (dr.Read())
                {
                    vCodcomp = dr["codcomp"].ToString();
                    vRetfte = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETFTE"].ToString());
                    vRetiva = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETIVA"].ToString());
                    vRetica = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETICA"].ToString());
                    vRetcree = ZALTEMEX_Lib.ZALTEMEX_Double(dr["RETCREE"].ToString());
                    vtconv = ZALTEMEX_Lib.ZALTEMEX_Double(dr["factorconv"].ToString());
                    vTotal = ZALTEMEX_Lib.ZALTEMEX_Double(dr["TOTAL"].ToString());
                    vAjusteNeto = ZALTEMEX_Lib.ZALTEMEX_Double(dr["AJUSTENETO"].ToString());
                    vFecha = Convert.ToDateTime(dr["fecha"].ToString());
                }
                else
                {
                    vFecha = DateTime.Today;
                }
                dr.Close();
                vTotNeto = vTotal;

                pFbCommand.CommandText = @"select sum(d.valordto) as suma, c.rettipo FROM kardex k, dekardexdto d, concepto c  where k.kardexid = d.kardexid and d.concid = c.concid and  k.kardexid = @kardexid and c.rettipo in ('R','I','C','E') GROUP BY c.rettipo";
                DataTable drrRecord = Consultar(pFbCommand);
                for (int i = 0; i < drrRecord.Rows.Count; i++)
                {
                    if (drrRecord.Rows[i]["rettipo"].ToString() == "R")
                    {
                        vRetfte = vRetfte + ZALTEMEX_Lib.ZALTEMEX_Double(drrRecord.Rows[i]["suma"].ToString());
                    }
                    //Para retenciones tipo C las cuales deben restarse al totalneto
                    else if (drrRecord.Rows[i]["rettipo"].ToString() == "C")
                    {
                        vRetica = vRetica + ZALTEMEX_Lib.ZALTEMEX_Double(drrRecord.Rows[i]["suma"].ToString());
                    }
                    else if (drrRecord.Rows[i]["rettipo"].ToString() == "I")
                    {
                        vRetiva = vRetiva + ZALTEMEX_Lib.ZALTEMEX_Double(drrRecord.Rows[i]["suma"].ToString());
                    }
                    else if (drrRecord.Rows[i]["rettipo"].ToString() == "E")
                    {
                        vRetcree = vRetcree + ZALTEMEX_Lib.ZALTEMEX_Double(drrRecord.Rows[i]["suma"].ToString());
                    }
                }

                // The conversion factor applies only to FV with GTASACONVVTAS or FC with
                // GTASACONVMON, and only when factorconv is nonzero. Otherwise the rate stays 1.
                if (vCodcomp == "FV" && TNSBD.ZALTEMEX_Lockup("GTASACONVVTAS", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S" && vtconv != 0)
                {
                    vTasa = vtconv;
                }

                if (vCodcomp == "FC" && TNSBD.ZALTEMEX_Lockup("GTASACONVMON", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S" && vtconv != 0)
                {
                    vTasa = vtconv;
                }

                // Each rule below assigns vTotNeto from vTotal rather than adding to it, so the
                // last rule that applies decides the result; with none, it stays TOTAL.
                if (lAjNeto)
                {
                    // Adds the stored rounding step, for example 1165.3 + (−0.3) = 1165.
                    vTotNeto = vTotal + vAjusteNeto;
                }

                // manejo de autoretenedor de cree esta en la tabla general en el registro GEMPAUTOCREE
                if (TNSBD.ZALTEMEX_Lockup("GEMPAUTOCREE", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                {
                    // Company CREE self-withholding gives TOTAL plus CREE.
                    vTotNeto = vTotal + vRetcree;
                }

                // Here GNITTEREMP is resolved as a nit through terceros to a terid, and that
                // terid's autorreten flag is then read.
                vSqlStr = TNSBD.ZALTEMEX_Lockup("GNITTEREMP", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion);
                if (vSqlStr != "")
                {
                    vSqlStr = TNSBD.ZALTEMEX_Lockup(vSqlStr, "terceros", "nit", "terid", vCadConexion);
                    vSqlStr = TNSBD.ZALTEMEX_Lockup(vSqlStr, "tercerosself", "terid", "autorreten", vCadConexion);
                    if (vSqlStr == "S")
                    {
                        // A self-withholding company gives TOTAL plus CREE plus source
                        // withholding.
                        vTotNeto = vTotal + vRetcree + vRetfte;
                    }
                }

                // manejo de autoretenedor de ICA esta en la tabla general en el registro GEMPAUTOICA
                if (TNSBD.ZALTEMEX_Lockup("GEMPAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "S")
                {
                    if (TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion) == "" || (DateTime.TryParse(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion), out var auxDate) && vFecha > Convert.ToDateTime(TNSBD.ZALTEMEX_Lockup("FECAUTOICA", "VARIOS", "VARIAB", "CONTENIDO", vCadConexion))))
                    {
                        // ICA self-withholding in force at the document date gives TOTAL plus ICA.
                        vTotNeto = vTotal + vRetica;
                    }
                }

                // Applies the conversion, so a net of 1000 at factor 4000 gives 4,000,000.
                vTotNeto = vTotNeto * vTasa;
                vCon.Close();
                vCon.Dispose();
            }

            return vTotNeto;
        }

        //Se valida que el movimiento no contenga articulos de grupos inactivos para facturar.
        public static bool ValidarkdxGrupArt(string vKardexId, string vCadConexion)
        {
            // Returns true when any line's article belongs to a group with inafact S. Each such
            // article is listed in Session["Error"].
            var vMensaje = "";
            var vInactivo = false;
            // Cleared first, so a message left by an earlier check does not remain when nothing is
            // found.
            HttpContext.Current.Session["Error"] = "";
            //Porsiaca inactivo
            FbConnection vCon = new FbConnection(vCadConexion);
            vCon.Open();

            var fbCommand = new FbCommand("SELECT m.codigo,m.descrip,m.matid,g.inafact FROM kardex k INNER JOIN dekardex dk ON k.kardexid=dk.kardexid  INNER JOIN material m ON dk.matid=m.matid INNER JOIN grupmat g ON g.grupmatid=m.grupmatid WHERE k.kardexid=@kardexid", vCon);
            fbCommand.Parameters.AddWithValue("@kardexid", vKardexId);
            DataTable drrRecord = Consultar(fbCommand);

            for (int i = 0; i < drrRecord.Rows.Count; i++)
            {
                if (drrRecord.Rows[i]["INAFACT"].ToString() == "S")
                {
                    // Each offending article starts a new line made of CRLF, a space, the code, "
                    // - " and the description.
                    vMensaje = vMensaje + "\r\n " + drrRecord.Rows[i]["codigo"] + " - " + drrRecord.Rows[i]["descrip"];
                    vInactivo = true;
                }
            }

            if (vInactivo)
            {
                HttpContext.Current.Session["Error"] = vMensaje;
            }

            vCon.Close();
            vCon.Dispose();
            return vInactivo;
        }

        //Se valida que los articulos del movimiento no esten inactivos en la sucursal.
        public static bool ZaltemexValidaInactivo(string vKardexId, string vCadConexion)
        {
            // Returns true when any article in the document is marked inactive for the session's
            // branch. The codes found are placed after a fixed prefix in Session["Error"].
            var vMensaje = "";
            var vInactivo = false;

            FbConnection vCon = new FbConnection(vCadConexion);
            vCon.Open();
            //Porsiaca inactivo
            HttpContext.Current.Session["Error"] = "";
            // The query already filters on ms.inactivo 'S' and the session Sucid, so every
            // returned row counts as inactive.
            var fbCommand = new FbCommand("SELECT m.codigo codigo, m.descrip descrip, ms.inactivo inactivo FROM dekardex d, kardex k,material m,materialsuc ms where k.kardexid=@kardexid and k.kardexid=d.kardexid  and ms.inactivo='S'  and d.matid=m.matid and m.matid=ms.matid AND ms.sucid=" + HttpContext.Current.Session["Sucid"], vCon);
            fbCommand.Parameters.AddWithValue("@kardexid", vKardexId);
            DataTable drrRecord = Consultar(fbCommand);
            for (int i = 0; i < drrRecord.Rows.Count; i++)
            {
                if (drrRecord.Rows[i]["inactivo"].ToString() == "S")
                {
                    vMensaje += (vMensaje == "" ? "" : ", ") + drrRecord.Rows[i]["codigo"];
                    vInactivo = true;
                }
            }

            vCon.Close();
            vCon.Dispose();
            if (vInactivo)
            {
                HttpContext.Current.Session["Error"] = "Los siguientes articulos se encuentran inactivos: " + vMensaje;
            }

            return vInactivo;
        }

        //Se valida que el anticipo al ser contado pueda registrar un banco, en caso de ser retiro se recibio dinero del cliente.
        public static bool ZaltemexValidarApartado(string vKardexId, string vCadConexion)
        {
            // Advance-payment check. It fails with a message in Session["Error"] unless the
            // document's payment form is CO and its first dekardexfp row has a bank set in
            // formapago.bcoid. A document with no payment rows also fails.
            HttpContext.Current.Session["Error"] = "";
            FbConnection vCon = new FbConnection(vCadConexion);
            vCon.Open();

            // A document whose FORMAPAGO is not CO is rejected before its payment rows are read.
            if (TNSBD.ZALTEMEX_Lockup(vKardexId, "KARDEX", "KARDEXID", "FORMAPAGO", vCadConexion) != "CO")
            {
                HttpContext.Current.Session["Error"] = "La Forma de pago del pedido debe ser CONTADO!!!";
                vCon.Close();
                vCon.Dispose();
                return false;
            }

            string SqlStr = "SELECT f.bcoid, f.tipo FROM dekardexfp d, Formapago f  WHERE d.formapagoid=f.formapagoid and KARDEXID=@kardexid";
            var fbCommand = new FbCommand(SqlStr, vCon);
            fbCommand.Parameters.AddWithValue("@kardexid", vKardexId);
            FbDataReader dr = fbCommand.ExecuteReader();
            // Only the first payment row is checked.
            if (dr.Read())
            {
                if (dr["bcoid"].ToString() == "")
                {
                    HttpContext.Current.Session["Error"] = "Debe asignar el Banco a la Forma de Pago del anticipo!!!";
                    dr.Close();
                    vCon.Close();
                    vCon.Dispose();
                    return false;
                }
            }
            else
            {
                HttpContext.Current.Session["Error"] = "Debe asignar el Banco a la Forma de Pago del anticipo!!!";
                dr.Close();
                vCon.Close();
                vCon.Dispose();
                return false;
            }

            dr.Close();
            vCon.Close();
            vCon.Dispose();
            return true;
        }

        /// <summary>
        /// Sends texto to the browser as a plain-text attachment named filename, after clearing
        /// anything already buffered in the response.
        /// </summary>
        public static void DescargarEnTextFile(string texto, string filename)
        {
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "text/plain";
            HttpContext.Current.Response.AddHeader("Content-disposition", "attachment; filename=" + filename);
            // Content-Length is counted in the response's own encoding, so it matches the bytes
            // that Write produces.
            HttpContext.Current.Response.AddHeader("Content-Length", HttpContext.Current.Response.ContentEncoding.GetByteCount(texto).ToString());
            HttpContext.Current.Response.Write(texto);
            // Response.End ends the request by throwing ThreadAbortException, so statements after
            // a call to this method do not run.
            HttpContext.Current.Response.End();
        }
        #endregion
    }
}
