/*
 * Lists today's appointments for the session's branch in a DevExpress grid. When a row is selected
 * on postback, it sends the chosen patient and contract to the MainSalud master page, stores the
 * appointment and service ids in session, and caches the companion's details for other pages.
 * Page_Load rebuilds both SQL data sources on every request. It binds and preselects the first row
 * only on the first request. It saves the grid's client layout to session so that the next first
 * load restores it.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web;

namespace SelveTo.Historia
{
public partial class AtencionCitas : System.Web.UI.Page
{
    /// <summary>
    /// Runs in PreInit, the last stage where ASP.NET still lets a page change its theme or master
    /// page.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
    }

    public MainSalud Master
    {
        // The cast throws InvalidCastException if the page is hosted by any other master type.
        get { return (MainSalud)base.Master; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        DateTime vfecha = DateTime.Today;
        string restriccion = "";
        // By default the professional list is limited to profid 1 and the appointment query has no
        // professional filter; both change only when the user has a stored default.
        string rescitas = "profid=1";
        string varora = "";
        string varorr = "";
        string varora1 = "";
        string varora2 = "";

        if (!IsPostBack)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
            Page.Title = "Portal Vitalia Salud - Atención Citas";
            if (Session["AtencionCitasLayout"] != null)
            {
                GVAtenCitas.LoadClientLayout(Session["AtencionCitasLayout"].ToString());
            }
        }

        // The key is per user, so user 7 reads GHPROFDEF7; a non-numeric stored value parses to 0,
        // giving the filter profid=0.
        string vprofiddf = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
        if (vprofiddf != "")
        {
            long vprofnum;
            long.TryParse(vprofiddf, out vprofnum);
            restriccion = " and (select iif(cc.PROFCITA is null,cc.profid,cc.profid) from cita cc where cc.citaid=c.citaid) =" + vprofnum + "";
            rescitas = " profid=" + vprofnum + "";
        }

        long vsucnum;
        // Throws if Session["Sucid"] is missing; a non-numeric value parses to 0, so the query
        // then matches branch 0.
        long.TryParse(HttpContext.Current.Session["Sucid"].ToString(), out vsucnum);
        string vsucid = vsucnum.ToString();
        // Configuración de conexión para (SELECT)
         ClassLibraryZALTEMEX.TNSBD.SetConexionDataSource(ref FBDataSource1);
        // Selects only today's appointments for this branch, in start-time order; the left join
        // keeps appointments with no invoice, whose DOCUMENTO is then null.
        FBDataSource1.SelectCommand = " SELECT c.citaid,us.usuahosid,us.contaid,c.horaini, c.horallegada,c.fecaten,f.codcomp||f.codprefijo||f.numero documento, "
              + "U.NOMBRE1||IIF(COALESCE(TRIM(U.NOMBRE2),'')='','',' '||TRIM(U.NOMBRE2))|| IIF(COALESCE(TRIM(U.APELL1), '') = '', '', ' ' || TRIM(U.APELL1)) || IIF(COALESCE(TRIM(U.APELL2), '') = '', '', ' ' || TRIM(U.APELL2)) || ' - '||u.tipodoc||' '||u.cedula nomusuario," +
              "s.descripcion,  c.RESPONSABLE,c.TELRESPONSABLE,c.PARENTESCO,c.SERVICIOID, c.OBSERVACION OBS " +
              " FROM cita c " +
              "  inner join servicio s on(c.servicioid=s.servicioid) " +
              " inner join   usuaxcon us on (c.usuaxconid=us.usuaxconid) " +
              " inner join usuahosp u on(us.usuahosid=u.usuahosid) " +
              " left join factser f on (c.citaid=f.citaid)" +
              " WHERE  c.fecha='" + vfecha.ToString("MM/dd/yyyy") + "'" + restriccion + " and c.sucid=" + vsucid + "" +
              "  ORDER BY c.fecha, c.horaini ";

        if (!IsPostBack)
        {
            // Binding happens only on the first request, so later requests leave data binding to
            // the grid itself.
            this.GVAtenCitas.DataBind();

            // Habilitamos filtro de columnas
            foreach (GridViewColumn vcol in GVAtenCitas.Columns)
            {
                if (vcol is GridViewDataColumn)
                { ((GridViewDataColumn)vcol).Settings.AutoFilterCondition = DevExpress.Web.AutoFilterCondition.Contains; }
            }
        }
        // Configuración de conexión para (SELECT)
        ClassLibraryZALTEMEX.TNSBD.SetConexionDataSource(ref FBDataSource2);
        FBDataSource2.SelectCommand = "SELECT profid,codigo,nombre FROM profesional where " + rescitas;
        // Fija configuración del GV
        ClassLibraryZALTEMEX.ZALTEMEXGlobal.ZALTEMEX_GVSettingsFiltroFilaSelecUno(GVAtenCitas);
        GVAtenCitas.ClientSideEvents.SelectionChanged = "grid_SelectionChanged";
        if (!IsPostBack)
        {
            // Preselecting row 0 means a later postback already has a selection; on an empty grid
            // no row gets selected.
            GVAtenCitas.Selection.SelectRow(0);
        }

        // Firebird reports unquoted aliases in upper case, which is why the field names requested
        // below are upper case.
        if (IsPostBack)
        {
            //La columna 'USUAHOSID' se encuentra en la posición 0,

            foreach (object[] selectedValues in GVAtenCitas.GetSelectedFieldValues(new string[] { "USUAHOSID", "CONTAID", "CITAID", "RESPONSABLE", "TELRESPONSABLE", "PARENTESCO", "DOCUMENTO", "SERVICIOID" }))
            {
                // Values arrive in the order of the requested field names. With several rows
                // selected the last one wins; with none the loop is skipped and empty strings are
                // cached.
                Master.IDusuario = selectedValues[0].ToString();
                Master.Contratoid = selectedValues[1].ToString();
                Session["Citaid"] = selectedValues[2].ToString();
                varora = selectedValues[3].ToString();
                varorr = selectedValues[4].ToString();
                varora1 = selectedValues[5].ToString();
                varora2 = selectedValues[6].ToString();
                Session["servicio"] = selectedValues[7].ToString();
            }

            // Readers of this list go by position: 0 responsible, 1 phone, 2 relationship, 3
            // invoice document, 4 service id, 5 contract id.
            ArrayList vitems = new ArrayList();
            vitems.Add(varora);
            vitems.Add(varorr);
            vitems.Add(varora1);
            vitems.Add(varora2);
            vitems.Add(Session["servicio"]);
            vitems.Add(Master.Contratoid);

            // Keyed by patient with a 20-minute sliding expiration, so the entry lives while it
            // keeps being read and is replaced on each postback.
            Cache.Insert("Responsable" + Master.IDusuario, vitems, null,
                System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0));
            Pacientes.DatosUsuaHosp(Master.IDusuario);  //Trae los datos del paciente
        }

        GVAtenCitas.Focus();
        // Saved on every request so that the restore in the first-load branch gets the latest
        // filters and sort.
        Session["AtencionCitasLayout"] = GVAtenCitas.SaveClientLayout();
    }
}
}
