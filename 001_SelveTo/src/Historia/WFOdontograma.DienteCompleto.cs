/*
 * Marks one whole tooth on the dental chart. The caller passes a tooth number and an image name,
 * and the private method runs the single block whose literal equals that number. That block sets
 * the tooth's five surface images to the shared sinimagen.png, paints the chosen PNG as the
 * tooth's own background and disables its five surface buttons, then calls ActualizarGrid. The
 * class keeps no fields of its own, so all work is done by changing this page's server controls
 * for the response being built. Tooth numbers follow the two-digit FDI scheme: the first digit is
 * the quadrant and the second is the position counted from the midline. A number with no block
 * leaves the page untouched.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SelveTo.IGU_CO.Class;
using ClassLibraryZALTEMEX.DATOS;
using DevExpress.Web;
using DevExpress.Data;


namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {
      
        /// <summary>
        /// diente is the tooth number as text, and imagen is a PNG file name given without its
        /// extension. The body is a run of independent if statements, not else-if, so every
        /// comparison runs on every call. Because each literal is distinct, at most one block
        /// executes. String == compares by value and ordinally, so only an exact match such as "36"
        /// counts. Values such as " 36", "036" or null match nothing, and the method then returns
        /// without changing any control and without calling ActualizarGrid.
        /// </summary>
        private void DibujarNovedadDienteCompleto(String diente, String imagen)
        {
            // FDI quadrant 1 (upper right, permanent), position 8. This block sets the pattern
            // every other block repeats: set the five DZ18 surfaces to sinimagen.png, set D18's
            // background, disable the five B18 buttons, then call ActualizarGrid. A change made
            // here has to be copied into all the other blocks to keep the teeth behaving alike.
            if (diente == "18")
            {
                // The surfaces get the fixed sinimagen.png whatever imagen holds. Any surface
                // marking shown earlier on this tooth therefore disappears once the whole tooth
                // carries a finding.
                DZ18Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ18Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ18Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ18Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ18Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                // Page.ResolveUrl turns a path written relative to this page's folder into a URL
                // the browser can load. Example: with imagen = "corona" the path is
                // ../Images/Odontograma/corona.png before resolving. The result goes into the
                // element's inline style under the background-image key. A later call for the same
                // tooth writes that key again, so the last finding applied wins.
                D18.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                // Without this key the background image would tile across the whole tooth element.
                // With no-repeat it is drawn once, at the top-left by CSS default, because no
                // position is set.
                D18.Style["background-repeat"] = "no-repeat";

                // Disabled buttons render with the disabled attribute, so the browser will not let
                // them be clicked or post back. While they stay disabled, single surfaces of this
                // tooth cannot be picked on top of the whole-tooth finding. Nothing in this method
                // enables them again.
                B18Distal.Enabled = false;
                B18Mesial.Enabled = false;
                B18Vestibular.Enabled = false;
                B18Oclusal.Enabled = false;
                B18Palatino.Enabled = false;
                // Runs only inside a matched block, and last, after the tooth's controls hold
                // their new values. An unknown tooth number never reaches it, and a matched number
                // reaches it exactly once per call.
                ActualizarGrid();

            }
            // Upper right permanent, position 7. Same steps as tooth 18, applied to the DZ17, D17
            // and B17 controls. Each of these identifiers must exist as a control on the page
            // under exactly this name, or the class does not compile.
            if (diente == "17")
            {
                DZ17Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ17Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ17Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ17Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ17Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D17.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D17.Style["background-repeat"] = "no-repeat";
                B17Distal.Enabled = false;
                B17Mesial.Enabled = false;
                B17Vestibular.Enabled = false;
                B17Oclusal.Enabled = false;
                B17Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 6. The five surface assignments are independent of
            // each other and of the D16 style, so their order inside the block does not change
            // what is rendered. ActualizarGrid stays last here, as in every block.
            if (diente == "16")
            {
                DZ16Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ16Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ16Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ16Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ16Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D16.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D16.Style["background-repeat"] = "no-repeat";
                B16Distal.Enabled = false;
                B16Mesial.Enabled = false;
                B16Vestibular.Enabled = false;
                B16Oclusal.Enabled = false;
                B16Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 5. Only this tooth's controls are touched. Marks
            // already shown on neighbours such as 14 or 16 stay as they were, because no block
            // reaches another tooth's controls.
            if (diente == "15")
            {
                DZ15Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ15Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ15Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ15Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ15Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D15.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D15.Style["background-repeat"] = "no-repeat";
                B15Distal.Enabled = false;
                B15Mesial.Enabled = false;
                B15Vestibular.Enabled = false;
                B15Oclusal.Enabled = false;
                B15Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 4. Calling the method twice with "14" does no harm.
            // The surfaces get sinimagen.png again, the buttons stay disabled and the D14
            // background is replaced by the newer imagen. ActualizarGrid does run a second time.
            if (diente == "14")
            {
                DZ14Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ14Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ14Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ14Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ14Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D14.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D14.Style["background-repeat"] = "no-repeat";
                B14Distal.Enabled = false;
                B14Mesial.Enabled = false;
                B14Vestibular.Enabled = false;
                B14Oclusal.Enabled = false;
                B14Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 3. The surface suffixes appear in the same order in
            // every block: Distal, Mesial, Vestibular, Oclusal, Palatino. A missing or misspelled
            // line therefore stands out when blocks are compared side by side.
            if (diente == "13")
            {
                DZ13Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ13Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ13Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ13Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ13Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D13.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D13.Style["background-repeat"] = "no-repeat";
                B13Distal.Enabled = false;
                B13Mesial.Enabled = false;
                B13Vestibular.Enabled = false;
                B13Oclusal.Enabled = false;
                B13Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 2. Six ResolveUrl calls run per block, one for each
            // image path, and each resolves on its own. The surface paths and the tooth path share
            // only the ../Images/Odontograma/ folder.
            if (diente == "12")
            {
                DZ12Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ12Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ12Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ12Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ12Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D12.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D12.Style["background-repeat"] = "no-repeat";
                B12Distal.Enabled = false;
                B12Mesial.Enabled = false;
                B12Vestibular.Enabled = false;
                B12Oclusal.Enabled = false;
                B12Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right permanent, position 1, next to the midline. The upper permanent row
            // crosses to 21 in the next block, so the blocks follow the chart from the patient's
            // upper right to the upper left.
            if (diente == "11")
            {
                DZ11Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ11Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ11Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ11Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ11Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D11.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D11.Style["background-repeat"] = "no-repeat";
                B11Distal.Enabled = false;
                B11Mesial.Enabled = false;
                B11Vestibular.Enabled = false;
                B11Oclusal.Enabled = false;
                B11Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 2, upper left permanent, position 1. The digits now climb away from the
            // midline, 21 to 28, mirroring 18 down to 11 on the other side.
            if (diente == "21")
            {
                DZ21Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ21Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ21Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ21Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ21Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D21.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D21.Style["background-repeat"] = "no-repeat";
                B21Distal.Enabled = false;
                B21Mesial.Enabled = false;
                B21Vestibular.Enabled = false;
                B21Oclusal.Enabled = false;
                B21Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 2. The test compares text only, so the caller must
            // pass the number as a string. An int 22 would not compile against this String
            // parameter, and "22.0" or "22 " pass every test without matching.
            if (diente == "22")
            {
                DZ22Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ22Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ22Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ22Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ22Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D22.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D22.Style["background-repeat"] = "no-repeat";
                B22Distal.Enabled = false;
                B22Mesial.Enabled = false;
                B22Vestibular.Enabled = false;
                B22Oclusal.Enabled = false;
                B22Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 3. Nothing here checks that imagen names a file in
            // the Odontograma folder. If no such file exists, the browser shows no tooth image,
            // while the surfaces are still set to sinimagen.png and the buttons still disabled.
            if (diente == "23")
            {
                DZ23Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ23Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ23Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ23Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ23Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D23.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D23.Style["background-repeat"] = "no-repeat";
                B23Distal.Enabled = false;
                B23Mesial.Enabled = false;
                B23Vestibular.Enabled = false;
                B23Oclusal.Enabled = false;
                B23Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 4. The .png extension is added when the path is
            // built, so imagen must not carry one. For example, imagen = "x.png" would point at
            // x.png.png.
            if (diente == "24")
            {
                DZ24Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ24Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ24Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ24Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ24Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D24.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D24.Style["background-repeat"] = "no-repeat";
                B24Distal.Enabled = false;
                B24Mesial.Enabled = false;
                B24Vestibular.Enabled = false;
                B24Oclusal.Enabled = false;
                B24Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 5. This is the highest position the matching primary
            // quadrant has; the primary upper left teeth 61 to 65 stop at this same position.
            if (diente == "25")
            {
                DZ25Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ25Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ25Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ25Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ25Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D25.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D25.Style["background-repeat"] = "no-repeat";
                B25Distal.Enabled = false;
                B25Mesial.Enabled = false;
                B25Vestibular.Enabled = false;
                B25Oclusal.Enabled = false;
                B25Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 6. Enabled is a server-side control property, so the
            // disabled state of the B26 buttons is set for this response. Web Forms normally
            // carries it into later postbacks through view state.
            if (diente == "26")
            {
                DZ26Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ26Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ26Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ26Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ26Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D26.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D26.Style["background-repeat"] = "no-repeat";
                B26Distal.Enabled = false;
                B26Mesial.Enabled = false;
                B26Vestibular.Enabled = false;
                B26Oclusal.Enabled = false;
                B26Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 7. This block ends with ActualizarGrid like every
            // other. Dropping the call from one block would make that tooth the only one whose
            // finding does not trigger it.
            if (diente == "27")
            {
                DZ27Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ27Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ27Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ27Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ27Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D27.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D27.Style["background-repeat"] = "no-repeat";
                B27Distal.Enabled = false;
                B27Mesial.Enabled = false;
                B27Vestibular.Enabled = false;
                B27Oclusal.Enabled = false;
                B27Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left permanent, position 8, the last upper permanent tooth. No quadrant has a
            // position above 8, so a value such as "29" matches no block.
            if (diente == "28")
            {
                DZ28Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ28Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ28Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ28Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ28Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D28.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D28.Style["background-repeat"] = "no-repeat";
                B28Distal.Enabled = false;
                B28Mesial.Enabled = false;
                B28Vestibular.Enabled = false;
                B28Oclusal.Enabled = false;
                B28Palatino.Enabled = false;
                ActualizarGrid();
            }

            // Quadrant 5, upper right primary, position 5. Primary quadrants only reach position
            // 5, so numbers such as "56" to "58" match nothing and leave the page unchanged. The
            // primary blocks use the same five surface suffixes and the same sinimagen.png step as
            // the permanent ones.
            if (diente == "55")
            {
                DZ55Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ55Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ55Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ55Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ55Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                // The primary tooth draws from the same Odontograma folder with the same imagen
                // naming, so one set of finding images serves both sets of teeth.
                D55.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D55.Style["background-repeat"] = "no-repeat";
                B55Distal.Enabled = false;
                B55Mesial.Enabled = false;
                B55Vestibular.Enabled = false;
                B55Oclusal.Enabled = false;
                B55Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right primary, position 4. The primary teeth run from 55 down to 51, in the
            // same outside-in order the upper right permanent row uses from 18 to 11.
            if (diente == "54")
            {
                DZ54Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ54Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ54Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ54Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ54Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D54.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D54.Style["background-repeat"] = "no-repeat";
                B54Distal.Enabled = false;
                B54Mesial.Enabled = false;
                B54Vestibular.Enabled = false;
                B54Oclusal.Enabled = false;
                B54Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right primary, position 3. Each primary tooth has its own controls, separate
            // from the permanent tooth in the same place (53 versus 13). Marking one leaves the
            // other's buttons enabled.
            if (diente == "53")
            {
                DZ53Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ53Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ53Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ53Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ53Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D53.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D53.Style["background-repeat"] = "no-repeat";
                B53Distal.Enabled = false;
                B53Mesial.Enabled = false;
                B53Vestibular.Enabled = false;
                B53Oclusal.Enabled = false;
                B53Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right primary, position 2. Setting Enabled to false on a button that is
            // already disabled changes nothing, so applying a finding to this tooth again leaves
            // the buttons as they are.
            if (diente == "52")
            {
                DZ52Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ52Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ52Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ52Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ52Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D52.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D52.Style["background-repeat"] = "no-repeat";
                B52Distal.Enabled = false;
                B52Mesial.Enabled = false;
                B52Vestibular.Enabled = false;
                B52Oclusal.Enabled = false;
                B52Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper right primary, position 1, next to the midline. The next block crosses to 61
            // on the upper left.
            if (diente == "51")
            {
                DZ51Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ51Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ51Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ51Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ51Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D51.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D51.Style["background-repeat"] = "no-repeat";
                B51Distal.Enabled = false;
                B51Mesial.Enabled = false;
                B51Vestibular.Enabled = false;
                B51Oclusal.Enabled = false;
                B51Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 6, upper left primary, position 1. It has its own DZ61, D61 and B61
            // controls, separate from those of permanent tooth 21.
            if (diente == "61")
            {
                DZ61Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ61Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ61Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ61Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ61Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D61.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D61.Style["background-repeat"] = "no-repeat";
                B61Distal.Enabled = false;
                B61Mesial.Enabled = false;
                B61Vestibular.Enabled = false;
                B61Oclusal.Enabled = false;
                B61Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left primary, position 2. The D62 path is rebuilt from imagen on every call
            // and nothing is cached, so the same imagen always gives the same URL.
            if (diente == "62")
            {
                DZ62Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ62Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ62Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ62Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ62Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D62.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D62.Style["background-repeat"] = "no-repeat";
                B62Distal.Enabled = false;
                B62Mesial.Enabled = false;
                B62Vestibular.Enabled = false;
                B62Oclusal.Enabled = false;
                B62Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left primary, position 3. Trace for diente = "63", imagen = "x": every earlier
            // test fails and this one matches. The five DZ63 surfaces get sinimagen.png, D63 gets
            // the resolved ../Images/Odontograma/x.png, the B63 buttons are disabled and
            // ActualizarGrid runs. Every later test then fails.
            if (diente == "63")
            {
                DZ63Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ63Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ63Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ63Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ63Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D63.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D63.Style["background-repeat"] = "no-repeat";
                B63Distal.Enabled = false;
                B63Mesial.Enabled = false;
                B63Vestibular.Enabled = false;
                B63Oclusal.Enabled = false;
                B63Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left primary, position 4. The order of the blocks does not affect the result,
            // since at most one matches. They follow the chart layout, so a new tooth's block
            // could go anywhere without changing behaviour.
            if (diente == "64")
            {
                DZ64Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ64Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ64Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ64Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ64Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D64.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D64.Style["background-repeat"] = "no-repeat";
                B64Distal.Enabled = false;
                B64Mesial.Enabled = false;
                B64Vestibular.Enabled = false;
                B64Oclusal.Enabled = false;
                B64Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Upper left primary, position 5, the last upper primary tooth. The lower primary row
            // starts in the next block with 85.
            if (diente == "65")
            {
                DZ65Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ65Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ65Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ65Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ65Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D65.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D65.Style["background-repeat"] = "no-repeat";
                B65Distal.Enabled = false;
                B65Mesial.Enabled = false;
                B65Vestibular.Enabled = false;
                B65Oclusal.Enabled = false;
                B65Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 8, lower right primary, position 5. Lower teeth keep the Palatino suffix
            // for their fifth surface control, the same naming the upper teeth use, so every block
            // has the same shape.
            if (diente == "85")
            {
                DZ85Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ85Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ85Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ85Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ85Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D85.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D85.Style["background-repeat"] = "no-repeat";
                B85Distal.Enabled = false;
                B85Mesial.Enabled = false;
                B85Vestibular.Enabled = false;
                B85Oclusal.Enabled = false;
                B85Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right primary, position 4. The surfaces are set to sinimagen.png even when
            // they already show it; assigning the same URL again changes nothing.
            if (diente == "84")
            {
                DZ84Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ84Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ84Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ84Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ84Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D84.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D84.Style["background-repeat"] = "no-repeat";
                B84Distal.Enabled = false;
                B84Mesial.Enabled = false;
                B84Vestibular.Enabled = false;
                B84Oclusal.Enabled = false;
                B84Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right primary, position 3. This is the primary tooth in the same place as
            // permanent 43, with its own DZ83, D83 and B83 controls.
            if (diente == "83")
            {
                DZ83Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ83Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ83Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ83Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ83Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D83.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D83.Style["background-repeat"] = "no-repeat";
                B83Distal.Enabled = false;
                B83Mesial.Enabled = false;
                B83Vestibular.Enabled = false;
                B83Oclusal.Enabled = false;
                B83Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right primary, position 2. After this block the buttons of 82 offer no way to
            // pick a single surface while they stay disabled.
            if (diente == "82")
            {
                DZ82Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ82Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ82Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ82Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ82Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D82.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D82.Style["background-repeat"] = "no-repeat";
                B82Distal.Enabled = false;
                B82Mesial.Enabled = false;
                B82Vestibular.Enabled = false;
                B82Oclusal.Enabled = false;
                B82Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right primary, position 1, next to the midline. The row crosses to 71 in the
            // next block.
            if (diente == "81")
            {
                DZ81Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ81Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ81Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ81Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ81Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D81.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D81.Style["background-repeat"] = "no-repeat";
                B81Distal.Enabled = false;
                B81Mesial.Enabled = false;
                B81Vestibular.Enabled = false;
                B81Oclusal.Enabled = false;
                B81Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 7, lower left primary, position 1. It sits in the same place as permanent
            // 31 but uses its own controls.
            if (diente == "71")
            {
                DZ71Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ71Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ71Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ71Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ71Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D71.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D71.Style["background-repeat"] = "no-repeat";
                B71Distal.Enabled = false;
                B71Mesial.Enabled = false;
                B71Vestibular.Enabled = false;
                B71Oclusal.Enabled = false;
                B71Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left primary, position 2. The tooth element D72 takes its image through inline
            // style, while the surfaces take theirs through BackgroundImage.ImageUrl. The two
            // kinds of control are set in different ways, so one pattern cannot be copied onto the
            // other.
            if (diente == "72")
            {
                DZ72Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ72Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ72Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ72Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ72Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D72.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D72.Style["background-repeat"] = "no-repeat";
                B72Distal.Enabled = false;
                B72Mesial.Enabled = false;
                B72Vestibular.Enabled = false;
                B72Oclusal.Enabled = false;
                B72Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left primary, position 3. Like every block, this one does not return after a
            // match. The remaining comparisons still run but cannot match another literal.
            if (diente == "73")
            {
                DZ73Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ73Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ73Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ73Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ73Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D73.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D73.Style["background-repeat"] = "no-repeat";
                B73Distal.Enabled = false;
                B73Mesial.Enabled = false;
                B73Vestibular.Enabled = false;
                B73Oclusal.Enabled = false;
                B73Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left primary, position 4. ResolveUrl results depend only on the page's own
            // folder, so a given imagen produces the same URL whichever tooth it is applied to.
            if (diente == "74")
            {
                DZ74Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ74Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ74Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ74Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ74Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D74.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D74.Style["background-repeat"] = "no-repeat";
                B74Distal.Enabled = false;
                B74Mesial.Enabled = false;
                B74Vestibular.Enabled = false;
                B74Oclusal.Enabled = false;
                B74Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left primary, position 5, the last primary tooth. The lower permanent row
            // follows, starting at 48.
            if (diente == "75")
            {
                DZ75Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ75Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ75Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ75Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ75Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D75.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D75.Style["background-repeat"] = "no-repeat";
                B75Distal.Enabled = false;
                B75Mesial.Enabled = false;
                B75Vestibular.Enabled = false;
                B75Oclusal.Enabled = false;
                B75Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 4, lower right permanent, position 8. The lower permanent row runs from 48
            // down to 41 and then from 31 up to 38, the same order the upper row uses.
            if (diente == "48")
            {
                DZ48Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ48Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ48Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ48Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ48Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D48.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D48.Style["background-repeat"] = "no-repeat";
                B48Distal.Enabled = false;
                B48Mesial.Enabled = false;
                B48Vestibular.Enabled = false;
                B48Oclusal.Enabled = false;
                B48Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 7. Each B47 button is disabled on its own line, with
            // no shared switch. A surface button added to the page would need its own line in
            // every block.
            if (diente == "47")
            {
                DZ47Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ47Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ47Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ47Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ47Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D47.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D47.Style["background-repeat"] = "no-repeat";
                B47Distal.Enabled = false;
                B47Mesial.Enabled = false;
                B47Vestibular.Enabled = false;
                B47Oclusal.Enabled = false;
                B47Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 6. D46 shows one image for the whole tooth, so only
            // one whole-tooth finding is shown at a time. A second call with another imagen
            // replaces the first image instead of adding to it.
            if (diente == "46")
            {
                DZ46Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ46Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ46Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ46Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ46Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D46.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D46.Style["background-repeat"] = "no-repeat";
                B46Distal.Enabled = false;
                B46Mesial.Enabled = false;
                B46Vestibular.Enabled = false;
                B46Oclusal.Enabled = false;
                B46Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 5. Primary tooth 85 in the same place has its own
            // block, so marking 45 leaves 85 untouched.
            if (diente == "45")
            {
                DZ45Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ45Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ45Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ45Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ45Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D45.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D45.Style["background-repeat"] = "no-repeat";
                B45Distal.Enabled = false;
                B45Mesial.Enabled = false;
                B45Vestibular.Enabled = false;
                B45Oclusal.Enabled = false;
                B45Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 4. The surface images and the surface buttons are
            // separate controls (DZ44 versus B44), so both sets are updated. Setting only the
            // images would leave the surfaces clickable.
            if (diente == "44")
            {
                DZ44Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ44Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ44Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ44Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ44Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D44.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D44.Style["background-repeat"] = "no-repeat";
                B44Distal.Enabled = false;
                B44Mesial.Enabled = false;
                B44Vestibular.Enabled = false;
                B44Oclusal.Enabled = false;
                B44Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 3. The method returns nothing and throws nothing of
            // its own, so the caller cannot tell from the call whether 43 matched. The changed
            // page controls are the only result.
            if (diente == "43")
            {
                DZ43Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ43Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ43Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ43Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ43Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D43.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D43.Style["background-repeat"] = "no-repeat";
                B43Distal.Enabled = false;
                B43Mesial.Enabled = false;
                B43Vestibular.Enabled = false;
                B43Oclusal.Enabled = false;
                B43Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 2. Every path here starts with ../, which climbs
            // from the page's Historia folder up one level before entering Images.
            if (diente == "42")
            {
                DZ42Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ42Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ42Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ42Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ42Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D42.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D42.Style["background-repeat"] = "no-repeat";
                B42Distal.Enabled = false;
                B42Mesial.Enabled = false;
                B42Vestibular.Enabled = false;
                B42Oclusal.Enabled = false;
                B42Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower right permanent, position 1, next to the midline. The row crosses to 31 in the
            // next block.
            if (diente == "41")
            {
                DZ41Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ41Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ41Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ41Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ41Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D41.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D41.Style["background-repeat"] = "no-repeat";
                B41Distal.Enabled = false;
                B41Mesial.Enabled = false;
                B41Vestibular.Enabled = false;
                B41Oclusal.Enabled = false;
                B41Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Quadrant 3, lower left permanent, position 1. This is the first of the closing run,
            // 31 to 38.
            if (diente == "31")
            {
                DZ31Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ31Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ31Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ31Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ31Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D31.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D31.Style["background-repeat"] = "no-repeat";
                B31Distal.Enabled = false;
                B31Mesial.Enabled = false;
                B31Vestibular.Enabled = false;
                B31Oclusal.Enabled = false;
                B31Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 2. The surfaces get sinimagen.png but are not hidden.
            // Their Visible property is never changed here, so they still render.
            if (diente == "32")
            {
                DZ32Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ32Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ32Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ32Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ32Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D32.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D32.Style["background-repeat"] = "no-repeat";
                B32Distal.Enabled = false;
                B32Mesial.Enabled = false;
                B32Vestibular.Enabled = false;
                B32Oclusal.Enabled = false;
                B32Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 3. Adding a tooth means adding a block like this one
            // together with its eleven controls: five DZ, one D and five B, all named with the
            // same number.
            if (diente == "33")
            {
                DZ33Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ33Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ33Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ33Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ33Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D33.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D33.Style["background-repeat"] = "no-repeat";
                B33Distal.Enabled = false;
                B33Mesial.Enabled = false;
                B33Vestibular.Enabled = false;
                B33Oclusal.Enabled = false;
                B33Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 4. All six image paths in this block are fixed,
            // except for the imagen part of the D34 path.
            if (diente == "34")
            {
                DZ34Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ34Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ34Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ34Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ34Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D34.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D34.Style["background-repeat"] = "no-repeat";
                B34Distal.Enabled = false;
                B34Mesial.Enabled = false;
                B34Vestibular.Enabled = false;
                B34Oclusal.Enabled = false;
                B34Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 5. This is the position that primary tooth 75 holds
            // in the lower left primary quadrant.
            if (diente == "35")
            {
                DZ35Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ35Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ35Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ35Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ35Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D35.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D35.Style["background-repeat"] = "no-repeat";
                B35Distal.Enabled = false;
                B35Mesial.Enabled = false;
                B35Vestibular.Enabled = false;
                B35Oclusal.Enabled = false;
                B35Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 6. Example: diente = "36", imagen = "corona" sets
            // D36's background to the resolved ../Images/Odontograma/corona.png. All five DZ36
            // surfaces get sinimagen.png and the five B36 buttons are disabled.
            if (diente == "36")
            {
                DZ36Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ36Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ36Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ36Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ36Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D36.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D36.Style["background-repeat"] = "no-repeat";
                B36Distal.Enabled = false;
                B36Mesial.Enabled = false;
                B36Vestibular.Enabled = false;
                B36Oclusal.Enabled = false;
                B36Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 7. The block follows the same order as all the
            // others, with ActualizarGrid at the end.
            if (diente == "37")
            {
                DZ37Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ37Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ37Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ37Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ37Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D37.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D37.Style["background-repeat"] = "no-repeat";
                B37Distal.Enabled = false;
                B37Mesial.Enabled = false;
                B37Vestibular.Enabled = false;
                B37Oclusal.Enabled = false;
                B37Palatino.Enabled = false;
                ActualizarGrid();
            }
            // Lower left permanent, position 8, the last block. A diente that has failed every
            // test up to here ends the method with no control changed.
            if (diente == "38")
            {
                DZ38Distal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ38Mesial.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ38Vestibular.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ38Oclusal.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                DZ38Palatino.BackgroundImage.ImageUrl = Page.ResolveUrl("../Images/Odontograma/sinimagen.png");
                D38.Style["background-image"] = Page.ResolveUrl("../Images/Odontograma/" + imagen + ".png"); ;
                D38.Style["background-repeat"] = "no-repeat";
                B38Distal.Enabled = false;
                B38Mesial.Enabled = false;
                B38Vestibular.Enabled = false;
                B38Oclusal.Enabled = false;
                B38Palatino.Enabled = false;
                // This is the last place ActualizarGrid can be reached; the method ends after this
                // block.
                ActualizarGrid();
            }
        }
    }
}
