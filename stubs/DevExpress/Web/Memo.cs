/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): what the cardiology
 * history forms (Historia/WFRiesgos, WFConsultaPrioritaria...) need and the other parts lack: memos
 * whose text areas post back their text unchanged.
 */
using System.Web;
using System.Web.UI;

namespace DevExpress.Web
{
    public partial class ASPxMemo
    {
        /// <summary>A text area with the text as it is: Mono's writer would put a line break and the
        /// page's indentation before it, which the browser posts back as part of the text, so every
        /// save would add blanks to it.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderBeginTag(writer);
            writer.InnerWriter.Write(HttpUtility.HtmlEncode(Text ?? ""));
            RenderEndTag(writer);
        }
    }
}
