/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web), for the consultation
 * forms: the row chosen in a grid lookup is the focused row of its grid (the forms read the chosen
 * row's fields through GridView.FocusedRowIndex). Only the members SelveTo uses.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace DevExpress.Web
{
    public partial class ASPxGridLookup
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.PreLoad += (sender, args) => FocusValue();
        }

        /// <summary>Rebinding keeps the chosen row focused.</summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            base.PerformDataBinding(data);
            FocusValue();
        }

        /// <summary>Focuses the chosen row once the posted value is loaded, as choosing it in the
        /// drop-down grid does; no row is focused when none is chosen.</summary>
        private void FocusValue()
        {
            FocusedRowIndex = FindVisibleIndexByKeyValue(Value);
        }
    }
}
