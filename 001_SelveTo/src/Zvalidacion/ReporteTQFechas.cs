namespace SelveTo.Zvalidacion
{
    /// <summary>
    /// The patient's chemotherapy protocols between two dates (viewer
    /// Historia/Reporte/ReporteTQFechas.aspx): its DataSource is the list of SelveTo.Reportes that
    /// Global_asax.ZALTEMEX_GenerarTQFechas returns, one per protocol, printed as
    /// ReporteEvolucionTotal prints its rows: the patient of the query key getid in the header, then
    /// each protocol with its professional and signature.
    /// </summary>
    public class ReporteTQFechas : SelveTo.ZValidacion.ReporteEvolucionTotal
    {
    }
}
