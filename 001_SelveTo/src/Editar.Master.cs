/*
 * Master page for the editing pages: each load marks the session as portal. It keeps the current
 * patient id and contract id in a DevExpress hidden field, so content pages can read and set them
 * across round trips through IDusuario and Contratoid.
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
    using DevExpress.Web;

    public partial class Editar : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["Portal"] = "S";            
        }

        public string IDusuario
        {
            get 
            {
   
               // Any exception while reading or casting the stored value gives an empty string; a
               // stored value that is not a string takes this path.
               try
               {
                   return (string)Hidden1["IdPaciente"];
               }
                
                catch{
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
    }
}
