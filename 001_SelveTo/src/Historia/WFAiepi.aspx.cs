/*
 * Server-side code for the assessment form page; no shown code fills its controls when it loads.
 */
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace SelveTo.Historia
{
    public partial class WFAiepi : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
