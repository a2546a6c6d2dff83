/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web), for the consultation
 * forms: the row chosen in a grid lookup is the focused row of its grid (the forms read the chosen
 * row's fields through GridView.FocusedRowIndex), and a validator can check that a lookup has a
 * value; a memo or HTML editor posts back exactly the text it shows (Mono's text area indents its
 * text, so each round trip would add tabs to it). Only the members SelveTo uses.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;

namespace DevExpress.Web
{
    [ValidationProperty("Value")]
    public partial class ASPxGridLookup
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.PreLoad += (sender, args) => FocusValue();
        }

        /// <summary>Rebinding keeps the chosen row focused.</summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            FocusValue();
        }

        /// <summary>Focuses the chosen row once the posted value is loaded, as choosing it in the
        /// drop-down grid does; no row is focused when none is chosen.</summary>
        private void FocusValue()
        {
            FocusedRowIndex = FindVisibleIndexByKeyValue(Value);
        }
    }
}

namespace DevExpress.Web
{
    internal static partial class TextArea
    {
        /// <summary>Renders a multi-line text box as a text area whose content is its text, without
        /// the indentation Mono writes in front of it.</summary>
        public static void Render(System.Web.UI.WebControls.TextBox box, HtmlTextWriter writer)
        {
            box.RenderBeginTag(writer);
            writer.Write(Environment.NewLine);
            HttpUtility.HtmlEncode(box.Text, writer);
            box.RenderEndTag(writer);
        }
    }

    public partial class ASPxMemo
    {
        /// <summary>A text area holding the text as it is, after the line break the browser drops.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            TextArea.Render(this, writer);
        }
    }
}

namespace DevExpress.Web.ASPxHtmlEditor
{
    public partial class ASPxHtmlEditor
    {
        /// <summary>A text area holding the HTML as it is, after the line break the browser drops.</summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            DevExpress.Web.TextArea.Render(this, writer);
        }
    }
}
