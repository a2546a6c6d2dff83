/*
 * Drives the cardiology procedure and study reports from the appointments list, where picking
 * patient 650's appointment and a tree node redirects to the form with that appointment's citaid.
 * SaveUpdatePrint runs the common cycle for a node: it saves, checks the history header and the
 * patient's history list, reloads and updates the record, then prints, returning the history id so
 * each test can check its form's own detail table. The other tests cover the three users' grants,
 * the refusal to edit a printed history, the digital signature check and which sections each
 * report type shows. The constructor's seeding runs before each test, since xUnit creates an
 * instance per test.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    /// <summary>The cardiology procedure and study reports of Main.Master's tree (Historia/WFArteriografia,
    /// WFEmbolizacionCerebral, WFImplanteFiltroVenaCava, WFImplanteMarcapaso, WFImplanteCardioResincronizador,
    /// WFPrimeraReprogramacion, ecotransesofagico, WFPerfusion).</summary>
    public class CardioProcedureReportsTests
    {
        public CardioProcedureReportsTests()
        {
            // Three users with different grants share professional 650: HEMODINAMISTA saves, edits
            // and prints, ENFCARDIO saves but cannot print, and AUXCARDIO can open forms but
            // neither save nor edit.
            Clinic.Professional(650, "RAUL");
            Clinic.Patient(650, "PEDRO", "CORAZON", "6500650", "M", 58);
            Clinic.Contract(650);
            Clinic.Appointment(650, 650, 650, DateTime.Today);
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (650, 'I251', 'ENFERMEDAD ATEROSCLEROTICA DEL CORAZON') MATCHING (DIAGID)");
            Db.User(650, "HEMODINAMISTA", "HEMO", null, "PS1", "PS2", "PS4");
            Db.User(651, "AUXCARDIO", "AUXC", null, "PS1");
            Db.User(652, "ENFCARDIO", "ENFC", null, "PS1", "PS2");
            foreach (string user in new[] { "HEMODINAMISTA", "AUXCARDIO", "ENFCARDIO" }) Clinic.UserProfessional(user, 650);
        }

        /// <summary>Picks the patient's appointment in the cardiology list and clicks the tree node.</summary>
        private static Browser Open(string node, string user = "HEMODINAMISTA", string password = "HEMO")
        {
            // Each call signs in again, so every returned browser has its own session; the browser
            // returned is the one left after the node click's redirects.
            Browser browser = Portal.SignIn(user, password).Get("ReporteEpicriTotal/AtencionCitas.aspx");
            browser.Click(browser.Row("650"));
            return browser.Click(browser.Node(node));
        }

        private static int Historia(Browser browser)
        {
            // The saved form's query holds the numeric histoid; while it is still N the match is
            // empty and int.Parse fails the test.
            return int.Parse(Regex.Match(browser.Url.Query, @"histoid=(\d+)").Groups[1].Value);
        }

        private static object Detalle(string sql, int historia)
        {
            // Appends the history filter, so sql must be a bare SELECT ... FROM with no WHERE of
            // its own.
            return Db.Scalar(sql + " WHERE HISTORIAID = @p0", historia);
        }

        /// <summary>Opens the node's form for a new record, saves it, reopens the record by its id and
        /// updates it, then prints it; checks the header, the list, the log and that the printout (in
        /// any design) shows the text impreso.</summary>
        private static int SaveUpdatePrint(string node, string page, int tipo, Dictionary<string, string> save, Dictionary<string, string> update, string impreso)
        {
            Browser browser = Open(node);
            // The node click must redirect to the form for a new record, with the patient as getid
            // and contaid and the picked appointment as citaid.
            Assert.Equal("/Historia/" + page + "?vtipohc=" + tipo + "&&histoid=N&&master=2&&getid=650&&contaid=650&&citaid=650", browser.Redirects[0].PathAndQuery);
            browser.Post(save, "BTGuardar");
            int historia = Historia(browser);
            // Type and contract come from the query the node built, with 650 for both patient and
            // contract.
            Assert.Equal(tipo, Convert.ToInt32(Detalle("SELECT TIPOHISTOCLINICAID FROM HISTOCLINICA", historia)));
            Assert.Equal(650, Convert.ToInt32(Detalle("SELECT CONTAID FROM HISTOCLINICA", historia)));
            // The save must set FIRMADIG, the signature that printing checks when GHCHKFIRMADIGHC
            // is S.
            Assert.NotNull(Detalle("SELECT FIRMADIG FROM HISTOCLINICA", historia));
            // A separate sign-in reads the patient's history detail grid, whose keys must now
            // include the new id.
            Assert.Contains(historia.ToString(), Portal.SignIn("HEMODINAMISTA", "HEMO").Get("ReporteEpicriTotal/HistoClinicaDetalle.aspx?master=2&&getid=650").Keys("GVHistoCliDetalle"));

            // Reloading the URL, which now carries the numeric histoid, loads the saved record
            // before the update is posted.
            browser.Get(browser.Url.PathAndQuery).Post(update, "BTActualizar");
            Assert.Contains("Registro Actualizado con Exito.", browser.Alerts());
            Assert.Contains("MODIFICADA POR HEMODINAMISTA", (string)Detalle("SELECT LOGHC FROM HCSELF", historia));

            // Printing comes last because IMPRESO = 'S' would have blocked the update above.
            browser.Post(null, "BtnImprimir");
            Assert.Equal("/Historia/Reporte/ReportesHistoria.aspx", browser.Path);
            Assert.Contains(impreso, WebUtility.HtmlDecode(browser.Html));
            Assert.Equal("S", Detalle("SELECT IMPRESO FROM HISTOCLINICA", historia));
            return historia;
        }

        [Fact]
        public void ArteriographyIsSavedUpdatedAndPrinted()
        {
            // Yesterday's date is used, so a FECHAPS left at today would fail the check below.
            DateTime ps = DateTime.Today.AddDays(-1);
            int historia = SaveUpdatePrint("ARTEGRA_CORONARIA", "WFArteriografia.aspx", 141,
                new Dictionary<string, string> { { "Peso", "72" }, { "Diagnostico", "650" }, { "FechaPS", ps.ToString("dd/MM/yyyy") }, { "Descripcion", "Acceso radial derecho" } },
                new Dictionary<string, string> { { "Conclusiones", "Lesión severa de la DA" } }, "Lesión severa de la DA");
            Assert.Equal("72", Detalle("SELECT PESO FROM HCARTERIOGRAFIA", historia));
            Assert.Equal(650, Convert.ToInt32(Detalle("SELECT DIAGID FROM HCARTERIOGRAFIA", historia)));
            Assert.Contains("Acceso radial derecho", (string)Detalle("SELECT DESCRIPCION FROM HCARTERIOGRAFIA", historia));
            Assert.Contains("Lesión severa de la DA", (string)Detalle("SELECT CONCLUSIONES FROM HCARTERIOGRAFIA", historia));
            Assert.Equal(ps, Convert.ToDateTime(Detalle("SELECT FECHAPS FROM HISTOCLINICA", historia)));
        }

        [Fact]
        public void CerebralEmbolizationIsSavedUpdatedAndPrinted()
        {
            // The embolization form keeps its times and procedures in HCIMPFILTROVENACAVA, the
            // same table the vena cava filter uses.
            int historia = SaveUpdatePrint("EMBOLIZACION_CEREBRAL", "WFEmbolizacionCerebral.aspx", 146,
                new Dictionary<string, string> { { "HoraInicio", "08:30" }, { "Procrealizados", "Embolización con coils" } },
                new Dictionary<string, string> { { "HoraFin", "10:15" } }, "Embolización con coils");
            Assert.Equal("08:30", Detalle("SELECT HORAINICIO FROM HCIMPFILTROVENACAVA", historia));
            Assert.Equal("10:15", Detalle("SELECT HORAFIN FROM HCIMPFILTROVENACAVA", historia));
            Assert.Contains("Embolización con coils", (string)Detalle("SELECT PROCREALIZADOS FROM HCIMPFILTROVENACAVA", historia));
        }

        [Fact]
        public void VenaCavaFilterIsSavedUpdatedAndPrinted()
        {
            int historia = SaveUpdatePrint("IMPLANTE_FILTRO_VENA_CAVA", "WFImplanteFiltroVenaCava.aspx", 147,
                new Dictionary<string, string> { { "Tipoprocedimiento", "Filtro infrarrenal" }, { "Freccardiaca", "76" } },
                new Dictionary<string, string> { { "Complicaciones", "Ninguna" } }, "Filtro infrarrenal");
            Assert.Contains("Filtro infrarrenal", (string)Detalle("SELECT TIPPROCEDMIENTO FROM HCIMPFILTROVENACAVA", historia));
            Assert.Equal("76", Detalle("SELECT FRECCARDIACA FROM HCIMPFILTROVENACAVA", historia));
            Assert.Contains("Ninguna", (string)Detalle("SELECT COMPLICACIONES FROM HCIMPFILTROVENACAVA", historia));
        }

        [Fact]
        public void PacemakerImplantIsSavedUpdatedAndPrinted()
        {
            // ONDAMVVEN is posted, and the value is read back from ONDAMVVENDER.
            int historia = SaveUpdatePrint("IMPLANTE_MARCAPASO", "WFImplanteMarcapaso.aspx", 148,
                new Dictionary<string, string> { { "ONDAMVVEN", "11.5" }, { "UMBRALESTVENDER2", "0.8" } },
                new Dictionary<string, string> { { "REPROGRAMACION", "VVIR 60 lpm" } }, "VVIR 60 lpm");
            Assert.Equal("11.5", Detalle("SELECT ONDAMVVENDER FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Equal("0.8", Detalle("SELECT UMBRALESTVENDER2 FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Contains("VVIR 60 lpm", (string)Detalle("SELECT REPROGRAMACION FROM HCIMPLANTEMARCAPASO", historia));
        }

        [Fact]
        public void ResynchronizerImplantIsSavedUpdatedAndPrinted()
        {
            // The printout is checked for diagnosis 650's code and description joined, I251
            // followed by its text.
            int historia = SaveUpdatePrint("IMPLANTE_CARDIORESINCRONIZADOR", "WFImplanteCardioResincronizador.aspx", 149,
                new Dictionary<string, string> { { "ondavenizq", "9.8" }, { "altovolvender", "55" }, { "Diagnostico", "650" } },
                new Dictionary<string, string> { { "Sedacion", "Midazolam" } }, "I251 ENFERMEDAD ATEROSCLEROTICA DEL CORAZON");
            Assert.Equal("9.8", Detalle("SELECT ONDAMVVENIZQ FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Equal("55", Detalle("SELECT IMPALTOVOLTVENDER FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Equal(650, Convert.ToInt32(Detalle("SELECT DIAGID FROM HCIMPLANTEMARCAPASO", historia)));
            Assert.Contains("Midazolam", (string)Detalle("SELECT SEDACION FROM HCIMPLANTEMARCAPASO", historia));
        }

        [Fact]
        public void FirstReprogrammingIsSavedUpdatedAndPrinted()
        {
            int historia = SaveUpdatePrint("PRIMERA_REPROGRAMACION", "WFPrimeraReprogramacion.aspx", 150,
                new Dictionary<string, string> { { "Dispositivo", "Marcapaso bicameral" }, { "OndaMvVenIzq", "7.2" } },
                new Dictionary<string, string> { { "Plan", "Control en seis meses" } }, "Marcapaso bicameral");
            Assert.Contains("Marcapaso bicameral", (string)Detalle("SELECT DISPOSITIVO FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Equal("7.2", Detalle("SELECT ONDAMVVENIZQ FROM HCIMPLANTEMARCAPASO", historia));
            Assert.Contains("Control en seis meses", (string)Detalle("SELECT PLANN FROM HCIMPLANTEMARCAPASO", historia));
        }

        [Fact]
        public void EchocardiogramIsSavedUpdatedAndPrinted()
        {
            // This extra open only reads the check box's rendered name, which SaveUpdatePrint's
            // save must post; the unticked TROMBOAPICAL is expected as N.
            Browser form = Open("ECO_DOPPLER_TRANSTORACICO2");
            string aneurisma = form.Element("ChkAneurismaApical").GetAttributeValue("name", "");
            int historia = SaveUpdatePrint("ECO_DOPPLER_TRANSTORACICO2", "ecotransesofagico.aspx", 156,
                new Dictionary<string, string> { { "VenizqDia1", "48" }, { "cmbcalventana", "REGULAR" }, { aneurisma, "on" } },
                new Dictionary<string, string> { { "Opinion", "Función ventricular conservada" } }, "Calidad de la ventana: REGULAR");
            Assert.Equal("48", Detalle("SELECT VENIZQDIA FROM HCECOCARDIOGRAMA", historia));
            Assert.Equal("REGULAR", Detalle("SELECT CVENTANA FROM HCECOCARDIOGRAMA", historia));
            Assert.Equal("S", Detalle("SELECT ANEURISMAAPICAL FROM HCECOCARDIOGRAMA", historia));
            Assert.Equal("N", Detalle("SELECT TROMBOAPICAL FROM HCECOCARDIOGRAMA", historia));
            Assert.Contains("Función ventricular conservada", (string)Detalle("SELECT OPINION FROM HCECOCARDIOGRAMA", historia));
        }

        [Fact]
        public void PerfusionStudyIsSavedUpdatedAndPrinted()
        {
            int historia = SaveUpdatePrint("PER_FUN_MIOCAR_REP_EJER", "WFPerfusion.aspx", 161,
                new Dictionary<string, string> { { "Esfuerzo", "Protocolo de Bruce, 9 minutos" } },
                new Dictionary<string, string> { { "Opinion", "Sin isquemia inducible" } }, "Sin isquemia inducible");
            Assert.Contains("Protocolo de Bruce, 9 minutos", (string)Detalle("SELECT PRUESFUERZO FROM HCPERFUNSION", historia));
            Assert.Contains("Sin isquemia inducible", (string)Detalle("SELECT OPINION FROM HCPERFUNSION", historia));
        }

        [Fact]
        public void SavingAndEditingNeedPS2AndPrintingPS4()
        {
            // The count is kept as the raw scalar, and the refused insert must leave it unchanged.
            object historias = Db.Scalar("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 650");
            Browser auxiliar = Open("PER_FUN_MIOCAR_REP_DIPIRI", "AUXCARDIO", "AUXC");
            auxiliar.Post(null, "BTGuardar");
            Assert.Contains("El usuario logueado no tiene permiso para insertar historias clínicas.", auxiliar.Alerts());
            Assert.Equal(historias, Db.Scalar("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 650"));

            // ENFCARDIO holds PS2 and can save, but without PS4 the print is refused and IMPRESO
            // stays null.
            Browser enfermera = Open("PER_FUN_MIOCAR_REP_DIPIRI", "ENFCARDIO", "ENFC");
            enfermera.Post(new Dictionary<string, string> { { "Farmaco", "Dipiridamol" } }, "BTGuardar");
            int historia = Historia(enfermera);
            enfermera.Post(null, "BtnImprimir");
            Assert.Contains("El usuario logueado no tiene permiso para imprimir historias clínicas.", enfermera.Alerts());
            Assert.Null(Detalle("SELECT IMPRESO FROM HISTOCLINICA", historia));

            // AUXCARDIO opens the nurse's saved record by its URL; without PS2 the edit is refused
            // and OPINION does not gain "Cambio".
            auxiliar.Get(enfermera.Url.PathAndQuery).Post(new Dictionary<string, string> { { "Opinion", "Cambio" } }, "BTActualizar");
            Assert.Contains("El usuario logueado no tiene permiso para editar historias clínicas.", auxiliar.Alerts());
            Assert.DoesNotContain("Cambio", (string)Detalle("SELECT OPINION FROM HCPERFUNSION", historia));
        }

        [Fact]
        public void PrintedHistoryCannotBeEdited()
        {
            Browser browser = Open("FLEBO_MIEN_SUP");
            // The FLEBO_MIEN_SUP node saves its description in HCARTERIOGRAFIA.
            browser.Post(new Dictionary<string, string> { { "Descripcion", "Flebografía normal" } }, "BTGuardar");
            int historia = Historia(browser);
            // Marks the history printed directly, so the update must be refused, the description
            // must stay and the reloaded form must lack BTActualizar.
            Db.Exec("UPDATE HISTOCLINICA SET IMPRESO = 'S' WHERE HISTORIAID = @p0", historia);

            browser.Post(new Dictionary<string, string> { { "Descripcion", "Cambio" } }, "BTActualizar");
            Assert.Contains("La Historia Clínica se Encuentra Impresa, No se Puede Editar.", browser.Alerts());
            Assert.Contains("Flebografía normal", (string)Detalle("SELECT DESCRIPCION FROM HCARTERIOGRAFIA", historia));
            Assert.Null(browser.Get(browser.Url.PathAndQuery).Element("BTActualizar"));
        }

        [Fact]
        public void PrintingChecksTheDigitalSignatureWhenGHCHKFIRMADIGHCIsS()
        {
            Browser browser = Open("IMPLANTE_FILTRO_VENA_CAVA");
            browser.Post(null, "BTGuardar");
            int historia = Historia(browser);
            // The original name is kept so that restoring it makes the signature valid again.
            object nombre = Detalle("SELECT NOMBRE FROM HISTOCLINICA", historia);
            // The setting is shared by every test; finally clears it so later tests print without
            // the check.
            Clinic.Setting("GHCHKFIRMADIGHC", "S");
            try
            {
                // Changing NOMBRE in the database breaks the stored signature, so the print is
                // refused and IMPRESO stays null.
                Db.Exec("UPDATE HISTOCLINICA SET NOMBRE = 'OTRO PACIENTE' WHERE HISTORIAID = @p0", historia);
                browser.Post(null, "BtnImprimir");
                Assert.Contains("No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.", browser.Alerts());
                Assert.Null(Detalle("SELECT IMPRESO FROM HISTOCLINICA", historia));

                Db.Exec("UPDATE HISTOCLINICA SET NOMBRE = @p1 WHERE HISTORIAID = @p0", historia, nombre);
                browser.Post(null, "BtnImprimir");
                Assert.Equal("/Historia/Reporte/ReportesHistoria.aspx", browser.Path);
            }
            finally
            {
                Clinic.Setting("GHCHKFIRMADIGHC", null);
            }
        }

        [Fact]
        public void EachTypeShowsItsSections()
        {
            Browser browser = Portal.SignIn("HEMODINAMISTA", "HEMO");
            // Opens each page as a new record with an empty citaid, so vtipohc alone decides which
            // sections the page renders.
            Func<string, int, Browser> form = (page, tipo) =>
                browser.Get("Historia/" + page + "?vtipohc=" + tipo + "&&histoid=N&&master=2&&getid=650&&contaid=650&&citaid=");

            // For WFArteriografia, type 141 shows Peso and a CONCLUSIONES heading, 140 drops Peso
            // and uses an OPINIÓN heading, 144 has neither Justificacion nor Conclusiones, and 145
            // lacks Hllazgos and Recomendaciones.
            form("WFArteriografia.aspx", 141);
            Assert.NotNull(browser.Element("Peso"));
            Assert.Contains(">CONCLUSIONES<", browser.Html);
            form("WFArteriografia.aspx", 140);
            Assert.Null(browser.Element("Peso"));
            Assert.Contains(">OPINIÓN<", WebUtility.HtmlDecode(browser.Html));
            form("WFArteriografia.aspx", 144);
            Assert.Null(browser.Element("Justificacion"));
            Assert.Null(browser.Element("Conclusiones"));
            form("WFArteriografia.aspx", 145);
            Assert.Null(browser.Element("Hllazgos"));
            Assert.Null(browser.Element("Recomendaciones"));

            // Type 159 of the perfusion page shows SegElectrico and the CON DIPIRIDAMOL text but
            // not Esfuerzo.
            form("WFPerfusion.aspx", 159);
            Assert.NotNull(browser.Element("SegElectrico"));
            Assert.Null(browser.Element("Esfuerzo"));
            Assert.Contains("CON DIPIRIDAMOL", browser.Html);

            // The echo page shows BasalFreccardi1 without descrip for 153, Presfuerzo and descrip
            // but no cmbequipo for 152, and cmbequipo without Indicacion for 156.
            form("ecotransesofagico.aspx", 153);
            Assert.NotNull(browser.Element("BasalFreccardi1"));
            Assert.Null(browser.Element("descrip"));
            form("ecotransesofagico.aspx", 152);
            Assert.NotNull(browser.Element("Presfuerzo"));
            Assert.NotNull(browser.Element("descrip"));
            Assert.Null(browser.Element("cmbequipo"));
            form("ecotransesofagico.aspx", 156);
            Assert.NotNull(browser.Element("cmbequipo"));
            Assert.Null(browser.Element("Indicacion"));
        }
    }
}
