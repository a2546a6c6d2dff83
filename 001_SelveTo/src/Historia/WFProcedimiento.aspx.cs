/*
 * Serves an ASP.NET page that shows and records one procedure-type clinical history entry for a
 * patient. It runs in edit mode when the histoid query value is a record id and in new-entry mode
 * when it is "N". Page_PreInit reads the query string and a cached companion list into instance
 * fields and picks the master page. Page_Load then points the Firebird data sources at session
 * values and builds the SELECT that fills the form layout, from the stored entry or from the
 * patient row. The insert and update handlers both call CrudCommandMaster inside a transaction to
 * bind parameters from the form controls, then sign, log and alert, while the print handler gates
 * on a permission query and an optional signature check.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FirebirdSql.Data.FirebirdClient;
using System.Web.Script.Serialization;
using ClassLibraryZALTEMEX;
using SelveTo.Configuracion;  


namespace SelveTo.Historia
{
    public partial class WFProcedimiento : System.Web.UI.Page
    {
        /// <summary>
        /// Patient id from getid, passed through IdNumerico, so once set it holds only a parsed
        /// number or "0"; several SQL texts below splice it in directly.
        /// </summary>
        private string vIdPaciente;
        /// <summary>
        /// Service id from index 4 of the cached list; when non-empty it preselects the main
        /// diagnosis of a new entry through the service's DIAGP column.
        /// </summary>
        private string servicioid = "";
        /// <summary>
        /// Age unit code saved as DMA: "1" for years, "2" for months and "3" for days, set from the
        /// tipoedad label at the end of Page_Load; stays empty if the label holds none of those
        /// words.
        /// </summary>
        private string vdma = "";
        /// <summary>
        /// Starts at the years unit but is overwritten from the tipoedad label before any save
        /// reads vdma.
        /// </summary>
        private string vtipedad = "Años";
        /// <summary>
        /// Professional id read from the per-user variable GHPROFDEF plus the user id;
        /// CrudCommandMaster reads it again because instance fields do not survive from the
        /// first-load request to the save postback.
        /// </summary>
        private string vprofid;
        /// <summary>
        /// Either "N" for a new entry or a numeric history id; after a successful insert it takes
        /// the new id, which is then put into the redirect URL.
        /// </summary>
        private string VHistoriaid;
        /// <summary>
        /// History type from vtipohc, used for route validation on first load and for signing and
        /// verifying the entry.
        /// </summary>
        private string vTipohistoId;
        /// <summary>
        /// Contract id from contaid; on a first new-entry load it may be filled by the
        /// current-contract fallback before the entity lookup.
        /// </summary>
        private string vContaid;
        private string vCitaid;
        private string url;
        private string vmaster;
        /// <summary>
        /// Companion name, phone and relationship stay empty unless the cached list supplies them,
        /// and empty values leave the labels untouched.
        /// </summary>
        private string acompanante = "";
        private string Telacompanante = "";
        private string Parentesco = "";
        private string contrato;
        /// <summary>
        /// Set by CrudCommandMaster to today and to now; BtInsertar_Click reuses both afterwards to
        /// find the inserted row, so they must be set before that lookup runs.
        /// </summary>
        private DateTime vfecha, vhora;

        /// <summary>
        /// Re-renders the value from a long when it parses and returns "0" otherwise; for example "
        /// 42" becomes "42" and "12a" becomes "0". Callers splice the result into SQL as a bare
        /// number.
        /// </summary>
        private static string IdNumerico(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "0";
        }

        /// <summary>
        /// Turns a value into a SQL literal: a parsable long is emitted bare, and anything else is
        /// wrapped in single quotes with inner quotes doubled. For example "17" stays 17 and O'X
        /// becomes 'O''X'.
        /// </summary>
        private static string ValorLiteral(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero) ? numero.ToString() : "'" + valor.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Runs before the master page is fixed, the last point where MasterPageFile may be set.
        /// Because each request gets a new page instance, all query-string state is reloaded here
        /// on every request, postbacks included.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            // The cache key uses the raw getid text, so the entry is found only when it was stored
            // under exactly the same string.
            ArrayList lista = (ArrayList)Cache["Responsable" + Request.QueryString["getid"]];

            // Index 3 is not read, and index 5 is, so a non-empty list must hold at least six
            // entries.
            if (lista != null && lista.Count > 0)
            {
                acompanante = (string)lista[0];
                Telacompanante = (string)lista[1];
                Parentesco = (string)lista[2];
                servicioid = (string)lista[4];
                contrato = (string)lista[5];
            }

            TNSBD.ZALTEMEX_FijarTema();

            // Without a master value none of the ids below are set, and Page_Load then skips the
            // form queries because vmaster stays null.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // master=1 picks Edita.Master and any other value picks Main.Master; Page_Load
                // casts this.Master to the matching type on postback.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Edita.Master"; 
                }
                else
                {
                    this.MasterPageFile = "~/Main.Master"; 
                }

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // "N" marks a new entry and is kept as is; any other value is forced numeric, so a
                // non-numeric id becomes "0".
                if (VHistoriaid != null && VHistoriaid != "N")
                {
                    VHistoriaid = IdNumerico(VHistoriaid);
                }

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = IdNumerico(Request.QueryString["getid"]);
                }

                // An empty contaid or citaid is treated as absent, leaving the field null.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }

                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    vCitaid  = Request.QueryString["citaid"];
                }
            }

        }
        /// <summary>
        /// The first request checks the session and route access, while postbacks push the ids into
        /// the master page. Data-source wiring and the form query are rebuilt on every request,
        /// since none of this state survives the previous one.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                TNSBD.validaingresoxruta( vIdPaciente, vTipohistoId);
            }
            else
            {
                if (vmaster != "1")
                {
                    // This cast matches the master chosen in Page_PreInit: Main.Master unless
                    // master=1.
                    MainMaster mm = (MainMaster)this.Master;
                    mm.IDusuario = vIdPaciente;
                    mm.Contratoid = vContaid;
                    mm.IDCita = vCitaid;
                }
                else
                {
                    Edita ee = (Edita)this.Master;
                    ee.IDusuario = vIdPaciente;
                    ee.Contratoid = vContaid;
                    ee.IDCita = vCitaid;
                }

            }

            // Session["TNSBD_Conexion"] must exist; calling ToString on a missing entry throws
            // before any data work.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";


            // Connects to the configuration database named by session values, with credentials
            // also read from session, and lists companies as CODIGO and SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";

            // vmaster is null only when PreInit saw no master value; then neither mode runs and
            // the form stays unbound.
            if (vmaster != null)
            {
                if (VHistoriaid != "N")
                {
                    BTActualizar.Visible = true;
                    BtInsertar.Visible = false;
                    BtImprimir.Visible = true;

                    // Edit-mode query. FECHA is built as dd/mm/yyyy followed by HORA, and
                    // FECANULADO as dd/mm/yyyy, padding a single-digit day or month with 0, so day
                    // 5 and month 3 give 05/03/ followed by the year. The fall-risk column maps a
                    // null or 0 score to no risk, 1 to low, 2 to 4 to medium and anything above 4
                    // to high.
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,C.NUMERO||' '||C.DESCRIP CONTRATO,  H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,H.PESO,H.TALLA,H.IMC,H.FRECCARDIACA,H.FRECRESP,H.TEMPERATURA,H.TENSIONART,H.MOTIVOCONSULTA,H.TITULOPLANTILLA,H.DIAGID,H.DIAGID1,H.DIAGID2,H.DIAGID3,H.PROFADIC,H.FECHAPS , (SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO  from histoclinica H INNER JOIN PROFESIONAL P ON(H.PROFID=P.PROFID) LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID)  where H.HISTORIAID=" + VHistoriaid;

                    if (!IsPostBack)
                    { 
                        try
                        {
                            // A failed bind stores the error text in session and redirects to the
                            // login path; Response.Redirect ends the request, so the code below
                            // does not run.
                            GVHistoclinica.DataBind();
                        }
                        catch (Exception ex)
                        {
                            System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex.ToString());
                            Response.Redirect(Application["RutaDefaultLogin"].ToString());
                        }


                        // Runs the same SELECT again to read raw column values. Each row sets the
                        // controls in turn, so the last row wins if several come back.
                        DataTable dT = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);

                        for (int i = 0; i < dT.Rows.Count; i++)
                        {
                            Formato.Html = dT.Rows[i]["MOTIVOCONSULTA"].ToString();

                            // Editability comes from Global_asax using the formatted date-time
                            // text and the IMPRESO flag, and it overrides the visibility set just
                            // above.
                            if (Global_asax.ZALTEMEX_PermiteEditarHC(dT.Rows[i]["FECHA"].ToString(), dT.Rows[i]["IMPRESO"].ToString()) == true)
                            {
                                BTActualizar.Visible = true;
                            }
                            else
                            {
                                BTActualizar.Visible = false;
                            }

                            // Contract fallback when the entry has no linked contract: the
                            // patient's current contract description, then the first current
                            // contract's name, then an empty label.
                            if (dT.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string valorcontratoactivo = Global_asax.getIDContratoVigente(vIdPaciente);
                                // Verifica si Tiene Contratos Vigentes
                                if (valorcontratoactivo != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(valorcontratoactivo);
                                }
                                else
                                {
                                    string valorprimercontratoactivo = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (valorprimercontratoactivo != "")
                                    {
                                        lbContrato.Text = valorprimercontratoactivo;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }
                                }
                            }

                            // An empty stored city is filled from the patient's municipality name;
                            // a missing match leaves the label empty.
                            if (dT.Rows[i]["CIUDAD"].ToString() =="")
                            {
                                string ciudadpaciente = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (ciudadpaciente !="")
                                {
                                    ciudad.Text = ciudadpaciente;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }
                            }  

                            // A non-empty FECANULADO shows the annulled banner with that date;
                            // otherwise the banner is hidden on the client.
                            if (dT.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;  
                            }
                            else
                            {
                                anulada.ClientVisible = true;                                
                                anulada.Text = "HISTORIA ANULADA: " + dT.Rows[i]["FECANULADO"].ToString() ;
                            } 


                        }
                        // The template picker is hidden for stored entries and shown only for new
                        // ones.
                        IdPlantilla.Visible = false;
                    }
                }
                else
                {
                    // New-entry mode: the contract label is set first, from contaid when given,
                    // otherwise through the same current-contract fallback used in edit mode.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string valorcontratoactivo = Global_asax.getIDContratoVigente(vIdPaciente);
                        // Verifica si Tiene Contratos Vigentes
                        if (valorcontratoactivo != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(valorcontratoactivo);
                        }
                        else
                        {
                            string valorprimercontratoactivo = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (valorprimercontratoactivo != "")
                            {
                                lbContrato.Text = valorprimercontratoactivo;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }
                        }
                    }
                    string vimprimediag;
                    string vdiagid1NEW;
                    vimprimediag = "";
                    vdiagid1NEW = "";                    
                    // Takes the patient's most recent history by HISTORIAID. It returns the first
                    // non-null DIAGID in the order HCINIEVOLUCION, HCARTERIOGRAFIA,
                    // HCIMPFILTROVENACAVA, HCIMPLANTEMARCAPASO, then HISTOCLINICA itself.
                    vimprimediag = TNSBD.ZALTEMEX_QValor(@"SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID  FROM HISTOCLINICA H  
LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID  
LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID  
LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID  
LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID  
WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");
                    // A found value becomes an extra literal DIAGID column, so X1 yields " , 'X1'
                    // DIAGID ". When nothing is found, no DIAGID column is selected.
                    if (vimprimediag !="")
                    {
                        vdiagid1NEW = " , " + ValorLiteral(vimprimediag) + " DIAGID ";
                    }
                                        

                    anulada.ClientVisible = false;
                    // Builds the header from the patient row and from today's date. Same year and
                    // month gives days; same year and a later month gives months, one fewer if the
                    // birth day is not reached; a one-year gap gives 1 Año or a month count;
                    // otherwise whole years, one fewer before the birthday. For a birth on the
                    // 20th two months ago this year and today the 10th: 10 < 20, 2-1=1 > 0, so 1
                    // Meses. The contract and site labels are captured as they stand here.
                    FBData.SelectCommand = @" SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + vdiagid1NEW + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',   IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',   IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  FROM USUAHOSP U  left join municipio m on(m.munid=u.munid)  WHERE U.USUAHOSID='" + vIdPaciente + "'";

                    if (!IsPostBack)
                    {                        
                        // Binding runs only on the first request; postbacks keep the control
                        // values posted from the page.
                        GVHistoclinica.DataBind();

                        // New entries open the editor with the fixed text "NO APLICA", which is
                        // saved as MOTIVOCONSULTA unless edited.
                        Formato.Html = "NO APLICA";

                        // Without a given contract, vContaid takes the current contract id or else
                        // the first current contract id, and this id then drives the entity
                        // lookup.
                        if (vContaid == null || vContaid == "")
                        {
                            string valorcontratoactivo = Global_asax.getIDContratoVigente(vIdPaciente);
                            // Verifica si Tiene Contratos Vigentes
                            if (valorcontratoactivo != "")
                            {
                                vContaid = valorcontratoactivo;
                            }
                            else
                            {
                                vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                            }
                        }

                        // The entity comes from the patient and contract pair; if that is empty,
                        // the patient's own ENTID entity name is used.
                        string valornombreentidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                        if (valornombreentidad != "")
                        {
                            entidad.Text = valornombreentidad;
                        }
                        else
                        {
                            entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);
                        }

                        // Shows the current moment in the full date and time pattern; the saved
                        // FECHA and HORA are taken again at save time in CrudCommandMaster.
                        vfecha = System.DateTime.Now;
                        fecatencion.Text = vfecha.ToString("F"); 

                        //Consulta Profesional
                        vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                        Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                        // Session["NomPuestoAtencion"] must be present, or ToString throws.
                        sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                        if (acompanante != "")
                        {
                            Lbacompanante.Text = acompanante;
                        }

                        if (Telacompanante != "")
                        {
                            lbTelacompanante.Text = Telacompanante;
                        }
                        if (Parentesco != "")
                        {
                            lbParentesco.Text = Parentesco;
                        }

                        // Sets the contract label again, now using the vContaid filled above when
                        // it was empty.
                        if (vContaid != null && vContaid != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(vContaid);
                        }
                        else
                        {
                            string valorcontratoactivo = Global_asax.getIDContratoVigente(vIdPaciente);
                            // Verifica si Tiene Contratos Vigentes
                            if (valorcontratoactivo != "")
                            {
                                lbContrato.Text = Global_asax.DescripContrato(valorcontratoactivo);
                            }
                            else
                            {
                                string valorprimercontratoactivo = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                if (valorprimercontratoactivo != "")
                                {
                                    lbContrato.Text = valorprimercontratoactivo;
                                }
                                else
                                {
                                    lbContrato.Text = "";
                                }
                            }
                        }

                        // A new entry can only be inserted: update and print stay hidden until the
                        // insert redirect reopens the page in edit mode.
                        BTActualizar.Visible = false;
                        BtInsertar.Visible = true;
                        BtImprimir.Visible = false;
                        IdPlantilla.Visible = true;
                        
                        // Preselects the main diagnosis from the service's DIAGP value when the
                        // cached list gave a service id.
                        if(servicioid !=null && servicioid !="" )
                        {
                            Diagnostico.Value = TNSBD.ZALTEMEX_Lockup(servicioid, "SERVICIO", "SERVICIOID", "DIAGP");
                        }                        
                    }

                    // Runs on every new-entry request, postbacks included, so vdma is ready for
                    // CrudCommandMaster on save; the singular Año, which the age query gives for
                    // exactly one year, maps to the same code as Años.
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
        /// <summary>
        /// The insert is allowed when the upper-cased user name holds the PS2 code in deusuarios,
        /// or is ADMIN.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            string vs = "";
            string vc = "";
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";

            int vcnt = 0;

            // A count above zero, or the ADMIN user, gives 1; the text from ZALTEMEX_QValor must
            // parse as an integer or Convert.ToInt32 throws.
            vcnt = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ||  (vusuario == "ADMIN") ? 1 : 0;

            if (vcnt != 0)
            {
                // The connection and transaction are opened here and released in finally on every
                // path, including the early return after a rollback.
                FbConnection fbcn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                fbcn.Open();
                FbTransaction ft = fbcn.BeginTransaction();
                try
                {
                    vs = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RIPCID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,MOTIVOCONSULTA,diagid,diagid1,diagid2,diagid3,TALLA,PESO,TEMPERATURA,FRECCARDIACA,FRECRESP,imc,TENSIONART,TITULOPLANTILLA,PROFADIC,FECHAPS)" +
            "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@PERIPCID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@MOTIVOCONSULTA,@diagid,@diagid1,@diagid2,@diagid3,@TALLA,@PESO,@TEMPERATURA,@FRECCARDIACA,@FRECRESP,@imc,@TENSIONART,@TITULOPLANTILLA,@PROFADIC,@FECHAPS)";

                    using (FbCommand cmd = new FbCommand())
                    {
                        cmd.Connection = fbcn;
                        cmd.Transaction = ft;
                        // Binds all parameters before the INSERT text is set; it also stamps
                        // vfecha and vhora, which the lookup below depends on.
                        CrudCommandMaster(cmd);
                        cmd.CommandText = vs;
                        cmd.ExecuteNonQuery();

                        // Finds the new id as the highest HISTORIAID for this patient at the same
                        // date and minute. The date is written as MM/dd/yyyy here, while the
                        // insert bound the culture's short date, so both must resolve to the same
                        // day for a row to be found. Two saves in the same minute return the later
                        // id.
                        vc = @"SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where  usuahosid=" + vIdPaciente + @" and fecha='" + vfecha.ToString("MM/dd/yyyy") + @"' and hora='" + vhora.ToString("HH:mm") + @"'  group by 2,3";

                        cmd.CommandText = vc;
                        FbDataReader fdrp = cmd.ExecuteReader();

                        if (fdrp.HasRows)
                        {
                            if (fdrp.Read())
                            {
                                VHistoriaid = fdrp["histoid"].ToString();
                            }
                        }

                    }
                    // Signing, logging and the success alert run only after the commit succeeds.
                    ft.Commit();
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId); 
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);
                }
                catch (Exception ex)
                {
                    // On failure the details go to Session["ErrorTNSBD"] and the user sees a
                    // generic alert. The return skips the switch to edit mode and the redirect,
                    // while finally still closes the connection.
                    ft.Rollback();
                     System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["ConfigRutaBD"], ex.ToString());
                     ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    ft.Dispose();
                    fbcn.Close();
                    fbcn.Dispose();
                }

                // After a successful insert the template group is hidden and the buttons switch to
                // edit mode before the redirect.
                GVHistoclinica.FindItemOrGroupByName("plantillas").Visible = false;
                BTActualizar.Visible = true;
                BtInsertar.Visible = false;
                BtImprimir.Visible = true;

                url = Request.Url.ToString();
                // Swaps the N marker for the new id, so ...histoid=N&master=1 becomes
                // ...histoid=57&master=1 and the page reopens in edit mode.
                url = url.Replace("=N", "=" + VHistoriaid);
                Response.Redirect(url);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false);
            }
        }        
        /// <summary>
        /// Requires the PS4 code or ADMIN. When the GHCHKFIRMADIGHC variable is "S", the stored
        /// firmadig must verify against the history id and type; otherwise printing goes ahead
        /// directly. Both paths mark the entry printed before redirecting, and IMPRESO is one of
        /// the inputs to ZALTEMEX_PermiteEditarHC.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";

            int vcnt = 0;

            vcnt = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 || (vusuario == "ADMIN") ? 1 : 0;

            if (vcnt != 0)
            {
                string vfirmadig = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");

                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC( VHistoriaid,vTipohistoId, vfirmadig) == true)
                    {
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        // Hands the history, master, patient and contract ids to the report page.
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);

                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else {
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);

                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false);
            }
        }
        /// <summary>
        /// Shared by insert and update: it clears and refills every parameter from the form
        /// controls, so any earlier command text on the same command must already have run. It also
        /// sets vfecha, vhora and vprofid as side effects, which insert relies on afterwards.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {

            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;

            string vfirmadig = null;
            // This local hides the field of the same name, so the bound history type is always 120
            // whatever vtipohc held.
            int vTipohistoId = 120;
                        
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // Used as the birth date when the fecnaci label is empty.
            string vf = "01/01/1950";

            // Re-formats the label date as dd/MM/yyyy and compares it with the stored FECHANAC cut
            // to 10 characters. A stored "15/03/1980 0:00:00" becomes "15/03/1980" and matches,
            // while any mismatch makes the stored text win.
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                vf = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");

                string vfeNAC = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");

                if (vfeNAC.Length > 10)
                {
                    vfeNAC = vfeNAC.Substring(0, 10);
                }

                if (!vf.Equals(vfeNAC))
                {
                    vf = vfeNAC;
                }
            }

            // Clearing matters for update, where the same command first ran the CrearLog
            // statement.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date uses the culture's short pattern and the time is cut to minutes, matching
            // the HH:mm lookup in BtInsertar_Click.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", vf);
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
            // A non-empty contract id is passed through; an empty string or null binds a null
            // value.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            // vfirmadig is null here, so PERIPCID is always written as null.
            Vcomand.Parameters.Add("PERIPCID", vfirmadig);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
            Vcomand.Parameters.Add("MOTIVOCONSULTA", Formato.Html.ToString());
            Vcomand.Parameters.Add("diagid", Diagnostico.Value);
            Vcomand.Parameters.Add("diagid1", Diagnostico1.Value);
            Vcomand.Parameters.Add("diagid2", Diagnostico2.Value);
            Vcomand.Parameters.Add("diagid3", Diagnostico3.Value);
            Vcomand.Parameters.Add("TALLA", talla.Text);
            Vcomand.Parameters.Add("PESO", peso.Text);
            Vcomand.Parameters.Add("TEMPERATURA", temperatura.Text);
            Vcomand.Parameters.Add("FRECCARDIACA", frecardiaca.Text);
            Vcomand.Parameters.Add("FRECRESP", frecrespiratoria.Text);
            Vcomand.Parameters.Add("imc", indmascorporal.Value);
            Vcomand.Parameters.Add("TENSIONART", presarsistolica.Text);
            // This name is not in the INSERT text; the UPDATE in BTActualizar_Click uses it in its
            // WHERE clause.
            Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);
            Vcomand.Parameters.Add("TITULOPLANTILLA", IdPlantilla.Text);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
            // An empty date picker binds null instead of an empty string.
            if (FechaPS.Text.ToString() != "")
            {
                Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString());
            }
            else
            {
                Vcomand.Parameters.Add("FECHAPS", null);
            }
        }
        /// <summary>
        /// Runs the same PS2 check as the insert, then asks ZALTEMEX_PermiteEditarHC using FECHA
        /// and IMPRESO read fresh from the database rather than from the form.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            string vs = "";
            string vusuario = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";

            int vcnt = 0;

            vcnt = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vusuario.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 || (vusuario == "ADMIN") ? 1 : 0;

            if (vcnt != 0)
            {
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"))== true)
                {
                    FbConnection fbcn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                    fbcn.Open();
                    FbTransaction ft = fbcn.BeginTransaction();
                    vs = "UPDATE HISTOCLINICA SET MOTIVOCONSULTA=@MOTIVOCONSULTA,diagid=@diagid,diagid1=@diagid1,diagid2=@diagid2,diagid3=@diagid3,TALLA=@TALLA,PESO=@PESO,TEMPERATURA=@TEMPERATURA,FRECCARDIACA=@FRECCARDIACA,FRECRESP=@FRECRESP,imc=@IMC,TENSIONART=@TENSIONART,PROFADIC=@PROFADIC,FECHAPS=@FECHAPS WHERE HISTORIAID=@histoclinicaid";

                    try
                    {
                        using (FbCommand cmd = new FbCommand())
                        {
                            cmd.Connection = fbcn;
                            cmd.Transaction = ft;
                            // The SQL returned by CrearLog runs first in the same transaction, so
                            // a failed update rolls it back too.
                            cmd.CommandText = Global_asax.CrearLog(VHistoriaid);
                            cmd.ExecuteNonQuery();

                            // Parameters are bound after the log statement; the UPDATE changes
                            // only the clinical fields and the extra professional and date.
                            CrudCommandMaster(cmd);
                            cmd.CommandText = vs;
                            cmd.ExecuteNonQuery();
                        }
                        ft.Commit();
                        Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);
                        TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    }
                    catch (Exception ex)
                    {
                        ft.Rollback();
                        System.Web.HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["ConfigRutaBD"], ex.ToString());
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                        return;
                    }
                    finally
                    {
                        ft.Dispose();
                        fbcn.Close();
                        fbcn.Dispose();

                        // These lines sit in finally, so the buttons switch to edit mode even
                        // after a failed update.
                        BTActualizar.Visible = true;
                        BtInsertar.Visible = false;
                        BtImprimir.Visible = true;
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);

                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false);
            }
        }

        /// <summary>
        /// Page method callable from client script. It returns a JSON array with one object holding
        /// vnombre, vgrupo and vlayout, each read from PLANTILLASPORTAL by PLANILLAID. An unknown
        /// id still yields one object, filled with whatever ZALTEMEX_Lockup returns.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string GetDatosPlantilla(string planillaid)
        {
            List<Plantilla> plant = new List<Plantilla>();

            plant.Clear();

            Plantilla pla = new Plantilla();

            pla.vnombre = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "NOMPLANTILLA");
            pla.vgrupo = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "GRUPOPLANTILLA");
            pla.vlayout = TNSBD.ZALTEMEX_Lockup(planillaid, "PLANTILLASPORTAL", "PLANILLAID", "LAYOUT");
                        
            plant.Add(pla);

            return new JavaScriptSerializer().Serialize(plant);

        }




    }
}
