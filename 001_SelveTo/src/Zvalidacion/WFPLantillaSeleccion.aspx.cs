/*
 * Declares a page in the ZValidacion namespace whose Page_Load has an empty body, so this
 * code-behind adds no behavior at load time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FirebirdSql.Data.FirebirdClient;

using DevExpress.Document;
using DevExpress.Web;
using ClassLibraryZALTEMEX;
using DevExpress.RichEdit;


namespace SelveTo.ZValidacion
{
    public partial class WFPLantillaSeleccion : System.Web.UI.Page
    {   

        protected void Page_Load(object sender, EventArgs e)
        {
           

        }
    }
}
