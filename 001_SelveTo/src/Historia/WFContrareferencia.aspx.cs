/*
 * Serves a page where a user picks one of a patient's posted, non-annulled service invoices and
 * then records, edits, clears or prints the counter-reference stored for that invoice in
 * FACTSERSELF. PreInit picks the master page and copies request parameters into fields. Load
 * points every data source at the session connection, defines the patient, invoice, template,
 * municipality and entity queries, and sets a baseline for button visibility. The consult handler
 * either fills the form from a stored row or prepares a new entry with the next consecutive
 * number. Insert and update first write the row with concatenated SQL holding a template cut to
 * 30000 characters, then rewrite the full template through a parameterized command in its own
 * transaction.
 */
namespace SelveTo.Historia
{
    using System;
    using System.Web;
    using System.Web.UI;
    using DevExpress.Web;
    using ClassLibraryZALTEMEX;
    using System.Data;
    using System.Web.UI.WebControls;
    using FirebirdSql.Data.FirebirdClient;



    /// <summary>
    /// The page's fields are rebuilt on every request, so any value that must survive a postback is
    /// read again from the query string in PreInit or comes back through control state.
    /// </summary>
    public class WFContrareferencia : System.Web.UI.Page
    {
        /// <summary>
        /// Variable de Entrada.
        /// </summary>
        private string VHistoriaid;
        /// <summary>
        /// Patient id used by every patient and invoice query. It stays "1" when the URL has no
        /// getid, and also when it has no master parameter, because PreInit reads the query string
        /// only when master is present.
        /// </summary>
        private string vIdPaciente = "1";
        /// <summary>
        /// Care-history type from vtipohc. On first load it is passed, together with the patient
        /// id, to the route validation.
        /// </summary>
        private string vTipohistoId;
        /// <summary>
        /// Assigned in Load from the stored default-professional variable, which is keyed by the
        /// session user id.
        /// </summary>
        private string vprofid = "";
        /// <summary>
        /// Only the exact text "1" selects the editing master page; null or any other value means
        /// the main health master. The same value is forwarded to the print report.
        /// </summary>
        private string vmaster;
        /// <summary>
        /// Refreshed on each load from the trimmed sexo label. "O" is the only value that keeps the
        /// other-gender label visible.
        /// </summary>
        private string vsexo = "";
        /// <summary>
        /// The default is replaced on each load by the trimmed text of the tipoedad label.
        /// </summary>
        private string vtipedad = "Años";
        /// <summary>
        /// Load sets it first to the current moment and later to today's date at midnight;
        /// CrudCommandMaster sets it to today again.
        /// </summary>
        private DateTime vfecha;
        /// <summary>
        /// Stamped with the current time whenever CrudCommandMaster fills a command.
        /// </summary>
        private DateTime vhora;
        /// <summary>
        /// Contract id taken from contaid and handed to the master page on postbacks. It stays null
        /// when the parameter is missing or empty.
        /// </summary>
        private string vContaid;

        #region "Controles"
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivGeneral;
        /// <summary>
        /// Form layout holding the patient labels. It is bound once on first load, and its item
        /// named "plantilla" is shown after a template is chosen.
        /// </summary>
        protected ASPxFormLayout GVHistoclinica;
        protected ASPxLabel nombre;
        protected ASPxLabel histoclica;
        protected ASPxLabel sexo;
        protected ASPxLabel fecnaci;
        protected ASPxLabel edad;
        protected ASPxLabel tipoedad;
        protected ASPxLabel identipo;
        protected ASPxLabel numerodoc;
        protected ASPxLabel direccion;
        protected ASPxLabel ciudad;
        protected ASPxLabel entidad;
        protected ASPxLabel telefono;
        protected ASPxLabel tipoafilia;
        protected ASPxLabel tipousua;
        protected ASPxLabel email;
        protected ASPxLabel OtroGenero;
        protected ASPxLabel Titulo;
        protected ASPxLabel fecatencion;
        protected ASPxLabel sedatencion;
        /// <summary>
        /// The code treats Text as the invoice code (codcomp, prefix and number joined) and Value
        /// as the numeric factserid. An empty Text blocks consult, insert, update and delete.
        /// </summary>
        protected ASPxGridLookup Factura;
        protected ASPxButton BtnConsultar;
        protected ASPxTextBox Resnombre1;
        protected ASPxTextBox Resnombre2;
        protected ASPxTextBox Resapellido1;
        protected ASPxTextBox Resapellido2;
        protected ASPxComboBox ResTipoIdentificacion;
        protected ASPxTextBox Resnumeroidentificacion;
        protected ASPxTextBox Resdireccion;
        protected ASPxTextBox Restelefono;
        protected ASPxGridLookup Resmunicipio;
        protected ASPxTextBox nomprof;
        protected ASPxTextBox telprof;
        protected ASPxTextBox serviciocontraref;
        protected ASPxTextBox numref;
        protected ASPxTextBox fecharef;
        protected ASPxTextBox horaref;
        protected ASPxGridLookup Refentidad;
        protected ASPxMemo hallazgos;
        protected ASPxMemo impdiag;
        protected ASPxMemo plandiag;
        protected ASPxMemo recomendaciones;
        /// <summary>
        /// Template chooser filled by FBDataPlant. Changing the selection loads the chosen LAYOUT
        /// into Formato.
        /// </summary>
        protected ASPxComboBox IdPlantilla;
        /// <summary>
        /// HTML editor for the counter-reference template. Its full, unmodified Html is what
        /// BTActualizarPlant stores.
        /// </summary>
        protected DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor Formato;
        /// <summary>
        /// Button visibility encodes the state: none before an invoice is consulted, only Insert
        /// when no counter-reference exists, and Update, Delete and Print once one does.
        /// </summary>
        protected ASPxButton BTInsertar;
        protected ASPxButton BTActualizar;
        protected ASPxButton BTBorrar;
        protected ASPxButton BTImprimir;
        protected System.Web.UI.WebControls.Label lBerror;
        /// <summary>
        /// Each data source gets its connection string and the Firebird provider in Load on every
        /// request, before any control binds to it.
        /// </summary>
        protected SqlDataSource FBDataSource1;
        protected SqlDataSource FBDataSource2;
        protected SqlDataSource FBDataSource3;
        protected SqlDataSource FBDataSource4;
        protected SqlDataSource FBDataSource7;
        /// <summary>
        /// Patient data source. Load rebuilds its query on every request from vIdPaciente.
        /// </summary>
        protected SqlDataSource FbData;
        protected SqlDataSource FBDataPlant;
        #endregion

        #region "Master"
        /// <summary>
        /// PreInit is the last stage where MasterPageFile may still be assigned, so the master
        /// choice and the reading of request parameters both happen here.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
            ////El Parametro Master define que formulario master serviria para la Pagina web.
            if (Request.QueryString["master"] != null)
            {
                vmaster = Request.QueryString["master"];

                // Only "1" picks the editing master; "0", "2" or any other text falls through to
                // the main master.
                if (vmaster == "1")
                {
                    this.MasterPageFile = "~/Editar.Master";

                }

                else
                {
                    this.MasterPageFile = "~/MainSalud.Master";
                }

                //// se le asigna a las variables entrada el valor enviadas por la url
                vTipohistoId = Request.QueryString["vtipohc"];
                VHistoriaid = Request.QueryString["histoid"];


                //// Si vIdPaciente tiene ingreso rescrito se establace por ruta.
                if (Request.QueryString["getid"] != null)
                {
                    // A getid parameter overrides the default patient id "1".
                    this.vIdPaciente = Request.QueryString["getid"];
                }

                //// si existe contaid en la ruta es asignado a la variable
                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                {
                    // An empty contaid is ignored, so vContaid stays null instead of becoming an
                    // empty string.
                    vContaid = Request.QueryString["contaid"];
                }



            }
        }
        #endregion
        #region "Load"
        /// <summary>
        /// Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks with an invoice chosen, holds the picker's value as text.
            string vworkspace = "";
            // Session verification and patient route validation run only on the first request of a
            // page visit, not on postbacks.
            if (!IsPostBack)
            {
                TNSBD.ZALTEMEX_VerificarSesion();
                Page.Title = "Portal ZALTEMEX - Contrareferencia";
                //// Se valida que el paciente tenga un ingreso te endrutaminetos valido.
                TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId); //// Valida Ingreso Del Paciente.
            }
            else
            {
                // The cast must match the master PreInit chose from the same vmaster test; a
                // mismatch would throw InvalidCastException.
                if (vmaster != "1")
                {
                    MainSalud Con = (MainSalud)Master;
                    Con.IDusuario = vIdPaciente;
                    Con.Contratoid = vContaid;

                }
                else
                {
                    Editar Con = (Editar)Master;
                    Con.IDusuario = vIdPaciente;
                    Con.Contratoid = vContaid;

                }

            }

            //// Fixed Connection.
            FBDataPlant.ConnectionString = Session["TNSBD_Conexion"].ToString();
            // All seven sources read Session["TNSBD_Conexion"]. That entry must be set, or
            // ToString throws NullReferenceException before any query runs.
            FBDataPlant.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource7.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource7.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource4.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource4.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource2.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource2.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDataSource1.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource1.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FbData.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FbData.ProviderName = "FirebirdSql.Data.FirebirdClient";





            //// Profesional definido por defecto.
            vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            //// Fecha
            vfecha = System.DateTime.Now;


            //// Mostrar contenido en la página.
            fecatencion.Text = vfecha.ToString("F");
            // fecatencion shows the load moment in the full date/time pattern "F".
            // NomPuestoAtencion must exist in session, for the same ToString reason.
            sedatencion.Text = Session["NomPuestoAtencion"].ToString();


            //// Definiendo consulta sql datos de paciente.
            FbData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID " +
            ",IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), " +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),  " +
            "  (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC))  , " +
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), " +
            "  (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), " +
            "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,  " +
            "  ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),  " +
            " (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE))))))," +
            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, " +
            " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), " +
            " IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), " +
            " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
            " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),  " +
            " (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1)))," +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  " +
            " IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),  " +
            "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), " +
            " IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),  " +
            "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  " +
            "  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) )" +
            ",(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, " +
            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)),  " +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias',  " +
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses',  " +
            "IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))),  " +
            "IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1,  " +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  " +
            "IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'),  " +
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')),  " +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)),  " +
            "IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años',  " +
            "IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) " +
            ") TIPOEDAD " +
            ",U.FECHANAC" +
            ",U.CEDULA" +
            ",U.TIPODOC" +
            ",U.DIRECCION" +
            ",U.TELEFONO" +
            ",'CONTRAREFERENCIA' TITULOPLANTILLA" +
            ",  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', "+
            " iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua " +
            "," +
            " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia , " +
            " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil   " +
            " ,U.TELEFACOMP TELRESPONSABLE  " +
            ",IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE " +
            ",IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  " +
            ",E.NOMBRE NOMENT     " +
            ", U.EMAIL, U.EMAILACOMP , U.OTROGENERO " +
            " FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID " +
            "AND U.USUAHOSID='" + SqlTexto(vIdPaciente) + "'";

            // The patient query built above computes age in SQL. Same year and month gives the day
            // gap in 'Dias'. Same year, different month gives the month gap in 'Meses', one less
            // when today's day is before the birth day, falling back to 30 minus birth day plus
            // today's day in 'Dias'. Example: born month 3 day 25, now month 4 day 10 gives
            // 30-25+10 = 15 Dias. A one-year gap gives 1 'Año', or 11 or 12 minus the month gap
            // 'Meses'. Larger gaps give whole 'Años', one less before the birthday.
            vfecha = System.DateTime.Today;



            if (!IsPostBack)
            {

                // On first load the editable fields start disabled and every action button hidden
                // until an invoice is consulted. Binding the layout fills the patient labels from
                // FbData.
                HabilitarCampo(false);
                GVHistoclinica.DataBind();
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;


            }

            // Lists only this patient's invoices that have FECASENT set and FECANULADA null.
            // CODFACTURA joins codcomp, prefix and number, the same expression the consult handler
            // matches against Factura.Text.
            FBDataSource3.SelectCommand = " SELECT f.factserid,(f.codcomp||f.codprefijo||f.numero) CODFACTURA,f.fecha " +
                                          " FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u,contrato c, profesional p, defactser d, servicio s " +
                                          " WHERE  f.usuaxconid = uc.usuaxconid " +
                                          " AND uc.usuahosid = u.usuahosid and u.usuahosid='" + SqlTexto(vIdPaciente) + "' and f.factserid=d.factserid and d.profela=p.profid and d.servicioid=s.servicioid AND uc.contaid = c.contaid and f.FECASENT is not null and f.FECANULADA is null ";



            // Templates of module 'PS' that are not marked inactive; an INACTIVO of NULL counts as
            // active. The selection handler repeats the inactive filter.
            FBDataPlant.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL)";




            // Municipality and entity lists get their queries only on postbacks with an invoice
            // chosen. Load runs before click handlers, so the visibility set here is a baseline
            // that the clicked handler may change later in the same request.
            if (IsPostBack == true && Factura.Value != null)
            {

                vworkspace = Factura.Value.ToString();
                if (vworkspace != "" && vworkspace != null)
                {
                    FBDataSource4.SelectCommand = "SELECT M.MUNID,M.CODIGO,M.NOMBRE,D.NOMBRE NOMBREDPTO FROM MUNICIPIO M, DEPARTAMENTO D WHERE M.DEPAID = D.DEPAID";

                    FBDataSource7.SelectCommand = "SELECT ENTID,CODIGO,NIT,NOMBRE,TELEFONO FROM ENTIDAD ORDER BY 2";

                }

            }
            else
            {
                // First request, or a postback with no invoice value: every action stays hidden
                // unless a click handler shows it.
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;

            }

            // Reads the labels as they stand at this point of the request, after the first-load
            // binding.
            vtipedad = tipoedad.Text.Trim();
            vsexo = sexo.Text.Trim();

            // The other-gender label is visible only for sex "O". The StartsWith test stops the
            // prefix from being added twice when the label text carries over into a later request.
            if (vsexo != "O")
            {
                this.OtroGenero.Visible = false;
            }
            else if (!this.OtroGenero.Text.StartsWith("Otro Género : "))
            {
                this.OtroGenero.Text = "Otro Género : "+ this.OtroGenero.Text;
            }

        }
        #endregion

        #region "Metodos"
        /// <summary>
        /// Habilitar o Deshabilitar Campo.
        /// </summary>
        protected void HabilitarCampo(bool Tipo)
        {
            // Toggles the editable counter-reference fields; the municipality, entity and template
            // controls are not touched. Enabling also sets the date to today's short date and the
            // time to 12:00, so callers that load stored values must assign them after this call,
            // as the consult handler does.
            Resnombre1.Enabled = Tipo;
            Resnombre2.Enabled = Tipo;
            Resapellido1.Enabled = Tipo;
            Resapellido2.Enabled = Tipo;
            ResTipoIdentificacion.Enabled = Tipo;
            Resnumeroidentificacion.Enabled = Tipo;
            Resdireccion.Enabled = Tipo;
            Restelefono.Enabled = Tipo;
            serviciocontraref.Enabled = Tipo;
            numref.Enabled = Tipo;
            fecharef.Enabled = Tipo;
            horaref.Enabled = Tipo;
            if (Tipo) {
                fecharef.Text = DateTime.Now.ToShortDateString();
                horaref.Text = "12:00";
            }
            
            hallazgos.Enabled = Tipo;
            impdiag.Enabled = Tipo;
            plandiag.Enabled = Tipo;
            recomendaciones.Enabled = Tipo;
            nomprof.Enabled = Tipo;
            telprof.Enabled = Tipo;

        }

        /// <summary>
        /// Duplica las comillas simples de un texto para usarlo dentro de una cadena SQL.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            // Null becomes empty text, and each single quote is doubled so the value stays inside
            // a quoted SQL literal; for example a'b becomes a''b. Callers add the surrounding
            // quotes themselves.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Devuelve el valor como número entero para SQL, o NULL si no es numérico.
        /// </summary>
        private static string SqlNumero(object valor)
        {
            long numero;
            // The result is placed unquoted in SQL. "42" gives 42, while null, "", "4.2" or plain
            // text give the literal NULL, so a non-numeric key produces a condition such as
            // factserid = NULL, which matches no row.
            if (valor != null && long.TryParse(valor.ToString(), out numero))
            {
                return numero.ToString();
            }
            return "NULL";
        }
        #endregion
        #region "Click"
        /// <summary>
        /// Botón Consultar.
        /// </summary>
        protected void BTConsultar_Click(object sender, EventArgs e)
        {
            
            // Without invoice code text the page only hides every action.
            if (Factura.Text != null && Factura.Text != "")
            {
                string Contareferencia = "";
                // Matches the invoice by its joined code. The left join to FactserSelf means an
                // invoice with no counter-reference still returns a row, with every fs column
                // DBNull. FIRST 1 keeps a single row even when several detail lines join.
                DataTable Fconsulta = TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 f.codcomp,f.codprefijo,f.numero,f.fecanulada ,f.fecasent, f.factserid,u.nombre1,u.nombre2,u.apell1,u.apell2,u.cedula, c.descrip,  p.codigo codprof,p.nombre||' '||coalesce(p.apellidos,'') nomprof, s.codigo codser, s.descripcion nomser, fs.*  FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u,contrato c, profesional p, defactser d, servicio s  WHERE f.codcomp||f.codprefijo||f.numero = '" + SqlTexto(Factura.Text) + "' AND f.usuaxconid = uc.usuaxconid AND uc.usuahosid = u.usuahosid  and f.factserid=d.factserid and d.profela=p.profid and d.servicioid=s.servicioid AND uc.contaid = c.contaid and f.FECASENT is not null and f.FECANULADA is null ");
                // A non-null table enables the fields before filling them. If the table has no
                // rows, the fields stay enabled with only Insert visible.
                if (Fconsulta != null)
                {
                    HabilitarCampo(true);
                    BTInsertar.Visible = true;
                    BTActualizar.Visible = false;
                    BTBorrar.Visible = false;
                    BTImprimir.Visible = false;


                    foreach (DataRow item in Fconsulta.Rows)
                    {

                        // A non-empty NUMREMENT marks an existing counter-reference. DBNull gives
                        // empty text, so an invoice whose columns were cleared by Delete takes the
                        // new-entry branch.
                        if (item["NUMREMENT"].ToString() != "")
                        {

                            // A NULL column arrives as DBNull, whose ToString is empty, so unset
                            // stored fields show up blank.
                            numref.Text = item["NUMREMENT"] != null ? item["NUMREMENT"].ToString() : "";
                            fecharef.Text = item["fecharement"] != null ? item["fecharement"].ToString() : "";
                            horaref.Text = item["HORAINGIPS"] != null ? item["HORAINGIPS"].ToString() : "";
                            hallazgos.Text = item["hallazgo"] != null ? item["hallazgo"].ToString() : "";
                            impdiag.Text = item["impdiag"] != null ? item["impdiag"].ToString() : "";
                            plandiag.Text = item["plandf"] != null ? item["plandf"].ToString() : "";
                            recomendaciones.Text = item["recomendacion"] != null ? item["recomendacion"].ToString() : "";
                            Resnombre1.Text = item["CREFNOM1"] != null ? item["CREFNOM1"].ToString() : "";
                            Resnombre2.Text = item["CREFNOM2"] != null ? item["CREFNOM2"].ToString() : "";
                            Resapellido1.Text = item["CREFAPELL1"] != null ? item["CREFAPELL1"].ToString() : "";
                            Resapellido2.Text = item["CREFAPELL2"] != null ? item["CREFAPELL2"].ToString() : "";
                            Resnumeroidentificacion.Text = item["CREFNUMIDEN"] != null ? item["CREFNUMIDEN"].ToString() : "";
                            Resdireccion.Text = item["CREFDIR"] != null ? item["CREFDIR"].ToString() : "";
                            Restelefono.Text = item["CREFTELEF"] != null ? item["CREFTELEF"].ToString() : "";
                            // The stored type code is used directly as the combo index. DBNull
                            // gives index 0.
                            ResTipoIdentificacion.SelectedIndex = item["CREFTIPOIDEN"] != null && item["CREFTIPOIDEN"] != DBNull.Value ? Convert.ToInt32(item["CREFTIPOIDEN"].ToString()) : 0;
                            serviciocontraref.Text = item["CREFNOMSER"] != null ? item["CREFNOMSER"].ToString() : "";
                            nomprof.Text = item["CREFNOMPROF"] != null ? item["CREFNOMPROF"].ToString() : "";
                            telprof.Text = item["CREFTELPROF"] != null ? item["CREFTELPROF"].ToString() : "";
                            Formato.Html = item["CREFPLANTILLA"]!= null ? item["CREFPLANTILLA"].ToString() : "";
                           

                            // A DBNull municipality or entity sets the lookup value to empty text.
                            if (item["CREFMUNID"] != null)
                            {
                                Resmunicipio.Value = item["CREFMUNID"].ToString();
                            }
                            if (item["entident"] != null)
                            {
                                Refentidad.Value = item["entident"].ToString();
                            }



                            // Existing record: Insert is hidden, and Update, Delete and Print are
                            // shown.
                            BTInsertar.Visible = false;
                            BTActualizar.Visible = true;
                            BTBorrar.Visible = true;
                            BTImprimir.Visible = true;
                        }
                        else
                        {
                            
                            // A new entry gets today's date and time as dd/MM/yyyy and HH:mm,
                            // replacing the 12:00 that HabilitarCampo set.
                            fecharef.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                            horaref.Text = System.DateTime.Now.ToString("HH:mm");

                            // The proposed number comes from the consecutive helper applied to the
                            // stored GH_CONSCONTRAREFER variable. The insert handler writes that
                            // variable back after a save.
                            Contareferencia = TNSBD.ZALTEMEX_Consec(TNSBD.ZALTEMEX_LeeVar("GH_CONSCONTRAREFER"));

                            numref.Text = Contareferencia;


                            // Clears any text left from an earlier consult in this page visit.
                            Resnombre1.Text = "";
                            Resnombre2.Text = "";
                            Resapellido1.Text = "";
                            Resapellido2.Text = "";
                            Resnumeroidentificacion.Text = "";
                            Resdireccion.Text = "";
                            Restelefono.Text = "";
                            ResTipoIdentificacion.SelectedIndex = 0;
                            serviciocontraref.Text = "";
                          
                            hallazgos.Text = "";
                            impdiag.Text = "";
                            plandiag.Text = "";
                            recomendaciones.Text = "";
                            nomprof.Text = "";
                            telprof.Text = "";
                            Formato.Html = "";

                            BTInsertar.Visible = true;
                            BTActualizar.Visible = false;
                            BTBorrar.Visible = false;
                            BTImprimir.Visible = false;


                        }



                    }
                }
                else
                {

                    // A null table leaves the fields as they were and offers only Insert.
                    BTInsertar.Visible = true;
                    BTActualizar.Visible = false;
                    BTBorrar.Visible = false;
                    BTImprimir.Visible = false;

                    return;
                }


            }
            else
            {
                // An empty invoice code hides every action.
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;

            }

        }
        /// <summary>
        /// Botón Insertar.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            // "NULL" is a SQL literal placed unquoted whenever no municipality or department is
            // found.
            string municipio = "NULL", depto="NULL", plant = "";

            

            if (Factura.Text != null && Factura.Text != "")
            {
                // Checks run in a fixed order (number, date and time, entity, then the four
                // clinical texts) and stop at the first failure with a browser alert.
                if (numref.Text == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar Numero de Contrareferencia.') </script>", false);
                    return;
                }
                try
                {
                    // These conversions only test the input; an exception means invalid text.
                    // Parsing follows the server's current culture, which decides how a typed date
                    // such as dd/MM/yyyy is read.
                    Convert.ToDateTime(fecharef.Text);
                    Convert.ToDateTime(horaref.Text);
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar una Fecha y Hora Correcta.') </script>", false);
                    return;
                }
                if (Refentidad.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar una Entidad.') </script>", false);
                    return;

                }
                if (hallazgos.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar los Hallazgos de la Contrareferencia.') </script>", false);
                    return;
                }
                if (impdiag.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar la Impresión Diagnostica del Paciente.') </script>", false);
                    return;
                }
                if (plandiag.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar el Plan de la Contrareferencia del Paciente.') </script>", false);
                    return;
                }
                if (recomendaciones.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar las Recomendaciones del Paciente.') </script>", false);
                    return;
                }

                if (Resmunicipio.Value != null)
                {
                    // The department is the DEPAID of the municipality row; an empty lookup result
                    // keeps the literal NULL.
                    municipio = SqlNumero(Resmunicipio.Value);
                    if (TNSBD.ZALTEMEX_Lockup(municipio, "MUNICIPIO", "MUNID", "DEPAID") != "")
                    {
                        depto = TNSBD.ZALTEMEX_Lockup(municipio, "MUNICIPIO", "MUNID", "DEPAID");
                    }

                }

                #region "Plantilla"

                // The copy written here is cut to 30000 characters, and its single quotes are
                // turned into double quotes so it fits a quoted literal. BTActualizarPlant then
                // rewrites the column with the full, unaltered editor HTML. Example: a
                // 45000-character template keeps its first 30000 characters here.
                plant = Formato.Html.ToString();

                string layout = plant;

                if (plant.Length > 30000)
                {
                    plant = plant.Substring(0, 30000);
                }
                plant = plant.Replace("'", "\"");
                layout.Replace("'", "\"");

                #endregion

                // INSERT when FACTSERSELF has no row for this invoice id, otherwise UPDATE. A row
                // left behind by Delete, with its columns cleared, therefore goes through UPDATE.
                if (TNSBD.ZALTEMEX_Lockup(SqlNumero(Factura.Value), "FACTSERSELF", "FACTSERID", "FACTSERID") == "")
                {

                    // The date is written as MM/dd/yyyy and Clase is fixed to '00'. The helper
                    // returning -1 is treated as failure.
                    if (TNSBD.ZALTEMEX_QComando("INSERT INTO factserself(factserid,numrement,fecharement,hallazgo,impdiag,plandf,recomendacion,entident,CREFNOM1,CREFNOM2,CREFAPELL1,CREFAPELL2,CREFTIPOIDEN,CREFNUMIDEN,CREFDIR,CREFTELEF,CREFMUNID,CREFDEPTOID,CREFNOMPROF,CREFTELPROF,CREFNOMSER,Clase, HORAINGIPS, CREFPLANTILLA)" +
                                                        " VALUES(" + SqlNumero(Factura.Value) + ",'" + SqlTexto(numref.Text) + "','" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "','" + SqlTexto(hallazgos.Text) + "','" + SqlTexto(impdiag.Text) + "','" +
                                                        SqlTexto(plandiag.Text) + "','" + SqlTexto(recomendaciones.Text) + "'," + SqlNumero(Refentidad.Value) + ",'" + SqlTexto(Resnombre1.Text) + "','" + SqlTexto(Resnombre2.Text) + "','" +
                                                        SqlTexto(Resapellido1.Text) + "','" + SqlTexto(Resapellido2.Text) + "'," + SqlNumero(ResTipoIdentificacion.Value) + ",'" + SqlTexto(Resnumeroidentificacion.Text) + "','" +
                                                        SqlTexto(Resdireccion.Text) + "','" + SqlTexto(Restelefono.Text) + "'," + municipio + "," + depto + ",'" + SqlTexto(nomprof.Text) + "','" + SqlTexto(telprof.Text) + "','" +
                                                        SqlTexto(serviciocontraref.Text) + "','00','" + SqlTexto(horaref.Text) + "','" + plant + "')") == -1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo insertar.') </script>", false);
                        return;
                    }
                    else {
                        // Second write of the template. A result of 1 means it threw and rolled
                        // back; the row written by the first statement is not undone, because that
                        // statement ran on a separate command.
                        if (BTActualizarPlant() == 1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo insertar.') </script>", false);
                            return;
                        }
                    }

                    // Success moves the page to the existing-record state.
                    BTInsertar.Visible = false;
                    BTActualizar.Visible = true;
                    BTBorrar.Visible = true;
                    BTImprimir.Visible = true;

                    // Saves the used number so the next consecutive is derived from it.
                    TNSBD.ZALTEMEX_GrabaVar("GH_CONSCONTRAREFER", numref.Text);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia Insertada con Exito.') </script>", false);


                }
                else
                {
                    // Same column set as the insert, keyed by factserid.
                    if (TNSBD.ZALTEMEX_QComando("UPDATE factserself SET numrement ='" + SqlTexto(numref.Text) + "',fecharement='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "',CREFNOM1='" +
                                                        SqlTexto(Resnombre1.Text) + "',CREFNOM2='" + SqlTexto(Resnombre2.Text) + "',CREFAPELL1='" + SqlTexto(Resapellido1.Text) + "',CREFAPELL2='" + SqlTexto(Resapellido2.Text) + "',CREFTIPOIDEN=" +
                                                        SqlNumero(ResTipoIdentificacion.Value) + ",CREFNUMIDEN='" + SqlTexto(Resnumeroidentificacion.Text) + "' ,CREFDIR='" + SqlTexto(Resdireccion.Text) + "',CREFTELEF='" + SqlTexto(Restelefono.Text) + "',CREFMUNID=" +
                                                        municipio + ",CREFDEPTOID=" + depto + ",CREFNOMPROF='" + SqlTexto(nomprof.Text) + "',CREFTELPROF='" + SqlTexto(telprof.Text) + "',CREFNOMSER='" + SqlTexto(serviciocontraref.Text) + "',entident=" + SqlNumero(Refentidad.Value) + ",hallazgo='" + SqlTexto(hallazgos.Text) + "',impdiag='" +
                                                        SqlTexto(impdiag.Text) + "',plandf='" + SqlTexto(plandiag.Text) + "',recomendacion='" + SqlTexto(recomendaciones.Text) + "',HORAINGIPS='" + SqlTexto(horaref.Text) + "',CREFPLANTILLA='" + plant + "' WHERE factserid = " + SqlNumero(Factura.Value)) == -1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo insertar.') </script>", false);
                        return;
                    }
                    else
                    {
                        if (BTActualizarPlant() == 1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo insertar.') </script>", false);
                            return;
                        }
                    }


                    // Success moves the page to the existing-record state.
                    BTInsertar.Visible = false;
                    BTActualizar.Visible = true;
                    BTBorrar.Visible = true;
                    BTImprimir.Visible = true;

                    // Saves the used number so the next consecutive is derived from it.
                    TNSBD.ZALTEMEX_GrabaVar("GH_CONSCONTRAREFER", numref.Text);

                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia Insertada con Exito.') </script>", false);
                }

            }
            else
            {
                // Insert needs an invoice code.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
                return;
            }

        }
        /// <summary>
        /// Botón Actualizar.
        /// </summary>
        protected void BtActualizar_Click(object sender, EventArgs e)
        {

            // Same validation and template preparation as Insert, but always runs an UPDATE that
            // relies on a row Insert created. It changes neither the buttons nor the consecutive
            // variable.
            string municipio = "NULL", depto = "NULL", plant = "";


            if (Factura.Text != null && Factura.Text != "")
            {
                if (numref.Text == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar Numero de Contrareferencia.') </script>", false);
                    return;
                }
                try
                {
                    Convert.ToDateTime(fecharef.Text);
                    Convert.ToDateTime(horaref.Text);
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar una Fecha y Hora Correcta.') </script>", false);
                    return;
                }
                if (Refentidad.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Digitar una Entidad.') </script>", false);
                    return;

                }
                if (hallazgos.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar los Hallazgos de la Contrareferencia.') </script>", false);
                    return;
                }
                if (impdiag.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar la Impresión Diagnostica del Paciente.') </script>", false);
                    return;
                }
                if (plandiag.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar el Plan de la Contrareferencia del Paciente.') </script>", false);
                    return;
                }
                if (recomendaciones.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe digitar las Recomendaciones del Paciente.') </script>", false);
                    return;
                }

                // Department lookup as in Insert: the municipality row's DEPAID, or NULL.
                if (Resmunicipio.Value != null)
                {
                    municipio = SqlNumero(Resmunicipio.Value);
                    if (TNSBD.ZALTEMEX_Lockup(municipio, "MUNICIPIO", "MUNID", "DEPAID") != "")
                    {
                        depto = TNSBD.ZALTEMEX_Lockup(municipio, "MUNICIPIO", "MUNID", "DEPAID");
                    }

                }


                #region "Plantilla"

                // The same 30000-character cut and quote replacement as Insert, later overwritten
                // by the parameterized full copy.
                plant = Formato.Html.ToString();

                string layout = plant;

                if (plant.Length > 30000)
                {
                    plant = plant.Substring(0, 30000);
                }
                plant = plant.Replace("'", "\"");
                layout.Replace("'", "\"");

                #endregion

                // The helper returning -1 is treated as failure.
                if (TNSBD.ZALTEMEX_QComando("UPDATE factserself SET numrement ='" + SqlTexto(numref.Text) + "',fecharement='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "',CREFNOM1='" +
                                                    SqlTexto(Resnombre1.Text) + "',CREFNOM2='" + SqlTexto(Resnombre2.Text) + "',CREFAPELL1='" + SqlTexto(Resapellido1.Text) + "',CREFAPELL2='" + SqlTexto(Resapellido2.Text) + "',CREFTIPOIDEN=" +
                                                    SqlNumero(ResTipoIdentificacion.Value) + ",CREFNUMIDEN='" + SqlTexto(Resnumeroidentificacion.Text) + "' ,CREFDIR='" + SqlTexto(Resdireccion.Text) + "',CREFTELEF='" + SqlTexto(Restelefono.Text) + "',CREFMUNID=" +
                                                    municipio + ",CREFDEPTOID=" + depto + ",CREFNOMPROF='" + SqlTexto(nomprof.Text) + "',CREFTELPROF='" + SqlTexto(telprof.Text) + "',CREFNOMSER='" + SqlTexto(serviciocontraref.Text) + "',entident=" + SqlNumero(Refentidad.Value) + ",hallazgo='" + SqlTexto(hallazgos.Text) + "',impdiag='" +
                                                    SqlTexto(impdiag.Text) + "',plandf='" + SqlTexto(plandiag.Text) + "',recomendacion='" + SqlTexto(recomendaciones.Text) + "',HORAINGIPS='" + SqlTexto(horaref.Text) + "',CREFPLANTILLA='" + plant + "' WHERE factserid = " + SqlNumero(Factura.Value)) == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo Actualizar.') </script>", false);
                    return;
                }
                else
                {
                    // Rewrites the template with the full HTML; 1 means it threw and rolled back.
                    if (BTActualizarPlant() == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo Actualizar.') </script>", false);
                        return;
                    }
                }

                // The alert is only reached after both writes report success.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia Actualizada con Exito.') </script>", false);

            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
                return;
            }


        }
        /// <summary>
        /// Botón Borrar.
        /// </summary>
        protected void BtBorrar_Click(object sender, EventArgs e)
        {
            if (Factura.Text != null && Factura.Text != "")
            {
                // Sets every counter-reference column to NULL instead of deleting the row. The
                // FACTSERSELF row stays, so a later Insert takes its UPDATE branch.
                if (TNSBD.ZALTEMEX_QComando(" UPDATE factserself SET numrement = NULL, fecharement = NULL,entident = NULL,hallazgo = NULL,impdiag = NULL,plandf=NULL,recomendacion=NULL, " +
                                                   "CREFNOM1= NULL,CREFNOM2= NULL,CREFAPELL1= NULL,CREFAPELL2= NULL,CREFTIPOIDEN= NULL,CREFNUMIDEN= NULL,CREFDIR= NULL,CREFTELEF= NULL,CREFMUNID= NULL,CREFDEPTOID= NULL, " +
                                                   "CREFNOMPROF= NULL,CREFTELPROF= NULL,CREFNOMSER= NULL, " +
                                                   " HORAINGIPS = NULL, CREFPLANTILLA = NULL WHERE factserid =  " + SqlNumero(Factura.Value)) == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia No se pudo Borrar.') </script>", false);
                    return;
                }

                string Contareferencia = "";





                // Prepares the form for a fresh entry just like the consult handler's new-entry
                // branch. The fields stay enabled.
                fecharef.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
                horaref.Text = System.DateTime.Now.ToString("HH:mm");

                // Proposes the next number from the stored consecutive variable. Delete does not
                // write that variable.
                Contareferencia = TNSBD.ZALTEMEX_Consec(TNSBD.ZALTEMEX_LeeVar("GH_CONSCONTRAREFER"));

                numref.Text = Contareferencia;


                Resnombre1.Text = "";
                Resnombre2.Text = "";
                Resapellido1.Text = "";
                Resapellido2.Text = "";
                Resnumeroidentificacion.Text = "";
                Resdireccion.Text = "";
                Restelefono.Text = "";
                ResTipoIdentificacion.SelectedIndex = 0;
                serviciocontraref.Text = "";
                
                hallazgos.Text = "";
                impdiag.Text = "";
                plandiag.Text = "";
                recomendaciones.Text = "";
                nomprof.Text = "";
                telprof.Text = "";
                Formato.Html = "";

                // Cleared record: only Insert is offered.
                BTInsertar.Visible = true;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;

                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Contrareferencia Borrada con Exito.') </script>", false);


            }
            else
            {
                // Delete needs an invoice code.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
                return;
            }


        }
        /// <summary>
        /// Botón Imprimir.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            // Logs the print using the title, patient name and history label, then redirects to
            // the report with histoid C, the master choice, the patient id and the invoice id.
            // Factura.Value must be set, because ToString on null throws.
            TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclica.Text);
            Response.Redirect("Reporte/ReportesReferencia.aspx?histoid=C&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&factserid=" + Factura.Value.ToString());
        }
        #endregion

        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only on postbacks with an item selected; SelectedItem itself must be non-null
            // before the test can run.
            if (IsPostBack == true && IdPlantilla.SelectedItem.Value.ToString() != null)
            {

                try
                {
                    // Loads the active template with the chosen id. SqlNumero turns a non-numeric
                    // id into NULL, which returns no rows and leaves the editor as it was.
                    DataTable Ffunc = TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND PLANILLAID=" + SqlNumero(IdPlantilla.SelectedItem.Value));
                    // The editor ends up holding the LAYOUT of the last returned row; the inner
                    // loop assigns that same value once per column.
                    foreach (DataRow item in Ffunc.Rows)
                    {
                        foreach (DataColumn column in Ffunc.Columns)
                        {
                            Formato.Html = item["LAYOUT"].ToString();
                        }


                    }
                }
                catch (Exception ex)
                {

                    // Only the exception text fills slot {1}; the connection string passed as
                    // argument 0 is not placed in the message. The error is stored in session, and
                    // no alert is shown.
                    HttpContext.Current.Session["ErrorTNSBD"] = String.Format("Problemas con el cargado de plantillas {1}", TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString());
                }


                // The template section is shown even when loading failed.
                GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = true;
            }
        }

        /// <summary>
        /// Paginación De PlantillaSalud.
        /// </summary>
        public int UpdateplantInsert(string vPlant, string vPlantInsert, string idfactser)
        {

            // Writes a template into CREFPLANTILLA for one invoice in 30000-character pieces.
            // Returns 0 on success and 1 at the first statement the helper reports as -1.
            string Llamadosql = "";
            string vTrozo = "";
            int x = 0;
            // Piece count and remainder come from the length as passed in. Example: 65000
            // characters gives numlineas 2 and resto 5000.
            int numlineas = vPlantInsert.Length / 30000;
            double resto = vPlantInsert.Length % 30000;
            // Quotes are doubled and the id is made numeric or NULL before any statement is built.
            vPlantInsert = SqlTexto(vPlantInsert);
            idfactser = SqlNumero(idfactser);
            // Under 30000 characters a single UPDATE replaces the column; an empty string stores
            // empty text.
            if (numlineas == 0)
            {

                Llamadosql = "UPDATE factserself SET CREFPLANTILLA='" + vPlantInsert + "' WHERE factserid = " + idfactser;


                if (TNSBD.ZALTEMEX_QComando(Llamadosql) == -1)
                {
                    return 1;
                }
                return 0;
            }


            // Piece x starts at offset 30000 times x. The first piece replaces the column and
            // every later piece is appended with ||, so the order of statements rebuilds the text.
            while (x < numlineas)
            {
                if (x == 0)
                {
                    vTrozo = vPlantInsert.Substring(0, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA='" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 1)
                {
                    vTrozo = vPlantInsert.Substring(30000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 2)
                {
                    vTrozo = vPlantInsert.Substring(60000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 3)
                {
                    vTrozo = vPlantInsert.Substring(90000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 4)
                {
                    vTrozo = vPlantInsert.Substring(120000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 5)
                {
                    vTrozo = vPlantInsert.Substring(150000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 6)
                {
                    vTrozo = vPlantInsert.Substring(180000, 30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                // Stops at the first failure; pieces already written stay in the column.
                if (TNSBD.ZALTEMEX_QComando(Llamadosql) == -1)
                {
                    return 1;
                }

                x++;
            }

            // Appends the tail after the full pieces, starting at 30000 times numlineas. For 65000
            // characters the full pieces start at 0 and 30000, and the 5000-character tail starts
            // at 60000. Exactly 30000 characters gives resto 0, so only one full piece is written.
            if (resto > 0)
            {
                if (x == 0)
                {
                    vTrozo = vPlantInsert.Substring(0);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA='" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 1)
                {
                    vTrozo = vPlantInsert.Substring(30000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 2)
                {
                    vTrozo = vPlantInsert.Substring(60000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 3)
                {
                    vTrozo = vPlantInsert.Substring(90000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 4)
                {
                    vTrozo = vPlantInsert.Substring(120000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 5)
                {
                    vTrozo = vPlantInsert.Substring(150000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (x == 6)
                {
                    vTrozo = vPlantInsert.Substring(180000);
                    Llamadosql = "UPDATE factserself SET CREFPLANTILLA=CREFPLANTILLA||'" + vTrozo + "' WHERE factserid = " + idfactser;
                }
                if (TNSBD.ZALTEMEX_QComando(Llamadosql) == -1)
                {
                    return 1;
                }
            }


            // Reached only when every statement succeeded.
            return 0;
        }
        /// <summary>
        /// Parametros ruta de conexion a base de datos para añadir.
        /// Al comando Creado.
        /// </summary>
        /// <param name="Vcomand">Vcomand</param>
        protected void CrudCommandMaster(FbCommand Vcomand)
        {
            // Fills the command for BTActualizarPlant. It clears any previous parameters, then
            // adds the invoice id as text and the full editor HTML, and also stamps vfecha and
            // vhora.
            vfecha = System.DateTime.Today;
            vhora = System.DateTime.Now;
            Vcomand.Parameters.Clear();
            // A null Factura.Value throws here; inside BTActualizarPlant's try that leads to a
            // rollback and a return of 1.
            Vcomand.Parameters.Add("FACTSERID", Factura.Value.ToString());
            Vcomand.Parameters.Add("CREFPLANTILLA", Formato.Html.ToString());

        }

        /// <summary>
        /// Rewrites CREFPLANTILLA with the full editor HTML through a parameter, on its own
        /// connection and transaction. Returns 0 after commit, or 1 after rollback when the command
        /// or the commit throws.
        /// </summary>
        public int BTActualizarPlant()
        {
            string VSQLComand = "";
            string conex = TNSBD.ZALTEMEX_GetSetConexionString();
            // Open and BeginTransaction run before the try, so a failure there propagates to the
            // caller instead of returning 1.
            FbConnection myConnection = new FbConnection(conex);
            myConnection.Open();
            FbTransaction Ftransaccion = myConnection.BeginTransaction();



            try
            {


                VSQLComand = "UPDATE FACTSERSELF SET CREFPLANTILLA=@CREFPLANTILLA WHERE FACTSERID=@FACTSERID";//// Editar.


                using (FbCommand Fcomando = new FbCommand())
                {
                    Fcomando.Connection = myConnection;
                    Fcomando.Transaction = Ftransaccion;
                    // Parameter values come from the page's current controls, so Factura and
                    // Formato must still hold the saved invoice and template when this runs.
                    this.CrudCommandMaster(Fcomando);
                    Fcomando.CommandText = VSQLComand;
                    Fcomando.ExecuteNonQuery();
                }

                Ftransaccion.Commit();
            }
            catch (Exception)
            {
                // Undoes only this parameterized update; statements issued earlier through the
                // helper are not part of this transaction.
                Ftransaccion.Rollback();
                return 1;
            }
            finally
            {
                // Runs on both paths, including after the catch returns 1, releasing the
                // transaction and closing the connection.
                Ftransaccion.Dispose();
                myConnection.Close();
                myConnection.Dispose();

            }
            return 0;

        }


    }
}
