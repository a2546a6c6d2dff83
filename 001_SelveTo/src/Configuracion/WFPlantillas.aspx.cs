/*
 * Maintains named form templates stored in PLANTILLASPORTAL rows whose TIPOMODULO is 'PS'. On a
 * postback, Page_Load copies the selected id, its index, the name, the HTML layout and the group
 * into fields before any click handler runs, so saving and deleting work from that copy. Saving
 * inserts a new row when no PS template has the typed name, and otherwise updates the row selected
 * in the combo. Deleting removes the selected row and reloads the inputs from a neighbouring
 * entry. A static web method returns one template as JSON for client script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Services;
using DevExpress.Web;
using ClassLibraryZALTEMEX;
using System.Web.Script.Serialization;

namespace SelveTo.Configuracion
{
    public partial class WFPlantillas : System.Web.UI.Page
    {
        /// <summary>
        /// On the first load these keep their defaults, so vPlantillaID and vGrupoPlantilla stay
        /// null.
        /// </summary>
        string vNombrePlantilla = "";
        string vPlantillaID;
        string vContenidoPlantilla = "";
        string vGrupoPlantilla;

        /// <summary>
        /// Index of the combo entry as it was before the click handlers ran. The delete handler
        /// uses it to choose which entry to select afterwards.
        /// </summary>
        int item;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal Salud - Crear Plantillas";
            }
            else
            {
                try
                {
                    // SelectedItem is null when nothing is chosen. The empty catch then leaves
                    // vPlantillaID null instead of failing the postback.
                    vPlantillaID = IdPlantilla.SelectedItem.Value.ToString();
                }
                catch
                { }
                item = IdPlantilla.SelectedIndex;
                vNombrePlantilla = Nombre.Text;
                vContenidoPlantilla = FormPlantilla.Html.ToString();
                vGrupoPlantilla = Grupo.Text;
            }
            // Set on every request so that each DataBind on the combo can query the session
            // database.
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, for example it's
        /// becomes it''s. A null input returns null, and string concatenation turns that into empty
        /// text.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Parses the value as Int64 and writes it back in the invariant culture, so " 007 "
        /// becomes "7". Non-numeric text throws FormatException, and null gives "0".
        /// </summary>
        private static string SqlEntero(string valor)
        {
            return Convert.ToInt64(valor, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        protected void BtnEliminar_Click(object sender, EventArgs e)
        {
            if (IdPlantilla.SelectedItem == null)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Seleccionar una Plantilla.') </script>", false);
            }
            else
            {
                // A result of -1 from ZALTEMEX_QComando is treated as failure, and every other result
                // is reported as success.
                if (TNSBD.ZALTEMEX_QComando("DELETE FROM PLANTILLASPORTAL  WHERE TIPOMODULO='PS' AND PLANILLAID=" + SqlEntero(IdPlantilla.SelectedItem.Value.ToString())) == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se pudo Eliminar la Plantilla.') </script>", false);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Plantilla Eliminada.') </script>", false);
                }
                IdPlantilla.DataBind();
                // Selects the entry before the deleted one, so index 3 becomes 2. A deleted first
                // entry leaves index 0 selected.
                IdPlantilla.SelectedIndex = item > 0 ? item - 1 : 0;
                // If the list is empty after the delete, the name, group and editor keep what they
                // showed before.
                if (IdPlantilla.SelectedItem != null)
                {
                    Nombre.Text = (TNSBD.ZALTEMEX_Lockup(IdPlantilla.SelectedItem.Value.ToString(), "PLANTILLASPORTAL", "PLANILLAID", "NOMPLANTILLA"));
                    Grupo.Text = (TNSBD.ZALTEMEX_Lockup(IdPlantilla.SelectedItem.Value.ToString(), "PLANTILLASPORTAL", "PLANILLAID", "GRUPOPLANTILLA"));
                    FormPlantilla.Html = (TNSBD.ZALTEMEX_Lockup(IdPlantilla.SelectedItem.Value.ToString(), "PLANTILLASPORTAL", "PLANILLAID", "LAYOUT"));
                }
            }
        }

        /// <summary>
        /// Being static, the method cannot read page controls. It returns a one-element JSON array
        /// with vnombre, vgrupo and vlayout. A non-numeric id throws before any lookup, and each
        /// field is fetched by its own lookup.
        /// </summary>
        [WebMethod]
        public static string GetDatosPlantilla(string planillaid)
        {
            List<Plantilla> vPlantilla = new List<Plantilla>();
            vPlantilla.Clear();
            Plantilla PlantillaItem = new Plantilla();
            planillaid = SqlEntero(planillaid);

            PlantillaItem.vnombre = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "NOMPLANTILLA");
            PlantillaItem.vgrupo = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "GRUPOPLANTILLA");
            PlantillaItem.vlayout = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "LAYOUT");

            vPlantilla.Add(PlantillaItem);

            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(vPlantilla);
        }

        protected void BtnGuardar_Click(object sender, EventArgs e)
        {
            string vSerPlanillaID = "0";
            // An empty result means no PS template has this name. The name comes from the copy
            // taken in Page_Load.
            if (TNSBD.ZALTEMEX_QValor("Select nomplantilla from PLANTILLASPORTAL where NOMPLANTILLA='" + SqlTexto(vNombrePlantilla) + "' and TIPOMODULO='PS'") == "")
            {
                if (TNSBD.ZALTEMEX_QComando("INSERT INTO PLANTILLASPORTAL (NOMPLANTILLA,LAYOUT,TIPOMODULO,GRUPOPLANTILLA) VALUES('" + SqlTexto(vNombrePlantilla) + "','" + SqlTexto(vContenidoPlantilla) + "','PS','" + SqlTexto(vGrupoPlantilla) + "')") == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se pudo insertar.') </script>", false);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Plantilla Guardada con Exito') </script>", false);
                    // The new row's id is taken as the highest PLANILLAID in the table.
                    vSerPlanillaID = TNSBD.ZALTEMEX_QValor("SELECT MAX(PLANILLAID) FROM PLANTILLASPORTAL");
                }
            }
            else
            {
                // The alert is registered before the update runs. The update targets the id
                // selected in the combo, so with no selection SelectedItem.Value throws.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "PlantillaExiste", "<script type='text/javascript'> alert('Plantilla ya existe se reemplazara.') </script>", false);
                if (TNSBD.ZALTEMEX_QComando("UPDATE PLANTILLASPORTAL  SET NOMPLANTILLA='" + SqlTexto(vNombrePlantilla) + "',LAYOUT='" + SqlTexto(vContenidoPlantilla) + "',GRUPOPLANTILLA='" + SqlTexto(vGrupoPlantilla) + "' WHERE TIPOMODULO='PS' AND PLANILLAID=" + SqlEntero(IdPlantilla.SelectedItem.Value.ToString())) == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se pudo actualizar.') </script>", false);
                }
                // vSerPlanillaID stays "0" when the insert fails.
                vSerPlanillaID = IdPlantilla.SelectedItem.Value.ToString();
            }
            FormPlantilla.Html = vContenidoPlantilla;
            Nombre.Text = vNombrePlantilla;
            IdPlantilla.DataBind();
            // The stored id is converted to int and used as the combo index, so "0" selects the
            // first entry.
            IdPlantilla.SelectedIndex = Convert.ToInt32(vSerPlanillaID); 
        }
    }

    /// <summary>
    /// Carries one template for JavaScriptSerializer. The property names become the JSON keys that
    /// client script reads.
    /// </summary>
    public class Plantilla
    {
        public string vnombre { get; set; }
        public string vgrupo { get; set; }
        public string vlayout { get; set; }
    }
}
