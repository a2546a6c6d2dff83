/*
 * User control whose load handler does no work on any request.
 */
using System;
using ClassLibraryZALTEMEX;

namespace SelveTo.Controles
{
    public partial class WCFirmaPaciente : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
