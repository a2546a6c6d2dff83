/*
 * Reads and updates sequence numbers kept per document code and prefix in the consecutivo table of
 * the CRM Firebird database, using the connection string from TNSBD2.GetConnectionStringByNameCRM.
 * ZALTEMEX_consecutivo returns the stored value passed through TNSBD.ZALTEMEX_Consec and creates a
 * "000" row when none exists. ZALTEMEX_ActConsecutivo writes a new value back. The read and the
 * write are separate calls on separate connections.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;

namespace ClassLibraryZALTEMEX
{
    public class Zaltemex_CRMGeneral
    {
        /// <summary>
        /// Null codes are sent as "", so they match rows stored with empty codes.
        /// </summary>
        public static string ZALTEMEX_consecutivo(string vcodcomp, string vcodpref)
        {
            string vconse = "";
            string cadsel = "";
            FbConnection ZaltemexConexion = new FbConnection(TNSBD2.GetConnectionStringByNameCRM());
            try
            {
                ZaltemexConexion.Open();
                cadsel = "SELECT consecutivo FROM consecutivo WHERE documento=@documento AND codprefijo=@codprefijo";
                FbCommand vcommand1 = new FbCommand(cadsel, ZaltemexConexion);
                vcommand1.Parameters.AddWithValue("@documento", vcodcomp ?? "");
                vcommand1.Parameters.AddWithValue("@codprefijo", vcodpref ?? "");
                FbDataReader vlectura1 = vcommand1.ExecuteReader();
                // A found row with an empty value is set to '000'; a missing row is inserted.
                bool vexiste = vlectura1.Read();
                if (vexiste == true && vlectura1["consecutivo"].ToString() != "")
                {
                    vconse = vlectura1["consecutivo"].ToString();
                    vlectura1.Close();
                }
                else
                {
                    vlectura1.Close();
                    // The insert reuses @documento and @codprefijo already on the command, so the
                    // new row gets the same keys as the lookup.
                    cadsel = vexiste
                        ? "UPDATE consecutivo SET CONSECUTIVO='000' WHERE documento=@documento AND codprefijo=@codprefijo"
                        : "INSERT INTO consecutivo (DOCUMENTO,CODPREFIJO,CONSECUTIVO) VALUES(@documento,@codprefijo,'000')";
                    vcommand1.CommandText = cadsel;
                    vcommand1.ExecuteNonQuery();
                    vconse = "000";
                }
            }
            catch (Exception e)
            {
                // On any failure "" goes on to ZALTEMEX_Consec, and the details are left in
                // Session["ErrorTNSBD"].
                vconse = "";
                HttpContext.Current.Session["ErrorTNSBD"] = "No se puede obtener consecutivo del documento= " + vcodcomp + "  con prefijo= " + vcodpref + " \n\r " + e;
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }
            return TNSBD.ZALTEMEX_Consec(vconse);
        }

        /// <summary>
        /// Overwrites the stored value; with no matching row nothing changes, and errors are
        /// passed on to the caller.
        /// </summary>
        public static void ZALTEMEX_ActConsecutivo(string vcodcomp, string vcodpref, string vconsec)
        {
            FbConnection ZaltemexConexion = new FbConnection(TNSBD2.GetConnectionStringByNameCRM());
            try
            {
                ZaltemexConexion.Open();
                FbCommand vcommand = new FbCommand("update consecutivo set consecutivo=@consecutivo where  DOCUMENTO=@documento AND codprefijo=@codprefijo", ZaltemexConexion);
                vcommand.Parameters.AddWithValue("@consecutivo", vconsec ?? "");
                vcommand.Parameters.AddWithValue("@documento", vcodcomp ?? "");
                vcommand.Parameters.AddWithValue("@codprefijo", vcodpref ?? "");
                vcommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = "No se puede actualizar consecutivo del documento= " + vcodcomp + "  con prefijo= " + vcodpref + " \n\r " + e;
                throw;
            }
            finally
            {
                ZaltemexConexion.Close();
                ZaltemexConexion.Dispose();
            }
        }
    }
}
