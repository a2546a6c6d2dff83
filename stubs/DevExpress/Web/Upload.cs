/*
 * Stand-in for DevExpress ASPxUploadControl (DevExpress.Web): a plain file input whose posted file
 * raises FileUploadComplete on the postback that carries it. Only the members SelveTo uses.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public partial class UploadControlValidationSettings
    {
        /// <summary>The largest file accepted, in bytes; 0 accepts any size.</summary>
        public long MaxFileSize { get; set; }
    }

    public partial class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile uploadedFile)
        {
            UploadedFile = uploadedFile;
            CallbackData = "";
        }

        public UploadedFile UploadedFile { get; private set; }

        /// <summary>Text handed back to the browser; shown after the control.</summary>
        public string CallbackData { get; set; }
    }

    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

    public partial class ASPxUploadControl : FileUpload, IPostBackDataHandler
    {
        private readonly UploadControlValidationSettings validationSettings = new UploadControlValidationSettings();
        private string callbackData = "";

        public UploadControlValidationSettings ValidationSettings { get { return validationSettings; } }

        public event FileUploadCompleteEventHandler FileUploadComplete;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            HttpPostedFile file = Page.Request.Files[UniqueID];
            return file != null && file.FileName != "";
        }

        public void RaisePostDataChangedEvent()
        {
            var args = new FileUploadCompleteEventArgs(new UploadedFile(Page.Request.Files[UniqueID], validationSettings.MaxFileSize));
            if (FileUploadComplete != null) FileUploadComplete(this, args);
            callbackData = args.CallbackData ?? "";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            if (callbackData == "") return;
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.WriteEncodedText(callbackData);
            writer.RenderEndTag();
        }
    }

    /// <summary>A server callback endpoint; the page declares it and calls no member.</summary>
    public partial class ASPxCallback : Control
    {
    }

    /// <summary>A "loading" indicator; plain postbacks need none.</summary>
    public partial class ASPxLoadingPanel : Control
    {
    }
}
