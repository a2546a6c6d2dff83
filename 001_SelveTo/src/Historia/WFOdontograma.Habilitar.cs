/*
 * Enables the dental chart's tooth-surface buttons, loads the chart records for the current
 * clinical record into the FBOdonto data source, and reloads the teeth whenever one of those
 * buttons is pressed. The buttons are named B, then a two-digit tooth number, then a surface
 * (Distal, Mesial, Oclusal, Palatino, Vestibular). HabilitarOdontograma only switches them on.
 * ActualizarGrid reads the session connection string and the VHistoriaid value, so both must be
 * set before it is called. Boton_Click is the shared click handler: it calls CargarDientes and
 * then refreshes the UPOdontograma update panel so the redrawn teeth reach the browser.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Odbc;

using DevExpress.Web.Data;


using FirebirdSql.Data.FirebirdClient;
using System.Web.Configuration;
using System.Security.Cryptography;

using ClassLibraryZALTEMEX;
using DevExpress.DataAccess.Sql;
using System.Web.Services;



namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
        #region [ Habilitar Odontograma ]
        /// <summary>
        /// Sets Enabled to true on all five surface buttons of all 52 teeth: 32 permanent and 20
        /// primary, making 260 assignments. It never sets a button to false, so calling it more
        /// than once changes nothing. A surface button with no line here keeps whatever Enabled
        /// value it already has.
        /// </summary>
        public void HabilitarOdontograma()
        {          
            // Upper permanent teeth come first, in chart order: 18 down to 11, then 21 up to 28.
            // For example, B18Distal is the distal surface of tooth 18 and B21Vestibular is the
            // vestibular surface of tooth 21.
            B18Distal.Enabled = true;
            B18Mesial.Enabled = true;
            B18Oclusal.Enabled = true;
            B18Palatino.Enabled = true;
            B18Vestibular.Enabled = true;
            B17Distal.Enabled = true;
            B17Mesial.Enabled = true;
            B17Oclusal.Enabled = true;
            B17Palatino.Enabled = true;
            B17Vestibular.Enabled = true;
            B16Distal.Enabled = true;
            B16Mesial.Enabled = true;
            B16Oclusal.Enabled = true;
            B16Palatino.Enabled = true;
            B16Vestibular.Enabled = true;
            B15Distal.Enabled = true;
            B15Mesial.Enabled = true;
            B15Oclusal.Enabled = true;
            B15Palatino.Enabled = true;
            B15Vestibular.Enabled = true;
            B14Distal.Enabled = true;
            B14Mesial.Enabled = true;
            B14Oclusal.Enabled = true;
            B14Palatino.Enabled = true;
            B14Vestibular.Enabled = true;
            B13Distal.Enabled = true;
            B13Mesial.Enabled = true;
            B13Oclusal.Enabled = true;
            B13Palatino.Enabled = true;
            B13Vestibular.Enabled = true;
            B12Distal.Enabled = true;
            B12Mesial.Enabled = true;
            B12Oclusal.Enabled = true;
            B12Palatino.Enabled = true;
            B12Vestibular.Enabled = true;
            B11Distal.Enabled = true;
            B11Mesial.Enabled = true;
            B11Oclusal.Enabled = true;
            B11Palatino.Enabled = true;
            B11Vestibular.Enabled = true;
            B21Distal.Enabled = true;
            B21Mesial.Enabled = true;
            B21Oclusal.Enabled = true;
            B21Palatino.Enabled = true;
            B21Vestibular.Enabled = true;
            B22Distal.Enabled = true;
            B22Mesial.Enabled = true;
            B22Oclusal.Enabled = true;
            B22Palatino.Enabled = true;
            B22Vestibular.Enabled = true;
            B23Distal.Enabled = true;
            B23Mesial.Enabled = true;
            B23Oclusal.Enabled = true;
            B23Palatino.Enabled = true;
            B23Vestibular.Enabled = true;
            B24Distal.Enabled = true;
            B24Mesial.Enabled = true;
            B24Oclusal.Enabled = true;
            B24Palatino.Enabled = true;
            B24Vestibular.Enabled = true;
            B25Distal.Enabled = true;
            B25Mesial.Enabled = true;
            B25Oclusal.Enabled = true;
            B25Palatino.Enabled = true;
            B25Vestibular.Enabled = true;
            B26Distal.Enabled = true;
            B26Mesial.Enabled = true;
            B26Oclusal.Enabled = true;
            B26Palatino.Enabled = true;
            B26Vestibular.Enabled = true;
            B27Distal.Enabled = true;
            B27Mesial.Enabled = true;
            B27Oclusal.Enabled = true;
            B27Palatino.Enabled = true;
            B27Vestibular.Enabled = true;
            B28Distal.Enabled = true;
            B28Mesial.Enabled = true;
            B28Oclusal.Enabled = true;
            B28Palatino.Enabled = true;
            B28Vestibular.Enabled = true;
            // Upper primary teeth, numbered 55 down to 51 and then 61 up to 65, use the same five
            // surface suffixes as the permanent teeth.
            B55Distal.Enabled = true;
            B55Mesial.Enabled = true;
            B55Oclusal.Enabled = true;
            B55Palatino.Enabled = true;
            B55Vestibular.Enabled = true;
            B54Distal.Enabled = true;
            B54Mesial.Enabled = true;
            B54Oclusal.Enabled = true;
            B54Palatino.Enabled = true;
            B54Vestibular.Enabled = true;
            B53Distal.Enabled = true;
            B53Mesial.Enabled = true;
            B53Oclusal.Enabled = true;
            B53Palatino.Enabled = true;
            B53Vestibular.Enabled = true;
            B52Distal.Enabled = true;
            B52Mesial.Enabled = true;
            B52Oclusal.Enabled = true;
            B52Palatino.Enabled = true;
            B52Vestibular.Enabled = true;
            B51Distal.Enabled = true;
            B51Mesial.Enabled = true;
            B51Oclusal.Enabled = true;
            B51Palatino.Enabled = true;
            B51Vestibular.Enabled = true;
            B61Distal.Enabled = true;
            B61Mesial.Enabled = true;
            B61Oclusal.Enabled = true;
            B61Palatino.Enabled = true;
            B61Vestibular.Enabled = true;
            B62Distal.Enabled = true;
            B62Mesial.Enabled = true;
            B62Oclusal.Enabled = true;
            B62Palatino.Enabled = true;
            B62Vestibular.Enabled = true;
            B63Distal.Enabled = true;
            B63Mesial.Enabled = true;
            B63Oclusal.Enabled = true;
            B63Palatino.Enabled = true;
            B63Vestibular.Enabled = true;
            B64Distal.Enabled = true;
            B64Mesial.Enabled = true;
            B64Oclusal.Enabled = true;
            B64Palatino.Enabled = true;
            B64Vestibular.Enabled = true;
            B65Distal.Enabled = true;
            B65Mesial.Enabled = true;
            B65Oclusal.Enabled = true;
            B65Palatino.Enabled = true;
            B65Vestibular.Enabled = true;
            // Lower primary teeth follow, numbered 85 down to 81 and then 71 up to 75. The lower
            // buttons also use the Palatino suffix rather than a separate lingual name.
            B85Distal.Enabled = true;
            B85Mesial.Enabled = true;
            B85Oclusal.Enabled = true;
            B85Palatino.Enabled = true;
            B85Vestibular.Enabled = true;
            B84Distal.Enabled = true;
            B84Mesial.Enabled = true;
            B84Oclusal.Enabled = true;
            B84Palatino.Enabled = true;
            B84Vestibular.Enabled = true;
            B83Distal.Enabled = true;
            B83Mesial.Enabled = true;
            B83Oclusal.Enabled = true;
            B83Palatino.Enabled = true;
            B83Vestibular.Enabled = true;
            B82Distal.Enabled = true;
            B82Mesial.Enabled = true;
            B82Oclusal.Enabled = true;
            B82Palatino.Enabled = true;
            B82Vestibular.Enabled = true;
            B81Distal.Enabled = true;
            B81Mesial.Enabled = true;
            B81Oclusal.Enabled = true;
            B81Palatino.Enabled = true;
            B81Vestibular.Enabled = true;
            B71Distal.Enabled = true;
            B71Mesial.Enabled = true;
            B71Oclusal.Enabled = true;
            B71Palatino.Enabled = true;
            B71Vestibular.Enabled = true;
            B72Distal.Enabled = true;
            B72Mesial.Enabled = true;
            B72Oclusal.Enabled = true;
            B72Palatino.Enabled = true;
            B72Vestibular.Enabled = true;
            B73Distal.Enabled = true;
            B73Mesial.Enabled = true;
            B73Oclusal.Enabled = true;
            B73Palatino.Enabled = true;
            B73Vestibular.Enabled = true;
            B74Distal.Enabled = true;
            B74Mesial.Enabled = true;
            B74Oclusal.Enabled = true;
            B74Palatino.Enabled = true;
            B74Vestibular.Enabled = true;
            B75Distal.Enabled = true;
            B75Mesial.Enabled = true;
            B75Oclusal.Enabled = true;
            B75Palatino.Enabled = true;
            B75Vestibular.Enabled = true;
            // Lower permanent teeth come last, numbered 48 down to 41 and then 31 up to 38, which
            // completes the 52 teeth.
            B48Distal.Enabled = true;
            B48Mesial.Enabled = true;
            B48Oclusal.Enabled = true;
            B48Palatino.Enabled = true;
            B48Vestibular.Enabled = true;
            B47Distal.Enabled = true;
            B47Mesial.Enabled = true;
            B47Oclusal.Enabled = true;
            B47Palatino.Enabled = true;
            B47Vestibular.Enabled = true;
            B46Distal.Enabled = true;
            B46Mesial.Enabled = true;
            B46Oclusal.Enabled = true;
            B46Palatino.Enabled = true;
            B46Vestibular.Enabled = true;
            B45Distal.Enabled = true;
            B45Mesial.Enabled = true;
            B45Oclusal.Enabled = true;
            B45Palatino.Enabled = true;
            B45Vestibular.Enabled = true;
            B44Distal.Enabled = true;
            B44Mesial.Enabled = true;
            B44Oclusal.Enabled = true;
            B44Palatino.Enabled = true;
            B44Vestibular.Enabled = true;
            B43Distal.Enabled = true;
            B43Mesial.Enabled = true;
            B43Oclusal.Enabled = true;
            B43Palatino.Enabled = true;
            B43Vestibular.Enabled = true;
            B42Distal.Enabled = true;
            B42Mesial.Enabled = true;
            B42Oclusal.Enabled = true;
            B42Palatino.Enabled = true;
            B42Vestibular.Enabled = true;
            B41Distal.Enabled = true;
            B41Mesial.Enabled = true;
            B41Oclusal.Enabled = true;
            B41Palatino.Enabled = true;
            B41Vestibular.Enabled = true;
            B31Distal.Enabled = true;
            B31Mesial.Enabled = true;
            B31Oclusal.Enabled = true;
            B31Palatino.Enabled = true;
            B31Vestibular.Enabled = true;
            B32Distal.Enabled = true;
            B32Mesial.Enabled = true;
            B32Oclusal.Enabled = true;
            B32Palatino.Enabled = true;
            B32Vestibular.Enabled = true;
            B33Distal.Enabled = true;
            B33Mesial.Enabled = true;
            B33Oclusal.Enabled = true;
            B33Palatino.Enabled = true;
            B33Vestibular.Enabled = true;
            B34Distal.Enabled = true;
            B34Mesial.Enabled = true;
            B34Oclusal.Enabled = true;
            B34Palatino.Enabled = true;
            B34Vestibular.Enabled = true;
            B35Distal.Enabled = true;
            B35Mesial.Enabled = true;
            B35Oclusal.Enabled = true;
            B35Palatino.Enabled = true;
            B35Vestibular.Enabled = true;
            B36Distal.Enabled = true;
            B36Mesial.Enabled = true;
            B36Oclusal.Enabled = true;
            B36Palatino.Enabled = true;
            B36Vestibular.Enabled = true;
            B37Distal.Enabled = true;
            B37Mesial.Enabled = true;
            B37Oclusal.Enabled = true;
            B37Palatino.Enabled = true;
            B37Vestibular.Enabled = true;
            // The last tooth in the sequence is 38. Any new surface button added to the chart
            // needs its own line in this method, or it is never enabled here.
            B38Distal.Enabled = true;
            B38Mesial.Enabled = true;
            B38Oclusal.Enabled = true;
            B38Palatino.Enabled = true;
            B38Vestibular.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Rebuilds the FBOdonto data source from scratch: connection, provider, query and
        /// parameter. Because nothing from earlier settings is relied on, calling it again after
        /// VHistoriaid changes shows the records of the new clinical record.
        /// </summary>
        public void ActualizarGrid()
        {
            // The connection string comes from session state. If the TNSBD_Conexion entry is
            // absent, calling ToString on the null value throws NullReferenceException before
            // anything is bound.
            FBOdonto.ConnectionString = Session["TNSBD_Conexion"].ToString();
            // The provider name tells the data source which ADO.NET factory to use, so that the
            // Firebird client opens the connection and runs the command.
            FBOdonto.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // The inner join adds the date of the clinical record to every chart row. A chart row
            // whose HISTORIAID has no matching HISTOCLINICA row is left out. If HISTOCLINICA held
            // two rows with the same HISTORIAID, each chart row would come back twice.
            FBOdonto.SelectCommand = "SELECT O.*, H.FECHA FROM  ODONTOGRAMA O INNER JOIN HISTOCLINICA H ON (O.HISTORIAID = H.HISTORIAID) WHERE O.HISTORIAID=@HISTORIAID";
            // The collection is cleared first because each call adds the HISTORIAID parameter
            // again. Without the clear, repeated calls would pile up parameters with the same
            // name.
            FBOdonto.SelectParameters.Clear();
            // The parameter value is the text form of VHistoriaid. For example, a value of 42
            // becomes "42" and fills @HISTORIAID in the query above.
            FBOdonto.SelectParameters.Add("HISTORIAID", Convert.ToString(VHistoriaid));
            // Binding runs after the connection, provider, command and parameter are all set, so
            // the select runs with the current clinical record's id rather than with earlier
            // settings.
            FBOdonto.DataBind();
        }

        /// <summary>
        /// All surface buttons share this handler. It never reads sender, so pressing any button
        /// gives the same result: the teeth are reloaded and the panel is refreshed. No per-surface
        /// action happens here.
        /// </summary>
        protected void Boton_Click(object sender, EventArgs e)
        {
            // The teeth are reloaded during this postback, so the state CargarDientes produces is
            // what the panel renders.
            CargarDientes();
            // Marks the UPOdontograma update panel for rendering in this response, so the reloaded
            // teeth reach the browser as part of the partial-page update.
            UPOdontograma.Update();
        }

    }
}
