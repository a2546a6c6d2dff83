/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): the members that the
 * general-health forms (AIEPI, cervical cytology, referral, counter-referral, odontogram) call and
 * the other stand-in files lack. A grid lookup's text (the selected row as its edit box shows it)
 * and its use by a RequiredFieldValidator; a dock zone's background image kept across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace DevExpress.Web
{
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
