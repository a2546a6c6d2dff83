/*
 * Shows, creates, updates and prints one perfusion clinical history for a patient: a histoclinica
 * header row plus one hcperfunsion detail row with five free-text fields. Page_PreInit reads the
 * ids from the query string and picks the master page. Page_Load fills the patient header. It
 * either reloads an existing history or prefills a new one from the patient tables, and it derives
 * the contract and age-unit code on every request. The save, update and print handlers run after
 * Page_Load and rely on those per-request fields. CrudCommandMaster and CrudCommandDetalle load
 * the labels and memos into the parameters of one shared FbCommand inside a single Firebird
 * transaction.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ClassLibraryZALTEMEX;
using System.Data;
using System.Collections;
using System.Globalization;
using DevExpress.Web;
using FirebirdSql.Data.FirebirdClient;

namespace SelveTo.Historia
{
	/// <summary>
	/// A new page instance serves each request, so every private field below starts empty.
	/// Page_PreInit and Page_Load refill the fields before any button handler runs, and the
	/// handlers depend on that order.
	/// </summary>
	public class WFPerfusion : System.Web.UI.Page
	{
		/// <summary>
		/// Ids taken from the query string in Page_PreInit. VHistoriaid holds "N" for a new history
		/// until BTGuardar_Click1 replaces it with the id of the inserted row.
		/// </summary>
		private string vIdPaciente,vprofid,VHistoriaid,vTipohistoId,vContaid,vCitaid,vCodTipoHitoclinica,url,vmaster;
		/// <summary>
		/// Age-unit code stored in DMA: "1" years, "2" months, "3" days. It is derived from
		/// tipoedad.Text only on the new-history path of Page_Load and stays empty for any other
		/// label text.
		/// </summary>
		private string vdma = "";
		private string vtipedad = "Años";
		/// <summary>
		/// CrudCommandMaster overwrites both with the save time, and BTGuardar_Click1 then finds
		/// the inserted row by exactly these date and minute values.
		/// </summary>
		private DateTime vfecha,vhora;  

		protected HtmlGenericControl DivGeneral;
		protected ASPxCallback ASPxCallback1;
		/// <summary>
		/// Page_Load shows or hides this layout's SEGUIMIENTO and PRUEZFUERZO items by history
		/// type.
		/// </summary>
		protected ASPxFormLayout GVPerfusion;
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
		protected ASPxLabel telefono;
		protected ASPxLabel entidad;
		protected ASPxLabel lbContrato;
		protected ASPxLabel tipoafilia;
		protected ASPxLabel tipousua;
		protected ASPxLabel rescaidajh;
		protected ASPxLabel anulada;
		protected ASPxLabel Titulo;
		protected ASPxLabel fecatencion;
		protected ASPxLabel sedatencion;
		protected ASPxLabel Atendidopor;
		protected ASPxGridLookup ProfesionalAdic;
		protected ASPxDateEdit FechaPS;
		protected ASPxLabel Lbacompanante;
		protected ASPxLabel lbTelacompanante;
		protected ASPxLabel lbParentesco;
		/// <summary>
		/// The memo texts are the detail values that CrudCommandDetalle writes: Farmaco,
		/// Descripcion, Opinion, SegElectrico and Esfuerzo go to FARMACO, DESCRIP, OPINION,
		/// SEGELECTRICO and PRUESFUERZO.
		/// </summary>
		protected ASPxMemo Farmaco;
		protected ASPxMemo Descripcion;
		protected ASPxMemo SegElectrico;
		protected ASPxMemo Esfuerzo;
		protected ASPxMemo Opinion;
		protected ASPxButton BTGuardar;
		protected ASPxButton BTActualizar;
		protected ASPxButton BtnImprimir;
		/// <summary>
		/// The connection strings and providers of these data sources are assigned again in every
		/// Page_Load, because they are not kept between requests.
		/// </summary>
		protected SqlDataSource FBDEmpresas2;
		protected SqlDataSource FBData;
		protected SqlDataSource FBDataSource3;
		protected ASPxLoadingPanel LoadingPanel;

		//-----------------------------PAGE LOADING-----------------
		protected void Page_PreInit(object sender, EventArgs e)
		{
			// Theme and master page are set in PreInit because ASP.NET accepts changes to them
			// only this early in the page lifecycle.
			TNSBD.ZALTEMEX_FijarTema();

			// Without a master parameter no id is read here, and Page_Load then skips its whole
			// history block because vmaster stays null.
			if (Request.QueryString["master"] != null)
			{
				vmaster = Request.QueryString["master"];
				// "1" selects Edita.Master and any other value selects Main.Master. Page_Load
				// casts Master with the same test, so the two places must agree.
				if (vmaster == "1") { this.MasterPageFile = "~/Edita.Master"; }
				else { this.MasterPageFile = "~/Main.Master"; }

				vTipohistoId = Request.QueryString["vtipohc"];
				VHistoriaid = Request.QueryString["histoid"];
				// "N" marks a new history and is kept as is; a null histoid passes through
				// IdNumerico unchanged.
				if (VHistoriaid != "N") { VHistoriaid = IdNumerico(VHistoriaid); }

				// contaid and citaid stay null when absent or empty, and later checks treat null
				// and "" the same.
				if (Request.QueryString["getid"] != null) { vIdPaciente = IdNumerico(Request.QueryString["getid"]); }
				if (Request.QueryString["contaid"] != null && Request.QueryString["contaid"] != "") { vContaid = Request.QueryString["contaid"]; }
				if (Request.QueryString["citaid"] != null && Request.QueryString["citaid"] != "") { vCitaid = Request.QueryString["citaid"]; }
			}
		}

		/// <summary>
		/// Returns null or empty input unchanged; otherwise it parses a signed 64-bit integer with
		/// surrounding whitespace allowed and writes it back with the invariant culture. For
		/// example " 0042 " becomes "42" and "+7" becomes "7". Non-numeric text throws
		/// FormatException, and values beyond the long range throw OverflowException. The result
		/// holds only an optional minus sign and digits, and callers concatenate it into SQL text.
		/// </summary>
		private static string IdNumerico(string valor)
		{
			if (string.IsNullOrEmpty(valor)) { return valor; }
			return long.Parse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				// Session and route checks run only on the first request; postbacks skip them.
				TNSBD.ZALTEMEX_VerificarSesion();
				this.Title = "Portal ZALTEMEX - Cardiologia";

				// Checks access for this patient and history type through validaingresoxruta.
				TNSBD.validaingresoxruta(vIdPaciente, vTipohistoId);
			}

			{
				// Runs on every request, postbacks included, so the master page always receives
				// the patient, contract and appointment ids. A null vmaster also takes this
				// MainMaster branch, so the cast succeeds only if the page's master is then
				// MainMaster.
				if (vmaster != "1")
				{
					MainMaster mMaster = (MainMaster)Master;
					mMaster.IDusuario = vIdPaciente;
					mMaster.Contratoid = vContaid;
					mMaster.IDCita = vCitaid;
				}
				else
				{
					Edita mMaster = (Edita)Master;
					mMaster.IDusuario = vIdPaciente;
					mMaster.Contratoid = vContaid;
					mMaster.IDCita = vCitaid;
				}
			}

			// Session["TNSBD_Conexion"] must exist; ToString on a missing session entry throws
			// NullReferenceException before any data is read.
			FBData.ConnectionString = Session["TNSBD_Conexion"].ToString();
			FBData.ProviderName = "FirebirdSql.Data.FirebirdClient";
			FBDataSource3.ConnectionString = Session["TNSBD_Conexion"].ToString();
			FBDataSource3.ProviderName = "FirebirdSql.Data.FirebirdClient";

			// The connection for the companies list is built from the session's server, database
			// path and password entries rather than from TNSBD_Conexion. The NOMBRE column is
			// aliased as SEDEATENCION.
			FBDEmpresas2.ConnectionString = "data source=" + Session["ConfigServidor"].ToString() + ";" + "initial catalog=" + Session["ConfigRutaBD"].ToString() + ";" + "user id=SYSDBA;" + "password=" + System.Web.HttpContext.Current.Session["PassFirebird"].ToString() + "; " + "pooling='true'";
			FBDEmpresas2.ProviderName = "FirebirdSql.Data.FirebirdClient";
			FBDEmpresas2.SelectCommand = "select CODIGO, NOMBRE SEDEATENCION from EMPRESAS";


			// The type code drives both the sections shown below and the title lookup.
			vCodTipoHitoclinica = TNSBD.ZALTEMEX_Lockup(vTipohistoId, "TIPOHISTOCLINICA", "TIPOHISTOCLINICAID", "CODTIPO");

			// Codes not listed here leave the two layout items as the markup declares them. Both
			// dipyridamole codes get the same caption.
			switch (vCodTipoHitoclinica)
			{
				case "PER_FUN_MIOCAR_REP_DOBUTA":
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Visible = true;
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Caption = "SEGUIMIENTO ELECTRICO Y HEMODINAMICO DURANTE ESTIMULO VASODILATADOR CON DOBUTAMINA";
					GVPerfusion.FindItemOrGroupByName("PRUEZFUERZO").Visible = false;
					break;

				case "PER_FUN_MIOCAR_DIPIRI":
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Visible = true;
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Caption = "SEGUIMIENTO ELECTRICO Y HEMODINAMICO DURANTE ESTIMULO VASODILATADOR CON DIPIRIDAMOL";
					GVPerfusion.FindItemOrGroupByName("PRUEZFUERZO").Visible = false;
					break;

				case "PER_FUN_MIOCAR_REP_DIPIRI":
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Visible = true;
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Caption = "SEGUIMIENTO ELECTRICO Y HEMODINAMICO DURANTE ESTIMULO VASODILATADOR CON DIPIRIDAMOL"; 
					GVPerfusion.FindItemOrGroupByName("PRUEZFUERZO").Visible = false;
					break;

				case "PER_FUN_MIOCAR_REP_EJER":
					GVPerfusion.FindItemOrGroupByName("SEGUIMIENTO").Visible = false;
					GVPerfusion.FindItemOrGroupByName("PRUEZFUERZO").Visible = true;
					break;
			}

			// INICIO -----------------> Genéricos paras todas las pantallas

			if (vmaster != null)
				{
					// Everything from here to the end of Page_Load runs only when the query string
					// carried a master parameter.
					Titulo.Text = TNSBD.ZALTEMEX_Lockup(vCodTipoHitoclinica, "tipohistoclinica", "codtipo", "descrip");

					// Any histoid other than "N" is treated as an existing history to reload and
					// edit.
					if (VHistoriaid != "N")
					{
						BTActualizar.Visible = true;
						BTGuardar.Visible = false;
						BtnImprimir.Visible = true;

						// The query formats FECHA as dd/mm/yyyy plus HORA and decodes DMA ("3"
						// Dias, "2" Meses, anything else Años). It turns the patient's fall-risk
						// score into text: null or 0 gives "0 - No Hay Riesgo", 1 gives Bajo, 2 to
						// 4 give Medio and higher scores Alto, so 3 yields "3 - Riesgo Medio".
						// PROFESIONAL and HCPERFUNSION are inner joins, so a history missing
						// either row returns nothing.
						FBData.SelectCommand = "SELECT H.HISTORIAID,H.CONSECUTIVO,H.USUAHOSID, iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECHA)) = 1, '0'||EXTRACT(DAY FROM H.FECHA),EXTRACT(DAY FROM H.FECHA))||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA,H.HORA,H.EDAD,IIF(H.DMA='3','Dias',IIF(H.DMA='2','Meses','Años')) TIPOEDAD,H.NOMBRE,P.NOMBRE PROFESIONAL,H.GENERO SEXO,H.FECHANAC,H.TIPOIDENT TIPODOC,H.NUMIDENTIDAD CEDULA, H.RESPONSABLE,H.TELRESPONSABLE,H.PARENTESCO,C.NUMERO||' '||C.DESCRIP CONTRATO,H.ENTIDAD NOMENT,H.TIPOAFILIADO TIPOAFILIA,H.TIPOUSUARIO TIPOUSUA,H.SEDEATENCION,H.DIRECCION,H.CIUDAD,H.TELEFONOS TELEFONO,"
													   + "HP.FARMACO,HP.DESCRIP,HP.OPINION,HP.SEGELECTRICO,HP.PRUESFUERZO,H.PROFADIC "
													   + ",H.FECHAPS , "  
													   + "(SELECT IIF(COALESCE(RESCAIDAJHDOWN,0)=0,COALESCE(RESCAIDAJHDOWN,0)||' - No Hay Riesgo', IIF(RESCAIDAJHDOWN=1,RESCAIDAJHDOWN||' - Riesgo Bajo', IIF(RESCAIDAJHDOWN<=4,RESCAIDAJHDOWN||' - Riesgo Medio',RESCAIDAJHDOWN||' - Riesgo Alto'))) FROM USUAHOSP WHERE USUAHOSID=" + vIdPaciente + ") RESCAIDAJHDOWN  "
													   + ",CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM H.FECANULADO)) = 1, '0'||EXTRACT(DAY FROM H.FECANULADO),EXTRACT(DAY FROM H.FECANULADO)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECANULADO)) = 1, '0'||EXTRACT(MONTH FROM H.FECANULADO),EXTRACT(MONTH FROM H.FECANULADO)) ||'/'||  EXTRACT(YEAR FROM H.FECANULADO) AS VARCHAR(10)) FECANULADO "
													   + "from histoclinica H LEFT JOIN CONTRATO C ON (H.CONTAID=C.CONTAID), PROFESIONAL P, HCPERFUNSION HP "
													   + "where H.PROFID=P.PROFID AND H.HISTORIAID=HP.HISTORIAID AND H.HISTORIAID=" + VHistoriaid;
						// Binding only on the first request keeps posted memo edits from being
						// overwritten by stored values during a save postback.
						if (!IsPostBack)
						{
							this.GVPerfusion.DataBind();

							// Validar Datos Generales Paciente
							DataTable vHisto = TNSBD.ZALTEMEX_QTConsulta(FBData.SelectCommand);
							for (int i = 0; i < vHisto.Rows.Count; i++)
							{
								// Contract fallback order: description of the current contract,
								// then the name of the first current contract, then an empty
								// label.
								if (vHisto.Rows[i]["CONTRATO"].ToString() == "")
								{
									string vContratoid = Global_asax.getIDContratoVigente(vIdPaciente);
									if (vContratoid != "") { lbContrato.Text = Global_asax.DescripContrato(vContratoid); }
									else { 
										string vNomContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
										if (vNomContrato != "") { lbContrato.Text = vNomContrato; }
										else { lbContrato.Text = ""; }
									}
								}
								// An empty stored city falls back to the municipality linked to
								// the patient record.
								if (vHisto.Rows[i]["CIUDAD"].ToString() == "")
								{
									string vCiudadPaciente = TNSBD.ZALTEMEX_QValor("select m.nombre from usuahosp u left join municipio m on (u.munid=m.munid) where u.usuahosid=" + vIdPaciente);
									if (vCiudadPaciente != "") { ciudad.Text = vCiudadPaciente; }
									else { ciudad.Text = ""; }
								}
								// A null FECANULADO makes the whole concatenation null, and its
								// DBNull value converts to "", which keeps the annulment banner
								// hidden.
								if (vHisto.Rows[i]["FECANULADO"].ToString() == "") { anulada.ClientVisible = false; }
								else { anulada.ClientVisible = true; anulada.Text = "HISTORIA ANULADA: " + vHisto.Rows[i]["FECANULADO"].ToString(); }
							}

							// Permitir Editar
							string vFechaHora = TNSBD.ZALTEMEX_QValor("SELECT EXTRACT(DAY FROM H.FECHA)||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM H.FECHA)) = 1, '0'||EXTRACT(MONTH FROM H.FECHA),EXTRACT(MONTH FROM H.FECHA))||'/'||EXTRACT(YEAR FROM H.FECHA)||' '||H.HORA  FECHA from histoclinica H where H.HISTORIAID=" + VHistoriaid);
							// This overrides the visibility set above, so the update button
							// appears only when ZALTEMEX_PermiteEditarHC allows editing.
							BTActualizar.Visible = Global_asax.ZALTEMEX_PermiteEditarHC(vFechaHora, TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
						}
					}
					else
					{
						BTActualizar.Visible = false;
						BTGuardar.Visible = true;
						BtnImprimir.Visible = false;
						anulada.ClientVisible = false;

						// A new history shows the current time in the culture's full date/time
						// pattern; the stored time is taken again at save.
						vfecha = DateTime.Now;
						fecatencion.Text = vfecha.ToString("F");
						// The attending professional comes from a per-user setting whose key is
						// GHPROFDEF followed by the user id.
						vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);
						Atendidopor.Text = TNSBD.ZALTEMEX_Lockup(vprofid, "profesional", "profid", "nombre");

						// sedatencion and lbContrato must be filled before the FBData query below,
						// because that query copies their text into its SEDEATENCION and CONTRATO
						// columns.
						sedatencion.Text = Session["NomPuestoAtencion"].ToString();

						// Personal adicional atencion
						ArrayList datos = (ArrayList)Cache["Responsable" + vIdPaciente];
						if (datos != null && datos.Count > 0)
						{
							Lbacompanante.Text = (string)datos[0];
							lbTelacompanante.Text = (string)datos[1];
							lbParentesco.Text = (string)datos[2];
						}

						// Buscar Contrato de Paciente
						if (vContaid != null && vContaid != "") { lbContrato.Text = Global_asax.DescripContrato(vContaid); }
						else
						{
							string vContratoid = Global_asax.getIDContratoVigente(vIdPaciente);
							if (vContratoid != "") { lbContrato.Text = Global_asax.DescripContrato(vContratoid); }
							else
							{
								string vNomContrato = Global_asax.getNombrePrimerContratoVigente(vIdPaciente);
								if (vNomContrato != "") { lbContrato.Text = vNomContrato; }
								else { lbContrato.Text = ""; }
							}
						}

						string vUltimoDiagnostico, vcampoDiagnostico;
						vUltimoDiagnostico = "";
						vcampoDiagnostico = "";

						// Takes the patient's highest HISTORIAID and uses the first non-null
						// DIAGID among HCINIEVOLUCION, HCARTERIOGRAFIA, HCIMPFILTROVENACAVA and
						// HCIMPLANTEMARCAPASO, falling back to the header's own DIAGID.
						vUltimoDiagnostico = TNSBD.ZALTEMEX_QValor("SELECT FIRST 1 IIF(HE.DIAGID IS NOT NULL,HE.DIAGID,IIF(HA.DIAGID IS NOT NULL,HA.DIAGID,IIF(HI.DIAGID IS NOT NULL,HI.DIAGID,IIF(HM.DIAGID IS NOT NULL,HM.DIAGID,H.DIAGID)))) DIAGID "
											 + " FROM HISTOCLINICA H "
											 + " LEFT JOIN HCINIEVOLUCION HE ON H.HISTORIAID=HE.HISTORIAID "
											 + " LEFT JOIN HCARTERIOGRAFIA HA ON H.HISTORIAID=HA.HISTORIAID "
											 + " LEFT JOIN HCIMPFILTROVENACAVA HI ON H.HISTORIAID=HI.HISTORIAID "
											 + " LEFT JOIN HCIMPLANTEMARCAPASO HM ON H.HISTORIAID=HM.HISTORIAID "
											 + " WHERE H.USUAHOSID=" + vIdPaciente + " ORDER BY H.HISTORIAID DESC ");

						// The diagnosis id is inlined as a literal column, so "123" adds " , 123
						// DIAGID "; with no previous history the query has no DIAGID column.
						if (vUltimoDiagnostico != "") { vcampoDiagnostico = " , " + vUltimoDiagnostico + " DIAGID "; }

						// EDAD and TIPOEDAD give the age in days, months or years. Someone born 20
						// Nov 2023 and seen on 10 Mar 2024 is one calendar year apart with the
						// current month before the birth month and the current day before the
						// birth day, giving 12-(11-3)-1 = 3 'Meses'. Someone born 15 Jan 2024 and
						// seen on 10 Feb 2024 has months-1 = 0, giving 30-15+10 = 25 'Dias'.
						// Exactly one year gives the singular 'Año'. The memo columns default to
						// 'NO APLICA'.
						FBData.SelectCommand = " SELECT FIRST 1 coalesce(U.NOMBRE1,'')||' '||coalesce(U.NOMBRE2,'')||' '||coalesce(U.APELL1,'')||' '||coalesce(U.APELL2,'') NOMBRE, U.SEXO, U.CEDULA, U.TIPODOC, U.USUAHOSID  "
											 + " ,IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "
											 + "      IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "   (EXTRACT(DAY FROM CAST('NOW' AS DATE))-EXTRACT(DAY FROM U.FECHANAC)) , "
											 + "   IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
											 + "   (EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "   IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, "
											 + "   ((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1), "
											 + "   (30-EXTRACT(DAY FROM U.FECHANAC)+EXTRACT(DAY FROM CAST('NOW' AS DATE)))))), "
											 + "   IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "
											 + "   IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "   IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),1,11), "
											 + "   IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
											 + "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))), "
											 + "  (12-(EXTRACT(MONTH FROM U.FECHANAC)-EXTRACT(MONTH FROM CAST('NOW' AS DATE)))-1))), "
											 + "  IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "   IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "   (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
											 + "   IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
											 + "   (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)), "
											 + " (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))-1) "
											 + "  ),(EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC)-1))) "
											 + " ) EDAD, "
											 + " IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))=EXTRACT(YEAR FROM U.FECHANAC)), "
											 + "      IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "         'Dias', "
											 + "         IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
											 + "         'Meses', "
											 + "         IIF(((EXTRACT(MONTH FROM CAST('NOW' AS DATE))-EXTRACT(MONTH FROM U.FECHANAC))-1)>0, "
											 + "         'Meses', "
											 + "         'Dias'))), "
											 + "     IIF( (EXTRACT(YEAR FROM CAST('NOW' AS DATE))-EXTRACT(YEAR FROM U.FECHANAC))=1, "
											 + "        IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "        IIF(EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC) OR EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Año','Meses'), "
											 + "        IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC),'Meses', " // Cambiado de Dias a Mees Solicitado - Feb2_2017
											 + "         'Meses')), " // Diciembre
											 + "         IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>=EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "         IIF((EXTRACT(MONTH FROM CAST('NOW' AS DATE))>EXTRACT(MONTH FROM U.FECHANAC)), "
											 + "         'Años', "
											 + "         IIF(EXTRACT(DAY FROM CAST('NOW' AS DATE))>=EXTRACT(DAY FROM U.FECHANAC), "
											 + "         'Años', "
											 +" 'Años')), "
											 + "'Años')) "
											 + " ) TIPOEDAD "
											 + " ,CAST(iif(CHAR_LENGTH(EXTRACT(DAY FROM U.FECHANAC)) = 1, '0'||EXTRACT(DAY FROM U.FECHANAC),EXTRACT(DAY FROM U.FECHANAC)) ||'/'|| iif(CHAR_LENGTH(EXTRACT(MONTH FROM U.FECHANAC)) = 1, '0'||EXTRACT(MONTH FROM U.FECHANAC),EXTRACT(MONTH FROM U.FECHANAC)) ||'/'||  EXTRACT(YEAR FROM U.FECHANAC) AS VARCHAR(10)) FECHANAC "
											 + " ,U.CEDULA,U.TIPODOC,U.DIRECCION,U.TELEFONO,  "
											 + " 'NO APLICA' FARMACO,'NO APLICA' DESCRIP,'NO APLICA' SEGELECTRICO,'NO APLICA' PRUESFUERZO,'NO APLICA' OPINION,  "
											 + " iif(u.tipousua=0,'Contributivo',iif(u.tipousua=1,'Subsidiado',iif(u.tipousua=2,'Vinculado',iif(u.tipousua=3,'Particular',iif(u.tipousua=4,'Otros', iif(u.tipousua=5,'Desplazado Afil. Reg. Cont.',iif(u.tipousua=6,'Desplazado Afil. Reg. Sub.',iif(u.tipousua=7,'Desplazado no Asegurado','')))))))) tipousua, "
											 + " iif(u.tipoafilia='C','Cotizante',iif(u.tipoafilia='B','Beneficiario',iif(u.tipoafilia='A','Adicional',iif(u.tipoafilia='F','Cabeza Familia',iif(u.tipoafilia='O','Otro Miembro',''))))) tipoafilia, "
											 + " iif(u.estadocivil=0,'Soltero',iif(u.estadocivil=1,'Casado',iif(u.estadocivil=2,'Union Libre',iif(u.estadocivil=3,'Viudo',iif(u.estadocivil=4,'Separado',''))))) estadocivil "
											 + " ,U.TELEFACOMP TELRESPONSABLE, IIF(U.PADRE is null OR U.PADRE='',U.MADRE,U.PADRE) RESPONSABLE,IIF(U.PADRE is null OR U.PADRE='',IIF(U.MADRE is null ,'',U.PARENT2),U.PARENT1) PARENTESCO  "
											 + " , m.nombre CIUDAD, '" + lbContrato.Text.Replace("'", "''") + "' CONTRATO, '" + sedatencion.Text.Replace("'", "''") + "' SEDEATENCION "
											 + vcampoDiagnostico + ", (IIF(COALESCE(U.RESCAIDAJHDOWN,0)=0,COALESCE(U.RESCAIDAJHDOWN,0)||' - No Hay Riesgo',  "
											 + " IIF(U.RESCAIDAJHDOWN=1,U.RESCAIDAJHDOWN||' - Riesgo Bajo',  "
											 + " IIF(U.RESCAIDAJHDOWN<=4,U.RESCAIDAJHDOWN||' - Riesgo Medio',U.RESCAIDAJHDOWN||' - Riesgo Alto')))) RESCAIDAJHDOWN  FROM USUAHOSP U  "
											 + " left join municipio m on(m.munid=u.munid) "
											 + " WHERE U.USUAHOSID='" + vIdPaciente + "'";

						// The new-history form is also bound only once, so typed memo text
						// survives the save postback.
						if (!IsPostBack)
						{
							this.GVPerfusion.DataBind();
						}

						// Buscar Contrato Si no Viene desde GF.
						if (vContaid == null || vContaid == "")
						{
							string vContratoid = Global_asax.getIDContratoVigente(vIdPaciente);
							if (vContratoid != "") { vContaid = vContratoid; }
							else { vContaid = Global_asax.getIDPrimerContratoVigente(vIdPaciente); }
						}

						// When getEntidad returns nothing, the entity name linked directly to the
						// patient record is used.
						string vEntidad = Global_asax.getEntidad(vIdPaciente, vContaid);
						if (vEntidad != "") { entidad.Text = vEntidad; }
						else { entidad.Text = TNSBD.ZALTEMEX_QValor("select E.NOMBRE NOMENT from USUAHOSP U INNER JOIN ENTIDAD E ON (U.ENTID=E.ENTID) where U.USUAHOSID=" + vIdPaciente); }


						// "Año" comes from the one-year case of TIPOEDAD and maps to the same code
						// as "Años". This must run in Page_Load because BTGuardar_Click1 reads
						// vdma through CrudCommandMaster on the postback.
						vtipedad = tipoedad.Text.Trim();
						if (vtipedad == "Años") { vdma = "1"; }
						if (vtipedad == "Año") { vdma = "1"; }
						if (vtipedad == "Meses") { vdma = "2"; }
						if (vtipedad == "Dias") { vdma = "3"; }
					}
				}
		}

		/// <summary>
		/// Inserts the header and detail rows in one transaction, then reloads the page with the
		/// new history id.
		/// </summary>
		protected void BTGuardar_Click1(object sender, EventArgs e)
		{
			string vUserUsu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
			// Insertion is allowed when the upper-cased session user has a deusuarios row with
			// code PS2 or is ADMIN; a missing session user becomes "" and fails both tests.
			bool vPuedeSuperUser = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUserUsu.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true : vUserUsu == "ADMIN" ? true : false;
			if (vPuedeSuperUser)
			{
				string vsql = "",vsqldetalle = "",vsqllocal = "";
				// One connection and transaction cover the header insert, the id lookup and the
				// detail insert, so a failure in any of them rolls back all three.
				FbConnection vcnn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
				vcnn.Open();
				FbTransaction zaltemex_Transaccion = vcnn.BeginTransaction();

				vsql = "INSERT INTO histoclinica (CONSECUTIVO,USUAHOSID,FECHA,HORA,EDAD,DMA,NOMBRE,GENERO,FECHANAC,TIPOIDENT,NUMIDENTIDAD,ENTIDAD,TIPOAFILIADO,TIPOUSUARIO,SEDEATENCION,DIRECCION,CIUDAD,TELEFONOS,PROFID,CONTAID,USUARIO,TIPOHISTOCLINICAID,RESPONSABLE,TELRESPONSABLE,PARENTESCO,PROFADIC,FECHAPS)"
					 + "VALUES(@PECONSECUTIVO,@PEUSUAHOSID,@PEFECHA,@PEHORA,@PEEDAD,@PEDMA,@PENOMBRE,@PEGENERO,@PEFECHANAC,@PETIPOIDENT,@PENUMIDENTIDAD,@PEENTIDAD,@PETIPOAFILIADO,@PETIPOUSUARIO,@PESEDEATENCION,@PEDIRECCION,@PECIUDAD,@PETELEFONOS,@PEPROFID,@PECONTAID,@PEUSUARIO,@PETIPOHISTOCLINICAID,@RESPONSABLE,@TELRESPONSABLE,@PARENTESCO,@PROFADIC,@FECHAPS)";

				try
				{
					using (FbCommand vcmd = new FbCommand())
					{
						vcmd.Connection = vcnn;
						vcmd.Transaction = zaltemex_Transaccion;
						// CrudCommandMaster also sets vfecha and vhora, which the lookup below
						// uses to find the row just inserted.
						CrudCommandMaster(vcmd);

						vcmd.CommandText = vsql;
						vcmd.ExecuteNonQuery();

						// The lookup runs inside the same transaction, so it sees the uncommitted
						// header row. It matches on history type, patient, date and minute, and
						// max(historiaid) picks the newest when several rows share that minute.
						vsqllocal = "SELECT max(historiaid) histoid,FECHA,HORA  from histoclinica where tipohistoclinicaid=@TIPOHCID and usuahosid=@USUAHOSID and fecha='" + vfecha.ToString("MM/dd/yyyy") + "' and hora='" + vhora.ToString("HH:mm") + "'  group by 2,3";
						vcmd.CommandText = vsqllocal;
						vcmd.Parameters.Clear();
						vcmd.Parameters.Add("TIPOHCID", vTipohistoId);
						vcmd.Parameters.Add("USUAHOSID", vIdPaciente);
						FbDataReader vDR = vcmd.ExecuteReader();
						// If the reader returns no row, VHistoriaid keeps its previous value, and
						// the detail insert below uses it.
						if (vDR.HasRows && vDR.Read()) { VHistoriaid = vDR["histoid"].ToString(); }
						vDR.Close();

						vsqldetalle = "insert into hcperfunsion ( historiaid,farmaco,descrip,opinion,segelectrico,pruesfuerzo) values (@histoclinicaid,@FARMACO,@DESCRIP,@OPINION,@SEGELECTRICO,@PRUESFUERZO);";

						// CrudCommandDetalle clears the header parameters before adding the detail
						// ones, so the same command is reused for the third statement.
						CrudCommandDetalle(vcmd);
						vcmd.CommandText = vsqldetalle;
						vcmd.ExecuteNonQuery();

						vcmd.Dispose();
					}
					zaltemex_Transaccion.Commit();

					// The digital signature is generated only after the commit, using the history
					// id found above.
					Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

					TNSBD.AddLog("INS", "SE INSERTA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION:" + numerodoc.Text);
					ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Guardado con Exito.') </script>", false);

				}
				catch (Exception xy)  //throws an exception
				{
					// On any failure the transaction is rolled back, the error text is stored in
					// Session["ErrorTNSBD"], and the method returns before the redirect, so the
					// page stays in new-history mode.
					zaltemex_Transaccion.Rollback();

					HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], xy.ToString());
					ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Insertar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
					return;
				}
				finally
				{
					zaltemex_Transaccion.Dispose();
					vcnn.Close();
					vcnn.Dispose();
				}

				BTActualizar.Visible = true;
				BTGuardar.Visible = false;
				BtnImprimir.Visible = true;
				url = Request.Url.ToString();
				// Replaces "=N" in the current URL with the new id, so "histoid=N" becomes for
				// example "histoid=4512", and the next load takes the existing-history path.
				url = url.Replace("=N", "=" + VHistoriaid);
				Response.Redirect(url);
			}
			else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para insertar historias clínicas.')</script>", false); }
		}

		/// <summary>
		/// Updates the two header fields and the detail row of an existing history, after checking
		/// both the user's permission and whether the history may still be edited.
		/// </summary>
		protected void BTActualizar_Click1(object sender, EventArgs e)
		{
			string vUserUsu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
			bool vPuedeSuperUser = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUserUsu.Replace("'", "''") + "' and d.codigo='PS2'")) > 0 ? true : vUserUsu == "ADMIN" ? true : false;
			if (vPuedeSuperUser)
			{
				// Here the edit check receives the stored FECHA value as returned by
				// ZALTEMEX_Lockup, together with the IMPRESO flag.
				bool vPermiteEditar = Global_asax.ZALTEMEX_PermiteEditarHC(TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "FECHA"), TNSBD.ZALTEMEX_Lockup(VHistoriaid, "HISTOCLINICA", "HISTORIAID", "IMPRESO"));
				if (vPermiteEditar)
				{
					string vsql = "";
					FbConnection vcnn = new FbConnection(TNSBD.ZALTEMEX_GetSetConexionString());
					vcnn.Open();
					FbTransaction zaltemex_Transaccion = vcnn.BeginTransaction();
					vsql = "update hcperfunsion set farmaco = @farmaco, descrip = @descrip,  opinion = @opinion,  segelectrico = @segelectrico, pruesfuerzo = @pruesfuerzo WHERE HISTORIAID=@histoclinicaid";

					try
					{
						using (FbCommand vcmd = new FbCommand())
						{
							vcmd.Connection = vcnn;
							vcmd.Transaction = zaltemex_Transaccion;

							// The statement produced by CrearLog runs first and inside the
							// transaction, so it is rolled back with the update if a later step
							// fails.
							vcmd.CommandText = Global_asax.CrearLog(VHistoriaid);
							vcmd.ExecuteNonQuery();

							// CrudCommandMaster adds the full set of header parameters, but this
							// UPDATE changes only PROFADIC and FECHAPS; HISTORIAID is added
							// afterwards because CrudCommandMaster clears the list.
							CrudCommandMaster(vcmd);
							vcmd.Parameters.Add("HISTORIAID", VHistoriaid);
							vcmd.CommandText = "UPDATE HISTOCLINICA SET PROFADIC=@PROFADIC, FECHAPS=@FECHAPS WHERE HISTORIAID=@HISTORIAID";
							vcmd.ExecuteNonQuery();

							// The detail parameters replace the header ones before the
							// hcperfunsion update runs.
							CrudCommandDetalle(vcmd);
							vcmd.CommandText = vsql;
							vcmd.ExecuteNonQuery();

							vcmd.Dispose();
						}
						zaltemex_Transaccion.Commit();

						// Genera Firma
						Global_asax.GenFirmaDigitalHC(VHistoriaid, vTipohistoId);

						TNSBD.AddLog("INS", "SE MODIFICA " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
						ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('Registro Actualizado con Exito.') </script>", false);

					}
					catch (Exception xy)  //throws an exception
					{
						zaltemex_Transaccion.Rollback();

						HttpContext.Current.Session["ErrorTNSBD"] = string.Format("No se puede abrir: BD {0} \n\n Mensaje: {1} ", Session["TNSBD_Conexion"], xy.ToString());
						ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('No se puede Actualizar el Registro. Por favor comuniquese con el administrador del sistema.') </script>", false);
					}
					finally
					{
						zaltemex_Transaccion.Dispose();
						vcnn.Close();
						vcnn.Dispose();
						// The buttons are reset in finally, so the page stays in edit mode whether
						// the update succeeded or failed.
						BTActualizar.Visible = true;
						BTGuardar.Visible = false;
						BtnImprimir.Visible = true;
					}
				}
				else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('La Historia Clínica se Encuentra Impresa, No se Puede Editar.') </script>", false); }
			}
			else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para editar historias clínicas.')</script>", false); }
		}

		//--------------------COMANDOS COMPLEMENTARIOS-------------------------------------------------
		protected void CrudCommandDetalle(FbCommand Vcomand)
		{
			// Clears earlier parameters so the command carries only the history id and the five
			// memo texts; this relies on VHistoriaid already holding the target id.
			Vcomand.Parameters.Clear();
			Vcomand.Parameters.Add("histoclinicaid", VHistoriaid);

			Vcomand.Parameters.Add("FARMACO", Farmaco.Text);
			Vcomand.Parameters.Add("DESCRIP", Descripcion.Text);
			Vcomand.Parameters.Add("OPINION", Opinion.Text);
			Vcomand.Parameters.Add("SEGELECTRICO", SegElectrico.Text);
			Vcomand.Parameters.Add("PRUESFUERZO", Esfuerzo.Text);

		}

		protected void CrudCommandMaster(FbCommand Vcomand)
		{
			// These assignments define the stored date and minute and are also the values
			// BTGuardar_Click1 later searches by.
			vfecha = DateTime.Today;
			vhora = DateTime.Now;
			vprofid = TNSBD.ZALTEMEX_LeeVar("GHPROFDEF" + Session["UserId"]);

			// Fecha Nacimiento Paciente Configurar maximo 10 Caracteres
			string vFecnacMas = "01/01/1950";
			// With an empty label the birth date defaults to "01/01/1950". Otherwise the label
			// must parse under the current culture, or Convert.ToDateTime throws.
			if (fecnaci.Text != null && !fecnaci.Text.Equals(""))
			{
				vFecnacMas = Convert.ToDateTime(fecnaci.Text).ToString("dd/MM/yyyy");
				string vFecnaciBD = TNSBD.ZALTEMEX_Lockup(vIdPaciente, "USUAHOSP", "USUAHOSID", "FECHANAC");
				if (vFecnaciBD.Length > 10) { vFecnaciBD = vFecnaciBD.Substring(0, 10); }
				// The database value wins whenever its first ten characters differ from the
				// reformatted label. If the lookup returns "05/03/1980 0:00:00", it is cut to
				// "05/03/1980" and then compared.
				if (!vFecnacMas.Equals(vFecnaciBD)) { vFecnacMas = vFecnaciBD; }
			}


			// Every parameter is re-added after clearing, so the same command can be called again
			// with fresh values.
			Vcomand.Parameters.Clear();
			Vcomand.Parameters.Add("PECONSECUTIVO", histoclica.Text);
			Vcomand.Parameters.Add("PEUSUAHOSID", vIdPaciente);
			Vcomand.Parameters.Add("PEFECHA", vfecha.ToString("d"));
			Vcomand.Parameters.Add("PEHORA", vhora.ToString("HH:mm"));
			Vcomand.Parameters.Add("PEEDAD", edad.Text);
			Vcomand.Parameters.Add("PEDMA", vdma);
			Vcomand.Parameters.Add("PENOMBRE", nombre.Text);
			Vcomand.Parameters.Add("PEGENERO", sexo.Text);
			Vcomand.Parameters.Add("PEFECHANAC", vFecnacMas);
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
			// A null vContaid also passes this test and is added as a null value.
			if (vContaid != "") { Vcomand.Parameters.Add("PECONTAID", vContaid); }
			else { Vcomand.Parameters.Add("PECONTAID", null); }
			Vcomand.Parameters.Add("PEUSUARIO", Session["UserId"].ToString());
			Vcomand.Parameters.Add("PETIPOHISTOCLINICAID", vTipohistoId);
			Vcomand.Parameters.Add("RESPONSABLE", Lbacompanante.Text);
			Vcomand.Parameters.Add("TELRESPONSABLE", lbTelacompanante.Text);
			Vcomand.Parameters.Add("PARENTESCO", lbParentesco.Text);
			// ProfesionalAdic.Value is passed as the control returns it, with no conversion.
			Vcomand.Parameters.Add("PROFADIC", ProfesionalAdic.Value);
			// An empty FechaPS is stored as null instead of an empty string.
			if (FechaPS.Text.ToString() != "") { Vcomand.Parameters.Add("FECHAPS", FechaPS.Text.ToString()); }
			else { Vcomand.Parameters.Add("FECHAPS", null); }
		}

		/// <summary>
		/// Marks the history as printed and opens its report, after an optional digital-signature
		/// check.
		/// </summary>
		protected void BtnImprimir_Click(object sender, EventArgs e)
		{
			string vUserUsu = Session["UserId"] != null ? Session["UserId"].ToString().ToUpper() : "";
			// Printing requires code PS4, or the ADMIN user, instead of the PS2 needed to insert
			// and update.
			bool vPuedeSuperUser = Convert.ToInt32(TNSBD.ZALTEMEX_QValor("select count(*) from USUARIOS u inner join deusuarios d on u.usuid=d.usuid where u.nombre='" + vUserUsu.Replace("'", "''") + "' and d.codigo='PS4'")) > 0 ? true : vUserUsu == "ADMIN" ? true : false;
			if (vPuedeSuperUser)
			{
				string vFirma = TNSBD.ZALTEMEX_Lockup(VHistoriaid, "histoclinica", "historiaid", "firmadig");
				// The signature stored in firmadig is checked only when the GHCHKFIRMADIGHC
				// setting is exactly "S"; any other value skips the check.
				if (TNSBD.ZALTEMEX_LeeVar("GHCHKFIRMADIGHC") == "S")
				{
					if (Global_asax.VerifFirmaDigitalHC(VHistoriaid, vTipohistoId, vFirma))
					{
						// AsignarImpreso runs before the redirect, so the history counts as
						// printed even if the report page later fails.
						Global_asax.AsignarImpreso(VHistoriaid);

						TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
						// The report page receives the history, master mode, patient and contract
						// ids so it can build the same context.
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

					TNSBD.AddLog("IMP", "IMPRESION DE " + Titulo.Text.ToUpper() + " DEL PACIENTE: " + nombre.Text.ToUpper() + " IDENTIFICACION =" + numerodoc.Text);
					Response.Redirect("Reporte/ReportesHistoria.aspx?histoid=" + VHistoriaid + "&&master=" + vmaster + "&&getid=" + vIdPaciente + "&&contaid=" + vContaid);
				}
			}
			else { ScriptManager.RegisterStartupScript(this, typeof(Page), "", "<script type='text/javascript'> alert('El usuario logueado no tiene permiso para imprimir historias clínicas.')</script>", false); }
		}
	}
}
