/*
 * Holds the server-side fields for the dental chart page. These cover a static patient identifier,
 * per-request string and DateTime values, the header and visit-reason controls, one container per
 * tooth with five dock-zone and button pairs each, and the popup menu, grid and data sources.
 * ASP.NET fills every protected control field from the control with the same ID while it builds
 * the control tree, before Init. Code must therefore not touch them from a field initializer or
 * the constructor. With 52 teeth the chart alone needs 52 + 260 + 260 = 572 fields.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.Sql;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Data.Filtering;

namespace SelveTo.Historia
{
    public partial class WFOdontograma : System.Web.UI.Page
    {    
        /// <summary>
        /// Because this field is static, one value is shared by every request and every user served
        /// by the same application domain. It also outlives the page object that set it, so a value
        /// written while one request is served is what the next request reads until something
        /// overwrites it. It starts as null.
        /// </summary>
        public static string vIdPaciente;
        /// <summary>
        /// These are instance fields. ASP.NET creates a new page object for every request,
        /// postbacks included, so each of these strings starts as null and carries nothing over
        /// from the previous request unless code restores it from a place that persists.
        /// </summary>
        string vprofid;
        string VHistoriaid;
        string vtipohistoid;
        string vContaid;
        string url;
        string vmaster;
        /// <summary>
        /// DateTime is a value type, so vfecha and vhora start at DateTime.MinValue rather than
        /// null on every request. A test for "not yet set" has to compare against that value.
        /// </summary>
        DateTime vfecha;
        DateTime vhora;

        /// <summary>
        /// Despite its GV prefix, this field is typed as a form layout, which arranges captioned
        /// items and does not bind rows of data. As with every control field here, renaming the
        /// field without renaming the control ID leaves it null.
        /// </summary>
        protected ASPxFormLayout GVHistoclinica;
        /// <summary>
        /// Each label shows only the Text assigned to it. edad is not derived from fecnaci by the
        /// control, so code that changes one has to set the other to match.
        /// </summary>
        protected ASPxLabel nombre;
        protected ASPxLabel histoclica;
        protected ASPxLabel sexo;
        protected ASPxLabel fecnaci;
        protected ASPxLabel edad;
        protected ASPxLabel identipo;
        protected ASPxLabel numerodoc;
        protected ASPxLabel direccion;
        protected ASPxLabel ciudad;
        protected ASPxLabel entidad;
        protected ASPxLabel telefono;
        protected ASPxLabel tipoafilia;
        protected ASPxLabel tipousua;
        protected ASPxLabel Titulo;
        protected ASPxFormLayout FLMotivo;
        /// <summary>
        /// Clicking the AgregaNovedad button posts the page back, and the memo's current text
        /// travels with that postback. Server code handling the click therefore sees what was
        /// typed.
        /// </summary>
        protected ASPxMemo motivo;
        protected ASPxButton AgregaNovedad;
        /// <summary>
        /// HtmlGenericControl represents a plain HTML element running at the server. Code can
        /// change its attributes, style or Visible flag, but the element holds no data of its own.
        /// </summary>
        protected HtmlGenericControl divOdontograma;
        /// <summary>
        /// UpdatePanel is the ASP.NET AJAX partial-rendering container. A postback raised inside it
        /// re-renders only the content of updating panels, so server changes made to controls
        /// outside it during that partial postback do not reach the browser.
        /// </summary>
        protected UpdatePanel UPOdontograma;
        protected ASPxFormLayout Odontograma;
        protected ASPxLabel label;

        /// <summary>
        /// Tooth 18 in FDI two-digit numbering: the first digit 1 is the upper right permanent
        /// quadrant, and the second digit 8 is the eighth position from the midline, the third
        /// molar. Every tooth repeats this block: a container D18, then for each surface a dock
        /// zone DZ18 and a button B18 with the surface name appended, always in the order
        /// Vestibular, Distal, Oclusal, Mesial, Palatino.
        /// </summary>
        protected HtmlGenericControl D18;
        /// <summary>
        /// Vestibular is the surface facing the lips or cheek. An ASPxDockZone is a region into
        /// which dock panels can be docked. Each surface pairs one zone with one button of matching
        /// name.
        /// </summary>
        protected ASPxDockZone DZ18Vestibular;
        protected ASPxButton B18Vestibular;
        /// <summary>
        /// Distal is the side of the tooth facing away from the midline.
        /// </summary>
        protected ASPxDockZone DZ18Distal;
        protected ASPxButton B18Distal;
        /// <summary>
        /// Oclusal is the chewing or biting surface.
        /// </summary>
        protected ASPxDockZone DZ18Oclusal;
        protected ASPxButton B18Oclusal;
        /// <summary>
        /// Mesial is the side of the tooth facing toward the midline.
        /// </summary>
        protected ASPxDockZone DZ18Mesial;
        protected ASPxButton B18Mesial;
        /// <summary>
        /// Palatino is the side facing the palate. The same five suffixes appear for every tooth in
        /// both arches, so any chart tooth number joined with any of the five suffixes names a
        /// declared field.
        /// </summary>
        protected ASPxDockZone DZ18Palatino;
        protected ASPxButton B18Palatino;

        /// <summary>
        /// Tooth 17 is the upper right second molar.
        /// </summary>
        protected HtmlGenericControl D17;
        protected ASPxDockZone DZ17Vestibular;
        protected ASPxButton B17Vestibular;
        protected ASPxDockZone DZ17Distal;
        protected ASPxButton B17Distal;
        protected ASPxDockZone DZ17Oclusal;
        protected ASPxButton B17Oclusal;
        protected ASPxDockZone DZ17Mesial;
        protected ASPxButton B17Mesial;
        protected ASPxDockZone DZ17Palatino;
        protected ASPxButton B17Palatino;

        /// <summary>
        /// Tooth 16 is the upper right first molar.
        /// </summary>
        protected HtmlGenericControl D16;
        protected ASPxDockZone DZ16Vestibular;
        protected ASPxButton B16Vestibular;
        protected ASPxDockZone DZ16Distal;
        protected ASPxButton B16Distal;
        protected ASPxDockZone DZ16Oclusal;
        protected ASPxButton B16Oclusal;
        protected ASPxDockZone DZ16Mesial;
        protected ASPxButton B16Mesial;
        protected ASPxDockZone DZ16Palatino;
        protected ASPxButton B16Palatino;

        /// <summary>
        /// Tooth 15 is the upper right second premolar.
        /// </summary>
        protected HtmlGenericControl D15;
        protected ASPxDockZone DZ15Vestibular;
        protected ASPxButton B15Vestibular;
        protected ASPxDockZone DZ15Distal;
        protected ASPxButton B15Distal;
        protected ASPxDockZone DZ15Oclusal;
        protected ASPxButton B15Oclusal;
        protected ASPxDockZone DZ15Mesial;
        protected ASPxButton B15Mesial;
        protected ASPxDockZone DZ15Palatino;
        protected ASPxButton B15Palatino;

        /// <summary>
        /// Tooth 14 is the upper right first premolar.
        /// </summary>
        protected HtmlGenericControl D14;
        protected ASPxDockZone DZ14Vestibular;
        protected ASPxButton B14Vestibular;
        protected ASPxDockZone DZ14Distal;
        protected ASPxButton B14Distal;
        protected ASPxDockZone DZ14Oclusal;
        protected ASPxButton B14Oclusal;
        protected ASPxDockZone DZ14Mesial;
        protected ASPxButton B14Mesial;
        protected ASPxDockZone DZ14Palatino;
        protected ASPxButton B14Palatino;

        /// <summary>
        /// Tooth 13 is the upper right canine.
        /// </summary>
        protected HtmlGenericControl D13;
        protected ASPxDockZone DZ13Vestibular;
        protected ASPxButton B13Vestibular;
        protected ASPxDockZone DZ13Distal;
        protected ASPxButton B13Distal;
        protected ASPxDockZone DZ13Oclusal;
        protected ASPxButton B13Oclusal;
        protected ASPxDockZone DZ13Mesial;
        protected ASPxButton B13Mesial;
        protected ASPxDockZone DZ13Palatino;
        protected ASPxButton B13Palatino;

        /// <summary>
        /// Tooth 12 is the upper right lateral incisor.
        /// </summary>
        protected HtmlGenericControl D12;
        protected ASPxDockZone DZ12Vestibular;
        protected ASPxButton B12Vestibular;
        protected ASPxDockZone DZ12Distal;
        protected ASPxButton B12Distal;
        protected ASPxDockZone DZ12Oclusal;
        protected ASPxButton B12Oclusal;
        protected ASPxDockZone DZ12Mesial;
        protected ASPxButton B12Mesial;
        protected ASPxDockZone DZ12Palatino;
        protected ASPxButton B12Palatino;

        /// <summary>
        /// Tooth 11 is the upper right central incisor and the last tooth of quadrant 1.
        /// Declaration runs from the back of the mouth toward the midline, 18 down to 11, then
        /// crosses it with 21.
        /// </summary>
        protected HtmlGenericControl D11;
        protected ASPxDockZone DZ11Vestibular;
        protected ASPxButton B11Vestibular;
        protected ASPxDockZone DZ11Distal;
        protected ASPxButton B11Distal;
        protected ASPxDockZone DZ11Oclusal;
        protected ASPxButton B11Oclusal;
        protected ASPxDockZone DZ11Mesial;
        protected ASPxButton B11Mesial;
        protected ASPxDockZone DZ11Palatino;
        protected ASPxButton B11Palatino;

        /// <summary>
        /// Quadrant 2 is the upper left permanent quadrant. It is declared outward from the
        /// midline, 21 up to 28, so the upper permanent row reads 18 to 11 and then 21 to 28, from
        /// one side of the mouth to the other.
        /// </summary>
        protected HtmlGenericControl D21;
        protected ASPxDockZone DZ21Vestibular;
        protected ASPxButton B21Vestibular;
        protected ASPxDockZone DZ21Distal;
        protected ASPxButton B21Distal;
        protected ASPxDockZone DZ21Oclusal;
        protected ASPxButton B21Oclusal;
        protected ASPxDockZone DZ21Mesial;
        protected ASPxButton B21Mesial;
        protected ASPxDockZone DZ21Palatino;
        protected ASPxButton B21Palatino;

        /// <summary>
        /// Tooth 22 is the upper left lateral incisor.
        /// </summary>
        protected HtmlGenericControl D22;
        protected ASPxDockZone DZ22Vestibular;
        protected ASPxButton B22Vestibular;
        protected ASPxDockZone DZ22Distal;
        protected ASPxButton B22Distal;
        protected ASPxDockZone DZ22Oclusal;
        protected ASPxButton B22Oclusal;
        protected ASPxDockZone DZ22Mesial;
        protected ASPxButton B22Mesial;
        protected ASPxDockZone DZ22Palatino;
        protected ASPxButton B22Palatino;

        /// <summary>
        /// Tooth 23 is the upper left canine.
        /// </summary>
        protected HtmlGenericControl D23;
        protected ASPxDockZone DZ23Vestibular;
        protected ASPxButton B23Vestibular;
        protected ASPxDockZone DZ23Distal;
        protected ASPxButton B23Distal;
        protected ASPxDockZone DZ23Oclusal;
        protected ASPxButton B23Oclusal;
        protected ASPxDockZone DZ23Mesial;
        protected ASPxButton B23Mesial;
        protected ASPxDockZone DZ23Palatino;
        protected ASPxButton B23Palatino;

        /// <summary>
        /// Tooth 24 is the upper left first premolar.
        /// </summary>
        protected HtmlGenericControl D24;
        protected ASPxDockZone DZ24Vestibular;
        protected ASPxButton B24Vestibular;
        protected ASPxDockZone DZ24Distal;
        protected ASPxButton B24Distal;
        protected ASPxDockZone DZ24Oclusal;
        protected ASPxButton B24Oclusal;
        protected ASPxDockZone DZ24Mesial;
        protected ASPxButton B24Mesial;
        protected ASPxDockZone DZ24Palatino;
        protected ASPxButton B24Palatino;

        /// <summary>
        /// Tooth 25 is the upper left second premolar.
        /// </summary>
        protected HtmlGenericControl D25;
        protected ASPxDockZone DZ25Vestibular;
        protected ASPxButton B25Vestibular;
        protected ASPxDockZone DZ25Distal;
        protected ASPxButton B25Distal;
        protected ASPxDockZone DZ25Oclusal;
        protected ASPxButton B25Oclusal;
        protected ASPxDockZone DZ25Mesial;
        protected ASPxButton B25Mesial;
        protected ASPxDockZone DZ25Palatino;
        protected ASPxButton B25Palatino;

        /// <summary>
        /// Tooth 26 is the upper left first molar.
        /// </summary>
        protected HtmlGenericControl D26;
        protected ASPxDockZone DZ26Vestibular;
        protected ASPxButton B26Vestibular;
        protected ASPxDockZone DZ26Distal;
        protected ASPxButton B26Distal;
        protected ASPxDockZone DZ26Oclusal;
        protected ASPxButton B26Oclusal;
        protected ASPxDockZone DZ26Mesial;
        protected ASPxButton B26Mesial;
        protected ASPxDockZone DZ26Palatino;
        protected ASPxButton B26Palatino;

        /// <summary>
        /// Tooth 27 is the upper left second molar.
        /// </summary>
        protected HtmlGenericControl D27;
        protected ASPxDockZone DZ27Vestibular;
        protected ASPxButton B27Vestibular;
        protected ASPxDockZone DZ27Distal;
        protected ASPxButton B27Distal;
        protected ASPxDockZone DZ27Oclusal;
        protected ASPxButton B27Oclusal;
        protected ASPxDockZone DZ27Mesial;
        protected ASPxButton B27Mesial;
        protected ASPxDockZone DZ27Palatino;
        protected ASPxButton B27Palatino;

        /// <summary>
        /// Tooth 28 is the upper left third molar and ends the upper permanent row of 16 teeth, 8
        /// per quadrant.
        /// </summary>
        protected HtmlGenericControl D28;
        protected ASPxDockZone DZ28Vestibular;
        protected ASPxButton B28Vestibular;
        protected ASPxDockZone DZ28Distal;
        protected ASPxButton B28Distal;
        protected ASPxDockZone DZ28Oclusal;
        protected ASPxButton B28Oclusal;
        protected ASPxDockZone DZ28Mesial;
        protected ASPxButton B28Mesial;
        protected ASPxDockZone DZ28Palatino;
        protected ASPxButton B28Palatino;

        /// <summary>
        /// For tooth 55, the first digit 5 is the upper right primary quadrant. Primary quadrants
        /// have only five positions, so 55, the second primary molar, is the outermost tooth. The
        /// row runs 55 down to 51, then 61 up to 65, for ten teeth.
        /// </summary>
        protected HtmlGenericControl D55;
        protected ASPxDockZone DZ55Vestibular;
        protected ASPxButton B55Vestibular;
        protected ASPxDockZone DZ55Distal;
        protected ASPxButton B55Distal;
        protected ASPxDockZone DZ55Oclusal;
        protected ASPxButton B55Oclusal;
        protected ASPxDockZone DZ55Mesial;
        protected ASPxButton B55Mesial;
        protected ASPxDockZone DZ55Palatino;
        protected ASPxButton B55Palatino;

        /// <summary>
        /// Tooth 54 is the upper right first primary molar.
        /// </summary>
        protected HtmlGenericControl D54;
        protected ASPxDockZone DZ54Vestibular;
        protected ASPxButton B54Vestibular;
        protected ASPxDockZone DZ54Distal;
        protected ASPxButton B54Distal;
        protected ASPxDockZone DZ54Oclusal;
        protected ASPxButton B54Oclusal;
        protected ASPxDockZone DZ54Mesial;
        protected ASPxButton B54Mesial;
        protected ASPxDockZone DZ54Palatino;
        protected ASPxButton B54Palatino;

        /// <summary>
        /// Tooth 53 is the upper right primary canine.
        /// </summary>
        protected HtmlGenericControl D53;
        protected ASPxDockZone DZ53Vestibular;
        protected ASPxButton B53Vestibular;
        protected ASPxDockZone DZ53Distal;
        protected ASPxButton B53Distal;
        protected ASPxDockZone DZ53Oclusal;
        protected ASPxButton B53Oclusal;
        protected ASPxDockZone DZ53Mesial;
        protected ASPxButton B53Mesial;
        protected ASPxDockZone DZ53Palatino;
        protected ASPxButton B53Palatino;

        /// <summary>
        /// Tooth 52 is the upper right primary lateral incisor.
        /// </summary>
        protected HtmlGenericControl D52;
        protected ASPxDockZone DZ52Vestibular;
        protected ASPxButton B52Vestibular;
        protected ASPxDockZone DZ52Distal;
        protected ASPxButton B52Distal;
        protected ASPxDockZone DZ52Oclusal;
        protected ASPxButton B52Oclusal;
        protected ASPxDockZone DZ52Mesial;
        protected ASPxButton B52Mesial;
        protected ASPxDockZone DZ52Palatino;
        protected ASPxButton B52Palatino;

        /// <summary>
        /// Tooth 51 is the upper right primary central incisor; it sits next to 61 across the
        /// midline.
        /// </summary>
        protected HtmlGenericControl D51;
        protected ASPxDockZone DZ51Vestibular;
        protected ASPxButton B51Vestibular;
        protected ASPxDockZone DZ51Distal;
        protected ASPxButton B51Distal;
        protected ASPxDockZone DZ51Oclusal;
        protected ASPxButton B51Oclusal;
        protected ASPxDockZone DZ51Mesial;
        protected ASPxButton B51Mesial;
        protected ASPxDockZone DZ51Palatino;
        protected ASPxButton B51Palatino;

        /// <summary>
        /// Quadrant 6 is the upper left primary quadrant, declared outward from the midline, 61 up
        /// to 65.
        /// </summary>
        protected HtmlGenericControl D61;
        protected ASPxDockZone DZ61Vestibular;
        protected ASPxButton B61Vestibular;
        protected ASPxDockZone DZ61Distal;
        protected ASPxButton B61Distal;
        protected ASPxDockZone DZ61Oclusal;
        protected ASPxButton B61Oclusal;
        protected ASPxDockZone DZ61Mesial;
        protected ASPxButton B61Mesial;
        protected ASPxDockZone DZ61Palatino;
        protected ASPxButton B61Palatino;

        /// <summary>
        /// Tooth 62 is the upper left primary lateral incisor.
        /// </summary>
        protected HtmlGenericControl D62;
        protected ASPxDockZone DZ62Vestibular;
        protected ASPxButton B62Vestibular;
        protected ASPxDockZone DZ62Distal;
        protected ASPxButton B62Distal;
        protected ASPxDockZone DZ62Oclusal;
        protected ASPxButton B62Oclusal;
        protected ASPxDockZone DZ62Mesial;
        protected ASPxButton B62Mesial;
        protected ASPxDockZone DZ62Palatino;
        protected ASPxButton B62Palatino;

        /// <summary>
        /// Tooth 63 is the upper left primary canine.
        /// </summary>
        protected HtmlGenericControl D63;
        protected ASPxDockZone DZ63Vestibular;
        protected ASPxButton B63Vestibular;
        protected ASPxDockZone DZ63Distal;
        protected ASPxButton B63Distal;
        protected ASPxDockZone DZ63Oclusal;
        protected ASPxButton B63Oclusal;
        protected ASPxDockZone DZ63Mesial;
        protected ASPxButton B63Mesial;
        protected ASPxDockZone DZ63Palatino;
        protected ASPxButton B63Palatino;

        /// <summary>
        /// Tooth 64 is the upper left first primary molar.
        /// </summary>
        protected HtmlGenericControl D64;
        protected ASPxDockZone DZ64Vestibular;
        protected ASPxButton B64Vestibular;
        protected ASPxDockZone DZ64Distal;
        protected ASPxButton B64Distal;
        protected ASPxDockZone DZ64Oclusal;
        protected ASPxButton B64Oclusal;
        protected ASPxDockZone DZ64Mesial;
        protected ASPxButton B64Mesial;
        protected ASPxDockZone DZ64Palatino;
        protected ASPxButton B64Palatino;

        /// <summary>
        /// Tooth 65 is the upper left second primary molar and the last of the upper primary row.
        /// </summary>
        protected HtmlGenericControl D65;
        protected ASPxDockZone DZ65Vestibular;
        protected ASPxButton B65Vestibular;
        protected ASPxDockZone DZ65Distal;
        protected ASPxButton B65Distal;
        protected ASPxDockZone DZ65Oclusal;
        protected ASPxButton B65Oclusal;
        protected ASPxDockZone DZ65Mesial;
        protected ASPxButton B65Mesial;
        protected ASPxDockZone DZ65Palatino;
        protected ASPxButton B65Palatino;

        /// <summary>
        /// Quadrant 8 is the lower right primary quadrant. The lower primary row is declared 85
        /// down to 81, then 71 up to 75, matching the upper primary order position for position: 55
        /// and 85 are both position 5 on the patient's right.
        /// </summary>
        protected HtmlGenericControl D85;
        protected ASPxDockZone DZ85Vestibular;
        protected ASPxButton B85Vestibular;
        protected ASPxDockZone DZ85Distal;
        protected ASPxButton B85Distal;
        protected ASPxDockZone DZ85Oclusal;
        protected ASPxButton B85Oclusal;
        protected ASPxDockZone DZ85Mesial;
        protected ASPxButton B85Mesial;
        protected ASPxDockZone DZ85Palatino;
        protected ASPxButton B85Palatino;

        /// <summary>
        /// Tooth 84 is the lower right first primary molar.
        /// </summary>
        protected HtmlGenericControl D84;
        protected ASPxDockZone DZ84Vestibular;
        protected ASPxButton B84Vestibular;
        protected ASPxDockZone DZ84Distal;
        protected ASPxButton B84Distal;
        protected ASPxDockZone DZ84Oclusal;
        protected ASPxButton B84Oclusal;
        protected ASPxDockZone DZ84Mesial;
        protected ASPxButton B84Mesial;
        protected ASPxDockZone DZ84Palatino;
        protected ASPxButton B84Palatino;

        /// <summary>
        /// Tooth 83 is the lower right primary canine.
        /// </summary>
        protected HtmlGenericControl D83;
        protected ASPxDockZone DZ83Vestibular;
        protected ASPxButton B83Vestibular;
        protected ASPxDockZone DZ83Distal;
        protected ASPxButton B83Distal;
        protected ASPxDockZone DZ83Oclusal;
        protected ASPxButton B83Oclusal;
        protected ASPxDockZone DZ83Mesial;
        protected ASPxButton B83Mesial;
        protected ASPxDockZone DZ83Palatino;
        protected ASPxButton B83Palatino;

        /// <summary>
        /// Tooth 82 is the lower right primary lateral incisor.
        /// </summary>
        protected HtmlGenericControl D82;
        protected ASPxDockZone DZ82Vestibular;
        protected ASPxButton B82Vestibular;
        protected ASPxDockZone DZ82Distal;
        protected ASPxButton B82Distal;
        protected ASPxDockZone DZ82Oclusal;
        protected ASPxButton B82Oclusal;
        protected ASPxDockZone DZ82Mesial;
        protected ASPxButton B82Mesial;
        protected ASPxDockZone DZ82Palatino;
        protected ASPxButton B82Palatino;

        /// <summary>
        /// Tooth 81 is the lower right primary central incisor; it sits next to 71 across the
        /// midline.
        /// </summary>
        protected HtmlGenericControl D81;
        protected ASPxDockZone DZ81Vestibular;
        protected ASPxButton B81Vestibular;
        protected ASPxDockZone DZ81Distal;
        protected ASPxButton B81Distal;
        protected ASPxDockZone DZ81Oclusal;
        protected ASPxButton B81Oclusal;
        protected ASPxDockZone DZ81Mesial;
        protected ASPxButton B81Mesial;
        protected ASPxDockZone DZ81Palatino;
        protected ASPxButton B81Palatino;

        /// <summary>
        /// Quadrant 7 is the lower left primary quadrant, declared outward from the midline, 71 up
        /// to 75.
        /// </summary>
        protected HtmlGenericControl D71;
        protected ASPxDockZone DZ71Vestibular;
        protected ASPxButton B71Vestibular;
        protected ASPxDockZone DZ71Distal;
        protected ASPxButton B71Distal;
        protected ASPxDockZone DZ71Oclusal;
        protected ASPxButton B71Oclusal;
        protected ASPxDockZone DZ71Mesial;
        protected ASPxButton B71Mesial;
        protected ASPxDockZone DZ71Palatino;
        protected ASPxButton B71Palatino;

        /// <summary>
        /// Tooth 72 is the lower left primary lateral incisor.
        /// </summary>
        protected HtmlGenericControl D72;
        protected ASPxDockZone DZ72Vestibular;
        protected ASPxButton B72Vestibular;
        protected ASPxDockZone DZ72Distal;
        protected ASPxButton B72Distal;
        protected ASPxDockZone DZ72Oclusal;
        protected ASPxButton B72Oclusal;
        protected ASPxDockZone DZ72Mesial;
        protected ASPxButton B72Mesial;
        protected ASPxDockZone DZ72Palatino;
        protected ASPxButton B72Palatino;

        /// <summary>
        /// Tooth 73 is the lower left primary canine.
        /// </summary>
        protected HtmlGenericControl D73;
        protected ASPxDockZone DZ73Vestibular;
        protected ASPxButton B73Vestibular;
        protected ASPxDockZone DZ73Distal;
        protected ASPxButton B73Distal;
        protected ASPxDockZone DZ73Oclusal;
        protected ASPxButton B73Oclusal;
        protected ASPxDockZone DZ73Mesial;
        protected ASPxButton B73Mesial;
        protected ASPxDockZone DZ73Palatino;
        protected ASPxButton B73Palatino;

        /// <summary>
        /// Tooth 74 is the lower left first primary molar.
        /// </summary>
        protected HtmlGenericControl D74;
        protected ASPxDockZone DZ74Vestibular;
        protected ASPxButton B74Vestibular;
        protected ASPxDockZone DZ74Distal;
        protected ASPxButton B74Distal;
        protected ASPxDockZone DZ74Oclusal;
        protected ASPxButton B74Oclusal;
        protected ASPxDockZone DZ74Mesial;
        protected ASPxButton B74Mesial;
        protected ASPxDockZone DZ74Palatino;
        protected ASPxButton B74Palatino;

        /// <summary>
        /// Tooth 75 is the lower left second primary molar; it ends the 20 primary teeth, four
        /// quadrants of five.
        /// </summary>
        protected HtmlGenericControl D75;
        protected ASPxDockZone DZ75Vestibular;
        protected ASPxButton B75Vestibular;
        protected ASPxDockZone DZ75Distal;
        protected ASPxButton B75Distal;
        protected ASPxDockZone DZ75Oclusal;
        protected ASPxButton B75Oclusal;
        protected ASPxDockZone DZ75Mesial;
        protected ASPxButton B75Mesial;
        protected ASPxDockZone DZ75Palatino;
        protected ASPxButton B75Palatino;

        /// <summary>
        /// Quadrant 4 is the lower right permanent quadrant. It is declared 48 down to 41, the same
        /// back-to-midline order as quadrant 1 above it.
        /// </summary>
        protected HtmlGenericControl D48;
        protected ASPxDockZone DZ48Vestibular;
        protected ASPxButton B48Vestibular;
        protected ASPxDockZone DZ48Distal;
        protected ASPxButton B48Distal;
        protected ASPxDockZone DZ48Oclusal;
        protected ASPxButton B48Oclusal;
        protected ASPxDockZone DZ48Mesial;
        protected ASPxButton B48Mesial;
        protected ASPxDockZone DZ48Palatino;
        protected ASPxButton B48Palatino;

        /// <summary>
        /// Tooth 47 is the lower right second molar.
        /// </summary>
        protected HtmlGenericControl D47;
        protected ASPxDockZone DZ47Vestibular;
        protected ASPxButton B47Vestibular;
        protected ASPxDockZone DZ47Distal;
        protected ASPxButton B47Distal;
        protected ASPxDockZone DZ47Oclusal;
        protected ASPxButton B47Oclusal;
        protected ASPxDockZone DZ47Mesial;
        protected ASPxButton B47Mesial;
        protected ASPxDockZone DZ47Palatino;
        protected ASPxButton B47Palatino;

        /// <summary>
        /// Tooth 46 is the lower right first molar.
        /// </summary>
        protected HtmlGenericControl D46;
        protected ASPxDockZone DZ46Vestibular;
        protected ASPxButton B46Vestibular;
        protected ASPxDockZone DZ46Distal;
        protected ASPxButton B46Distal;
        protected ASPxDockZone DZ46Oclusal;
        protected ASPxButton B46Oclusal;
        protected ASPxDockZone DZ46Mesial;
        protected ASPxButton B46Mesial;
        protected ASPxDockZone DZ46Palatino;
        protected ASPxButton B46Palatino;

        /// <summary>
        /// Tooth 45 is the lower right second premolar.
        /// </summary>
        protected HtmlGenericControl D45;
        protected ASPxDockZone DZ45Vestibular;
        protected ASPxButton B45Vestibular;
        protected ASPxDockZone DZ45Distal;
        protected ASPxButton B45Distal;
        protected ASPxDockZone DZ45Oclusal;
        protected ASPxButton B45Oclusal;
        protected ASPxDockZone DZ45Mesial;
        protected ASPxButton B45Mesial;
        protected ASPxDockZone DZ45Palatino;
        protected ASPxButton B45Palatino;

        /// <summary>
        /// Tooth 44 is the lower right first premolar.
        /// </summary>
        protected HtmlGenericControl D44;
        protected ASPxDockZone DZ44Vestibular;
        protected ASPxButton B44Vestibular;
        protected ASPxDockZone DZ44Distal;
        protected ASPxButton B44Distal;
        protected ASPxDockZone DZ44Oclusal;
        protected ASPxButton B44Oclusal;
        protected ASPxDockZone DZ44Mesial;
        protected ASPxButton B44Mesial;
        protected ASPxDockZone DZ44Palatino;
        protected ASPxButton B44Palatino;

        /// <summary>
        /// Tooth 43 is the lower right canine.
        /// </summary>
        protected HtmlGenericControl D43;
        protected ASPxDockZone DZ43Vestibular;
        protected ASPxButton B43Vestibular;
        protected ASPxDockZone DZ43Distal;
        protected ASPxButton B43Distal;
        protected ASPxDockZone DZ43Oclusal;
        protected ASPxButton B43Oclusal;
        protected ASPxDockZone DZ43Mesial;
        protected ASPxButton B43Mesial;
        protected ASPxDockZone DZ43Palatino;
        protected ASPxButton B43Palatino;

        /// <summary>
        /// Tooth 42 is the lower right lateral incisor.
        /// </summary>
        protected HtmlGenericControl D42;
        protected ASPxDockZone DZ42Vestibular;
        protected ASPxButton B42Vestibular;
        protected ASPxDockZone DZ42Distal;
        protected ASPxButton B42Distal;
        protected ASPxDockZone DZ42Oclusal;
        protected ASPxButton B42Oclusal;
        protected ASPxDockZone DZ42Mesial;
        protected ASPxButton B42Mesial;
        protected ASPxDockZone DZ42Palatino;
        protected ASPxButton B42Palatino;

        /// <summary>
        /// Tooth 41 is the lower right central incisor; it sits next to 31 across the midline.
        /// </summary>
        protected HtmlGenericControl D41;
        protected ASPxDockZone DZ41Vestibular;
        protected ASPxButton B41Vestibular;
        protected ASPxDockZone DZ41Distal;
        protected ASPxButton B41Distal;
        protected ASPxDockZone DZ41Oclusal;
        protected ASPxButton B41Oclusal;
        protected ASPxDockZone DZ41Mesial;
        protected ASPxButton B41Mesial;
        protected ASPxDockZone DZ41Palatino;
        protected ASPxButton B41Palatino;

        /// <summary>
        /// Quadrant 3 is the lower left permanent quadrant, declared outward from 31 up to 38.
        /// </summary>
        protected HtmlGenericControl D31;
        protected ASPxDockZone DZ31Vestibular;
        protected ASPxButton B31Vestibular;
        protected ASPxDockZone DZ31Distal;
        protected ASPxButton B31Distal;
        protected ASPxDockZone DZ31Oclusal;
        protected ASPxButton B31Oclusal;
        protected ASPxDockZone DZ31Mesial;
        protected ASPxButton B31Mesial;
        protected ASPxDockZone DZ31Palatino;
        protected ASPxButton B31Palatino;

        /// <summary>
        /// Tooth 32 is the lower left lateral incisor.
        /// </summary>
        protected HtmlGenericControl D32;
        protected ASPxDockZone DZ32Vestibular;
        protected ASPxButton B32Vestibular;
        protected ASPxDockZone DZ32Distal;
        protected ASPxButton B32Distal;
        protected ASPxDockZone DZ32Oclusal;
        protected ASPxButton B32Oclusal;
        protected ASPxDockZone DZ32Mesial;
        protected ASPxButton B32Mesial;
        protected ASPxDockZone DZ32Palatino;
        protected ASPxButton B32Palatino;

        /// <summary>
        /// Tooth 33 is the lower left canine.
        /// </summary>
        protected HtmlGenericControl D33;
        protected ASPxDockZone DZ33Vestibular;
        protected ASPxButton B33Vestibular;
        protected ASPxDockZone DZ33Distal;
        protected ASPxButton B33Distal;
        protected ASPxDockZone DZ33Oclusal;
        protected ASPxButton B33Oclusal;
        protected ASPxDockZone DZ33Mesial;
        protected ASPxButton B33Mesial;
        protected ASPxDockZone DZ33Palatino;
        protected ASPxButton B33Palatino;

        /// <summary>
        /// Tooth 34 is the lower left first premolar.
        /// </summary>
        protected HtmlGenericControl D34;
        protected ASPxDockZone DZ34Vestibular;
        protected ASPxButton B34Vestibular;
        protected ASPxDockZone DZ34Distal;
        protected ASPxButton B34Distal;
        protected ASPxDockZone DZ34Oclusal;
        protected ASPxButton B34Oclusal;
        protected ASPxDockZone DZ34Mesial;
        protected ASPxButton B34Mesial;
        protected ASPxDockZone DZ34Palatino;
        protected ASPxButton B34Palatino;

        /// <summary>
        /// Tooth 35 is the lower left second premolar.
        /// </summary>
        protected HtmlGenericControl D35;
        protected ASPxDockZone DZ35Vestibular;
        protected ASPxButton B35Vestibular;
        protected ASPxDockZone DZ35Distal;
        protected ASPxButton B35Distal;
        protected ASPxDockZone DZ35Oclusal;
        protected ASPxButton B35Oclusal;
        protected ASPxDockZone DZ35Mesial;
        protected ASPxButton B35Mesial;
        protected ASPxDockZone DZ35Palatino;
        protected ASPxButton B35Palatino;

        /// <summary>
        /// Tooth 36 is the lower left first molar.
        /// </summary>
        protected HtmlGenericControl D36;
        protected ASPxDockZone DZ36Vestibular;
        protected ASPxButton B36Vestibular;
        protected ASPxDockZone DZ36Distal;
        protected ASPxButton B36Distal;
        protected ASPxDockZone DZ36Oclusal;
        protected ASPxButton B36Oclusal;
        protected ASPxDockZone DZ36Mesial;
        protected ASPxButton B36Mesial;
        protected ASPxDockZone DZ36Palatino;
        protected ASPxButton B36Palatino;

        /// <summary>
        /// Tooth 37 is the lower left second molar.
        /// </summary>
        protected HtmlGenericControl D37;
        protected ASPxDockZone DZ37Vestibular;
        protected ASPxButton B37Vestibular;
        protected ASPxDockZone DZ37Distal;
        protected ASPxButton B37Distal;
        protected ASPxDockZone DZ37Oclusal;
        protected ASPxButton B37Oclusal;
        protected ASPxDockZone DZ37Mesial;
        protected ASPxButton B37Mesial;
        protected ASPxDockZone DZ37Palatino;
        protected ASPxButton B37Palatino;

        /// <summary>
        /// Tooth 38 is the lower left third molar and the last tooth declared. It brings the chart
        /// to 32 permanent and 20 primary teeth.
        /// </summary>
        protected HtmlGenericControl D38;
        protected ASPxDockZone DZ38Vestibular;
        protected ASPxButton B38Vestibular;
        protected ASPxDockZone DZ38Distal;
        protected ASPxButton B38Distal;
        protected ASPxDockZone DZ38Oclusal;
        protected ASPxButton B38Oclusal;
        protected ASPxDockZone DZ38Mesial;
        protected ASPxButton B38Mesial;
        protected ASPxDockZone DZ38Palatino;
        protected ASPxButton B38Palatino;

        protected ASPxPopupMenu PopupMenu;
        protected ASPxFormLayout FLGrid;
        /// <summary>
        /// ASPxGridView asks its data source for rows again on its own callbacks, such as paging or
        /// sorting. The source it uses therefore has to be able to answer on later requests too,
        /// not only on the first load.
        /// </summary>
        protected ASPxGridView GVOdonto;
        protected ASPxButton Boton;
        /// <summary>
        /// A SqlDataSource runs its configured SQL through ADO.NET when a bound control asks for
        /// data, or when Select, Insert, Update or Delete is called on it. Its parameter values
        /// must be in place before that moment.
        /// </summary>
        protected SqlDataSource FBOdonto;
        protected SqlDataSource FBNovedad;
        protected SqlDataSource FBData;
    }
}
