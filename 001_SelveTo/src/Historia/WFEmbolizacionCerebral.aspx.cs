/*
 * Handles one clinical record for a patient: it shows an existing record read from the
 * histoclinica header and HCIMPFILTROVENACAVA detail tables, or prepares a blank one from the
 * patient's USUAHOSP data, and then saves, updates or prints it. PreInit reads the query string
 * into fields and picks the master page. Page_Load uses those fields to configure the data sources
 * and build the form query. The button handlers then write rows or redirect. A new page object is
 * built on every request, so the fields only live for one request and PreInit must refill them
 * each time. CrudCommandMaster and CrudCommandDetalle are the single place where form values
 * become SQL parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
    public partial class WFEmbolizacionCerebral : System.Web.UI.Page
    {
        /// <summary>
        /// VHistoriaid holds the query-string histoid, where "N" means a record not yet saved.
        /// BTGuardar_Click overwrites it with the id of the new row before the detail insert and
        /// before building the redirect URL.
        /// </summary>
        private String vIdPaciente, vprofid,VHistoriaid;
        private String vTipohistoId, vContaid, vCitaid;
        /// <summary>
        /// vdma stays "" unless the new-record branch of Page_Load maps the age-unit label to a
        /// code. That code is what CrudCommandMaster binds as PEDMA.
        /// </summary>
        private String url, vmaster, vdma = "",
            vtipedad = "Años";
        /// <summary>
        /// Both are set by CrudCommandMaster at save time. BTGuardar_Click then reuses them to find
        /// the row it has just inserted by date and hour-minute.
        /// </summary>
        private DateTime vfecha, vhora;

      

        /// <summary>
        /// Runs before Init, which is the last point where ASP.NET lets MasterPageFile change. The
        /// ids are read only when a "master" parameter is present; without it every field stays
        /// null and Page_Load skips all loading.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                // Only the exact value "1" selects Edita.Master; any other value, including an
                // empty one, selects Main.Master.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }

                this.vTipohistoId = Request.QueryString["vtipohc"];
                this.VHistoriaid = Request.QueryString["histoid"];
                // getid, contaid and citaid are optional. An empty contaid or citaid is ignored
                // and its field stays null, so later checks must test for both null and "".
                if (Request.QueryString["getid"] != null)
                {
                    this.vIdPaciente = Request.QueryString["getid"];
                }
                if (Request.QueryString["contaid"] != null && !Request.QueryString["contaid"].Equals(""))
                {
                    this.vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && !Request.QueryString["citaid"].Equals(""))
                {
                    this.vCitaid = Request.QueryString["citaid"];
                }
            }

        }

        /// <summary>
        /// Fills the form in one of two modes chosen by VHistoriaid. An existing id loads the
        /// stored record; "N" builds the patient data for a new record. The data-source connections
        /// are set again on every request, because they are not kept between requests.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session and route checks run only on the first request. Postbacks instead pass
            // the patient, contract and appointment ids to the master page's properties.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "Portal Clínico - Gammagrafía" ;                
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else
            {
                // The cast must agree with the master file chosen in PreInit, which uses the same
                // test on vmaster; a mismatch makes the cast throw InvalidCastException.
                if (vmaster != "1")
                {
                    MainMaster master = (MainMaster)Master;
                    master.IDusuario = vIdPaciente;
                    master.Contratoid = vContaid;
                    master.IDCita = vCitaid;
                }
                else
                {
                    Edita master = (Edita)Master;
                    master.IDusuario = this.vIdPaciente;
                    master.Contratoid = this.vContaid;
                    master.IDCita = this.vCitaid;
                }

            }

            // Session["TNSBD_Conexion"] must be set. Calling ToString on a missing entry throws
            // NullReferenceException before any data source is usable.
            this.FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
            this.FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            this.FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            this.FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

           
            // Builds the connection for the site list from the server, database path and password
            // held in session; all three must be present. The select below aliases NOMBRE as
            // SEDEATENCION so the list binds to that column name.
            this.FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";"
                                              + "initial catalog=" + Session["ConfigRutaBD"].ToString() + ";"
                                              + "user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";

            this.FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            this.FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // Without a master parameter nothing below runs, so the form stays empty and the
            // buttons keep their markup defaults.
            if (vmaster != null)
            {
                Titulo.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");
                // Any histoid other than "N" is treated as the id of a stored record. Edit and
                // print are shown, and save is hidden.
                if (VHistoriaid != "N")
                {
                    this.BTActualizar.Visible = true;
                    this.BTGuardar.Visible = false;
                    this.BtnImprimir.Visible = true;                    
                    // The header and detail rows are joined through the WHERE clause, so a header
                    // with no HCIMPFILTROVENACAVA or PROFESIONAL row returns nothing. The contract
                    // is a LEFT JOIN and may be null. Day and month are zero-padded when they have
                    // one digit, so day 7 becomes '07'. The fall-risk score maps null or 0 to "No
                    // Hay Riesgo", 1 to "Riesgo Bajo", 2 to 4 to "Riesgo Medio" and above 4 to
                    // "Riesgo Alto". Ids are embedded with their single quotes doubled.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL," +
                                                "H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,C.NUMERO||' '||C.DESCRIP CONTRATO," +
                                                "H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO," +
                                                " HC.DIAGID,HC.DIAGID1,HC.DIAGID2,HC.DIAGID3,HC.FRECCARDIACA,HC.FRECRESPIRATORIA," +
                                                "HC.TEMPERATURA,HC.PRESDIASTOLE,HC.PRESSISTOLE,HC.TIPOANESTESIA," +
                                                "HC.DIAGPREOPERA,HC.DIAPOSTOPERA,HC.COMPLICACIONES,HC.CLASCIRUGIA,HC.TIPPROCEDMIENTO,HC.PROCREALIZADOS,HC.DESCRIPCION,HC.ANGIOCONTROL,HC.HEPARINA,HC.CIRUJANO,HC.ANESTESIOLOGO,HC.ENFERMERA," +
                                                "HC.CIRCULANTE,HC.RECOMENDACIONES,HC.HORAINICIO,HC.HORAFIN,HC.ANGIOCONTROL2,H.PROFADIC ,H.FECHAPS " +                                               
                                                ", (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo',"+ 
                                                " IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo',"+
                                                " IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) "+
                                                " FROM USUAHOSP WHERE USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "') RESCAIDAJHDOWN "+
                                                " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO " +
                                                " from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), HCIMPFILTROVENACAVA HC, PROFESIONAL P " +
                                               "where h.historiaid=hc.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID='" + (this.VHistoriaid ?? "").Replace("'", "''") + "'";

                    // Only on the first request: bind the form, then fill any labels the stored
                    // row left empty.
                    if (!IsPostBack)
                    {
                        this.GVGammagrafia.DataBind();
                        // Runs the same select again as a DataTable so each row's CONTRATO, CIUDAD
                        // and FECANULADO can be tested. The form binding above does not expose
                        // those values here.
                        DataTable table = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            // An empty contract falls back in order: first the description of the
                            // patient's current valid contract, then the name of the first valid
                            // contract, and finally an empty label.
                            if (table.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                String contvig = Global_asax.getIDContratoVigente(this.vIdPaciente);
                                if (contvig != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(contvig);
                                }
                                else
                                {
                                    String primercontid = Global_asax.getNombrePrimerContratoVigente(this.vIdPaciente);
                                    if (primercontid != "")
                                    {
                                        lbContrato.Text = primercontid;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }
                            // An empty stored city is replaced by the name of the municipality on
                            // the patient's USUAHOSP row; when there is none, the label is
                            // cleared.
                            if (table.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                String vciudadafil = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid='" + (vIdPaciente ?? "").Replace("'", "''") + "'");
                                if (vciudadafil != "")
                                {
                                    ciudad.Text = vciudadafil;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }                                                       
                            // FECANULADO comes back null, and so empty, when the record was never
                            // annulled; only a non-empty value shows the annulled banner with that
                            // date.
                            if (table.Rows[i]["FECANULADO"].ToString().Equals(""))
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + table.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                        // This date string pads the month to two digits but not the day, and
                        // appends the hour. It is passed with the stored IMPRESO flag to
                        // ZALTEMEX_PermiteEditarHC.
                        string fechaH = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID='" + (this.VHistoriaid ?? "").Replace("'", "''") + "'");
                        // The result decides whether the edit button stays visible, replacing the
                        // true set at the start of this branch.
                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(fechaH, ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(this.VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
                    }
                }
                else
                {
                    // New record: only save is offered, and the annulled banner is hidden because
                    // nothing is stored yet.
                    this.BTActualizar.Visible = false;
                    this.BTGuardar.Visible = true;
                    this.BtnImprimir.Visible = false;
                    this.anulada.ClientVisible = false;
                    // The time shown here is only for display. CrudCommandMaster takes the date
                    // and time again when the record is actually saved.
                    this.vfecha = System.DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");
                    // The attending professional id is read from a setting keyed by the logged-in
                    // user id, and its name is looked up for display.
                    this.vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    this.Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    this.sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // A cached list keyed by patient id supplies the companion, expected as name,
                    // phone and relationship in positions 0, 1 and 2. No entry or an empty list
                    // leaves the three labels as they are.
                    ArrayList _responsable = (ArrayList)HttpContext.Current.Cache["Responsable" + vIdPaciente];
                    if (_responsable != null)
                    {
                        if (_responsable.Count > 0)
                        {
                            Lbacompanante.Text = (string)_responsable[0];
                            lbTelacompanante.Text = (string)_responsable[1];
                            lbParentesco.Text = (string)_responsable[2];
                        }
                    }

                    // The contract label prefers the query-string contract, then uses the same
                    // fallback chain as the stored-record branch.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        String contvig = Global_asax.getIDContratoVigente(this.vIdPaciente);
                        if (contvig != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(contvig);
                        }
                        else
                        {
                            String primercontid = Global_asax.getNombrePrimerContratoVigente(this.vIdPaciente);
                            if (primercontid != "")
                            {
                                lbContrato.Text = primercontid;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }
                    // Looks up the patient's latest record, the highest HISTORIAID, and takes the
                    // first non-null diagnosis from the evolution, arteriography, vena cava and
                    // pacemaker tables, then from the header. When one is found, it is spliced
                    // unquoted into the new-record select as a literal DIAGID column.
                    String diagid = "";
                    String diagsql = "";
                     diagid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                                         " FROM HISTOCLINICA H " +
                                                         " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                                         " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                                         " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                                         " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                                         " WHERE H.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "' ORDER BY H.HISTORIAID DESC ");
                    
                if (diagid != "")
                    {
                        diagsql = " , " + diagid + " DIAGID ";
                    }
                    // Builds one row for the blank form. lbContrato and sedatencion must already
                    // be filled above, because their text is copied in as the CONTRATO and
                    // SEDEATENCION columns. Age and unit follow the birth date: same year and
                    // month gives days, and a gap of more than a year gives years, minus one
                    // before the birthday month. For example, a birth month of 6 and a current
                    // month of 3 forty years later gives 39 Años. Detail fields come back as 'NO
                    // APLICA', and code columns are turned into text by the nested IIFs. The
                    // father is taken as the responsible person, or the mother when the father is
                    // empty.
                    this.FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                                                ",IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, " +
                                                           "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD " +
                                                           ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC " +
                                                           " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO," +
                                                           "  'NO APLICA' TIPOANESTESIA,'NO APLICA' DIAGPREOPERA,'NO APLICA' DIAPOSTOPERA,'NO APLICA' COMPLICACIONES,'NO APLICA' CLASCIRUGIA,'NO APLICA' TIPPROCEDMIENTO, 'NO APLICA' PROCREALIZADOS," +
                                                           "'NO APLICA' DESCRIPCION,'NO APLICA' ANGIOCONTROL,'NO APLICA' ANGIOCONTROL2,'NO APLICA' HEPARINA,'NO APLICA' CIRUJANO," +
                                                           " 'NO APLICA' ANESTESIOLOGO,'NO APLICA' ENFERMERA,'NO APLICA' CIRCULANTE,'NO APLICA' RECOMENDACIONES," +
                                                          " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, " +
                                                          " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia," +
                                                          " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil " +                                                       
                                                          " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE," +
                                                          "IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO " +
                                                          " , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + diagsql + ", " +
                                                          " (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo', " +
                                                          "  IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo', " +
                                                          "  IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN " +
                                                          " FROM USUAHOSP U " +
                                                          " left join municipio m on(m.munid=u.munid) " +
                                                          " WHERE U.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "'";
                    // The form is bound only on the first request, so a postback keeps what the
                    // user typed.
                    if (!IsPostBack)
                    {
                        this.GVGammagrafia.DataBind();
                    }

                    // Resolves the contract id that will be saved: the query string first, then
                    // the current valid contract, then the first valid contract id. This is an id,
                    // unlike the name used for the label above.
                    if (vContaid == null || vContaid == "")
                    {
                        String contvig = Global_asax.getIDContratoVigente(this.vIdPaciente);
                        if (contvig != "")
                        {
                            vContaid = contvig;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(this.vIdPaciente);
                        }
                    }
                    // The entity name is looked up for the patient and contract. When that returns
                    // nothing, the entity linked directly to the patient's USUAHOSP row is used.
                    String vnomentidad = Global_asax.getEntidad(this.vIdPaciente, this.vContaid);
                    if (vnomentidad != "")
                    {
                        entidad.Text = vnomentidad;
                    }
                    else
                    {
                        entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "'");
                    }
            
                    // The text of the bound age-unit label gives the code: "Años" or "Año" becomes
                    // "1", "Meses" becomes "2" and "Dias" becomes "3". Any other text leaves vdma
                    // as "".
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años") { vdma = "1"; };
                    if (vtipedad == "Año") { vdma = "1"; };
                    if (vtipedad == "Meses") { vdma = "2"; };
                    if (vtipedad == "Dias") { vdma = "3"; };
                }
            }
        }



        /// <summary>
        /// Inserts the header and detail rows in one transaction, signs and logs the record, then
        /// reloads the page in edit mode. Only ADMIN or a user holding permission code PS2 may do
        /// this.
        /// </summary>
        protected void BTGuardar_Click(object sender, EventArgs e)
        {
            String puede = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // The user name is upper-cased before the lookup, and "ADMIN" is compared in that
            // upper-case form. The count comes back as text and is converted; a non-numeric reply
            // would throw.
            if (((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + puede.Replace("'", "''") + "' and d.codigo='PS2'") ) > 0) || puede == "ADMIN"))
            {
                string insert = "";
                string sql = "";
                string sql1 = "";
                FbConnection mycon;
                FbTransaction mitrans;

                // One connection and one transaction cover the header insert, the id lookup and
                // the detail insert. A failure in any of them rolls all three back.
                mycon = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                mycon.Open();
                mitrans = mycon.BeginTransaction();
                insert = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)values" +
                    "(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO," +
                    "@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";
                try
                {
                    using (FbCommand Vcomand = new FbCommand())
                    {
                        Vcomand.Connection = mycon;
                        Vcomand.Transaction = mitrans;
                        // This must come before sql1 is built, because CrudCommandMaster sets
                        // vfecha and vhora, and the lookup matches on those values.
                        this.CrudCommandMaster(Vcomand);
                        Vcomand.CommandText = insert;
                        Vcomand.ExecuteNonQuery();

                        // Finds the id just inserted by matching record type, patient, date and
                        // hour-minute, keeping the highest id. It runs inside the same
                        // transaction, so it sees the row that is not yet committed. Two saves in
                        // the same minute resolve to the later one.
                        sql1 = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@SELTIPOHC and usuahosid=@SELUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + this.vhora.ToString("HH:mm") + "'  group by 2,3";
                        Vcomand.Parameters.Add("SELTIPOHC", this.vTipohistoId);
                        Vcomand.Parameters.Add("SELUSUAHOSID", this.vIdPaciente);
                        Vcomand.CommandText = sql1;
                        FbDataReader myreader = Vcomand.ExecuteReader();
                        // The id read here becomes the detail row's key, because
                        // CrudCommandDetalle binds VHistoriaid.
                        if (myreader.HasRows && myreader.Read())
                        {
                            this.VHistoriaid = myreader["histoid"].ToString();
                        }
                        myreader.Close();

                        sql = "INSERT into HCIMPFILTROVENACAVA(HISTORIAID,DIAGID,DIAGID1,DIAGID2,DIAGID3,FRECCARDIACA,FRECRESPIRATORIA,TEMPERATURA,PRESDIASTOLE,PRESSISTOLE,TIPOANESTESIA,DIAGPREOPERA,DIAPOSTOPERA,COMPLICACIONES,CLASCIRUGIA,TIPPROCEDMIENTO,PROCREALIZADOS,DESCRIPCION,ANGIOCONTROL,HEPARINA,CIRUJANO,ANESTESIOLOGO,ENFERMERA,CIRCULANTE,RECOMENDACIONES,HORAINICIO,HORAFIN,ANGIOCONTROL2)VALUES" +
                            "(@VHISTORIAID,@PEDIAGID,@PEDIAGID1,@PEDIAGID2,@PEDIAGID3,@PEFRECCARDIACA,@PEFRECRESPIRATORIA,@PETEMPERATURA,@PEPRESDIASTOLE,@PEPRESSISTOLE,@PETIPOANESTESIA,@PEDIAGPREOPERA,@PEDIAPOSTOPERA,@PECOMPLICACIONES,@PECLASCIRUGIA,@PETIPPROCEDMIENTO,@PEPROCREALIZADOS,@PEDESCRIPCION,@PEANGIOCONTROL,@PEHEPARINA,@PECIRUJANO,@PEANESTESIOLOGO,@PEENFERMERA,@PECIRCULANTE,@PERECOMENDACIONES,@PEHORAINICIO,@PEHORAFIN,@PEANGIOCONTROL2)";
                        // CrudCommandDetalle clears the parameters left over from the header
                        // insert and the id lookup before binding the detail values.
                        CrudCommandDetalle(Vcomand);
                        Vcomand.CommandText = sql;
                        Vcomand.ExecuteNonQuery();
                    }
                    // The digital signature and the audit log run only after the commit, and both
                    // use the id that was committed.
                    mitrans.Commit();

                    Global_asax.GenFirmaDigitalHC(this.VHistoriaid, this.vTipohistoId);

                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION:" + this.numerodoc.Text);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // The full exception is kept in Session["ErrorTNSBD"] while the user sees only
                    // a generic alert. The return keeps the page on the unsaved form instead of
                    // redirecting.
                    mitrans.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: {0} \n\n Mensaje: {1} ", "BD " + Session["TNSBD_Conexion"], ex.ToString());
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    mitrans.Dispose();
                    mycon.Close();
                    mycon.Dispose();
                }
                this.BTActualizar.Visible = true;
                this.BTGuardar.Visible = false;
                this.BtnImprimir.Visible = true;
                // Swaps "=N" in the current URL for the new id, so histoid=N becomes, for example,
                // histoid=123. The reloaded page then takes the stored-record branch. Every
                // occurrence of "=N" in the URL is replaced.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + this.VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
            }
        }

        
        
        
        
        /// <summary>
        /// Saves edits in one transaction: a log entry, the header's additional professional and
        /// date, then the detail row. It needs permission PS2 or ADMIN, and ZALTEMEX_PermiteEditarHC
        /// must allow editing for the stored date and IMPRESO flag.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            String puede = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + puede.Replace("'", "''") + "' and d.codigo='PS2'")) > 0) || puede == "ADMIN"))
            {
                if (Global_asax.ZALTEMEX_PermiteEditarHC(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(this.VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(this.VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {
                    string sql = "";
                    FbConnection mycon;
                    FbTransaction mitrans;

                    mycon = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                    mycon.Open();
                    mitrans = mycon.BeginTransaction();
                    sql = "UPDATE  HCIMPFILTROVENACAVA SET DIAGID=@PEDIAGID,DIAGID1=@PEDIAGID1,DIAGID2=@PEDIAGID2,DIAGID3=@PEDIAGID3, FRECCARDIACA=@PEFRECCARDIACA,FRECRESPIRATORIA=@PEFRECRESPIRATORIA,TEMPERATURA=@PETEMPERATURA,PRESDIASTOLE=@PEPRESDIASTOLE,PRESSISTOLE=@PEPRESSISTOLE, TIPOANESTESIA=@PETIPOANESTESIA,DIAGPREOPERA =@PEDIAGPREOPERA,DIAPOSTOPERA=@PEDIAPOSTOPERA,COMPLICACIONES=@PECOMPLICACIONES,CLASCIRUGIA=@PECLASCIRUGIA,TIPPROCEDMIENTO=@PETIPPROCEDMIENTO, PROCREALIZADOS=@PEPROCREALIZADOS, DESCRIPCION=@PEDESCRIPCION,ANGIOCONTROL=@PEANGIOCONTROL,HEPARINA=@PEHEPARINA,CIRUJANO=@PECIRUJANO,ANESTESIOLOGO=@PEANESTESIOLOGO,ENFERMERA=@PEENFERMERA, CIRCULANTE=@PECIRCULANTE,RECOMENDACIONES=@PERECOMENDACIONES,HORAINICIO=@PEHORAINICIO,HORAFIN=@PEHORAFIN,ANGIOCONTROL2=@PEANGIOCONTROL2 WHERE HISTORIAID=@VHISTORIAID";
                    try
                    {
                        using (FbCommand Vcomand = new FbCommand())
                        {
                            Vcomand.Connection = mycon;
                            Vcomand.Transaction = mitrans;
                            // CrearLog returns SQL text that runs first in this transaction, so
                            // the log entry and the detail update commit or roll back together.
                            Vcomand.CommandText = Global_asax.CrearLog(this.VHistoriaid);
                            Vcomand.ExecuteNonQuery();
                            CrudCommandMaster(Vcomand);
                            Vcomand.Parameters.Add("VHISTORIAID", this.VHistoriaid);
                            Vcomand.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@VHISTORIAID";
                            Vcomand.ExecuteNonQuery();
                            CrudCommandDetalle(Vcomand);
                            Vcomand.CommandText = sql;
                            Vcomand.ExecuteNonQuery();
                        }
                        mitrans.Commit();
                        Global_asax.GenFirmaDigitalHC(this.VHistoriaid, this.vTipohistoId);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception ex)
                    {
                        mitrans.Rollback();
                        HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: {0} \n\n Mensaje: {1} ", "BD " + Session["TNSBD_Conexion"], ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    }
                    finally
                    {
                        // Whether the update succeeded or failed, the page stays in edit mode with
                        // print available.
                        mitrans.Dispose();
                        mycon.Close();
                        mycon.Dispose();
                        this.BtnImprimir.Visible = true;
                        this.BTActualizar.Visible = true;
                        this.BTGuardar.Visible = false;
                    }
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
            }
        }

        /// <summary>
        /// Needs permission code PS4 or ADMIN. When the GHCHKFIRMADIGHC setting is "S", the stored
        /// signature must verify before the record is marked as printed and the report page opens.
        /// With any other setting, it prints without the check.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            
            string puede = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            if (((Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + puede.Replace("'", "''") + "' and d.codigo='PS4'") ) > 0) || puede == "ADMIN"))
            {
                // The signature stored on the header row is read first, so that
                // VerifFirmaDigitalHC can check it against the record's current data.
                string sig = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(this.VHistoriaid, "histoclinica", "historiaid", "firmadig");

                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(this.VHistoriaid, this.vTipohistoId, sig))
                    {
                        Global_asax.AsignarImpreso(this.VHistoriaid);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        // AsignarImpreso and the log entry run before the redirect. The report
                        // page receives the record, master, patient and contract ids.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + this.VHistoriaid + "&&master=" + this.vmaster + "&&getid=" + this.vIdPaciente + "&&contaid=" + this.vContaid);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    Global_asax.AsignarImpreso(this.VHistoriaid);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + this.VHistoriaid + "&&master=" + this.vmaster + "&&getid=" + this.vIdPaciente + "&&contaid=" + this.vContaid);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }
        }



        
        /// <summary>
        /// Clears the command and binds every header parameter from the form labels and fields. The
        /// date is today's date in the culture's short format; the time is hour-minute only, with
        /// seconds dropped, which matches the lookup in BTGuardar_Click. An empty birth date
        /// becomes "01/01/1950". A filled one is reformatted as dd/MM/yyyy and compared with the
        /// first ten characters of the stored FECHANAC; when they differ, the stored text is used.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            this.vfecha = System.DateTime.Today;
            this.vhora = System.DateTime.Now;
            // The professional id is read again from the per-user setting, because the value set
            // in Page_Load does not carry over to a postback.
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            string fechanac = "01/01/1950";
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                fechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string fechbd = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (fechbd.Length > 10) { fechbd = fechbd.Substring(0, 10); }
                if (!fechanac.Equals(fechbd))
                {
                    fechanac = fechbd;
                }
            }

            Vcomand.Parameters.Clear();

            Vcomand.Parameters.Add("PECONSECUTIVO", this.histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", this.vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", this.vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", this.vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", this.edad.Text);
            Vcomand.Parameters.Add("PEDMA", this.vdma);
            Vcomand.Parameters.Add("PENOMBRE", this.nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", this.sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fechanac);
            Vcomand.Parameters.Add("PETIPOIDENT", this.identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", this.numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", this.entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", this.tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", this.tipousua.Text);
            Vcomand.Parameters.Add("PESEDEATENCION", this.sedatencion.Text);
            Vcomand.Parameters.Add("PEDIRECCION", this.direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", this.ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", this.telefono.Text);
            Vcomand.Parameters.Add("PEPROFID", this.vprofid);
            // Only an empty string becomes a null contract. A null vContaid also reaches the
            // second branch's null value, but through the first branch, and an id is passed as is.
            if (this.vContaid != "")
                Vcomand.Parameters.Add("PECONTAID",this.vContaid);
            else
                Vcomand.Parameters.Add("PECONTAID",null);
            // Session["UserId"] must be set, or ToString throws before the command is used.
            Vcomand.Parameters.Add("PEUSUARIO",Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", this.vTipohistoId);
            Vcomand.Parameters.Add("RESPONSABLE", this.Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", this.lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", this.lbParentesco.Text);
            Vcomand.Parameters.Add("PROFADIC", this.ProfesionalAdic.Value);
            // An empty date field is stored as null rather than as an empty string.
            if (this.FechaPS.Text.ToString() != "")
                Vcomand.Parameters.Add("FECHAPS", this.FechaPS.Text.ToString());
            else
                Vcomand.Parameters.Add("FECHAPS", null);
        }



        /// <summary>
        /// Clears the command and binds all detail parameters. The insert in BTGuardar_Click and
        /// the update in BTActualizar_Click share it, so its names must match the placeholders in
        /// both SQL statements. VHistoriaid must already hold the record's id when this is called.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("VHISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("PEDIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("PEDIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("PEDIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("PEDIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PEFRECCARDIACA", Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", Frecrespiratoria.Text);            
            Vcomand.Parameters.Add("PETEMPERATURA", Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", Pressistole.Text);
            Vcomand.Parameters.Add("PETIPOANESTESIA", TipoAnestesia.Text);
            Vcomand.Parameters.Add("PEDIAGPREOPERA", Diagpreoperatorio.Text);
            Vcomand.Parameters.Add("PEDIAPOSTOPERA", diagpostoperatorio.Text);
            Vcomand.Parameters.Add("PECOMPLICACIONES", Complicaciones.Text);
            Vcomand.Parameters.Add("PECLASCIRUGIA", Clascirugia.Text);
            Vcomand.Parameters.Add("PETIPPROCEDMIENTO", Tipoprocedimiento.Text);
            Vcomand.Parameters.Add("PEPROCREALIZADOS", Procrealizados.Text);
            Vcomand.Parameters.Add("PEDESCRIPCION", Descripcion.Text);
            Vcomand.Parameters.Add("PEANGIOCONTROL", Angiografiacontrol.Text);
            Vcomand.Parameters.Add("PEHEPARINA", Heparina.Text);
            Vcomand.Parameters.Add("PECIRUJANO", Cirujano.Text);
            Vcomand.Parameters.Add("PEANESTESIOLOGO", Anestesiologo.Text);
            Vcomand.Parameters.Add("PEENFERMERA", Enfermera.Text);
            Vcomand.Parameters.Add("PECIRCULANTE", Circulante.Text);
            Vcomand.Parameters.Add("PERECOMENDACIONES", Recomendaciones.Text);
            Vcomand.Parameters.Add("PEHORAINICIO", HoraInicio.Text);
            Vcomand.Parameters.Add("PEHORAFIN", HoraFin.Text);
            Vcomand.Parameters.Add("PEANGIOCONTROL2", Angiografiacontrol2.Text);
        }
    }
}
