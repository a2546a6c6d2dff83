/*
 * Backs a contact (call) screen over the LLAMADAS table. BuscarCRM builds one SELECT that joins
 * contacts with clients, states, priorities, event types and groups, then narrows it by year
 * setting, group visibility permissions, user prefix, a partial match on NUMERO and, when enabled,
 * a privacy rule. guardarDetalleContactoCRM checks a detail entry against settings read with
 * ZALTEMEX_LeeVar, and only when a reassignee is given it inserts a DELLAMADAS row and updates the
 * LLAMADAS header inside one Firebird transaction. Both methods read the current user from
 * Session["UserId"] and report every outcome, success included, through Session["Error"], so
 * callers must read that key after each call.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace ClassLibraryZALTEMEX
{
    public class DetalleContactos
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil. A null stays null, and concatenating it into a query adds
        /// nothing.
        /// </summary>
        private static string TextoSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns an empty DataTable without querying contacts when vnumero is null or empty. Any
        /// exception is caught, its full text is stored in Session["Error"], and the table as it
        /// stood is returned, normally still empty.
        /// </summary>
        public static DataTable BuscarCRM(string vnumero, string vCadConexion)
        {
            string vFecha = "";
            string filter = "";
            string orden = "";
            string gGrupoAgenda = "";
            string vUser = "";
            string vusuid = "";
            string gGrupoEvento = "";
            string gPrefCoLlamadas = "";
            string mNitusu = "";
            string vTered = "";
            string mNit = "";
            string mGrupoUsu = "";
            string fieldsSQL = "";
            bool mVerAgenda, mVerEventos, mSupervisor;

            DataTable mResult = new DataTable();

            try
            {
                // Requires an HTTP session holding UserId; if it is missing, ToString throws, the
                // catch records the error and the result stays empty.
                vUser = HttpContext.Current.Session["UserId"].ToString();
                vusuid = TNSBD.ZALTEMEX_Lockup(vUser.Trim(), "USUARIOS", "NOMBRE", "USUID", vCadConexion);
                // The query returns the code itself when the user holds permission X02, so the
                // comparison with "X02" below is the whole permission test; an empty result means
                // no agenda access.
                string mPermisoAgenda = TNSBD2.ZALTEMEX_QValor("Select codigo from deusuarios where usuid=" + vusuid + " AND codigo='X02' ", vCadConexion);
                gPrefCoLlamadas = TNSBD2.ZALTEMEX_LeeVar("GPREFIJOUSU" + vUser, vCadConexion);
                mSupervisor = TNSBD.ZALTEMEX_Lockup(vusuid, "USUARIOS", "USUID", "SUPERVISORGRUPO", vCadConexion) == "S";
                mGrupoUsu = TNSBD.ZALTEMEX_Lockup(vusuid, "USUARIOS", "USUID", "GRUPOUSUARIOID", vCadConexion);

                // The contact columns are kept apart so the final SELECT can append the joined
                // description columns after them.
                fieldsSQL = " LL.LLAMADAID, LL.NUMERO , LL.FECHA, LL.HORAINI, LL.HORAFIN, ll.CLIENTE,ll.MOTIVO, ll.ASESORREC, ll.ASIGNADO, ll.PRIORIDADID, LL.PERIODO, LL.ANO, LL.TIPOEVENTOID, LL.VISTOID, LL.GRUPOID, LL.REASIGNADO, LL.FECHARES, LL.HORARES, LL.ASESORRES, LL.FECHAPROG, LL.HORAPROG, LL.SOLUCIONA, LL.CLASIFICACION, LL.TIPACCION, LL.TRDID, LL.RUTARCHIVO, LL.CONSECUTIVO, LL.CONSECLAS, LL.NUMERO2, LL.PREFIJO, LL.PLANTILLAID, LL.NFACTURA, LL.TIPORESPUESTA, LL.RADICRESPUESTA, LL.FECRESPUESTA, LL.FECNOTIFI, LL.TIPONOTIFI, LL.FECSSPD, LL.BARRIOID, LL.MATID, LL.CONTRATOID, LL.FECINIPROC1, LL.FECINIPROC2, LL.FECINIPROC3, LL.FECINIPROC4, LL.FECINIPROC5, LL.HORINIPROC1, LL.HORINIPROC2, LL.HORINIPROC3, LL.HORINIPROC4, LL.HORINIPROC5, LL.FECFINPROC1, LL.FECFINPROC2, LL.FECFINPROC3, LL.FECFINPROC4, LL.FECFINPROC4, LL.FECFINPROC5, LL.HORFINPROC1, LL.HORFINPROC2,LL.HORFINPROC3,LL.HORFINPROC4, LL.HORFINPROC5, LL.RESPPROC1, LL.RESPPROC2, LL.RESPPROC3, LL.RESPPROC4, LL.RESPPROC5, LL.FECINIPROC6, LL.FECFINPROC6, LL.HORINIPROC6  , LL.HORFINPROC6 , LL.RESPPROC6, LL.DESCRIPCION, LL.SOLUCION, ll.valcotiza,ll.vendido,LL.CAUSANTE , LL.FECHACREARES,LL.HORACREARES,LL.FECHACREA,LL.HORACREA,LL.EMAIL,LL.DIRECCION,LL.TELEF,LL.ISFAVORITO, LL.PRIVADO, LL.USUID, LL.FECHACREARES ";

                mVerAgenda = mPermisoAgenda == "X02";

                gGrupoAgenda = TNSBD2.ZALTEMEX_LeeVar("GGRUPOAGENDA", vCadConexion);

                // The setting holds a group code and is converted to GRUPOID because the filter
                // compares ll.grupoid unquoted; an empty setting means no agenda group is
                // excluded.
                if (gGrupoAgenda != "") { gGrupoAgenda = TNSBD.ZALTEMEX_Lockup(gGrupoAgenda, "GRUPO", "CODIGO", "GRUPOID", vCadConexion); }

                gGrupoEvento = TNSBD2.ZALTEMEX_LeeVar("GGRUPOEVENTO", vCadConexion);

                if (gGrupoEvento != "") { gGrupoEvento = TNSBD.ZALTEMEX_Lockup(gGrupoEvento, "GRUPO", "CODIGO", "GRUPOID", vCadConexion); }

                mVerEventos = TNSBD2.ZALTEMEX_QValor("Select codigo from deusuarios where usuid=" + vusuid + " AND codigo='X03' ", vCadConexion) == "X03";

                if (vnumero != null && vnumero != "")
                {
                    vFecha = TNSBD2.ZALTEMEX_LeeVar("GVIGENCIACRM", vCadConexion);

                    // These are the join conditions for the comma-separated tables in the FROM
                    // clause of the final query, so both lists must change together.
                    filter = " WHERE ll.cliente=c.terid and ll.vistoid=v.vistoid and ll.prioridadid=p.prioridadid and ll.tipoeventoid = te.tipoeventoid and ll.grupoid=g.grupoid and ll.asesorres=ares.terid and ll.reasignado=area.terid ";

                    // "0000" turns the year filter off; otherwise characters 2 and 3 are kept,
                    // e.g. "2024" gives "24", compared with the ANO column. A setting shorter than
                    // four characters makes Substring throw, which ends in the catch.
                    if (vFecha != "0000")
                    {
                        vFecha = vFecha.Substring(2, 2);
                        filter = filter + " and ano='" + vFecha + "' ";
                    }

                    // Users without X02 do not see agenda-group contacts, and users without X03 do
                    // not see event-group contacts, provided the matching group setting exists.
                    if (!mVerAgenda && gGrupoAgenda != "") { filter = filter + " and ll.grupoid<>" + gGrupoAgenda + " "; }

                    if (!mVerEventos && gGrupoEvento != "") { filter = filter + " and ll.grupoid<>" + gGrupoEvento + " "; }

                    // The per-user prefix read from GPREFIJOUSU plus the user name limits results
                    // only when GCONSCONTACTOS is "S" and the prefix is not empty.
                    if (TNSBD.ZALTEMEX_LeeVar("GCONSCONTACTOS") == "S" && gPrefCoLlamadas != "")
                    {
                        filter = filter + " and ll.prefijo='" + gPrefCoLlamadas + "' ";
                    }

                    // Partial match on both sides: searching "12" finds "A120" and "312".
                    filter = filter + " AND numero  LIKE " + "'%" + TextoSQL(vnumero) + "%'" + " ";

                    orden += " ORDER BY numero ";

                    if (TNSBD2.ZALTEMEX_LeeVar("GCONTACTOSPRIVADOS", vCadConexion) == "S")
                    {
                        // mNitusu is the TERID of the third party whose NIT is stored in GTERUSU
                        // plus the user name; it is compared with the receiving advisor and the
                        // reassignee below.
                        mNitusu = TNSBD.ZALTEMEX_Lockup(TNSBD2.ZALTEMEX_LeeVar("GTERUSU" + vUser, vCadConexion), "TERCEROS", "NIT", "TERID", vCadConexion);

                        vTered = "N";
                        if (mSupervisor)
                        {
                            vTered = "S";
                        }

                        mNit = mGrupoUsu;
                        if (mGrupoUsu == "")
                        {
                            mNit = "0";
                        }
                        // Non-private contacts always pass. A private one passes when the user is
                        // ADMIN, holds X01, is its receiving advisor or reassignee, or is a group
                        // supervisor whose USUARIOS.GRUPOUSUARIOID equals mNit. When the user has
                        // no group, both sides become 0, so an ungrouped supervisor still passes
                        // the group test.
                        filter = filter + " and iif(ll.privado='S',iif('" + TextoSQL(vUser) + "'='ADMIN' OR (SELECT COUNT(*) AS permisos FROM DEUSUARIOS DU WHERE DU.usuid=" + vusuid + " and DU.CODIGO='X01')<>0  OR ll.ASESORREC=" + mNitusu + " or ll.REASIGNADO=" + mNitusu + ",'S',iif('" + vTered + "'='S' AND COALESCE((SELECT COALESCE(US.GRUPOUSUARIOID,0) FROM USUARIOS US WHERE US.USUID=" + vusuid + "),0)=" + mNit + ",'S','N')),'S')='S' ";
                    }

                    // Only ll.vendedor and ciudane use ANSI left joins; the other tables are
                    // joined through the conditions placed in filter.
                    mResult = TNSBD.ZALTEMEX_QTConsulta(" SELECT " + fieldsSQL + ", c.nombre nomcliente, C.NIT, ll.vendedor,  v.descripcion visto, p.descripcion nomprioridad, ll.saledeoficina, te.codigo||'-'||te.descripcion as nomtipocontacto, ares.nombre nomdiligencia  , area.nombre nomreasignado, vend.nit nitvendedor, vend.nombre nomvendedor ,ll.canalid,ll.ubicacion  FROM llamadas ll left join terceros vend on ll.vendedor=vend.terid, terceros c , vistos v, prioridades p, tipoeventos te, grupo g,  terceros ares left join ciudane ci on(ares.ciudaneid=ci.ciudaneid),  terceros area " + filter + orden, vCadConexion);
                }
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session["Error"] = "Se presento el siguiente inconveniente con la consulta del contacto: " + ex.ToString();
            }

            return mResult;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, leaving its message in
        /// Session["Error"]. Data is written only when reasignado is not empty; otherwise, once all
        /// checks pass, nothing is saved and no message is set.
        /// </summary>
        public static void guardarDetalleContactoCRM(string numero, string hini, string hfin, string tipo_cont, string grupo, string solucion, string reasignado, string estado, string fechaprog, string horaprog, string fechadig, string horadig, string nit, string llamadaid, string vCadConexion)
        {
            string mCliente = "", mVisto = "", mQuery = "", vGestadoVA = "", vGestadoGA = "", mEstadoAN = "", vGestadoSA = "", mMatricu = "";
            string mCodigoUser = "";
            DateTime mFecha;
            DataTable mResult = new DataTable();

            // Each setting is read once up front, and the variable names do not follow the keys:
            // vGestadoVA holds GOKLLAMADA, vGestadoGA GTIPOLLAMADA, vGestadoSA GGRUPOLLAMADA,
            // mEstadoAN GSPVLLAMADA, mMatricu GANULADO and mCodigoUser GVISTOLLAMADA.
            vGestadoVA = TNSBD2.ZALTEMEX_LeeVar("GOKLLAMADA", vCadConexion);
            vGestadoGA = TNSBD2.ZALTEMEX_LeeVar("GTIPOLLAMADA", vCadConexion);
            vGestadoSA = TNSBD2.ZALTEMEX_LeeVar("GGRUPOLLAMADA", vCadConexion);
            mEstadoAN = TNSBD2.ZALTEMEX_LeeVar("GSPVLLAMADA", vCadConexion);
            mMatricu = TNSBD2.ZALTEMEX_LeeVar("GANULADO", vCadConexion);
            mCodigoUser = TNSBD2.ZALTEMEX_LeeVar("GVISTOLLAMADA", vCadConexion);
            string mUserdigi = TNSBD2.ZALTEMEX_LeeVar("GTERUSU" + HttpContext.Current.Session["UserId"], vCadConexion);

            // xusuid is the TERID of the current user's third party, found through the NIT stored
            // in GTERUSU plus the user id; it is written to the USUID columns.
            string xusuid = TNSBD2.ZALTEMEX_Lockup(TNSBD2.ZALTEMEX_LeeVar("GTERUSU" + HttpContext.Current.Session["UserId"].ToString(), vCadConexion), "TERCEROS", "NIT", "TERID", vCadConexion);

            mCliente = TNSBD.ZALTEMEX_Lockup(nit, "TERCEROS", "NIT", "TERID", vCadConexion);

            mFecha = DateTime.Now.Date;

            // Dates written to the database use MM/dd/yyyy and times use HH:mm.
            string vFechares = DateTime.Now.Date.ToString("MM/dd/yyyy");

            // When GAGENCLI is "S", the new state is not the GOKLLAMADA state and the group is the
            // agenda group, saving is refused if the same client has other agenda contacts not in
            // that state. For example, open contacts 15 and 22 produce the list "15 - 22 - " in
            // the message.
            if (TNSBD2.ZALTEMEX_LeeVar("GAGENCLI", vCadConexion) == "S" && vGestadoVA != estado)
            {
                if (TNSBD2.ZALTEMEX_LeeVar("GGRUPOAGENDA", vCadConexion) == grupo)
                {
                    string strAgencli = "";
                    string mGrupoeventoAgendaCli = "";
                    string mCodigoVistoAgendaCli = "";

                    mGrupoeventoAgendaCli = TNSBD.ZALTEMEX_Lockup(TNSBD2.ZALTEMEX_LeeVar("GGRUPOAGENDA", vCadConexion), "GRUPO", "CODIGO", "GRUPOID", vCadConexion);
                    mCodigoVistoAgendaCli = TNSBD.ZALTEMEX_Lockup(vGestadoVA, "VISTOS", "CODIGO", "VISTOID", vCadConexion);

                    mResult = TNSBD.ZALTEMEX_QTConsulta(@"SELECT NUMERO FROM LLAMADAS WHERE CLIENTE=" + mCliente + " AND VISTOID<>" + mCodigoVistoAgendaCli + " AND GRUPOID=" + mGrupoeventoAgendaCli + " AND LLAMADAID<>'" + TextoSQL(llamadaid) + "'", vCadConexion);
                    for (int i = 0; i < mResult.Rows.Count; i++)
                    {
                        strAgencli = strAgencli + mResult.Rows[i]["NUMERO"].ToString() + " - ";
                    }
                    if (strAgencli != "")
                    {
                        HttpContext.Current.Session["Error"] = "El cliente no ha tenido solucion de los siguiente contactos " + strAgencli + " y NO se GUARDARA el actual";
                        return;
                    }
                }
            }

            // This conversion and the one for fechaprog run outside any try, so an unparsable date
            // throws to the caller instead of setting Session["Error"].
            DateTime mFechaRecepcion = Convert.ToDateTime(TNSBD2.ZALTEMEX_QValor("SELECT FECHA FROM LLAMADAS WHERE LLAMADAID ='" + TextoSQL(llamadaid) + "'", vCadConexion)).Date;

            // Compares dates only: today must not be earlier than the contact's reception date.
            if (mFecha < mFechaRecepcion)
            {
                HttpContext.Current.Session["Error"] = "La Fecha de Atención del Contacto debe ser mayor o igual a la Fecha de recepción del Contacto";
                return;
            }

            if (fechaprog != "" && mFecha > Convert.ToDateTime(fechaprog).Date)
            {
                HttpContext.Current.Session["Error"] = "La Fecha de programación del Contacto debe ser mayor o igual a la Fecha de Atención del Contacto";
                return;
            }

            // Once a solution is entered, the contact type cannot stay as the GTIPOLLAMADA code
            // and the group cannot stay as the GGRUPOLLAMADA code.
            if (solucion != "" && vGestadoGA == tipo_cont)
            {
                HttpContext.Current.Session["Error"] = "El Tipo del Contacto debe ser diferente de " + vGestadoGA + ", porque el Contacto tiene asignado Solución";
                return;
            }

            if (solucion != "" && vGestadoSA == grupo)
            {
                HttpContext.Current.Session["Error"] = "El Grupo del Contacto debe ser diferente de " + vGestadoSA + ", porque el Contacto tiene asignado Solución";
                return;
            }

            if (TNSBD2.ZALTEMEX_LeeVar("GESTADODIF00", vCadConexion) == "S" && estado == "00")
            {
                HttpContext.Current.Session["Error"] = "Debe asignar un estado del Contacto diferente al 00 ";
                return;
            }

            // The reverse rule: choosing the GOKLLAMADA state requires a solution. Only this check
            // trims estado.
            if (solucion == "" && vGestadoVA == estado.Trim())
            {
                HttpContext.Current.Session["Error"] = "Debe digitar la solución";
                return;
            }
            // The supervisor check applies only when the state code exists in VISTOS; the
            // GSPVLLAMADA and GANULADO states then require permission X01.
            mVisto = TNSBD.ZALTEMEX_Lockup(estado, "vistos", "codigo", "vistoid", vCadConexion);
            if (mVisto != "")
            {
                if (estado == mEstadoAN || estado == mMatricu)
                {
                    if (TNSBD.ZALTEMEX_permisos("X01", vCadConexion) == false)
                    {
                        HttpContext.Current.Session["Error"] = "No es usuario supervisor para asignar este Estado";
                        return;
                    }
                }
            }

            if (solucion != "" && mCodigoUser == estado)
            {
                HttpContext.Current.Session["Error"] = "El Estado del Contacto debe ser diferente de " + mCodigoUser + ", porque el Contacto tiene asignado Solución";
                return;
            }

            // mVisto is reused here to hold the client's INACTIVO flag.
            mVisto = TNSBD.ZALTEMEX_Lockup(nit, "TERCEROS", "NIT", "INACTIVO", vCadConexion);

            if (mVisto == "S")
            {
                HttpContext.Current.Session["Error"] = "El Cliente se Encuentra Inactivo en el Sistema";
                return;
            }

            // For agenda contacts, the save is refused if the current user, as reassignee, already
            // has an agenda contact at the same programmed date and hour.
            if (TNSBD2.ZALTEMEX_LeeVar("GGRUPOAGENDA", vCadConexion) == grupo)
            {
                if (fechaprog != "")
                {
                    mResult = TNSBD.ZALTEMEX_QTConsulta(@"SELECT LLAMADAID, NUMERO, FECHA FROM llamadas WHERE GRUPOID=" + TNSBD.ZALTEMEX_Lockup(TNSBD2.ZALTEMEX_LeeVar("GGRUPOAGENDA", vCadConexion), "Grupo", "codigo", "grupoid", vCadConexion) + " and  REASIGNADO=" + TNSBD.ZALTEMEX_Lockup(mUserdigi, "terceros", "nit", "terid", vCadConexion) + " and FECHAPROG='" + Convert.ToDateTime(fechaprog).ToString("MM/dd/yyyy") + "' and HORAPROG='" + TextoSQL(horaprog) + "' ORDER BY NUMERO", vCadConexion);

                    mVisto = "";

                    for (int i = 0; i < mResult.Rows.Count; i++)
                    {
                        mVisto = mVisto + mResult.Rows[i]["NUMERO"].ToString() + " - ";
                    }
                    if (mVisto != "")
                    {
                        HttpContext.Current.Session["Error"] = "El grupo agenda ya tiene programada cita para el dia y la hora seleccionada";
                        return;
                    }
                }
            }

            if (reasignado != "")
            {
                // The 14 columns and the 14 values below must stay in the same order; vres fills
                // both SOLUCIONA and REASIGNADO.
                mQuery = @" INSERT INTO DELLAMADAS(LLAMADAID, FECHA, HORAINI, HORAFIN, TIPOEVENTOID, GRUPOID, VISTOID, SOLUCION, FECHACREADE, HORACREADE, SOLUCIONA, USUID, FECHAPROG";
                if (reasignado != "") { mQuery = mQuery + " ,REASIGNADO )"; } else { mQuery = mQuery + " ) "; }

                // Codes from the screen are converted to ids, which go into the SQL unquoted.
                string xTipoEventoES = TNSBD.ZALTEMEX_Lockup(tipo_cont, "TIPOEVENTOS", "CODIGO", "TIPOEVENTOID", vCadConexion);
                string xGrupoES = TNSBD.ZALTEMEX_Lockup(grupo, "GRUPO", "CODIGO", "GRUPOID", vCadConexion);
                string xVistoES = TNSBD.ZALTEMEX_Lockup(estado, "VISTOS", "CODIGO", "VISTOID", vCadConexion);
                string vres = TNSBD.ZALTEMEX_Lockup(reasignado, "TERCEROS", "NIT", "TERID", vCadConexion);

                mQuery = mQuery + " VALUES('" + TextoSQL(llamadaid) + "', '" + vFechares + "', '" + TextoSQL(hini) + "', '" + TextoSQL(hfin) + "', " + xTipoEventoES + "," + xGrupoES + "," + xVistoES + ", '" + TextoSQL(solucion) + "', '" + vFechares + "', '" + DateTime.Now.ToString("HH:mm") + "', " + vres + "," + xusuid + ", ";

                if (fechaprog != "")
                { mQuery = mQuery + "'" + Convert.ToDateTime(fechaprog).ToString("MM/dd/yyyy") + "'"; }
                else { mQuery = mQuery + " null "; }

                if (reasignado != "") { mQuery = mQuery + " ," + vres; }

                mQuery = mQuery + ")";

                FirebirdSql.Data.FirebirdClient.FbConnection mConect = new FirebirdSql.Data.FirebirdClient.FbConnection(vCadConexion);

                // Opening the connection happens before the try, so a failed open throws to the
                // caller.
                mConect.Open();

                FirebirdSql.Data.FirebirdClient.FbTransaction tran = mConect.BeginTransaction();
                FirebirdSql.Data.FirebirdClient.FbCommand myCommand = new FirebirdSql.Data.FirebirdClient.FbCommand("", mConect);
                myCommand.Transaction = tran;

                try
                {
                    using (myCommand)
                    {
                        myCommand.Connection = mConect;
                        myCommand.CommandText = mQuery;

                        // Each of the three statements must affect at least one row, or the
                        // transaction is rolled back and the method stops; the header updates
                        // therefore require the LLAMADAID to exist.
                        if (myCommand.ExecuteNonQuery() <= 0)
                        {
                            tran.Rollback();

                            HttpContext.Current.Session["Error"] = "No se pudo terminar el proceso por inconsistencias ";
                            return;
                        }

                        mQuery = "UPDATE LLAMADAS SET SOLUCION='" + TextoSQL(solucion) + "' WHERE LLAMADAID='" + TextoSQL(llamadaid) + "'";
                        myCommand.CommandText = mQuery;
                        if (myCommand.ExecuteNonQuery() <= 0)
                        {
                            tran.Rollback();

                            HttpContext.Current.Session["Error"] = "No se pudo terminar el proceso por inconsistencias";
                            return;
                        }

                        // Copies the detail values onto the header. FECHARES and FECHACREARES get
                        // today, while HORARES and HORACREARES get hini rather than the clock
                        // time.
                        mQuery = "UPDATE LLAMADAS SET NUMERO='" + TextoSQL(numero) + "',HORAINI='" + TextoSQL(hini) + "',HORAFIN='" + TextoSQL(hfin) + "',CLIENTE=" + mCliente + ", FECHAPROG=" + (fechaprog != "" ? "'" + Convert.ToDateTime(fechaprog).ToString("MM/dd/yyyy") + "'" : "null") + ",HORAPROG='" + TextoSQL(horaprog) + "',ASESORRES=" + vres + ",GRUPOID=" + xGrupoES + ",TIPOEVENTOID=" + xTipoEventoES + ",VISTOID=" + xVistoES + ",FECHARES='" + vFechares + "',HORARES='" + TextoSQL(hini) + "',REASIGNADO=" + vres + ",FECHACREARES='" + vFechares + "',HORACREARES='" + TextoSQL(hini) + "', USUID=" + xusuid
                            + " WHERE LLAMADAID='" + TextoSQL(llamadaid) + "'";
                        myCommand.CommandText = mQuery;
                        if (myCommand.ExecuteNonQuery() <= 0)
                        {
                            tran.Rollback();

                            HttpContext.Current.Session["Error"] = "No se pudo terminar el proceso por inconsistencias";
                            return;
                        }

                        // Commits only after all three statements succeed; the success text also
                        // goes to Session["Error"], so callers tell outcomes apart by the message.
                        tran.Commit();

                        HttpContext.Current.Session["Error"] = "El detalle del contacto fue guardado con éxito";
                    }
                }
                catch (Exception Ex)
                {
                    HttpContext.Current.Session["Error"] = "Se presento el siguiente inconveniente con el Ingreso del Detalle del Contacto: " + Ex.ToString();
                }
                finally
                {
                    // Runs on every path, including the early returns inside the try.
                    mConect.Close();
                    mConect.Dispose();
                }
            }
        }
    }
}
