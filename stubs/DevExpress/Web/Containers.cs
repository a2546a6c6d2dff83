/*
 * Stand-in for DevExpress ASP.NET containers (DevExpress.Web): panels, popups, splitters and
 * form layouts. Each is a plain System.Web Panel that renders its child controls in a div;
 * popups are shown in place, with their header text. Only the members SelveTo uses.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxPanel : Panel
    {
    }

    public class ASPxPopupControl : Panel
    {
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        /// <summary>Accepted; the popup's content is always shown in place.</summary>
        public bool ShowOnPageLoad { get; set; }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            base.RenderBeginTag(writer);
            if (HeaderText == "") return;
            writer.RenderBeginTag(HtmlTextWriterTag.H3);
            writer.WriteEncodedText(HeaderText);
            writer.RenderEndTag();
        }
    }

    public class ASPxSplitter : Panel
    {
    }

    public class SplitterContentControl : Panel
    {
    }

    public class ASPxFormLayout : Panel
    {
    }
}
