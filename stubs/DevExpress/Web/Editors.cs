/*
 * Stand-in for DevExpress ASP.NET editors (DevExpress.Web), a commercial library that no
 * registry serves. Only the members that SelveTo and its class library use, written from their
 * callers. Each editor derives from the nearest System.Web control so that values post back and
 * server events fire through ordinary Web Forms postbacks; the output is plain HTML.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    /// <summary>Shared settings of the DevExpress controls.</summary>
    public static class ASPxWebControl
    {
        /// <summary>Theme name; accepted, plain HTML has no themes.</summary>
        public static string GlobalTheme { get; set; }
    }

    /// <summary>An editor whose value a form layout can read.</summary>
    public interface ASPxEditBase
    {
        object Value { get; set; }
    }

    /// <summary>Validation state shown next to an editor, as the editors' ErrorText.</summary>
    internal static partial class EditorError
    {
        public static void Write(HtmlTextWriter writer, bool isValid, string errorText)
        {
            if (isValid || string.IsNullOrEmpty(errorText)) return;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxeErrorText");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.WriteEncodedText(errorText);
            writer.RenderEndTag();
        }
    }

    public partial class RequiredFieldSettings
    {
        public bool IsRequired { get; set; }
        public string ErrorText { get; set; }
    }

    public partial class ValidationSettings
    {
        private readonly RequiredFieldSettings requiredField = new RequiredFieldSettings();
        public RequiredFieldSettings RequiredField { get { return requiredField; } }
    }

    public partial class ASPxLabel : Label
    {
        /// <summary>False keeps the label on the page but hidden.</summary>
        public bool ClientVisible
        {
            get { return (bool?)ViewState["ClientVisible"] ?? true; }
            set { ViewState["ClientVisible"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!ClientVisible) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    public partial class ASPxTextBox : TextBox, ASPxEditBase
    {
        private readonly ValidationSettings validationSettings = new ValidationSettings();

        public object Value
        {
            get { return Text == "" ? null : Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public bool Password
        {
            get { return TextMode == TextBoxMode.Password; }
            set { TextMode = value ? TextBoxMode.Password : TextBoxMode.SingleLine; }
        }

        public string ErrorText
        {
            get { return (string)ViewState["ErrorText"] ?? ""; }
            set { ViewState["ErrorText"] = value; }
        }

        public bool IsValid
        {
            get { return (bool?)ViewState["IsValid"] ?? true; }
            set { ViewState["IsValid"] = value; }
        }

        /// <summary>False renders the box disabled in the browser.</summary>
        public bool ClientEnabled
        {
            get { return (bool?)ViewState["ClientEnabled"] ?? true; }
            set { ViewState["ClientEnabled"] = value; }
        }

        public ValidationSettings ValidationSettings { get { return validationSettings; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!ClientEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            base.AddAttributesToRender(writer);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            EditorError.Write(writer, IsValid, ErrorText);
        }
    }

    public partial class ASPxButton : Button
    {
    }

    /// <summary>A number typed in a text box.</summary>
    public partial class ASPxSpinEdit : TextBox
    {
    }

    /// <summary>A date typed in the culture's short date format.</summary>
    public partial class ASPxDateEdit : TextBox, ASPxEditBase
    {
        /// <summary>The date typed, or DateTime.MinValue when there is none.</summary>
        public DateTime Date
        {
            get
            {
                DateTime date;
                return DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
            set { Text = value == DateTime.MinValue ? "" : value.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern); }
        }

        public object Value
        {
            get { return Date == DateTime.MinValue ? (object)null : Date; }
            set { Date = value == null ? DateTime.MinValue : Convert.ToDateTime(value); }
        }
    }

    public partial class ASPxCheckBox : CheckBox, ASPxEditBase
    {
        /// <summary>The value of a checked box (markup ValueChecked, e.g. "S"); true by default.</summary>
        public object ValueChecked
        {
            get { return ViewState["ValueChecked"] ?? true; }
            set { ViewState["ValueChecked"] = value; }
        }

        public object ValueUnchecked
        {
            get { return ViewState["ValueUnchecked"] ?? false; }
            set { ViewState["ValueUnchecked"] = value; }
        }

        /// <summary>Accepted: the values keep the type the markup gives them.</summary>
        public Type ValueType { get; set; }

        public bool ClientEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public object Value
        {
            get { return Checked ? ValueChecked : ValueUnchecked; }
            set { Checked = value != null && string.Equals(value.ToString(), ValueChecked.ToString(), StringComparison.OrdinalIgnoreCase); }
        }
    }

    /// <summary>Several lines of text.</summary>
    public partial class ASPxMemo : TextBox, ASPxEditBase
    {
        public ASPxMemo()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        public object Value
        {
            get { return Text == "" ? null : Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }
    }

    /// <summary>Tokens picked from the markup's asp:ListItem items, shown as a list of several
    /// choices; Value (and Text) is the picked items' values separated by commas, "" when none is picked.</summary>
    public partial class ASPxTokenBox : ListBox, ASPxEditBase
    {
        public ASPxTokenBox()
        {
            SelectionMode = ListSelectionMode.Multiple;
        }

        public override string Text
        {
            get { return string.Join(",", GetSelectedIndices().Select(i => Items[i].Value)); }
            set { foreach (ListItem item in Items) item.Selected = (value ?? "").Split(',').Contains(item.Value); }
        }

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }
    }

    /// <summary>A choice from a list (markup asp:ListItem items, or bound with TextField and
    /// ValueField); Value is the chosen item's value, null when none.</summary>
    public partial class ASPxComboBox : DropDownList, ASPxEditBase
    {
        public string TextField
        {
            get { return DataTextField; }
            set { DataTextField = value; }
        }

        public string ValueField
        {
            get { return DataValueField; }
            set { DataValueField = value; }
        }

        /// <summary>Accepted: values are kept as the list's text.</summary>
        public Type ValueType { get; set; }

        public object Value
        {
            get { return SelectedIndex < 0 ? null : SelectedItem.Value; }
            set { ListEditing.Select(this, value); }
        }

        public override string Text
        {
            get { return SelectedIndex < 0 ? "" : SelectedItem.Text; }
            set { ListEditing.Select(this, value); }
        }
    }

    public partial class ASPxRadioButtonList : RadioButtonList, ASPxEditBase
    {
        public object Value
        {
            get { return SelectedIndex < 0 ? null : SelectedItem.Value; }
            set { ListEditing.Select(this, value); }
        }
    }

    internal static partial class ListEditing
    {
        /// <summary>Selects the item whose value (or else text) is the given one; none when no item is.</summary>
        public static void Select(ListControl list, object value)
        {
            string text = value == null ? "" : value.ToString();
            ListItem item = list.Items.FindByValue(text) ?? list.Items.FindByText(text);
            list.ClearSelection();
            if (item != null) item.Selected = true;
        }
    }

    public partial class ASPxImage : Image
    {
        /// <summary>An image with no URL shows nothing.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (ImageUrl != "") base.Render(writer);
        }
    }

    /// <summary>An image whose bytes come from the server, written inline as a data URL.</summary>
    public partial class ASPxBinaryImage : Image
    {
        public byte[] ContentBytes
        {
            get { return (byte[])ViewState["ContentBytes"]; }
            set { ViewState["ContentBytes"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (ContentBytes != null && ContentBytes.Length > 0)
                ImageUrl = "data:image/jpeg;base64," + Convert.ToBase64String(ContentBytes);
            base.AddAttributesToRender(writer);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ContentBytes != null && ContentBytes.Length > 0) base.Render(writer);
        }
    }

    /// <summary>Named values kept across postbacks in one hidden input.</summary>
    public partial class ASPxHiddenField : HiddenField
    {
        private NameValueCollection Values
        {
            get { return HttpUtility.ParseQueryString(Value ?? ""); }
        }

        public object this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        public object Get(string key)
        {
            return Values[key];
        }

        public void Set(string key, object value)
        {
            NameValueCollection values = Values;
            values[key] = value == null ? null : value.ToString();
            if (value == null) values.Remove(key);
            Value = values.ToString();
        }
    }

    /// <summary>A file posted to an upload control.</summary>
    public partial class UploadedFile
    {
        private readonly HttpPostedFile postedFile;
        private readonly long maxFileSize;

        public UploadedFile(HttpPostedFile postedFile, long maxFileSize)
        {
            this.postedFile = postedFile;
            this.maxFileSize = maxFileSize;
        }

        public string FileName { get { return Path.GetFileName(postedFile.FileName); } }

        /// <summary>A file with content, no larger than the control's maximum size when one is set.</summary>
        public bool IsValid
        {
            get { return postedFile.ContentLength > 0 && (maxFileSize <= 0 || postedFile.ContentLength <= maxFileSize); }
        }

        public void SaveAs(string fileName)
        {
            postedFile.SaveAs(fileName);
        }
    }
}

namespace DevExpress.Web.Localization
{
    /// <summary>Texts of the controls; the portal imports the namespace only.</summary>
    internal static partial class Localizer
    {
    }
}

namespace DevExpress.Export
{
    /// <summary>Grid export; the library imports the namespace only.</summary>
    internal static partial class Exporter
    {
    }
}
