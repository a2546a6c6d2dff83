/*
 * Part of the stand-in for DevExpress ASPxGridView (DevExpress.Web): editing. A command column
 * (GridViewCommandColumn) adds "Nuevo", "Editar" and "Eliminar" links; the edit form is the grid's
 * Templates.EditForm, shown under the row being edited with "Guardar" and "Cancelar" links. Saving
 * raises RowInserting or RowUpdating, whose NewValues start with the values of the edit form's
 * form-layout items (by FieldName), then inserts or updates through the grid's data source
 * control; deleting raises RowDeleting and deletes through it. Only the members SelveTo uses.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;

namespace DevExpress.Web.Data
{
    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
    public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);

    public partial class ASPxDataDeletingEventArgs
    {
        private readonly OrderedDictionary keys = new OrderedDictionary();

        /// <summary>The row's key, by key field name.</summary>
        public OrderedDictionary Keys { get { return keys; } }
    }
}

namespace DevExpress.Web
{
    /// <summary>The column of the edit links.</summary>
    public partial class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowNewButton { get; set; }
        public bool ShowNewButtonInHeader { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowDeleteButton { get; set; }
    }

    public partial class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewEditFormTemplateContainer))]
        public ITemplate EditForm { get; set; }
    }

    /// <summary>The edit form: its row (none for a new row) as the data item.</summary>
    public partial class GridViewEditFormTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewEditFormTemplateContainer(ASPxGridView grid, int visibleIndex)
        {
            Grid = grid;
            VisibleIndex = visibleIndex;
            DataItem = visibleIndex < 0 ? null : grid.DataRowView(visibleIndex);
        }

        public ASPxGridView Grid { get; private set; }
        public int VisibleIndex { get; private set; }
        public object DataItem { get; private set; }
        public int DataItemIndex { get { return VisibleIndex; } }
        public int DisplayIndex { get { return VisibleIndex; } }
    }

    public partial class ASPxGridView : IPostBackEventHandler
    {
        private readonly GridViewTemplates templates = new GridViewTemplates();
        private GridViewEditFormTemplateContainer editForm;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewTemplates Templates { get { return templates; } }

        public event ASPxDataInsertingEventHandler RowInserting;
        public event ASPxDataUpdatingEventHandler RowUpdating;
        public event ASPxDataDeletingEventHandler RowDeleting;

        public bool IsNewRowEditing
        {
            get { return (bool?)ViewState["IsNewRowEditing"] ?? false; }
            private set { ViewState["IsNewRowEditing"] = value; }
        }

        /// <summary>The visible index of the row being edited, -1 for none.</summary>
        public int EditingRowVisibleIndex
        {
            get { return (int?)ViewState["EditingRowVisibleIndex"] ?? -1; }
            private set { ViewState["EditingRowVisibleIndex"] = value; }
        }

        private bool IsEditing { get { return IsNewRowEditing || EditingRowVisibleIndex >= 0; } }

        /// <summary>A control of the edit form, or null when the grid is not editing.</summary>
        public Control FindEditFormTemplateControl(string id)
        {
            EnsureChildControls();
            return editForm == null ? null : editForm.FindControl(id);
        }

        /// <summary>The edit form exists while the grid edits, so its editors load their posted values.</summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            editForm = null;
            if (!IsEditing || templates.EditForm == null) return;
            editForm = new GridViewEditFormTemplateContainer(this, IsNewRowEditing ? -1 : EditingRowVisibleIndex);
            templates.EditForm.InstantiateIn(editForm);
            Controls.Add(editForm);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            if (IsEditing) ChildControlsCreated = false;
        }

        private void StartEditing(bool newRow, int visibleIndex)
        {
            IsNewRowEditing = newRow;
            EditingRowVisibleIndex = visibleIndex;
            ChildControlsCreated = false;
            EnsureChildControls();
            if (editForm != null) editForm.DataBind();
        }

        private void StopEditing()
        {
            IsNewRowEditing = false;
            EditingRowVisibleIndex = -1;
            ChildControlsCreated = false;
            RequiresDataBinding = true;
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] parts = (eventArgument ?? "").Split(':');
            int index = -1;
            if (parts.Length > 1) int.TryParse(parts[1], out index);
            switch (parts[0])
            {
                case "new": StartEditing(true, -1); break;
                case "edit": StartEditing(false, index); break;
                case "cancel": StopEditing(); break;
                case "update": Save(); break;
                case "delete": Delete(index); break;
            }
        }

        /// <summary>The values of the edit form's form-layout items, by FieldName.</summary>
        private void FillValues(IDictionary values)
        {
            EnsureChildControls();
            if (editForm == null) return;
            foreach (Control control in Descendants(editForm))
            {
                LayoutItem item = control as LayoutItem;
                ASPxEditBase editor = item == null ? null : item.GetNestedControl() as ASPxEditBase;
                if (editor != null && item.FieldName != "") values[item.FieldName] = editor.Value;
            }
        }

        private static IEnumerable Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child)) yield return inner;
            }
        }

        private void Save()
        {
            DataSourceView view = DataSourceID != "" ? GetData() : null;
            if (IsNewRowEditing)
            {
                var e = new ASPxDataInsertingEventArgs();
                FillValues(e.NewValues);
                if (RowInserting != null) RowInserting(this, e);
                if (e.Cancel) return;
                if (view != null && view.CanInsert) view.Insert(e.NewValues, (rows, error) => error == null);
            }
            else
            {
                var e = new ASPxDataUpdatingEventArgs();
                e.Keys[KeyFieldName] = ValueOf(EditingRowVisibleIndex, KeyFieldName);
                FillValues(e.NewValues);
                if (RowUpdating != null) RowUpdating(this, e);
                if (e.Cancel) return;
                if (view != null && view.CanUpdate) view.Update(e.Keys, e.NewValues, null, (rows, error) => error == null);
            }
            StopEditing();
        }

        private void Delete(int visibleIndex)
        {
            if (KeyOf(visibleIndex) == null) return;
            var e = new ASPxDataDeletingEventArgs();
            e.Keys[KeyFieldName] = ValueOf(visibleIndex, KeyFieldName);
            foreach (string field in Fields) e.Values[field] = ValueOf(visibleIndex, field);
            if (RowDeleting != null) RowDeleting(this, e);
            if (e.Cancel) return;
            DataSourceView view = DataSourceID != "" ? GetData() : null;
            if (view != null && view.CanDelete) view.Delete(e.Keys, e.Values, (rows, error) => error == null);
            StopEditing();
        }

        internal GridViewCommandColumn CommandColumn()
        {
            foreach (GridViewColumn column in Columns)
            {
                GridViewCommandColumn commands = column as GridViewCommandColumn;
                if (commands != null && commands.Visible) return commands;
            }
            return null;
        }

        private void RenderLink(HtmlTextWriter writer, string text, string argument)
        {
            // Each command is a plain postback link that carries the command as its argument, such
            // as "edit:3" for the row at visible index 3. DevExpress instead sends grid commands
            // through its own client-side callbacks by default.
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
            writer.AddAttribute("data-command", argument);
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            // The link texts here are fixed Spanish words. In DevExpress, command button texts
            // come from its localization and from the command column's button settings.
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
            writer.Write(" ");
        }

        internal void RenderCommandHeader(HtmlTextWriter writer, GridViewCommandColumn commands)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Th);
            // Here ShowNewButton also puts the "Nuevo" link in the header, and no data row gets
            // one. In DevExpress, ShowNewButton shows the New button in the command cells of the
            // rows, and only ShowNewButtonInHeader puts it in the header.
            if (commands.ShowNewButton || commands.ShowNewButtonInHeader) RenderLink(writer, "Nuevo", "new");
            writer.RenderEndTag();
        }

        internal void RenderRowCommands(HtmlTextWriter writer, GridViewCommandColumn commands, int visibleIndex)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            if (commands.ShowEditButton) RenderLink(writer, "Editar", "edit:" + visibleIndex);
            if (commands.ShowDeleteButton) RenderLink(writer, "Eliminar", "delete:" + visibleIndex);
            writer.RenderEndTag();
        }

        internal void RenderEditForm(HtmlTextWriter writer, int span)
        {
            EnsureChildControls();
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvEditForm");
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(span, 1).ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            if (editForm != null) editForm.RenderControl(writer);
            RenderLink(writer, "Guardar", "update");
            RenderLink(writer, "Cancelar", "cancel");
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }
}
