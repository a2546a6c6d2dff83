/*
 * Shows the stored database version and any error message left in session by an earlier request,
 * after applying the theme in PreInit.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ClassLibraryZALTEMEX;
using DevExpress.Web;

namespace SelveTo.Configuracion
{
    public partial class WFAcercaDe : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // When no error is in session, the label keeps the text set in its markup.
            if (Session["ErrorTNSBD"] != null) { ASPxLabelTextError.Text = Session["ErrorTNSBD"].ToString(); }
            LblLicSoft.Text = "Serial No. ";
            LblVersionBD.Text = TNSBD.ZALTEMEX_LeeVar("VERSION");
        }
    }
}
