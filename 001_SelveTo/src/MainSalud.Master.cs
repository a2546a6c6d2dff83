/*
 * Serves as a master page for the patient-care screens. On each load it shows or hides one menu
 * entry after a permission check and can arm a leave-page prompt. On postbacks it refills the
 * parent RootMaster's patient header from a cache entry keyed by the selected patient. The
 * selected patient and contract ids live in Hidden1, reached through IDusuario and Contratoid, so
 * they survive postbacks. Clicking a tree node runs its guards in a fixed order (patient chosen,
 * node named, professional linked to the user) and then redirects to a page under ~/Historia
 * chosen by the node name, passing both ids in the query string.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Drawing2D;

using DevExpress.Web;
using DevExpress.Web.Data;
using System.Net.Mail;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    /// <summary>
    /// Content pages reach IDusuario and Contratoid through this master, and the Master property
    /// below gives access to the outer RootMaster, whose labels and images show the patient.
    /// </summary>
    public class MainSalud : System.Web.UI.MasterPage
    {
        protected ASPxSplitter ContentSplitter;
        /// <summary>
        /// Page_Load reaches the menu's nodes by position, and treeView_NodeClick1 tells them apart
        /// by Name.
        /// </summary>
        protected ASPxTreeView treeView;
        protected ContentPlaceHolder MainContent;
        protected XmlDataSource XmlDataSourceLeft;
        /// <summary>
        /// Keeps IdPaciente and IdContrato on the client, so both values come back with every
        /// postback.
        /// </summary>
        protected ASPxHiddenField Hidden1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postback or not. The session must hold TNSBD_Conexion, because
            // ToString on a missing value throws. The "PS6" result decides whether the fifteenth
            // child of the first root node is shown.
            if (!TNSBD.ZALTEMEX_permisos("PS6", this.Session["TNSBD_Conexion"].ToString()))
            {
                treeView.Nodes[0].Nodes[14].Visible = false;
            }
            else{  treeView.Nodes[0].Nodes[14].Visible = true; }

            // Only the exact value "S" arms the browser's beforeunload confirmation; any other
            // value, or no value, leaves it off.
            if (this.Session["PSMNSABANDONARPAG"] != null && this.Session["PSMNSABANDONARPAG"].ToString() == "S")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> window.onbeforeunload = confirmasalir; function confirmasalir() { return '¿Desea Abandonar esta Página?'; } </script>", false);
            }

            // The header is refilled only on postbacks, from the cache entry "Datosp" plus the
            // patient id; with no id or no cached list the labels keep whatever they already
            // showed.
            if (IsPostBack)
            {
            

                if (IDusuario != null && IDusuario != "")
                {
                    ArrayList ListaDatos = (ArrayList)this.Cache["Datosp" + IDusuario];

                    if (ListaDatos != null && ListaDatos.Count > 0)
                    {
                        // Entries 0 to 4 are read as strings, in order, into the name, entity,
                        // age, marital-status and occupation labels; entry 5 holds the photo.
                        Master.LblUsuNombre.Text = (string)ListaDatos[0];
                        Master.LblUsuEntidad.Text = (string)ListaDatos[1];
                        Master.LblUsuEdad.Text = (string)ListaDatos[2];
                        Master.LblUsuEstCivil.Text = (string)ListaDatos[3];
                        Master.LblUsuOcupa.Text = (string)ListaDatos[4];
                        // Entry 5 drives both images together: null or an empty string clears
                        // them, and any other value is cast to byte[] and shown in both.
                        if (ListaDatos[5] != null)
                        {
                            if (ListaDatos[5].ToString() != "")
                            {
                                byte[] imagenbyte = (byte[])ListaDatos[5];
                                Master.ASPxBinaryImage1.ContentBytes = imagenbyte;
                                Master.ASPxBinaryImage2.ContentBytes = imagenbyte;

                            }
                            else
                            {
                                Master.ASPxBinaryImage1.ContentBytes = null;
                                Master.ASPxBinaryImage2.ContentBytes = null;
                            }
                        }
                        else
                        {
                            Master.ASPxBinaryImage1.ContentBytes = null;
                            Master.ASPxBinaryImage2.ContentBytes = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every guard or branch either shows an alert and stops, or redirects. A node name not
        /// matched below, and FORM_NOPOS when it is allowed, falls through to the generic lookup at
        /// the end.
        /// </summary>
        protected void treeView_NodeClick1(object source, DevExpress.Web.TreeViewNodeEventArgs e)
        {
            string url = "";
            // Stays "1" only for ODONTO; the other branches overwrite it with a looked-up id
            // before they build their URL.
            string vtipohc = "1";

            try
            {
                // First guard: without a selected patient no option opens, not even S01.
                if (IDusuario == null || IDusuario == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en atencion citas o pacientes.') </script>", false);
                    return;
                }
                if (e.Node.Name.ToString() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Vinculo no disponible.') </script>", false);
                }
                else if (TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]) == "")
                {
                    // Reached when ZALTEMEX_LeeVar returns an empty string for GHPROFDEF plus the
                    // current UserId; the user id is put into the alert text.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario " + Session["UserId"].ToString() + " no tiene relacionado ningun profesional. Por favor comuniquese con el administrador del sistema.') </script>", false);
                }
                else
                {
                    // Dispatch by node name. The comparisons are exact and case-sensitive, so a
                    // node whose Name differs in case or spelling skips these branches and goes to
                    // the generic lookup instead.
                    if (e.Node.Name.ToString() == "S01")
                    {
                        Response.Redirect("~/Pacientes.aspx");
                    }
                    else if (e.Node.Name.ToString() == "S04")
                    {
                        // S04, P01, ETAPA_CITO_CERV_UTERINA and HIS_01 pass only master=2 and the
                        // patient id, with no type id and no contract id.
                        Response.Redirect("~/Historia/HistoClinicaDetalle.aspx?master=2&&getid=" + IDusuario);
                    }
                    else if (e.Node.Name.ToString() == "P01")
                    {
                        Response.Redirect("~/Historia/HistoTrataQuimioDetalle.aspx?master=2&&getid=" + IDusuario);
                    }
                    else if (e.Node.Name.ToString() == "S03")
                    {
                        Response.Redirect("~/Historia/WFEpicrisis.aspx?getid=" + IDusuario + "&&codtipo=");
                        return;
                    }
                    else if (e.Node.Name.ToString() == "ODONTO")
                    {
                        // Uses the default vtipohc of "1" instead of a lookup. With IDusuario "25"
                        // and Contratoid "3", the target is
                        // WFOdontograma.aspx?vtipohc=1&&histoid=N&&master=2&&getid=25&&contaid=3.
                        Response.Redirect("~/Historia/WFOdontograma.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "AIEPI0A2MESES")
                    {
                        // The node name is passed with tipohistoclinica, codtipo and
                        // tipohistoclinicaid, and the returned value becomes vtipohc. histoid=N is
                        // sent to the target page along with the patient and contract ids.
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFAiepimenor2meses.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "AIEPI_RECIEN_NACIDOS")
                    {
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFAiepiReciennacidos.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "AIEPI_2_MESES_5_AÑOS")
                    {
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFAiepi2meses5anos.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "CITO_CERV_UTERINA")
                    {
                        // The same sex and age guards repeat, in the same order, for
                        // CITO_CERV_UTERINA, COL_01, the ECO_ nodes and CIT_01. Only a SEXO of
                        // exactly "M" is refused, so an empty value passes. EDAD must exceed 10,
                        // so 10 is refused and 11 is accepted.
                        if (TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "SEXO") == "M")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Femenino Para la Citologia.') </script>", false);
                            return;
                        }
                        // Convert.ToInt32 turns a null EDAD into 0, which is refused. A
                        // non-numeric value throws FormatException and ends in the generic alert
                        // of the catch block.
                        if (Convert.ToInt32(TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "EDAD")) <= 10)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Mayor a 10 años.') </script>", false);
                            return;
                        }

                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFCitologiaCervUte.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "ETAPA_CITO_CERV_UTERINA")
                    {
                        Response.Redirect("~/Historia/HistoCliDetCitologia.aspx?master=2&&getid=" + IDusuario);
                    }
                    else if (e.Node.Name.ToString() == "FORM_NOPOS")
                    {
                        // Only an "S" for CHKNOFORMENOPOS plus UserId blocks this option.
                        // Otherwise the branch does not return, and the code continues to the
                        // generic lookup below.
                        if (TNSBD.ZALTEMEX_LeeVar("CHKNOFORMENOPOS" + Session["UserId"]) == "S")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Tiene Permiso para Acceder a esta Opcion. Por favor comuniquese con el administrador del sistema.') </script>", false);
                            return;
                        }
                    }
                    else if (e.Node.Name.ToString() == "REFERENCIA")
                    {
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFReferencia.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "CONTRAREFERENCIA")
                    {
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                        Response.Redirect("~/Historia/WFContrareferencia.aspx?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "HIS_01")
                    {
                        Response.Redirect("~/Historia/HistoExamenes.aspx?master=2&&getid=" + IDusuario + "&&type=");
                    }
                    else if (e.Node.Name.ToString() == "VAC_01")
                    {
                        // Exam nodes look up their id in TIPOEXAMEN by CODIGO and pass it as
                        // vtipoex with examenid=N, unlike the history nodes, which use
                        // tipohistoclinica and vtipohc.
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "TIPOEXAMEN", "CODIGO", "TIPOEXAMENID");
                        Response.Redirect("~/Historia/WFExamenVacunacion.aspx?vtipoex=" + vtipohc + "&&examenid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "PAT_01")
                    {
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "TIPOEXAMEN", "CODIGO", "TIPOEXAMENID");
                        Response.Redirect("~/Historia/WFExamenPatologia.aspx?vtipoex=" + vtipohc + "&&examenid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "COL_01")
                    {
                        if (TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "SEXO") == "M")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Femenino Para la Colposcopia.') </script>", false);
                            return;
                        }
                        if (Convert.ToInt32(TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "EDAD")) <= 10)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Mayor a 10 años.') </script>", false);
                            return;
                        }
                        Response.Redirect("~/Historia/WFExamenColposcopia.aspx?examenid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "ECO_01" || e.Node.Name.ToString() == "ECO_02" || e.Node.Name.ToString() == "ECO_03" || e.Node.Name.ToString() == "ECO_04" || e.Node.Name.ToString() == "ECO_05" || e.Node.Name.ToString() == "ECO_06")
                    {
                        if (TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "SEXO") == "M")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Femenino Para la Ecografia.') </script>", false);
                            return;
                        }
                        if (Convert.ToInt32(TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "EDAD")) <= 10)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Mayor a 10 años.') </script>", false);
                            return;
                        }
                        vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "TIPOEXAMEN", "CODIGO", "TIPOEXAMENID");
                        Response.Redirect("~/Historia/WFExamenEcografia.aspx?vtipoex=" + vtipohc + "&&examenid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }
                    else if (e.Node.Name.ToString() == "CIT_01")
                    {
                        if (TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "SEXO") == "M")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Femenino Para la Citologia.') </script>", false);
                            return;
                        }
                        if (Convert.ToInt32(TNSBD.ZALTEMEX_Lockup(IDusuario, "USUAHOSP", "USUAHOSID", "EDAD")) <= 10)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar Un Paciente Mayor a 10 años.') </script>", false);
                            return;
                        }
                        Response.Redirect("~/Historia/WFExamenCitologia.aspx?examenid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                        return;
                    }

                    // Generic path: the node name is stored in Session["NombreMenu"], and
                    // Session["formula"] is cleared, before the redirect.
                    Session["NombreMenu"] = e.Node.Name.ToString();

                    vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "tipohistoclinicaid");
                    Session["formula"] = null;
                    // The enlace column names the page under ~/Historia; if it comes back empty,
                    // the click does nothing and shows no alert.
                    url = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "enlace");
                    if (url != "")
                    {
                        Response.Redirect("~/Historia/" + url + "?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the guards or lookups ends here with one generic alert, and no
                // exception details are shown.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Ocurrió un error al abrir la opción seleccionada. Por favor comuniquese con el administrador del sistema.') </script>", false);
            }
        }

        /// <summary>
        /// Reads and writes IdPaciente in Hidden1. If Get throws, the getter returns an empty
        /// string, and a key never set can give null, so callers test for both.
        /// </summary>
        public string IDusuario
        {
            set { this.Hidden1.Set("IdPaciente", value); }
            get
            {
                try
                {
                    return (string)this.Hidden1.Get("IdPaciente");
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern as IDusuario, for IdContrato. It is only appended as contaid and is never
        /// checked before a redirect.
        /// </summary>
        public string Contratoid
        {
            set { this.Hidden1.Set("IdContrato", value); }
            get
            {
                try
                {
                    return (string)this.Hidden1.Get("IdContrato");
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Casts the parent master to RootMaster; the cast throws InvalidCastException if this
        /// master sits inside any other master type.
        /// </summary>
        public RootMaster Master
        {

            get
            {
                return (RootMaster)base.Master;
            }
        }
    }
}
