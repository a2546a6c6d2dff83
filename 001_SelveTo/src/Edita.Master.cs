/*
 * Exposes three string values kept in the page's DevExpress hidden field, under keys IdPaciente,
 * IdContrato and IdCita, so content pages can read and write them through the master. Each getter
 * returns an empty string when the read or cast throws, and may return null when the stored value
 * is null.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using ClassLibraryZALTEMEX;


namespace SelveTo
{
    public partial class Edita : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            

        }

        public string IDusuario
        {
            get
            {
                // A stored value that is not a string makes the cast throw; the catch turns that
                // into an empty string, so callers must test for both null and empty.
                try 
	            {	        
		           return (string)Hidden1["IdPaciente"];
	            }
	            catch
	            {
                    return "";
	            }
                 
            }
            set
            {
                Hidden1["IdPaciente"] = value;
            }
        }

        public string Contratoid
        {
            get
            {
                try 
	            {	        
		           return (string)Hidden1["IdContrato"];
	            }
	            catch
	            {
                    return "";
	            }
                 
            }
            set
            {
                Hidden1["IdContrato"] = value;
            }
        }

        public string IDCita
        {
            get
            {
                try
                {
                    return (string)Hidden1["IdCita"];
                }
                catch
                {
                    return "";
                }

            }
            set
            {
                Hidden1["IdCita"] = value;
            }
        }
    }
}
