/*
 * Stand-in for DevExpress ASP.NET containers (DevExpress.Web): panels, popups, splitters, page
 * controls and form layouts. Each is a plain System.Web Panel that renders its child controls in a
 * div; popups and tab pages are shown in place, with their header text. A form layout's items are
 * controls inside it (LayoutItem, LayoutGroup); bound to a data source, it puts the first row's
 * field of each item's FieldName into the item's editor. Only the members SelveTo uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public partial class ASPxPanel : Panel
    {
    }

    /// <summary>A panel whose header text is written above its content.</summary>
    public partial class HeaderedPanel : Panel
    {
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            base.RenderBeginTag(writer);
            if (HeaderText == "") return;
            writer.RenderBeginTag(HtmlTextWriterTag.H3);
            writer.WriteEncodedText(HeaderText);
            writer.RenderEndTag();
        }
    }

    public partial class ASPxPopupControl : HeaderedPanel
    {
        /// <summary>Accepted; the popup's content is always shown in place.</summary>
        public bool ShowOnPageLoad { get; set; }
    }

    public partial class ASPxRoundPanel : HeaderedPanel
    {
    }

    /// <summary>Tabs shown one after the other, each page under its Text.</summary>
    public partial class ASPxPageControl : Panel
    {
    }

    public partial class TabPage : HeaderedPanel
    {
        public string Text
        {
            get { return HeaderText; }
            set { HeaderText = value; }
        }
    }

    public partial class ASPxSplitter : Panel
    {
    }

    public partial class SplitterContentControl : Panel
    {
    }

    /// <summary>An item or group of a form layout, found by its Name.</summary>
    public abstract partial class LayoutItemBase : Panel
    {
        public string Name
        {
            get { return (string)ViewState["Name"] ?? ""; }
            set { ViewState["Name"] = value; }
        }

        public string Caption
        {
            get { return (string)ViewState["Caption"] ?? ""; }
            set { ViewState["Caption"] = value; }
        }
    }

    /// <summary>A caption and the editor it labels, bound to the layout's data by FieldName.</summary>
    public partial class LayoutItem : LayoutItemBase
    {
        public string FieldName
        {
            get { return (string)ViewState["FieldName"] ?? ""; }
            set { ViewState["FieldName"] = value; }
        }

        /// <summary>The item's control: the first child that is not literal text.</summary>
        public Control GetNestedControl()
        {
            foreach (Control control in Controls)
                if (!(control is LiteralControl)) return control;
            return null;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Caption != "")
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxflCaption");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(Caption);
                writer.RenderEndTag();
            }
            base.RenderContents(writer);
        }
    }

    public partial class LayoutGroup : LayoutItemBase
    {
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            base.RenderBeginTag(writer);
            if (Caption == "") return;
            writer.RenderBeginTag(HtmlTextWriterTag.H4);
            writer.WriteEncodedText(Caption);
            writer.RenderEndTag();
        }
    }

    public partial class ASPxFormLayout : Panel
    {
        public object DataSource { get; set; }

        public string DataSourceID
        {
            get { return (string)ViewState["DataSourceID"] ?? ""; }
            set { ViewState["DataSourceID"] = value; }
        }

        /// <summary>Every item and group inside the layout, in page order.</summary>
        private static IEnumerable<LayoutItemBase> Items(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                LayoutItemBase item = control as LayoutItemBase;
                if (item != null) yield return item;
                if (!(control is ASPxFormLayout))
                    foreach (LayoutItemBase inner in Items(control)) yield return inner;
            }
        }

        public LayoutItemBase FindItemOrGroupByName(string name)
        {
            foreach (LayoutItemBase item in Items(this))
                if (item.Name == name) return item;
            return null;
        }

        public void ForEach(Action<LayoutItemBase> method)
        {
            foreach (LayoutItemBase item in new List<LayoutItemBase>(Items(this))) method(item);
        }

        /// <summary>Binds the controls' expressions, then fills each item's editor from the first
        /// row of DataSource or of the DataSourceID control, or else from the data item of the
        /// template it stands in (a grid's edit form), when there is a row.</summary>
        public override void DataBind()
        {
            base.DataBind();
            object row = FirstRow();
            if (row == null) return;
            PropertyDescriptorCollection fields = TypeDescriptor.GetProperties(row);
            foreach (LayoutItemBase item in Items(this))
            {
                LayoutItem layoutItem = item as LayoutItem;
                if (layoutItem == null || layoutItem.FieldName == "") continue;
                PropertyDescriptor field = fields.Find(layoutItem.FieldName, true);
                if (field == null) continue;
                object value = field.GetValue(row);
                if (value is DBNull) value = null;
                Control editor = layoutItem.GetNestedControl();
                if (editor is ASPxEditBase) ((ASPxEditBase)editor).Value = value;
                else if (editor is ITextControl) ((ITextControl)editor).Text = value == null ? "" : value.ToString();
            }
        }

        private object FirstRow()
        {
            IEnumerable rows = DataSource as IEnumerable;
            if (DataSource is IListSource) rows = ((IListSource)DataSource).GetList();
            if (rows == null && DataSourceID == "")
            {
                for (Control parent = NamingContainer; parent != null; parent = parent.NamingContainer)
                    if (parent is IDataItemContainer)
                    {
                        object item = ((IDataItemContainer)parent).DataItem;
                        return item;
                    }
            }
            if (rows == null && DataSourceID != "")
            {
                IDataSource source = NamingContainer.FindControl(DataSourceID) as IDataSource;
                if (source != null)
                    source.GetView("").Select(DataSourceSelectArguments.Empty, data => rows = data);
            }
            if (rows == null) return null;
            foreach (object row in rows) return row;
            return null;
        }
    }
}

namespace DevExpress.Web
{
    public partial class BackgroundImage
    {
        public string ImageUrl { get; set; }
    }

    /// <summary>A zone that panels can be docked into; shown as a box drawn over its background
    /// image.</summary>
    public partial class ASPxDockZone : Panel
    {
        private readonly BackgroundImage backgroundImage = new BackgroundImage();

        public BackgroundImage BackgroundImage { get { return backgroundImage; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(backgroundImage.ImageUrl))
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, ResolveClientUrl(backgroundImage.ImageUrl));
            base.AddAttributesToRender(writer);
        }
    }
}
