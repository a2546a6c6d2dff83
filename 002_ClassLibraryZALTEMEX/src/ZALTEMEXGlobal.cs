/*
 * Configures DevExpress ASPxGridView controls for single-row selection with header or row filters,
 * lays out the rows of a query as an HTML table three fields wide, and sends an HTML e-mail
 * through an SMTP server over SSL. The methods are static and share no state. Each grid method
 * only sets properties on the grid it is given, and the HTML and e-mail methods do not depend on
 * each other.
 */
using System.Data;

namespace ClassLibraryZALTEMEX
{
    public class ZALTEMEXGlobal
    {

        #region Gridview Settings SAP

        //*** GRID VIEW SETTINGS PARA SOLO SELECCION UNO FILTRO POR ENCABEZADO  **
        public static void ZALTEMEX_GVSettingsFiltroEncabSelecUno(DevExpress.Web.ASPxGridView GridView)
        {
            GridView.Settings.ShowFooter = false;
            GridView.Settings.ShowHeaderFilterButton = true;
            GridView.SettingsPopup.HeaderFilter.Height = 200;
            GridView.SettingsBehavior.AllowFocusedRow = true;
            // Single-row selection together with select-by-click means clicking a row replaces the
            // previous selection instead of adding to it.
            GridView.SettingsBehavior.AllowSelectSingleRowOnly = true;
            GridView.SettingsBehavior.AllowSelectByRowClick = true;
            GridView.SettingsPager.PageSizeItemSettings.Visible = false;
        }

        //*** GRID VIEW SETTINGS PARA LISTA DE USUARIOS  **
        public static void ZALTEMEX_GVSettingsUsuaHosp(DevExpress.Web.ASPxGridView GridView)
        {
            GridView.Settings.ShowFooter = false;
            GridView.Settings.ShowFilterRow = true;
            GridView.Settings.ShowHeaderFilterButton = true;
            GridView.SettingsPopup.HeaderFilter.Height = 200;
            GridView.SettingsBehavior.AllowFocusedRow = true;
            GridView.SettingsBehavior.AllowSelectSingleRowOnly = true;
            GridView.SettingsBehavior.AllowSelectByRowClick = true;
            // Unlike the header-filter setup, this one also shows the filter row and the page-size
            // chooser, starting at 20 rows per page.
            GridView.SettingsPager.PageSizeItemSettings.Visible = true;
            GridView.SettingsPager.PageSize = 20;
        }

        /// <summary>
        /// Runs the query through TNSBD.ZALTEMEX_QTConsulta and writes every field as a label cell
        /// holding the column name, followed by a value cell.
        /// </summary>
        public static string ZALTEMEX_GenerarHtml(string vconsulta)
        {
            string VHtml = "";
            int vcontador = 0;

            DataTable dt = TNSBD.ZALTEMEX_QTConsulta(vconsulta);
            VHtml = "<div border='1'><table width='100%'> ";
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    // vcontador counts the slots used in the current table row, and a new <tr>
                    // opens only when it is back at zero. It is not reset between data rows, so
                    // one record's fields can share a table row with the previous record's.
                    if (vcontador == 0)
                        VHtml += "<tr>";

                    // NOMBRE and TIPO values span three cells and use two slots. With NOMBRE
                    // first, the count goes from 0 to 2, and the next ordinary field brings it to
                    // 3 and closes the row.
                    if (dc.ToString() == "NOMBRE" || dc.ToString() == "TIPO")
                    {
                        VHtml += " <td style='font-size:10px;font-weight: bold;font-family:\"Baskerville Old Face\"'> " + dc.ToString() +
                                    " : </td>" +
                                    "<td colspan='3' style='font-size:12px;font-weight: bold'> " + System.Web.HttpUtility.HtmlEncode(dr[dc].ToString()) + "</td>";
                        vcontador++;
                    }
                    else
                    {
                        VHtml += " <td style='font-size:10px;font-weight: bold;font-family:\"Baskerville Old Face\"'> " + dc.ToString() +
                                    " : </td>" +
                                    "<td style='font-size:8px'> " + System.Web.HttpUtility.HtmlEncode(dr[dc].ToString()) + "</td>";
                    }
                    vcontador++;

                    // Closing at three or more gives rows of three fields. For example, plain
                    // columns A, B and C count 1, 2 and 3, and then the count resets to 0.
                    if (vcontador >= 3)
                    {
                        VHtml += "</tr>";
                        vcontador = 0;
                    }
                }
            }
            VHtml += " </table> </div>";
            return VHtml;
        }

        //*** GRID VIEW SETTINGS PARA SOLO SELECCION UNO FILTRO POR FILA  **
        public static void ZALTEMEX_GVSettingsFiltroFilaSelecUno(DevExpress.Web.ASPxGridView GridView)
        {
            GridView.Settings.ShowFilterRow = true;
            GridView.SettingsBehavior.AllowFocusedRow = true;
            GridView.SettingsBehavior.AllowSelectSingleRowOnly = true;
            GridView.SettingsBehavior.AllowSelectByRowClick = true;
            GridView.SettingsPager.PageSizeItemSettings.Visible = true;
        }

        #endregion
    
        //*** METODO PARA ENVIAR CORREO ELECTRONICO
        public static void ZALTEMEX_EnviarCorreo(string vUsuarioFrom,string vEmailFrom, string vPassFrom,string vPara, string vSubject, string vCuerpoEmail)
        {
            // Sends synchronously, and nothing here catches errors, so an address or SMTP failure
            // throws to the caller.
            using (System.Net.Mail.MailMessage msgMail = new System.Net.Mail.MailMessage())
            using (System.Net.Mail.SmtpClient smtpC = new System.Net.Mail.SmtpClient())
            {

            string vMailPara = string.Empty;

            // Despite its name, Para holds the sender: the From address, with the user name as
            // display name.
            System.Net.Mail.MailAddress Para = new System.Net.Mail.MailAddress(vEmailFrom, vUsuarioFrom);

            msgMail.From = Para;
            // MailAddressCollection.Add parses the string, so a comma-separated list adds several
            // recipients, and a malformed address throws FormatException.
            msgMail.To.Add(vPara);
            msgMail.Subject = vSubject;
            msgMail.IsBodyHtml=true;
            msgMail.Body = vCuerpoEmail;

            // Port 587 with EnableSsl upgrades the connection to TLS on Gmail's submission server,
            // logging in with the sender's address and password.
            smtpC.Host = "smtp.gmail.com";
            smtpC.Port = 587;
            smtpC.EnableSsl = true;
            smtpC.UseDefaultCredentials = true;
            // Assigning Credentials after UseDefaultCredentials replaces the default credentials,
            // so this order makes the explicit login take effect.
            smtpC.Credentials = new System.Net.NetworkCredential(vEmailFrom, vPassFrom);

            smtpC.Send(msgMail);
            }
        }
    }
}
