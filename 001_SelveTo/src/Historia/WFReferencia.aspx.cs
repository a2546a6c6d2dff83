/*
 * Records a patient's referral ("Referencia") against one service invoice in a Firebird database.
 * The referral is kept in the FACTSERSELF row whose FACTSERID is the invoice id. Page_PreInit
 * copies query-string values into fields and picks the master page. Page_Load sets up the patient
 * header and, once an invoice is chosen, the lookup lists. BTConsultar_Click fills the form from a
 * saved referral or, for a new one, from the linked clinical history. The insert, update and
 * delete handlers write through TNSBD helper calls using SQL built from escaped text and parsed
 * integers. BTActualizarPlant then rewrites the HTML template column with a parameterized command
 * in its own transaction.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using System.Globalization;


namespace SelveTo.Historia
{
    public partial class WFReferencia : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request state: ASP.NET builds a new page instance for each request, so these are
        /// refilled every time by Page_PreInit and Page_Load. vIdPaciente keeps "1" when the query
        /// string has no getid. vmaster stays null when there is no master parameter, and then
        /// every postback takes the MainSalud branch in Page_Load.
        /// </summary>
        string vIdPaciente = "1", VHistoriaid, vTipohistoId, vmaster, vprofid = "", vsexo = "", vtipedad = "Años";
        DateTime vfecha, vhora;
        String vContaid;

        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil. Null becomes the empty string. Every free-text value concatenated into
        /// SQL in this class goes through here, except the template HTML, which has its quotes
        /// swapped instead.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Turns a key value into canonical integer text before it is concatenated into SQL
        /// unquoted. It trims the value, parses it as a long with the invariant culture and prints
        /// it back, so " 0042 " becomes "42" and "-7" stays "-7". Text that is not an integer
        /// throws FormatException, values beyond the long range throw OverflowException, and a null
        /// argument throws before parsing.
        /// </summary>
        private static string ValorNumerico(object valor)
        {
            return long.Parse(valor.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs in PreInit because ASP.NET allows MasterPageFile to be assigned only at this stage.
        /// All query-string reads happen only when a master parameter is present. Without one, the
        /// default master page and the default patient id "1" apply.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
           // Called first on every request, before the master page is chosen.
           ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_FijarTema();
           if (Request.QueryString["master"] != null)
           {
                vmaster = Request.QueryString["master"];
                
                // master=1 selects Editar.Master, and any other value selects MainSalud.Master.
                // Page_Load casts Master to the matching type using the same test.
                if (vmaster == "1")
                   MasterPageFile = "~/Editar.Master";

                else
                   MasterPageFile = "~/MainSalud.Master";

                vTipohistoId = Request.QueryString["vtipohc"];

               VHistoriaid = Request.QueryString["histoid"];
                // getid and contaid overwrite their fields only when given. An empty contaid
                // leaves vContaid null, which is then passed to the master page as is.
                if (Request.QueryString["getid"] != null)
                    vIdPaciente = Request.QueryString["getid"];

                if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "")
                    vContaid = Request.QueryString["contaid"];
                
            }
        }

        /// <summary>
        /// Runs on every request. It prepares the data sources and SQL that the bound controls and
        /// the click handlers depend on. The click events fire after this method, so button
        /// visibility set here can still be changed by a handler in the same postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           string vpace = "";
           // The session and route checks run only on the first request. Master page properties
           // are assigned only on postbacks, via a cast chosen by vmaster.
           if (!IsPostBack)
           {
              ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_VerificarSesion();

              this.Page.Title = "Portal ZALTEMEX - Referencia";

              ClassLibraryZALTEMEX.TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
           }

           else if (vmaster != "1")
           {
                ((MainSalud)Master).IDusuario = vIdPaciente;
                ((MainSalud)Master).Contratoid = vContaid;
           }
           else
           {
               ((Editar)Master).IDusuario = vIdPaciente;
               ((Editar)Master).Contratoid = vContaid;
           }

            // Each of the nine SqlDataSource controls receives the session connection string and
            // the Firebird provider on every request, before any bound control selects. If
            // Session["TNSBD_Conexion"] is missing, ToString throws here.
            FBDataPlant.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataPlant.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource7.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource7.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource6.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource6.ProviderName = "FirebirdSql.Data.FirebirdClient";

            FBDataSource5.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDataSource5.ProviderName = "FirebirdSql.Data.FirebirdClient";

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

            vprofid = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

            // The full date/time pattern "F" uses the current culture. vfecha is reset to today's
            // date at midnight a few lines further down.
            vfecha = DateTime.Now;
            fecatencion.Text = vfecha.ToString("F");
            sedatencion.Text = Session["NomPuestoAtencion"].ToString();
            
            // Firebird query for the patient header. FIRST 1 limits it to one row, and the
            // implicit join with ENTIDAD means a patient with no matching entity returns no row.
            // EDAD/TIPOEDAD pick an age unit. In the same year and month the result is a day
            // difference. In the same year but an earlier month it is months, or 30 minus the
            // birth day plus today's day. Example: born month 1 day 25, today month 2 day 10 gives
            // 30-25+10 = 15 'Dias'. Numeric codes become labels, and unknown codes give ''.
            FbData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,    ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1),    (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))),    (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),    (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)),  (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) ) EDAD, IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)),'Dias', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0,'Meses','Dias'))), IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses','Meses')), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)),'Años', IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Años','Años')),'Años')) ) TIPOEDAD ,U.FECHANAC,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  'REFERENCIA' TITULOPLANTILLA,  iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null ,U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null  AND U.PARENT1 is null,IIF(U.MADRE is null AND U.PARENT2 is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  ,E.NOMBRE NOMENT , U.EMAIL, U.EMAILACOMP , U.OTROGENERO FROM USUAHOSP U, ENTIDAD E WHERE U.ENTID=E.ENTID AND U.USUAHOSID='" + EscaparTexto(vIdPaciente) + "'";

            vfecha = DateTime.Today;
            // On the first request the referral fields start disabled and every action button is
            // hidden, until an invoice is consulted.
            if (!IsPostBack)
            {
                HabilitarCampo(false);
                GVHistoclinica.DataBind();
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;
            }
                // Lists the patient's invoices that have FECASENT set and FECANULADA null.
                // CODFACTURA concatenates codcomp, codprefijo and numero, the same expression
                // BTConsultar_Click matches against Factura.Text. There is no DISTINCT, so the
                // list has one row per matching detail line (defactser).
                FBDataSource3.SelectCommand = " SELECT f.factserid,(f.codcomp||f.codprefijo||f.numero) CODFACTURA,f.fecha FROM " +
                                              " factser f left join FactserSelf fs on(f.factserid = fs.factserid),usuaxcon uc,usuahosp u,contrato c, profesional p, defactser d, servicio s " +
                                               " WHERE " +
                                               " f.usuaxconid = uc.usuaxconid AND uc.usuahosid = u.usuahosid and u.usuahosid='"+EscaparTexto(vIdPaciente)+
                                               "' and f.factserid=d.factserid and d.profela=p.profid"+
                                                " and d.servicioid=s.servicioid AND uc.contaid = c.contaid and f.FECASENT is not null and f.FECANULADA is null " ;
                    
                
            // Only PS-module templates are listed. A null INACTIVO counts as active, like any
            // value other than 'S'.
            FBDataPlant.SelectCommand = "SELECT PLANILLAID,NOMPLANTILLA FROM PLANTILLASPORTAL WHERE TIPOMODULO='PS' AND (INACTIVO<>'S' OR INACTIVO IS NULL)";
           

            // The municipality, professional, service and entity lookups get their SQL only on a
            // postback with an invoice chosen. The service list is limited to services billed on
            // that invoice. Factura.Value must be a numeric id here, or ValorNumerico throws.
            if (IsPostBack && Factura.Value != null)
            {
                    vpace = Factura.Value.ToString();
                    if (vpace != "" && vpace != null)
                    {
                        FBDataSource4.SelectCommand = "SELECT M.MUNID,M.CODIGO,M.NOMBRE,D.NOMBRE NOMBREDPTO FROM MUNICIPIO M, DEPARTAMENTO D WHERE M.DEPAID = D.DEPAID";
                        FBDataSource5.SelectCommand = "SELECT P.PROFID,P.CODIGO,P.NOMBRE,P.TIPOPER,E.DESCRIPCION NOMESPECIAL,P.ESTADO FROM PROFESIONAL P LEFT JOIN ESPECIALIDAD E ON(P.ESPEID = E.ESPEID) WHERE coalesce(P.ESTADO,'A')='A'";
                        FBDataSource6.SelectCommand = "SELECT S.SERVICIOID,S.CODIGO,S.DESCRIPCION,S.POS,S.SEXO,S.EDADINI,S.EDADFIN,S.RIP  FROM SERVICIO S INNER JOIN DEFACTSER D ON (S.SERVICIOID=D.SERVICIOID) WHERE D.FACTSERID=" + ValorNumerico(vpace) + " ORDER BY 2";
                        FBDataSource7.SelectCommand = "SELECT ENTID,CODIGO,NIT,NOMBRE,TELEFONO FROM ENTIDAD ORDER BY 2";
                    }
            }
            else
            {
                // Runs on the first request and on postbacks with no invoice selected. A click
                // handler running later in the same postback may show buttons again.
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;
            }

            // Read from labels that the bound layout filled.
            vtipedad = tipoedad.Text.Trim();
            vsexo = sexo.Text.Trim();

            // OtroGenero is shown only for sex "O". The StartsWith check adds the "Otro Género : "
            // prefix once, even though this code runs on every load.
            if (vsexo != "O")
            {
                OtroGenero.Visible = false;
            }
            else if (!OtroGenero.Text.StartsWith("Otro Género : "))
            {
                OtroGenero.Text = "Otro Género : " + OtroGenero.Text;
            }

        }

      
       
        /// <summary>
        /// Switches all editable referral fields between read-only and editable together. Enabling
        /// also resets the date to today's short date in the current culture and the time to
        /// "12:00". BTConsultar_Click overwrites both for each row it loads, so these defaults
        /// remain only when the query returns no rows.
        /// </summary>
        protected void HabilitarCampo(Boolean Tipo)
        {
            Resnombre1.Enabled = Tipo;
            Resnombre2.Enabled = Tipo;

            Resapellido1.Enabled = Tipo;
            Resapellido2.Enabled = Tipo;

            ResTipoIdentificacion.Enabled = Tipo;
            Resnumeroidentificacion.Enabled = Tipo;

            Resdireccion.Enabled = Tipo;
            Restelefono.Enabled = Tipo;

            servicioparasol.Enabled = Tipo;

            numref.Enabled = Tipo;
            fecharef.Enabled = Tipo;
            horaref.Enabled = Tipo;
            if (Tipo)
            {
                fecharef.Text = DateTime.Now.ToShortDateString();
                horaref.Text = "12:00";
            }

            problemas.Enabled = Tipo;
            antecedentes.Enabled = Tipo;
            examenfisico.Enabled = Tipo;
            diagnostico.Enabled = Tipo;
            revisionsistemas.Enabled = Tipo;
            tratamiento.Enabled = Tipo;
            formulamedica.Enabled = Tipo;
        }

        /// <summary>
        /// Finds the invoice whose concatenated code equals the typed text and decides between
        /// editing and creating. FactserSelf and histoclinica are left-joined, so their columns are
        /// DBNull when absent. A non-empty NUMREMSAL means a saved referral, which is loaded and
        /// gets Update/Delete/Print. Otherwise the form is prefilled from the clinical history and
        /// only Insert is offered. No text leaves all buttons hidden.
        /// </summary>
        protected void BTConsultar_Click(object sender, EventArgs e)
        {
            if (Factura.Text != null && Factura.Text != "")
            {
                String vpace = "", vReferencia = "", vdiag = "";
                // FIRST 1 takes a single row even when the invoice has several detail lines. The
                // professional and service columns come from whichever detail row Firebird returns
                // first.
                DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT first 1 f.codcomp,f.codprefijo,f.numero,f.fecanulada ,f.fecasent, f.factserid,u.nombre1,u.nombre2,u.apell1,u.apell2,u.cedula, c.descrip,  p.codigo codprof,p.nombre||' '||coalesce(p.apellidos,'') nomprof, s.codigo codser, s.descripcion nomser, fs.* , h.profid profhc,coalesce(h.MOTIVO,'') motivohc,coalesce(h.ANTECEDENTES,'') antechc,coalesce(h.TENSIONART,'') tensionhc,coalesce(h.FRECCARDIACA,'') frecchc,coalesce(h.FRECRESP,'') frecrhc, coalesce(h.TEMPERATURA,'') temphc,coalesce(h.PESO,'') pesohc,coalesce(h.TALLA,'') tallahc,coalesce(h.imc,0) imchc,coalesce(h.ENFERMEDAD,'') enferhc,h.DIAGID diaghc,h.DIAGID1 diag1hc,h.DIAGID2 diag2hc, h.DIAGID3 diag3hc,coalesce(h.DIAGNOSTICO,'') diagnoshc,coalesce(h.REVISION,'') revishc,coalesce(h.TRATAMIENTO,'') tratamihc,coalesce(h.FORMUMEDI,'') formedihc FROM  factser f left join FactserSelf fs on(f.factserid = fs.factserid)  left join ripconsul r on (f.factserid=r.factserid)  left join histoclinica h on (r.RIPCID = h.RIPCID)  ,usuaxcon uc,usuahosp u ,contrato c, profesional p, defactser d, servicio s  WHERE f.codcomp||f.codprefijo||f.numero = '" + EscaparTexto(Factura.Text) + "' AND f.usuaxconid = uc.usuaxconid AND uc.usuahosid = u.usuahosid  and f.factserid=d.factserid and d.profela=p.profid and d.servicioid=s.servicioid AND uc.contaid = c.contaid and f.FECASENT is not null and f.FECANULADA is null ");
                // A null result shows only Insert and returns without touching the fields. A
                // non-null table with zero rows enables the fields and offers Insert while keeping
                // the current values.
                if (dt != null)
                {
                    HabilitarCampo(true);
                    BTInsertar.Visible = true;
                    BTActualizar.Visible = false;
                    BTBorrar.Visible = false;
                    BTImprimir.Visible = false;
                    foreach (DataRow dr in dt.Rows)
                    {
                            // A missing FactserSelf row, or one whose NUMREMSAL was cleared by
                            // BtBorrar_Click, both read as "" (DBNull.ToString()). Either case is
                            // handled as a new referral.
                            if (dr["NUMREMSAL"].ToString() != "")
                            {
                                #region
                                // A database NULL arrives as DBNull.Value, whose ToString() is "",
                                // so null columns fill the fields with empty text.
                                numref.Text = (dr["NUMREMSAL"] != null ? dr["NUMREMSAL"].ToString() : "");
                                fecharef.Text = (dr["fecharemsal"] != null ? dr["fecharemsal"].ToString() : "");
                                horaref.Text = (dr["HORASAL"] != null ? dr["HORASAL"].ToString() : "");

                                problemas.Text = (dr["PROBLEMAS"] != null ? dr["PROBLEMAS"].ToString() : "");
                                antecedentes.Text = (dr["ANTECEDENTES"] != null ? dr["ANTECEDENTES"].ToString() : "");
                                examenfisico.Text = (dr["EXAMEN"] != null ? dr["EXAMEN"].ToString() : "");
                                diagnostico.Text = (dr["DIAGNOSTICO"] != null ? dr["DIAGNOSTICO"].ToString() : "");
                                revisionsistemas.Text = (dr["REVISION"] != null ? dr["REVISION"].ToString() : "");
                                tratamiento.Text = (dr["TRATAMIENTO"] != null ? dr["TRATAMIENTO"].ToString() : "");
                                formulamedica.Text = (dr["FORMUMEDI"] != null ? dr["FORMUMEDI"].ToString() : "");

                                Resnombre1.Text = (dr["REFNOM1"] != null ? dr["REFNOM1"].ToString() : "");
                                Resnombre2.Text = (dr["REFNOM2"] != null ? dr["REFNOM2"].ToString() : "");

                                Resapellido1.Text = (dr["REFAPELL1"] != null ? dr["REFAPELL1"].ToString() : "");
                                Resapellido2.Text = (dr["REFAPELL2"] != null ? dr["REFAPELL2"].ToString() : "");

                                Resnumeroidentificacion.Text = (dr["REFNUMIDEN"] != null ? dr["REFNUMIDEN"].ToString() : "");

                                Resdireccion.Text = (dr["REFDIR"] != null ? dr["REFDIR"].ToString() : "");
                                Restelefono.Text = (dr["REFTELEF"] != null ? dr["REFTELEF"].ToString() : "");

                                // The stored REFTIPOIDEN number is used directly as the list
                                // position. An empty value selects the first item.
                                ResTipoIdentificacion.SelectedIndex = (dr["REFTIPOIDEN"].ToString() != "" ? Convert.ToInt32(dr["REFTIPOIDEN"].ToString()) : 0);

                                servicioparasol.Text = (dr["REFSERVEXT"] != null ? dr["REFSERVEXT"].ToString() : "");
                                Formato.Html = (dr["REFPLANTILLA"] != null ? dr["REFPLANTILLA"].ToString() : "");
                                #endregion
                                // The lookups are set by key value. Their data sources received
                                // SQL in Page_Load because this click is a postback with an
                                // invoice selected.
                                if (dr["munid"] != null)
                                {
                                    Resmunicipio.Value = dr["munid"].ToString();
                                }
                                if (dr["profid"] != null)
                                {
                                    Profesional.Value = dr["profid"].ToString();
                                }
                                if (dr["refservsol"] != null)
                                {
                                    Servicio.Value = dr["refservsol"].ToString();
                                }
                                if (dr["entidsal"] != null)
                                {
                                    Refentidad.Value = dr["entidsal"].ToString();
                                }

                                // A saved referral can be changed, deleted or printed but not
                                // inserted again.
                                BTInsertar.Visible = false;
                                BTActualizar.Visible = true;
                                BTBorrar.Visible = true;
                                BTImprimir.Visible = true;
                            }
                            else
                            {
                                // New referral: date as dd/MM/yyyy and time as HH:mm. The proposed
                                // number comes from the value read under GH_CONSREFER. The save
                                // handlers pass the saved numref to that same key only after a
                                // successful write, so an unsaved proposal is not recorded.
                                fecharef.Text = DateTime.Now.ToString("dd/MM/yyyy");
                                horaref.Text = DateTime.Now.ToString("HH:mm");
                                vpace = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Consec(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GH_CONSREFER"));
                                numref.Text = vpace;

                                // The responsible-person fields and the template are cleared, so
                                // nothing from a previously consulted invoice is kept.
                                Resnombre1.Text = "";
                                Resnombre2.Text = "";

                                Resapellido1.Text = "";
                                Resapellido2.Text = "";

                                Resnumeroidentificacion.Text = "";

                                Resdireccion.Text = "";
                                Restelefono.Text = "";

                                ResTipoIdentificacion.SelectedIndex = 0;

                                servicioparasol.Text = "";
                                Formato.Html = "";


                                // Vital signs are joined into one line in a fixed order, and each
                                // part is skipped when empty. Example: only F.C. "72" and Peso
                                // "60" gives " -- F.C. = 72 (x min.) -- Peso = 60 (Kg)". IMC is
                                // coalesced to 0 in the query, so "0" means no value.
                                problemas.Text = dr["motivohc"].ToString();
                                antecedentes.Text = dr["antechc"].ToString();
                                if (dr["tensionhc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " T.A. = " + dr["tensionhc"].ToString() + " (mmHg)";
                                }
                                if (dr["frecchc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " -- F.C. = " + dr["frecchc"].ToString() + " (x min.)";
                                }
                                if (dr["frecrhc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " -- F.R. = " + dr["frecrhc"].ToString() + " (x min.)";
                                }
                                if (dr["temphc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " -- Temp.T° = " + dr["temphc"].ToString() + " (C°)";
                                }
                                if (dr["pesohc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " -- Peso = " + dr["pesohc"].ToString() + " (Kg)";
                                }
                                if (dr["tallahc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + " -- Talla = " + dr["tallahc"].ToString() + " (Mts)";
                                }
                                if (dr["imchc"].ToString() != "0")
                                {
                                    vReferencia = vReferencia + " -- IMC = " + dr["imchc"].ToString() ;
                                }
                                if (dr["enferhc"].ToString() != "")
                                {
                                    vReferencia = vReferencia + "\n\n Examen Relacionado con la Atención \n" + dr["enferhc"].ToString();
                                }
                                examenfisico.Text = vReferencia;

                                // Each diagnosis code is resolved through the diagnostico table
                                // (codigo to descripcion), and codes that resolve to "" are
                                // skipped. The secondary header is added when any of the three
                                // secondary codes resolves. Example: principal A and secondary
                                // code 2 give " Diagnostico Principal: \nA\n\n Diagnostico
                                // Secundario: \nB".
                                if (dr["diaghc"] != null &&
                                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diaghc"].ToString(), "diagnostico", "codigo", "descripcion") != "")
                                {
                                    vdiag = vdiag + " Diagnostico Principal: \n" + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diaghc"].ToString(), "diagnostico", "codigo", "descripcion");
                                }
                                if ((dr["diag1hc"] != null && ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag1hc"].ToString(), "diagnostico", "codigo", "descripcion") != "") ||
                                    (dr["diag2hc"] != null && ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag2hc"].ToString(), "diagnostico", "codigo", "descripcion") != "") ||
                                    (dr["diag3hc"] != null && ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag3hc"].ToString(), "diagnostico", "codigo", "descripcion") != ""))
                                {
                                    vdiag = vdiag + "\n\n Diagnostico Secundario: ";
                                }
                                if (dr["diag1hc"] != null &&
                                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag1hc"].ToString(), "diagnostico", "codigo", "descripcion") != "")
                                {
                                    vdiag = vdiag + "\n" + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag1hc"].ToString(), "diagnostico", "codigo", "descripcion");
                                }
                                if (dr["diag2hc"] != null &&
                                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag2hc"].ToString(), "diagnostico", "codigo", "descripcion") != "")
                                {
                                    vdiag = vdiag + "\n" + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag2hc"].ToString(), "diagnostico", "codigo", "descripcion");
                                }
                                if (dr["diag3hc"] != null &&
                                    ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag3hc"].ToString(), "diagnostico", "codigo", "descripcion") != "")
                                {
                                    vdiag = vdiag + "\n" + ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(dr["diag3hc"].ToString(), "diagnostico", "codigo", "descripcion");
                                }
                                // The free-text impression, when present, is appended after the
                                // coded diagnoses.
                                if (dr["diagnoshc"].ToString() != "")
                                {
                                    vdiag = vdiag + "\n\n Impresión Diagnostica:  \n" + dr["diagnoshc"].ToString();
                                }


                                diagnostico.Text = vdiag;

                                revisionsistemas.Text = dr["revishc"].ToString();
                                tratamiento.Text = dr["tratamihc"].ToString();
                                formulamedica.Text = dr["formedihc"].ToString();
                                // The professional who wrote the clinical history becomes the
                                // default referring professional.
                                if (dr["profhc"] != null)
                                {
                                    Profesional.Value = dr["profhc"].ToString();
                                }

                                BTInsertar.Visible = true;
                                BTActualizar.Visible = false;
                                BTBorrar.Visible = false;
                                BTImprimir.Visible = false;
                            }
                    }



                }
                else
                {
                    BTInsertar.Visible = true;
                    BTActualizar.Visible = false;
                    BTBorrar.Visible = false;
                    BTImprimir.Visible = false;
                    return;
                }

            }
            else
            {
                BTInsertar.Visible = false;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;
            }
            
        }

        /// <summary>
        /// Saves the form. Checks run in a fixed order and stop at the first failure with a browser
        /// alert. The handler inserts when FACTSERSELF has no row for the invoice and updates
        /// otherwise. After the write, BTActualizarPlant stores the full template. On success the
        /// button set switches to edit mode and the number is passed on under GH_CONSREFER.
        /// </summary>
        protected void BtInsertar_Click(object sender, EventArgs e)
        {
            String vmuni = "NULL", vdepto = "NULL";
            string vPlantillainsert = "";
            if (Factura.Text != null && Factura.Text != "")
            {
                if (numref.Text == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar Numero de Referencia.') </script>", false);
                    return;
                }
                try
                {
                    // Both are parsed only to validate them, using the current culture. The time
                    // text alone, such as "12:00", parses as today at that time.
                    Convert.ToDateTime(fecharef.Text);
                    Convert.ToDateTime(horaref.Text);
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar una Fecha y Hora Correcta.') </script>", false);
                    return;
                }
                // A lookup with nothing chosen has a null Value. These checks guarantee that the
                // ValorNumerico calls in the SQL receive a value.
                if (Profesional.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar un Profesional.') </script>", false);
                    return;
                }
                if (Refentidad.Value== null )
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar una Entidad.') </script>", false);
                    return;
                }
                if (Servicio.Value  == null )
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar el Servicio que solicita Referencia.') </script>", false);
                    return;
                }
                if (problemas.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar los problemas o motivos de la referencia.') </script>", false);
                    return;
                }
                if (antecedentes.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar los antecedentes del Paciente.') </script>", false);
                    return;
                }
                if (examenfisico.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar el resumen de los exámenes fisicos realizados al Paciente. ( TA,FC,FR,T,PESO,IMC ) .') </script>", false);
                    return;
                }
                if (diagnostico.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar el diagnóstico de la referecia del Paciente.') </script>", false);
                    return;
                }

                // Without a municipality, vmuni and vdepto stay as the literal text NULL and go
                // into the SQL unquoted. With one, the department comes from MUNICIPIO.DEPAID,
                // kept only when the lookup is non-empty.
                if (Resmunicipio.Value != null )
                {
                    vmuni = ValorNumerico(Resmunicipio.Value);
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vmuni, "MUNICIPIO", "MUNID", "DEPAID") != "")
                    {
                        vdepto = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vmuni, "MUNICIPIO", "MUNID", "DEPAID");
                    }
                }

                // The inline template copy is cut to 30000 characters, and its single quotes
                // become double quotes, so it fits in a SQL literal. BTActualizarPlant afterwards
                // replaces the column with the full, unmodified editor HTML through a parameter.
                vPlantillainsert = Formato.Html.ToString();
                if (vPlantillainsert.Length > 30000) {
                   vPlantillainsert = vPlantillainsert.Substring(0, 30000);
                }
                vPlantillainsert = vPlantillainsert.Replace("'", "\"");

                // A FACTSERID lookup returning "" is treated as having no FACTSERSELF row.
                // BtBorrar_Click keeps the row, so inserting after a delete takes the UPDATE
                // branch.
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(ValorNumerico(Factura.Value), "FACTSERSELF", "FACTSERID", "FACTSERID") == "")
                {
                        // The date is rewritten as MM/dd/yyyy for the SQL literal, whatever
                        // culture it was typed in. clase is fixed to '00'. A return of -1 from the
                        // command helper is treated as failure.
                        if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando
                           ("INSERT INTO factserself(factserid,numremsal,fecharemsal,problemas,antecedentes,examen,diagnostico,entidsal," +
                            "REFNOM1,REFNOM2,REFAPELL1,REFAPELL2,REFTIPOIDEN,REFNUMIDEN,REFDIR,REFTELEF,MUNID,REFDEPTOID,REFSERVSOL,REFSERVEXT,REVISION, TRATAMIENTO,FORMUMEDI,profid,clase, HORASAL  ,  REFPLANTILLA) " +
                            "VALUES(" + ValorNumerico(Factura.Value) + ",'" + EscaparTexto(numref.Text) + "','" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") + "','" + EscaparTexto(problemas.Text) + "','" +
                            EscaparTexto(antecedentes.Text) + "','" + EscaparTexto(examenfisico.Text) + "','" + EscaparTexto(diagnostico.Text) + "'," + ValorNumerico(Refentidad.Value) + ",'" + EscaparTexto(Resnombre1.Text) + "','" + EscaparTexto(Resnombre2.Text) +
                            "','" + EscaparTexto(Resapellido1.Text) + "','" + EscaparTexto(Resapellido2.Text) + "'," + ValorNumerico(ResTipoIdentificacion.Value) +
                            ",'" + EscaparTexto(Resnumeroidentificacion.Text) + "','" + EscaparTexto(Resdireccion.Text) + "','" + EscaparTexto(Restelefono.Text) + "'," + vmuni + "," + vdepto + "," + ValorNumerico(Servicio.Value) +
                            ",'" + EscaparTexto(servicioparasol.Text) + "','" + EscaparTexto(revisionsistemas.Text) + "','" + EscaparTexto(tratamiento.Text) + "','" + EscaparTexto(formulamedica.Text) + "'," + ValorNumerico(Profesional.Value) +
                            ",'00','" + EscaparTexto(horaref.Text) + "','"+ vPlantillainsert + "' )") == -1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page),
                            "", "<script type='text/javascript'> alert('Referencia No se pudo insertar.') </script>", false);
                            return;

                        }
                        // This must follow the INSERT/UPDATE, because it only updates an existing
                        // row. A result of 1 means its transaction threw and was rolled back.
                        if (BTActualizarPlant() == 1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page),
                              "", "<script type='text/javascript'> alert('Referencia No se pudo insertar.') </script>", false);
                            return;
                        }


                        BTInsertar.Visible = false;
                        BTActualizar.Visible = true;
                        BTBorrar.Visible = true;
                        BTImprimir.Visible = true;
                        // Runs only after both writes succeed, so the next proposed number follows
                        // the last saved one.
                        ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GrabaVar("GH_CONSREFER", numref.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page),
                            "", "<script type='text/javascript'> alert('Referencia Insertada con Exito.') </script>", false);
                }
                else
                {
                        // Same column set as the INSERT, minus factserid and clase, applied to the
                        // existing row for this invoice.
                        if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando
                           ("UPDATE factserself SET numremsal ='" + EscaparTexto(numref.Text) + "',fecharemsal='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") +
                           "',REFNOM1='" + EscaparTexto(Resnombre1.Text) + "',REFNOM2='" + EscaparTexto(Resnombre2.Text) + "',REFAPELL1='" + EscaparTexto(Resapellido1.Text) +
                           "',REFAPELL2='" + EscaparTexto(Resapellido2.Text) + "',REFTIPOIDEN=" + ValorNumerico(ResTipoIdentificacion.Value) + ",REFNUMIDEN='" + EscaparTexto(Resnumeroidentificacion.Text) +
                           "' ,REFDIR='" + EscaparTexto(Resdireccion.Text) + "',REFTELEF='" + EscaparTexto(Restelefono.Text) + "',MUNID=" + vmuni + ",REFDEPTOID=" + vdepto +
                           ",REFSERVSOL=" + ValorNumerico(Servicio.Value) + ",REFSERVEXT='" + EscaparTexto(servicioparasol.Text) + "',revision='" + EscaparTexto(revisionsistemas.Text) + "',tratamiento='" + EscaparTexto(tratamiento.Text) + "'," +
                           "formumedi='" + EscaparTexto(formulamedica.Text) + "'" +
                           " ,entidsal=" + ValorNumerico(Refentidad.Value) + ",problemas='" + EscaparTexto(problemas.Text) + "',antecedentes='" + EscaparTexto(antecedentes.Text) + "',examen='" + EscaparTexto(examenfisico.Text) + "'," +
                           "diagnostico='" + EscaparTexto(diagnostico.Text) + "'" +
                           ",profid=" + ValorNumerico(Profesional.Value) + ",HORASAL='" + EscaparTexto(horaref.Text) + "'" +
                           ",REFPLANTILLA='" + vPlantillainsert + "' WHERE factserid = " + ValorNumerico(Factura.Value)) == -1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page),
                            "", "<script type='text/javascript'> alert('Referencia No se pudo insertar.') </script>", false);
                            return;

                        }
                        if (BTActualizarPlant() == 1)
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(Page),
                              "", "<script type='text/javascript'> alert('Referencia No se pudo insertar.') </script>", false);
                            return;
                        }


                        BTInsertar.Visible = false;
                        BTActualizar.Visible = true;
                        BTBorrar.Visible = true;
                        BTImprimir.Visible = true;
                        ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GrabaVar("GH_CONSREFER", numref.Text);
                        ScriptManager.RegisterStartupScript(this, typeof(Page),
                            "", "<script type='text/javascript'> alert('Referencia Insertada con Exito.') </script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
            }
        }

        /// <summary>
        /// Re-saves an existing referral with the same validation and template steps as
        /// BtInsertar_Click. It always issues an UPDATE without checking that the row exists. It
        /// leaves the buttons and GH_CONSREFER as they are.
        /// </summary>
        protected void BtActualizar_Click(object sender, EventArgs e)
        {
            String vmuni = "NULL", vdepto = "NULL";
            string vPlantillainsert = "";
            if (Factura.Text != null && Factura.Text != "")
            {
                if (numref.Text == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar Numero de Referencia.') </script>", false);
                    return;
                }
                try
                {
                    Convert.ToDateTime(fecharef.Text);
                    Convert.ToDateTime(horaref.Text);
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar una Fecha y Hora Correcta.') </script>", false);
                    return;
                }
                if (Profesional.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar un Profesional.') </script>", false);
                    return;
                }
                if (Refentidad.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar una Entidad.') </script>", false);
                    return;
                }
                if (Servicio.Value == null)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Digitar el Servicio que solicita Referencia.') </script>", false);
                    return;
                }
                if (problemas.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar los problemas o motivos de la referencia.') </script>", false);
                    return;
                }
                if (antecedentes.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar los antecedentes del Paciente.') </script>", false);
                    return;
                }
                if (examenfisico.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar el resumen de los exámenes fisicos realizados al Paciente. ( TA,FC,FR,T,PESO,IMC ) .') </script>", false);
                    return;
                }
                if (diagnostico.Text.Trim() == "")
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe digitar el diagnóstico de la referecia del Paciente.') </script>", false);
                    return;
                }

                if (Resmunicipio.Value != null )
                {
                    vmuni = ValorNumerico(Resmunicipio.Value);
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vmuni, "MUNICIPIO", "MUNID", "DEPAID") != "")
                    {
                        vdepto = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Lockup(vmuni, "MUNICIPIO", "MUNID", "DEPAID");
                    }
                }
                vPlantillainsert = Formato.Html.ToString();
               if (vPlantillainsert.Length > 30000) {
                  vPlantillainsert = vPlantillainsert.Substring(0, 30000);
               }
                vPlantillainsert = vPlantillainsert.Replace("'", "\"");


                    // Identical statement to the UPDATE branch of BtInsertar_Click. A change to
                    // the column list belongs in both places.
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando
                   ("UPDATE factserself SET numremsal ='" + EscaparTexto(numref.Text) + "',fecharemsal='" + Convert.ToDateTime(fecharef.Text).ToString("MM/dd/yyyy") +
                   "',REFNOM1='" + EscaparTexto(Resnombre1.Text) + "',REFNOM2='" + EscaparTexto(Resnombre2.Text) +
                   "',REFAPELL1='" + EscaparTexto(Resapellido1.Text) + "',REFAPELL2='" + EscaparTexto(Resapellido2.Text) +
                   "',REFTIPOIDEN=" + ValorNumerico(ResTipoIdentificacion.Value) + ",REFNUMIDEN='" + EscaparTexto(Resnumeroidentificacion.Text) +
                   "' ,REFDIR='" + EscaparTexto(Resdireccion.Text) + "',REFTELEF='" + EscaparTexto(Restelefono.Text) + "',MUNID=" + vmuni + ",REFDEPTOID=" + vdepto +
                   ",REFSERVSOL=" + ValorNumerico(Servicio.Value) + ",REFSERVEXT='" + EscaparTexto(servicioparasol.Text) + "',revision='" + EscaparTexto(revisionsistemas.Text) + "',tratamiento='" + EscaparTexto(tratamiento.Text) + "'," +
                   "formumedi='" + EscaparTexto(formulamedica.Text) + "'" +
                   " ,entidsal=" + ValorNumerico(Refentidad.Value) + ",problemas='" + EscaparTexto(problemas.Text) + "',antecedentes='" + EscaparTexto(antecedentes.Text) + "',examen='" + EscaparTexto(examenfisico.Text) + "'," +
                   "diagnostico='" + EscaparTexto(diagnostico.Text) + "'" +
                   ",profid=" + ValorNumerico(Profesional.Value) + ",HORASAL='" + EscaparTexto(horaref.Text) + "'" +
                   ",REFPLANTILLA='" + vPlantillainsert + "' WHERE factserid = " + ValorNumerico(Factura.Value)) == -1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page),
                        "", "<script type='text/javascript'> alert('Referencia No se pudo Actualizar.') </script>", false);
                        return;
                    }
                    if (BTActualizarPlant() == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, typeof(Page),
                          "", "<script type='text/javascript'> alert('Referencia No se pudo Actualizar.') </script>", false);
                        return;
                    }
                    
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                            "", "<script type='text/javascript'> alert('Referencia Actualizada con Exito.') </script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
            }
        }

        /// <summary>
        /// Deletes a referral logically: every referral column, including REFSERV, becomes NULL,
        /// while the FACTSERSELF row itself stays. With NUMREMSAL null, the next consult treats the
        /// invoice as new. The form is then reset as in the new-referral branch of
        /// BTConsultar_Click.
        /// </summary>
        protected void BtBorrar_Click(object sender, EventArgs e)
        {

            if (Factura.Text != null && Factura.Text != "")
            {
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando
           (" UPDATE factserself SET numremsal = NULL,fecharemsal = NULL,problemas= NULL,"+
            "antecedentes = NULL,examen = NULL,diagnostico = NULL,entidsal = NULL,"+
            "REFNOM1= NULL,REFNOM2= NULL,REFAPELL1= NULL,REFAPELL2= NULL,REFTIPOIDEN= NULL,REFNUMIDEN= NULL,REFDIR= NULL,REFTELEF= NULL,"+ 
            "MUNID= NULL,REFDEPTOID= NULL,REFSERVSOL= NULL,REFSERV= NULL,REFSERVEXT= NULL, profid = NULL,  HORASAL = NULL, REFPLANTILLA = NULL " +
            "WHERE  factserid = " + ValorNumerico(Factura.Value)) == -1)
                {
                    ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Referencia No se pudo Borrar.') </script>", false);
                    return;

                }

                String vpace = "";
               
                fecharef.Text = DateTime.Now.ToString("dd/MM/yyyy");
                horaref.Text = DateTime.Now.ToString("HH:mm");
                // A fresh number is proposed the same way as for a new referral. Nothing is passed
                // to GH_CONSREFER until a later save.
                vpace = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_Consec(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_LeeVar("GH_CONSREFER"));
                numref.Text = vpace;

                Resnombre1.Text = "";
                Resnombre2.Text = "";

                Resapellido1.Text = "";
                Resapellido2.Text = "";

                Resnumeroidentificacion.Text = "";

                Resdireccion.Text = "";
                Restelefono.Text = "";

                ResTipoIdentificacion.SelectedIndex = 0;

                servicioparasol.Text = "";
                problemas.Text = "";
                antecedentes.Text = "";
                examenfisico.Text = "";
                diagnostico.Text = "";
                revisionsistemas.Text = "";
                tratamiento.Text = "";
                formulamedica.Text = "";
                Formato.Html = "";

                BTInsertar.Visible = true;
                BTActualizar.Visible = false;
                BTBorrar.Visible = false;
                BTImprimir.Visible = false;
                ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Referencia Borrada con Exito.') </script>", false);

            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page),
                    "", "<script type='text/javascript'> alert('Debe Selecccionar una Factura.') </script>", false);
            }

        }

        /// <summary>
        /// Logs the print with the title, patient name and history label, then redirects to the
        /// report page with the invoice id. Response.Redirect ends the current response.
        /// Factura.Value must be set; the button is shown only after a referral was loaded or
        /// saved.
        /// </summary>
        protected void BtImprimir_Click(object sender, EventArgs e)
        {
            ClassLibraryZALTEMEX.TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + histoclica.Text);
            Response.Redirect("Reporte/ReportesReferencia.aspx?histoid=R&&master=" + vmaster + "&&getid=" + vIdPaciente+"&&factserid="+Factura.Value.ToString());


        }

        /// <summary>
        /// Loads the chosen template's LAYOUT into the HTML editor. The inner column loop repeats
        /// the same assignment, so the editor ends with the LAYOUT of the last returned row. A
        /// query failure is not shown to the user; the message and connection string go to
        /// Session["ErrorTNSBD"]. The template layout item is made visible either way.
        /// </summary>
        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                if (IdPlantilla.SelectedItem.Value.ToString() != null)
                {
                    try
                    {
                        DataTable dt = ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QTConsulta("SELECT LAYOUT,NOMPLANTILLA,COALESCE(MDIAGNOSTICO,'N') MDIAGNOSTICO,COALESCE(MEXAFISICO,'N') MEXAFISICO,COALESCE(ODONTOGRAMA,'N')ODONTOGRAMA,COALESCE(EXAFISICO2,'N')EXAFISICO2  FROM PLANTILLASPORTAL WHERE (INACTIVO<>'S' OR INACTIVO IS NULL) AND PLANILLAID=" + ValorNumerico(IdPlantilla.SelectedItem.Value));
                        foreach (DataRow drv in dt.Rows)
                        {
                            foreach (DataColumn dcol in dt.Columns)
                            {
                                Formato.Html = drv["LAYOUT"].ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        HttpContext.Current.Session["ErrorTNSBD"] = string.Format("Problemas con el cargado de plantillas: BD {0} \n\n Mensaje: {1} ", ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString(), ex.ToString()); 
                    }
                }
                GVHistoclinica.FindItemOrGroupByName("plantilla").Visible = true;
            }
        }


        /// <summary>
        /// Writes a template in pieces of at most 30000 characters. The first piece replaces
        /// REFPLANTILLA and later pieces are appended with ||. Example: 65000 characters gives
        /// vconst 2 and vrest 5000, so 0–30000 is set, 30000–60000 is appended, then the rest from
        /// 60000 is appended. Exactly 30000 gives a single UPDATE. Returns 1 at the first command
        /// returning -1, keeping pieces already written, and 0 otherwise.
        /// </summary>
        public int UpdateplantInsert(string vPlant, string vPlantInsert, string idfactser)
        {
            string vcommand = "";
            int ii = 0;
            int vconst = vPlantInsert.Length / 30000;
            double vrest = vPlantInsert.Length % 30000;
            // Lengths and offsets are measured on the raw text. EscaparTexto is applied to each
            // piece after splitting, so doubled quotes never move a piece boundary.
            idfactser = ValorNumerico(idfactser);

            if (vconst == 0)  //entra directo y actualiza la plantilla
            {
                vcommand = "UPDATE factserself SET REFPLANTILLA='" + EscaparTexto(vPlantInsert) + "' WHERE factserid = " + idfactser;
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando(vcommand) == -1)
                    return 1;
            }
            else
            {
                //entra a realizar el proceso
                while (ii < vconst)
                {
                // Offsets are written out for piece indexes 0 through 6, which covers the first
                // 210000 characters.
                if (ii == 0)
                  vPlant  = vPlantInsert.Substring(0, 30000);
                if (ii == 1)
                  vPlant  = vPlantInsert.Substring(30000, 30000);
                if (ii == 2)
                  vPlant  = vPlantInsert.Substring(60000, 30000);
                if (ii == 3)
                  vPlant  = vPlantInsert.Substring(90000, 30000);
                if (ii == 4)
                  vPlant  = vPlantInsert.Substring(120000, 30000);
                if (ii == 5)
                   vPlant = vPlantInsert.Substring(150000, 30000);
                if (ii == 6)
                   vPlant = vPlantInsert.Substring(180000, 30000);


                if (ii == 0)
                    vcommand = "UPDATE factserself SET REFPLANTILLA='" + EscaparTexto(vPlant) + "' WHERE factserid = " + idfactser;
                else
                   vcommand = "UPDATE factserself SET  REFPLANTILLA=REFPLANTILLA||'" + EscaparTexto(vPlant) + "' WHERE factserid = " + idfactser;
                if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando(vcommand) == -1)
                    return 1;

                ii++;
                }
                // The remainder takes everything from the current offset to the end and is
                // appended, or set when it is the only piece.
                if (vrest > 0)
                {
                    if (ii == 0)
                       vPlant = vPlantInsert.Substring(0);
                    if (ii == 1)
                       vPlant = vPlantInsert.Substring(30000);
                    if (ii == 2)
                       vPlant = vPlantInsert.Substring(60000);
                    if (ii == 3)
                       vPlant = vPlantInsert.Substring(90000);
                    if (ii == 4)
                       vPlant = vPlantInsert.Substring(120000);
                    if (ii == 5)
                       vPlant = vPlantInsert.Substring(150000);
                    if (ii == 6)
                       vPlant = vPlantInsert.Substring(180000);

                    if (ii == 0)
                        vcommand = "UPDATE factserself SET REFPLANTILLA='" + EscaparTexto(vPlant) + "' WHERE factserid = " + idfactser;
                    else
                       vcommand = "UPDATE factserself SET  REFPLANTILLA=REFPLANTILLA||'" + EscaparTexto(vPlant) + "' WHERE factserid = " + idfactser;
                    if (ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_QComando(vcommand) == -1)
                        return 1;

                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a command's parameters for BTActualizarPlant. Clearing first keeps a reused
        /// command from carrying old values. FACTSERID is sent as the invoice id text and
        /// REFPLANTILLA as the complete editor HTML, not truncated or quote-swapped. vfecha and
        /// vhora are refreshed as a side effect.
        /// </summary>
        protected void CrudCommandMaster(FirebirdSql.Data.FirebirdClient.FbCommand Vcomand)
        {
            vfecha = DateTime.Today;
            vhora = DateTime.Now;
            Vcomand.Parameters.Clear();
            Vcomand.Parameters.Add("FACTSERID", Factura.Value.ToString());
            Vcomand.Parameters.Add("REFPLANTILLA", Formato.Html.ToString());
        }
        /// <summary>
        /// Rewrites REFPLANTILLA for the selected invoice with one parameterized UPDATE, on its own
        /// connection and transaction, separate from the earlier command-helper write. Returns 0
        /// after commit. Returns 1 when the command throws, after rolling back. An exception from
        /// opening the connection happens before the try and reaches the caller.
        /// </summary>
        public int BTActualizarPlant()
        {

            string vcommand = "";
            FirebirdSql.Data.FirebirdClient.FbConnection myConnection = new FirebirdSql.Data.FirebirdClient.FbConnection(ClassLibraryZALTEMEX.TNSBD.ZALTEMEX_GetSetConexionString());
            myConnection.Open();

            FirebirdSql.Data.FirebirdClient.FbTransaction myTrans = myConnection.BeginTransaction();
            vcommand = "UPDATE FACTSERSELF SET REFPLANTILLA=@REFPLANTILLA WHERE FACTSERID=@FACTSERID";

            try
            {
                using (FirebirdSql.Data.FirebirdClient.FbCommand myCommand = new FirebirdSql.Data.FirebirdClient.FbCommand())
                {
                    myCommand.Connection = myConnection;
                    myCommand.Transaction = myTrans;
                    // Parameters are bound before the command text is set. The @REFPLANTILLA and
                    // @FACTSERID names must match the ones CrudCommandMaster adds.
                    CrudCommandMaster(myCommand);
                    myCommand.CommandText = vcommand;
                    myCommand.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception)
            {
                myTrans.Rollback();
                return 1;
            }
            finally
            {
                // Runs on success and failure alike, so the transaction and connection are
                // released even when 1 is returned.
                myTrans.Dispose();
                myConnection.Close();
                myConnection.Dispose();

            }

            return 0;
        }

    }
}
