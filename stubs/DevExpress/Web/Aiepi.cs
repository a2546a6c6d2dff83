/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): the members that the
 * general-health forms (AIEPI, cervical cytology, referral, counter-referral, odontogram) call and
 * the other stand-in files lack. A grid lookup's text (the selected row as its edit box shows it)
 * and its use by a RequiredFieldValidator; a dock zone's background image kept across postbacks.
 */
using System;
using System.Collections.Generic;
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
}
