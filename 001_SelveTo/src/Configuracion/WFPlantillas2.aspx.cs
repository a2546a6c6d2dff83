/*
 * Web Forms page that creates, loads, replaces and deletes HTML form templates in the
 * PLANTILLASPORTAL table under module type 'PS', together with their group, required-field text
 * and flag columns. On every postback Page_Load copies the control values into instance fields,
 * and the selection and button handlers then build SQL text from those fields, so the fields must
 * be filled before any handler runs. Selecting a template reads its row back into the controls and
 * the HTML editor. Saving inserts or replaces by template name, and layouts are written through
 * UpdateplantInsert as one UPDATE followed by appended 30000-character pieces. Deleting removes
 * the selected row and reports foreign-key failures with their own message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SelveTo.Configuracion;
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;


namespace SelveTo.Configuracion
{
    public partial class WFPlantillas2 : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request copies of the form values, filled in Page_Load on postback; a new page
        /// instance is built for each request, so these start empty or null on every request until
        /// Page_Load runs.
        /// </summary>
        string vPlantillaID;
        string vGrupoPlantilla;
        /// <summary>
        /// Name and layout start as empty strings rather than null, so on a first, non-postback
        /// request they still have a value.
        /// </summary>
        string vNombrePlantilla = "";
        string vContenidoPlantilla = "";
        string vMdiagnosticos;
        string vMexafisico;
        string vOdontograma;
        string vcamObligatorio;
        string vInactivo;
        string vExaGeneral;
        string vTriage;

        /// <summary>
        /// Selected index of the template combo box, captured in Page_Load before any event handler
        /// changes the selection; the handlers use it to restore or move the selection afterwards.
        /// </summary>
        int item;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; a null input gives null back, which then joins into the SQL text
        /// as an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Converts the value to a long and back to an invariant-culture string, so only digits
        /// with an optional sign reach the SQL text, e.g. "0042" gives "42". Non-numeric input
        /// throws a FormatException, and a value beyond the Int64 range throws an
        /// OverflowException.
        /// </summary>
        private static string IdNumerico(object valor)
        {
            return Convert.ToInt64(valor, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs in PreInit because the master page file can only be assigned at or before this
        /// stage of the page lifecycle; setting it later throws.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // TNSBD.ZALTEMEX_FijarTema is called before the master page is assigned, on every
            // request including postbacks.
            TNSBD.ZALTEMEX_FijarTema();
            this.Page.MasterPageFile = "~/Root.Master";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check and page title run on the first request only; postbacks go
            // straight to reading the submitted control values.
            if (!this.IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal ZALTEMEX - Crear Plantillas";
            }
            else
            {
                try
                {
                    // The id goes through IdNumerico so that only a numeric string is later joined
                    // into the SELECT. If nothing is selected (SelectedItem is null) or the value
                    // is not numeric, the exception is swallowed and vPlantillaID keeps its
                    // previous value, which on a fresh request is null.
                    vPlantillaID = IdNumerico(IdPlantilla.SelectedItem.Value);
                }
                catch
                {
                }


                // Saved before any event handler rebinds the list, so
                // IdPlantilla_SelectedIndexChanged and BtnEliminar_Click can set the selection
                // back relative to this index.
                item = IdPlantilla.SelectedIndex;
                vNombrePlantilla = EscaparSql(Nombre.Text);
                // The editor HTML is not run through EscaparSql here; BtnGuardar_Click turns its
                // single quotes into double quotes instead before building any SQL.
                vContenidoPlantilla = FormPlantilla.Html.ToString();
                vGrupoPlantilla = EscaparSql(Grupo.Text);
                // Check box values are converted with ToString and escaped like the text fields;
                // whatever string the check box returns is what is stored in the flag columns.
                vMdiagnosticos = EscaparSql(Mdiagnosticos.Value.ToString());
                vExaGeneral = EscaparSql(Exageneral.Value.ToString());
                vOdontograma = EscaparSql(Odontograma.Value.ToString());
                vcamObligatorio = EscaparSql(Campoobligatorio.Text);
                vInactivo = EscaparSql(inactivo.Value.ToString());
                vMexafisico = EscaparSql(Mexafisico.Value.ToString());
                vTriage = EscaparSql(ChTriage.Value.ToString());
          

            }

            // The data source behind the template list gets its connection string from the session
            // on every request, postbacks included. If the TNSBD_Conexion key is missing, ToString
            // on null throws a NullReferenceException and the page fails.
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

        }

        /// <summary>
        /// Reloads the chosen template into the form, using vPlantillaID set by Page_Load earlier
        /// in the same postback.
        /// </summary>
        protected void IdPlantilla_SelectedIndexChanged(object sender, EventArgs e)
        {
            string vLayout="";

            if ((IsPostBack) && (IdPlantilla.SelectedItem.Value.ToString() != null))
            {
                // COALESCE turns null flag columns into 'N', so the check boxes always get a
                // string rather than a DBNull text. PLANILLAID is matched against vPlantillaID,
                // the numeric string built by IdNumerico.
                DataTable Q1 = TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,GRUPOPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,CAMOBLIGATORIO,COALESCE(INACTIVO,'N')INACTIVO,COALESCE(EXAFISICO2,'N')EXAFISICO2,COALESCE(TRIAGE,'N')TRIAGE FROM PLANTILLASPORTAL WHERE PLANILLAID=" + vPlantillaID);
                foreach (System.Data.DataRow dr in Q1.Rows)
                {
                    // The inner column loop repeats the same assignments once per column, so the
                    // outcome is the same as a single pass. With several matching rows the last
                    // row wins; with no rows the controls keep their values and the editor is
                    // given an empty layout.
                    foreach (System.Data.DataColumn dc in Q1.Columns)
                    {
                        vLayout = dr["LAYOUT"].ToString();
                        Nombre.Text = dr["NOMPLANTILLA"].ToString();
                        Grupo.Text = dr["GRUPOPLANTILLA"].ToString();
                        Mdiagnosticos.Value = dr["MDIAGNOSTICO"].ToString();
                        // The mapping is crosswise and mirrors the save path: Exageneral shows
                        // MEXAFISICO and Mexafisico shows EXAFISICO2, matching how vExaGeneral and
                        // vMexafisico are written in BtnGuardar_Click and UpdateplantInsert.
                        Exageneral.Value = dr["MEXAFISICO"].ToString();
                        Odontograma.Value = dr["ODONTOGRAMA"].ToString();
                        Campoobligatorio.Text = dr["CAMOBLIGATORIO"].ToString();
                        inactivo.Value = dr["INACTIVO"].ToString();
                        Mexafisico.Value = dr["EXAFISICO2"].ToString();
                        ChTriage.Value = dr["TRIAGE"].ToString();
                    }
                }
                FormPlantilla.Html = vLayout;
                
                // Puts the selection back to the index captured in Page_Load, in case loading the
                // controls changed it.
                IdPlantilla.SelectedIndex = item;
            }
        }


        /// <summary>
        /// Decides between insert and replace by looking up the escaped name under module 'PS'; an
        /// empty result from ZALTEMEX_QValor is treated as "no such template". Each outcome is
        /// reported to the browser with a startup alert script.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            string vPlantInsert = "";
            string QConsultalay = "Select nomplantilla from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'";
            string vLayoutupdate = ""; string vLayout = "";
            string vlayInsert = "";

            if (TNSBD.ZALTEMEX_QValor(QConsultalay) == "")
            {
                ///insert
                vPlantInsert = vContenidoPlantilla;

                // The INSERT carries at most the first 30000 characters of the layout.
                // vPlantInsert keeps the full text, which UpdateplantInsert writes afterwards in
                // pieces, e.g. a 70000-character layout is inserted as 30000 and then rewritten as
                // 30000 + 30000 + 10000.
                if (vContenidoPlantilla.Length > 30000)
                {
                    vContenidoPlantilla = vContenidoPlantilla.Substring(0, 30000);
                }
                // Single quotes in the HTML become double quotes in both copies so the layout can
                // sit inside a single-quoted SQL literal; this rewrites the stored markup, e.g.
                // class='x' is saved as class="x".
                vContenidoPlantilla = vContenidoPlantilla.Replace("'", "\"");
                vPlantInsert = vPlantInsert.Replace("'", "\"");
                
      
                // A return of -1 from ZALTEMEX_QComando is treated as failure here and in every
                // other call on this page.
                if (TNSBD.ZALTEMEX_QComando("INSERT INTO PLANTILLASPORTAL (NOMPLANTILLA,LAYOUT,TIPOMODULO,GRUPOPLANTILLA,MDIAGNOSTICO,MEXAFISICO,ODONTOGRAMA,CAMOBLIGATORIO,INACTIVO,EXAFISICO2,TRIAGE) VALUES('" + vNombrePlantilla + "','" + vContenidoPlantilla + "','PS','" + vGrupoPlantilla + "','" + vMdiagnosticos + "','" + vExaGeneral + "','" + vOdontograma + "','" + vcamObligatorio + "','" + vInactivo + "','" + vMexafisico + "','" + vTriage + "')") == -1)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo insertar.') </script>", false);
                    return;
                }
                // After the insert, the stored layout and the new PLANILLAID are read back by
                // name, because the id comes from the database and is needed for the chunked
                // UPDATE that follows.
                vLayout = "Select LAYOUT from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'";
                vLayoutupdate = TNSBD.ZALTEMEX_QValor(vLayout);
                ///consulta id para reemplazar 
                vlayInsert = TNSBD.ZALTEMEX_QValor("Select PLANILLAID from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'");
                // UpdateplantInsert returns 1 when any of its statements fails; the row inserted
                // above remains in the table in that case.
                if (UpdateplantInsert(vLayoutupdate, vPlantInsert, vlayInsert) == 1)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo insertar.') </script>", false);
                    return;
                }
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('Plantilla Insertada con Exito.') </script>", false);
                return;

            }
            else
            {
                ///update
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PlantillaExiste", "<script type='text/javascript'> alert('Plantilla ya existe se reemplazara.') </script>", false);
                // The replace path converts quotes but does not cut the layout to 30000
                // characters; UpdateplantInsert splits it into pieces instead.
                vContenidoPlantilla = vContenidoPlantilla.Replace("'", "\"");

                // The stored layout is read so its length can be compared with the edited one, and
                // the id is read by name so the UPDATE targets that row.
                vLayout = "Select LAYOUT from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'";
                vLayoutupdate = TNSBD.ZALTEMEX_QValor(vLayout);

                ///consulta id para reemplazar 
                vlayInsert = TNSBD.ZALTEMEX_QValor("Select PLANILLAID from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'");


                // When the stored and edited layouts have the same length, only the name, group
                // and flag columns are rewritten and LAYOUT is left as stored. Any other length
                // goes through UpdateplantInsert, which rewrites LAYOUT as well.
                if (vLayoutupdate.Length == vContenidoPlantilla.Length)
                {
                    // vlayInsert is the id string returned by the query above and is joined into
                    // the WHERE clause as it stands.
                    string QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + vlayInsert;
                    if (TNSBD.ZALTEMEX_QComando(QUpdateplant) == -1)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo actualizar.') </script>", false);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('Plantilla actualizada con Exito.') </script>", false);
                }
                else if ((vLayoutupdate.Length) < vContenidoPlantilla.Length)
                {
                    // The shorter-stored and longer-stored cases make the same call;
                    // UpdateplantInsert replaces LAYOUT from its first piece, so an old, longer
                    // layout does not survive past the new length.
                    if (UpdateplantInsert(vLayoutupdate, vContenidoPlantilla, vlayInsert) == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo actualizar.') </script>", false);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('Plantilla actualizada con Exito.') </script>", false);
                    return;
                }
                else 
                {
                    if (UpdateplantInsert(vLayoutupdate, vContenidoPlantilla, vlayInsert) == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo actualizar.') </script>", false);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('Plantilla actualizada con Exito.') </script>", false);
                    return;
                }
                
                vLayout = "Select LAYOUT from PLANTILLASPORTAL where NOMPLANTILLA='" + vNombrePlantilla + "' and TIPOMODULO='PS'";
                FormPlantilla.Html = TNSBD.ZALTEMEX_QValor(vLayout);

                Nombre.Text = vNombrePlantilla == null ? null : vNombrePlantilla.Replace("''", "'");
                IdPlantilla.DataBind();
      

            }
            
        }

        /// <summary>
        /// Writes the layout in pieces of 30000 characters to the row with the given id, also
        /// rewriting every metadata column from the page fields on each statement. Returns 0 when
        /// all statements succeed and 1 at the first failed one, leaving the pieces already written
        /// in place. vPlant is not read here.
        /// </summary>
        public int UpdateplantInsert(string vPlant, string vPlantInsert,string IDPLANTILLA)
        {
            string QUpdateplant = "";
            string LayInsert = " ";
            int confinsert=0;
            
       
            // vcount is the number of full 30000-character pieces and vresidue the leftover
            // length, e.g. 65000 characters gives vcount 2 and vresidue 5000; 60000 gives 2 and 0.
            int vcount=vPlantInsert.Length/30000;
            double vresidue = vPlantInsert.Length % 30000;
          
            // Layouts shorter than 30000 characters, including empty ones, are written with a
            // single UPDATE that sets LAYOUT to the whole text.
            if (vcount == 0)
            {
                QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT='" + vPlantInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                if (TNSBD.ZALTEMEX_QComando(QUpdateplant) == -1)
                {

                    return 1;
                }
            }
            else
            {
                // Piece 0 replaces LAYOUT outright and every later piece appends with the ||
                // operator, so the statements must run in order. For 65000 characters: set chars
                // 0-29999, then append 30000-59999.
                while (confinsert<vcount)
                {
                    if (confinsert == 0)
                    {
                        LayInsert = vPlantInsert.Substring(0,30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT='" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 1)
                    {
                        LayInsert = vPlantInsert.Substring(30000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }

                    if (confinsert == 2)
                    {
                        LayInsert = vPlantInsert.Substring(60000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 3)
                    {
                        LayInsert = vPlantInsert.Substring(90000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 4)
                    {
                        LayInsert = vPlantInsert.Substring(120000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 5)
                    {
                        LayInsert = vPlantInsert.Substring(150000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 6)
                    {
                        LayInsert = vPlantInsert.Substring(180000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    
                    }
                    if (confinsert == 7)
                    {
                        LayInsert = vPlantInsert.Substring(210000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 8)
                    {
                        LayInsert = vPlantInsert.Substring(240000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 9)
                    {
                        LayInsert = vPlantInsert.Substring(270000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 10)
                    {
                        LayInsert = vPlantInsert.Substring(300000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 11)
                    {
                        LayInsert = vPlantInsert.Substring(330000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 12)
                    {
                        LayInsert = vPlantInsert.Substring(360000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    // For piece 13 onwards the start offset is computed as confinsert * 30000, the
                    // same rule the numbered branches above spell out for pieces 1 to 12.
                    if (confinsert > 12)
                    {
                        LayInsert = vPlantInsert.Substring(confinsert * 30000, 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }



                    if (TNSBD.ZALTEMEX_QComando(QUpdateplant) == -1)
                    {

                        return 1;
                    }
                    confinsert += 1;
                }
                // The leftover is appended from offset confinsert * 30000 to the end of the text.
                // For 65000 characters confinsert is 2 after the loop, so chars 60000-64999 are
                // appended; when the length is an exact multiple of 30000 this step is skipped.
                if(vresidue>0)
                {
                    // confinsert is never 0 here, because this else branch only runs when vcount
                    // is at least 1 and the loop raises confinsert to vcount.
                    if (confinsert == 0)
                    {
                        LayInsert = vPlantInsert.Substring(0);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT='" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 1)
                    {
                        LayInsert = vPlantInsert.Substring(30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }

                    if (confinsert == 2)
                    {
                        LayInsert = vPlantInsert.Substring(60000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 3)
                    {
                        LayInsert = vPlantInsert.Substring(90000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 4)
                    {
                        LayInsert = vPlantInsert.Substring(120000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 5)
                    {
                        LayInsert = vPlantInsert.Substring(150000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 6)
                    {
                        LayInsert = vPlantInsert.Substring(180000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 7)
                    {
                        LayInsert = vPlantInsert.Substring(210000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 8)
                    {
                        LayInsert = vPlantInsert.Substring(240000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 9)
                    {
                        LayInsert = vPlantInsert.Substring(270000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 10)
                    {
                        LayInsert = vPlantInsert.Substring(300000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 11)
                    {
                        LayInsert = vPlantInsert.Substring(330000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (confinsert == 12)
                    {
                        LayInsert = vPlantInsert.Substring(360000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    // Covers leftovers after the thirteenth full piece with the same offset rule,
                    // confinsert * 30000 to the end.
                    if (confinsert > 12)
                    {
                        LayInsert = vPlantInsert.Substring(confinsert * 30000);
                        QUpdateplant = "UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + vNombrePlantilla + "',LAYOUT=LAYOUT||'" + LayInsert + "',GRUPOPLANTILLA='" + vGrupoPlantilla + "',MDIAGNOSTICO='" + vMdiagnosticos + "',MEXAFISICO='" + vExaGeneral + "', ODONTOGRAMA='" + vOdontograma + "',CAMOBLIGATORIO='" + vcamObligatorio + "',INACTIVO='" + vInactivo + "',EXAFISICO2='" + vMexafisico + "',TRIAGE='" + vTriage + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + IDPLANTILLA;
                    }
                    if (TNSBD.ZALTEMEX_QComando(QUpdateplant) == -1)
                    {

                        return 1;
                    }
                }

            }


            // Also reached when vcount is 0 and the single UPDATE succeeded.
            return 0;
        }


       

        /// <summary>
        /// Deletes the selected 'PS' template by numeric id. IdNumerico throws if no item is
        /// selected or the value is not numeric, and that exception is not caught here.
        /// </summary>
        protected void BtnEliminar_Click(object sender, EventArgs e)
        {
            string vQueryEliminar = "DELETE FROM PLANTILLASPORTAL  WHERE TIPOMODULO='PS' AND PLANILLAID=" + IdNumerico(IdPlantilla.SelectedItem.Value);
            // Regular expression with two alternatives, either text matching case-insensitively,
            // used to recognise a foreign-key error in the message stored under the ErrorTNSBD
            // session key.
            String linecheck = "violation of FOREIGN KEY constraint|on table ";
            if (TNSBD.ZALTEMEX_QComando(vQueryEliminar) == -1)
            {
                // A match means the row is still referenced by other data, so the user gets the
                // "already used for a procedure" alert instead of the generic one. If the
                // ErrorTNSBD session key is missing, ToString on null throws.
                if (System.Text.RegularExpressions.Regex.IsMatch(HttpContext.Current.Session["ErrorTNSBD"].ToString(), linecheck, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo Eliminar la Plantilla, Ya Fue usada para Realizar un procedimiento') </script>", false);

                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script type='text/javascript'> alert('No se pudo Eliminar la Plantilla.') </script>", false);

                }
                return;
            }

            // Rebinds the combo box so the deleted template disappears, then selects the entry
            // just before it using the index captured in Page_Load; deleting the first entry gives
            // an index of -1.
            IdPlantilla.DataBind();
            IdPlantilla.SelectedIndex = item - 1;
            
                    
        }


    }
}
