/*
 * Runs a medical prescription page tied to one clinical history record in a Firebird database,
 * with two modes chosen by the histoid query value. Page_PreInit reads the query string into
 * fields and picks the master page, since every request builds a new page instance and these
 * fields do not persist. Page_Load points each SqlDataSource at the session connection string. It
 * then either loads an existing history with its prescription lines or, when histoid is "N",
 * prefills a blank header from the patient row. AgregarM_Click inserts the header and redirects
 * back with the new id, after which the grid and data-source handlers attach prescription lines to
 * it.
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
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;
using System.Collections.Specialized;

namespace SelveTo.Historia
{
    public partial class WFFormulaMedica : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the grid's NewValues dictionary for the row being saved, so ProcessItem can write
        /// editor values into it; set by the row events just before PopulateNewValues runs.
        /// </summary>
        OrderedDictionary newValues;
        string vIdPaciente;
        string vprofid;
        /// <summary>
        /// The history id from the query string; the literal "N" means no record exists yet and the
        /// page is in create mode.
        /// </summary>
        string VHistoriaid;
        string vTipohistoId;
        string vContaid;
        string url;
        string vmaster;
        DateTime vfecha;
        /// <summary>
        /// Sent as the RIPCID value of the inserted history header in AgregarM_Click.
        /// </summary>
        string Vripid = "";

        /// <summary>
        /// PreInit is the last point where MasterPageFile can be set, so the query string is read
        /// here instead of in Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Without a master value none of the fields are filled, and the later master-page
            // casts and queries see nulls.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // A master value of "1" selects the Editar master and any other value selects
                // MainSalud; Page_Load casts this.Master to the matching type.
                if (vmaster == "1")
                    this.MasterPageFile = "~/Editar.Master";
                else
                    this.MasterPageFile = "~/MainSalud.Master";
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];
                else
                    return;
                // This check is reached only when getid is present, because the branch above
                // returns otherwise; contaid stays null when either value is missing.
                if (Request.QueryString["contaid"] != null)
                    vContaid = Request.QueryString["contaid"];
                else
                    return;
            }


        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The header grid item is hidden on first load; the existing-record branch below shows
            // it again in the same request.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Formula Médica";
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);


                GVHistoclinica.FindItemOrGroupByName("grid").Visible = false;


            }
            else
            {
                // On postback the master's patient id is refreshed and its contract id cleared;
                // the cast type must match the master chosen in Page_PreInit.
                if (vmaster != "1")
                {
                    SelveTo.MainSalud thepage = (SelveTo.MainSalud)this.Master;
                    thepage.IDusuario = vIdPaciente;
                    thepage.Contratoid = null;
                }
                else
                {
                    SelveTo.Editar thepage = (SelveTo.Editar)this.Master;
                    thepage.IDusuario = vIdPaciente;
                    thepage.Contratoid = null;
                }
                // The medication source is rebuilt only on postback, while the service list below
                // is rebuilt on every request. Both run before their connection strings are set,
                // which works because binding happens later in the page cycle.
                FBDataMedicamento_Cargar();
            }



            FBDataServiciosForMed_Cargar();
            FBDataDiagnostico.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDiagnostico.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataDetalle.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataDetalle.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataMedicamento.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMedicamento.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataServiciosForMed.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataServiciosForMed.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // Existing record: hide the create button, bind the stored header, and list its
            // prescription lines.
            if (VHistoriaid != "N")
            {

                AgregarM.Visible = false;
                GVHistoclinica.FindItemOrGroupByName("grid").Visible = true;
                FBDataMaster.SelectParameters.Clear();
                FBDataMaster.SelectParameters.Add("phistoriaid", VHistoriaid);
                // Reads the saved header snapshot. FECHA is formatted as dd/mm/yyyy plus HORA, so
                // a date of 5 March 2024 with hour 10:30 gives "05/03/2024 10:30".
                FBDataMaster.SelectCommand = @" SELECT H.NOMBRE,LPAD(EXTRACT(DAY FROM H.FECHA),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM H.FECHA),2,'0')||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA FECHA,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.FORMUMEDI,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,P.NOMBRE PROFESIONAL,S.DESCRIPCION,H.DIAGID,H.CONTAID,H.DIAGID1,H.DIAGID2,H.DIAGID3,H.RECOMENDACION,H.SRO VIGENCIAPRES  from histoclinica H left join RIPCONSUL R on (H.RIPCID=R.RIPCID)  left join SERVICIO S on( R.SERVICIOID=S.SERVICIOID), PROFESIONAL P where H.PROFID=P.PROFID AND H.HISTORIAID=@phistoriaid";
                // Binding only on first load keeps the values the user edited from being
                // overwritten by a fresh read on postback.
                if (!IsPostBack)
                    GVHistoclinica.DataBind();
                // The parameter is added only when absent, so the collection never holds two
                // histoclinica entries; FBDataDetalle_Selecting sets its value again on each
                // select.
                if (FBDataDetalle.SelectParameters["histoclinica"] == null)
                    FBDataDetalle.SelectParameters.Add("histoclinica", VHistoriaid);
                // The medication name and concentration come from MATERIAL when it has a non-empty
                // value and fall back to SERVICIO otherwise.
                FBDataDetalle.SelectCommand = "SELECT H.HISTOFORMULAID,SUBSTRING(H.FORMULACION FROM 1 FOR 30) FORMULACION, H.CANTIDAD, H.DURACION, S.SERVICIOID, S.DESCRIPCION, S.VIAADMON, H.CANTIDADLETRAS, IIF(COALESCE(M.CONCENTRACION,'')<>'',M.CONCENTRACION,COALESCE(S.CONCENTRACION,'')) CONCENTRACION, IIF(COALESCE(M.NOMCOMERCIAL,'')<>'',M.NOMCOMERCIAL,COALESCE(S.NOMCOMERCIAL,'')) MEDICAMENTO FROM HISTOFORMULA H INNER JOIN SERVICIO S ON (S.SERVICIOID=H.SERVICIOID) LEFT JOIN MATERIAL M ON (S.MATID=M.MATID) WHERE HISTORIAID = @histoclinica";
                GridMedicamentos.DataBind();


            }
            else
            {
                AgregarM.Visible = true;
                // Create mode: vfecha is set here on every request, including the postback that
                // runs AgregarM_Click, because click events fire after Page_Load.
                vfecha = DateTime.Now;
                fecatencion.Text = vfecha.ToString("F");
                vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]); // buscar el profesional
                Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                sedatencion.Text = Session["NomPuestoAtencion"].ToString();
                FBDataMaster.SelectParameters.Clear();
                FBDataMaster.SelectParameters.Add("pusuahosid", vIdPaciente);
                // Builds the header from the patient row. EDAD counts whole years: for a birth
                // date of 15/08/1990 read on 10/08/2024 the months match and day 10 is below 15,
                // so the result is 2024-1990-1 = 33. The tipousua, tipoafilia and estadocivil
                // codes map to labels, for example tipousua 1 becomes 'Subsidiado', and an unknown
                // code becomes ''.
                FBDataMaster.SelectCommand = @" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),     IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),         EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),     (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ),EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,LPAD(EXTRACT(DAY FROM U.FECHANAC),2,'0')||'/'|| LPAD(EXTRACT(MONTH FROM U.FECHANAC),2,'0')||'/'||EXTRACT(YEAR FROM U.FECHANAC)||' ' FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,E.NOMBRE NOMENT  FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID=@pusuahosid";
                if (!IsPostBack)
                    GVHistoclinica.DataBind();

            }

            FBDataMedicamento.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMedicamento.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }
        /// <summary>
        /// Builds one INSERT from two strings grown in step: one for the column list and one for
        /// the parameter list. Each column added to the first needs its parameter name at the same
        /// place in the second and a matching InsertParameters entry.
        /// </summary>
        protected void AgregarM_Click(object sender, EventArgs e)
        {
            string sqlinsert = "";
            string sqlinsert2 = "";

            // A contract id stored in session takes precedence over the contaid query value.
            if (Session["ContaidHC"] != null)
                vContaid = Session["ContaidHC"].ToString();

            FBDataMaster.InsertParameters.Clear();
            sqlinsert = " INSERT INTO HISTOCLINICA(";
            sqlinsert2 = "VALUES(";
            sqlinsert += "CONSECUTIVO,USUAHOSID,FECHA,HORA";
            sqlinsert2 += "@phistoclica,@pusuahosid,@pfecha,@phora";
            FBDataMaster.InsertParameters.Add("phistoclica", histoclica.Text);
            FBDataMaster.InsertParameters.Add("pusuahosid", vIdPaciente);
            // pfecha uses the vfecha set in Page_Load, and vfecha is then refreshed to take the
            // hour for phora.
            FBDataMaster.InsertParameters.Add("pfecha", vfecha.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
            vfecha = DateTime.Now;
            FBDataMaster.InsertParameters.Add("phora", vfecha.ToString("HH:mm"));
            FBDataMaster.InsertParameters.Add("pusuahosid", vIdPaciente);
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]); // buscar el profesional
            sqlinsert += ",PROFID,RIPCID,DIAGID,CONTAID,DIAGID1,DIAGID2,DIAGID3,USUARIO,TIPOHISTOCLINICAID  ";
            sqlinsert2 += ",@pprofid,@pripcid,@pdiagnostico,@pcontaid,@pdiagnostico1,@pdiagnostico2,@pdiagnostico3,@pusuario,@ptipo";
            // An empty diagnosis lookup gives a null parameter rather than a string.
            string sql = Diagnostico.Value == null ? null : Diagnostico.Value.ToString();
            string sql1 = Diagnostico1.Value == null ? null : Diagnostico1.Value.ToString();
            string sql2 = Diagnostico2.Value == null ? null : Diagnostico2.Value.ToString();
            string sql3 = Diagnostico3.Value == null ? null : Diagnostico3.Value.ToString();
            FBDataMaster.InsertParameters.Add("pdiagnostico", sql);
            FBDataMaster.InsertParameters.Add("pdiagnostico1", sql1);
            FBDataMaster.InsertParameters.Add("pripcid", Vripid);
            FBDataMaster.InsertParameters.Add("pprofid", vprofid);
            FBDataMaster.InsertParameters.Add("pdiagnostico2", sql2);
            FBDataMaster.InsertParameters.Add("pdiagnostico3", sql3);
            FBDataMaster.InsertParameters.Add("pusuario", Session["UserId"].ToString());
            FBDataMaster.InsertParameters.Add("pcontaid", vContaid);
            FBDataMaster.InsertParameters.Add("ptipo", vTipohistoId);
            sqlinsert += ",NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,edad,RECOMENDACION,SRO,FORMUMEDI";
            sqlinsert2 += ",@pnombre,@pgenero,@pfechanac,@ptipoident,@pnumidentidad,@pentidad,@ptipoafilia,@ptipousua,@psedeatencion,@pdireccion,@pciudad,@ptelefono,@edad,@recomendaciones,@vigenciapres,@formumedi";
            FBDataMaster.InsertParameters.Add("pnombre", nombre.Text);
            FBDataMaster.InsertParameters.Add("pgenero", sexo.Text);
            FBDataMaster.InsertParameters.Add("pfechanac", fecnaci.Text);
            FBDataMaster.InsertParameters.Add("ptipoident", identipo.Text);
            FBDataMaster.InsertParameters.Add("pnumidentidad", numerodoc.Text);
            FBDataMaster.InsertParameters.Add("pentidad", entidad.Text);
            FBDataMaster.InsertParameters.Add("ptipoafilia", tipoafilia.Text);
            FBDataMaster.InsertParameters.Add("ptipousua", tipousua.Text);
            FBDataMaster.InsertParameters.Add("psedeatencion", sedatencion.Text);
            FBDataMaster.InsertParameters.Add("pdireccion", direccion.Text);
            FBDataMaster.InsertParameters.Add("pciudad", ciudad.Text);
            FBDataMaster.InsertParameters.Add("ptelefono", telefono.Text);
            FBDataMaster.InsertParameters.Add("edad", edad.Text);
            FBDataMaster.InsertParameters.Add("recomendaciones", Recomendaciones.Text);
            FBDataMaster.InsertParameters.Add("vigenciapres", vigenciapres.Text);
            FBDataMaster.InsertParameters.Add("formumedi", Fmedica.Text);

            FBDataMaster.InsertCommand = sqlinsert + ")" + sqlinsert2 + ")";

            // On failure the exception text is kept in session under ErrorTNSBD, the browser gets
            // an alert, and the method returns before the redirect, so the page stays in create
            // mode.
            try
            {
                FBDataMaster.Insert();
            }
            catch (Exception x)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], x.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            // The new id is taken as the highest historiaid for this history type and patient.
            DataTable ta = ConsultarConParametros("SELECT max(historiaid) historia from histoclinica where tipohistoclinicaid=@p0 and usuahosid=@p1", vTipohistoId, vIdPaciente);

            foreach (DataRow R in ta.Rows)
                foreach (DataColumn c in ta.Columns)
                    VHistoriaid = R["historia"].ToString();
            GVHistoclinica.FindItemOrGroupByName("grid").Visible = true;
            AgregarM.Visible = false;
            url = Request.Url.ToString();
            // Rewriting the query string sends the browser back in existing-record mode, for
            // example histoid=N becomes histoid=57, and Page_Load then takes its first branch.
            url = url.Replace("campo=N", "campo=A");
            url = url.Replace("histoid=N", "histoid=" + VHistoriaid);
            Response.Redirect(url);

        }
        /// <summary>
        /// Calls Global_asax.AsignarImpreso and writes an "IMP" log entry with the title, patient
        /// name and document number before redirecting to the report page with the same history,
        /// master and patient ids.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpreso(VHistoriaid);
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
            Response.Redirect(@"Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "");
        }
        /// <summary>
        /// Both row events hand the grid's NewValues to PopulateNewValues, which fills it from the
        /// edit form before the data source runs its command.
        /// </summary>
        protected void GridMedicamentos_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            this.newValues = e.NewValues;
            this.PopulateNewValues();
        }
        protected void GridMedicamentos_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            this.newValues = e.NewValues;
            this.PopulateNewValues();
        }
        /// <summary>
        /// Stores each prescription line's quantity spelled out in words in CANTIDADLETRAS, for
        /// example 12 as the uppercased result of IntToText(12).
        /// </summary>
        private void CantLetras()
        {
            DataTable t = ConsultarConParametros("SELECT F.CANTIDAD,F.HISTOFORMULAID from HISTOCLINICA H inner join HISTOFORMULA F on H.HISTORIAID=F.HISTORIAID where H.HISTORIAID=@p0", VHistoriaid);
            foreach (DataRow R in t.Rows)
            {
                // A row whose quantity fails to convert or whose update throws is skipped, and the
                // loop goes on with the next row.
                try
                {
                    int vcant = Convert.ToInt32(R["CANTIDAD"].ToString());
                    string vnumb = R["HISTOFORMULAID"].ToString();
                    string resultado = ZALTEMEX_Lib.IntToText(vcant);
                    TNSBD.ZALTEMEX_QComando("UPDATE HISTOFORMULA SET CANTIDADLETRAS='" + resultado.ToUpper() + "' WHERE HISTOFORMULAID=" + vnumb);
                }
                catch (Exception)
                {
                }
            }

        }
        private DataTable ConsultarConParametros(string sql, params object[] valores)
        {
            DataTable tabla = new DataTable();
            using (FbConnection conn = new FbConnection(HttpContext.Current.Session["TNSBD_Conexion"].ToString()))
            using (FbCommand cmd = new FbCommand(sql, conn))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                using (FbDataAdapter da = new FbDataAdapter(cmd))
                    da.Fill(tabla);
            }
            return tabla;
        }
        private void PopulateNewValues()
        {
            // Looks up the layout named FLTemplate inside the grid's edit form template and visits
            // each of its items.
            ASPxFormLayout formLayout = GridMedicamentos.FindEditFormTemplateControl("FLTemplate") as ASPxFormLayout;
            formLayout.ForEach(ProcessItem);
        }
        private void ProcessItem(LayoutItemBase item)
        {
            LayoutItem layoutItem = item as LayoutItem;
            if (layoutItem != null)
            {
                ASPxEditBase editor = layoutItem.GetNestedControl() as ASPxEditBase;
                if (editor != null)
                {
                    // Every editor in the layout overwrites the dictionary entry named by its
                    // item's FieldName. Because newValues refers to the grid's own dictionary,
                    // these values are the ones saved.
                    newValues[layoutItem.FieldName] = editor.Value;
                }
            }
        }

        protected void FBDataDetalle_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            // In create mode the id is null, and a comparison with NULL matches no row, so the
            // grid lists no lines.
            if (VHistoriaid == "N")
            {
                e.Command.Parameters["@histoclinica"].Value = null;
            }
            else
            {
                e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
            }
        }

        protected void FBDataDetalle_Inserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            // New prescription lines are always stored under the current history id.
            e.Command.Parameters["@histoclinica"].Value = VHistoriaid;
        }

        protected void FBDataMedicamento_Cargar()
        {
            string strContaid = "";
            FBDataMedicamento.SelectParameters.Clear();
            // The literal string "null" is treated like a missing id. With no contract id the
            // contract filter is left off, and services from all contracts are listed.
            if (vContaid != null && vContaid != "" && vContaid != "null")
            {
                strContaid = @" and c.contaid=@pcontaid";
                FBDataMedicamento.SelectParameters.Add("pcontaid", vContaid);
            }
            // Lists active contract services with rip '6'; a row is inactive when INACTIVO trims
            // to 'S'. Name and concentration come from MATERIAL first and from SERVICIO second.
            FBDataMedicamento.SelectCommand = @"SELECT distinct s.servicioid, s.codigo codigo,s.descripcion,s.viaadmon, IIF(COALESCE(M.CONCENTRACION,'')<>'',M.CONCENTRACION,IIF(COALESCE(S.CONCENTRACION,'')<>'',S.CONCENTRACION,'')) CONCENTRACION, IIF(COALESCE(M.NOMCOMERCIAL,'')<>'',M.NOMCOMERCIAL,IIF(COALESCE(S.NOMCOMERCIAL,'')<>'',S.NOMCOMERCIAL,'')) MEDICAMENTO FROM contprogser cp inner join servicio s on (cp.servicioid = s.servicioid) inner join progxcont pc on (pc.progxcontid = cp.progxcontid) inner join contrato c on (pc.contaid = c.contaid) left join material m on (s.matid=m.matid) WHERE (TRIM(COALESCE(CP.INACTIVO,''))<>'S') AND s.rip='6'" + strContaid;
        }
        protected void FBDataServiciosForMed_Cargar()
        {
            string strContaid = "";
            FBDataServiciosForMed.SelectParameters.Clear();
            if (vContaid != null && vContaid != "" && vContaid != "null")
            {
                strContaid = @" and c.contaid=@pcontaid";
                FBDataServiciosForMed.SelectParameters.Add("pcontaid", vContaid);
            }
            FBDataServiciosForMed.SelectCommand = @"SELECT distinct s.servicioid, s.codigo codigo,s.descripcion FROM contprogser cp, servicio s, progxcont pc,contrato c WHERE  pc.contaid = c.contaid AND (TRIM(COALESCE(CP.INACTIVO,''))<>'S') AND pc.progxcontid = cp.progxcontid AND cp.servicioid = s.servicioid AND s.rip='6'" + strContaid;

        }

        protected void BtnAgrServ_Click(object sender, EventArgs e)
        {
            // Adds the chosen service as a bullet line: empty text becomes " * X", and existing
            // text gets " \n * Y" appended. The text is only saved when BtnGuardarRec is clicked.
            if (Recomendaciones.Text != "")
                Recomendaciones.Text = Recomendaciones.Text + " \n * " + ServiciosForMed.Text;
            else
                Recomendaciones.Text = " * " + ServiciosForMed.Text;
        }

        /// <summary>
        /// Saves only the validity (SRO) and recommendations of the current history. The finally
        /// block closes and disposes the connection on every path, including the early return after
        /// an error.
        /// </summary>
        protected void BtnGuardarRec_Click(object sender, EventArgs e)
        {
            FbConnection myConn = new FbConnection(HttpContext.Current.Session["TNSBD_Conexion"].ToString());
            try
            {
                myConn.Open();
                FbCommand Command = new FbCommand("UPDATE HISTOCLINICA SET SRO=@psro, RECOMENDACION =@precomendacion WHERE HISTORIAID=@phistoriaid", myConn);
                Command.Parameters.AddWithValue("@psro", vigenciapres.Text);
                Command.Parameters.AddWithValue("@precomendacion", Recomendaciones.Text);
                Command.Parameters.AddWithValue("@phistoriaid", VHistoriaid);
                Command.ExecuteNonQuery();
            }
            catch (Exception x)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], x.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se pueden actualizar las recomendaciones de la fórmula médica. Por favor comuníquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                myConn.Close();
                myConn.Dispose();
            }
        }

    }

}
