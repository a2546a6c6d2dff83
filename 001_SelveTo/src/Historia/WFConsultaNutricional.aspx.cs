/*
 * Drives a web form for recording a patient's nutrition consultation. Page_PreInit picks the
 * master page and reads and validates the history type, history record, patient, contract and
 * appointment ids from the query string. Page_Load builds either a query for an existing
 * consultation (histoid other than "N") or one for the patient's demographic data on a new record,
 * then binds the form layout and fills the contract, city, entity and age-unit labels. Save and
 * update each run a stored procedure inside a Firebird transaction, with parameters that
 * CrudCommand builds from the form controls. Print marks the record and redirects to the report
 * page. Because ASP.NET creates a new page instance per request, PreInit and the unguarded part of
 * Page_Load refill every field before any click handler reads it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ClassLibraryZALTEMEX;

namespace SelveTo.Historia
{
    public partial class WFConsultaNutricional : System.Web.UI.Page
    {

        /// <summary>
        /// vmaster keeps the raw "master" query value. vtipedad holds the age-unit text and vdma
        /// its code, which is sent as PEDMA; vdma is set at the end of the new-record branch of
        /// Page_Load.
        /// </summary>
        private String vmaster, vtipedad = "Años", vdma = "";
        /// <summary>
        /// VHistoriaid equal to "N" marks a consultation not yet saved; after an insert it holds
        /// the id that the procedure returned.
        /// </summary>
        private string vIdPaciente, vprofid, VHistoriaid, vTipohistoId, vContaid, vCitaid, url;
        /// <summary>
        /// vfecha only feeds the attention-date label on new records; vhora is stamped in
        /// CrudCommand at save time.
        /// </summary>
        private DateTime vfecha, vhora;


        /// <summary>
        /// The master page can only be changed this early in the lifecycle. When there is no
        /// "master" query value, everything here is skipped and all id fields stay null.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];
                // Page_Load casts this.Master to Edita when vmaster is "1" and to MainMaster
                // otherwise, so this test must match that one or the cast throws
                // InvalidCastException.
                if (vmaster == "1")
                    this.MasterPageFile = "~/Edita.Master";
                else
                    this.MasterPageFile = "~/Main.Master";

                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];
                // vNumero is only scratch space; only the TryParse result decides whether each id
                // is kept.
                long vNumero;
                // histoid survives when it is null, "N" or a whole number; "123" is kept, while
                // "12a" becomes null.
                if (VHistoriaid != null && VHistoriaid != "N" && !long.TryParse(VHistoriaid, out vNumero))
                    VHistoriaid = null;
                if (vTipohistoId != null && !long.TryParse(vTipohistoId, out vNumero))
                    vTipohistoId = null;
                // Without getid the method returns here, so the patient, contract and appointment
                // ids stay null.
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];
                else
                    return;
                if (!long.TryParse(vIdPaciente, out vNumero))
                    vIdPaciente = null;

                // contaid is stored only when it is non-empty and numeric; otherwise vContaid
                // stays null and Page_Load resolves a contract for the patient.
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "" && long.TryParse(Request.QueryString["contaid"], out vNumero))
                    vContaid = Request.QueryString["contaid"];

                // citaid is not checked as a number; it is only handed on to the master page.
                if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "")
                    vCitaid = Request.QueryString["citaid"];

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session and route checks run on the first request only. Postbacks instead pass
            // the ids to whichever master page PreInit chose.
            if (!IsPostBack)
            {
                ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();
                this.Page.Title = "VelvoLin - Consulta Nutricional";
                ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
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

            // All three data sources take their connection string from the session on every
            // request; a missing Session["TNSBD_Conexion"] throws NullReferenceException here.
            FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

            // The history type is read and validated again exactly as in PreInit, so the title
            // lookup below always uses a numeric value or null.
            vTipohistoId = Request.QueryString["vtipohc"];
            long vTipoNumero;
            if (vTipohistoId != null && !long.TryParse(vTipohistoId, out vTipoNumero))
                vTipohistoId = null;
            // Only requests that carry a master value get a select command, a title and a button
            // layout.
            if (vmaster != null)
            {
                Titulo.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vTipohistoId, "tipohistoclinica", "tipohistoclinicaid", "descrip");

                // Any histoid other than "N" is treated as an existing consultation to load.
                if (VHistoriaid != "N")
                {
                    // For saved records, update and print are shown and save is hidden; the update
                    // button may be hidden again by the edit check below.
                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                    BtnImprimir.Visible = true;

                    // Joins the history header to its nutrition row and professional, with the
                    // contract as a left join. Day and month are zero-padded, so 5 March 2020 at
                    // 08:30 renders as "05/03/2020 08:30". DMA '3' maps to Dias, '2' to Meses,
                    // anything else to Años. The fall-risk score from the patient is labelled as
                    // follows: null or 0 is "No Hay Riesgo", 1 is Bajo, 2 to 4 is Medio, and above
                    // that is Alto, so 3 gives "3 - Riesgo Medio".
                    FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID,"
                            + " iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,"
                            + "H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,"
                            + "H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,"
                            + "H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,C.NUMERO||' '||C.DESCRIP CONTRATO,H.PROFADIC "
                            + " ,EXTRACT(DAY FROM H.FECHAPS)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHAPS)) = 1, '0'||EXTRACT(MONTH FROM H.FECHAPS),EXTRACT(MONTH FROM H.FECHAPS))||'/'||EXTRACT(YEAR FROM H.FECHAPS)  FECHAPS "
                            + " ,CN.DIAGID,CN.DIAGID1,CN.DIAGID2,CN.DIAGID3,CN.PESOINGRE,CN.TALLA,CN.COMPLEXION,CN.PESOACTUAL,CN.SEMGESTACION,CN.ACTTRABAJO,CN.ACTFISICA,CN.ARMUSCBRAZO,CN.ARGRASABRAZO,CN.EXAMENLAB,CN.PBICEPS,"
                            + "CN.PTRICEPS,CN.PSUBESCAP,CN.PSUPRAILIACO,CN.PUMBILICAL,CN.PSUPRAESPINAL,CN.PABDOMINAL,CN.PMUSLO,CN.PPIERNA,CN.PERBRAZO,CN.PERABDOMINAL,CN.PEROMBILICAL,CN.PERCADERA,CN.PERMUSLOMED,CN.PERPIERNA,CN.CCAPESOACT,"
                            + "CN.CCAPORCGRASA,CN.CCAPESOGRASO,CN.CCAPESOMAGRO,CN.CCAIMC,CN.CCRPESOSALUD,CN.CCRGRASA,CN.CCRPESOGRASO,CN.CCRPESOMAGRO,CN.CCRIMC,CN.CCSPESOSALUD,CN.CCSPORCGRASA,CN.CCSPESOGRASO,CN.CSSPESOMAGRO,CN.CSSIMC,CN.ESTADOCORP,"
                            + "CN.CERTUPLA,CN.VERDURAS,CN.FRUTAS,CN.CARH,CN.LACTEOS,CN.GRASAS,CN.CERTUPLAOBS,CN.VERDURASOBS,CN.FRUTASOBS,CN.CARHOBS,CN.LACTEOSOBS,CN.GRASASOBS, "
                            + "(SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo',"
                            + " IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo',"
                            + " IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN "
                            + " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) "
                            + " ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) "
                            + " ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO"
                            + "  from histoclinica H "
                            + " LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID) , HCCONSULNUTRICIONAL CN, PROFESIONAL P where h.historiaid=cn.historiaid and H.PROFID=P.PROFID AND H.HISTORIAID=" + VHistoriaid;

                    // Binding happens on the first request only, so values typed by the user
                    // survive postbacks instead of being overwritten by the database row.
                    if (!IsPostBack)
                    {
                        // DataBind runs before the loop, so the labels set inside the loop replace
                        // whatever the binding put there.
                        FLConsultaNutricional.DataBind();
                        // The same select is executed a second time as a DataTable so that
                        // individual columns can be inspected.
                        System.Data.DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // When the record has no contract, the label falls back to the
                            // patient's current contract description, then to the name of the
                            // first current contract, and finally to blank.
                            if (dt.Rows[i]["CONTRATO"].ToString() == "")
                            {
                                string idconta = Global_asax.getIDContratoVigente(vIdPaciente);
                                if (idconta != "")
                                    lbContrato.Text = Global_asax.DescripContrato(idconta);
                                else
                                {
                                    string nomcont = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                                    if (nomcont != "") lbContrato.Text = nomcont; else lbContrato.Text = "";
                                }

                            }

                            // An empty stored city is filled from the patient's municipality.
                            if (dt.Rows[i]["CIUDAD"].ToString() == "")
                            {
                                String ciudadP = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
                                if (ciudadP != "")
                                    ciudad.Text = ciudadP;
                                else
                                    ciudad.Text = "";
                            }

                            // An empty FECANULADO hides the annulled banner; otherwise the banner
                            // shows the annulment date.
                            if (dt.Rows[i]["FECANULADO"].ToString() == "")
                                anulada.ClientVisible = false;
                            else
                            {
                                anulada.ClientVisible = true;
                                anulada.Text = "HISTORIA ANULADA: " + dt.Rows[i]["FECANULADO"].ToString();
                            }
                        }
                        // This creation date-time leaves the day unpadded, unlike the select
                        // above. It is passed along with the IMPRESO column to
                        // ZALTEMEX_PermiteEditarHC, and the result alone decides whether the update
                        // button stays visible.
                        String fechacrea = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + VHistoriaid);

                        BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(fechacrea,ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
                    }
                }
                else
                {
                    // For a new consultation only save is offered; print needs a stored history
                    // id.
                    BTActualizar.Visible = false;
                    BTGuardar.Visible = true;
                    BtnImprimir.Visible = false;

                    // The "F" format gives the full date and time for display. The stored date and
                    // hour are taken again in CrudCommand when saving.
                    vfecha = DateTime.Now;
                    this.fecatencion.Text = vfecha.ToString("F");
                    this.anulada.ClientVisible = false;
                    // The default professional is read from the variable "GHPROFDEF" plus the user
                    // id. CrudCommand reads the same key again so the saved professional matches
                    // this label.
                    vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
                    this.Atendidopor.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");
                    this.sedatencion.Text = Session["NomPuestoAtencion"].ToString();

                    // The contract label resolves before the patient query because its text is
                    // embedded in that query. The order is: query contaid, then current contract,
                    // then name of the first current contract.
                    if (vContaid != null && vContaid != "")
                        lbContrato.Text = Global_asax.DescripContrato(vContaid);
                    else
                    {
                        string idconta = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (idconta != "")
                            lbContrato.Text = Global_asax.DescripContrato(idconta);
                        else
                        {
                            string nomcont = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
                            if (nomcont != "") lbContrato.Text = nomcont; else lbContrato.Text = "";
                        }
                    }

                    // diagId comes from the patient's newest history (highest HISTORIAID, FIRST
                    // 1), taking the first non-null diagnosis among the four joined detail tables
                    // and then the header's own.
                    String diagId = "", col_diagid = "";

                    //***********************consultar ultimo diagnostico 
                    diagId = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID "
                                                                + " FROM HISTOCLINICA H "
                                                                + " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID "
                                                                + " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID "
                                                                + " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID "
                                                                + " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID "
                                                                + " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");
                    // A found diagnosis id is spliced in as a literal DIAGID column so the bound
                    // diagnosis lookup is preselected; when none is found the column is absent.
                    if (diagId != "")
                        col_diagid = " , " + diagId + " DIAGID ";

                    // EDAD and TIPOEDAD are computed from the birth date against today. For
                    // someone born 10 March 2000, on 5 March 2024 the year gap is 24, the months
                    // are equal and day 5 is below 10, so the result is 23 Años. For someone born
                    // 20 January 2024, on 10 March 2024 the result is (3-1)-1 = 1 Meses. Codes for
                    // user type 0 to 7, affiliation letters and civil status are turned into
                    // labels. The contract and site label texts are inserted as quoted literals
                    // with their quotes doubled.
                    FBData.SelectCommand = "SELECT FIRST 1 "
                            + "coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID "
                            + " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  "
                            + "  (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC)," //también Puede que solo sea meses
                            + "  (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), "
                            + "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  "
                            + "  ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),  "
                            + "  (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), "
                            + "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "//si el mes es mayor o igual y el dia es mayor o igual es 1 año si no es menor a un año
                            + "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "
                            + "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),  "
                            + "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "//si el mes es mayor y el dia es mayor o igual es 1 año si no quiere decir que es más de 1 año
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  "
                            + "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  "
                            + "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
                            + " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) "
                            + "),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) "
                            + ") EDAD, "
                            + "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', "
                            + "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), "
                            + "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                            + "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
                            + "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', "
                            + "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) "
                            + ") TIPOEDAD "
                            + ","
                            + "CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) "
                            + "||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) "
                            + "||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC "
                            + ",U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  "
                            + "iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "
                            + "iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, "
                            + "iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, "
                            + "iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil "
                            + ", m.nombre CIUDAD, '" + ("" + lbContrato.Text).Replace("'", "''") + "' CONTRATO"
                            + ", '" + ("" + sedatencion.Text).Replace("'", "''") + "' SEDEATENCION " + col_diagid + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo', "
                            + "  IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo', "
                            + "  IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN "
                            + " FROM USUAHOSP U "
                            + " left join municipio m on(m.munid=u.munid) "
                            + " WHERE U.USUAHOSID='" + vIdPaciente + "'";

                    // On postbacks the form is not rebound, so user input is preserved; the
                    // lookups below still run on every request.
                    if (!IsPostBack)
                    {
                        FLConsultaNutricional.DataBind();
                    }

                    //***********************Si no tiene contrato definido se busca el mas reciente de la entidad
                    if (vContaid == null || vContaid == "")
                    {
                        // Because this runs on every postback before the click event, the save
                        // handler sees a contract id. It is taken from the current contract, or
                        // else from the first current contract.
                        string idconta = Global_asax.getIDContratoVigente(vIdPaciente);
                        if (idconta != "")
                            vContaid = idconta;
                        else
                            vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente);
                    }

                    // The entity comes from getEntidad for this patient and contract; when that is
                    // empty, it falls back to the entity linked on the patient row.
                    String nomenti = Global_asax.getEntidad(vIdPaciente, vContaid);
                    if (nomenti != "")
                        entidad.Text = nomenti;
                    else
                        entidad.Text = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente);

                    // The code maps the age-unit text as Años or Año to 1, Meses to 2 and Dias to 3; any
                    // other text leaves vdma at its empty default.
                    vtipedad = tipoedad.Text.Trim();
                    if (vtipedad == "Años")
                        vdma = "1";
                    if (vtipedad == "Año")
                        vdma = "1";
                    if (vtipedad == "Meses")
                        vdma = "2";
                    if (vtipedad == "Dias")
                        vdma = "3";
                }
            }
        }
        /// <summary>
        /// Inserts the consultation. On success it redirects to the same URL with the new id, so
        /// the next load takes the existing-record branch.
        /// </summary>
        protected void BTGuardar_Click(object sender, EventArgs e)
        {
            FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());

            myConnection.Open();
            FbTransaction myTransaction = myConnection.BeginTransaction();
            try
            {
                // The command is bound to the transaction. CrudCommand with "I" adds the header
                // parameters as well as the shared consultation fields.
                using (FbCommand myCommand = new FbCommand("ZALTEMEX_INS_HCCONSULNUTRICIONA", myConnection, myTransaction))
                {
                    //Insertar
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Clear();
                    CrudCommand(myCommand, "I");
                    // The procedure returns the new id in a row; if no row comes back, VHistoriaid
                    // keeps "N".
                    FbDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.HasRows && myReader.Read())
                    {

                        VHistoriaid = myReader["vhistoriaid"].ToString();
                    }
                    myReader.Close();
                }
                myTransaction.Commit();
                ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE INSERTA CONSULTA NUTRICIONAL DEL PACIENTE: " + nombre.Text.ToUpper() + " CON ID" + VHistoriaid);
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Insertado con Exito.') </script>", false);
                BTActualizar.Visible = true;
                BTGuardar.Visible = false;
                BtnImprimir.Visible = true;
            }
            catch (Exception error)
            {
                // Any failure, including a bad birth-date label in CrudCommand, rolls back the
                // insert and stores the error text in Session["ErrorTNSBD"]. The return skips the
                // redirect, while finally still closes the connection.
                myTransaction.Rollback();
                HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], error.ToString());
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                return;
            }
            finally
            {
                myConnection.Close();
            }
            // For example, "...histoid=N&master=1" becomes "...histoid=457&master=1" when the
            // procedure returned 457.
            url = Request.Url.ToString();
            url = url.Replace("=N", "=" + VHistoriaid);
            Response.Redirect(url);
        }

        /// <summary>
        /// Updates the consultation only when ZALTEMEX_PermiteEditarHC accepts the stored FECHA and
        /// IMPRESO values; otherwise it shows the printed-record alert and changes nothing.
        /// </summary>
        protected void BTActualizar_Click(object sender, EventArgs e)
        {
            if(Global_asax.ZALTEMEX_PermiteEditarHC(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"),ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO")))
            {
                FbConnection myConnection = new FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
                myConnection.Open();
                FbTransaction myTransaction = myConnection.BeginTransaction();
                try
                {
                    using (FbCommand myCommand = new FbCommand())
                    {
                        myCommand.Connection = myConnection;
                        myCommand.Transaction = myTransaction;
                        // The statement text from CrearLog runs in the same transaction as the
                        // update, so both commit or roll back together.
                        myCommand.CommandText = Global_asax.CrearLog(VHistoriaid);
                        myCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                    }
                    using (FbCommand myCommand = new FbCommand("ZALTEMEX_UPD_HCCONSULNUTRICIONA", myConnection, myTransaction))
                    {
                        myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                        myCommand.Parameters.Clear();
                        // "U" adds only VHISTORIAID before the shared fields; the header data from
                        // the first insert is not sent again.
                        CrudCommand(myCommand, "U");
                        myCommand.ExecuteNonQuery();
                    }
                    myTransaction.Commit();
                    ClassLibraryZALTEMEX.TNSBD.AddLog("INS", "SE MODIFICA " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);
                    BtnImprimir.Visible = true;
                    BTActualizar.Visible = true;
                    BTGuardar.Visible = false;
                }
                catch (Exception error)
                {
                    // A failed update rolls back both the log statement and the update, and leaves
                    // the error text in the session.
                    myTransaction.Rollback();
                    HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], error.ToString());
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
                    return;
                }
                finally
                {
                    myConnection.Close();
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false);
                return;
            }

        }

        /// <summary>
        /// Fills the stored-procedure parameters from the form. "I" adds the history header fields
        /// and "U" adds only the history id, and then both add the diagnoses, measurements,
        /// body-composition and diet fields. Parameter names must match the procedure being called.
        /// </summary>
        protected void CrudCommand(FbCommand Vcomando, String vTipo)
        {
            // vHoy is sent in the current culture's short date format; vhora is sent as 24-hour
            // "HH:mm", for example "14:05".
            DateTime vHoy = System.DateTime.Today;
            vhora = DateTime.Now;
            // The professional is read again at save time, so it follows the current user rather
            // than the one who opened the page.
            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            //***Validacion se hizo para DW que fechanac en algun caso llega sin valor
            string vFechanac = "01/01/1950";
            // An empty birth-date label sends the fallback "01/01/1950". Otherwise the label is
            // parsed, which throws FormatException if it is not a date, and compared with the
            // patient's stored FECHANAC; the stored value wins when the two differ.
            if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
            {
                vFechanac = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
                String vFechanac2 = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
                // Only the first ten characters of the stored value are compared, so any text
                // after the date part is dropped.
                if (vFechanac2.Length > 10)
                    vFechanac2 = vFechanac2.Substring(0, 10);
                if (vFechanac != vFechanac2)
                    vFechanac = vFechanac2;
            }

            //** ejecutar comando**
            if (vTipo == "I")
            {
                Vcomando.Parameters.Add("PECONSECUTIVO", histoclica.Text);
                Vcomando.Parameters.Add("PEUSUAHOSID", vIdPaciente);
                Vcomando.Parameters.Add("PEFECHA", vHoy.ToString("d"));
                Vcomando.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
                Vcomando.Parameters.Add("PEEDAD", this.edad.Text);
                Vcomando.Parameters.Add("PEDMA", this.vdma);
                Vcomando.Parameters.Add("PENOMBRE", this.nombre.Text);
                Vcomando.Parameters.Add("PEGENERO", this.sexo.Text);
                Vcomando.Parameters.Add("PEFECHANAC", vFechanac);
                Vcomando.Parameters.Add("PETIPOIDENT", this.identipo.Text);
                Vcomando.Parameters.Add("PENUMIDENTIDAD", this.numerodoc.Text);
                Vcomando.Parameters.Add("PEENTIDAD", this.entidad.Text);
                Vcomando.Parameters.Add("PETIPOAFILIADO", this.tipoafilia.Text);
                Vcomando.Parameters.Add("PETIPOUSUARIO", this.tipousua.Text);
                Vcomando.Parameters.Add("PESEDEATENCION", this.sedatencion.Text);
                Vcomando.Parameters.Add("PEDIRECCION", this.direccion.Text);
                Vcomando.Parameters.Add("PECIUDAD", this.ciudad.Text);
                Vcomando.Parameters.Add("PETELEFONOS", this.telefono.Text);
                Vcomando.Parameters.Add("PEPROFID", this.vprofid);
                // A null vContaid also takes this first branch, so the value sent is still null.
                if (vContaid != "")
                    Vcomando.Parameters.Add("PECONTAID", this.vContaid);
                else
                    Vcomando.Parameters.Add("PECONTAID", null);
                Vcomando.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
                Vcomando.Parameters.Add("PETIPOHISTOCLINICAID", this.vTipohistoId);

                // The additional professional is sent as the lookup's raw Value, which may be null
                // when nothing is chosen.
                Vcomando.Parameters.Add("PROFADIC", this.ProfesionalAdic.Value);
                if (this.FechaPS.Text.ToString() != "")
                    Vcomando.Parameters.Add("FECHAPS", this.FechaPS.Text.ToString());
                else
                    Vcomando.Parameters.Add("FECHAPS", null);
            }
            if (vTipo == "U")
            {
                Vcomando.Parameters.Add("VHISTORIAID", VHistoriaid);
            }
            //**diagnosticos**
            if (this.Diagnostico1.Value == null)
                this.Diagnostico1.Value = "1";
            // Empty secondary diagnoses are written back into the controls as "1" before sending.
            // The primary Diagnostico has no default, so a null value throws on ToString and the
            // caller rolls back.
            if (this.Diagnostico2.Value == null)
                this.Diagnostico2.Value = "1";
            if (this.Diagnostico3.Value == null)
                this.Diagnostico3.Value = "1";

            Vcomando.Parameters.Add("PEDIAGID", this.Diagnostico.Value.ToString());
            Vcomando.Parameters.Add("PEDIAGID1", this.Diagnostico1.Value.ToString());
            Vcomando.Parameters.Add("PEDIAGID2", this.Diagnostico2.Value.ToString());
            Vcomando.Parameters.Add("PEDIAGID3", this.Diagnostico3.Value.ToString());

            // Measurements are sent as the controls' raw text; any numeric conversion happens past
            // this call.
            Vcomando.Parameters.Add("PEPESOINGRE", this.PesoIngreso.Text);
            Vcomando.Parameters.Add("PETALLA", this.Talla.Text);
            Vcomando.Parameters.Add("PECOMPLEXION", this.Complexion.Text);
            Vcomando.Parameters.Add("PEPESOACTUAL", this.PesoActual.Text);
            Vcomando.Parameters.Add("PESEMGESTACION", this.SemGestacion.Text);
            Vcomando.Parameters.Add("PEACTTRABAJO", this.ActTrabajo.Text);
            Vcomando.Parameters.Add("PEACTFISICA", this.ActFisica.Text);
            Vcomando.Parameters.Add("PEARMUSCBRAZO", this.ArMusBrazo.Text);
            Vcomando.Parameters.Add("PEARGRASABRAZO", this.ArGrasaBrzo.Text);
            Vcomando.Parameters.Add("PEEXAMENLAB", this.ExamenLab.Text);
            Vcomando.Parameters.Add("PEPBICEPS", this.PBiceps.Text);
            Vcomando.Parameters.Add("PEPTRICEPS", this.PTriceps.Text);
            Vcomando.Parameters.Add("PEPSUBESCAP", this.PSubescap.Text);
            Vcomando.Parameters.Add("PEPSUPRAILIACO", this.PSuprailiaco.Text);
            Vcomando.Parameters.Add("PEPUMBILICAL", this.PUmbilical.Text);
            Vcomando.Parameters.Add("PEPSUPRAESPINAL", this.PSupraespinal.Text);
            Vcomando.Parameters.Add("PEPABDOMINAL", this.PAbdominal.Text);
            Vcomando.Parameters.Add("PEPMUSLO", this.PMuslo.Text);
            Vcomando.Parameters.Add("PEPPIERNA", this.PPierna.Text);
            Vcomando.Parameters.Add("PEPERBRAZO", this.PerBrazo.Text);
            Vcomando.Parameters.Add("PEPERABDOMINAL", this.PerAbdominal.Text);
            Vcomando.Parameters.Add("PEPEROMBILICAL", this.PerOmbilical.Text);
            Vcomando.Parameters.Add("PEPERCADERA", this.PerCadera.Text);
            Vcomando.Parameters.Add("PEPERMUSLOMED", this.PerMusloMed.Text);
            Vcomando.Parameters.Add("PEPERPIERNA", this.PerPierna.Text);

            // These three groups carry the actual, reference and suggested body-composition
            // values; the last two names use the CSS prefix to match the CSSPESOMAGRO and CSSIMC
            // columns.
            Vcomando.Parameters.Add("PECCAPESOACT", this.CcaPesoAct.Text);
            Vcomando.Parameters.Add("PECCAPORCGRASA", this.CcaPorcGrasa.Text);
            Vcomando.Parameters.Add("PECCAPESOGRASO", this.CcaPesoGraso.Text);
            Vcomando.Parameters.Add("PECCAPESOMAGRO", this.CcaPesoMagro.Text);
            Vcomando.Parameters.Add("PECCAIMC", this.CcaIMC.Text);

            Vcomando.Parameters.Add("PECCRPESOSALUD", this.CcrPesoSalud.Text);
            Vcomando.Parameters.Add("PECCRGRASA", this.CcrGrasa.Text);
            Vcomando.Parameters.Add("PECCRPESOGRASO", this.CcrPesoGraso.Text);
            Vcomando.Parameters.Add("PECCRPESOMAGRO", this.CcrPesoMagro.Text);
            Vcomando.Parameters.Add("PECCRIMC", this.CcrIMC.Text);

            Vcomando.Parameters.Add("PECCSPESOSALUD", this.CcsPesoSalud.Text);
            Vcomando.Parameters.Add("PECCSPORCGRASA", this.CcsPorcGrasa.Text);
            Vcomando.Parameters.Add("PECCSPESOGRASO", this.CcsPesoGraso.Text);
            Vcomando.Parameters.Add("PECSSPESOMAGRO", this.CssPesoMagro.Text);
            Vcomando.Parameters.Add("PECSSIMC", this.CssIMC.Text);

            Vcomando.Parameters.Add("PEESTADOCORP", this.EstadoCorp.Text);

            // Unanswered diet radio lists are written back as "A" so that ToString below never
            // sees null.
            if (this.Certupla.Value == null)
                this.Certupla.Value = "A";
            if (this.Rverduras.Value == null)
                this.Rverduras.Value = "A";
            if (this.Rfrutas.Value == null)
                this.Rfrutas.Value = "A";
            if (this.Carh.Value == null)
                this.Carh.Value = "A";
            if (this.Rlacteos.Value == null)
                this.Rlacteos.Value = "A";
            if (this.RGrasas.Value == null)
                this.RGrasas.Value = "A";

            Vcomando.Parameters.Add("PECERTUPLA", this.Certupla.Value.ToString());
            Vcomando.Parameters.Add("PEVERDURAS", this.Rverduras.Value.ToString());
            Vcomando.Parameters.Add("PEFRUTAS", this.Rfrutas.Value.ToString());
            Vcomando.Parameters.Add("PECARH", this.Carh.Value.ToString());
            Vcomando.Parameters.Add("PELACTEOS", this.Rlacteos.Value.ToString());
            Vcomando.Parameters.Add("PEGRASAS", this.RGrasas.Value.ToString());

            // The free-text observations are sent as typed, empty strings included.
            Vcomando.Parameters.Add("PECERTUPLAOBS", this.Certuplaobs.Text);
            Vcomando.Parameters.Add("PEVERDURASOBS", this.verdurasobs.Text);
            Vcomando.Parameters.Add("PEFRUTASOBS", this.FrutaObs.Text);
            Vcomando.Parameters.Add("PECARHOBS", this.CarhObs.Text);
            Vcomando.Parameters.Add("PELACTEOSOBS", this.LacteosObs.Text);
            Vcomando.Parameters.Add("PEGRASASOBS", this.GrasasObs.Text);
        }

        /// <summary>
        /// Marks the history as printed before logging and redirecting, so later
        /// ZALTEMEX_PermiteEditarHC checks receive the updated IMPRESO value. The report page gets
        /// histoid, master and getid in its query string.
        /// </summary>
        protected void BtnImprimir_Click(object sender, EventArgs e)
        {
            Global_asax.AsignarImpreso(VHistoriaid);
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + this.Titulo.Text.ToUpper() + " DEL PACIENTE: "+ nombre.Text.ToUpper() +" IDENTIFICACION ="+numerodoc.Text);
            Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente);
        }
    }
}
