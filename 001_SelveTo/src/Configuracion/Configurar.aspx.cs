/*
 * Loads stored portal preferences into the form on the first request and writes them back when the
 * save button is pressed, then reloads the page so the saved values and theme take effect. Each
 * checkbox maps to one key that holds "S" or "N". The spin edit and report combo store their raw
 * values. Loading and saving share a two-character suffix cut from Session["AnoEmpresa"], which
 * picks the counter key and is appended to the counter's stored value. The logo upload runs
 * separately through the upload control's callback and always overwrites one fixed image file.
 */
using System;
using System.Web;
using System.IO;
using ClassLibraryZALTEMEX;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using DevExpress.Web;

namespace SelveTo.Configuracion
{
    public partial class WebConfigurar : System.Web.UI.Page
    {
        /// <summary>
        /// Virtual folder that MapPath resolves when the file is saved; the logo is written inside
        /// it.
        /// </summary>
        const string UploadDirectory = "~/Content/Images/";

        /// <summary>
        /// Fixed target name, so each upload replaces the previous logo whatever the uploaded file
        /// was called.
        /// </summary>
        const string ThumbnailFileName = "Logo.jpg";
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // Runs in PreInit, the only stage at which ASP.NET lets a page's Theme be assigned.
            TNSBD.ZALTEMEX_FijarTema();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls are filled only on the first GET, so on postback the posted values survive
            // and btnGrabar_Click saves what the user edited.
            if (!IsPostBack)
            {
                // Verificar si existe la session enviada desde el login 
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal Norvia - Configurar";

                // Flag Para Mensaje de Advertencia al Abandonar la Pagina
                if (TNSBD.ZALTEMEX_LeeVar("PSMSNABANDONARPAG") == "S") { ChkMsnAbandono.Checked = true; }
                else { ChkMsnAbandono.Checked = false; }

                // Any stored value other than exactly "S", including an empty one, leaves the box
                // unchecked.
                if (TNSBD.ZALTEMEX_LeeVar("PSSUGERIRANTECED") == "S") { MuestraAntecedentes.Checked = true; }
                else { MuestraAntecedentes.Checked = false; }

                if (TNSBD.ZALTEMEX_LeeVar("PSMOSTRARRIP") == "S") { MostrarRip.Checked = true; }
                else { MostrarRip.Checked = false; }

                if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPFIRMAPROF") == "S") { ChkNoImpFirma.Checked = true; }
                else { ChkNoImpFirma.Checked = false; }

                if (TNSBD.ZALTEMEX_LeeVar("PSIMPFIRMAPROFCENT") == "S") { ChkFirmaCentrada.Checked = true; }
                else { ChkFirmaCentrada.Checked = false; }

                if (TNSBD.ZALTEMEX_LeeVar("PSIMPREGCEDPROFULT") == "S") { ChkImpCedRegUlt.Checked = true; }
                else { ChkImpCedRegUlt.Checked = false; }
                
                if (TNSBD.ZALTEMEX_LeeVar("PSNOIMPTITULO") == "S") { chknoimptitulo.Checked = true; }
                else { chknoimptitulo.Checked = false; }

                if (TNSBD.ZALTEMEX_LeeVar("PSSOLOIMPPLANT") == "S") { ChkSoloImpPlant.Checked = true; }
                else { ChkSoloImpPlant.Checked = false; }

                //Parámetro para seleccionar todos los rip en la pestaña de evolucion
                if (TNSBD.ZALTEMEX_LeeVar("EVOLALLRIP") == "S") { ChkSelAllRipEvol.Checked = true; }
                else { ChkSelAllRipEvol.Checked = false; }

                // Shown as stored text, and the save handler writes the spin edit's text back
                // unchanged.
                TamanoArchivos.Text = TNSBD.ZALTEMEX_LeeVar("PSTAMANOARCHIVOSS");

                // Cargando el control dentro de la pagina
                tiporeporte.Value = TNSBD.ZALTEMEX_LeeVar("PSTIPOREPORTE");
                
                // Leyendo el excitomovhis de la sucursal seleccionada
                string anoacc;
                // Requires AnoEmpresa in session with at least four characters. Substring(2, 2)
                // takes the third and fourth, so "1234" gives "34" and the key read is
                // "GCONSECEXCIT34".
                string clave = Session["AnoEmpresa"].ToString();
                clave = clave.Substring(2, 2);
                anoacc = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCIT" + clave);
                ConsecCitolo.Text = anoacc;
                // The first visit for this suffix seeds the key with "00000-34". The value is then
                // read again so the box shows the seeded counter.
                if (ConsecCitolo.Text == "")
                {
                    TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCIT" + clave, "00000-" + clave);
                }

                // Quitar el año del excitomovhis...
                anoacc = TNSBD.ZALTEMEX_LeeVar("GCONSECEXCIT" + clave);
                // Drops the last three characters, the "-" and the two-character suffix, so
                // "00000-34" displays as "00000". Values shorter than three characters are shown
                // unchanged.
                if (anoacc.Length >= 3) { anoacc = anoacc.Substring(0, anoacc.Length - 3); }
                ConsecCitolo.Text = anoacc;
            }
        }
        /// <summary>
        /// Writes every setting on each save, so boxes the user never touched are stored as "N" and
        /// the counter is overwritten with whatever the text box holds.
        /// </summary>
        protected void btnGrabar_Click(object sender, System.EventArgs e)
        {
            
            // Verificar la session antes de grabar cualquier valor
            if (Session["AnoEmpresa"] == null)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
            }

            //Colocado aquí para que lo lea despues del initializatheme
            TNSBD.ZALTEMEX_GrabarTema(CmbBoxtemas.SelectedItem.Value.ToString());
           
            // Flag Para Mensaje de Advertencia al Abandonar la Pagina
            if (ChkMsnAbandono.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSMSNABANDONARPAG", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSMSNABANDONARPAG", "N"); }
            if (MuestraAntecedentes.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSSUGERIRANTECED", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSSUGERIRANTECED", "N"); }
            if (MostrarRip.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSMOSTRARRIP", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSMOSTRARRIP", "N"); }
            if (ChkNoImpFirma.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSNOIMPFIRMAPROF", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSNOIMPFIRMAPROF", "N"); }
            if (ChkFirmaCentrada.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSIMPFIRMAPROFCENT", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSIMPFIRMAPROFCENT", "N"); }
            if (ChkImpCedRegUlt.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSIMPREGCEDPROFULT", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSIMPREGCEDPROFULT", "N"); }
            if (chknoimptitulo.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSNOIMPTITULO", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSNOIMPTITULO", "N"); }
            if (ChkSoloImpPlant.Checked) { TNSBD.ZALTEMEX_GrabaVar("PSSOLOIMPPLANT", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSSOLOIMPPLANT", "N"); }
            if (ChkSelAllRipEvol.Checked) { TNSBD.ZALTEMEX_GrabaVar("EVOLALLRIP", "S"); }
            else { TNSBD.ZALTEMEX_GrabaVar("EVOLALLRIP", "N"); }
            // Stored as the spin edit's text, with no range check here.
            TNSBD.ZALTEMEX_GrabaVar("PSTAMANOARCHIVOSS", TamanoArchivos.Text);

            // Grabar variable del control
            if (tiporeporte.Value != null) { TNSBD.ZALTEMEX_GrabaVar("PSTIPOREPORTE", tiporeporte.Value.ToString()); }
            else { TNSBD.ZALTEMEX_GrabaVar("PSTIPOREPORTE", ""); }


            // Grabando el excitomovhis en la sucursal seleccionada
            string clave = Session["AnoEmpresa"].ToString();
            clave = clave.Substring(2, 2);
            // Re-appends "-" and the suffix that was stripped on load, so "00123" with suffix "34"
            // is stored as "00123-34". The text is not checked to be a number.
            TNSBD.ZALTEMEX_GrabaVar("GCONSECEXCIT" + clave, ConsecCitolo.Text + "-" + clave);
            // Reloads as a fresh GET with endResponse true, so PreInit applies the saved theme and
            // Page_Load reads back the stored values.
            Response.Redirect(Request.Url.ToString(), true);
        }
        protected void RutaLogoEmp_FileUploadComplete(object sender, DevExpress.Web.FileUploadCompleteEventArgs e)
        {
            // The returned string goes back to the client upload control: the logo file name on
            // success, or empty when the file fails validation.
            e.CallbackData = SavePostedFile(e.UploadedFile);
        }
        string SavePostedFile(UploadedFile uploadedFile)
        {
            // An invalid upload is not written, so the current logo stays in place.
            if (!uploadedFile.IsValid)
                return string.Empty;
            string fileName = Path.Combine(MapPath(UploadDirectory), ThumbnailFileName);
            uploadedFile.SaveAs(fileName);
            return ThumbnailFileName;
        }


    }
}
