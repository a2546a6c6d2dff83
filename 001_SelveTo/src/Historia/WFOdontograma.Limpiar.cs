/*
 * Clears every mark from the dental chart held on this page, then re-enables the chart for editing
 * when VHistoriaid allows it. LimpiarOdontograma works in three passes over controls declared in
 * the page markup. First it empties the background image URL of the five surface controls of each
 * tooth. Then it empties the inline background-image style of each tooth's own container. Last it
 * checks VHistoriaid and may call HabilitarOdontograma. It reads no records and stores nothing
 * itself; it only changes control properties that the page renders on its next response, so
 * anything drawn onto the chart earlier in the same request is lost when it runs.
 */
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.ViewInfo;
using DevExpress.XtraPrinting.HtmlExport;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraReports.Parameters;
using DevExpress.Web;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using FirebirdSql.Data.FirebirdClient;
using ClassLibraryZALTEMEX;
using System.Web.SessionState;
using FastReport;
using FastReport.Web;

namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
        /// <summary>
        /// Gets its result by plain assignment, one statement per control, with no loop or lookup,
        /// so every control to be cleared must be named here explicitly. The work is 52 teeth times
        /// 5 surfaces, giving 260 URL resets, plus 52 style resets, for 312 assignments in total.
        /// Each assignment is independent of the others, so their order has no effect on the
        /// outcome. Calling it twice in a row gives the same state as calling it once, apart from
        /// HabilitarOdontograma running again.
        /// </summary>
        public void LimpiarOdontograma()
        {
            // The surface pass starts here. For each tooth the five surfaces Distal, Mesial,
            // Oclusal, Vestibular and Palatino are cleared in that fixed order. The two-digit
            // numbers in the names follow FDI tooth numbering, where the first digit gives the
            // quadrant and the second the position counted from the midline. This first block
            // walks quadrant 1 from 18 down to 11, so the list follows the chart from one end of
            // the upper arch toward the middle.
            DZ18Distal.BackgroundImage.ImageUrl = "";
            DZ18Mesial.BackgroundImage.ImageUrl = "";
            DZ18Oclusal.BackgroundImage.ImageUrl = "";
            DZ18Vestibular.BackgroundImage.ImageUrl = "";
            DZ18Palatino.BackgroundImage.ImageUrl = "";
            DZ17Distal.BackgroundImage.ImageUrl = "";
            DZ17Mesial.BackgroundImage.ImageUrl = "";
            DZ17Oclusal.BackgroundImage.ImageUrl = "";
            DZ17Vestibular.BackgroundImage.ImageUrl = "";
            DZ17Palatino.BackgroundImage.ImageUrl = "";
            DZ16Distal.BackgroundImage.ImageUrl = "";
            DZ16Mesial.BackgroundImage.ImageUrl = "";
            DZ16Oclusal.BackgroundImage.ImageUrl = "";
            DZ16Vestibular.BackgroundImage.ImageUrl = "";
            DZ16Palatino.BackgroundImage.ImageUrl = "";
            DZ15Distal.BackgroundImage.ImageUrl = "";
            DZ15Mesial.BackgroundImage.ImageUrl = "";
            DZ15Oclusal.BackgroundImage.ImageUrl = "";
            DZ15Vestibular.BackgroundImage.ImageUrl = "";
            DZ15Palatino.BackgroundImage.ImageUrl = "";
            DZ14Distal.BackgroundImage.ImageUrl = "";
            DZ14Mesial.BackgroundImage.ImageUrl = "";
            DZ14Oclusal.BackgroundImage.ImageUrl = "";
            DZ14Vestibular.BackgroundImage.ImageUrl = "";
            DZ14Palatino.BackgroundImage.ImageUrl = "";
            DZ13Distal.BackgroundImage.ImageUrl = "";
            DZ13Mesial.BackgroundImage.ImageUrl = "";
            DZ13Oclusal.BackgroundImage.ImageUrl = "";
            DZ13Vestibular.BackgroundImage.ImageUrl = "";
            DZ13Palatino.BackgroundImage.ImageUrl = "";
            DZ12Distal.BackgroundImage.ImageUrl = "";
            DZ12Mesial.BackgroundImage.ImageUrl = "";
            DZ12Oclusal.BackgroundImage.ImageUrl = "";
            DZ12Vestibular.BackgroundImage.ImageUrl = "";
            DZ12Palatino.BackgroundImage.ImageUrl = "";
            DZ11Distal.BackgroundImage.ImageUrl = "";
            DZ11Mesial.BackgroundImage.ImageUrl = "";
            DZ11Oclusal.BackgroundImage.ImageUrl = "";
            DZ11Vestibular.BackgroundImage.ImageUrl = "";
            DZ11Palatino.BackgroundImage.ImageUrl = "";
            // Quadrant 2 continues across the midline, this time counting outward from 21 to 28.
            // Together with the block above, this covers the sixteen upper adult teeth, which
            // means 80 surface controls.
            DZ21Distal.BackgroundImage.ImageUrl = "";
            DZ21Mesial.BackgroundImage.ImageUrl = "";
            DZ21Oclusal.BackgroundImage.ImageUrl = "";
            DZ21Vestibular.BackgroundImage.ImageUrl = "";
            DZ21Palatino.BackgroundImage.ImageUrl = "";
            DZ22Distal.BackgroundImage.ImageUrl = "";
            DZ22Mesial.BackgroundImage.ImageUrl = "";
            DZ22Oclusal.BackgroundImage.ImageUrl = "";
            DZ22Vestibular.BackgroundImage.ImageUrl = "";
            DZ22Palatino.BackgroundImage.ImageUrl = "";
            DZ23Distal.BackgroundImage.ImageUrl = "";
            DZ23Mesial.BackgroundImage.ImageUrl = "";
            DZ23Oclusal.BackgroundImage.ImageUrl = "";
            DZ23Vestibular.BackgroundImage.ImageUrl = "";
            DZ23Palatino.BackgroundImage.ImageUrl = "";
            DZ24Distal.BackgroundImage.ImageUrl = "";
            DZ24Mesial.BackgroundImage.ImageUrl = "";
            DZ24Oclusal.BackgroundImage.ImageUrl = "";
            DZ24Vestibular.BackgroundImage.ImageUrl = "";
            DZ24Palatino.BackgroundImage.ImageUrl = "";
            DZ25Distal.BackgroundImage.ImageUrl = "";
            DZ25Mesial.BackgroundImage.ImageUrl = "";
            DZ25Oclusal.BackgroundImage.ImageUrl = "";
            DZ25Vestibular.BackgroundImage.ImageUrl = "";
            DZ25Palatino.BackgroundImage.ImageUrl = "";
            DZ26Distal.BackgroundImage.ImageUrl = "";
            DZ26Mesial.BackgroundImage.ImageUrl = "";
            DZ26Oclusal.BackgroundImage.ImageUrl = "";
            DZ26Vestibular.BackgroundImage.ImageUrl = "";
            DZ26Palatino.BackgroundImage.ImageUrl = "";
            DZ27Distal.BackgroundImage.ImageUrl = "";
            DZ27Mesial.BackgroundImage.ImageUrl = "";
            DZ27Oclusal.BackgroundImage.ImageUrl = "";
            DZ27Vestibular.BackgroundImage.ImageUrl = "";
            DZ27Palatino.BackgroundImage.ImageUrl = "";
            DZ28Distal.BackgroundImage.ImageUrl = "";
            DZ28Mesial.BackgroundImage.ImageUrl = "";
            DZ28Oclusal.BackgroundImage.ImageUrl = "";
            DZ28Vestibular.BackgroundImage.ImageUrl = "";
            DZ28Palatino.BackgroundImage.ImageUrl = "";
            // The child teeth begin here, using quadrants 5 and 6 with positions 1 to 5 only. This
            // gives ten upper teeth and 50 surface controls. They are cleared on every call,
            // whatever the patient's age, so adult and child marks are always reset together.
            DZ55Distal.BackgroundImage.ImageUrl = "";
            DZ55Mesial.BackgroundImage.ImageUrl = "";
            DZ55Oclusal.BackgroundImage.ImageUrl = "";
            DZ55Vestibular.BackgroundImage.ImageUrl = "";
            DZ55Palatino.BackgroundImage.ImageUrl = "";
            DZ54Distal.BackgroundImage.ImageUrl = "";
            DZ54Mesial.BackgroundImage.ImageUrl = "";
            DZ54Oclusal.BackgroundImage.ImageUrl = "";
            DZ54Vestibular.BackgroundImage.ImageUrl = "";
            DZ54Palatino.BackgroundImage.ImageUrl = "";
            DZ53Distal.BackgroundImage.ImageUrl = "";
            DZ53Mesial.BackgroundImage.ImageUrl = "";
            DZ53Oclusal.BackgroundImage.ImageUrl = "";
            DZ53Vestibular.BackgroundImage.ImageUrl = "";
            DZ53Palatino.BackgroundImage.ImageUrl = "";
            DZ52Distal.BackgroundImage.ImageUrl = "";
            DZ52Mesial.BackgroundImage.ImageUrl = "";
            DZ52Oclusal.BackgroundImage.ImageUrl = "";
            DZ52Vestibular.BackgroundImage.ImageUrl = "";
            DZ52Palatino.BackgroundImage.ImageUrl = "";
            DZ51Distal.BackgroundImage.ImageUrl = "";
            DZ51Mesial.BackgroundImage.ImageUrl = "";
            DZ51Oclusal.BackgroundImage.ImageUrl = "";
            DZ51Vestibular.BackgroundImage.ImageUrl = "";
            DZ51Palatino.BackgroundImage.ImageUrl = "";
            DZ61Distal.BackgroundImage.ImageUrl = "";
            DZ61Mesial.BackgroundImage.ImageUrl = "";
            DZ61Oclusal.BackgroundImage.ImageUrl = "";
            DZ61Vestibular.BackgroundImage.ImageUrl = "";
            DZ61Palatino.BackgroundImage.ImageUrl = "";
            DZ62Distal.BackgroundImage.ImageUrl = "";
            DZ62Mesial.BackgroundImage.ImageUrl = "";
            DZ62Oclusal.BackgroundImage.ImageUrl = "";
            DZ62Vestibular.BackgroundImage.ImageUrl = "";
            DZ62Palatino.BackgroundImage.ImageUrl = "";
            DZ63Distal.BackgroundImage.ImageUrl = "";
            DZ63Mesial.BackgroundImage.ImageUrl = "";
            DZ63Oclusal.BackgroundImage.ImageUrl = "";
            DZ63Vestibular.BackgroundImage.ImageUrl = "";
            DZ63Palatino.BackgroundImage.ImageUrl = "";
            DZ64Distal.BackgroundImage.ImageUrl = "";
            DZ64Mesial.BackgroundImage.ImageUrl = "";
            DZ64Oclusal.BackgroundImage.ImageUrl = "";
            DZ64Vestibular.BackgroundImage.ImageUrl = "";
            DZ64Palatino.BackgroundImage.ImageUrl = "";
            DZ65Distal.BackgroundImage.ImageUrl = "";
            DZ65Mesial.BackgroundImage.ImageUrl = "";
            DZ65Oclusal.BackgroundImage.ImageUrl = "";
            DZ65Vestibular.BackgroundImage.ImageUrl = "";
            DZ65Palatino.BackgroundImage.ImageUrl = "";
            // The lower child teeth come next: quadrant 8 from 85 down to 81, then quadrant 7 from
            // 71 up to 75. This mirrors the layout of the upper child row above it.
            DZ85Distal.BackgroundImage.ImageUrl = "";
            DZ85Mesial.BackgroundImage.ImageUrl = "";
            DZ85Oclusal.BackgroundImage.ImageUrl = "";
            DZ85Vestibular.BackgroundImage.ImageUrl = "";
            DZ85Palatino.BackgroundImage.ImageUrl = "";
            DZ84Distal.BackgroundImage.ImageUrl = "";
            DZ84Mesial.BackgroundImage.ImageUrl = "";
            DZ84Oclusal.BackgroundImage.ImageUrl = "";
            DZ84Vestibular.BackgroundImage.ImageUrl = "";
            DZ84Palatino.BackgroundImage.ImageUrl = "";
            DZ83Distal.BackgroundImage.ImageUrl = "";
            DZ83Mesial.BackgroundImage.ImageUrl = "";
            DZ83Oclusal.BackgroundImage.ImageUrl = "";
            DZ83Vestibular.BackgroundImage.ImageUrl = "";
            DZ83Palatino.BackgroundImage.ImageUrl = "";
            DZ82Distal.BackgroundImage.ImageUrl = "";
            DZ82Mesial.BackgroundImage.ImageUrl = "";
            DZ82Oclusal.BackgroundImage.ImageUrl = "";
            DZ82Vestibular.BackgroundImage.ImageUrl = "";
            DZ82Palatino.BackgroundImage.ImageUrl = "";
            DZ81Distal.BackgroundImage.ImageUrl = "";
            DZ81Mesial.BackgroundImage.ImageUrl = "";
            DZ81Oclusal.BackgroundImage.ImageUrl = "";
            DZ81Vestibular.BackgroundImage.ImageUrl = "";
            DZ81Palatino.BackgroundImage.ImageUrl = "";
            DZ71Distal.BackgroundImage.ImageUrl = "";
            DZ71Mesial.BackgroundImage.ImageUrl = "";
            DZ71Oclusal.BackgroundImage.ImageUrl = "";
            DZ71Vestibular.BackgroundImage.ImageUrl = "";
            DZ71Palatino.BackgroundImage.ImageUrl = "";
            DZ72Distal.BackgroundImage.ImageUrl = "";
            DZ72Mesial.BackgroundImage.ImageUrl = "";
            DZ72Oclusal.BackgroundImage.ImageUrl = "";
            DZ72Vestibular.BackgroundImage.ImageUrl = "";
            DZ72Palatino.BackgroundImage.ImageUrl = "";
            DZ73Distal.BackgroundImage.ImageUrl = "";
            DZ73Mesial.BackgroundImage.ImageUrl = "";
            DZ73Oclusal.BackgroundImage.ImageUrl = "";
            DZ73Vestibular.BackgroundImage.ImageUrl = "";
            DZ73Palatino.BackgroundImage.ImageUrl = "";
            DZ74Distal.BackgroundImage.ImageUrl = "";
            DZ74Mesial.BackgroundImage.ImageUrl = "";
            DZ74Oclusal.BackgroundImage.ImageUrl = "";
            DZ74Vestibular.BackgroundImage.ImageUrl = "";
            DZ74Palatino.BackgroundImage.ImageUrl = "";
            DZ75Distal.BackgroundImage.ImageUrl = "";
            DZ75Mesial.BackgroundImage.ImageUrl = "";
            DZ75Oclusal.BackgroundImage.ImageUrl = "";
            DZ75Vestibular.BackgroundImage.ImageUrl = "";
            DZ75Palatino.BackgroundImage.ImageUrl = "";
            // The lower adult teeth follow: quadrant 4 from 48 down to 41, then quadrant 3 from 31
            // up to 38. This completes the surface pass at 260 controls.
            DZ48Distal.BackgroundImage.ImageUrl = "";
            DZ48Mesial.BackgroundImage.ImageUrl = "";
            DZ48Oclusal.BackgroundImage.ImageUrl = "";
            DZ48Vestibular.BackgroundImage.ImageUrl = "";
            DZ48Palatino.BackgroundImage.ImageUrl = "";
            DZ47Distal.BackgroundImage.ImageUrl = "";
            DZ47Mesial.BackgroundImage.ImageUrl = "";
            DZ47Oclusal.BackgroundImage.ImageUrl = "";
            DZ47Vestibular.BackgroundImage.ImageUrl = "";
            DZ47Palatino.BackgroundImage.ImageUrl = "";
            DZ46Distal.BackgroundImage.ImageUrl = "";
            DZ46Mesial.BackgroundImage.ImageUrl = "";
            DZ46Oclusal.BackgroundImage.ImageUrl = "";
            DZ46Vestibular.BackgroundImage.ImageUrl = "";
            DZ46Palatino.BackgroundImage.ImageUrl = "";
            DZ45Distal.BackgroundImage.ImageUrl = "";
            DZ45Mesial.BackgroundImage.ImageUrl = "";
            DZ45Oclusal.BackgroundImage.ImageUrl = "";
            DZ45Vestibular.BackgroundImage.ImageUrl = "";
            DZ45Palatino.BackgroundImage.ImageUrl = "";
            DZ44Distal.BackgroundImage.ImageUrl = "";
            DZ44Mesial.BackgroundImage.ImageUrl = "";
            DZ44Oclusal.BackgroundImage.ImageUrl = "";
            DZ44Vestibular.BackgroundImage.ImageUrl = "";
            DZ44Palatino.BackgroundImage.ImageUrl = "";
            DZ43Distal.BackgroundImage.ImageUrl = "";
            DZ43Mesial.BackgroundImage.ImageUrl = "";
            DZ43Oclusal.BackgroundImage.ImageUrl = "";
            DZ43Vestibular.BackgroundImage.ImageUrl = "";
            DZ43Palatino.BackgroundImage.ImageUrl = "";
            DZ42Distal.BackgroundImage.ImageUrl = "";
            DZ42Mesial.BackgroundImage.ImageUrl = "";
            DZ42Oclusal.BackgroundImage.ImageUrl = "";
            DZ42Vestibular.BackgroundImage.ImageUrl = "";
            DZ42Palatino.BackgroundImage.ImageUrl = "";
            DZ41Distal.BackgroundImage.ImageUrl = "";
            DZ41Mesial.BackgroundImage.ImageUrl = "";
            DZ41Oclusal.BackgroundImage.ImageUrl = "";
            DZ41Vestibular.BackgroundImage.ImageUrl = "";
            DZ41Palatino.BackgroundImage.ImageUrl = "";
            DZ31Distal.BackgroundImage.ImageUrl = "";
            DZ31Mesial.BackgroundImage.ImageUrl = "";
            DZ31Oclusal.BackgroundImage.ImageUrl = "";
            DZ31Vestibular.BackgroundImage.ImageUrl = "";
            DZ31Palatino.BackgroundImage.ImageUrl = "";
            DZ32Distal.BackgroundImage.ImageUrl = "";
            DZ32Mesial.BackgroundImage.ImageUrl = "";
            DZ32Oclusal.BackgroundImage.ImageUrl = "";
            DZ32Vestibular.BackgroundImage.ImageUrl = "";
            DZ32Palatino.BackgroundImage.ImageUrl = "";
            DZ33Distal.BackgroundImage.ImageUrl = "";
            DZ33Mesial.BackgroundImage.ImageUrl = "";
            DZ33Oclusal.BackgroundImage.ImageUrl = "";
            DZ33Vestibular.BackgroundImage.ImageUrl = "";
            DZ33Palatino.BackgroundImage.ImageUrl = "";
            DZ34Distal.BackgroundImage.ImageUrl = "";
            DZ34Mesial.BackgroundImage.ImageUrl = "";
            DZ34Oclusal.BackgroundImage.ImageUrl = "";
            DZ34Vestibular.BackgroundImage.ImageUrl = "";
            DZ34Palatino.BackgroundImage.ImageUrl = "";
            DZ35Distal.BackgroundImage.ImageUrl = "";
            DZ35Mesial.BackgroundImage.ImageUrl = "";
            DZ35Oclusal.BackgroundImage.ImageUrl = "";
            DZ35Vestibular.BackgroundImage.ImageUrl = "";
            DZ35Palatino.BackgroundImage.ImageUrl = "";
            DZ36Distal.BackgroundImage.ImageUrl = "";
            DZ36Mesial.BackgroundImage.ImageUrl = "";
            DZ36Oclusal.BackgroundImage.ImageUrl = "";
            DZ36Vestibular.BackgroundImage.ImageUrl = "";
            DZ36Palatino.BackgroundImage.ImageUrl = "";
            DZ37Distal.BackgroundImage.ImageUrl = "";
            DZ37Mesial.BackgroundImage.ImageUrl = "";
            DZ37Oclusal.BackgroundImage.ImageUrl = "";
            DZ37Vestibular.BackgroundImage.ImageUrl = "";
            DZ37Palatino.BackgroundImage.ImageUrl = "";
            // Tooth 38 is the last surface block. A new surface control added to the markup keeps
            // its old image after a clear unless a line for it is added to this pass.
            DZ38Distal.BackgroundImage.ImageUrl = "";
            DZ38Mesial.BackgroundImage.ImageUrl = "";
            DZ38Oclusal.BackgroundImage.ImageUrl = "";
            DZ38Vestibular.BackgroundImage.ImageUrl = "";
            DZ38Palatino.BackgroundImage.ImageUrl = "";

            // The second pass works on the container of each whole tooth rather than on its
            // surfaces. It overwrites the inline background-image entry of the Style collection on
            // each D control. This removes a mark set on the whole tooth, which the surface pass
            // above does not touch because that pass only changes the BackgroundImage property of
            // the surface controls.
            D18.Style["background-image"] = "";
            D17.Style["background-image"] = "";
            D16.Style["background-image"] = "";
            D15.Style["background-image"] = "";
            D14.Style["background-image"] = "";
            D13.Style["background-image"] = "";
            D12.Style["background-image"] = "";
            D11.Style["background-image"] = "";

            // The upper adult row continues past the midline, from 21 to 28, matching the surface
            // order used above.
            D21.Style["background-image"] = "";
            D22.Style["background-image"] = "";
            D23.Style["background-image"] = "";
            D24.Style["background-image"] = "";
            D25.Style["background-image"] = "";
            D26.Style["background-image"] = "";
            D27.Style["background-image"] = "";
            D28.Style["background-image"] = "";

            // The upper child containers, 55 down to 51, are reset here. They are cleared on every
            // call, just like their surfaces.
            D55.Style["background-image"] = "";
            D54.Style["background-image"] = "";
            D53.Style["background-image"] = "";
            D52.Style["background-image"] = "";
            D51.Style["background-image"] = "";

            // Quadrant 6, from 61 to 65, finishes the upper child row with five containers.
            D61.Style["background-image"] = "";
            D62.Style["background-image"] = "";
            D63.Style["background-image"] = "";
            D64.Style["background-image"] = "";
            D65.Style["background-image"] = "";

            // The lower child row starts with quadrant 8, from 85 down to 81.
            D85.Style["background-image"] = "";
            D84.Style["background-image"] = "";
            D83.Style["background-image"] = "";
            D82.Style["background-image"] = "";
            D81.Style["background-image"] = "";

            // Quadrant 7, from 71 to 75, finishes the lower child row. That brings the child
            // containers to 20 in total.
            D71.Style["background-image"] = "";
            D72.Style["background-image"] = "";
            D73.Style["background-image"] = "";
            D74.Style["background-image"] = "";
            D75.Style["background-image"] = "";

            // The lower adult row starts with quadrant 4, from 48 down to 41.
            D48.Style["background-image"] = "";
            D47.Style["background-image"] = "";
            D46.Style["background-image"] = "";
            D45.Style["background-image"] = "";
            D44.Style["background-image"] = "";
            D43.Style["background-image"] = "";
            D42.Style["background-image"] = "";
            D41.Style["background-image"] = "";

            // Quadrant 3, from 31 to 38, finishes the container pass at 52 teeth, the same count
            // as the surface pass. A tooth container missing from this list would keep its
            // whole-tooth mark after a clear.
            D31.Style["background-image"] = "";
            D32.Style["background-image"] = "";
            D33.Style["background-image"] = "";
            D34.Style["background-image"] = "";
            D35.Style["background-image"] = "";
            D36.Style["background-image"] = "";
            D37.Style["background-image"] = "";
            D38.Style["background-image"] = "";

            // The clearing above always runs, before this test and whatever VHistoriaid holds. The
            // test is a plain inequality against "N", so every other value of VHistoriaid leads to
            // the call below. When VHistoriaid is "N" the method ends after clearing, with nothing
            // re-enabled.
            if (VHistoriaid != "N")
            {
                // HabilitarOdontograma is called only after both passes have finished. Any changes
                // it makes to the chart controls are therefore applied on top of an already blank
                // chart, and are not overwritten by this method.
                HabilitarOdontograma();
            }
        }
    }
}
