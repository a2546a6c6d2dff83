/*
 * Shows and saves a medical order of requested services for one patient, stored as a histoclinica
 * row whose SERVICIOS column holds HTML text. Page_PreInit picks the master page and reads ids
 * from the query string. Page_Load then either loads an existing record or, when the URL carries
 * histoid=N, fills the header labels from the patient table. BtnGuardar_Click inserts the labels'
 * values through CrudCommandMaster, looks up the new id and redirects so the page reloads as an
 * existing record. The fields are rebuilt on every request, so their values carry over only
 * through the query string and Session.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
    public partial class WFServiciosSolicitados : System.Web.UI.Page
    {
        private OrderedDictionary newValues;
        private string vprofid;
        private string VHistoriaid;
        private string vTipohistoId;
        private DateTime vfecha;
        private DateTime vhora;
        /// <summary>
        /// Default patient and contract ids, kept when the query string has no getid or no usable
        /// contaid.
        /// </summary>
        private string vIdPaciente = "1";
        private string vContaid = "1";

        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote, so O'Neil becomes
        /// 'O''Neil'; null gives the empty literal ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// The master page can only be set during PreInit, which is why this setup runs here rather
        /// than in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();

            if (Request.QueryString["master"] != null)
            {
                // master=1 selects Editar.Master and any other value selects MainSalud.Master;
                // with no master parameter the master page is left unchanged.
                if (Request.QueryString["master"] == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }
            }

            if (!this.IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Servicios Solicitados";
            }

            if (Request.QueryString["master"] != null)
            {
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // This if has a single statement, the assignment after the blank line.
                if (Request.QueryString["getid"] != null)

                    vIdPaciente = Request.QueryString["getid"];
                else
                {
                    // Returning early skips the contaid read, so vContaid keeps its default "1".
                    return;
                }

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];

                }
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {

            // Session["TNSBD_Conexion"] must be set; if it is null, ToString throws before any
            // data source is configured.
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataDiagnostico.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDiagnostico.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Runs on every request using the vContaid chosen in PreInit, so the services lookup
            // is always filtered by the current contract.
            FBDataServiciosOrdenMed_Cargar();

            if (IsPostBack)
            {
                FBDataServicio_Cargar();
                if (Request.QueryString["master"] != "1")
                {
                    // The cast matches PreInit's choice: master=1 maps to Editar and every other
                    // value to MainSalud.
                    MainSalud MasterPage = (MainSalud)this.Master;
                    MasterPage.IDusuario = vIdPaciente;
                    MasterPage.Contratoid = null;
                }
                else
                {
                    Editar MasterPage = (Editar)this.Master;
                    MasterPage.IDusuario = vIdPaciente;
                    MasterPage.Contratoid = null;
                }
            }


            // PreInit reads getid only when a master parameter is present, so this line also
            // covers requests that have none.
            if (Request.QueryString["getid"] != null)
            {
                vIdPaciente = Request.QueryString["getid"];
            }



            #region || [detalle]

            if (Session["NombreMenu"] != null)
                if (Session["NombreMenu"].ToString() != "")
                {
                    // When the menu name is non-empty, this lookup result replaces the vtipohc
                    // value from the query string; the saved record and the id search after saving
                    // both use it.
                    vTipohistoId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(Session["NombreMenu"].ToString(), "tipohistoclinica", "CODTIPO", "tipohistoclinicaid");

                }
            


            Titulo.Text = "ORDEN MÉDICA";
            #endregion

            if (Request.QueryString["master"] != null)
            {
                // histoid=N anywhere in the URL marks a new order, and any other URL is treated as
                // an existing record.
                if (!Request.Url.ToString().Contains("histoid=N"))
                {
                    if (Session["Histoclinicaid"] != null)
                    {
                        // The id stored in Session by a save overrides the histoid query value.
                        VHistoriaid = Session["Histoclinicaid"].ToString();

                    }


                    #region || [cabecera]
                    // Saving is hidden because this record already exists.
                    BtnGuardar.Visible = false;
                    FBDataMaster.SelectCommand = "SELECT H.NOMBRE,H.FECHA,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,H.DIAGID,H.CONTAID,H.DIAGID1,H.DIAGID2,H.DIAGID3,SERVICIOS ,H.diagid,H.diagid1,H.diagid2,H.diagid3, H.EDAD  from histoclinica H INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  where H.HISTORIAID=" + SqlLiteral(VHistoriaid);

                    if (!this.IsPostBack)
                    {
                        try
                        {
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception ex)
                        {
                            // On a bind failure the error text is stored in Session and the user
                            // is sent to the login route; Response.Redirect ends the request here.
                            HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"].ToString(), ex.ToString());

                            Response.Redirect(Application["RutaDefaultLogin"].ToString());
                        }
                        // Runs the same header query a second time just to read SERVICIOS into the
                        // editor; if several rows come back, the last one wins.
                        DataTable datatabla1 = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                        if (datatabla1 != null)
                        {
                            foreach (DataRow row in datatabla1.Rows)
                            {
                                HServicios.Html = row["SERVICIOS"].ToString();
                            }
                        }
                    }

                    GVHistoclinica.FindItemOrGroupByName("grid").Visible = true;
                }
                else
                {
                    vfecha = DateTime.Now;
                    // The "F" format gives the full date and long time in the server's current
                    // culture.
                    fecatencion.Text = vfecha.ToString("F");
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

                    // The professional id comes from a per-user variable keyed "GHPROFDEF" plus
                    // the UserId, and the same key is read again at save time.
                    Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // Age is computed in SQL: the year difference, minus one if the birthday has
                    // not yet come this year. For example, a patient born on 15 June and checked
                    // on 10 June gives month equal and day 10 < 15, so 2024-2000-1 = 23. The
                    // numeric tipousua and estadocivil codes and the letter tipoafilia codes are
                    // turned into labels, and unknown codes give ''.
                    FBDataMaster.SelectCommand = " SELECT FIRST 1 " +
                        " coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  " +                     
                      " ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
                      "  EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),  IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), " +
                      "   IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                      "      EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC) " +
                      "  , " +
                      "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 " +
                      "  ), " +
                     "  EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))" +
                      " EDAD " +

                         ",U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                         " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
                         " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado',''))))))))  tipousua, " +
                         " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro','')))))  tipoafilia, " +
                         " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +
                         " ,E.NOMBRE NOMENT  FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID=" + SqlLiteral(vIdPaciente);



                    // The form is bound only on the first request and is not rebound on postbacks.
                    if (!IsPostBack)
                        GVHistoclinica.DataBind();


                    #endregion
                }
            }
        }
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            string vsql = "";
            string vsql2 = "";
            // The connection string comes from the library call here, not from Session as the data
            // sources do.
            FbConnection vconn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());

            vconn.Open();
            FbTransaction vtr = vconn.BeginTransaction();
            // Lets the catch block tell an insert failure, which needs a rollback, apart from a
            // failure in the lookup after the commit.
            bool vcommitted = false;

            try
            {
                vsql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,SERVICIOS,diagid,diagid1,diagid2,diagid3)" +
                        "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@SERVICIOS,@diagid,@diagid1,@diagid2,@diagid3)";


                using (FbCommand vcmd = new FbCommand())
                {
                    vcmd.Connection = vconn;
                    vcmd.Transaction = vtr;
                    // Must run before the lookup: it sets vfecha and vhora, which the SELECT below
                    // matches on.
                    CrudCommandMaster(vcmd);
                    vcmd.CommandText = vsql;
                    vcmd.ExecuteNonQuery();

                    vtr.Commit();
                    vcommitted = true;
                    // The committed transaction is detached so that the follow-up SELECT does not
                    // use it.
                    vcmd.Transaction = null;

                    // Finds the new row by the same type, patient, date (MM/dd/yyyy) and HH:mm
                    // time. If two saves happen in the same minute, max() returns the higher id.
                    // The query groups by columns 2 and 3, FECHA and HORA.
                    vsql2 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=" + SqlLiteral(vTipohistoId) + " and usuahosid=" + SqlLiteral(vIdPaciente) + " and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";

                    vcmd.CommandText = vsql2;
                    FbDataReader reader2 = vcmd.ExecuteReader();

                    // When no row matches, VHistoriaid keeps its earlier value and the redirect
                    // uses that.
                    if (reader2.HasRows && reader2.Read())
                    {

                        Session["Histoclinicaid"] = reader2["histoid"].ToString();
                        VHistoriaid = reader2["histoid"].ToString();
                    }

                }
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
            }
            catch (Exception ex)
            {
                // After the commit the insert is kept even if the lookup fails, but the failure
                // alert is still shown.
                if (!vcommitted)
                    vtr.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                // Returning skips the redirect, so the page stays in new-record mode.
                return;
            }
            finally
            {
                vtr.Dispose();
                vconn.Close();
                vconn.Dispose();
            }
            BtnGuardar.Visible = false;
            BtnImprimir.Visible = true;
            if (Session["ContaidHC"] != null)
                vContaid = Session["ContaidHC"].ToString();
            GridServicios.Visible = true;
            string url = Request.Url.ToString();
            // Swaps the N marker for the real id. For example, histoid=N becomes histoid=123, so
            // the reload takes the existing-record branch.
            url= url.Replace("histoid=N", "histoid=" + VHistoriaid);
            Response.Redirect(url);
        }
        /// <summary>
        /// Fills every insert parameter from the header labels, the HTML editor and the diagnosis
        /// lookups. It sets vfecha to today's date only and vhora to the current time.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {

            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            if (Session["ContaidHC"] != null)
                vContaid = Session["ContaidHC"].ToString();
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // Clearing first means calling this on a reused command does not leave duplicate
            // parameters.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            // The time is stored as an HH:mm string, the same format BtnGuardar_Click searches on.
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
            // These names have no PE prefix because they match @SERVICIOS and @diagid… in the
            // INSERT text.
            Vcomand.Parameters.Add("SERVICIOS", HServicios.Html.ToString());
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("DIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("DIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("DIAGID3", Diagnostico3.Value);
        }
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);

            // Passes the current record id, master choice and patient id on to the report page.
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + Request.QueryString["master"] + "&&getid=" + vIdPaciente);
        }
        protected void GridServicios_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The shared newValues field lets ProcessItem write the edit-form values straight into
            // the grid's pending update.
            newValues = e.NewValues;
            PopulateNewValues();
        }
        protected void GridServicios_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            newValues = e.NewValues;
            PopulateNewValues();
        }
        /// <summary>
        /// Walks every layout item of the form layout inside the edit template "FTemplate", calling
        /// ProcessItem on each.
        /// </summary>
        void PopulateNewValues()
        {
            ((DevExpress.Web.ASPxFormLayout)GridServicios.FindEditFormTemplateControl("FTemplate")).ForEach(ProcessItem);
        }
        /// <summary>
        /// Only layout items that host an editor are copied, keyed by the item's FieldName; items
        /// without an editor are skipped.
        /// </summary>
        void ProcessItem(DevExpress.Web.LayoutItemBase item)
        {
            DevExpress.Web.LayoutItem layoutItem = item as DevExpress.Web.LayoutItem;
            if (layoutItem != null)
            {
                DevExpress.Web.ASPxEditBase editBase = layoutItem.GetNestedControl() as DevExpress.Web.ASPxEditBase;
                if (editBase != null)
                {
                    newValues[layoutItem.FieldName] = editBase.Value;
                }
            }
        }
        protected void FBDataDetalle_Selecting1(object sender, SqlDataSourceSelectingEventArgs e)
        {
            // The N marker for a new order is sent as a null parameter instead of the literal
            // string.
            if (VHistoriaid == "N")
                e.Command.Parameters["@histoclinica"].Value = null;
            else
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }
        protected void FBDataDetalle_Inserting1(object sender, SqlDataSourceCommandEventArgs e)
        {

            // Links the inserted detail row to the order id known in this request.
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;

        }
        /// <summary>
        /// Builds the services list on postbacks: services linked through a contract's programs,
        /// not marked inactive 'S' and with rip other than '6'. The filter is narrowed to vContaid
        /// when it is non-empty.
        /// </summary>
        protected void FBDataServicio_Cargar()
        {
            string vcondcontrato = "";
            if (vContaid != null && vContaid != "")
                vcondcontrato = " and c.contaid=" + SqlLiteral(vContaid);

            FBDataServicio.SelectCommand = "SELECT distinct s.servicioid,s.descripcion,s.codsoat,s.codcub " +
                                        " FROM contprogser cp, servicio s, progxcont pc,contrato c" +
                                        " WHERE  pc.contaid = c.contaid AND (TRIM(COALESCE(CP.INACTIVO,''))<>'S') " +
                                        " AND pc.progxcontid = cp.progxcontid AND cp.servicioid = s.servicioid" +
                                        " AND s.rip!='6'" + vcondcontrato;

        }
        /// <summary>
        /// Same joins and filters as FBDataServicio_Cargar but returns codigo, for the lookup whose
        /// text BtnAgrServ_Click appends.
        /// </summary>
        protected void FBDataServiciosOrdenMed_Cargar()
        {
            string vcondcontrato = "";
            if (vContaid != null && vContaid != "")
                vcondcontrato = " and c.contaid=" + SqlLiteral(vContaid);

            FBDataServiciosOrdenMed.SelectCommand = "SELECT distinct s.servicioid, s.codigo codigo,s.descripcion " +
                                        " FROM contprogser cp, servicio s, progxcont pc,contrato c" +
                                        " WHERE  pc.contaid = c.contaid AND (TRIM(COALESCE(CP.INACTIVO,''))<>'S') " +
                                        " AND pc.progxcontid = cp.progxcontid AND cp.servicioid = s.servicioid" +
                                        " AND s.rip!='6'" + vcondcontrato;

        }
        /// <summary>
        /// Agregar servicios solicitados al texto de orden medica
        /// </summary>
        protected void BtnAgrServ_Click(object sender, EventArgs e)
        {
            // The first service gives " * Name", and each later one adds " <br> * Name", so the
            // editor shows one bullet per line.
            if (HServicios.Html != "")
                HServicios.Html += " <br> * " + ServiciosOrdenMed.Text;
            else
                HServicios.Html = " * " + ServiciosOrdenMed.Text;

        }
    }
}
