/*
 * Master page code-behind that only exposes its head placeholder, its form and its main content
 * placeholder to the page framework; its load handler does no work.
 */
using System;
using DevExpress.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SelveTo.Contabilidad
{
    public class Site1 : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContentM;

       
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }


    }

}
