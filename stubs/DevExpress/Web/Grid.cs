/*
 * Stand-in for DevExpress ASPxGridView and ASPxGridLookup (DevExpress.Web), a commercial library
 * that no registry serves. The grid binds to DataSource/DataSourceID, keeps the bound rows in view
 * state, renders the declared columns as a plain table and selects a row by a postback. The
 * lookup is the same grid shown as a drop-down list whose value is the selected row's key. Only
 * the members SelveTo and its class library use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public enum AutoFilterCondition
    {
        Default,
        BeginsWith,
        Contains,
        Equals
    }

    public partial class GridViewDataColumnSettings
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public partial class GridViewColumn
    {
        public GridViewColumn()
        {
            Caption = "";
            Visible = true;
        }

        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        private readonly GridViewDataColumnSettings settings = new GridViewDataColumnSettings();

        public GridViewDataColumn()
        {
            FieldName = "";
        }

        public string FieldName { get; set; }
        public GridViewDataColumnSettings Settings { get { return settings; } }

        /// <summary>The content of each cell, data-bound to its row.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }
    }

    /// <summary>A cell of a template column: its row as the data item.</summary>
    public partial class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, int visibleIndex, GridViewDataColumn column)
        {
            Grid = grid;
            VisibleIndex = visibleIndex;
            KeyValue = grid.KeyOf(visibleIndex);
            Text = grid.TextOf(visibleIndex, column.FieldName);
            DataItem = grid.GetDataRow(visibleIndex) == null ? null : grid.DataRowView(visibleIndex);
        }

        public ASPxGridView Grid { get; private set; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        public string Text { get; private set; }
        public object DataItem { get; private set; }
        public int DataItemIndex { get { return VisibleIndex; } }
        public int DisplayIndex { get { return VisibleIndex; } }
    }

    public partial class GridViewDataTextColumn : GridViewDataColumn
    {
    }

    public partial class GridViewColumnCollection : Collection<GridViewColumn>
    {
    }

    // Display settings that the library's presets set; plain HTML shows every row with no filters.
    public partial class ASPxGridViewSettings
    {
        public bool ShowFooter { get; set; }
        public bool ShowHeaderFilterButton { get; set; }
        public bool ShowFilterRow { get; set; }
    }

    public partial class GridViewHeaderFilterPopupSettings
    {
        public Unit Height { get; set; }
    }

    public partial class ASPxGridViewPopupControlSettings
    {
        private readonly GridViewHeaderFilterPopupSettings headerFilter = new GridViewHeaderFilterPopupSettings();
        public GridViewHeaderFilterPopupSettings HeaderFilter { get { return headerFilter; } }
    }

    public partial class ASPxGridViewBehaviorSettings
    {
        public bool AllowFocusedRow { get; set; }
        public bool AllowSelectSingleRowOnly { get; set; }
        public bool AllowSelectByRowClick { get; set; }
    }

    public partial class PageSizeItemSettings
    {
        public bool Visible { get; set; }
    }

    public partial class ASPxGridViewPagerSettings
    {
        private readonly PageSizeItemSettings pageSizeItemSettings = new PageSizeItemSettings();
        public PageSizeItemSettings PageSizeItemSettings { get { return pageSizeItemSettings; } }
        /// <summary>
        /// PageSize is only stored in this stub, and every bound row is rendered on one page.
        /// DevExpress's grid shows PageSize rows a page and adds a pager.
        /// </summary>
        public int PageSize { get; set; }
    }

    public partial class GridViewClientSideEvents
    {
        /// <summary>Accepted; the grid runs no client script.</summary>
        public string SelectionChanged { get; set; }
    }

    /// <summary>The selected rows of a grid, kept by key.</summary>
    public partial class GridViewSelection
    {
        private readonly ASPxGridView grid;

        internal GridViewSelection(ASPxGridView grid)
        {
            this.grid = grid;
        }

        public void SelectRow(int visibleIndex)
        {
            string key = grid.KeyOf(visibleIndex);
            if (key == null) return;
            // This stub replaces the whole selection with the one key, so selecting a second row
            // unselects the first. DevExpress's SelectRow adds the row to the rows already
            // selected.
            grid.SelectedKeys = new ArrayList { key };
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public partial class ASPxGridView : DataBoundControl, IPostBackDataHandler, INamingContainer
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private readonly ASPxGridViewSettings settings = new ASPxGridViewSettings();
        private readonly ASPxGridViewPopupControlSettings settingsPopup = new ASPxGridViewPopupControlSettings();
        private readonly ASPxGridViewBehaviorSettings settingsBehavior = new ASPxGridViewBehaviorSettings();
        private readonly ASPxGridViewPagerSettings settingsPager = new ASPxGridViewPagerSettings();
        private readonly GridViewSelection selection;
        private readonly GridViewClientSideEvents clientSideEvents = new GridViewClientSideEvents();

        public ASPxGridView()
        {
            selection = new GridViewSelection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }

        public ASPxGridViewSettings Settings { get { return settings; } }
        public ASPxGridViewPopupControlSettings SettingsPopup { get { return settingsPopup; } }
        public ASPxGridViewBehaviorSettings SettingsBehavior { get { return settingsBehavior; } }
        public ASPxGridViewPagerSettings SettingsPager { get { return settingsPager; } }
        public GridViewSelection Selection { get { return selection; } }
        public GridViewClientSideEvents ClientSideEvents { get { return clientSideEvents; } }

        public event EventHandler SelectionChanged;
        public event EventHandler FocusedRowChanged;

        public int FocusedRowIndex
        {
            get { return (int?)ViewState["FocusedRowIndex"] ?? -1; }
            set { ViewState["FocusedRowIndex"] = value; }
        }

        /// <summary>Accepted: the rows are always kept in view state.</summary>
        public bool EnableRowsCache { get; set; }

        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"] ?? ""; }
            set { ViewState["KeyFieldName"] = value; }
        }

        /// <summary>Names of the bound fields.</summary>
        internal string[] Fields
        {
            get { return (string[])ViewState["Fields"] ?? new string[0]; }
            set { ViewState["Fields"] = value; }
        }

        /// <summary>The bound rows, each an array of values in the order of Fields.</summary>
        internal ArrayList Rows
        {
            get { return (ArrayList)ViewState["Rows"] ?? new ArrayList(); }
            set { ViewState["Rows"] = value; }
        }

        internal ArrayList SelectedKeys
        {
            get { return (ArrayList)ViewState["SelectedKeys"] ?? new ArrayList(); }
            set { ViewState["SelectedKeys"] = value; }
        }

        public int VisibleRowCount { get { return Rows.Count; } }

        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            var fields = new List<string>();
            var rows = new ArrayList();
            ITypedList typed = data as ITypedList;
            if (typed != null)
                foreach (PropertyDescriptor p in typed.GetItemProperties(null)) fields.Add(p.Name);
            if (data != null)
            {
                foreach (object item in data)
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                    if (fields.Count == 0)
                        foreach (PropertyDescriptor p in props) fields.Add(p.Name);
                    var values = new object[fields.Count];
                    for (int i = 0; i < fields.Count; i++)
                    {
                        PropertyDescriptor p = props.Find(fields[i], true);
                        object value = p == null ? null : p.GetValue(item);
                        values[i] = value is DBNull ? null : value;
                    }
                    rows.Add(values);
                }
            }
            Fields = fields.ToArray();
            Rows = rows;
        }

        private int FieldIndex(string fieldName)
        {
            return Array.FindIndex(Fields, f => string.Equals(f, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value of one field of the row at a visible index (DBNull for a null), or
        /// null when there is no such row or field.</summary>
        internal object ValueOf(int visibleIndex, string fieldName)
        {
            ArrayList rows = Rows;
            int field = FieldIndex(fieldName);
            if (visibleIndex < 0 || visibleIndex >= rows.Count || field < 0) return null;
            return ((object[])rows[visibleIndex])[field] ?? DBNull.Value;
        }

        internal string KeyOf(int visibleIndex)
        {
            object key = ValueOf(visibleIndex, KeyFieldName);
            return key == null || key is DBNull ? null : key.ToString();
        }

        /// <summary>The text shown for one field of a row.</summary>
        internal string TextOf(int visibleIndex, string fieldName)
        {
            object value = ValueOf(visibleIndex, fieldName);
            // Dates are always written day/month/year here, whatever the culture or column.
            // DevExpress's grid formats a cell by the column's display format and the current
            // culture.
            if (value is DateTime) return ((DateTime)value).ToString("dd/MM/yyyy");
            return value == null ? "" : value.ToString();
        }

        public int FindVisibleIndexByKeyValue(object keyValue)
        {
            string key = keyValue == null ? null : keyValue.ToString();
            for (int i = 0; i < VisibleRowCount; i++)
                if (KeyOf(i) == key) return i;
            return -1;
        }

        /// <summary>The values of the fields of the selected rows: one value a row for one field,
        /// an array a row for several.</summary>
        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var values = new List<object>();
            ArrayList keys = SelectedKeys;
            for (int i = 0; i < VisibleRowCount; i++)
            {
                if (!keys.Contains(KeyOf(i))) continue;
                object[] row = Array.ConvertAll(fieldNames, f => ValueOf(i, f));
                values.Add(fieldNames.Length == 1 ? row[0] : row);
            }
            return values;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Table; } }

        /// <summary>A header of the column captions, then one row a record; each record's first cell
        /// is a link that selects and focuses it. A command column adds the edit links, and the edit
        /// form shows under the row being edited (or first, for a new row).</summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            var dataColumns = new List<GridViewDataColumn>(DataColumns());
            GridViewCommandColumn commands = CommandColumn();
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            if (commands != null) RenderCommandHeader(writer, commands);
            foreach (GridViewDataColumn column in dataColumns)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(column.Caption != "" ? column.Caption : column.FieldName);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            int span = dataColumns.Count + (commands != null ? 1 : 0);
            if (IsNewRowEditing) RenderEditForm(writer, span);
            ArrayList keys = SelectedKeys;
            for (int i = 0; i < VisibleRowCount; i++)
            {
                string key = KeyOf(i);
                string css = (keys.Contains(key) ? "dxgvSelectedRow " : "") + (i == FocusedRowIndex ? "dxgvFocusedRow" : "");
                if (css.Trim() != "") writer.AddAttribute(HtmlTextWriterAttribute.Class, css.Trim());
                writer.AddAttribute("data-key", key ?? "");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                if (commands != null) RenderRowCommands(writer, commands, i);
                for (int c = 0; c < dataColumns.Count; c++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    if (c == 0)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
                        writer.RenderBeginTag(HtmlTextWriterTag.A);
                    }
                    if (dataColumns[c].DataItemTemplate != null)
                        RenderTemplate(writer, i, dataColumns[c]);
                    else
                        writer.WriteEncodedText(TextOf(i, dataColumns[c].FieldName));
                    if (c == 0) writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                if (i == EditingRowVisibleIndex) RenderEditForm(writer, span);
            }
        }

        private void RenderTemplate(HtmlTextWriter writer, int visibleIndex, GridViewDataColumn column)
        {
            var container = new GridViewDataItemTemplateContainer(this, visibleIndex, column);
            column.DataItemTemplate.InstantiateIn(container);
            Controls.Add(container);
            container.DataBind();
            container.RenderControl(writer);
        }

        /// <summary>A click on a row (posted as the event argument) selects and focuses it before
        /// the page loads, as the browser-side selection does.</summary>
        public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int index;
            if (postCollection["__EVENTTARGET"] != UniqueID || !int.TryParse(postCollection["__EVENTARGUMENT"], out index)
                || KeyOf(index) == null)
                return false;
            Selection.SelectRow(index);
            FocusedRowIndex = index;
            return true;
        }

        public virtual void RaisePostDataChangedEvent()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            if (FocusedRowChanged != null) FocusedRowChanged(this, EventArgs.Empty);
        }

        /// <summary>The row at a visible index as a DataRow of the bound fields, or null.</summary>
        public DataRow GetDataRow(int visibleIndex)
        {
            if (visibleIndex < 0 || visibleIndex >= VisibleRowCount) return null;
            // Each call builds a new DataTable from the rows kept in view state, with every column
            // typed as object. A change to the returned row never reaches the grid or its data
            // source. DevExpress returns the bound DataTable's own row, and gives null when the
            // source is not a DataTable or DataView.
            var table = new DataTable();
            foreach (string field in Fields) table.Columns.Add(field, typeof(object));
            foreach (object[] row in Rows) table.Rows.Add(row);
            return table.Rows[visibleIndex];
        }

        internal DataRowView DataRowView(int visibleIndex)
        {
            DataRow row = GetDataRow(visibleIndex);
            return row.Table.DefaultView[visibleIndex];
        }

        /// <summary>One field's value, or an array of the fields' values, of the row at a visible index.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            object[] values = Array.ConvertAll(fieldNames, f => ValueOf(visibleIndex, f));
            return fieldNames.Length == 1 ? values[0] : values;
        }

        public object GetRowValuesByKeyValue(object keyValue, params string[] fieldNames)
        {
            return GetRowValues(FindVisibleIndexByKeyValue(keyValue), fieldNames);
        }

        /// <summary>The layout the user sees: the fields of the visible columns, in order.</summary>
        public string SaveClientLayout()
        {
            var fields = new List<string>();
            foreach (GridViewDataColumn column in DataColumns()) fields.Add(column.FieldName);
            // The layout here is only the visible columns' field names joined by "|". DevExpress's
            // layout string has its own format and also keeps sorting, paging and column order. A
            // layout saved by one grid cannot be loaded by the other.
            return string.Join("|", fields);
        }

        public void LoadClientLayout(string layoutData)
        {
            var fields = new List<string>((layoutData ?? "").Split('|'));
            foreach (GridViewColumn column in columns)
            {
                GridViewDataColumn data = column as GridViewDataColumn;
                if (data != null && layoutData != "") data.Visible = fields.Contains(data.FieldName);
            }
        }

        internal IEnumerable<GridViewDataColumn> DataColumns()
        {
            foreach (GridViewColumn column in columns)
            {
                GridViewDataColumn data = column as GridViewDataColumn;
                if (data != null && data.Visible) yield return data;
            }
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public partial class ASPxGridLookup : ASPxGridView, ASPxEditBase
    {
        private readonly ValidationSettings validationSettings = new ValidationSettings();

        /// <summary>The drop-down grid; the lookup keeps the rows itself.</summary>
        public ASPxGridView GridView { get { return this; } }

        /// <summary>The key of the selected row, or null.</summary>
        public object Value
        {
            get
            {
                ArrayList keys = SelectedKeys;
                // Keys are stored as text, so a numeric key field comes back as a string.
                // DevExpress's lookup returns the key field's value in its own type.
                return keys.Count == 0 ? null : keys[0];
            }
            set
            {
                string key = value == null ? "" : value.ToString();
                SelectedKeys = key == "" ? new ArrayList() : new ArrayList { key };
            }
        }

        public bool AutoPostBack
        {
            get { return (bool?)ViewState["AutoPostBack"] ?? false; }
            set { ViewState["AutoPostBack"] = value; }
        }

        /// <summary>True keeps the value: the list is shown disabled.</summary>
        public bool ReadOnly
        {
            get { return (bool?)ViewState["ReadOnly"] ?? false; }
            set { ViewState["ReadOnly"] = value; }
        }

        private string RowText(int visibleIndex)
        {
            var texts = new List<string>();
            foreach (GridViewDataColumn column in DataColumns()) texts.Add(TextOf(visibleIndex, column.FieldName));
            return string.Join(" ; ", texts);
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

        /// <summary>False renders the list disabled in the browser.</summary>
        public bool ClientEnabled
        {
            get { return (bool?)ViewState["ClientEnabled"] ?? true; }
            set { ViewState["ClientEnabled"] = value; }
        }

        public ValidationSettings ValidationSettings { get { return validationSettings; } }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (!ClientEnabled || ReadOnly) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (AutoPostBack)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string selected = Value as string;
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "");
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.RenderEndTag();
            for (int i = 0; i < VisibleRowCount; i++)
            {
                string key = KeyOf(i);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, key ?? "");
                if (key != null && key == selected) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(RowText(i));
                writer.RenderEndTag();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            EditorError.Write(writer, IsValid, ErrorText);
        }

        /// <summary>The key of the chosen option; nothing is posted while the list is disabled or
        /// read-only.</summary>
        public override bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted != null) Value = posted;
            return false;
        }
    }
}
