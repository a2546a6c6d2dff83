/*
 * Stand-in for DevExpress ASPxHtmlEditor (DevExpress.Web.ASPxHtmlEditor), a commercial library
 * that no registry serves: the HTML is edited as the text of a plain text area and posts back as
 * typed, under the name "<UniqueID>$Html", which HtmlRequestValidator lets through request
 * validation as HTML is the editor's content. Only the members SelveTo uses.
 */
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Util;

namespace DevExpress.Web.ASPxHtmlEditor
{
    public partial class ASPxHtmlEditor : TextBox, DevExpress.Web.ASPxEditBase
    {
        public ASPxHtmlEditor()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string html = postCollection[postDataKey + "$Html"];
            if (html == null || html == Text) return false;
            Text = html;
            return true;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$Html");
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "10");
            writer.AddAttribute(HtmlTextWriterAttribute.Cols, "80");
            if (!IsEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            ControlStyle.AddAttributesToRender(writer, this);
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.InnerWriter.Write(HttpUtility.HtmlEncode(Text));
            writer.RenderEndTag();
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

    /// <summary>Request validation (Web.config httpRuntime requestValidationType) that lets the
    /// HTML editors' values through and checks every other value as ASP.NET does.</summary>
    public class HtmlRequestValidator : RequestValidator
    {
        protected override bool IsValidRequestString(HttpContext context, string value, RequestValidationSource requestValidationSource,
            string collectionKey, out int validationFailureIndex)
        {
            validationFailureIndex = 0;
            return (requestValidationSource == RequestValidationSource.Form && collectionKey != null && collectionKey.EndsWith("$Html"))
                || base.IsValidRequestString(context, value, requestValidationSource, collectionKey, out validationFailureIndex);
        }
    }
}
