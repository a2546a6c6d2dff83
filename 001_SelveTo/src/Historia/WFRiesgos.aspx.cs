/*
 * Runs a fall-risk assessment form that is tied to one clinical history record. Page_PreInit reads
 * the query string into fields: the master page choice, the history type, the history id (or "N"
 * for a new record), the patient, the contract and the appointment. Page_Load then either loads
 * the stored HISTOCLINICA row joined to HCRIESGOS, or prefills a new form from the patient's
 * USUAHOSP row. BtnGuardar_Click inserts the header and detail rows, and BtnUpdate_Click audits
 * and then updates them, each inside one Firebird transaction. Both fill their parameters through
 * CrudCommandMaster and CrudCommandDetalle, and the latter also computes the score that is copied
 * to the patient. Fields are rebuilt on every request, so each button handler relies on PreInit
 * and Load having run first for the same postback.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Globalization;
using System.Web.Security;

namespace SelveTo.Historia
{
    public partial class WFRiesgos : System.Web.UI.Page
    {
        #region Variables
        /// <summary>
        /// Patient id from "getid". It is checked by ValidarIdNumerico and then used both as a
        /// parameter value and pasted straight into SQL text.
        /// </summary>
        string vIdPaciente;
        string vprofid;
        /// <summary>
        /// Holds "N" while the record is new, otherwise the numeric HISTORIAID. BtnGuardar_Click
        /// overwrites it with the id it reads back after the insert.
        /// </summary>
        string VHistoriaid;
        /// <summary>
        /// History type id from "vtipohc". It is used unchecked for the title lookup, the insert
        /// and the digital signature calls.
        /// </summary>
        string vTipohistoId;
        /// <summary>
        /// Contract and appointment ids come from the query string when they are non-empty. For new
        /// records, Page_Load may fill vContaid from the patient's current contracts.
        /// </summary>
        string vContaid, vCitaid, url;
        /// <summary>
        /// vmaster "1" selects the Edita master and any other value selects Main. vdma receives the
        /// DMA age-unit code derived from the tipoedad label: Años gives 1, Meses gives 2, Dias
        /// gives 3.
        /// </summary>
        string vmaster, vdma = "";
        string vtipedad = "Años";
        /// <summary>
        /// Page_Load sets vfecha for display on new records. CrudCommandMaster then resets vfecha
        /// to today and vhora to now, and the insert's read-back query matches on both.
        /// </summary>
        DateTime vfecha, vhora;
        /// <summary>
        /// RIPCONSUL id found in Page_Load for new records and sent as PERIPCID. It stays null when
        /// no matching consultation exists.
        /// </summary>
        string Vripid;
        /// <summary>
        /// Score computed by CrudCommandDetalle. The save and update handlers write it to
        /// USUAHOSP.RESCAIDAJHDOWN.
        /// </summary>
        int vresultado;
        #endregion

        /// <summary>
        /// The master page is chosen here because ASP.NET only accepts a MasterPageFile change
        /// during PreInit or earlier.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {

            TNSBD.ZALTEMEX_FijarTema();
            // Every query-string value is read only when "master" is present. Without it, all the
            // id fields stay null and the markup's own master page applies.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                if (vmaster == "1")
                {
                    MasterPageFile = "~/Edita.Master";

                }
                else
                {
                    MasterPageFile = "~/Main.Master";
                }

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // "N" marks a new record and skips the numeric check. Any other value is
                // validated, and a non-numeric id ends the request with HTTP 400.
                if (VHistoriaid != "N")
                {
                    VHistoriaid = ValidarIdNumerico(VHistoriaid);
                }

                if (Request.QueryString["getid"] != null)
                {
                    vIdPaciente = ValidarIdNumerico(Request.QueryString["getid"]);
                }

                // contaid and citaid are copied as given, with no numeric check, and are then
                // passed on to the master page and the contract lookups.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    vContaid = Request.QueryString["contaid"];
                }

                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                {
                    vCitaid = Request.QueryString["citaid"];
                }

            } // End if(Request.QueryString["master"]

            // Runs only on the first request: it checks the session, sets the title and calls
            // TNSBD.validaingresoxruta with the patient and history type.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Riesgos Caídas de J.H. Downton";

                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // The session values read here must exist. Calling ToString on a missing session entry
            // throws before any data is loaded.
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataMaster.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataMaster.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // This connection string is assembled from the server, database path and password
            // stored in the session. The data source lists EMPRESAS codes with NOMBRE aliased as
            // SEDEATENCION.
            FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";initial catalog=" + Session["ConfigRutaBD"].ToString() + ";user id=SYSDBA;password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; pooling='true'";
            FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas2.SelectCommand = "SELECT CODIGO, NOMBRE SEDEATENCION FROM EMPRESAS";


            // The cast mirrors the choice made in PreInit: "1" means Edita, and anything else,
            // including null, is cast to MainMaster. A master page of another type would make the
            // cast throw.
            if (vmaster != "1")
            {
                MainMaster NavigationMenu = (MainMaster)this.Master;
                NavigationMenu.IDusuario = vIdPaciente;
                NavigationMenu.Contratoid = vContaid;
                NavigationMenu.IDCita = vCitaid;
            }
            else
            {
                Edita NavigationMenu = (Edita)this.Master;
                NavigationMenu.IDusuario = vIdPaciente;
                NavigationMenu.Contratoid = vContaid;
                NavigationMenu.IDCita = vCitaid;


            }


            // Sets the heading to the DESCRIP of the history type row whose id came from
            // "vtipohc".
            Titulo.Text = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "DESCRIP");

            // When no "master" parameter was given, vmaster is null and neither branch runs.
            // Nothing is bound, and the buttons keep their markup visibility.
            if (vmaster != null)
            {

                //show and update 

                if (VHistoriaid != "N")
                {

                    // Existing-record branch. vvfecha holds the formatted date and time that the
                    // edit-permission check further down receives.
                    string vvfecha;

                    // Builds one row for the form. FECHA is formatted dd/MM/yyyy plus HORA,
                    // zero-padding a one-digit day or month (day 5 becomes '05'). TIPOEDAD comes
                    // from DMA: '3' gives Dias, '2' gives Meses, anything else Años. HR.* adds
                    // every HCRIESGOS column. RESCAIDAJHDOWN labels the patient's stored score,
                    // with null counted as 0: 0 to 2 gives low risk, above 2 gives high. The inner
                    // joins drop the row if either the professional or the HCRIESGOS detail is
                    // missing.
                    FBDataMaster.SelectCommand = "SELECT H.CONSECUTIVO,H.USUAHOSID , iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA," +
                    "H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,"+
                    "H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA, H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,"+
                    "H.PROFID,H.CONTAID,H.USUARIO,P.NOMBRE PROFESIONAL,S.DESCRIPCION, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,H.IMPRESO,C.NUMERO||' '||C.DESCRIP CONTRATO, "+
                    "H.PROFADIC, H.FECHAPS, H.DIAGID, H.DIAGID1, H.DIAGID2, H.DIAGID3,  "+
                    "HR.*,  (SELECT IIF(COALESCE(RESCAIDAJHDOWN, 0) >= 0 AND COALESCE(RESCAIDAJHDOWN, 0) <= 2, COALESCE(RESCAIDAJHDOWN, 0) || ' - Riesgo Bajo',   "+
                    " IIF(RESCAIDAJHDOWN > 2, RESCAIDAJHDOWN || ' - Riesgo Alto', ''))   "+
                    " FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) "+
                    " ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) "+
                    " ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO " +
                    " FROM HISTOCLINICA H LEFT JOIN RIPCONSUL R ON(H.RIPCID=R.RIPCID) " +
                    " LEFT JOIN SERVICIO S ON (R.SERVICIOID=S.SERVICIOID) " +
                    " LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) " +
                    " INNER JOIN PROFESIONAL P ON (H.PROFID=P.PROFID) "+
                    " INNER JOIN HCRIESGOS HR ON (H.HISTORIAID=HR.HISTORIAID) " +
                    " WHERE H.HISTORIAID=" + VHistoriaid;

                    // Painting from the database happens only on the first request. On postbacks
                    // the controls keep their posted values, so the user's edits are not replaced
                    // before a button handler reads them.
                    if (!this.IsPostBack)
                    {
                        try
                        {
                            // A binding failure is stored in Session["ErrorTNSBD"] instead of
                            // being thrown, so the rest of the page still renders.
                            GVHistoclinica.DataBind();
                             
                        }
                        catch (Exception ex1)
                        {
                            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", TNSBD.ZALTEMEX_GetConexionStringMySQL(), ex1.ToString());
                            
                        }

                        // The same SELECT is run again into a DataTable so single columns can be
                        // read. When several rows come back, the last one's values win for every
                        // label.
                        DataTable MiTablaGrilla = TNSBD.ZALTEMEX_QTConsulta(FBDataMaster.SelectCommand);
                        for (int i = 0; i < MiTablaGrilla.Rows.Count; i++)
                        {

                            // This visibility is set again unconditionally after the loop, so that
                            // later assignment decides what the user finally sees.
                            BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(MiTablaGrilla.Rows[i]["fecha"].ToString(), MiTablaGrilla.Rows[i]["IMPRESO"].ToString());

                            // >>> Pintar Controles con información de contrato
                            if (MiTablaGrilla.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                // A blank stored CONTRATO triggers a fallback chain: first the
                                // description of the patient's current contract, then the name of
                                // the first current contract, and otherwise an empty label.
                                string Vcontavig = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (Vcontavig != "")
                                {
                                    lbContrato.Text = Global_asax.DescripContrato(Vcontavig);                                    
                                }
                                else
                                {
                                    string Vcontavig1 = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (Vcontavig1 != "")
                                    {
                                        lbContrato.Text = Vcontavig1;
                                    }
                                    else
                                    {
                                        lbContrato.Text = "";
                                    }

                                }
                            }

                            // A blank stored city is filled from the patient's municipality, and
                            // left empty when the patient has none.
                            if (MiTablaGrilla.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                string Miciu = TNSBD.ZALTEMEX_QValor("SELECT M.NOMBRE FROM USUAHOSP U LEFT JOIN MUNICIPIO M ON (U.MUNID=M.MUNID) WHERE U.USUAHOSID=" + vIdPaciente);
                                if (Miciu != "")
                                {
                                    ciudad.Text = Miciu;
                                }
                                else
                                {
                                    ciudad.Text = "";
                                }

                            }                            

                            // An empty FECANULADO means the history is not annulled. Otherwise a
                            // visible banner shows the annulment date.
                            if (MiTablaGrilla.Rows[i]["FECANULADO"].ToString() == "")
                            {
                                anulada.ClientVisible = false;                                
                            }
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + MiTablaGrilla.Rows[i]["FECANULADO"].ToString();

                            }

                            // <<<
                            
                        
                            if (MiTablaGrilla.Rows[i]["RESULTADO"].ToString() == "0" || MiTablaGrilla.Rows[i]["RESULTADO"].ToString() == "1" || MiTablaGrilla.Rows[i]["RESULTADO"].ToString() == "2")
                            {
                                // Reached only when RESULTADO reads exactly 0, 1 or 2, which the
                                // form labels as low risk.
                                Resultados.Text = MiTablaGrilla.Rows[i]["RESULTADO"].ToString() + " - Riesgo Bajo";
                            }
                            else
                            {
                                // Any other text is labelled high risk, including an empty string
                                // from a null RESULTADO. For example, 4 becomes "4 - Riesgo Alto".
                                Resultados.Text = MiTablaGrilla.Rows[i]["RESULTADO"].ToString() + " - Riesgo Alto";
                            }

                            // Restores the stored HTML of BARRERA into the editor.
                            barrera.Html = MiTablaGrilla.Rows[i]["BARRERA"].ToString();

                            // MEDNING "S" disables the six individual medication boxes on the
                            // client. This matches CrudCommandDetalle, which stores them as "N"
                            // and leaves them out of the score.
                            if (MiTablaGrilla.Rows[i]["MEDNING"].ToString() == "S")
                            {
                                ChkMedAntidep.ClientEnabled = false;
                                ChkMedAntiPark.ClientEnabled = false;
                                ChkMedDiuret.ClientEnabled = false;
                                ChkMedHipoten.ClientEnabled = false;
                                ChkMedOtros.ClientEnabled = false;
                                ChkMedTranSed.ClientEnabled = false;
                            }

                            // DEFNING "S" likewise disables the three deficit boxes, which
                            // CrudCommandDetalle also stores as "N" and does not score.
                            if (MiTablaGrilla.Rows[i]["DEFNING"].ToString() == "S")
                            {
                                ChkDefAudit.ClientEnabled = false;
                                ChkDefExtrem.ClientEnabled = false;
                                ChkDefVisual.ClientEnabled = false;
                            }
                            
                        }



                    }

                    // An existing record can be updated or printed but not inserted again. The
                    // lines below re-check whether the update button stays visible.
                    BtnGuardar.Visible = false;
                    BtnUpdate.Visible = true;
                    BtnImprimir.Visible = true;

                    // Unlike the query above, this format zero-pads the month but not the day. The
                    // resulting string is what ZALTEMEX_PermiteEditarHC receives together with the
                    // IMPRESO flag.
                    vvfecha = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + VHistoriaid);
                    // This is evaluated on every request, postbacks included, from the stored date
                    // and printed flag.
                    BtnUpdate.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vvfecha, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));

                }
                else
                {
                    //Grabar Historia Clinica                 

                    vfecha = DateTime.Now;
                    
                    // Shows the current time in the full ("F") pattern of the request culture.
                    fecatencion.Text = vfecha.ToString("F");
                    anulada.ClientVisible = false;

                    // The professional comes from a per-user setting keyed "GHPROFDEF" plus the
                    // user id. The same id later filters the RIPCONSUL lookup and is sent as
                    // PEPROFID.
                    vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

                    // Session["NomPuestoAtencion"] must be set. Its text is also embedded as a
                    // literal in the prefill query below.
                    sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // A contract from the query string wins. Otherwise the same current-contract
                    // fallback as in the existing-record branch fills the label.
                    if (vContaid != null && vContaid != "")
                    {
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    }
                    else
                    {
                        string Vcontavig = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (Vcontavig != "")
                        {
                            lbContrato.Text = Global_asax.DescripContrato(Vcontavig);
                        }
                        else
                        {
                            string Vcontavig1 = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (Vcontavig1 != "")
                            {
                                lbContrato.Text = Vcontavig1;
                            }
                            else
                            {
                                lbContrato.Text = "";
                            }

                        }
                    }


                    string VDiagnosPrin;
                    VDiagnosPrin = "";

                    string VDiagnosPrin2;
                    VDiagnosPrin2 = "";

                    // Takes the patient's most recent history (highest HISTORIAID) and picks the
                    // first non-null DIAGID, checking HCINIEVOLUCION, HCARTERIOGRAFIA,
                    // HCIMPFILTROVENACAVA and HCIMPLANTEMARCAPASO in that order before the header
                    // itself. The result is empty when the patient has no history.
                    VDiagnosPrin = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID "+
                                        " FROM HISTOCLINICA H "+
                                        " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID "+
                                        " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID "+
                                        " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID "+
                                        " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID "+
                                        " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");

                    // A found diagnosis becomes the fragment ", <id> DIAGID ", so the prefill row
                    // carries a DIAGID column. When none is found, the column is left out
                    // entirely.
                    if (VDiagnosPrin != "")
                    {
                        VDiagnosPrin2 = " , " + VDiagnosPrin + " DIAGID ";
                    }

                    // Prefills a new record from USUAHOSP. It must run after lbContrato and
                    // sedatencion are set, because their text is embedded as literals with single
                    // quotes doubled. EDAD and TIPOEDAD work as follows. In the same year and
                    // month, the age is the day difference in Dias. Born in month 3 on day 20 and
                    // seen in month 4 on day 10 gives 30 - 20 + 10 = 20 Dias. One year apart with
                    // the current month before the birth month gives 12 - (birth month - current
                    // month) Meses, minus one if the day has not been reached. Otherwise it is
                    // whole years, Años, with a one-year difference shown as 'Año'.
                    FBDataMaster.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
                       " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                       "    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, " +
                       "    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), " +
                       "    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), " +
                       " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
                       "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                       "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), " +
                       "    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), " +
                       "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
                       "    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) )" +
                       "    ,(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) " +
                       " ) EDAD, " +
                       " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), 'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, 'Meses','Dias'))), " +
                       " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), " +
                       "    IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), " +
                       "    IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), " +
                       "    'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) " +
                       " ) TIPOEDAD " +
                       " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) "+
                       " ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) "+
                       " ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC "+
                       ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO, " +
                       " 'NO APLICA' MOTIVOCONSULTA, 'NO APLICA' NENFERMEDAD, 'NO APLICA' OTROSHISTOCARDIO, 'NO APLICA' ANTECEDENTES1, 'NO APLICA' NREVISION, 'NO APLICA' EXAMENFIS " +
                       " ,IIF(U.TIPOUSUA=0,'CONTRIBUTIVO', IIF(U.TIPOUSUA=1,'SUBSIDIADO',IIF(U.TIPOUSUA=2,'VINCULADO',IIF(U.TIPOUSUA=3,'PARTICULAR',IIF(U.TIPOUSUA=4,'OTROS', IIF(U.TIPOUSUA=5,'DESPLAZADO AFIL. REG. CONT.', IIF(U.TIPOUSUA=6,'DESPLAZADO AFIL. REG. SUB.',IIF(U.TIPOUSUA=7,'DESPLAZADO NO ASEGURADO','')))))))) TIPOUSUA" +
                       " ,IIF(U.TIPOAFILIA='C','COTIZANTE',IIF(U.TIPOAFILIA='B','BENEFICIARIO',IIF(U.TIPOAFILIA='A','ADICIONAL',IIF(U.TIPOAFILIA='F','CABEZA FAMILIA',IIF(U.TIPOAFILIA='O','OTRO MIEMBRO',''))))) TIPOAFILIA" +
                       " ,IIF(U.ESTADOCIVIL=0,'SOLTERO', IIF(U.ESTADOCIVIL=1,'CASADO',IIF(U.ESTADOCIVIL=2,'UNION LIBRE',IIF(U.ESTADOCIVIL=3,'VIUDO', "+
                       "  IIF(U.ESTADOCIVIL=4,'SEPARADO','')))))  ESTADOCIVIL ,U.TELEFACOMP TELRESPONSABLE, " +
                       " IIF(U.PADRE IS NULL OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE IS NULL OR U.PADRE='',IIF(U.MADRE IS NULL ,'',U.PARENT2),U.PARENT1) PARENTESCO " +
                        " , M.NOMBRE CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION " + VDiagnosPrin2 + ", " +
                       " (IIF(COALESCE(U.RESCAIDAJHDOWN, 0) >= 0 AND COALESCE(U.RESCAIDAJHDOWN, 0) <= 2, COALESCE(U.RESCAIDAJHDOWN, 0) || ' - Riesgo Bajo',  " +
                       " IIF(U.RESCAIDAJHDOWN > 2, U.RESCAIDAJHDOWN || ' - Riesgo Alto', ''))) RESCAIDAJHDOWN  FROM USUAHOSP U " +
                       " LEFT JOIN MUNICIPIO M ON(M.MUNID=U.MUNID) " +
                       " WHERE U.USUAHOSID=" + vIdPaciente;

                    // The prefill is bound only on the first request, so that values posted back
                    // are not overwritten.
                    if (!this.IsPostBack)
                    {
                        GVHistoclinica.DataBind();
                        
                    }

                    // Makes sure vContaid holds an id: the current contract first, then the first
                    // current contract. It feeds getEntidad below and PECONTAID on save.
                    if (vContaid == null || vContaid == "")
                    {
                        string Vcontavig = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (Vcontavig != "")
                        {
                            vContaid = Vcontavig;
                        }
                        else
                        {
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                        }
                    }

                    // The entity comes from the patient and contract, falling back to the ENTIDAD
                    // linked directly to the patient.
                    string VNomEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (VNomEntidad != "")
                    {
                        entidad.Text = VNomEntidad;
                    }
                    else
                    {
                        entidad.Text = TNSBD.ZALTEMEX_QValor("SELECT E.NOMBRE NOMENT FROM USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) WHERE U.USUAHOSID=" + vIdPaciente);
                    }

                    // Reads the age unit that binding placed in the tipoedad label and maps it to
                    // the DMA code stored on save.
                    vtipedad = tipoedad.Text.Trim();

                    // Only "Años", "Meses" and "Dias" are matched. The prefill's singular 'Año',
                    // or any other text, leaves vdma at its initial empty string.
                    if (vtipedad == "Años")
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


                    // A new form starts as "0 - Riesgo Bajo". The stored score is computed in
                    // CrudCommandDetalle when the record is saved.
                    Resultados.Text = "0 - Riesgo Bajo";


                    //Obtenemos el id del RIPS para guardarlo en la hc
                    DataTable Tbridp2 = TNSBD.ZALTEMEX_QTConsulta("SELECT R.RIPCID,R.CODIGO CODIGOR, S.DESCRIPCION DESCRIPCION, (SELECT CODIGO FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) CODDIAG," +
                    "(SELECT DESCRIPCION FROM DIAGNOSTICO D WHERE R.DIAGP=D.DIAGID) DIAGNOSTICO FROM RIPCONSUL R, SERVICIO S, USUAHOSP U " +
                    "  WHERE U.USUAHOSID ='" + (vIdPaciente ?? "").Replace("'", "''") + "' AND R.SERVICIOID = S.SERVICIOID AND R.USUAHOSID = U.USUAHOSID " +
                    " AND R.FECHACON = '" + vfecha.ToString("MM/dd/yyyy") + "' AND R.PROFID=" + vprofid + " AND R.SUCID = '1' " +
                    " ORDER BY R.FECHARIP");
                    // The query finds today's consultations for this patient by this professional
                    // with SUCID '1', ordered by FECHARIP. The loop leaves Vripid as the RIPCID of
                    // the last row, that is, the latest FECHARIP. The inner column loop repeats
                    // the same assignment without changing that result.
                    foreach (DataRow dr in Tbridp2.Rows)
                    {
                        foreach (DataColumn Dc in Tbridp2.Columns)
                        {
                            Vripid = dr["ripcid"].ToString();
                        }
                    }

                    // Preselects the first item of both combos. CrudCommandDetalle calls ToString
                    // on their values and needs them set.
                    if (!IsPostBack)
                    {
                        cmbcaidaprev.SelectedIndex = 0;
                        CmbEstadoMental.SelectedIndex = 0;
                    }


                    // There is no stored id yet, so update and print stay hidden until the save
                    // redirects back with one.
                    BtnUpdate.Visible = false;
                    BtnImprimir.Visible = false;
                }
            }

        }


        /// <summary>
        /// Saving requires the user to have at least one DEUSUARIOS row with CODIGO 'PS2', or to be
        /// named ADMIN compared in upper case.
        /// </summary>
        protected void BtnGuardar_Click(object sender, EventArgs e)
        {

            string VSQLIn = "";
            string VSQLIn2 = "";
            string Vrolid = "", myUsua;

            
            myUsua = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            
            Vrolid = TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + myUsua.Replace("'", "''") + "'AND D.CODIGO='PS2'");
            if (Convert.ToInt32(Vrolid) > 0 || myUsua == "ADMIN")
            {

                // One connection and transaction cover the header insert, the id read-back and the
                // detail insert. The finally block disposes both on success and on failure.
                FbConnection oConn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                oConn.Open();
                FbTransaction transaction = oConn.BeginTransaction();

                // The parameter names in this statement must match those added by
                // CrudCommandMaster, including the few without the PE prefix.
                VSQLIn = "INSERT INTO HISTOCLINICA (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO," +
                          "SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RIPCID,RESPONSABLE,TELRESPONSABLE,PARENTESCO," +
                          "PROFADIC,FECHAPS,DIAGID,DIAGID1,DIAGID2,DIAGID3)VALUES(" +
                          "@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO," +
                          "@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO," +
                          "@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO," +
                          "@PETIPOHISTOCLINICAID,@PERIPCID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS,@DIAGID,@DIAGID1,@DIAGID2,@DIAGID3" +
                          ")";
                try
                {

                    using (FbCommand comando = new FbCommand())

                    {
                        comando.Connection = oConn;
                        comando.Transaction = transaction;

                        // This call clears the parameters and also resets vfecha and vhora. It
                        // must run before VSQLIn2 is built, because that query embeds both values.
                        CrudCommandMaster(comando);

                        comando.CommandText = VSQLIn;
                        comando.ExecuteNonQuery();

                        // Reuses the command and its still-bound @PETIPOHISTOCLINICAID and
                        // @PEUSUAHOSID to find the new header by date and HH:mm time. Two saves of
                        // the same type for one patient within the same minute both match, and MAX
                        // returns the later id. When nothing matches, VHistoriaid stays "N".
                        VSQLIn2 = "SELECT MAX(HISTORIAID) HISTOID,FECHA,HORA FROM HISTOCLINICA WHERE TIPOHISTOCLINICAID=@PETIPOHISTOCLINICAID" +
                                  " AND USUAHOSID=@PEUSUAHOSID AND FECHA='" + vfecha.ToString("MM/dd/yyyy") + "' AND HORA='" + vhora.ToString("HH:mm") + "'  GROUP BY 2,3";
                        comando.CommandText = VSQLIn2;

                        using (FbDataReader reader = comando.ExecuteReader())

                        {

                            if (reader.HasRows)
                            {

                                if (reader.Read())

                                {

                                    VHistoriaid = reader["HISTOID"].ToString();

                                }

                            }

                        }

    
                        // The detail row can only be built once VHistoriaid holds the new id.
                        // After it runs, the patient's RESCAIDAJHDOWN is set from the vresultado
                        // that CrudCommandDetalle just computed, through TNSBD.ZALTEMEX_QComando
                        // rather than through this command.
                        VSQLIn = "INSERT INTO HCRIESGOS (HISTORIAID,CAIDAPREV,MEDNING,MEDTRANSED,MEDDIURET,MEDHIPOTEN,MEDANTIDEP,MEDANTIPARK,MEDOTROS," +
                              "DEFNING,DEFALTAUDIT,DEFALTVISUAL,DEFEXTREM,ESTADOMENTAL,DEAMNORMAL,DEAMSEGURA,DEAMINSEGURA,DEAMIMPOSIBLE,RESULTADO,BARRERA)" +
                              "VALUES (" +
                              " @HISTORIAID,@CAIDAPREV,@MEDNING,@MEDTRANSED,@MEDDIURET,@MEDHIPOTEN,@MEDANTIDEP,@MEDANTIPARK,@MEDOTROS,@DEFNING,@DEFALTAUDIT,@DEFALTVISUAL," +
                              "@DEFEXTREM,@ESTADOMENTAL,@DEAMNORMAL,@DEAMSEGURA,@DEAMINSEGURA,@DEAMIMPOSIBLE,@RESULTADO,@BARRERA)";

                        // Clears the master parameters and binds the HCRIESGOS values, including
                        // HISTORIAID and the computed RESULTADO.
                        CrudCommandDetalle(comando);

                        comando.CommandText = VSQLIn;
                        comando.ExecuteNonQuery();

                        comando.Dispose();
                    }

                    //Actualizar paciente
                    TNSBD.ZALTEMEX_QComando("UPDATE USUAHOSP SET RESCAIDAJHDOWN=" + vresultado + " WHERE USUAHOSID=" + vIdPaciente);

                    //Fin grabar historico   
                    transaction.Commit();

                    // Called after Commit with the id read back above, together with the history
                    // type.
                    Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                    // Records the insert in the application log, with the title, the patient's
                    // name and the document number.
                    TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);

                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);

                }

                catch (Exception ex)
                {
                    
                    // Any failure in the try block, including the patient score update, rolls back
                    // and stores the message in the session. It then alerts the user and returns
                    // before the redirect, with the finally block still closing the connection.
                    transaction.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());

                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally

                {
                
                    // Runs on both paths and releases the transaction and connection opened at the
                    // start of the handler.
                    transaction.Dispose();
                    oConn.Close();
                    oConn.Dispose();
               }

                BtnUpdate.Visible = true;
                BtnGuardar.Visible = false;
                BtnImprimir.Visible = true;


                    // Every "=N" in the current URL becomes "=" plus the new id, so the reload
                    // opens the saved record in edit mode. For example, "histoid=N&master=1"
                    // becomes "histoid=57&master=1".
                    url = Request.Url.ToString();
                    url = url.Replace("=N", "=" + VHistoriaid);
                    Response.Redirect(url);

            }
            else
            {
                // Users without the PS2 code who are not ADMIN get only an alert, and nothing is
                // written.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Insertar Historias Clínicas.') </script>", false);
            }

          
        }

        /// <summary>
        /// Uses the same PS2-or-ADMIN check as saving, then also requires that the stored date and
        /// printed flag still allow editing.
        /// </summary>
        protected void BtnUpdate_Click(object sender, EventArgs e)
        {

            string Vrolid = "", myUsua;
            myUsua = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            Vrolid = TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + myUsua.Replace("'", "''") + "' AND D.CODIGO='PS2'");

            if (Convert.ToInt32(Vrolid) > 0 || myUsua == "ADMIN")
            {                
                // This check receives the raw FECHA column, not the formatted string that
                // Page_Load uses for the button's visibility.
                if (Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
                {
                    {
                        string VSQLupdate = "";


                        // As in BtnGuardar_Click, one transaction covers the audit statement, the
                        // header update and the detail update.
                        FbConnection oConn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
                        oConn.Open();
                        FbTransaction transaction = oConn.BeginTransaction();


                        // Rewrites every scored HCRIESGOS column and BARRERA for this history.
                        VSQLupdate = "UPDATE HCRIESGOS SET CAIDAPREV=@CAIDAPREV, MEDNING=@MEDNING, MEDTRANSED=@MEDTRANSED, MEDDIURET=@MEDDIURET,MEDHIPOTEN=@MEDHIPOTEN,MEDANTIDEP=@MEDANTIDEP,MEDANTIPARK=@MEDANTIPARK,MEDOTROS=@MEDOTROS,DEFNING=@DEFNING,DEFALTAUDIT=@DEFALTAUDIT,DEFALTVISUAL=@DEFALTVISUAL,DEFEXTREM=@DEFEXTREM,ESTADOMENTAL=@ESTADOMENTAL,DEAMNORMAL=@DEAMNORMAL,DEAMSEGURA=@DEAMSEGURA,DEAMINSEGURA=@DEAMINSEGURA,DEAMIMPOSIBLE=@DEAMIMPOSIBLE,RESULTADO=@RESULTADO,BARRERA=@BARRERA WHERE HISTORIAID=@HISTORIAID";


                        try
                        {

                            using (FbCommand comando = new FbCommand())

                            {
                                comando.Connection = oConn;
                                comando.Transaction = transaction;

                                //SP de auditoria 

                                comando.CommandText = Global_asax.CrearLog(VHistoriaid);
                                // The SQL from Global_asax.CrearLog runs first in the same
                                // transaction, before either UPDATE touches the record.
                                comando.ExecuteNonQuery();
                                // Binds the header values again and refreshes vfecha, vhora and
                                // vprofid. The UPDATE below uses only the site, additional
                                // professional, four diagnoses, FECHAPS and the id added next. The
                                // other bound values go unused.
                                CrudCommandMaster(comando);
                                comando.Parameters.Add("PEHISTORIAID", VHistoriaid);
                                comando.CommandText = "UPDATE HISTOCLINICA SET SEDEATENCION=@PESEDEATENCION, PROFADIC=@PROFADIC, DIAGID=@DIAGID,DIAGID1=@DIAGID1,DIAGID2=@DIAGID2,DIAGID3=@DIAGID3, FECHAPS=@FECHAPS WHERE HISTORIAID=@PEHISTORIAID";
                                comando.ExecuteNonQuery();


                                // Clears the parameters again, binds the detail values and
                                // recomputes vresultado for the patient update that follows.
                                CrudCommandDetalle(comando);

                                comando.CommandText = VSQLupdate;

                                comando.ExecuteNonQuery();
                            }

                            //Actualizar paciente
                            TNSBD.ZALTEMEX_QComando("UPDATE USUAHOSP SET RESCAIDAJHDOWN=" + vresultado + " WHERE USUAHOSID=" + vIdPaciente);

                            // A failure before this point, in the header, the detail or the
                            // patient score update, rolls back.
                            transaction.Commit();

                            // Called after Commit, as on insert, with the same history id and
                            // type.
                            Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

                            // Logged with action code "INS", the same code the insert uses.
                            TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);

                            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                        }

                        catch (Exception ex)
                        {
                            
                            // Rolls back, keeps the error text in the session and alerts. The
                            // return skips the reload but not the finally block.
                            transaction.Rollback();
                            HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], ex.ToString());

                            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                            return;
                        }
                        finally
                        {
                            
                            // Closes the connection and restores the existing-record button state
                            // on both success and failure.
                            transaction.Dispose();
                            oConn.Close();
                            oConn.Dispose();
                            BtnUpdate.Visible = true;
                            BtnGuardar.Visible = false;
                            BtnImprimir.Visible = true;

                        }
                        // The reload rebuilds the page from the URL, so Page_Load shows the values
                        // now stored.
                        Response.Redirect(Request.Url.ToString());
                    }
                }
                else
                {
                    // Reached when ZALTEMEX_PermiteEditarHC refuses, whatever the reason. The
                    // alert text names the printed state.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                }

            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Editar Historias Clínicas.') </script>", false);
            }
        }
        #region Metodos
        /// <summary>
        /// Null or empty input is returned unchanged. Any other value must parse as a long under
        /// NumberStyles.Integer, which permits leading or trailing whitespace and a leading sign.
        /// "42" and "-3" pass, " 7" passes and is returned with its spaces, and "7a" throws HTTP
        /// 400.
        /// </summary>
        private static string ValidarIdNumerico(string valor)
        {
            long numero;
            if (!string.IsNullOrEmpty(valor) && !long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
            {
                throw new HttpException(400, "Identificador no válido.");
            }
            return valor;
        }

        /// <summary>
        /// Resets vfecha to today, vhora to now and vprofid to the user's default professional
        /// before binding. The birth date defaults to "01/01/1950" when the label is empty.
        /// Otherwise the label is parsed in the request culture, which throws on text it cannot
        /// read, and formatted dd/MM/yyyy. Whenever that differs from the first ten characters of
        /// the stored USUAHOSP.FECHANAC, the stored text is used instead.
        /// </summary>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            string VFechanac = "01/01/1950";

            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                VFechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                string vDatosPaciente = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                if (vDatosPaciente.Length > 10) {
                    vDatosPaciente = vDatosPaciente.Substring(0, 10);
                }
                if (!VFechanac.Equals(vDatosPaciente))
                {
                    VFechanac = vDatosPaciente;
                }
            }


            // The same command object is reused for several statements, so earlier parameters are
            // removed first.
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
            Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
            // The date is sent in the current culture's short date format. The time is HH:mm with
            // seconds dropped, which is the same form the insert's read-back query compares
            // against.
            Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
            Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
            Vcomand.Parameters.Add("PEEDAD", edad.Text);
            Vcomand.Parameters.Add("PEDMA", vdma);
            Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
            Vcomand.Parameters.Add("PEGENERO", sexo.Text);
            Vcomand.Parameters.Add("PEFECHANAC", VFechanac);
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

            // An empty contract id is sent as null. Any other value, including null, is added as
            // it stands.
            if (vContaid != "")
            {
                Vcomand.Parameters.Add("PECONTAID", vContaid);
            }
            else
            {
                Vcomand.Parameters.Add("PECONTAID", null);
            }

            // Session["UserId"] must exist here, since ToString is called on it without a check.
            Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
            Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
            // Because Page_Load runs before the click handler, Vripid, vContaid and vdma were
            // recomputed earlier in this same postback.
            Vcomand.Parameters.Add("PERIPCID", Vripid);
            Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
            Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
            Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);

            // These are the selected values of the lookups, or null when nothing was chosen.
            Vcomand.Parameters.Add("DIAGID", Diagnostico.Value);
            Vcomand.Parameters.Add("DIAGID1", Diagnostico1.Value);
            Vcomand.Parameters.Add("DIAGID2", Diagnostico2.Value);
            Vcomand.Parameters.Add("DIAGID3", Diagnostico3.Value);
            Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);

            // An empty FECHAPS date is sent as null rather than as an empty string.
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
        /// Binds the HCRIESGOS values and computes the score. Unchecked boxes, whose Value is null,
        /// count as "N". One point each is given for: cmbcaidaprev "S"; each of ChkMedTranSed,
        /// ChkMedDiuret, ChkMedHipoten, ChkMedAntidep and ChkMedAntiPark reading "S"; each of the
        /// three deficit boxes; CmbEstadoMental "C"; and each of ChkDeamSegura, ChkDeamInsegura and
        /// ChkDeamImposible. ChkMedOtros and ChkDeamNormal are stored but not scored, so the
        /// maximum is 13. For example, a prior fall plus ChkMedDiuret plus ChkDefVisual gives 3,
        /// which is high risk.
        /// </summary>
        protected void CrudCommandDetalle(FbCommand Vcomand)
        {
            //Valores campos 
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("HISTORIAID", VHistoriaid);
            Vcomand.Parameters.Add("CAIDAPREV", cmbcaidaprev.Value);
            Vcomand.Parameters.Add("MEDNING", ChkMedNinguno.Value != null ?  ChkMedNinguno.Value.ToString().Trim() : "N");

            string VMedNinguno = ChkMedNinguno.Value != null ? ChkMedNinguno.Value.ToString().Trim() : "N";

            // When the none box reads "S", all six medication columns are stored as "N", whatever
            // the individual boxes show.
            if (VMedNinguno == "S")
            {
                Vcomand.Parameters.Add("MEDTRANSED", "N");
                Vcomand.Parameters.Add("MEDDIURET", "N");
                Vcomand.Parameters.Add("MEDHIPOTEN", "N");
                Vcomand.Parameters.Add("MEDANTIDEP", "N");
                Vcomand.Parameters.Add("MEDANTIPARK", "N");
                Vcomand.Parameters.Add("MEDOTROS", "N");

            }
            else
            {
                Vcomand.Parameters.Add("MEDTRANSED", ChkMedTranSed.Value != null ? ChkMedTranSed.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("MEDDIURET", ChkMedDiuret.Value != null ? ChkMedDiuret.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("MEDHIPOTEN", ChkMedHipoten.Value != null ? ChkMedHipoten.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("MEDANTIDEP", ChkMedAntidep.Value != null ? ChkMedAntidep.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("MEDANTIPARK", ChkMedAntiPark.Value != null ? ChkMedAntiPark.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("MEDOTROS", ChkMedOtros.Value != null ? ChkMedOtros.Value.ToString().Trim() : "N");
            }

            Vcomand.Parameters.Add("DEFNING", ChkDefNinguno.Value != null ? ChkDefNinguno.Value.ToString().Trim() : "N");

            string vDefNing = ChkDefNinguno.Value != null ? ChkDefNinguno.Value.ToString().Trim() : "N";
            // In the same way, a "S" in the deficits none box stores all three deficit columns as
            // "N".
            if (vDefNing == "S")
            {

                Vcomand.Parameters.Add("DEFALTAUDIT", "N");
                Vcomand.Parameters.Add("DEFALTVISUAL", "N");
                Vcomand.Parameters.Add("DEFEXTREM", "N");

            }
            else
            {
                Vcomand.Parameters.Add("DEFALTAUDIT", ChkDefAudit.Value != null ? ChkDefAudit.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("DEFALTVISUAL", ChkDefVisual.Value != null ? ChkDefVisual.Value.ToString().Trim() : "N");
                Vcomand.Parameters.Add("DEFEXTREM", ChkDefExtrem.Value != null ? ChkDefExtrem.Value.ToString().Trim() : "N");
            }

            // ESTADOMENTAL stores the combo value as it stands. The score below counts only "C".
            Vcomand.Parameters.Add("ESTADOMENTAL", CmbEstadoMental.Value);
            Vcomand.Parameters.Add("DEAMNORMAL", ChkDeamNormal.Value != null ? ChkDeamNormal.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("DEAMSEGURA", ChkDeamSegura.Value != null ? ChkDeamSegura.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("DEAMINSEGURA", ChkDeamInsegura.Value != null ? ChkDeamInsegura.Value.ToString().Trim() : "N");
            Vcomand.Parameters.Add("DEAMIMPOSIBLE", ChkDeamImposible.Value != null ? ChkDeamImposible.Value.ToString().Trim() : "N");


            //Calcular resultado
            int vr = 0;

            //Caida antes
            if (cmbcaidaprev.Value.ToString() == "S")
            {
                // cmbcaidaprev must have a value here, because ToString on a null Value throws.
                // Page_Load sets index 0 on the first request.
                vr = vr + 1;
            }

            //Medicamentos
            if (VMedNinguno == "N")
            {
                // Medications are scored only when the none box reads exactly "N", so a "S" there
                // contributes zero points from this group.
                string VTranSed = ChkMedTranSed.Value != null ? ChkMedTranSed.Value.ToString().Trim() : "N";
                string VDiuret = ChkMedDiuret.Value != null ? ChkMedDiuret.Value.ToString().Trim() : "N";
                string VHipoten = ChkMedHipoten.Value != null ? ChkMedHipoten.Value.ToString().Trim() : "N";
                string VAntidep = ChkMedAntidep.Value != null ? ChkMedAntidep.Value.ToString().Trim() : "N";
                string VAntiPark = ChkMedAntiPark.Value != null ? ChkMedAntiPark.Value.ToString().Trim() : "N";

                if (VTranSed == "S")
                {
                    vr = vr + 1;
                }
                if (VDiuret == "S")
                {
                    vr = vr + 1;
                }
                if (VHipoten == "S")
                {
                    vr = vr + 1;
                }
                if (VAntidep == "S")
                {
                    vr = vr + 1;
                }
                if (VAntiPark == "S")
                {
                    vr = vr + 1;
                }
            }

            //Déficits sensoriales
            if (vDefNing == "N")
            {
                // Deficits are likewise scored only when their none box reads exactly "N".
                string VAudit = ChkDefAudit.Value != null ? ChkDefAudit.Value.ToString().Trim() : "N";
                string VVisual = ChkDefVisual.Value != null ? ChkDefVisual.Value.ToString().Trim() : "N";
                string VExtrem = ChkDefExtrem.Value != null ? ChkDefExtrem.Value.ToString().Trim() : "N";

                if (VAudit == "S")
                {
                    vr = vr + 1;
                }
                if (VVisual == "S")
                {
                    vr = vr + 1;
                }
                if (VExtrem == "S")
                {
                    vr = vr + 1;
                }
            }

            //Estado Mental
            if (CmbEstadoMental.Value.ToString() == "C")
            {
                // Only the exact value "C" in CmbEstadoMental adds a point.
                vr = vr + 1;
            }

            //Deambula
            string VSegura = ChkDeamSegura.Value != null ? ChkDeamSegura.Value.ToString().Trim() : "N";
            // ChkDeamNormal is not read here, so normal ambulation adds no point, while each of
            // the other three ambulation boxes that reads "S" adds one.
            string VInSegura = ChkDeamInsegura.Value != null ? ChkDeamInsegura.Value.ToString().Trim() : "N";
            string VImposib = ChkDeamImposible.Value != null ? ChkDeamImposible.Value.ToString().Trim() : "N";

            if (VSegura == "S")
            {
                vr = vr + 1;
            }
            if (VInSegura == "S")
            {
                vr = vr + 1;
            }
            if (VImposib == "S")
            {
                vr = vr + 1;
            }

            // Kept in the field because the save and update handlers write it to the patient after
            // this method returns.
            vresultado = vr;

            Vcomand.Parameters.Add("RESULTADO", vr);

            // Stores the HTML from the editor as typed.
            Vcomand.Parameters.Add("BARRERA", barrera.Html.ToString());

            // Fin calcular
        }

        #endregion


        /// <summary>
        /// Printing requires the 'PS4' code or the ADMIN name. When the setting GHCHKFIRMADIGHC is
        /// "S", the stored FIRMADIG must pass VerifFirmaDigitalHC first. On success the record is
        /// marked printed and logged, then the browser goes to the report page with histoid,
        /// master, getid and contaid.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {

            string Vrolid = "", myUsua,VFirmDigital;
            myUsua = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
            Vrolid = TNSBD.ZALTEMEX_QValor("SELECT COUNT(*) FROM USUARIOS U INNER JOIN DEUSUARIOS D ON U.USUID=D.USUID WHERE U.NOMBRE='" + myUsua.Replace("'", "''") + "' AND D.CODIGO='PS4'");

            if (Convert.ToInt32(Vrolid) > 0 || myUsua == "ADMIN")
            {
                VFirmDigital = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FIRMADIG");

                // With any other setting value, the signature is not checked and printing goes
                // ahead directly.
                if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
                {
                    if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, VFirmDigital))
                    {
                        // AsignarImpreso sets the printed state that the edit checks later read
                        // back from IMPRESO.
                        Global_asax.AsignarImpreso(VHistoriaid);
                        TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                        Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                      
                    }
                    else
                    {
                        // A signature that fails verification blocks printing, and nothing is
                        // marked or logged.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.')</script>", false);
                    }
                }
                else
                {
                    // Marks the record printed and logs it, exactly as the verified branch does,
                    // before redirecting to the same report URL.
                    Global_asax.AsignarImpreso(VHistoriaid);
                    TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
                 
               }
            }
            else
            {
                // Users without the PS4 code who are not ADMIN only see an alert, and the record
                // is left unchanged.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El Usuario no Tiene Permiso para Imprimir Historias Clínicas.')</script>", false);
            }

        }

    }
}
