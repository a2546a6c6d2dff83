/*
 * Creates and edits a triage entry in the Firebird `histoclinica` table for one patient.
 * Page_PreInit reads the query string to pick the master page and to load the record, patient and
 * contract keys. Page_Load points the data sources at the session connection string, then branches
 * on `histoid`. The value "N" prepares a new record from patient data and a template list. Any
 * other value loads the saved row. Insert and update both open their own transaction and fill
 * parameters through CrudCommandMaster. After an insert the page redirects to itself with the new
 * id; printing flags the record and opens a report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Web;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
namespace SelveTo.Historia
{
    public partial class Triage : System.Web.UI.Page
    {
        /// <summary>
        /// Patient key used in the SQL queries, the cache key and the insert parameter; it stays
        /// "1" unless the query string carries `getid`.
        /// </summary>
        string vIdPaciente = "1";
        /// <summary>
        /// Record key from `histoid`. "N" means no record exists yet. After a successful insert it
        /// holds the newly read id used to rebuild the URL.
        /// </summary>
        private string VHistoriaid;
        /// <summary>
        /// Filled only in the new-record branch of Page_Load, from a per-user stored variable; it
        /// stays empty otherwise.
        /// </summary>
        string vprofid = "";
        private string vTipohistoId;
        private string vPlantillaID;
        private string url;
        private string vmaster;
        /// <summary>
        /// Overwritten in several places; CrudCommandMaster resets both this and `vhora` on every
        /// call, so the values saved are those of the click.
        /// </summary>
        private DateTime vfecha;
        private DateTime vhora;
        private string Vripid;
        string vContaid;
        /// <summary>
        /// The master page can only be chosen during PreInit, so the query string is read here.
        /// Fields are per-request, so this runs again on every postback. Without a `master`
        /// parameter nothing is read: the ids stay null and the patient stays "1".
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Editar.Master and anything else selects MainSalud.Master. Page_Load
                // casts `this.Master` with the same test, so the two checks must stay in step.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";

                }
                else { this.MasterPageFile = "~/MainSalud.Master"; }
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // An empty `contaid` is ignored, leaving `vContaid` null for the master page and
                // the insert parameter.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
            }

        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string TextoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
        /// <summary>
        /// The first request checks the session and the patient/history-type route. Postbacks
        /// instead copy the patient and contract ids into whichever master type PreInit chose.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);

            }
            else
            {
                if (vmaster != "1")
                {
                    MainSalud VMaster = (MainSalud)this.Master;
                    VMaster.IDusuario = vIdPaciente;
                    VMaster.Contratoid = vContaid;
                }
                else
                {
                    Editar VMater = (Editar)this.Master;
                    VMater.IDusuario = vIdPaciente;
                    VMater.Contratoid = vContaid;
                }
            }
            // All three data sources share the session connection string. A missing
            // `TNSBD_Conexion` entry makes ToString throw before any data is loaded.
            this.FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            this.FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";

            this.FbData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FbData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Any value other than "N", including null when `histoid` is absent, is handled as an
            // existing record.
            if (VHistoriaid != "N")
            {

                if (!IsPostBack)
                    this.BTActualizar.Visible = true;
                this.BtInsertar.Visible = false;
                this.BtImprimir.Visible = true;

                // FECHA is rebuilt as day/month/year plus HORA, with only the month zero-padded.
                // Day 5 of month 3 gives "5/03/" followed by the year and time. This text is what
                // ZALTEMEX_PermiteEditarHC receives.
                FbData.SelectCommand = "SELECT  H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID,EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM  H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE,H.GENERO,H.FECHANAC,H.TIPOIDENT,H.NUMIDENTIDAD,H.ENTIDAD,H.TIPOAFILIADO,H.TIPOUSUARIO,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID,H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.MOTIVO,H.MOTIVOCONSULTA,H.TALLA,H.PESO,H.TEMPERATURA,H.FRECCARDIACA,H.FRECRESP,H.imc,H.TENSIONART,H.SRO,H.GLASGOW,H.diagid,H.diagid1,H.diagid2,H.diagid3,H.TITULOPLANTILLA,H.PLANILLAID,H.DIAGNOSTICO,H.TRIAGE,IMPRESO from histoclinica H INNER JOIN PROFESIONAL P ON(H.PROFID=P.PROFID) where H.HISTORIAID='" + TextoSql(VHistoriaid) + "'";
                if (!IsPostBack)
                {
                    try
                    {
                        // A binding failure stores the connection string and exception in the
                        // session and redirects to the application's login path.
                        GVHistoclinica.DataBind();
                    }
                    catch (Exception ex)
                    {
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString());
                        Response.Redirect(Application["RutaDefaultLogin"].ToString());
                    }
                    // The same query is run again through TNSBD to get a DataTable. The saved HTML
                    // goes into the editor, and the update button's visibility is decided from the
                    // formatted date and the IMPRESO flag.
                    DataTable DTFila = TNSBD.ZALTEMEX_QTConsulta(this.FbData.SelectCommand);
                    foreach (DataRow DRow in DTFila.Rows)
                    {
                        foreach (DataColumn column in DTFila.Columns)
                        {
                            String columnName = column.ColumnName;
                            Formato.Html = DRow["MOTIVOCONSULTA"].ToString();
                            BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(DRow["fecha"].ToString(), DRow["IMPRESO"].ToString());

                            // `vPlantillaID` is assigned before RIPCID is read, so it keeps its
                            // value if that read throws; only `Vripid` falls back to null.
                            try
                            {
                                vPlantillaID = DRow["PLANILLAID"].ToString();
                                Vripid = DRow["RIPCID"].ToString();
                            }
                            catch { Vripid = null; }
                        }
                    }
                    try
                    {
                        GVHistoclinica.DataBind();
                    }
                    catch (Exception ex)
                    {
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString());
                        Response.Redirect(Application["RutaDefaultLogin"].ToString());
                    }
                    // The template picker is hidden for saved records, so a template can only be
                    // chosen at creation.
                    IdPlantilla.Visible = false;
                }
            }
            else
            {
                this.IdPlantilla.Visible = true;
                // The attending professional comes from a stored variable whose key is "GHPROFDEF"
                // joined to the session UserId.
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

                vfecha = DateTime.Now;
                // The "F" format writes the full date and long time using the current culture's
                // pattern.
                fecatencion.Text = vfecha.ToString("F");


                if (!IsPostBack)
                {
                    // Lists only triage templates of module 'PS' that are not inactive; a null
                    // INACTIVO counts as active.
                    FBDataSource2.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL) AND TRIAGE='S'";
                    this.IdPlantilla.DataBind();
                    BTActualizar.Visible = false;
                    BtImprimir.Visible = false;
                }

                Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                // Companion data comes from the cache under "Responsable" plus the patient id.
                // Entries 0, 1 and 2 are the name, phone and relationship, so a non-empty list
                // needs at least three items.
                ArrayList arlResponsable = (ArrayList)Cache["Responsable" + vIdPaciente];
                if (arlResponsable != null && arlResponsable.Count > 0)
                {
                    Lbacompanante.Text = arlResponsable[0] as string;
                    lbTelacompanante.Text = arlResponsable[1] as string;
                    lbParentesco.Text = arlResponsable[2] as string;
                }
                // EDAD is the age in whole years: the year difference, less one when the birthday
                // has not yet come this year. For example, a birth on month 6 day 20 checked on
                // month 6 day 10 subtracts one. The numeric codes for user type, affiliation and
                // marital status map to labels, and any other code gives ''. The join to ENTIDAD
                // means a patient without a matching entity returns no row.
                this.FbData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT  FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID='" + TextoSql(vIdPaciente) + "'";
                vfecha = DateTime.Today;
                if (!IsPostBack)
                {
                    // Binding happens only on the first load; on postbacks the labels keep their
                    // values from view state.
                    this.GVHistoclinica.DataBind();
                }
                BtImprimir.Visible = false;

            }
        }

        /// <summary>
        /// Runs the INSERT and then a SELECT on one command inside one transaction. The SELECT
        /// reuses the parameters CrudCommandMaster added, so it matches the same patient, date and
        /// HH:mm time. Any failure rolls back both statements.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            string sql = "";
            string sqlmax = "";

            FbConnection vConec = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            vConec.Open();
            FbTransaction FbT = vConec.BeginTransaction();
            try
            {
                sql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,MOTIVO,MOTIVOCONSULTA,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,TENSIONART,SRO,GLASGOW,diagid,diagid1,diagid2,diagid3,TITULOPLANTILLA,PLANILLAID,DIAGNOSTICO,TRIAGE)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@MOTIVO,@MOTIVOCONSULTA,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@imc,@TENSIONART,@SRO,@GLASGOW,@diagid,@diagid1,@diagid2,@diagid3,  @TITULOPLANTILLA,@PLANTILLAID,@DIAGNOSTICO,@TRIAGE)";
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = vConec;
                    cmd.Transaction = FbT;
                    // A chosen template overrides `vPlantillaID`; with no selection it stays at
                    // its per-request default.
                    if (IdPlantilla.SelectedItem != null && IdPlantilla.SelectedItem.Value.ToString() != "")
                        vPlantillaID = IdPlantilla.SelectedItem.Value.ToString();
                    CrudCommandMaster(cmd);
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();

                    // Recovers the new key as the largest `historiaid` for this patient at this
                    // date and minute. Two inserts in the same minute would both return the later
                    // one. `group by 2,3` groups on FECHA and HORA.
                    sqlmax = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=@PEUSUAHOSID and fecha=@PEFECHA and hora=@PEHORA  group by 2,3";
                    cmd.CommandText = sqlmax;
                    FbDataReader DtR = cmd.ExecuteReader();
                    if (DtR.HasRows && DtR.Read())
                    {
                        VHistoriaid = DtR["histoid"].ToString();

                    }

                }
                FbT.Commit();
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception ex)
            {
                // After the rollback the error is stored in the session and an alert is queued.
                // The return skips the redirect, so the page stays in insert mode.
                FbT.Rollback();
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                FbT.Dispose();
                vConec.Close();
                vConec.Dispose();
            }
            BTActualizar.Visible = true;
            BtInsertar.Visible = false;
            BtImprimir.Visible = true;
            IdPlantilla.Visible = false;
            // Replacing "histoid=N" with the new id makes the reloaded page take the
            // existing-record branch. For example, "histoid=N" becomes "histoid=1234", and
            // "campo=N" becomes "campo=A".
            url = Request.Url.ToString();
            url = url.Replace("campo=N", "campo=A");
            url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
            Response.Redirect(url);
        }

        /// <summary>
        /// Marks the record as printed, which feeds the IMPRESO check that governs later editing.
        /// It then logs the title, patient name and id, and opens the report page with the same
        /// record, master and patient keys.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpreso(VHistoriaid);
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " CON ID =" + VHistoriaid);
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "");
        }

        /// <summary>
        /// Clears the parameter list and rebuilds the full set on every call. INSERT and UPDATE
        /// each reference only the names they need, so one builder serves both. The date uses the
        /// culture's short date pattern and the time uses 24-hour HH:mm, for example 14:05.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", "");
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fecnaci.Text);
            Vcomand.Parameters.Add("PETIPOIDENT", identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", tipousua.Text);
            Vcomand.Parameters.Add("PESEDEATENCION", sedatencion.Text);
            Vcomand.Parameters.Add("PEDIRECCION", direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", telefono.Text);
            Vcomand.Parameters.Add("PEPROFID", vprofid);
            Vcomand.Parameters.Add("PECONTAID", vContaid);
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("MOTIVO", motivo.Text);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", Formato.Html.ToString());
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("imc", indmascorporal.Value);
            Vcomand.Parameters.Add("TENSIONART", presarsistolica.Text);
            Vcomand.Parameters.Add("SRO", saturacion.Text);
            Vcomand.Parameters.Add("GLASGOW", glasgow.Text);
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("TITULOPLANTILLA", Titulo.Text);
            Vcomand.Parameters.Add("PLANTILLAID", vPlantillaID);
            Vcomand.Parameters.Add("DIAGNOSTICO", ImpDiag.Text);
            // `Clastriage` needs a selected value; a null Value throws here, inside the caller's
            // try, and the transaction is rolled back.
            Vcomand.Parameters.Add("TRIAGE", Clastriage.Value.ToString());

        }
        protected void CrudRips(FbCommand Vcomand)
        {
        }

        /// <summary>
        /// Changes only the clinical fields: reason, template HTML, vital signs, diagnoses,
        /// diagnostic impression and triage class. Identity data, date, time, professional and
        /// template are left untouched for the row whose HISTORIAID matches.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string sql = "";


            FbConnection vConec = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            vConec.Open();
            FbTransaction FbT = vConec.BeginTransaction();
            try
            {

                sql = " UPDATE HISTOCLINICA SET MOTIVO=@MOTIVO,MOTIVOCONSULTA=@MOTIVOCONSULTA,TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,imc=@imc,TENSIONART=@TENSIONART,SRO=@SRO,GLASGOW=@GLASGOW,diagid=@diagid,diagid1=@diagid1,diagid2=@diagid2,diagid3=@diagid3,DIAGNOSTICO=@DIAGNOSTICO,TRIAGE=@TRIAGE WHERE HISTORIAID=@histoclinicaid";

                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = vConec;
                    cmd.Transaction = FbT;
                    CrudCommandMaster(cmd);

                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();

                }
                FbT.Commit();

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
            }
            catch (Exception ex)
            {
                FbT.Rollback();
                System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
            }
            finally
            {
                FbT.Dispose();
                vConec.Close();
                vConec.Dispose();
                // Set in finally, so the page stays in edit mode after both success and failure.
                BTActualizar.Visible = true;
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;

            }

        }

        /// <summary>
        /// Loads the selected template's LAYOUT HTML into the editor, replacing whatever it held. A
        /// failed query leaves the editor as it was, stores the error in the session and shows an
        /// alert.
        /// </summary>
        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((IsPostBack) && (IdPlantilla.SelectedItem.Value.ToString() != null))
            {
                try
                {
                    // Uses the same active and triage filters as the template list, so a template
                    // that became inactive after the list loaded returns no row and the editor is
                    // not changed.
                    DataTable DT = TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND TRIAGE='S' AND PLANILLAID='" + TextoSql(IdPlantilla.SelectedItem.Value.ToString()) + "'");
                    foreach (DataRow DRo in DT.Rows)
                    {
                        foreach (DataColumn column in DT.Columns)
                        {
                            String columnName = column.ColumnName;

                            Formato.Html = DRo["LAYOUT"].ToString();
                        }
                    }

                }
                catch (Exception ex)
                {
                    System.Web.HttpContext.Current.Session["ErrorTNSBD"] = String.Format("Problemas con el cargado de plantillas BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede cargar la plantilla. Por favor comuniquese con el administrador del sistema.') </script>", false);

                }

            }

        }

    }
}
