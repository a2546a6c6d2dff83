/*
 * Declares the chart page's class, which only has an empty constructor, and a plain record whose
 * five string properties hold one chart entry.
 */
#region "Imports"
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting.Drawing;
#endregion

namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
        public WFOdontograma()
        {
        }
    }
    /// <summary>
    /// Every property is an unchecked string and stays null until it is set.
    /// </summary>
    public class Odontograma
    {
        public string diente { get; set; }
        public string Novedad { get; set; }
        public string Superficie { get; set; }
        public string Imagen { get; set; }
        public string Descripcion { get; set; }
    }
}
