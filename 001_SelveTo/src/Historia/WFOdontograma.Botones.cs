/*
 * Backs a Web Forms page whose chart is built from one button for each tooth surface. A static
 * page method lets client script record, in the user's session, which button was pressed, so later
 * server code can read it back under the key "clicked_btn". A recursive search finds any control
 * in the page tree by its ID, going down through every child container rather than stopping at the
 * first naming container. A separate instance method sets Enabled to false on each surface button
 * one at a time, so the chart still renders but can't be clicked. Nothing in the class turns the
 * buttons back on, so callers that need an editable chart must simply not call it.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.XtraReports.UI;
using DevExpress.Web;

using ClassLibraryZALTEMEX;
using System.Data.SqlClient;
using System.Web.Services;
namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
        /// <summary>
        /// Being static and marked WebMethod, it can be called from client script as a page method
        /// without a full postback. It has no page instance and no access to the page's controls,
        /// so it reaches per-user state only through HttpContext.Current.
        /// </summary>
        [WebMethod]
        public static void Clicked_Btn(string boton)
        {
            // Each call overwrites the previous value, so only the most recent button is
            // remembered, and a null argument is stored as null. The string is kept exactly as
            // sent, with no check that it names a real control.
            System.Web.HttpContext.Current.Session["clicked_btn"] = boton;
        }

        /// <summary>
        /// Depth-first, pre-order search: a node is tested before any of its children, and children
        /// are visited in collection order. If two controls share an ID, the one met first in that
        /// walk wins. Example: for Page &gt; Panel &gt; B18Distal and id "B18Distal", Page and
        /// Panel fail, the call on B18Distal matches, and that control is passed back up through
        /// both loops.
        /// </summary>
        public Control FindControlRecursive(Control root, string id)
        {
            // Uses ordinal, case-sensitive string equality. Controls without an ID have a null ID,
            // so a null id matches the first such control, which is often root itself.
            if (root.ID == id)
            {
                return root;
            }

            // A leaf control has an empty collection, so the loop body never runs and the call
            // falls through to return null.
            foreach (var c in root.Controls)
            {
                // The recursion depth equals the depth of the control tree, and every branch is
                // searched until a match is found, so a miss costs a walk over the whole subtree.
                Control t = FindControlRecursive(c as Control, id);
                // Returns as soon as any branch reports a match, so later siblings and their
                // subtrees are never visited.
                if (t != null)
                {
                    return t;
                }
            }

            // Null means no match anywhere under root, and callers must test for it before use.
            return null;
        }
        /// <summary>
        /// Disables every surface button of 52 teeth, five surfaces each (Distal, Mesial, Oclusal,
        /// Palatino, Vestibular), which comes to 260 assignments. The assignments don't depend on
        /// one another, so their order has no effect. A tooth or surface added to the chart must
        /// get its own line here, or it stays clickable while the rest are locked.
        /// </summary>
        public void DeshabilitarOdontograma()
        {
            // First group: teeth 18 down to 11, then 21 up to 28, each with all five surfaces.
            B18Distal.Enabled = false;
            B18Mesial.Enabled = false;
            B18Oclusal.Enabled = false;
            B18Palatino.Enabled = false;
            B18Vestibular.Enabled = false;
            B17Distal.Enabled = false;
            B17Mesial.Enabled = false;
            B17Oclusal.Enabled = false;
            B17Palatino.Enabled = false;
            B17Vestibular.Enabled = false;
            B16Distal.Enabled = false;
            B16Mesial.Enabled = false;
            B16Oclusal.Enabled = false;
            B16Palatino.Enabled = false;
            B16Vestibular.Enabled = false;
            B15Distal.Enabled = false;
            B15Mesial.Enabled = false;
            B15Oclusal.Enabled = false;
            B15Palatino.Enabled = false;
            B15Vestibular.Enabled = false;
            B14Distal.Enabled = false;
            B14Mesial.Enabled = false;
            B14Oclusal.Enabled = false;
            B14Palatino.Enabled = false;
            B14Vestibular.Enabled = false;
            B13Distal.Enabled = false;
            B13Mesial.Enabled = false;
            B13Oclusal.Enabled = false;
            B13Palatino.Enabled = false;
            B13Vestibular.Enabled = false;
            B12Distal.Enabled = false;
            B12Mesial.Enabled = false;
            B12Oclusal.Enabled = false;
            B12Palatino.Enabled = false;
            B12Vestibular.Enabled = false;
            B11Distal.Enabled = false;
            B11Mesial.Enabled = false;
            B11Oclusal.Enabled = false;
            B11Palatino.Enabled = false;
            B11Vestibular.Enabled = false;
            // Moving from 18–11 to 21–28 reverses the numbering direction. The sequence runs in
            // chart order, not numeric order, so a missing button is easiest to spot by matching
            // rows.
            B21Distal.Enabled = false;
            B21Mesial.Enabled = false;
            B21Oclusal.Enabled = false;
            B21Palatino.Enabled = false;
            B21Vestibular.Enabled = false;
            B22Distal.Enabled = false;
            B22Mesial.Enabled = false;
            B22Oclusal.Enabled = false;
            B22Palatino.Enabled = false;
            B22Vestibular.Enabled = false;
            B23Distal.Enabled = false;
            B23Mesial.Enabled = false;
            B23Oclusal.Enabled = false;
            B23Palatino.Enabled = false;
            B23Vestibular.Enabled = false;
            B24Distal.Enabled = false;
            B24Mesial.Enabled = false;
            B24Oclusal.Enabled = false;
            B24Palatino.Enabled = false;
            B24Vestibular.Enabled = false;
            B25Distal.Enabled = false;
            B25Mesial.Enabled = false;
            B25Oclusal.Enabled = false;
            B25Palatino.Enabled = false;
            B25Vestibular.Enabled = false;
            B26Distal.Enabled = false;
            B26Mesial.Enabled = false;
            B26Oclusal.Enabled = false;
            B26Palatino.Enabled = false;
            B26Vestibular.Enabled = false;
            B27Distal.Enabled = false;
            B27Mesial.Enabled = false;
            B27Oclusal.Enabled = false;
            B27Palatino.Enabled = false;
            B27Vestibular.Enabled = false;
            B28Distal.Enabled = false;
            B28Mesial.Enabled = false;
            B28Oclusal.Enabled = false;
            B28Palatino.Enabled = false;
            B28Vestibular.Enabled = false;
            // Second group: teeth 55 down to 51, then 61 up to 65, five teeth on each side instead
            // of eight.
            B55Distal.Enabled = false;
            B55Mesial.Enabled = false;
            B55Oclusal.Enabled = false;
            B55Palatino.Enabled = false;
            B55Vestibular.Enabled = false;
            B54Distal.Enabled = false;
            B54Mesial.Enabled = false;
            B54Oclusal.Enabled = false;
            B54Palatino.Enabled = false;
            B54Vestibular.Enabled = false;
            B53Distal.Enabled = false;
            B53Mesial.Enabled = false;
            B53Oclusal.Enabled = false;
            B53Palatino.Enabled = false;
            B53Vestibular.Enabled = false;
            B52Distal.Enabled = false;
            B52Mesial.Enabled = false;
            B52Oclusal.Enabled = false;
            B52Palatino.Enabled = false;
            B52Vestibular.Enabled = false;
            B51Distal.Enabled = false;
            B51Mesial.Enabled = false;
            B51Oclusal.Enabled = false;
            B51Palatino.Enabled = false;
            B51Vestibular.Enabled = false;
            B61Distal.Enabled = false;
            B61Mesial.Enabled = false;
            B61Oclusal.Enabled = false;
            B61Palatino.Enabled = false;
            B61Vestibular.Enabled = false;
            B62Distal.Enabled = false;
            B62Mesial.Enabled = false;
            B62Oclusal.Enabled = false;
            B62Palatino.Enabled = false;
            B62Vestibular.Enabled = false;
            B63Distal.Enabled = false;
            B63Mesial.Enabled = false;
            B63Oclusal.Enabled = false;
            B63Palatino.Enabled = false;
            B63Vestibular.Enabled = false;
            B64Distal.Enabled = false;
            B64Mesial.Enabled = false;
            B64Oclusal.Enabled = false;
            B64Palatino.Enabled = false;
            B64Vestibular.Enabled = false;
            B65Distal.Enabled = false;
            B65Mesial.Enabled = false;
            B65Oclusal.Enabled = false;
            B65Palatino.Enabled = false;
            B65Vestibular.Enabled = false;
            // Third group: teeth 85 down to 81, then 71 up to 75, again five on each side.
            B85Distal.Enabled = false;
            B85Mesial.Enabled = false;
            B85Oclusal.Enabled = false;
            B85Palatino.Enabled = false;
            B85Vestibular.Enabled = false;
            B84Distal.Enabled = false;
            B84Mesial.Enabled = false;
            B84Oclusal.Enabled = false;
            B84Palatino.Enabled = false;
            B84Vestibular.Enabled = false;
            B83Distal.Enabled = false;
            B83Mesial.Enabled = false;
            B83Oclusal.Enabled = false;
            B83Palatino.Enabled = false;
            B83Vestibular.Enabled = false;
            B82Distal.Enabled = false;
            B82Mesial.Enabled = false;
            B82Oclusal.Enabled = false;
            B82Palatino.Enabled = false;
            B82Vestibular.Enabled = false;
            B81Distal.Enabled = false;
            B81Mesial.Enabled = false;
            B81Oclusal.Enabled = false;
            B81Palatino.Enabled = false;
            B81Vestibular.Enabled = false;
            B71Distal.Enabled = false;
            B71Mesial.Enabled = false;
            B71Oclusal.Enabled = false;
            B71Palatino.Enabled = false;
            B71Vestibular.Enabled = false;
            B72Distal.Enabled = false;
            B72Mesial.Enabled = false;
            B72Oclusal.Enabled = false;
            B72Palatino.Enabled = false;
            B72Vestibular.Enabled = false;
            B73Distal.Enabled = false;
            B73Mesial.Enabled = false;
            B73Oclusal.Enabled = false;
            B73Palatino.Enabled = false;
            B73Vestibular.Enabled = false;
            B74Distal.Enabled = false;
            B74Mesial.Enabled = false;
            B74Oclusal.Enabled = false;
            B74Palatino.Enabled = false;
            B74Vestibular.Enabled = false;
            B75Distal.Enabled = false;
            B75Mesial.Enabled = false;
            B75Oclusal.Enabled = false;
            B75Palatino.Enabled = false;
            B75Vestibular.Enabled = false;
            // Last group: teeth 48 down to 41, then 31 up to 38, eight on each side like the first
            // group.
            B48Distal.Enabled = false;
            B48Mesial.Enabled = false;
            B48Oclusal.Enabled = false;
            B48Palatino.Enabled = false;
            B48Vestibular.Enabled = false;
            B47Distal.Enabled = false;
            B47Mesial.Enabled = false;
            B47Oclusal.Enabled = false;
            B47Palatino.Enabled = false;
            B47Vestibular.Enabled = false;
            B46Distal.Enabled = false;
            B46Mesial.Enabled = false;
            B46Oclusal.Enabled = false;
            B46Palatino.Enabled = false;
            B46Vestibular.Enabled = false;
            B45Distal.Enabled = false;
            B45Mesial.Enabled = false;
            B45Oclusal.Enabled = false;
            B45Palatino.Enabled = false;
            B45Vestibular.Enabled = false;
            B44Distal.Enabled = false;
            B44Mesial.Enabled = false;
            B44Oclusal.Enabled = false;
            B44Palatino.Enabled = false;
            B44Vestibular.Enabled = false;
            B43Distal.Enabled = false;
            B43Mesial.Enabled = false;
            B43Oclusal.Enabled = false;
            B43Palatino.Enabled = false;
            B43Vestibular.Enabled = false;
            B42Distal.Enabled = false;
            B42Mesial.Enabled = false;
            B42Oclusal.Enabled = false;
            B42Palatino.Enabled = false;
            B42Vestibular.Enabled = false;
            B41Distal.Enabled = false;
            B41Mesial.Enabled = false;
            B41Oclusal.Enabled = false;
            B41Palatino.Enabled = false;
            B41Vestibular.Enabled = false;
            B31Distal.Enabled = false;
            B31Mesial.Enabled = false;
            B31Oclusal.Enabled = false;
            B31Palatino.Enabled = false;
            B31Vestibular.Enabled = false;
            B32Distal.Enabled = false;
            B32Mesial.Enabled = false;
            B32Oclusal.Enabled = false;
            B32Palatino.Enabled = false;
            B32Vestibular.Enabled = false;
            B33Distal.Enabled = false;
            B33Mesial.Enabled = false;
            B33Oclusal.Enabled = false;
            B33Palatino.Enabled = false;
            B33Vestibular.Enabled = false;
            B34Distal.Enabled = false;
            B34Mesial.Enabled = false;
            B34Oclusal.Enabled = false;
            B34Palatino.Enabled = false;
            B34Vestibular.Enabled = false;
            B35Distal.Enabled = false;
            B35Mesial.Enabled = false;
            B35Oclusal.Enabled = false;
            B35Palatino.Enabled = false;
            B35Vestibular.Enabled = false;
            B36Distal.Enabled = false;
            B36Mesial.Enabled = false;
            B36Oclusal.Enabled = false;
            B36Palatino.Enabled = false;
            B36Vestibular.Enabled = false;
            B37Distal.Enabled = false;
            B37Mesial.Enabled = false;
            B37Oclusal.Enabled = false;
            B37Palatino.Enabled = false;
            B37Vestibular.Enabled = false;
            // Tooth 38 closes the list, bringing the count to 32 teeth with eight per side and 20
            // teeth with five per side, each times five surfaces.
            B38Distal.Enabled = false;
            B38Mesial.Enabled = false;
            B38Oclusal.Enabled = false;
            B38Palatino.Enabled = false;
            B38Vestibular.Enabled = false;
        }
    }
}
