/*
 * Home page: each load marks the session as portal, runs the library's session check, and sends
 * visitors with no UserId in session to the appointments page.
 */
namespace SelveTo
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class _Default : Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Session["Portal"] = "S";
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();

            if (Session["UserId"] == null)
            {
                // Response.Redirect ends the response, so the title below is set only for
                // signed-in users.
                Response.Redirect("/Historia/AtencionCitas.aspx");
            }
            this.Page.Title = "Portal ZALTEMEX - Inicio";

        }

    }
}
