/*
 * Shows and edits the RIP record for one service on an invoice, reading it with FirebirdSql and
 * displaying it in DevExpress controls. Page_PreInit copies the query string into the fields and
 * picks the master page. On the first request, Page_Load fills idRip with the services billed
 * under the invoice key passed as "ps". Choosing a service runs IdPlantilla_SelectedIndexChanged,
 * which looks up the service's RIP type ("1", "2" or "3"), shows the matching layout groups, trims
 * the Finalidad list and rebinds FLRips with a query on the matching table. GuardaRips_Click
 * repeats that lookup and writes the edited fields back to RIPCONSUL, RIPPROC or RIPURG.
 * Volver_Click redirects to another history page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
namespace SelveTo.Historia
{
    public partial class WFRips1 : System.Web.UI.Page
    {
        string VHistoriaid;
        /// <summary>
        /// Decides both the master file in Page_PreInit and the type Master is cast to in
        /// Page_Load, so the two tests must stay the same.
        /// </summary>
        string vmaster;
        /// <summary>
        /// Invoice key that every query compares with the concatenated codcomp, prefix and number
        /// columns; null or empty makes Page_Load skip loading and show an alert instead.
        /// </summary>
        string vNumPS;
        string vIdPaciente;
        string vContaid;
        /// <summary>
        /// Used only by Volver_Click, both to look up the page to return to and to pass back as
        /// vtipohc.
        /// </summary>
        string vtipohistoid;
        /// <summary>
        /// Set when the page object is created, so on each request it holds the moment that request
        /// started, not the time the record was made.
        /// </summary>
        System.DateTime vfecha = System.DateTime.Now;
        /// <summary>
        /// Runs before the master page is applied, which is the last point where MasterPageFile may
        /// be changed; setting it later in the page life cycle throws.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            // Every query string read sits inside this check, so without a master key the page
            // keeps the master from its markup and every field stays null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // Only the exact text "1" selects Editar.Master; any other value, including an
                // empty one, selects MainSalud.Master.
                if (vmaster == "1")
                {
                    MasterPageFile = "~/Editar.Master";
                }
                else
                {
                    MasterPageFile = "~/MainSalud.Master";
                }
                // histoid and ps are copied even when empty or absent, which is why Page_Load
                // tests vNumPS for both null and "".
                VHistoriaid = Request.QueryString["histoid"];
                vNumPS = Request.QueryString["ps"];

                // getid and contaid are copied only when non-empty, so an empty value leaves the
                // field null and the master page later receives null.
                if (Request.QueryString["getid"] != null && Request.QueryString["getid"] != "")
                {
                    this.vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                vtipohistoid = Request.QueryString["vtipohc"];
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {

            // On the first request datosRips stays hidden whether or not an invoice key exists; it
            // only appears once a postback happens.
            if (IsPostBack == false)
            {
                if (vNumPS != null && vNumPS != "")
                {
                    CargarRips();
                    FLRips.FindItemOrGroupByName("datosRips").Visible = false;
                }
                else
                {
                    FLRips.FindItemOrGroupByName("datosRips").Visible = false;
                    // The key is empty and addScriptTags is false because the string already
                    // carries its own script element; passing true would wrap it a second time.
                    ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No existe rip Asociados, no se ha creado la Prestacion de Servicio o la Factura de Venta') </script>", false);
                }
            }
            else
            {
                // Every postback, including the one raised by choosing a service, shows the
                // datosRips group again.
                FLRips.FindItemOrGroupByName("datosRips").Visible = true;
                // Uses the same vmaster test as Page_PreInit so Master is cast to the type of the
                // master file that was chosen; a master of the other type would make the cast
                // throw InvalidCastException.
                if (vmaster != "1")
                {
                    // The patient and contract ids go to the master page on every postback; they
                    // are null when getid or contaid were absent or empty.
                    MainSalud mpSalud = (MainSalud)Master;
                    mpSalud.IDusuario = vIdPaciente;
                    mpSalud.Contratoid = vContaid;
                }
                else
                {
                    Editar mpSalud = (Editar)Master;
                    mpSalud.IDusuario = vIdPaciente;
                    mpSalud.Contratoid = vContaid;
                }
            }
        }
        /// <summary>
        /// Rebuilds the form for the RIP type of the service chosen in idRip. It stamps the date
        /// and time fields, restores the full Finalidad list, picks layout groups and a SELECT for
        /// the type, and then binds FLRips.
        /// </summary>
        protected void IdPlantilla_SelectedIndexChanged(object sender, EventArgs e)
        {

            // For a request started at 14:05, the hour fields get "14:05" in 24-hour form, and the
            // date fields get a two-digit day, then a two-digit month, then the four-digit year.
            PopFecha.Text = @vfecha.ToString("dd/MM/yyyy");
            PopHora.Text = @vfecha.ToString("HH:mm");
            FechaUrge.Text = @vfecha.ToString("dd/MM/yyyy");
            HoraUrg.Text = @vfecha.ToString("HH:mm");
            if (IsPostBack && idRip.SelectedItem.Value.ToString() != null)
            {
                // num is the lookup result for the chosen service id. Only "1", "2" and "3" change
                // the layout and query; null or any other value leaves FBRips with the
                // SelectCommand it already has, but FLRips is still rebound.
                string num = TNSBD.ZALTEMEX_Lockup(idRip.SelectedItem.Value.ToString(), "SERVICIO", "SERVICIOID", "RIP");
                // Cleared first so the list holds only what this selection needs: ps always, and
                // servicioid only for types 1 and 2.
                FBRips.SelectParameters.Clear();
                FBRips.SelectParameters.Add("ps", vNumPS);
                // Must run before the RemoveAt calls below. It brings back the full list saved on
                // the first call, so removals always start from the original item positions;
                // without it, a second selection would cut items from an already shortened list.
                RestaurarFinalidad();
                if (num != null)
                {
                    switch (num)
                    {

                        case "1":  // Es un rip de consulta
                            lbTitulo.Text = "RIP DE CONSULTA";
                            FLRips.FindItemOrGroupByName("diagnosticosConsul").Visible = true;
                            FLRips.FindItemOrGroupByName("valores").Visible = true;
                            FLRips.FindItemOrGroupByName("Generalconsul").Visible = true;
                            FLRips.FindItemOrGroupByName("GeneralUrgencia").Visible = false;
                            FLRips.FindItemOrGroupByName("DiagnosticosUrg").Visible = false;
                            FLRips.FindItemOrGroupByName("ambito").Visible = false;
                            FLRips.FindItemOrGroupByName("PersonaAtiende").Visible = false;
                            FLRips.FindItemOrGroupByName("Actoquirurgico").Visible = false;
                            // Reads RIPCONSUL joined to patient, contract, program,
                            // patient-contract and entity, with a left join to professional so a
                            // row without one is still returned. finconsul comes back as two
                            // characters: a trimmed '0' or '10' becomes '10' and any other value
                            // gets a leading zero, so '3' reads as '03'. PERSONAL and ACTOQ are
                            // empty literals, so the query yields the same column names as the
                            // procedure query.
                            FBRips.SelectCommand = "SELECT R.RIPCID,r.codigo,r.codcomp||r.codprefijo||r.numfact numerofact,r.fecharip,r.horarip," +
 "r.autorizacion,r.servicioid,IIF(trim(r.finconsul)='0' OR trim(r.finconsul)='10','10','0'||trim(r.finconsul)) finconsul,r.causaext," +
"r.tipodiag,                                r.diagp,r.diagr1,r.diagr2,r.diagr3,r.valconsul,r.valmod,r.valtotal, '' PERSONAL,'' ACTOQ," +
"                                                                                                            r.usuario,r.fechater, r.revisado,r.importado," +
"trim(r.gestante) gestante,trim(r.dlactancia)dlactancia,trim(r.dlactanciaex)             dlactanciaex,             trim(r.alimentacionc) alimentacionc," +
"trim(r.victimav)             victimav, r.ripcid,r.codigo CODIGOR,r.profid,r.sucid,                                                                  " +
"                                                                                                          r.usuahosid,R.FACTASOC,co.descrip,p.descripcion programa,uc.nivel,r.fechacon,r.horacon,                           " +
"                                                                                                             r.usuadiligencia, coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO,                           " +
"                                                                                                  U.CEDULA, U.TIPODOC, U.USUAHOSID" +
"  ,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
"                  IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),   " +
"                                                 EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ), " +
"                                                                                              EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD " +
"                               ,U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO," +
"   iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
"  iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua,   " +
"    iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia', iif(u.tipoafilia='O','Otro Miembro',''))))) " +
"         tipoafilia,  " +
"    iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado', iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil                    " +
"    ,E.NOMBRE NOMENT,pp.nombre profesional           " +
            "FROM ripconsul r left join profesional pp on (r.profid=pp.profid), servicio s , usuahosp u inner join entidad e on(u.entid=e.entid),contrato co,programa p, usuaxcon uc                                           " +
                                                                         " where r.usuahosid = u.usuahosid and r.servicioid=s.servicioid and r.programaid=p.programaid and r.contaid=co.contaid                                              " +
                                                                          " and r.contaid=uc.contaid and uc.usuahosid=u.usuahosid                          " +
                                                                         " and r.codcomp||r.codprefijo||r.numfact = @ps and r.servicioid=@servicioid";
                            // servicioid narrows the rows to the chosen service. Each RemoveAt(10)
                            // drops whatever sits at index 10 after the previous removal, so the
                            // five calls remove the items originally at positions 10 to 14. The
                            // first ten items stay, along with any after those five. The list
                            // needs at least 15 items or RemoveAt throws
                            // ArgumentOutOfRangeException.
                            FBRips.SelectParameters.Add("servicioid", idRip.SelectedItem.Value.ToString());
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(10);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(10);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(10);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(10);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(10);

                            break;
                        // The procedure layout reuses the consultation diagnosis group. Its first
                        // three fields are relabelled principal, related and complication, and the
                        // fourth is hidden because the procedure query and update carry only three
                        // diagnoses.
                        case "2": // Es un procedimiento
                            lbTitulo.Text = "RIP DE PROCEDIMIENTO";
                            FLRips.FindItemOrGroupByName("causaExterna").Visible = false;
                            FLRips.FindItemOrGroupByName("tipodiagnostico").Visible = false;
                            FLRips.FindItemOrGroupByName("GeneralUrgencia").Visible = false;
                            FLRips.FindItemOrGroupByName("DiagnosticosUrg").Visible = false;
                            FLRips.FindItemOrGroupByName("diagnosticosConsul").Visible = true;
                            FLRips.FindItemOrGroupByName("diagnostico").Caption = "Principal";
                            FLRips.FindItemOrGroupByName("diagnostico1").Caption = "Relacionado";
                            FLRips.FindItemOrGroupByName("diagnostico2").Caption = "Complicación";
                            FLRips.FindItemOrGroupByName("diagnostico3").Visible = false;


                            // Reads RIPPROC with aliases that match the consultation column names
                            // (RIPPID as ripcid, diagrel and diagcomp as diagr1 and diagr2,
                            // valproc as VALCONSUL, VALOR as VALTOTAL), so the same bound fields
                            // serve both types. FINALIDAD is trimmed and a '0' is shown as '1'.
                            // The nested iif calls turn stored codes into labels; for example,
                            // tipousua 1 gives 'Subsidiado', and any unlisted code gives an empty
                            // string.
                            FBRips.SelectCommand = "SELECT r.RIPPID ripcid,r.codigo,r.codcomp||r.codprefijo||r.numfact numerofact,r.fecharip,r.horarip," +
                     "r.autorizacion,r.servicioid,IIF(trim(r.FINALIDAD)='0','1',trim(r.FINALIDAD)) finconsul,R.PERSONAL,R.ACTOQ," +
                      "r.diagp ,r.diagrel diagr1,r.diagcomp diagr2,r.valproc VALCONSUL,r.valmod," +
                     "r.usuario,r.fechater, r.revisado,r.importado,trim(r.gestante) gestante," +
                     "trim(r.dlactancia)dlactancia,trim(r.dlactanciaex) dlactanciaex, trim(r.alimentacionc) alimentacionc," +
                     "trim(r.victimav) victimav, r.rippid,r.codigo CODIGOR,r.profid,  " +
                     "r.usuahosid, R.FACTASOC,co.descrip,p.descripcion programa,uc.nivel,r.fecproc,r.horaproc,R.VALOR VALTOTAL, r.usuadiligencia, " +
                     "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, " +
                     " U.CEDULA, U.TIPODOC, U.USUAHOSID,IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
                     "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), " +
                     "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC),IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                     "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ), " +
                     "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ,U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                     "iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
                     "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                     "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia', " +
                     "iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia,  iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado', " +
                     "iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, " +
                     "E.NOMBRE entidad,pp.nombre profesional,r.sucid " +
                     "FROM ripproc r left join profesional pp on (r.profid=pp.profid), servicio s , usuahosp u inner join entidad e on(u.entid=e.entid),contrato co,programa p, usuaxcon uc " +
                     "where r.usuahosid = u.usuahosid and r.servicioid=s.servicioid and r.programaid=p.programaid and r.contaid=co.contaid " +
                     " and r.contaid=uc.contaid and uc.usuahosid=u.usuahosid  " +
                     " and r.codcomp||r.codprefijo||r.numfact = @ps and r.servicioid=@servicioid";
                            // Ten RemoveAt(0) calls drop the first ten items of the restored list,
                            // leaving only those from original position 10 onward; the list needs
                            // at least ten items.
                            FBRips.SelectParameters.Add("servicioid", idRip.SelectedItem.Value.ToString());
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            ((ASPxComboBox)Finalidad).Items.RemoveAt(0);
                            break;
                        // The urgency layout removes no Finalidad items, so the whole restored
                        // list stays available.
                        case "3":  // Es un rip de Urgencias
                            lbTitulo.Text = "RIP DE URGENCIA";
                            FLRips.FindItemOrGroupByName("GeneralUrgencia").Visible = true;
                            FLRips.FindItemOrGroupByName("DiagnosticosUrg").Visible = true;
                            FLRips.FindItemOrGroupByName("causaExterna").Visible = false;
                            FLRips.FindItemOrGroupByName("tipodiagnostico").Visible = false;
                            FLRips.FindItemOrGroupByName("diagnosticosConsul").Visible = false;
                            FLRips.FindItemOrGroupByName("valores").Visible = false;
                            FLRips.FindItemOrGroupByName("Generalconsul").Visible = false;




                            #region QueryUrgencia
                            // Reads RIPURG without joining SERVICIO and without a servicioid
                            // filter, so every urgency row under the invoice key matches. EDAD is
                            // the difference in years, reduced by one until this year's birthday
                            // is reached. With a current month of 3 and a birth month of 5, one is
                            // subtracted. With equal months, one is subtracted only while the
                            // current day is below the birth day.
                            FBRips.SelectCommand = "SELECT r.ripuid ripcid,r.codigo,r.codcomp||r.codprefijo||r.numfact numerofact, r.fecharip,r.horarip," +
                            "r.autorizacion,R.DIAGSAL, R.DIAGR1, R.DIAGR2, R.DIAGR3, R.DIAGMUER,R.CAUSAEXT,R.DESTINO,R.ESTADO,R.FECHASAL,R.HORASAL, " +
                            "r.usuario,r.fechater, r.revisado,r.importado,trim(r.gestante) gestante,trim(r.dlactancia)dlactancia,trim(r.dlactanciaex) dlactanciaex, trim(r.alimentacionc) alimentacionc," +
                            "trim(r.victimav) victimav, r.codigo CODIGOR,r.profid,  " +
                            "r.usuahosid, R.FACTASOC,co.descrip,p.descripcion programa, r.usuadiligencia, uc.nivel, " +
                             "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, " +
                            "U.CEDULA, U.TIPODOC, U.USUAHOSID, IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC), " +
                            "EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC), " +
                            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)," +
                            "(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1 ), EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))EDAD ," +
                            "U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                            "iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', " +
                            "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                            "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia', " +
                            "iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia,  iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado', " +
                            "iif(u.estadocivil=2,'Union Libre', iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil, " +
                            "E.NOMBRE NOMENT,pp.nombre profesional,r.sucid " +
                            "FROM ripurg r left join profesional pp on (r.profid=pp.profid) , usuahosp u inner join entidad e on(u.entid=e.entid)," +
                            "contrato co,programa p, usuaxcon uc where r.usuahosid = u.usuahosid " +
                            "and r.programaid=p.programaid and r.contaid=co.contaid and r.contaid=uc.contaid and uc.usuahosid=u.usuahosid " +
                            "and r.codcomp||r.codprefijo||r.numfact =@ps";
                            #endregion


                            break;

                    }
                }
                // Runs for every selection, even when num matched no case, so the form always
                // reflects whatever SelectCommand and parameters FBRips now holds.
                FLRips.DataBind();
            }
        }

        /// <summary>
        /// Points FBDataSource2 at the services listed on the invoice whose company, prefix and
        /// number concatenate to vNumPS, then binds idRip. Each row carries the service id and its
        /// RIP value. Page_Load calls it only on the first request.
        /// </summary>
        public void CargarRips()
        {
            string a = "";

            a = "SELECT F.FACTSERID,DF.SERVICIOID, S.RIP,S.DESCRIPCION FROM FACTSER F INNER JOIN DEFACTSER DF ON(F.FACTSERID=DF.FACTSERID) " +
                           "INNER JOIN SERVICIO S ON (DF.SERVICIOID=S.SERVICIOID) WHERE F.CODCOMP||F.CODPREFIJO||F.NUMERO=@ps";
            FBDataSource2.SelectCommand = a;
            // Cleared before adding, so ps is the only parameter the query receives.
            FBDataSource2.SelectParameters.Clear();
            FBDataSource2.SelectParameters.Add("ps", vNumPS);
            idRip.DataBind();



        }

        /// <summary>
        /// Keeps the full Finalidad list across postbacks in ViewState. The first call only saves
        /// the current texts and values, so it must run while the list is still unshortened. Every
        /// later call clears the combo and rebuilds it from the saved arrays.
        /// </summary>
        private void RestaurarFinalidad()
        {
            ASPxComboBox combo = (ASPxComboBox)Finalidad;
            if (ViewState["FinalidadTextos"] == null)
            {
                // Texts and values are saved as two parallel arrays with the same index for each
                // item.
                string[] textos = new string[combo.Items.Count];
                object[] valores = new object[combo.Items.Count];
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    textos[i] = combo.Items[i].Text;
                    valores[i] = combo.Items[i].Value;
                }
                ViewState["FinalidadTextos"] = textos;
                ViewState["FinalidadValores"] = valores;
                // Nothing is rebuilt on the first call, because the combo still holds the full
                // list at that point.
                return;
            }
            string[] t = (string[])ViewState["FinalidadTextos"];
            object[] v = (object[])ViewState["FinalidadValores"];
            combo.Items.Clear();
            for (int i = 0; i < t.Length; i++)
            {
                // Convert.ToString turns a null saved value into an empty string, so every
                // restored item gets a string value.
                combo.Items.Add(new ListItem(t[i], Convert.ToString(v[i])));
            }
        }

        /// <summary>
        /// Saves the edited RIP. It looks up the chosen service's type again and builds an UPDATE
        /// for RIPCONSUL, RIPPROC or RIPURG with the fields that type uses. It then adds the
        /// parameters all three updates share and runs the command against the row identified by
        /// consecutivo and Idsucursal.
        /// </summary>
        protected void GuardaRips_Click(object sender, EventArgs e)
        {

            // These defaults are written when the matching control is null or empty; for example,
            // an empty CausaExterna saves "1" and an empty gestante saves "0".
            string finalidad = "1";
            string CausaExt = "1";
            string tipodiag = "1";
            string valGestante = "0";
            string durLac = "0";
            string durLacEx = "0";
            string faliCom = "0";
            string victViol = "0";
            string valAmbito = "1";
            string actoqui = "1";
            string persona = "1";
            string destino = "1";
            string estado = "1";

            // Stays empty unless Diligenciado is checked, and is shown in DiligenciadoPor after
            // the save.
            string diligencia = "";


            // Nothing is saved without a selected service, because the service's type decides the
            // target table.
            if (IsPostBack && idRip.SelectedItem != null)
            {
                // The using blocks dispose the command and connection when they end, including
                // when ExecuteNonQuery throws.
                using (FbConnection cn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString()))
                {
                cn.Open();
                // Same lookup as in IdPlantilla_SelectedIndexChanged, so the update targets the
                // same table the form was loaded from.
                string num = TNSBD.ZALTEMEX_Lockup(idRip.SelectedItem.Value.ToString(), "SERVICIO", "SERVICIOID", "RIP");


                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = cn;

                    // A null control value becomes DBNull so the column is set to NULL. All nine
                    // values are computed, but each type binds only its own subset.
                    object diag1 = Diagnostico.Value == null ? (object)DBNull.Value : Diagnostico.Value.ToString();
                    object diag2 = Diagnostico1.Value == null ? (object)DBNull.Value : Diagnostico1.Value.ToString();
                    object diag3 = Diagnostico2.Value == null ? (object)DBNull.Value : Diagnostico2.Value.ToString();
                    object diag4 = Diagnostico3.Value == null ? (object)DBNull.Value : Diagnostico3.Value.ToString();
                    object diagsal = DiagnosticoSalida.Value == null ? (object)DBNull.Value : DiagnosticoSalida.Value.ToString();
                    object diagrel1 = DiagnosticoRel1.Value == null ? (object)DBNull.Value : DiagnosticoRel1.Value.ToString();
                    object diagrel2 = DiagnosticoRel2.Value == null ? (object)DBNull.Value : DiagnosticoRel2.Value.ToString();
                    object diagrel3 = DiagnosticoRel3.Value == null ? (object)DBNull.Value : DiagnosticoRel3.Value.ToString();
                    object diagmuert = DiagnosticoMuerte.Value == null ? (object)DBNull.Value : DiagnosticoMuerte.Value.ToString();
                    // When the box is checked, Session["UserId"] must be present, since ToString
                    // is called on it directly.
                    if (Diligenciado.Checked)
                    {
                        diligencia = Session["UserId"].ToString();
                    }
                    // With a null or unrecognised type, no CommandText is set, and the check
                    // before ExecuteNonQuery skips the update.
                    if (num != null)
                    {
                        switch (num)
                        {

                            case "1":

                                if (Finalidad.Value != null && Finalidad.Value.ToString() != "")
                                {
                                    // Keeps the first two characters of the selected value, in
                                    // line with the two-character finconsul the consultation query
                                    // returns; "03" is saved as "03". A value shorter than two
                                    // characters makes Substring throw
                                    // ArgumentOutOfRangeException.
                                    finalidad = Finalidad.Value.ToString().Substring(0, 2);
                                }


                                if (CausaExterna.Value != null && CausaExterna.Value.ToString() != "")
                                {
                                    CausaExt = CausaExterna.Value.ToString();

                                }
                                if (TipoGiagnostico.Value != null && TipoGiagnostico.Value.ToString() != "")
                                {
                                    tipodiag = TipoGiagnostico.Value.ToString();
                                }
                                if (gestante.Value != null && gestante.Value.ToString() != "")
                                {
                                    valGestante = gestante.Value.ToString();
                                }
                                if (DurLactancia.Value != null && DurLactancia.Value.ToString() != "")
                                {
                                    durLac = DurLactancia.Value.ToString();
                                }
                                if (DurLactExclusiva.Value != null && DurLactExclusiva.Value.ToString() != "")
                                {
                                    durLacEx = DurLactExclusiva.Value.ToString();
                                }
                                if (AlimentaComplementaria.Value != null && AlimentaComplementaria.Value.ToString() != "")
                                {
                                    faliCom = AlimentaComplementaria.Value.ToString();
                                }
                                if (VictViolencia.Value != null && VictViolencia.Value.ToString() != "")
                                {
                                    victViol = VictViolencia.Value.ToString();

                                }

                                // TipoGiagnostico is saved only for consultations, and
                                // CausaExterna only here and for urgencies. All three updates set
                                // REVISADO to 'S' and record the diligence user.
                                cmd.CommandText = "UPDATE RIPCONSUL SET DIAGP=@diag1, DIAGR1=@diag2, DIAGR2=@diag3, DIAGR3=@diag4,FINCONSUL=@finalidad,causaext=@causaext" +
                                       ",tipodiag=@tipodiag,gestante=@gestante,DLACTANCIA=@dlactancia,DLACTANCIAEX=@dlactanciaex,ALIMENTACIONC=@alimentacionc,VICTIMAV=@victimav" +
                                        " ,REVISADO='S'  ,USUADILIGENCIA=@diligencia  WHERE CODIGO=@codigo AND SUCID=@sucid";
                                cmd.Parameters.AddWithValue("@diag1", diag1);
                                cmd.Parameters.AddWithValue("@diag2", diag2);
                                cmd.Parameters.AddWithValue("@diag3", diag3);
                                cmd.Parameters.AddWithValue("@diag4", diag4);
                                cmd.Parameters.AddWithValue("@finalidad", finalidad);
                                cmd.Parameters.AddWithValue("@causaext", CausaExt);
                                cmd.Parameters.AddWithValue("@tipodiag", tipodiag);

                                break;

                            // Actoquirurgico, Ambito and PersonaAtiende are read only for
                            // procedures; the other types never save them.
                            case "2":
                                if (Actoquirurgico.Value != null && Actoquirurgico.Value.ToString() != "")
                                {
                                    actoqui = Actoquirurgico.Value.ToString();
                                }

                                if (Finalidad.Value != null && Finalidad.Value.ToString() != "")
                                {
                                    // Only the first character is kept here, against two for
                                    // consultations; the procedure query returns FINALIDAD
                                    // trimmed, with '0' shown as '1'.
                                    finalidad = Finalidad.Value.ToString().Substring(0, 1);

                                }

                                if (Ambito.Value != null && Ambito.Value.ToString() != "")
                                {
                                    valAmbito = Ambito.Value.ToString();

                                }
                                if (PersonaAtiende.Value != null && PersonaAtiende.Value.ToString() != "")
                                {
                                    persona = PersonaAtiende.Value.ToString();

                                }

                                if (gestante.Value != null && gestante.Value.ToString() != "")
                                {
                                    valGestante = gestante.Value.ToString();
                                }
                                if (DurLactancia.Value != null && DurLactancia.Value.ToString() != "")
                                {
                                    durLac = DurLactancia.Value.ToString();
                                }
                                if (DurLactExclusiva.Value != null && DurLactExclusiva.Value.ToString() != "")
                                {
                                    durLacEx = DurLactExclusiva.Value.ToString();
                                }
                                if (AlimentaComplementaria.Value != null && AlimentaComplementaria.Value.ToString() != "")
                                {
                                    faliCom = AlimentaComplementaria.Value.ToString();
                                }
                                if (VictViolencia.Value != null && VictViolencia.Value.ToString() != "")
                                {
                                    victViol = VictViolencia.Value.ToString();

                                }

                                // DIAGREL and DIAGCOMP take the second and third diagnosis fields,
                                // the ones relabelled related and complication for this type.
                                cmd.CommandText = "UPDATE RIPPROC SET DIAGP=@diag1, DIAGREL=@diag2, DIAGCOMP=@diag3,FINALIDAD=@finalidad" +
                                                   ",ACTOQ=@actoq,AMBITO=@ambito,PERSONAL=@personal,gestante=@gestante,DLACTANCIA=@dlactancia,DLACTANCIAEX=@dlactanciaex" +
                                                   ",ALIMENTACIONC=@alimentacionc,VICTIMAV=@victimav,REVISADO='S'  ,USUADILIGENCIA=@diligencia  WHERE CODIGO=@codigo AND SUCID=@sucid";
                                cmd.Parameters.AddWithValue("@diag1", diag1);
                                cmd.Parameters.AddWithValue("@diag2", diag2);
                                cmd.Parameters.AddWithValue("@diag3", diag3);
                                cmd.Parameters.AddWithValue("@finalidad", finalidad);
                                cmd.Parameters.AddWithValue("@actoq", actoqui);
                                cmd.Parameters.AddWithValue("@ambito", valAmbito);
                                cmd.Parameters.AddWithValue("@personal", persona);
                                break;
                            // Urgencies save from their own diagnosis controls (DiagnosticoSalida,
                            // the three DiagnosticoRel and DiagnosticoMuerte) plus the discharge
                            // destination and state.
                            case "3":
                                if (CausaExterna.Value != null && CausaExterna.Value.ToString() != "")
                                {
                                    CausaExt = CausaExterna.Value.ToString();

                                }
                                if (DestSalidaUrg.Value != null && DestSalidaUrg.Value.ToString() != "")
                                {
                                    destino = DestSalidaUrg.Value.ToString();

                                }
                                if (EstadosalidaUrg.Value != null && EstadosalidaUrg.Value.ToString() != "")
                                {
                                    estado = EstadosalidaUrg.Value.ToString();

                                }

                                if (gestante.Value != null && gestante.Value.ToString() != "")
                                {
                                    valGestante = gestante.Value.ToString();
                                }
                                if (DurLactancia.Value != null && DurLactancia.Value.ToString() != "")
                                {
                                    durLac = DurLactancia.Value.ToString();
                                }
                                if (DurLactExclusiva.Value != null && DurLactExclusiva.Value.ToString() != "")
                                {
                                    durLacEx = DurLactExclusiva.Value.ToString();
                                }
                                if (AlimentaComplementaria.Value != null && AlimentaComplementaria.Value.ToString() != "")
                                {
                                    faliCom = AlimentaComplementaria.Value.ToString();
                                }
                                if (VictViolencia.Value != null && VictViolencia.Value.ToString() != "")
                                {
                                    victViol = VictViolencia.Value.ToString();

                                }
                                cmd.CommandText = "UPDATE RIPURG SET DIAGSAL=@diagsal, DIAGR1=@diagrel1, DIAGR2=@diagrel2, DIAGR3=@diagrel3, DIAGMUER=@diagmuer" +
                                                  ",CAUSAEXT=@causaext,DESTINO=@destino,ESTADO=@estado,gestante=@gestante,DLACTANCIA=@dlactancia,DLACTANCIAEX=@dlactanciaex" +
                                                   ",ALIMENTACIONC=@alimentacionc,VICTIMAV=@victimav,REVISADO='S'  ,USUADILIGENCIA=@diligencia  WHERE CODIGO=@codigo AND SUCID=@sucid";
                                cmd.Parameters.AddWithValue("@diagsal", diagsal);
                                cmd.Parameters.AddWithValue("@diagrel1", diagrel1);
                                cmd.Parameters.AddWithValue("@diagrel2", diagrel2);
                                cmd.Parameters.AddWithValue("@diagrel3", diagrel3);
                                cmd.Parameters.AddWithValue("@diagmuer", diagmuert);
                                cmd.Parameters.AddWithValue("@causaext", CausaExt);
                                cmd.Parameters.AddWithValue("@destino", destino);
                                cmd.Parameters.AddWithValue("@estado", estado);
                                break;
                        }
                        // Parameters shared by all three updates are added after the switch. They
                        // are added even when no case matched, but the command is then never
                        // executed.
                        cmd.Parameters.AddWithValue("@gestante", valGestante);
                        cmd.Parameters.AddWithValue("@dlactancia", durLac);
                        cmd.Parameters.AddWithValue("@dlactanciaex", durLacEx);
                        cmd.Parameters.AddWithValue("@alimentacionc", faliCom);
                        cmd.Parameters.AddWithValue("@victimav", victViol);
                        cmd.Parameters.AddWithValue("@diligencia", diligencia);
                        // The row is found by consecutivo's text and Idsucursal. An empty
                        // Idsucursal sends NULL, and in SQL SUCID = NULL is never true, so no row
                        // would be updated.
                        cmd.Parameters.AddWithValue("@codigo", consecutivo.Text);
                        cmd.Parameters.AddWithValue("@sucid", Idsucursal.Value ?? DBNull.Value);

                    }
                    if (!string.IsNullOrEmpty(cmd.CommandText))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    // Runs after the optional execute, so the label shows the user id, or nothing,
                    // even when no update ran.
                    DiligenciadoPor.Text = diligencia;
                }
                }
            }
        }

        /// <summary>
        /// Returns to the history page found for vtipohistoid, passing the stored ids back in the
        /// query string with master set to 2.
        /// </summary>
        protected void Volver_Click(object sender, EventArgs e)
        {
            string url = TNSBD.ZALTEMEX_Lockup(vtipohistoid, "tipohistoclinica", "tipohistoclinicaid", "enlace");
            // An empty lookup result leaves the user on this page.
            if (url != "")
            {
                Response.Redirect("~/Historia/" + url + "?vtipohc=" + vtipohistoid + "&&histoid=" + VHistoriaid + "&&master=2&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
            }
        }

    }
}
