using System;
using System.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class Global_asax : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["RutaDefaultLogin"] = "~/Default.aspx";
            Application["RutaDefaultMovilLogin"] = "~/Default.aspx";
            Application["OnlineUsers"] = 0;
            Application["UsersLogged"] = 0;
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_LeerADMINBD_Inf();
            Application.Lock();
            Application["OnlineUsers"] = (int)Application["OnlineUsers"] + 1;
            Application.UnLock();
        }

        protected void Session_End(object sender, EventArgs e)
        {
            Application.Lock();
            Application["OnlineUsers"] = (int)Application["OnlineUsers"] - 1;
            Application.UnLock();
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception error = Server.GetLastError();
            Globales.vMensajeError = error == null ? "" : error.GetBaseException().Message;
        }
    }
}
