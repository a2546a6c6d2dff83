/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the report
 * controls (DevExpress.XtraReports.UI) that SelveTo's report classes build in their designer code:
 * labels, panels, pictures, rich text, page numbers, lines and control styles. Only the members
 * the report classes use, written from their callers. Text, rich text, pictures, visibility,
 * position, a label's background colour and the BeforePrint event take part in a report run (see
 * XtraReport); fonts, other colours, borders, padding, alignment and sizes are stored and have no
 * effect on the output.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI
{
    /// <summary>The flags that say whether a control's own font, borders... win over its style.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; }
        public bool UseBorders { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorderDashStyle { get; set; }

        public StylePriority()
        {
            UseFont = true;
            UseBorders = true;
            UseTextAlignment = true;
            UseBackColor = true;
            UseBorderColor = true;
            UsePadding = true;
            UseBorderWidth = true;
            UseBorderDashStyle = true;
        }
    }

    /// <summary>The child controls of a band or a panel, in the order they were added.</summary>
    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;

        internal XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XRControl[] controls)
        {
            if (controls == null) return;
            foreach (XRControl control in controls) Add(control);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, XRControl item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Parent = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>
    /// Base of every report element. A run raises BeforePrint, then prints the control only if
    /// the handler left e.Cancel false and the control Visible.
    /// </summary>
    public class XRControl : Component
    {
        private readonly StylePriority stylePriority = new StylePriority();
        private XRControlCollection controls;
        private string name = "";
        private string text = "";
        private float x;
        private float y;
        private float width = 100F;
        private float height = 23F;

        public XRControl()
        {
            Visible = true;
            CanGrow = true;
            WordWrap = true;
        }

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public bool Visible { get; set; }
        public bool CanGrow { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public object Tag { get; set; }

        public PointFloat LocationFloat
        {
            get { return new PointFloat(x, y); }
            set { x = value.X; y = value.Y; }
        }

        public PointF LocationF
        {
            get { return new PointF(x, y); }
            set { x = value.X; y = value.Y; }
        }

        public SizeF SizeF
        {
            get { return new SizeF(width, height); }
            set { width = value.Width; height = value.Height; }
        }

        public float WidthF
        {
            get { return width; }
            set { width = value; }
        }

        public virtual float HeightF
        {
            get { return height; }
            set { height = value; }
        }

        // Stored only, but for a label's BackColor: the output is plain HTML or text.
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public StylePriority StylePriority { get { return stylePriority; } }

        /// <summary>The child controls (a band's or a panel's content).</summary>
        public XRControlCollection Controls
        {
            get
            {
                if (controls == null) controls = new XRControlCollection(this);
                return controls;
            }
        }

        internal bool HasControls { get { return controls != null && controls.Count > 0; } }

        /// <summary>The band or panel that holds this control.</summary>
        internal XRControl Parent { get; set; }

        /// <summary>Raised when a report run reaches the control, before it is printed.</summary>
        public event PrintEventHandler BeforePrint;

        /// <summary>Raises BeforePrint; true when the control is to be printed.</summary>
        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            OnBeforePrint(e);
            return !e.Cancel && Visible;
        }

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            PrintEventHandler handler = BeforePrint;
            if (handler != null) handler(this, e);
        }
    }

    public class XRLabel : XRControl
    {
    }

    /// <summary>A container; its children are placed relative to it.</summary>
    public class XRPanel : XRControl
    {
    }

    /// <summary>The page number where it is printed.</summary>
    public class XRPageInfo : XRControl
    {
    }

    public class XRLine : XRControl
    {
        /// <summary>Stored only.</summary>
        public DashStyle LineStyle { get; set; }
    }

    /// <summary>
    /// A picture: Image (printed inline) or, when no Image is set, ImageUrl (a link, "~/" resolved
    /// against the web application). A missing image prints nothing.
    /// </summary>
    public class XRPictureBox : XRControl
    {
        private string imageUrl = "";

        public Image Image { get; set; }

        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value ?? ""; }
        }

        // Stored only.
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    /// <summary>
    /// Rich text: the content last given, either as HTML (Html, printed as given) or as RTF (Rtf or
    /// SerializableRtfString, printed as its plain text).
    /// </summary>
    public class XRRichText : XRControl, ISupportInitialize
    {
        private string html = "";
        private string rtf = "";
        private bool isHtml;

        public string Html
        {
            get { return html; }
            set
            {
                html = value ?? "";
                isHtml = true;
            }
        }

        public string Rtf
        {
            get { return rtf; }
            set
            {
                rtf = value ?? "";
                isHtml = false;
            }
        }

        /// <summary>
        /// The RTF as the designer stores it in the report's resources: either the RTF text or the
        /// same text in base64.
        /// </summary>
        public string SerializableRtfString
        {
            get { return rtf; }
            set { Rtf = RtfText.FromSerialized(value); }
        }

        internal bool IsHtml { get { return isHtml; } }

        /// <summary>Returns TextAlignment to its default.</summary>
        public void ResetTextAlignment()
        {
            TextAlignment = TextAlignment.TopLeft;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A named style a report keeps in its StyleSheet. Stored only.</summary>
    public class XRControlStyle
    {
        private string name = "";

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] styles)
        {
            if (styles == null) return;
            foreach (XRControlStyle style in styles) Add(style);
        }
    }
}
