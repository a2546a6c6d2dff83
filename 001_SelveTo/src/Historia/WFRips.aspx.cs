/*
 * Points two of the page's Firebird data sources at the signed-in session's database on every
 * request, so their queries run against it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using DevExpress.Data.Filtering;

namespace SelveTo.Historia
{
    public partial class WFRips : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session entry must already be set; if it is missing, ToString throws and the
            // page fails to load.
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
        }
    }
}
