/*
 * Feeds a FastReport web report from a SqlDataSource that reads one echocardiogram history from a
 * Firebird database. Page_Load sets the report's vTitulo parameter and takes the connection string
 * and the history id from the session keys TNSBD_Conexion and Histoclinicaid. It then binds that
 * id to the query's @HISTORIAID parameter. Both session values must exist, or ToString on null
 * throws NullReferenceException.
 */
using System;
using FastReport.Data;
namespace SelveTo.Historia.Reporte
{
    public partial class WFReportesHC : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebReport1.Report.SetParameterValue("vTitulo", "ecocardiograma");
            // The provider name tells SqlDataSource to use the Firebird ADO.NET client.
            SqlDataSourceBalance.ConnectionString = Session["TNSBD_Conexion"].ToString();
            SqlDataSourceBalance.ProviderName = "FirebirdSql.Data.FirebirdClient";
            // Clearing first leaves exactly one HISTORIAID parameter, whatever the markup
            // declared.
            SqlDataSourceBalance.SelectParameters.Clear();
            SqlDataSourceBalance.SelectParameters.Add("HISTORIAID", Session["Histoclinicaid"].ToString());
            // The query joins histoclinica, HCECOCARDIOGRAMA and PROFESIONAL with plain comma
            // joins and WHERE conditions. A history with no echocardiogram row or no matching
            // professional therefore returns no rows. Aliases rename columns, so for example
            // P.NOMBRE appears as PROFESIONAL and H.NUMIDENTIDAD as CEDULA.
            SqlDataSourceBalance.SelectCommand = ("SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID,H.FECHA,H.HORA,H.EDAD,H.DMA,H.NOMBRE," +
                                                 " P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT," +
                                                 "H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO," +
                                                 "HE.INDICACION ,HE.NTRATAMIENTO,HE.VENIZQDIA,HE.VENIZQSIST,HE.SEPTINTER,HE.PAREDPOST,HE.FRACCEYEC,HE.INVENTRI,HE.AURIIZQDOP,HE.ANAORTICO,HE.REGSINUSAL," +
                                                 "HE.ISC,HE.EA,HE.NFRECCARDIACA,H.PROFID,H.CONTAID,H.USUARIO,H.TIPOHISTOCLINICAID ,HE.VOLFINDIA ,HE.VOLFINSIST,HE.FRACCEYEBIN,HE.AURIIZQ,HE.AURIDER," +
                                                 "HE.AA,HE.S,HE.AURIIZQAREA,HE.AURIDERAREA,HE.TIEMDESONDA,HE.RELEA,HE.ONDAREVER,HE.GRADTRICUSP,HE.NTENSISTOLICA,HE.NTENDIASTOLICA,HE.STRAIN,HE.EEA ," +
                                                 "HE.BASALFRECCARDI,HE.DOSBAJAFRECCARDI,HE.DOSMAXFRECCARDI,HE.RECUPFRECCARDI,HE.BASALTENARDIAS,HE.DOSBAJATENARDIAS,HE.DOSMAXTENARDIAS,HE.RECUTENARDIAS,HE.BASALTENARSIS," +
                                                 "HE.DOSBAJATENARSIS,HE.DOSMAXTENARSIS,HE.RECUTENARSIS,HE.ECOBASAL,HE.ECODOSISBAJA,HE.ECODOSISMAX,HE.ECORECUPER,HE.OBSERV,HE.HALLAZGOS," +
                                                 "HE.NOTA,HE.DESCRIP1,HE.PRUESFUERZO1,HE.OPINION from histoclinica H,  HCECOCARDIOGRAMA HE,   PROFESIONAL P   where" +
                                                 " H.HISTORIAID=HE.HISTORIAID AND  H.PROFID=P.PROFID AND H.HISTORIAID=@HISTORIAID");
        }
        protected void WebReport1_StartReport(object sender, EventArgs e)
        {
            
        }        
    }
}
