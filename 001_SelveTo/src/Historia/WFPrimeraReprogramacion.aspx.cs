/*
 * Shows and records a pacemaker reprogramming follow-up. Page_PreInit copies the query string into
 * the fields and picks the master page. Page_Load then either loads a saved record (histoid other
 * than "N") from histoclinica joined to HCIMPLANTEMARCAPASO, or fills a blank form from the
 * patient's USUAHOSP row with defaults. Saving inserts the header and the detail row in one
 * Firebird transaction, finds the new id, signs the record and reloads the page with that id.
 * Updating commits the header fields first and then the detail row. Printing checks permission
 * and, when required, the signature before redirecting to the report. All fields are rebuilt on
 * every request, so every handler depends on Page_PreInit and Page_Load having run first.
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
using System.Data.SqlClient;
using System.Globalization;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;


namespace SelveTo.Historia
{
    public partial class WFPrimeraReprogramacion : System.Web.UI.Page
    {
        /// <summary>
        /// Patient, record type, record, contract and appointment ids come from the query string in
        /// Page_PreInit. A new page object is built for every request, so these are refilled each
        /// time before Page_Load and the click handlers read them. VHistoriaid holds "N" for a
        /// record not yet saved, and BTGuardar_Click1 replaces it with the new id.
        /// </summary>
        string vIdPaciente;
        /// <summary>
        /// Professional id, read from the per-user variable "GHPROFDEF" plus the session UserId,
        /// both when a new form is shown and again in CrudCommandMaster.
        /// </summary>
        string vprofid;
        string VHistoriaid;
        string vTipohistoId;
        string vContaid;
        string vCitaid;
        /// <summary>
        /// Current request URL, rewritten after a save so that the follow-up GET opens the saved
        /// record.
        /// </summary>
        string url;
        /// <summary>
        /// Raw "master" query value. "1" selects the edit master page, and null means the query
        /// string carried no master parameter, in which case Page_Load loads nothing.
        /// </summary>
        string vmaster;
        /// <summary>
        /// CrudCommandMaster sets vfecha to today and vhora to the current time. The lookup after
        /// the header insert reuses both, so that lookup has to run after CrudCommandMaster. The
        /// load branch also sets vfecha, but only for the displayed attention time.
        /// </summary>
        DateTime vfecha;
        DateTime vhora;

        /// <summary>
        /// DMA code written with the header: "1" for Años, "2" for Meses, "3" for Dias. The load
        /// query decodes it back with the same mapping. It stays empty when the age-unit label
        /// holds any other text.
        /// </summary>
        string vdma = "";
        /// <summary>
        /// Age-unit text, overwritten in the new-record branch from the tipoedad label before vdma
        /// is derived from it.
        /// </summary>
        string vtipedad = "Años";


        /// <summary>
        /// The master page can only be assigned in PreInit, so the choice is made here. master=1
        /// gives Edita.Master and any other value gives Main.Master. Without a master parameter
        /// the ids are not read at all.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //Asignando el Tema
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }

                // vtipohc and histoid are read without a null check. A missing histoid stays null,
                // which Page_Load treats like a saved record.
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
               

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = Request.QueryString["getid"];
                }
                // An empty or missing contaid or citaid leaves the field null. The new-record
                // branch and CrudCommandMaster then resolve or send the contract accordingly.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    vCitaid = Request.QueryString["citaid"];
                }  
            }      
        }

        /// <summary>
        /// On the first request, the session and the route are checked. On postbacks, the patient,
        /// contract and appointment ids are pushed onto the master page. The cast picks the master
        /// class that matches the choice made in Page_PreInit.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //Verifica si la sesión está activa
                TNSBD.ZALTEMEX_VerificarSesion();

                this.Page.Title = "VelvoLin - Primera Reprogramación";
                TNSBD.validaingresoxruta(vIdPaciente,vTipohistoId); 
            }
            else
            {
                if (vmaster != "1")
                {
                    MainMaster master = (MainMaster)this.Master;
                    master.IDusuario = vIdPaciente;
                    master.Contratoid = vContaid;
                    master.IDCita = vCitaid;                  
                }
                else
                {
                    Edita master = (Edita)this.Master;
                    master.IDusuario = vIdPaciente;
                    master.Contratoid = vContaid;
                    master.IDCita = vCitaid; 
                }
            }

            // Connection strings come from the session on every request, first load and postback
            // alike. A missing TNSBD_Conexion session entry throws here, before any branch runs.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // This data source lists company codes and names, labelled as SEDEATENCION. It points
            // at a separate database whose server and path come from the ConfigServidor and
            // ConfigRutaBD session values.
            FBDEmpresas2.ConnectionString = @"data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // A null vmaster (no master parameter) skips both branches, leaving the form empty
            // apart from the data source setup.
            if (vmaster != null)
            {
                Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");

                // Any histoid other than "N", null included, opens a saved record. NumeroSql turns
                // a non-numeric or null id into NULL, so "HISTORIAID=NULL" returns no row.
                if (VHistoriaid != "N")
                {
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;


                    // Day and month are zero-padded via CHAR_LENGTH, so day 5 of month 3 prints as
                    // "05/03/" followed by the year and the hour. DMA 3 and 2 decode to Dias and
                    // Meses, and anything else decodes to Años. The fall-risk score maps null or 0
                    // to "No Hay Riesgo", 1 to Bajo, 2 to 4 to Medio and higher to Alto; for
                    // example, 3 gives "3 - Riesgo Medio". The detail row and the professional are
                    // inner joins, so a record missing either returns nothing, while the contract
                    // is a left join.
                    FBData.SelectCommand = " SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, " +
                                            " iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, " +
                                            " '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'||" +
                                            " iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1," +
                                            " '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||" +
                                            "EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA, " +
                                            " H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC, " +
                                            " H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION, " +
                                            " H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, " +
                                            " IM.DIAGID,IM.DIAGID1,IM.DIAGID2,IM.DIAGID3,IM.FRECCARDIACA,IM.FRECRESPIRATORIA,IM.TEMPERATURA, IM.PRESDIASTOLE,IM.PRESSISTOLE,IM.DISPOSITIVO, " +
                                            " IM.REFDISPOSITIVO,IM.FECIMPLANTEDIS,IM.MODOPROGRAM,IM.DIAGNOSTICO,IM.VOLTAJEBATE,IM.LONGBATERIA,IM.IMPDIAGNOSTICA,IM.PLANN, " +
                                            " IM.ONDAMVAURDER,IM.ONDAMVVENDER,IM.ONDAMVVENIZQ,IM.UMBRALESTAURDER,IM.UMBRALESTVENDER1,IM.UMBRALESTVENIZQ1,IM.IMPEDANCIAAURDER,IM.IMPEDANCIAVENDER, " +
                                            " IM.IMPEDANCIAVENIZQ,H.PROFADIC ,H.FECHAPS , " +
                                            " (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', " +
                                             "IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', " +
                                             "IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + NumeroSql(vIdPaciente) + ") RESCAIDAJHDOWN  " +
                                              ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) " +
                                             "||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) " +
                                             "||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) "+
                                             "FECANULADO  from histoclinica H " +
                                             "LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) , " +
                                             "HCIMPLANTEMARCAPASO IM, " +
                                             "PROFESIONAL P " +
                                             "where h.historiaid=im.historiaid and " +
                                             "H.PROFID=P.PROFID " +
                                             "AND H.HISTORIAID=" + NumeroSql(VHistoriaid);

                    // Binding runs on the first request only, so postbacks keep what the user
                    // typed instead of reloading from the database.
                    if (!IsPostBack)
                    {
                        GVArteriografia.DataBind();

                        DataTable TBHistClinica;
                        // The same query is run again into a table to set what the layout binding
                        // does not cover: plan HTML, Update button visibility, contract, city and
                        // the annulled banner.
                        TBHistClinica = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand.ToString());

                        for (int i = 0; i < TBHistClinica.Rows.Count; i++)
                        {
                            Plan.Html = TBHistClinica.Rows[i]["PLANN"].ToString();
                            // Whether the record can still be edited depends on
                            // ZALTEMEX_PermiteEditarHC, given the formatted FECHA and the IMPRESO flag
                            // of this row.
                            BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(TBHistClinica.Rows[i]["FECHA"].ToString(), TBHistClinica.Rows[i]["IMPRESO"].ToString());

                            // Se valida si la HC no tiene nigun contrato registrado, se busca el id de contrato mediante 2 funciones y si no se encuentra no se muestra nada
                            if (TBHistClinica.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                // Fallback order for the contract label: the current contract's
                                // description, then the name of the first current contract, then
                                // blank.
                                string contratIDTemp = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (contratIDTemp != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(contratIDTemp);
                                }
                                else
                                {
                                    string firstContr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (firstContr != "")
                                    {
                                        lbContrato.Text = firstContr;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }                                
                                }
                            }

                            // Se valida si la HC no tiene ciudad registrada, esta se busca en usuahosp despues se muestra en pantalla
                            if (TBHistClinica.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                // A header saved without a city shows the patient's municipality
                                // name instead. An empty lookup result leaves the label blank.
                                string city = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre " +
                                    "from usuahosp u " +
                                    "left join municipio m on (u.munid=m.munid) " + 
                                    "where u.usuahosid=" + NumeroSql(vIdPaciente));
                                if (city != "")
                                {
                                    ciudad.Text = city;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // Se valida si la HC fue anulada con fecha y se visualiza en pantalla
                            if (TBHistClinica.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + TBHistClinica.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                    }
                }
                else
                {
                    // New record: only Save is offered, and the annulled banner is hidden because
                    // nothing has been saved yet.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;
                    anulada.ClientVisible = false;

                    // The shown time uses the long "F" pattern of the current culture.
                    // CrudCommandMaster takes its own date and time at the moment of saving.
                    vfecha = System.DateTime.Now;
                    fecatencion.Text = vfecha.ToString("F");

                    // The attending professional is the default stored for this user under
                    // "GHPROFDEF" plus the UserId. Its name is shown via the profesional table.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    //Datos del responsable
                    ArrayList RespCacheDac = (ArrayList)Cache["Responsable" + vIdPaciente];

                    // Responsible-party data cached under "Responsable" plus the patient id. A
                    // non-empty entry must hold at least three strings, in the order name, phone,
                    // relationship.
                    if (RespCacheDac != null)
                    {
                        if (RespCacheDac.Count > 0)
                        {
                            Lbacompanante.Text = (string)RespCacheDac[0];
                            lbTelacompanante.Text = (string)RespCacheDac[1];
                            lbParentesco.Text = (string)RespCacheDac[2];
                        }
                    }
                    /*Fin Datos del responsable*/

                    if (vContaid != null && vContaid != "")
                    {
                        // Contract order of preference: contaid from the query string, then the
                        // patient's current contract, then the first current contract. This label
                        // must be set before the patient query below, which embeds its text.
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string contratIDTemp = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contratIDTemp != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(contratIDTemp);
                        }
                        else
                        {
                            string firstContr = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (firstContr != "")
                            {
                                lbContrato.Text = firstContr;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }
                                        
                    string iddiag = "";
                    string querydiag = "";

                    // Picks the diagnosis of the patient's newest record (highest HISTORIAID). It
                    // takes the first non-null DIAGID among evolution, arteriography, vena cava
                    // filter, pacemaker implant and finally the header itself.
                    iddiag = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID " +
                                     " FROM HISTOCLINICA H " +
                                     " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID " +
                                     " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID " +
                                     " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID " +
                                     " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID " +
                                     " WHERE H.USUAHOSID=" + NumeroSql(vIdPaciente) + " ORDER BY H.HISTORIAID DESC ");
                    if (iddiag != "")
                    {
                        // The diagnosis id is spliced in as a literal column, so the patient query
                        // returns it as DIAGID. For example, 123 becomes " , 123 DIAGID ". With no
                        // prior record the column is omitted.
                        querydiag = " , " + iddiag + " DIAGID ";
                    }




                    // EDAD and TIPOEDAD are computed from the birth date against today. In the
                    // same year, the same month gives days and otherwise months. One year apart
                    // gives 1 Año once the birthday's month has passed or its day is reached, or
                    // else a month count: born month 10 day 5, today month 3 day 10 gives
                    // 12-(10-3) = 5 Meses. Further
                    // apart gives full years, minus one when today's month is earlier, or the same
                    // month with an earlier day. Device fields default to "NO APLICA". Contract
                    // and site texts are embedded with quotes doubled.
                    FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                           ",IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
                           "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  " +
                           "  (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , " +
                            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                            "  (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
                            "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                            "  ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), " +
                            "  (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                             "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                             "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                             "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                             "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), " +
                             "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " +
                             "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                             "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                             "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                             "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                             "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
                             "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) " +
                             "),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) " +
                              ") EDAD, " +

                            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)),  " +
                            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                            "'Dias', " +
                            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
                            "'Meses', " +
                            "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  " +
                            "'Meses', " +
                            "'Dias'))), " +
                            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
                            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                            "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año', " +
                            "'Meses'), " +
                            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                            "'Meses', " +
                            "'Meses')), " +
                            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                            "'Años', " +
                            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                            "'Años', " +
                            "'Años'))" +
                            ",'Años')) " +
                            ") TIPOEDAD " +
                        ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, " +
                            "'0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) " +
                            "||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, " +
                            "'0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) " +
                            "||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) " +
                        "FECHANAC " +
                        ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, 'NO APLICA' IMPDIAGNOSTICA,'NO APLICA' LONGBATERIA,'NO APLICA' VOLTAJEBATE,'NO APLICA' DIAGNOSTICO, " +
                         "'NO APLICA' MODOPROGRAM,'NO APLICA' FECIMPLANTEDIS,'NO APLICA' REFDISPOSITIVO,'NO APLICA' DISPOSITIVO, iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros',  iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado',''))))))))  tipousua," +
                        " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, " +
                        " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil  " +
                        ",U.TELEFACOMP TELRESPONSABLE, " +
                        "IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE," +
                        "IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  " +
                        ", m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + querydiag + ", " +
                         "(IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  " +
                                             "IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  " +
                                             "IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN "  +
                         " FROM USUAHOSP U " +
                         " left join municipio m on(m.munid=u.munid) " + 
                         " WHERE U.USUAHOSID='" + (vIdPaciente ?? "").Replace("'", "''") + "'";

                    // First request only. Binding here fills tipoedad, which is read a few lines
                    // below to derive vdma.
                    if (!IsPostBack)
                    {
                        GVArteriografia.DataBind();
                    }

                    //Asignando valor predefinido
                    if (!IsPostBack)
                    {
                        // The plan gets its default text only on first load, so an edited plan
                        // survives postbacks.
                        Plan.Html = "NO APLICA";
                    }

                    
                    
                      
                    // Resolved on every request, postbacks included, because the field is rebuilt
                    // each time. The result feeds getEntidad and the PECONTAID parameter of the
                    // header insert.
                    if (vContaid == null || vContaid == "")
                    {
                        string contratid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (contratid != "")
                        {
                            vContaid = contratid;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }

                    // The entity name comes from the patient and contract. When that is empty it
                    // falls back to the ENTIDAD linked directly to the patient.
                    string ent = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (ent != "")
                    {
                        entidad.Text = ent;
                    }
                    else
                    {
                        entidad.Text = TNSBD.ZALTEMEX_QValor(" select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + NumeroSql(vIdPaciente));
                    }

                    // On the first load the label was just bound; on a postback it keeps its
                    // posted value. Either way, the Save handler that runs after Page_Load finds
                    // vdma already set.
                    vtipedad = tipoedad.Text.Trim();

                    // Maps the age unit to its DMA code: "Años" and "Año" (which the patient query
                    // yields at exactly one year) give "1", "Meses" gives "2", "Dias" gives "3".
                    if (vtipedad == "Años")
                    {
                        vdma = "1";
                    }

                    if (vtipedad == "Año")
                    {
                        vdma = "1";
                    }
                    if (vtipedad == "Meses")
                    {
                        vdma = "2";
                    }
                    if (vtipedad == "Dias")
                    {
                        vdma = "3";
                    }





                }
            }

        }
        /// <summary>
        /// Saving needs a deusuarios entry with code PS2 for the logged-in user name, compared in
        /// upper case, or the user ADMIN. Without it, only an alert is shown.
        /// </summary>
        protected void BTGuardar_Click1(object sender, EventArgs e)
        {
            string vstrquery = "";
            string vstrquery2 = "";
            string query = "";

            //Valida si el usuario logueado tiene permiso para modificar la historia clinica
            string vUsuarioConsul = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            int UserPerm = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuarioConsul.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? 1 : (vUsuarioConsul == "ADMIN") ? 1 : 0);

            if (UserPerm == 1)
            {
                // One connection and one transaction cover both inserts, so the header and the
                // detail row are committed together or not at all.
                FbConnection vvConexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                vvConexion.Open();
                FbTransaction vFbTransaction = vvConexion.BeginTransaction();

                // Header insert. Its parameters all come from CrudCommandMaster, which must run on
                // the command before this text executes.
                vstrquery = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)" +
                   "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";

                    try
                    {
                        using (FbCommand FbCommand1 = new FbCommand())
                        {
                            FbCommand1.Connection = vvConexion;
                            FbCommand1.Transaction = vFbTransaction;
                            //PRIMER INSERT

                            CrudCommandMaster(FbCommand1);

                            // CrudCommandMaster has just set vfecha and vhora and filled every
                            // header parameter. The lookup below depends on both.
                            FbCommand1.CommandText = vstrquery;
                            FbCommand1.ExecuteNonQuery();

                            //capturo la HistoriaID desde la base de datos
                            query = "SELECT max(historiaid) histoid,FECHA,HORA  " +
                                    "from histoclinica " +
                                    "where tipohistoclinicaid=@PETIPOHISTOCLINICAID " +
                                    "and usuahosid=@PEUSUAHOSID " +
                                     "and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "' " +
                                    " group by 2,3";

                            // Finds the new HISTORIAID as the highest id for this record type and
                            // patient at the same date and HH:mm. It reuses the
                            // PETIPOHISTOCLINICAID and PEUSUAHOSID parameters still on the
                            // command. Running inside the open transaction, it sees the
                            // uncommitted insert. Two saves in the same minute fall into one
                            // group, and max returns the later id.
                            FbCommand1.CommandText = query;

                            FbDataReader vResult = FbCommand1.ExecuteReader();

                            if (vResult.HasRows)
                            {
                                if (vResult.Read())
                                {
                                    // The new id replaces "N" and is used as histoclinicaid for
                                    // the detail insert, for signing and in the redirect. If no
                                    // row matches, VHistoriaid keeps its query-string value.
                                    VHistoriaid = vResult["histoid"].ToString();

                                }
                            }
                            vResult.Close();


                            //SEGUNDO INSERT


                            vstrquery2 = "INSERT into HCIMPLANTEMARCAPASO(HISTORIAID,DIAGID,DIAGID1,DIAGID2,DIAGID3,FRECCARDIACA,FRECRESPIRATORIA," +
                                                                          "TEMPERATURA,PRESDIASTOLE,PRESSISTOLE,DISPOSITIVO,REFDISPOSITIVO,FECIMPLANTEDIS," +
                                                                          "MODOPROGRAM,DIAGNOSTICO,VOLTAJEBATE,LONGBATERIA,IMPDIAGNOSTICA,PLANN," +
                                                                          "ONDAMVAURDER,ONDAMVVENDER,ONDAMVVENIZQ,UMBRALESTAURDER,UMBRALESTVENDER1," +
                                                                          "UMBRALESTVENIZQ1,IMPEDANCIAAURDER,IMPEDANCIAVENDER,IMPEDANCIAVENIZQ) " +
                     "VALUES(@histoclinicaid,@PEDIAGID,@PEDIAGID1,@PEDIAGID2,@PEDIAGID3,@PEFRECCARDIACA,@PEFRECRESPIRATORIA,@PETEMPERATURA," +
                    "@PEPRESDIASTOLE, @PEPRESSISTOLE,@PEDISPOSITIVO,@PEREFDISPOSITIVO,@PEFECIMPLANTEDIS,@PEMODOPROGRAM,@PEDIAGNOSTICO,@PEVOLTAJEBATE," +
                    "@PELONGBATERIA,@PEIMPDIAGNOSTICA,@PEPLANN ,@PEONDAMVAURDER,@PEONDAMVVENDER,@PEONDAMVVENIZQ,@PEUMBRALESTAURDER,@PEUMBRALESTVENDER1," +
                    "@PEUMBRALESTVENIZQ1,@PEIMPEDANCIAAURDER,@PEIMPEDANCIAVENDER,@PEIMPEDANCIAVENIZQ)";


                            // This call clears the header parameters and adds the detail ones,
                            // including the freshly read VHistoriaid, so it must come after the
                            // lookup.
                            CrudCommandDetalle(FbCommand1);


                            FbCommand1.CommandText = vstrquery2;
                            FbCommand1.ExecuteNonQuery();

                            FbCommand1.Dispose();
                        }

                        // Commit happens before signing, so the signature is generated for rows
                        // that are already stored, outside this transaction.
                        vFbTransaction.Commit();

                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                        TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                    }
                    catch (System.Exception ex)
                    {
                        // Rollback discards both inserts. The full exception text goes to the
                        // ErrorTNSBD session entry, and the return leaves the form as typed
                        // without redirecting.
                        vFbTransaction.Rollback();

                        #region ErroresTNSBD_Conexion

                        //Tratamiento de Errores
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);

                        #endregion

                        return;
                    }

                    finally
                    {
                        // Runs on success, on failure and on the early return, so the transaction
                        // and connection are always released.
                        vFbTransaction.Dispose();
                        vvConexion.Close();
                        vvConexion.Dispose();
                    }

                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
                // Every "=N" in the URL becomes "=" plus the new id; for example,
                // "?histoid=N&getid=15" becomes "?histoid=902&getid=15". The next GET then opens
                // the saved record.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
            }               
        }

        /// <summary>
        /// Updating needs the same PS2 permission as saving. The edit check then uses FECHA and
        /// IMPRESO read fresh from HISTOCLINICA, not from the page.
        /// </summary>
        protected void BTActualizar_Click1(object sender, EventArgs e)
        {
            string vstrquery = "";

            //Valida si el usuario logueado tiene permiso para modificar la historia clinica
            string vUsuarioConsul = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            int UserPerm = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuarioConsul.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? 1 : (vUsuarioConsul == "ADMIN") ? 1 : 0);

            if (UserPerm == 1)
            {

                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {

                    vstrquery = "";

                    FbConnection vvConexion = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    vvConexion.Open();
                    FbTransaction vFbTransaction = vvConexion.BeginTransaction();

                    vstrquery = "Update  HCIMPLANTEMARCAPASO set DIAGID=@PEDIAGID,DIAGID1=@PEDIAGID1,DIAGID2=@PEDIAGID2,DIAGID3=@PEDIAGID3,FRECCARDIACA=@PEFRECCARDIACA,FRECRESPIRATORIA=@PEFRECRESPIRATORIA,TEMPERATURA=@PETEMPERATURA,PRESDIASTOLE=@PEPRESDIASTOLE,PRESSISTOLE=@PEPRESSISTOLE,DISPOSITIVO=@PEDISPOSITIVO,REFDISPOSITIVO=@PEREFDISPOSITIVO,FECIMPLANTEDIS=@PEFECIMPLANTEDIS,MODOPROGRAM=@PEMODOPROGRAM,DIAGNOSTICO=@PEDIAGNOSTICO,VOLTAJEBATE=@PEVOLTAJEBATE,LONGBATERIA=@PELONGBATERIA,IMPDIAGNOSTICA=@PEIMPDIAGNOSTICA,PLANN=@PEPLANN,ONDAMVAURDER=@PEONDAMVAURDER,ONDAMVVENDER=@PEONDAMVVENDER,ONDAMVVENIZQ=@PEONDAMVVENIZQ,UMBRALESTAURDER=@PEUMBRALESTAURDER,UMBRALESTVENDER1=@PEUMBRALESTVENDER1,UMBRALESTVENIZQ1=@PEUMBRALESTVENIZQ1,IMPEDANCIAAURDER=@PEIMPEDANCIAAURDER,IMPEDANCIAVENDER=@PEIMPEDANCIAVENDER,IMPEDANCIAVENIZQ=@PEIMPEDANCIAVENIZQ WHERE HISTORIAID=@histoclinicaid";
                    try
                    {
                        using (FbCommand FbCommand2 = new FbCommand())
                        {
                            FbCommand2.Connection = vvConexion;
                            FbCommand2.Transaction = vFbTransaction;

                            // CrearLog returns SQL text for this record. It runs in the same
                            // transaction as the update, so the log statement and the update
                            // commit or roll back together.
                            FbCommand2.CommandText = Global_asax.CrearLog(VHistoriaid);
                            FbCommand2.ExecuteNonQuery();

                            CrudCommandMaster(FbCommand2);
                            FbCommand2.Parameters.Add("PEHISTORIAID", VHistoriaid);
                            FbCommand2.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@PEHISTORIAID";
                            FbCommand2.ExecuteNonQuery();

                            // Parameters are added only after the log statement has run, because
                            // CrudCommandDetalle clears the command's parameter list.
                            CrudCommandDetalle(FbCommand2);


                            FbCommand2.CommandText = vstrquery;
                            FbCommand2.ExecuteNonQuery();

                            FbCommand2.Dispose();
                        }
                        vFbTransaction.Commit();
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (System.Exception ex)
                    {
                        vFbTransaction.Rollback();

                        #region ErroresTNSBD_Conexion

                        //Tratamiento de Errores
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                        #endregion
                    }

                    finally
                    {
                        vFbTransaction.Dispose();
                        vvConexion.Close();
                        vvConexion.Dispose();
                        // Buttons are reset in the finally block whether the update succeeded or
                        // not, and no redirect follows.
                        BTActualizar.Visible = true;
                        BTGuardar.Visible = false;
                        BtnImprimir.Visible = true;

                    }
                }
                else
                {
                    // Reached when ZALTEMEX_PermiteEditarHC refuses the stored FECHA and IMPRESO
                    // values.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
            }               
        }

        /// <summary>
        /// Turns a text id into an integer literal for concatenated SQL. Surrounding spaces and a
        /// leading sign are accepted, so " 42 " gives "42" and "-7" gives "-7". Null, empty or
        /// "12a" give "NULL", and a comparison with NULL matches no rows.
        /// </summary>
        private static string NumeroSql(string valor)
        {
            long numero;
            if (long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
            {
                return numero.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Builds the detail parameter set shared by the insert and the update, after clearing any
        /// parameters already on the command. histoclinicaid comes from VHistoriaid, so callers
        /// must set that field first. The diagnoses are the lookups' selected values, and the plan
        /// is the editor's HTML.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            #region Parámetros
            Vcomand.Parameters.Clear();

            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("PEDIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("PEDIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("PEDIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("PEDIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PEFRECCARDIACA", Freccardiaca.Text);
            Vcomand.Parameters.Add("PEFRECRESPIRATORIA", Frecrespiratoria.Text);
            Vcomand.Parameters.Add("PETEMPERATURA", Temperatura.Text);
            Vcomand.Parameters.Add("PEPRESDIASTOLE", Presdiastole.Text);
            Vcomand.Parameters.Add("PEPRESSISTOLE", Pressistole.Text);
            Vcomand.Parameters.Add("PEDISPOSITIVO", Dispositivo.Text);
            Vcomand.Parameters.Add("PEREFDISPOSITIVO", RefDispositivo.Text);
            Vcomand.Parameters.Add("PEFECIMPLANTEDIS", FecImplanteDis.Text);
            Vcomand.Parameters.Add("PEMODOPROGRAM", ModoProgram.Text);
            Vcomand.Parameters.Add("PEDIAGNOSTICO", DiagnosticoText.Text);
            Vcomand.Parameters.Add("PEVOLTAJEBATE", VoltajeBate.Text);
            Vcomand.Parameters.Add("PELONGBATERIA", LongBateria.Text);
            Vcomand.Parameters.Add("PEIMPDIAGNOSTICA", ImpDiagnostica.Text);
            Vcomand.Parameters.Add("PEPLANN", Plan.Html.ToString());
            Vcomand.Parameters.Add("PEONDAMVAURDER", OndaMvAurDer.Text);
            Vcomand.Parameters.Add("PEONDAMVVENDER", OndaMvVenDer.Text);
            Vcomand.Parameters.Add("PEONDAMVVENIZQ", OndaMvVenIzq.Text);
            Vcomand.Parameters.Add("PEUMBRALESTAURDER", UmbralEstAurDer.Text);
            Vcomand.Parameters.Add("PEUMBRALESTVENDER1", UmbralEstVenDer.Text);
            Vcomand.Parameters.Add("PEUMBRALESTVENIZQ1", UmbralEstVenIzq1.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAAURDER", ImpedanciaAurDer.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAVENDER", ImpedanciaVenDer.Text);
            Vcomand.Parameters.Add("PEIMPEDANCIAVENIZQ", ImpedanciaVenzIzq.Text);
            #endregion Parámetros
        }


        /// <summary>
        /// Sets vfecha to today and vhora to now. PEFECHA is sent as a date value,
        /// while PEHORA uses HH:mm, matching the lookup after the insert. With a blank birth-date
        /// label the value is "01/01/1950". Otherwise the label is parsed with the current culture,
        /// and a failed parse throws inside the caller's try. The value sent then always equals the
        /// database's FECHANAC text cut to 10 characters.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            String fechaNacim = "01/01/1950";

            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                fechaNacim = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");

                //Buscar la fecha de Nacimiento en base de datos
                string fechaNacimBD = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (fechaNacimBD.Length > 10)
                {
                    fechaNacimBD = fechaNacimBD.Substring(0, 10);
                }

                if (!fechaNacim.Equals(fechaNacimBD))
                {
                    fechaNacim = fechaNacimBD;
                }
            }
            #region Parámetros
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            Vcomand.Parameters.Add("PEFECHA", vfecha);
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", fechaNacim);
            Vcomand.Parameters.Add("PETIPOIDENT", identipo.Text);
            Vcomand.Parameters.Add("PENUMIDENTIDAD", numerodoc.Text);
            Vcomand.Parameters.Add("PEENTIDAD", entidad.Text);
            Vcomand.Parameters.Add("PETIPOAFILIADO", tipoafilia.Text);
            Vcomand.Parameters.Add("PETIPOUSUARIO", tipousua.Text);
            Vcomand.Parameters.Add("PESEDEATENCION", sedatencion.Text);
            Vcomand.Parameters.Add("PEDIRECCION", direccion.Text);
            Vcomand.Parameters.Add("PECIUDAD", ciudad.Text);
            Vcomand.Parameters.Add("PETELEFONOS", telefono.Text);
            Vcomand.Parameters.Add("PEPROFID", vprofid);
            // An empty contract id is sent as null rather than an empty string. A null vContaid
            // takes the first branch and adds its null value.
            if(vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            // Requires the UserId session entry; if it is missing, the caller's try block catches
            // the failure.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);

            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);


            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // A date left blank is sent as null rather than an empty string.
            if(FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
            
            #endregion Parámetros
        }

        /// <summary>
        /// Printing needs a deusuarios entry with code PS4 for the logged-in user, or the user
        /// ADMIN.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            //Valida si el usuario logueado tiene permiso para imprimir la historia clinica
            string vUsuarioConsul = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            int UserPerm = (Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUsuarioConsul.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 ? 1 : (vUsuarioConsul == "ADMIN") ? 1 : 0);

            if (UserPerm == 1)
            {
                // The stored signature is read before the check so that it can be compared against
                // the record's current data.
                string firmaDig = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
                // When the global variable GHCHKFIRMADIGHC is "S", printing requires
                // VerifFirmaDigitalHC to accept the stored signature. With any other value the
                // record prints without that check.
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")  //Consulta tabla variables globales, si se requiere firma digital
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, firmaDig))
                    {
                        // Marks the record as printed before redirecting. IMPRESO is one of the
                        // values ZALTEMEX_PermiteEditarHC weighs when deciding whether the record can
                        // still be edited.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                        // The report receives the record id together with the master, patient and
                        // contract values, so it has the same context this page was opened with.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid+ "&&master="+vmaster+"&&getid="+this.vIdPaciente+"&&contaid="+this.vContaid);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    Global_asax.AsignarImpreso(VHistoriaid);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + this.nombre.Text.ToUpper() + " IDENTIFICACION =" + this.numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + this.vIdPaciente + "&&contaid=" + this.vContaid);
                }
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }           
        }
    }
}
