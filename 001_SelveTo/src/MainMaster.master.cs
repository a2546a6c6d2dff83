/*
 * Provides the patient-side master page: a navigation tree whose clicks open clinical record
 * forms, plus a header filled from a per-patient cache. Page_Load reads the cached list under
 * "Datosp" plus the patient id, rebuilding it through UsuaHosp.DatosUsuaHosp on a miss. It copies
 * the list's fields to labels and images on RootMaster, restores the tree selection saved in
 * Session["NombreMenu"], and hides unnamed nodes. treeView_NodeClick runs a chain of guards, each
 * of which either shows a browser alert and returns or lets the next one run. The chain ends in a
 * redirect built from the patient, contract and appointment ids kept in the hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DevExpress.Web;
using ClassLibraryZALTEMEX;
using System.Collections;
using System.Web.Caching;

namespace SelveTo
{
    public partial class MainMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The header is refreshed only on postbacks, and only when a patient id is held.
            if (this.IsPostBack)
            {
                if (IDusuario != null && IDusuario!="")
                {
                    // The key matches the one written by UsuaHosp.DatosUsuaHosp. Page.Cache and
                    // HttpRuntime.Cache are the same application cache, so entries expire after
                    // five minutes without access.
                    ArrayList ListDatos = (ArrayList)Cache["Datosp" + IDusuario];

                    string vUsuNombre, vEntidad, vEdad, vEstCivil, vOcupa;
                    byte[] Archivo;

                    // The slots are fixed by DatosUsuaHosp: 0 name, 1 entity, 2 age, 3 civil
                    // status, 4 occupation, 5 photo bytes.
                    if (ListDatos != null && ListDatos.Count > 0)
                    {
                        vUsuNombre = ListDatos[0].ToString();
                        vEntidad = ListDatos[1].ToString();
                        vEdad = ListDatos[2].ToString();
                        vEstCivil = ListDatos[3].ToString();
                        vOcupa = ListDatos[4].ToString();

                        Master.LblUsuNombre.Text = vUsuNombre;
                        Master.LblUsuEntidad.Text = vEntidad;
                        Master.LblUsuEdad.Text = vEdad;
                        Master.LblUsuEstCivil.Text = vEstCivil;
                        Master.LblUsuOcupa.Text = vOcupa;

                        // When slot 5 holds the photo, both binary images on the outer master show
                        // it; otherwise both are cleared.
                        if (ListDatos[5].ToString() != null && ListDatos[5].ToString() != "")
                        {
                            Archivo = (byte[])ListDatos[5];
                            ((SelveTo.RootMaster)this.Master).ASPxBinaryImage1.ContentBytes = Archivo;
                            ((SelveTo.RootMaster)this.Master).ASPxBinaryImage2.ContentBytes = Archivo;
                        }
                        else
                        {
                            ((SelveTo.RootMaster)this.Master).ASPxBinaryImage1.ContentBytes = null;
                            ((SelveTo.RootMaster)this.Master).ASPxBinaryImage2.ContentBytes = null;
                        }
                    }
                    else
                    {
                        // On a cache miss, a bare UsuaHosp instance is used only for
                        // DatosUsuaHosp, which queries the patient and inserts the list. The cache
                        // is therefore read again afterwards.
                        UsuaHosp vDatosMenu = new UsuaHosp();

                        vDatosMenu.DatosUsuaHosp(IDusuario, false);


                        //Leer de nuevo
                        ListDatos = (ArrayList)Cache["Datosp" + IDusuario];

                        if (ListDatos != null && ListDatos.Count > 0)
                        {
                            vUsuNombre = ListDatos[0].ToString();
                            vEntidad = ListDatos[1].ToString();
                            vEdad = ListDatos[2].ToString();
                            vEstCivil = ListDatos[3].ToString();
                            vOcupa = ListDatos[4].ToString();

                            Master.LblUsuNombre.Text = vUsuNombre;
                            Master.LblUsuEntidad.Text = vEntidad;
                            Master.LblUsuEdad.Text = vEdad;
                            Master.LblUsuEstCivil.Text = vEstCivil;
                            Master.LblUsuOcupa.Text = vOcupa;

                            if (ListDatos[5].ToString() != null && ListDatos[5].ToString() != "")
                            {
                                Archivo = (byte[])ListDatos[5];
                                ((SelveTo.RootMaster)this.Master).ASPxBinaryImage1.ContentBytes = Archivo;
                                ((SelveTo.RootMaster)this.Master).ASPxBinaryImage2.ContentBytes = Archivo;
                            }
                            else
                            {
                                ((SelveTo.RootMaster)this.Master).ASPxBinaryImage1.ContentBytes = null;
                                ((SelveTo.RootMaster)this.Master).ASPxBinaryImage2.ContentBytes = null;
                            }
                        }
                    }

                }


            }

            // Reselects the node clicked last. If its name is no longer found, the exception is
            // caught and its text is stored in Session["ErrorTNSBD"] instead of failing the page.
            if (this.Session["NombreMenu"] != null)
            {
                try
                {
                    treeView.SelectedNode = treeView.Nodes.FindByName(this.Session["NombreMenu"].ToString());
                    if (treeView.Nodes.FindByName(this.Session["NombreMenu"].ToString()).Parent != null)
                    {
                        // The parent is found again by its text and expanded, so the selected
                        // child is visible.
                        treeView.Nodes.FindByText(treeView.Nodes.FindByName(this.Session["NombreMenu"].ToString()).Parent.ToString()).Expanded = true;
                    }
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("Mensaje:{0} ", ex.ToString());
                }

            }

            // Runs on every request, postback or not, so unnamed nodes never show.
            habilitar_nodo(treeView.Nodes);
        }
        

        /// <summary>
        /// Walks the tree depth first and hides each node whose Name is empty; children are still
        /// visited under a hidden node.
        /// </summary>
        private void habilitar_nodo(TreeViewNodeCollection pTreeview)
        {
            foreach (TreeViewNode NodoT in pTreeview)
            {
                if (NodoT.Name.ToString() == "")
                {
                    NodoT.Visible = false;
                }
                
                habilitar_nodo(NodoT.Nodes);
            }
        
        }
       
        /// <summary>
        /// The guards run in order: a patient must be held, the node must have a name, and the
        /// user's GHPROFDEF variable must be non-empty. Response.Redirect(string) ends the
        /// response, so code after a redirect does not run.
        /// </summary>
        protected void treeView_NodeClick(object source, TreeViewNodeEventArgs e)
        {
            string Enlace = "";
            string vtipohc = "1";

            if (IDusuario == null || IDusuario == "")
            {
                // Alerts are registered as startup scripts, so they show once the postback
                // response loads.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No ha seleccionado ningún paciente por favor hacerlo en atencion citas o pacientes.') </script>", false);
                return;
            }

            if (e.Node.Name.ToString() == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Vinculo no disponible.') </script>", false);               
                return;
            }
            if(TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]) == "")
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario " + Session["UserId"].ToString() + " no tiene relacionado ningun profesional. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }

                        
            // S04, V38 and S03 go to fixed pages and skip every later check, including the type
            // checks below.
            if (e.Node.Name.ToString() == "S04")
            {

                // Passes the patient, contract and appointment ids as getid, contaid and citaid,
                // the same parameter names the other redirects use.
                Response.Redirect("~/ReporteEpicriTotal/HistoClinicaDetalle.aspx?master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);                
            }
            else
            {
                if (e.Node.Name.ToString() == "V38")
                {
                    Response.Redirect("~/WFImagenes.aspx");      
             
                }
                else
                {
                    if (e.Node.Name.ToString() == "S03")
                {
                    // S03 passes an empty codtipo and no appointment id.
                    Response.Redirect("~/Historia/WFEpicrisis.aspx?getid=" + IDusuario + "&&contaid=" + Contratoid + "&&codtipo=");
                }
                else
                {
                    // Without a contract id, the click continues only when the PSPERMHISTXPACIEN
                    // variable is "S".
                    if (Contratoid == "" || Contratoid==null)
                    {
                        if (TNSBD.ZALTEMEX_LeeVar("PSPERMHISTXPACIEN")!="S")
                        {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar una Cita para Registrar una Historia.') </script>", false);
                        return;
                        }
                        
                    }

                    if (e.Node.Name.ToString() == "HISTO_INICIAL")
                    {
                        // Blocks a second HISTO_INICIAL record. The count of this patient's
                        // records of that type is converted to Int16, and any value above zero
                        // stops here. Quotes in the id are doubled for the SQL literal.
                        if (Convert.ToInt16(TNSBD.ZALTEMEX_QValor("SELECT COUNT(HISTORIAID) CANTIDAD FROM HISTOCLINICA HC INNER JOIN TIPOHISTOCLINICA TH ON(HC.TIPOHISTOCLINICAID=TH.TIPOHISTOCLINICAID) WHERE TH.CODTIPO='HISTO_INICIAL' AND  HC.USUAHOSID='" + IDusuario.Replace("'", "''") + "'")) > 0)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Este Usuario ya Tiene un Historia Inicial de Cardiologia. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.') </script>", false);
                            return;
                        }
                    }
                     
                    else  
                    {
                       if (e.Node.Name.ToString() == "RADIO1")
                        {
                        // Opens the latest RADIO223 record of TIPO 1 when one exists; otherwise it
                        // asks for a new one with histoid=N. At this point vtipohc is still "1".
                        // For example, a highest id of 57 and link X give
                        // ~/Historia/X?vtipohc=1&&histoid=57&&... With an empty link no redirect
                        // happens and the method continues below.
                        string IdHistoClinica = TNSBD.ZALTEMEX_QValor("SELECT MAX(RADIO223ID) FROM RADIO223 WHERE TIPO='1' AND USUAHOSID='" + IDusuario.Replace("'", "''") + "'");
                        // The node's link comes from tipohistoclinica.enlace, matched on codtipo.
                        Enlace = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "enlace");

                            if (IdHistoClinica != "")
                            {
                                if (Enlace != "")
                                {
                                    Response.Redirect("~/Historia/" + Enlace + "?vtipohc=" + vtipohc + "&&histoid=" + IdHistoClinica + "&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);
                                }
                            }
                            else
                            {
                                if (Enlace != "")
                                {
                                    Response.Redirect("~/Historia/" + Enlace + "?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);
                                }
                            }
                        
                        }
                        else
                        {
                            if (e.Node.Name.ToString() == "RADIO2")
                            {
                                // Works the same as the RADIO1 branch, but for TIPO 2.
                                string IdHistoClinica = TNSBD.ZALTEMEX_QValor("SELECT MAX(RADIO223ID) FROM RADIO223 WHERE TIPO='2' AND USUAHOSID='" + IDusuario.Replace("'", "''") + "'");
                                Enlace = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "enlace");

                                if (IdHistoClinica != "")
                                {
                                    if (Enlace != "")
                                    {
                                        Response.Redirect("~/Historia/" + Enlace + "?vtipohc=" + vtipohc + "&&histoid=" + IdHistoClinica + "&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);
                                    }
                                }
                                else
                                {
                                    if (Enlace != "")
                                    {
                                        Response.Redirect("~/Historia/" + Enlace + "?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            }
            // Saved before the type checks, so Page_Load reselects this node even when a check
            // below returns.
            this.Session["NombreMenu"] = e.Node.Name.ToString();


         
           


            // From here on, vtipohc is the node's tipohistoclinicaid, looked up by its code, and
            // it replaces the "1" used above.
            vtipohc = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo","tipohistoclinicaid");

            if (vtipohc == "132")
            {
                    // Type 132 needs an appointment id, which is also copied to Session["IdCita"].
                    if (IDCita == "" || IDCita == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar una Cita para Registrar un Consentimiento Informado.') </script>", false);
                    return;
                }
                    else
                    {
                    Session["IdCita"] = IDCita;
                    }

            }
            else
            {
                if (vtipohc == "130")
                {
                    int vEdadNum;
                    // Type 130 needs an age of 15 or more. A failed TryParse leaves 0, so an
                    // unreadable age blocks this type.
                    int.TryParse(TNSBD.ZALTEMEX_Lockup(IDusuario, "usuahosp", "usuahosid", "edad"), out vEdadNum);
                    if (vEdadNum < 15)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Este Usuario es menor de 15 años. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.') </script>", false);
                        return;
                    }
                     
                }
                else
                {
                    if (vtipohc == "137")
                    {
                        int vEdadNum;
                        // Type 137 needs an age of 14 or less. Here an unreadable age parses to 0
                        // and passes; for example, age 14 passes and 15 is blocked.
                        int.TryParse(TNSBD.ZALTEMEX_Lockup(IDusuario, "usuahosp", "usuahosid", "edad"), out vEdadNum);
                        if (vEdadNum > 14)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Este Usuario es mayor de 14 años. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.') </script>", false);
                            return;
                        }

                    }
                }
            }

            // Session["formula"] is cleared before a new record is opened with histoid=N. If the
            // type has no link, nothing happens and the page stays.
            Session["formula"] = null;
            Enlace = TNSBD.ZALTEMEX_Lockup(e.Node.Name.ToString(), "tipohistoclinica", "codtipo", "enlace");
            if (Enlace != "")
            {
                Response.Redirect("~/Historia/" + Enlace + "?vtipohc=" + vtipohc + "&&histoid=N&&master=2&&getid=" + IDusuario + "&&contaid=" + Contratoid + "&&citaid=" + IDCita);
            }
        }
        /// <summary>
        /// These are the same hidden-field accessors as the Edita master: a failed read or cast
        /// gives an empty string, and a stored null gives null.
        /// </summary>
        public string IDusuario
        {
            get
            {
                try
                {
                    return (string)Hidden1["IdPaciente"];
                }
                catch
                {
                    return "";
                }

            }
            set
            {
                Hidden1["IdPaciente"] = value;
            }
        }

        public string Contratoid
        {
            get
            {
                try
                {
                    return (string)Hidden1["IdContrato"];
                }
                catch
                {
                    return "";
                }

            }
            set
            {
                Hidden1["IdContrato"] = value;
            }
        }

        public string IDCita
        {
            get
            {
                try
                {
                    return (string)Hidden1["IdCita"];
                }
                catch
                {
                    return "";
                }

            }
            set
            {
                Hidden1["IdCita"] = value;
            }
        }
        /// <summary>
        /// Hides Page.Master behind a RootMaster-typed view; the cast throws InvalidCastException
        /// if the outer master is of another type.
        /// </summary>
        public new RootMaster Master
        {
            get { return (RootMaster)base.Master; }
        }


    }
}
