/*
 * Part of the stand-in for DevExpress ASP.NET editors (DevExpress.Web): the text areas of the memo
 * and the HTML editor, as the cardiology procedure reports (Historia/WFArteriografia...) post them
 * back. Mono's writer puts line breaks and indentation of the page into a text area's content, and
 * a browser posts that back as text, so each save would add blanks to every memo: the text area is
 * written with its text only.
 */
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public partial class ASPxMemo
    {
        protected override void Render(HtmlTextWriter writer)
        {
            AreaTexto.Render(writer, this, base.Render);
        }
    }

    internal static partial class AreaTexto
    {
        /// <summary>Writes a multi-line text box as render writes it, with the text area's content
        /// replaced by the box's text (after the line break that the browser drops).</summary>
        public static void Render(HtmlTextWriter writer, TextBox box, System.Action<HtmlTextWriter> render)
        {
            var html = new StringWriter();
            render(new HtmlTextWriter(html, ""));
            string texto = html.ToString();
            int inicio = texto.IndexOf('>') + 1, fin = texto.LastIndexOf("</textarea>");
            if (inicio <= 0 || fin < inicio)
            {
                writer.Write(texto);
                return;
            }
            writer.Write(texto.Substring(0, inicio) + "\r\n" + HttpUtility.HtmlEncode(box.Text) + texto.Substring(fin));
        }
    }
}

namespace DevExpress.Web.ASPxHtmlEditor
{
    public partial class ASPxHtmlEditor
    {
        protected override void Render(HtmlTextWriter writer)
        {
            DevExpress.Web.AreaTexto.Render(writer, this, base.Render);
        }
    }
}
