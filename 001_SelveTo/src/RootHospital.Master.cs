using System;
using DevExpress.Web;
using System.Web.Security;
using System.Web.Configuration;
using ClassLibraryZALTEMEX;


namespace SelveTo
{
    public partial class RootHospitalMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxLabel2.Text = DateTime.Now.Year + Server.HtmlDecode(" &copy; Copyright by [company name]");

            if (this.Session["UserId"] != null)
            {
                ASPxLabelUser.Text = Session["UserId"].ToString();
            }
            else
            {
                ASPxLabelUser.Text = "Usuario No Validado! ";
            }

            // Both Application entries must already exist; a missing one makes ToString throw
            // NullReferenceException.
            ASPxLabelVisitors.Text = this.Application["OnlineUsers"].ToString();
            ASPxLabelUsuarios.Text = this.Application["UsersLogged"].ToString();
        }

        protected void ASPxMenu1_ItemClick(object source, DevExpress.Web.MenuItemEventArgs e)
        {
        }

        protected void ASPxButtonBuscar_Click(object sender, EventArgs e)
        {

        }


    }
}
