/*
 * Shows a patient's informed-consent record and lets the user create, update and print it.
 * Page_PreInit copies query-string, cache and session values into fields and picks the master
 * page. Page_Load sets the Firebird connections, then either loads an existing HISTOCLINICA row
 * (histoid other than "N") or builds a prefilled new record from the patient, the appointment and
 * the contract. BtInsertar_Click and BTActualizar_Click both fill their parameters through
 * CrudCommandMaster, run inside one transaction and regenerate the digital signature after commit.
 * BtImprimir_Click checks permission, and optionally the signature, before redirecting to the
 * report. A new page instance serves each request, so every handler relies on PreInit and Load
 * having refilled the fields first.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using DevExpress.Web.ASPxHtmlEditor;
using FirebirdSql.Data.FirebirdClient;
using SelveTo.Configuracion;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Script.Serialization; 

namespace SelveTo.Historia
{
    public partial class WFConsentimientoInf : System.Web.UI.Page
    {
        /// <summary>
        /// These fields are rebuilt on each request from the query string, session and cache in
        /// Page_PreInit and Page_Load; nothing in this class keeps them across postbacks.
        /// </summary>
        private string vIdPaciente, vprofid;
        private string VHistoriaid, vTipohistoId, vContaid, url;
        private string vmaster, servicioid = "",contrato;
        private string vcitaid = "";
        /// <summary>
        /// CrudCommandMaster sets vfecha to today and vhora to now just before the insert, and
        /// BtInsertar_Click then uses both to find the new row by date and minute, so nothing may
        /// change them between those two steps.
        /// </summary>
        private DateTime vfecha, vhora;
        /// <summary>
        /// vdma holds the age-unit code written to DMA. Page_Load maps the tipoedad label text:
        /// "Años" or "Año" gives "1", "Meses" gives "2" and "Dias" gives "3". Any other text leaves
        /// it "". The three companion strings come from the cached responsible-party list.
        /// </summary>
        private string vdma="", vtipedad="Años", acompanante = "", Telacompanante = "", Parentesco="";

        /// <summary>
        /// The master page can only be assigned in PreInit, so the master choice and the field
        /// setup both happen here, before Page_Load reads the fields.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // The cache key is per patient ("Responsable" plus getid). A non-empty list must have
            // at least six entries, because indexes 0, 1, 2, 4 and 5 are read; index 3 is never
            // used here.
            ArrayList ListResponsable = (ArrayList)Cache["Responsable" + Request.QueryString["getid"]];
            if (ListResponsable != null)
            {
                if (ListResponsable.Count > 0)
                {
                    acompanante = (string)ListResponsable[0];
                    Telacompanante = (string)ListResponsable[1];
                    Parentesco = (string)ListResponsable[2];
                    servicioid = (string)ListResponsable[4];
                    contrato = (string)ListResponsable[5];
                }
            }

            ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema(); 
            // Without a master parameter none of the fields below are set and vmaster stays null,
            // so Page_Load skips all record loading.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // "1" selects Edita.Master. Any other value, including empty, selects Main.Master.
                // Page_Load casts Master to the matching type, so the two choices must stay in
                // step.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master";
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master";
                }

                vTipohistoId = Request.QueryString["vtipohc"];
                // A histoid of "N" marks a new record; any other value is used as an existing
                // HISTORIAID. After an insert, BtInsertar_Click replaces "=N" in the URL with the
                // new id.
                VHistoriaid = Request.QueryString["histoid"]; 

                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];

                // An empty contaid leaves vContaid null, which Page_Load treats as "no contract
                // given" and resolves from the patient's contracts.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];

                // If IdCita is absent, vcitaid stays "". The new-record query embeds this value,
                // and the insert writes it as CITAID.
                if (Session["IdCita"] != null)
                    vcitaid = Session["IdCita"].ToString();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session and route checks run only on the first request. The master page receives
            // the patient, contract and appointment ids only on postbacks.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
            }
            else if (vmaster != "1")
            {
                // This cast must match the master chosen in Page_PreInit: vmaster "1" gives Edita,
                // any other value gives MainMaster.
                MainMaster mm = (MainMaster)this.Master;
                mm.IDusuario = vIdPaciente;   
                mm.Contratoid = vContaid;
                mm.IDCita = vcitaid;
            }
            else
            { 
                Edita mm = (Edita)this.Master;
                mm.IDusuario = vIdPaciente;
                mm.Contratoid = vContaid;
                mm.IDCita = vcitaid;
            }

            #region connection string



            // The connections are set on every request, before any DataBind, so each data source
            // has a connection string when it runs. TNSBD_Conexion must be in session, or ToString
            // throws.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient"; 
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // FBDEmpresas2 gets its own connection string, built from the ConfigServidor,
            // ConfigRutaBD and PassFirebird session values, and lists EMPRESAS with NOMBRE aliased
            // as SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            #endregion

            if (vmaster != null)
            {
                // In the existing-record branch only update and print are offered, and the
                // template combo is locked so the record keeps its template.
                if (VHistoriaid != "N")
                {
                    #region

                    BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    IdPlantilla.Enabled = false;
                    BtImprimir.Visible = true;

                    // Loads one HISTOCLINICA row with its professional, an optional contract (left
                    // join) and the appointment's service, program and professional. Inner joins
                    // to CITA and its tables mean a record with no matching appointment returns no
                    // row. Day and month are zero-padded, so day 5 of month 3 prints as
                    // 05/03/yyyy. DMA '3' shows Dias, '2' shows Meses and anything else Años. The
                    // fall-risk column maps null or 0 to "No Hay Riesgo", 1 to Bajo, 2 to 4 to
                    // Medio and higher values to Alto.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE||' '||P.APELLIDOS PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,C.NUMERO||' '||C.DESCRIP CONTRATO,  H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,H.PESO,H.TALLA,H.IMC,H.FRECCARDIACA,H.FRECRESP,H.TITULOPLANTILLA,H.PLANILLAID,H.DIAGID,H.DIAGID1,H.DIAGID2,H.DIAGID3,H.PROFADIC,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=@USUAHOSID) RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  ,iif(CHAR_LENGTH(EXTRACT(DAY FROM CI.FECHA)) = 1, '0'||EXTRACT(DAY FROM CI.FECHA),EXTRACT(DAY FROM CI.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM CI.FECHA)) = 1, '0'||EXTRACT(MONTH FROM CI.FECHA),EXTRACT(MONTH FROM CI.FECHA))||'/'||EXTRACT(YEAR FROM CI.FECHA) FECCITA  , CI.HORAINI HORAICITA, CI.HORAFIN HORAFCITA, PC.NOMBRE||' '||PC.APELLIDOS PROFCITA, S.DESCRIPCION SERVCITA, PR.DESCRIPCION PROGCITA, CI.DOCUMENTO FACTCITA  FROM HISTOCLINICA H INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID)  LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID)  INNER JOIN CITA CI ON (H.CITAID=CI.CITAID)  INNER JOIN SERVICIO S ON (CI.SERVICIOID=S.SERVICIOID)  INNER JOIN PROGRAMA PR ON (CI.PROGRAMAID=PR.PROGRAMAID)  INNER JOIN PROFESIONAL PC ON (CI.PROFID=PC.PROFID)  WHERE H.HISTORIAID=@HISTORIAID";
                    // The parameters are cleared first so only the two named values are bound to
                    // this command.
                    FBData.SelectParameters.Clear();
                    FBData.SelectParameters.Add("USUAHOSID", vIdPaciente);
                    FBData.SelectParameters.Add("HISTORIAID", VHistoriaid);

                    // The form labels are bound and checked only on the first request; postbacks
                    // reuse what the controls already hold.
                    if (!IsPostBack)
                    {
                        try
                        {
                            // If the bind fails, the error detail is stored in session and the
                            // user is redirected to the login route.
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception Ex)
                        {
                            HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetConexionStringMySQL(), Ex.ToString());
                            Response.Redirect(Application["RutaDefaultLogin"].ToString()); 
                        }

                        

                        DataTable dtHC;
                        // The same SQL is run again through the helper to get a DataTable whose
                        // raw columns drive the checks below.
                        dtHC = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand, new FbParameter("USUAHOSID", vIdPaciente), new FbParameter("HISTORIAID", VHistoriaid));

                        for (int i = 0; i < dtHC.Rows.Count; i++)
                        {
                            // PermiteEditarHC decides from FECHA and IMPRESO whether the record
                            // may still be edited. With more than one row, the last row's result
                            // wins.
                            BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(dtHC.Rows[i]["FECHA"].ToString(), dtHC.Rows[i]["IMPRESO"].ToString());

                            // An empty CONTRATO means the left join found no contract. The label
                            // then falls back to the current contract's description, else to the
                            // name of the first current contract, else to blank.
                            if (dtHC.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string sContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (sContaid != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(sContaid);
                                }
                                else
                                {
                                    string sContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (sContrato != "")
                                    {
                                        lbContrato.Text = sContrato;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }

                            // If the record has no CIUDAD, the patient's municipality name is
                            // shown instead; a patient without a municipality leaves the city
                            // blank.
                            if (dtHC.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string sMuni = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                                if (sMuni != "")
                                {
                                    ciudad.Text = sMuni;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }

                            // A non-empty FECANULADO means the consent was annulled; the banner
                            // then shows that date and stays hidden otherwise.
                            if (dtHC.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "CONSENTIMIENTO ANULADO: " + dtHC.Rows[i]["FECANULADO"].ToString();
                            }

                        }
                    }
                    #endregion
                }
                else
                {




                    #region  llenar datos de nuevo
                    // In the new-record branch, a contaid from the query string wins. Otherwise
                    // the contract comes from the same fallback chain used for existing records.
                    if (vContaid != null && vContaid != "")
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    else
                    {

                        string sContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (sContaid != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(sContaid);
                        }
                        else
                        {
                            string sContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (sContrato != "")
                            {
                                lbContrato.Text = sContrato;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }

                    }

                    string vDiag = "", vDiagCompleto="";

                    // Takes the patient's highest HISTORIAID and uses the first non-null DIAGID,
                    // checked in this order: HCINIEVOLUCION, HCARTERIOGRAFIA, HCIMPFILTROVENACAVA,
                    // HCIMPLANTEMARCAPASO, then the header. For example, with no evolution row and
                    // an arteriography DIAGID of 57, 57 is chosen.
                    vDiag = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H  LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID  LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID  LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID  LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID  WHERE H.USUAHOSID=@USUAHOSID ORDER BY H.HISTORIAID DESC ", new FbParameter("USUAHOSID", vIdPaciente));

                    if (vDiag != "")
                    {
                        // The value is spliced in as a literal column named DIAGID: "57" becomes "
                        // , 57 DIAGID ". When it is empty, the query has no DIAGID column at all.
                        vDiagCompleto = " , "+ vDiag +" DIAGID ";
                    }


                    anulada.ClientVisible = false;
                    // NomPuestoAtencion must be in session. sedatencion and lbContrato are filled
                    // before the query is built because their text is embedded in it as the
                    // SEDEATENCION and CONTRATO columns.
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // Age is computed against today. In the same year it gives days or months. One
                    // year apart it gives 1 Año, 11 Meses, or 12-(birth month-current month)
                    // Meses, less one if the day is not yet reached. Otherwise it gives the year
                    // difference, less one if the birthday is still ahead. Example: birth month 11
                    // day 20, today month 3 day 10 of the next year gives 12-(11-3)-1 = 3 Meses.
                    // RESPONSABLE is PADRE when non-empty, else MADRE, with PARENT1 or PARENT2 as
                    // the kinship. The appointment subquery is inner-joined, so an unmatched
                    // CITAID yields no row.
                    FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '" + lbContrato.Text + "' CONTRATO, '" + sedatencion.Text + "' SEDEATENCION " + vDiagCompleto + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  , ' CONSENTIMIENTO INFORMADO ' TITULOPLANTILLA, X.*  FROM USUAHOSP U  LEFT JOIN MUNICIPIO M ON (M.MUNID=U.MUNID)  INNER JOIN ( SELECT CAST(@USUAHOSID AS INTEGER) USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM C.FECHA)) = 1, '0'||EXTRACT(DAY FROM C.FECHA),EXTRACT(DAY FROM C.FECHA))||'/'||  iif(CHAR_LENGTH(EXTRACT(MONTH FROM C.FECHA)) = 1, '0'||EXTRACT(MONTH FROM C.FECHA),EXTRACT(MONTH FROM C.FECHA))||'/'||EXTRACT(YEAR FROM C.FECHA) FECCITA  , C.HORAINI HORAICITA, C.HORAFIN HORAFCITA, PC.NOMBRE||' '||PC.APELLIDOS PROFCITA, S.DESCRIPCION SERVCITA, P.DESCRIPCION PROGCITA, C.DOCUMENTO FACTCITA  FROM CITA C INNER JOIN SERVICIO S ON (C.SERVICIOID=S.SERVICIOID )  INNER JOIN PROGRAMA P ON (C.PROGRAMAID=P.PROGRAMAID)  INNER JOIN PROFESIONAL PC ON (C.PROFID=PC.PROFID)  WHERE C.CITAID=" + vcitaid + " ) X ON X.USUAHOSID=U.USUAHOSID  WHERE U.USUAHOSID=@USUAHOSID";
                    FBData.SelectParameters.Clear();
                    FBData.SelectParameters.Add("USUAHOSID", vIdPaciente);
                    if (!IsPostBack)
                    {
                        GVHistoclinica.DataBind();

                        // vContaid is resolved here so the entity lookup has a contract: first the
                        // current contract id, otherwise the first current contract's id, which
                        // may still be empty.
                        if (vContaid == null || vContaid == "")
                        {
                            string sContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                            if (sContaid != "")
                            {
                                vContaid = sContaid;
                            }
                            else
                            {
                                vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                            }
                        }
                        

                        // The entity comes from the resolved contract. If that gives nothing, the
                        // patient's own ENTIDAD name is used.
                        string sEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                        if (sEntidad != "")
                        {
                            entidad.Text = sEntidad;
                        }
                        else
                        {
                            entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=@USUAHOSID", new FbParameter("USUAHOSID", vIdPaciente));
                        }
                        
                        // This value only fills the display label; CrudCommandMaster sets vfecha
                        // again when saving.
                        vfecha = DateTime.Now;
                        fecatencion.Text = vfecha.ToString("F");
                        // The professional id is read from a per-user variable keyed by UserId.
                        // The label joins that professional's nombre and apellidos.
                        vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                        Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre") + " " + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "apellidos");
                        // Cached responsible-party values replace the bound ones only when they
                        // are non-empty.
                        if (acompanante != "")
                            Lbacompanante.Text = acompanante;
                        if (Telacompanante != "")
                            lbTelacompanante.Text = Telacompanante;
                        if (Parentesco != "")
                            lbParentesco.Text = Parentesco; 

                        // The contract label is resolved again now that vContaid may have been
                        // filled above, so it names the same contract used for the entity.
                        if (vContaid != null && vContaid != "")
                            lbContrato.Text = Global_asax.DescripContrato(vContaid);
                        else
                        {

                            string sContaid = Global_asax.getIDContratoVigente(vIdPaciente);
                            if (sContaid != "")
                            {
                                lbContrato.Text = Global_asax.DescripContrato(sContaid);
                            }
                            else
                            {
                                string sContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                if (sContrato != "")
                                {
                                    lbContrato.Text = sContrato;
                                }
                                else
                                {
                                    lbContrato.Text = "";
                                }
                            }
                        }
                        
                        // In new-record mode only insert is offered; update and print need a saved
                        // HISTORIAID.
                        BTActualizar.Visible = false;
                        BtInsertar.Visible = true;
                        BtImprimir.Visible = false;
                        IdPlantilla.Visible = true;
                    }
                    #endregion
                    // This mapping runs on every request in the new-record branch, including
                    // postbacks, so vdma is ready when BtInsertar_Click runs after Page_Load.
                    vtipedad = tipoedad.Text.Trim();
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

        protected void IdPlantilla_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            string vsql = "", vinserteosbservaciones = "";

            string usuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Saving is allowed when the upper-cased user name has the 'PS2' code in deusuarios,
            // or when the user is ADMIN. Single quotes in the name are doubled before it is
            // embedded.
            bool PermSave = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true : usuario == "ADMIN" ? true : false);

            if (PermSave)
            {
                // The connection and transaction are opened here and released in finally, whether
                // the insert commits or rolls back.
                FbConnection Fconn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                Fconn.Open();
                FbTransaction Transaccion = Fconn.BeginTransaction();

                try
                {
                    // Each @ name must match a parameter added by CrudCommandMaster.
                    vsql = @"INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,TITULOPLANTILLA,PLANILLAID,PROFADIC,FECHAPS,DIAGID,CITAID)VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@TITULOPLANTILLA,@PLANILLAID,@PROFADIC,@FECHAPS,@PEDIAGID,@PECITAID)";

                    using (FbCommand Fcomand = new FbCommand())
                    {
                        Fcomand.Connection = Fconn;
                        Fcomand.Transaction = Transaccion;
                        // CrudCommandMaster clears and refills the parameters and sets vfecha and
                        // vhora, so it runs before the insert and before the lookup below.
                        CrudCommandMaster(Fcomand);
                        Fcomand.CommandText = vsql;
                        Fcomand.ExecuteNonQuery();

                        // The new id is found on the same command, so @PEUSUAHOSID is still bound.
                        // The row is matched by patient, the date as MM/dd/yyyy and the minute as
                        // HH:mm; max(historiaid) picks the latest if several share that minute.
                        vinserteosbservaciones = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=@PEUSUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";

                        Fcomand.CommandText = vinserteosbservaciones;
                        FbDataReader drHC = Fcomand.ExecuteReader();
                        if (drHC.HasRows)
                        {
                            if (drHC.Read())
                                VHistoriaid = drHC["histoid"].ToString();
                        }
                    }

                    // After commit, a signature is generated for the new id and an audit entry
                    // names the title, patient and document number.
                    Transaccion.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);

                }
                catch (Exception ex)
                {
                    // On failure the insert is rolled back, the detail is kept in ErrorTNSBD and
                    // an alert is shown. The return skips the redirect, so the page stays in
                    // new-record mode.
                    Transaccion.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    Transaccion.Dispose();
                    Fconn.Close();
                    Fconn.Dispose();

                }



                IdPlantilla.Enabled = false;
                BTActualizar.Visible = true;
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;

                // Reloading with "=N" replaced by the new id reopens the page in existing-record
                // mode. For example, histoid=N becomes histoid=845 after an insert that produced
                // 845.
                url = Request.Url.ToString();
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);

            }
            else
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
        }

        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            string usuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Printing uses the same check as saving, but with the 'PS4' code; ADMIN always
            // passes.
            bool PermPrint = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 ? true : usuario == "ADMIN" ? true : false);

            if (PermPrint)
            {
                // When GHCHKFIRMADIGHC is "S", the stored firmadig must verify against the record
                // before printing. Otherwise printing goes ahead unchecked.
                string vfirmadig = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");

                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vfirmadig))
                    {
                        // AsignarImpreso runs before the redirect. IMPRESO is one of the inputs
                        // PermiteEditarHC uses when BTActualizar_Click decides whether editing is
                        // still allowed.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    Global_asax.AsignarImpreso(VHistoriaid);
                    ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);    
                }
            }
            else
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
        }


        /// <summary>
        /// Fills the parameters shared by the insert and the update, clearing any already on the
        /// command. As side effects it sets vfecha, vhora and vprofid. Both callers run it inside
        /// their try block, so a parse failure here rolls the transaction back.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {

            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            // The diagnosis written to DIAGID is the DIAGNOSTICO row whose CODIGO is "00"; the
            // diagnosis found in Page_Load is not used here.
            string diagid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup("00", "DIAGNOSTICO", "CODIGO", "DIAGID");
            // This fixed value is written to TIPOHISTOCLINICAID on insert.
            int tipohc = 132;
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
            // This default is used only when the fecnaci label is empty.
            string vFechaNacxBD = "01/01/1950";

            #region
            // The label is parsed and reformatted as dd/MM/yyyy, then compared with the first 10
            // characters of the stored FECHANAC. When they differ, the stored value is used. For
            // example, "5/3/1980" becomes "05/03/1980", which matches a stored "05/03/1980
            // 12:00:00". Unparsable label text makes Convert.ToDateTime throw.
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                vFechaNacxBD = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string FechaNacxBD = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");

                if (FechaNacxBD.Length > 10)
                {
                    FechaNacxBD = FechaNacxBD.Substring(0, 10);
                }


                if (!vFechaNacxBD.Equals(FechaNacxBD))
                {
                    vFechaNacxBD = FechaNacxBD;
                }
            }


            #endregion

            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date uses the culture's short-date format "d", while the time is stored as
            // HH:mm, the same minute the insert lookup matches on.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vFechaNacxBD);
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
            // A null or empty vContaid both end up as a null PECONTAID.
            if (vContaid != "")
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            else
                Vcomand.Parameters.Add("PECONTAID", null);
            // UserId must be in session here, or ToString throws.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", tipohc);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("HISTOCLINICAID", VHistoriaid);
            // The template's visible text goes to TITULOPLANTILLA and its selected value to
            // PLANILLAID.
            Vcomand.Parameters.Add("TITULOPLANTILLA", IdPlantilla.Text);
            Vcomand.Parameters.Add("PLANILLAID", IdPlantilla.Value);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty date editor stores FECHAPS as null instead of an empty string.
            if (FechaPS.Text.ToString() != "")
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            else
                Vcomand.Parameters.Add("FECHAPS", null);

            Vcomand.Parameters.Add("PEDIAGID", diagid);
            // vcitaid is "" when no IdCita was in session.
            Vcomand.Parameters.Add("PECITAID", vcitaid);
        }

        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string vsql = "";

            string usuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            // Editing uses the same 'PS2' code or ADMIN check as inserting.
            bool PermEdit = (Convert.ToInt32(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + usuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true : usuario == "ADMIN" ? true : false);

            if (PermEdit)
            {
                // This local string hides the vfecha field. FECHA and IMPRESO are read from the
                // database rather than the page, so a print done elsewhere still blocks the edit.
                string vfecha = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA");
                string vimpreso = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO");


                if (Global_asax.ZALTEMEX_PermiteEditarHC(vfecha,vimpreso))
                {
                    FbConnection Fconn = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                    Fconn.Open();
                    FbTransaction Transaccion = Fconn.BeginTransaction();

                    // Only the template, professional and FECHAPS columns change. The other
                    // parameters from CrudCommandMaster are bound but not referenced.
                    vsql = "UPDATE HISTOCLINICA SET TITULOPLANTILLA=@TITULOPLANTILLA, PLANILLAID=@PLANILLAID, PROFADIC=@PROFADIC,FECHAPS=@FECHAPS WHERE HISTORIAID=@histoclinicaid";

                    try
                    {
                        using (FbCommand Fcomand = new FbCommand())
                        {
                            Fcomand.Connection = Fconn;
                            Fcomand.Transaction = Transaccion;
                            
                            //** GUARDA LA DATA EN LA TABLA DE AUDITORIA
                            Fcomand.CommandText = Global_asax.CrearLog(this.VHistoriaid); 
                            Fcomand.ExecuteNonQuery();

                            // CrudCommandMaster clears the parameters, so it must run after the
                            // log statement has executed and before the update is set.
                            CrudCommandMaster(Fcomand);
                            Fcomand.CommandText = vsql;
                            Fcomand.ExecuteNonQuery();
                        }

                        Transaccion.Commit();

                        // The signature is regenerated after commit because the signed fields may
                        // have changed.
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);

                    }
                    catch (Exception ex)
                    {
                        // On failure the update is rolled back and the detail is kept in
                        // ErrorTNSBD. finally still restores the buttons.
                        Transaccion.Rollback();
                        HttpContext.Current.Session["ErrorTNSBD"] = String.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);


                    }
                    finally
                    {
                        Transaccion.Dispose();
                        Fconn.Close();
                        Fconn.Dispose();
                        // Buttons are reset in finally so the page stays in existing-record mode
                        // after success or failure.
                        BTActualizar.Visible = true;
                        BtInsertar.Visible = false;
                        BtImprimir.Visible = true;
                    }
                }
                else
                {
                    // Shown when PermiteEditarHC refuses the edit, for example because the record
                    // was already printed.
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Consentimiento Informado se Encuentra Impreso, No se Puede Editar.') </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario Logueado no Tiene Permiso para Editar Historias Clínicas.')</script>", false);
            }

        }

        /// <summary>
        /// A static page method callable from client script. It looks up the template name by
        /// PLANILLAID and returns a JSON array with a single object whose vnombre member holds that
        /// name.
        /// </summary>
        [WebMethod]
        public static string GetDatosPlantilla(string planillaid)
        {
            List<SelveTo.Configuracion.Plantilla> Lplantilla = new List<SelveTo.Configuracion.Plantilla>();
            Lplantilla.Clear();

            SelveTo.Configuracion.Plantilla Gplantilla = new SelveTo.Configuracion.Plantilla();
            Gplantilla.vnombre = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "NOMPLANTILLA");
            Lplantilla.Add(Gplantilla);

            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(Lplantilla);
        }
    }
}
