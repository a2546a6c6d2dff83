/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): the members that the
 * general-health forms (AIEPI, cervical cytology, referral, counter-referral, odontogram) call or
 * declare and the other stand-in files lack. A grid bound to a SqlDataSource whose query the page
 * sets on a later postback; a grid lookup's text (the selected row as its edit box shows it) and its
 * use by a RequiredFieldValidator; a grid column that shows a value's text from a list
 * (GridViewDataComboBoxColumn); a dock zone's background image kept across postbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public partial class ASPxGridView
    {
        private SqlDataSource SqlSource
        {
            get { return DataSourceID == "" ? null : NamingContainer.FindControl(DataSourceID) as SqlDataSource; }
        }

        /// <summary>A grid whose SqlDataSource has no SelectCommand yet (the page sets it on a later
        /// postback) shows no rows, as ASP.NET's data source does; Mono's would run the empty command.</summary>
        protected override void PerformSelect()
        {
            SqlDataSource source = SqlSource;
            ViewState["SinConsulta"] = source != null && source.SelectCommand == "" ? (object)true : null;
            if (ViewState["SinConsulta"] == null)
            {
                base.PerformSelect();
                return;
            }
            PerformDataBinding(null);
            MarkAsDataBound();
            OnDataBound(EventArgs.Empty);
        }

        /// <summary>Binds again, once the page has set it, to the query the data source lacked when
        /// the grid was bound.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SqlDataSource source = SqlSource;
            if (Page.IsPostBack && ViewState["SinConsulta"] != null && source != null && source.SelectCommand != "")
                RequiresDataBinding = true;
        }
    }

    [ValidationProperty("Value")]
    public partial class ASPxGridLookup
    {
        /// <summary>The pattern of the selected row's text: {0}, {1}... are the values of the
        /// data columns in the order the markup lists them; empty joins them all with "; ".</summary>
        public string TextFormatString
        {
            get { return (string)ViewState["TextFormatString"] ?? ""; }
            set { ViewState["TextFormatString"] = value; }
        }

        /// <summary>The selected row as the edit box shows it, "" when no row is selected.</summary>
        public string Text
        {
            get
            {
                int index = FindVisibleIndexByKeyValue(Value);
                if (Value == null || index < 0) return "";
                var values = new List<string>();
                foreach (GridViewColumn column in Columns)
                {
                    GridViewDataColumn data = column as GridViewDataColumn;
                    if (data != null) values.Add(TextOf(index, data.FieldName));
                }
                return TextFormatString == "" ? string.Join("; ", values) : string.Format(TextFormatString, values.ToArray());
            }
        }
    }

    public partial class ASPxDockZone
    {
        /// <summary>Keeps the background image in view state, as the zone's other settings are.</summary>
        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), BackgroundImage.ImageUrl);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair state = savedState as Pair;
            if (state == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state.First);
            BackgroundImage.ImageUrl = (string)state.Second;
        }
    }

    /// <summary>The list a combo box column takes its texts from.</summary>
    public partial class ComboBoxProperties
    {
        public string DataSourceID { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
    }

    /// <summary>A column whose cells show, for the row's value, the text of the list item that has
    /// that value (the item's TextField where its ValueField is the value).</summary>
    public partial class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        private readonly ComboBoxProperties propertiesComboBox = new ComboBoxProperties();

        public GridViewDataComboBoxColumn()
        {
            DataItemTemplate = new TextoDeLista(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComboBoxProperties PropertiesComboBox { get { return propertiesComboBox; } }

        /// <summary>The text of the list item whose value is valor; valor itself when there is none.</summary>
        internal string Texto(ASPxGridView grid, string valor)
        {
            IDataSource source = grid.NamingContainer.FindControl(propertiesComboBox.DataSourceID ?? "") as IDataSource;
            string texto = valor;
            if (source == null || valor == "") return texto;
            source.GetView("").Select(DataSourceSelectArguments.Empty, filas =>
            {
                foreach (object fila in filas ?? new object[0])
                    if (Convert.ToString(DataBinder.GetPropertyValue(fila, propertiesComboBox.ValueField)) == valor)
                        texto = Convert.ToString(DataBinder.GetPropertyValue(fila, propertiesComboBox.TextField));
            });
            return texto;
        }

        private sealed class TextoDeLista : ITemplate
        {
            private readonly GridViewDataComboBoxColumn column;

            public TextoDeLista(GridViewDataComboBoxColumn column)
            {
                this.column = column;
            }

            public void InstantiateIn(Control container)
            {
                GridViewDataItemTemplateContainer celda = (GridViewDataItemTemplateContainer)container;
                container.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(column.Texto(celda.Grid, celda.Text))));
            }
        }
    }
}
