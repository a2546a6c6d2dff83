/*
 * Stand-in for DevExpress ASPxHtmlEditor (DevExpress.Web.ASPxHtmlEditor), a commercial library
 * that no registry serves: the HTML is edited as the text of a plain text area and posts back as
 * typed. Only the members SelveTo uses.
 */
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxHtmlEditor
{
    public partial class ASPxHtmlEditor : TextBox, DevExpress.Web.ASPxEditBase
    {
        public ASPxHtmlEditor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public string Html
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        object DevExpress.Web.ASPxEditBase.Value
        {
            get { return Html; }
            set { Html = value == null ? "" : value.ToString(); }
        }
    }
}
