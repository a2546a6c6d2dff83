/*
 * Extends Aiepi with newborn fields. InsertaAiepiRecienNacido writes them into the HISTOCLINICA
 * row of historiaid, and ReadAIEPI selects them back into its returned table.
 */
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Web;

namespace SelveTo
{
    public class AiepiRecienNacido : Aiepi
    {
        public string hemoclasificacion { get; set; }
        public string coombs { get; set; }
        public DateTime fecultimamestruacion { get; set; }
        public DateTime fecprobableparto { get; set; }
        public string edadgestacional { get; set; }
        public AiepiRecienNacido() { }
        // Reports a failure through Session["ErrorTNSBD"], as the Aiepi write methods do.
        public void InsertaAiepiRecienNacido()
        {
            FbConnection connection = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
            connection.Open();
            try
            {
                using (FbCommand Command = new FbCommand("UPDATE HISTOCLINICA SET HEMOCLASIFICACION=@HEMOCLASIFICACION,COOMBS=@COOMBS," +
                    "FECULTIMAMESTRUACION=@FECULTIMAMESTRUACION,FECPROBABLEPARTO=@FECPROBABLEPARTO,EDADGESTACIONAL=@EDADGESTACIONAL" +
                    " WHERE HISTORIAID=@HISTORIAID", connection))
                {
                    Command.Parameters.Add("@HEMOCLASIFICACION", this.hemoclasificacion ?? "");
                    Command.Parameters.Add("@COOMBS", this.coombs ?? "");
                    Command.Parameters.Add("@FECULTIMAMESTRUACION", this.fecultimamestruacion.Date);
                    Command.Parameters.Add("@FECPROBABLEPARTO", this.fecprobableparto.Date);
                    Command.Parameters.Add("@EDADGESTACIONAL", this.edadgestacional ?? "");
                    Command.Parameters.Add("@HISTORIAID", ValorSql(this.historiaid));
                    Command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("{0} \n\n Mensaje: {1} ", "No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.", e.ToString());
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }
    }
}
