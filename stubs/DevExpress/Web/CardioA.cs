/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): what the cardiology
 * history forms (Historia/WFRiesgos, WFConsultaPrioritaria...) need and the other parts lack: a
 * grid lookup's text, and memos and HTML editors whose text areas post back their text unchanged.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public partial class ASPxGridLookup
    {
        /// <summary>The chosen row as the list shows it (its visible columns' texts), or "" when
        /// no row is chosen.</summary>
        public string Text
        {
            get
            {
                int index = FindVisibleIndexByKeyValue(Value);
                if (Value == null || index < 0) return "";
                var texts = new List<string>();
                foreach (GridViewDataColumn column in DataColumns()) texts.Add(TextOf(index, column.FieldName));
                return string.Join(" ; ", texts);
            }
        }
    }

    public partial class ASPxMemo
    {
        protected override void Render(HtmlTextWriter writer)
        {
            AreaDeTexto.Render(writer, this, Text);
        }
    }

    internal static partial class AreaDeTexto
    {
        /// <summary>A text area with the text as it is: Mono's writer would put a line break and the
        /// page's indentation before it, which the browser posts back as part of the text, so every
        /// save would add blanks to it.</summary>
        public static void Render(HtmlTextWriter writer, WebControl box, string text)
        {
            box.RenderBeginTag(writer);
            writer.InnerWriter.Write(HttpUtility.HtmlEncode(text ?? ""));
            box.RenderEndTag(writer);
        }
    }
}

namespace DevExpress.Web.ASPxHtmlEditor
{
    public partial class ASPxHtmlEditor
    {
        protected override void Render(HtmlTextWriter writer)
        {
            DevExpress.Web.AreaDeTexto.Render(writer, this, Html);
        }
    }
}
