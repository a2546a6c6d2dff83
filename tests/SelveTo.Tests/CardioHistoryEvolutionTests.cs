/*
 * Drives the cardiology, gammagraphy and radio-223 history pages end to end: each test seeds rows
 * through Db and Clinic, opens a page with the Browser, posts the form back with chosen values and
 * a pressed button, then checks both the database and the returned HTML. Each test works on its
 * own patient ids (701–709, 714, 790–791), so its records don't collide with other tests in the
 * shared database. Open builds the page address, History seeds a history with its detail row, and
 * Last and Detail read results back. The order within a test matters: a save must come before an
 * update, and a print before the read-only checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    public class CardioHistoryEvolutionTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this seeding runs before each one;
        /// UPDATE OR INSERT ... MATCHING upserts by key, which keeps reruns from failing on
        /// duplicate ids.
        /// </summary>
        public CardioHistoryEvolutionTests()
        {
            Clinic.Professional(701, "ANA");
            Clinic.UserProfessional("ADMIN", 701);
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (701, 'I10', 'HIPERTENSION ESENCIAL') MATCHING (DIAGID)");
            Db.Exec("UPDATE OR INSERT INTO EXAMENES (EXAID, CODIGO, DESCRIPCION) VALUES (701, 'ECG', 'ELECTROCARDIOGRAMA') MATCHING (EXAID)");
        }

        /// <summary>
        /// The query uses the same "&amp;&amp;" separators as the pages' own links, and the tests'
        /// EndsWith and Contains checks on Url.Query depend on that exact form.
        /// </summary>
        private static Browser Open(string page, int tipo, object histoid, int patient, Browser browser = null)
        {
            // For example, ("WFHistoria.aspx", 133, "N", 701) gives
            // Historia/WFHistoria.aspx?vtipohc=133&&histoid=N&&master=2&&getid=701&&contaid=,
            // where histoid N asks for a new history. Without a browser, a fresh admin sign-in is
            // used.
            return (browser ?? Portal.SignIn()).Get("Historia/" + page + "?vtipohc=" + tipo + "&&histoid=" + histoid + "&&master=2&&getid=" + patient + "&&contaid=");
        }

        /// <summary>A history of the patient, with its cardiology detail row.</summary>
        private static void History(int id, int patient, int tipo, string detalle = "COLESTEROL, NTRATAMIENTO, OPINION) VALUES (@p0, '210', 'Enalapril', 'Control'")
        {
            // Seeds a history by professional 701 and replaces its detail, so a rerun starts from
            // the same state.
            Clinic.History(id, patient, tipo, 701);
            // Clearing IMPRESO reopens a history that an earlier run printed; a printed history
            // refuses edits.
            Db.Exec("UPDATE HISTOCLINICA SET IMPRESO = NULL WHERE HISTORIAID = @p0", id);
            Db.Exec("DELETE FROM HCINIEVOLUCION WHERE HISTORIAID = @p0", id);
            Db.Exec("DELETE FROM HCDIAGEXAMENES WHERE HISTORIAID = @p0", id);
            // detalle supplies the rest of the column list, the VALUES clause and all but the
            // final parenthesis, and @p0 is bound to id. The default gives INSERT INTO
            // HCINIEVOLUCION (HISTORIAID, COLESTEROL, NTRATAMIENTO, OPINION) VALUES (@p0, '210',
            // 'Enalapril', 'Control').
            Db.Exec("INSERT INTO HCINIEVOLUCION (HISTORIAID, " + detalle + ")", id);
        }

        /// <summary>
        /// The newest history id of the patient for a history type.
        /// SavingNeedsPS2AndPrintingNeedsPS4 expects 0 from this when none exists.
        /// </summary>
        private static int Last(int patient, int tipo)
        {
            return Convert.ToInt32(Db.Scalar("SELECT MAX(HISTORIAID) FROM HISTOCLINICA WHERE USUAHOSID = @p0 AND TIPOHISTOCLINICAID = @p1", patient, tipo));
        }

        private static object Detail(string column, int historia)
        {
            // The column name is spliced into the SQL text, so callers pass only fixed column
            // names.
            return Db.Scalar("SELECT " + column + " FROM HCINIEVOLUCION WHERE HISTORIAID = @p0", historia);
        }

        /// <summary>Follows a grid's edit link (new, update...) of the given grid, posting the values.</summary>
        private static Browser Command(Browser browser, string grid, string command, Dictionary<string, string> values = null)
        {
            // Grid command links carry a data-command attribute. The search stays inside the named
            // grid, so pages with several grids pick the right one.
            var link = browser.Element(grid).SelectSingleNode(".//a[@data-command='" + command + "']");
            Match call = Regex.Match(WebUtility.HtmlDecode(link.GetAttributeValue("href", "")), @"__doPostBack\('([^']*)','([^']*)'\)");
            // This works like Browser.Click, but it also posts form values, which the grid's
            // insert row needs for its update command.
            return browser.Post(values, null, call.Groups[1].Value, call.Groups[2].Value);
        }

        /// <summary>
        /// The full posted name of a control, including any naming-container prefix, or the id when
        /// the element has no name attribute. __EVENTTARGET must carry this name for a control's
        /// own postback.
        /// </summary>
        private static string Name(Browser browser, string id)
        {
            return browser.Element(id).GetAttributeValue("name", id);
        }

        [Fact]
        public void InitialHistorySavesReopensAndUpdates()
        {
            Clinic.Patient(701, "MARTA", "CORAZON", "7000701", "F", 60);
            Clinic.Contract(701);
            Browser browser = Open("WFHistoria.aspx", 133, "N", 701);
            Assert.Equal("SALUD TOTAL EPS", browser.Text("entidad"));

            // A value of "on" under the checkbox's name posts it as checked. Diagnostico 701 is
            // the diagnosis seeded by the constructor.
            browser.Post(new Dictionary<string, string> { { "motivo", "Dolor precordial" }, { Name(browser, "angina"), "on" }, { "peso", "70" }, { "colestotal", "190" }, { "Diagnostico", "701" } }, "BTGuardar");

            int id = Last(701, 133);
            // After saving, the page redirects to itself with the new history id, so later posts
            // edit that record.
            Assert.EndsWith("histoid=" + id + "&&master=2&&getid=701&&contaid=", browser.Url.Query);
            Assert.Equal(701, Convert.ToInt32(Db.Scalar("SELECT CONTAID FROM HISTOCLINICA WHERE HISTORIAID = @p0", id)));
            Assert.Equal("S", Detail("ANGINA", id));
            Assert.Equal(701, Convert.ToInt32(Detail("DIAGID", id)));
            Assert.Equal("70", browser.Element("peso").GetAttributeValue("value", ""));
            Assert.Contains("Dolor precordial", browser.Text("motivo"));

            // Only peso changes here; ANGINA must stay S, because the reloaded form still posts
            // the checkbox as checked.
            browser.Post(new Dictionary<string, string> { { "peso", "72" } }, "BTUpdate");
            Assert.Contains("Registro Actualizado con Exito.", browser.Alerts());
            Assert.Equal("72", Detail("PESO", id));
            Assert.Equal("S", Detail("ANGINA", id));

            browser.Post(null, "BtnImprimir");
            // The report page may first render a load button; posting it yields the rendered
            // document.
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            string printout = WebUtility.HtmlDecode(browser.Html);
            Assert.Contains("Peso: 72", printout);
            Assert.Contains("Colesterol total: 190", printout);
            Assert.Contains("Historia cardiovascular:</b></p><div>Angina</div>", printout);
        }

        [Fact]
        public void DiagnosisGridRowIsAddedToTheOpinion()
        {
            Clinic.Patient(702, "PEDRO", "GRILLA", "7000702", "M", 55);
            History(702, 702, 133);
            Browser browser = Open("WFHistoria.aspx", 133, 702, 702);

            // The "new" command opens the grid's insert row, and "update" then saves it with the
            // T-prefixed editor values.
            Command(browser, "GridDiagExamenes", "new");
            Command(browser, "GridDiagExamenes", "update", new Dictionary<string, string>
                { { "TDiagnostico", "701" }, { "TMes", "3" }, { "TAno", "2024" }, { "TExamen", "701" }, { "TResultados", "Ritmo sinusal" } });

            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HCDIAGEXAMENES WHERE HISTORIAID = 702 AND DIAGNOSTICOID = 701 AND MES = 3 AND FECHA = CURRENT_DATE")));
            Assert.Single(browser.Keys("GridDiagExamenes"));
            // The saved diagnosis is appended to the existing opinion "Control" after a <br />, as
            // code-description plus month/year.
            Assert.Contains("Control<br />-Diagnostico: I10-HIPERTENSION ESENCIAL Fecha: 3/2024", (string)Detail("OPINION", 702));
        }

        [Fact]
        public void PrintMarksTheHistoryPrintedAndThenRefusesEdits()
        {
            Clinic.Patient(703, "ROSA", "IMPRIME", "7000703", "F", 50);
            History(703, 703, 133);
            Browser browser = Open("WFHistoria.aspx", 133, 703, 703);
            // Opened before printing, this page still shows BTUpdate. That lets the test post an
            // edit the server must refuse.
            Browser stale = Open("WFHistoria.aspx", 133, 703, 703);

            browser.Post(null, "BtnImprimir");
            Assert.Equal("/Historia/Reporte/ReportesHistoria.aspx", browser.Path);
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            Assert.Contains("HISTORIA INICIAL DE CARDIOLOGÍA", WebUtility.HtmlDecode(browser.Html));
            Assert.Equal("S", Db.Scalar("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = 703"));

            // Once printed, a freshly opened page no longer renders the update button.
            Assert.Null(Open("WFHistoria.aspx", 133, 703, 703).Element("BTUpdate"));
            stale.Post(new Dictionary<string, string> { { "peso", "90" } }, "BTUpdate");
            Assert.Contains("La Historia Clínica se Encuentra Impresa, No se Puede Editar.", stale.Alerts());
            // The seeded detail row has no PESO, so a null proves the refused edit wrote nothing.
            Assert.Null(Detail("PESO", 703));
        }

        [Fact]
        public void SavingNeedsPS2AndPrintingNeedsPS4()
        {
            Clinic.Patient(704, "LUIS", "PERMISOS", "7000704", "M", 45);
            History(704, 704, 133);
            Db.User(704, "CARDIOSINPS", "CARDIO", null, "PS1");
            Clinic.UserProfessional("CARDIOSINPS", 701);
            Browser browser = Portal.SignIn("CARDIOSINPS", "CARDIO");

            Open("WFEvolucion.aspx", 134, "N", 704, browser).Post(null, "BTGuardar");
            Assert.Contains("El usuario logueado no tiene permiso para insertar historias clínicas.", browser.Alerts());
            // No type-134 history exists for 704, so the refused save leaves Last at 0.
            Assert.Equal(0, Last(704, 134));

            Open("WFHistoria.aspx", 133, 704, 704, browser).Post(null, "BtnImprimir");
            Assert.Contains("El usuario logueado no tiene permiso para imprimir historias clínicas.", browser.Alerts());
            Assert.Null(Db.Scalar("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = 704"));

            Clinic.Patient(714, "LUIS", "COPIA", "7000714", "M", 45);
            History(714, 714, 134, "EVOLUCION) VALUES (@p0, 'Sin cambios'");
            Open("WFEvolucion.aspx", 134, 714, 714, browser).Post(null, "BtnCopiar");
            Assert.Contains("El usuario logueado no tiene permiso para insertar historias clínicas.", browser.Alerts());
            // The copy was refused, so 714 is still the newest type-134 history of patient 714.
            Assert.Equal(714, Last(714, 134));
        }

        [Fact]
        public void EvolutionStartsFromTheLastHistoryAndAddsExams()
        {
            Clinic.Patient(705, "ANA", "EVOLUCION", "7000705", "F", 70);
            History(705, 705, 133);
            Browser browser = Open("WFEvolucion.aspx", 134, "N", 705);
            // With histoid N, the evolution form is prefilled from the patient's last history
            // (seeded with colesterol 210 and Enalapril).
            Assert.Equal("210", browser.Element("colestotal").GetAttributeValue("value", ""));
            Assert.Contains("Enalapril", browser.Text("tratamiento"));

            browser.Post(new Dictionary<string, string> { { "evolucion", "Paciente estable" } }, "BTGuardar");
            int id = Last(705, 134);
            Assert.Contains("Paciente estable", (string)Detail("EVOLUCION", id));
            // The prefilled cholesterol is saved into the new evolution's own detail row.
            Assert.Equal("210", Detail("COLESTEROL", id));

            Command(browser, "GridExamenes", "new");
            Command(browser, "GridExamenes", "update", new Dictionary<string, string>
                { { "TExamen2", "701" }, { "TMes2", "6" }, { "TAno2", "2025" }, { "TResultados2", "Holter normal" } });
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HCEXAMENES WHERE HISTORIAID = @p0 AND EXAID = 701 AND FECHA = CURRENT_DATE", id)));

            browser.Post(null, "BtnImprimir");
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            // The exam row shows the exam description, month/year and result as added through the
            // grid.
            Assert.Contains("<td>ELECTROCARDIOGRAMA</td><td>6/2025</td><td>Holter normal</td>", browser.Html);
            Assert.Contains("Colesterol total: 210", WebUtility.HtmlDecode(browser.Html));
        }

        [Fact]
        public void EvolutionCopyIsANewSignedHistoryWithThePatientData()
        {
            Clinic.Patient(706, "EVA", "COPIA", "7000706", "F", 65);
            History(706, 706, 134, "EVOLUCION) VALUES (@p0, 'Sin cambios'");
            Db.Exec("UPDATE HISTOCLINICA SET GENERO = 'F', TIPOIDENT = 'CC' WHERE HISTORIAID = 706");
            Browser browser = Open("WFEvolucion.aspx", 134, 706, 706);
            Assert.Equal("F", browser.Text("sexo"));

            browser.Post(null, "BtnCopiar");

            // The copy is the newest history of the patient other than the source 706.
            int copy = Convert.ToInt32(Db.Scalar("SELECT MAX(HISTORIAID) FROM HISTOCLINICA WHERE USUAHOSID = 706 AND HISTORIAID <> 706"));
            Assert.EndsWith("histoid=" + copy + "&&master=2&&getid=706&&contaid=", browser.Url.Query);
            Assert.Equal("F", Db.Scalar("SELECT GENERO FROM HISTOCLINICA WHERE HISTORIAID = @p0", copy));
            // The copy comes out signed, with FIRMADIG set.
            Assert.NotNull(Db.Scalar("SELECT FIRMADIG FROM HISTOCLINICA WHERE HISTORIAID = @p0", copy));
            Assert.Contains("Sin cambios", (string)Detail("EVOLUCION", copy));
        }

        [Fact]
        public void ChartsShowThePatientsPickedValuesByDate()
        {
            Clinic.Patient(790, "OLGA", "GRAFICO", "7000790", "F", 62);
            Clinic.Patient(791, "IVAN", "AJENO", "7000791", "M", 40);
            // Histories 790 (type 133) and 791 (type 134) belong to patient 790. History 792
            // belongs to patient 791, and its values (99, 190) must not show up in the charts.
            History(790, 790, 133, "PESO, LDL) VALUES (@p0, '70', '130'");
            History(791, 790, 134, "PESO, LDL) VALUES (@p0, '74', '110'");
            History(792, 791, 133, "PESO, LDL) VALUES (@p0, '99', '190'");
            Db.Exec("UPDATE HISTOCLINICA SET FECHA = @p0 WHERE HISTORIAID = 790", new DateTime(2026, 1, 10));
            // The second date label expected in both charts; it is the label of history 791, which
            // keeps today's date.
            string hoy = DateTime.Today.ToString("dd/MM/yyyy") + " 09:30";

            Browser browser = Open("WFHistoria.aspx", 133, 790, 790).Post(new Dictionary<string, string> { { "TokenExaFisico", "PESO" } }, "BtnVerGraf2");
            Assert.Equal("/Historia/Reporte/ReportesHistoriaGraficos.aspx", browser.Path);
            // The chart texts come in document order: the two date labels, the legend with its
            // square marker, then one value per history, from oldest to newest.
            Assert.Equal(new[] { "10/01/2026 09:30", hoy, "\u25A0 Peso", "70", "74" }, ChartTexts(browser));

            browser = Open("WFEvolucion.aspx", 134, 791, 790).Post(new Dictionary<string, string> { { "TokenParaCli", "LDL" } }, "BtnVerGraf1");
            Assert.Equal(new[] { "10/01/2026 09:30", hoy, "\u25A0 LDL", "130", "110" }, ChartTexts(browser));

            // Without a picked token value, the page shows a message instead of a chart.
            browser = Open("WFHistoria.aspx", 133, 790, 790).Post(null, "BtnVerGraf1");
            Assert.Equal("No se ha seleccionado ningún valor para graficar.", browser.Text("LbMensaje"));
            Assert.Null(browser.Element("WebChartControl1"));
        }

        /// <summary>
        /// The text elements inside the chart element, HTML-decoded.
        /// </summary>
        private static List<string> ChartTexts(Browser browser)
        {
            return browser.Element("WebChartControl1").Descendants("text").Select(t => WebUtility.HtmlDecode(t.InnerText)).ToList();
        }

        [Fact]
        public void GammagraphySavesUpdatesAndPrints()
        {
            Clinic.Patient(707, "JUAN", "GAMMA", "7000707", "M", 58);
            Browser browser = Open("WFGammagrafia.aspx", 162, "N", 707);
            Assert.Equal("GAMMAGRAFÍA", browser.Text("Titulo"));

            browser.Post(new Dictionary<string, string> { { "Farmaco", "Tecnecio 99m" }, { "Descripcion", "Captacion homogenea" } }, "BTGuardar");
            int id = Last(707, 162);
            // After saving, the page reloads the new record, so the fields show the stored values.
            Assert.Equal("Tecnecio 99m", browser.Element("Farmaco").GetAttributeValue("value", ""));
            Assert.Equal("M", browser.Text("sexo"));

            browser.Post(new Dictionary<string, string> { { "Opinion", "Sin hallazgos" } }, "BTActualizar");
            Assert.Equal("Sin hallazgos", Db.Scalar("SELECT OPINION FROM HCGAMAGRAFIA WHERE HISTORIAID = @p0", id));

            browser.Post(null, "BtnImprimir");
            Assert.Equal("/Historia/Reporte/ReportesHistoria.aspx", browser.Path);
            Assert.Equal("S", Db.Scalar("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
        }

        [Fact]
        public void RadioSingleDoseOpensFromTheMenuSavesUpdatesAndPrints()
        {
            Clinic.Patient(708, "RAUL", "RADIO", "7000708", "M", 72);
            Db.Exec("UPDATE OR INSERT INTO OCUPACION (OCUPID, DESCRIPCION) VALUES (1, 'DOCENTE') MATCHING (OCUPID)");
            Db.Exec("UPDATE USUAHOSP SET OCUPID = 1 WHERE USUAHOSID = 708");
            Db.Exec("DELETE FROM RADIO223 WHERE USUAHOSID = 708");
            Db.Exec("UPDATE OR INSERT INTO ESPECIALIDAD (ESPEID, DESCRIPCION) VALUES (701, 'MEDICINA NUCLEAR') MATCHING (ESPEID)");
            Db.Exec("UPDATE PROFESIONAL SET ESPEID = 701 WHERE PROFID = 701");
            // This setting is switched on for this test only and cleared in finally, so no other
            // test runs with it, even if an assertion fails.
            Clinic.Setting("PSPERMHISTXPACIEN", "S");
            try
            {
                Browser browser = Portal.SignIn().Get("UsuaHosp.aspx");
                // Picks the patient on the patients page, which makes the history menu available
                // for that patient.
                Portal.Pick(browser, "7000708", "708");
                browser.Click(browser.Node("RADIO1"));
                // The menu link opens a new single-dose record (histoid=N) and adds a citaid
                // parameter.
                Assert.Equal("/Historia/WFRadio1.aspx?vtipohc=1&&histoid=N&&master=2&&getid=708&&contaid=&&citaid=", browser.Url.PathAndQuery);

                browser.Post(new Dictionary<string, string> { { "improcedimiento", "Radio 223 50 kBq/kg" }, { Name(browser, "chktactorax"), "on" },
                    { "resultadotactorax", "Sin lesiones" }, { "psa", "4.1" } }, "BTGuardar");
                object id = Db.Scalar("SELECT MAX(RADIO223ID) FROM RADIO223 WHERE USUAHOSID = 708 AND TIPO = '1'");
                Assert.Equal("S", Db.Scalar("SELECT TACTORAX FROM RADIO223 WHERE RADIO223ID = @p0", id));

                // Clicking the same menu node again now opens the saved record instead of a new
                // one.
                browser.Click(browser.Node("RADIO1"));
                Assert.Contains("histoid=" + id + "&&", browser.Url.Query);
                Assert.Equal("M", browser.Text("sexo"));
                browser.Post(new Dictionary<string, string> { { "psa", "3.9" } }, "BTUpdate");
                Assert.Equal("3.9", Db.Scalar("SELECT PSA FROM RADIO223 WHERE RADIO223ID = @p0", id));

                browser.Post(null, "BtnImprimir");
                Assert.Equal("/Historia/Reporte/ReportesRadio223.aspx", browser.Path);
                if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
                Assert.Contains("TAC de tórax: Sí - Sin lesiones", WebUtility.HtmlDecode(browser.Html));
                // One alternation pattern covers both labels: the name label matches the first
                // branch and the number label matches the second.
                foreach (string label in new[] { "xnombre1", "xnumero1" })
                    Assert.Matches("RAUL +RADIO|7000708", browser.Document.DocumentNode.SelectSingleNode("//span[@data-name='" + label + "']").InnerText);
                Assert.Equal("ANA MEDICO", browser.Document.DocumentNode.SelectSingleNode("//span[@data-name='Especialista']")?.InnerText);
            }
            finally
            {
                Clinic.Setting("PSPERMHISTXPACIEN", null);
            }
        }

        [Fact]
        public void RadioMultiDoseKeepsOneRecordPerDose()
        {
            Clinic.Patient(709, "LIA", "DOSIS", "7000709", "F", 68);
            Db.Exec("DELETE FROM RADIO223 WHERE USUAHOSID = 709");
            Browser browser = Open("WFRadio2.aspx", 1, "N", 709);
            // The dose dropdown posts back on change, so its full name serves both as the posted
            // value key and as __EVENTTARGET.
            string dosis = Name(browser, "tipodosis");
            // One record per patient, type and dose number; @p0 is the dose number.
            const string Record = "SELECT RADIO223ID FROM RADIO223 WHERE USUAHOSID = 709 AND TIPO = '2' AND TIPODOSIS = @p0";

            browser.Post(new Dictionary<string, string> { { "psa", "6.0" } }, "BTGuardar");
            // The first save, with nothing chosen in the dropdown, is stored as dose 1.
            object first = Db.Scalar(Record, "1");
            Assert.Contains("histoid=" + first + "&&", browser.Url.Query);

            browser.Post(new Dictionary<string, string> { { dosis, "2" } }, null, dosis);
            // Dose 2 has no record yet, so switching to it opens a new one.
            Assert.Contains("histoid=N&&", browser.Url.Query);
            browser.Post(new Dictionary<string, string> { { "improcedimiento", "Segunda dosis" }, { "psa", "5.0" } }, "BTGuardar");
            object second = Db.Scalar(Record, "2");

            browser.Post(new Dictionary<string, string> { { dosis, "1" } }, null, dosis);
            // Switching back reloads each dose's own record: dose 1 returns to first, and dose 2
            // to second with its psa of 5.0.
            Assert.Contains("histoid=" + first + "&&", browser.Url.Query);
            browser.Post(new Dictionary<string, string> { { dosis, "2" } }, null, dosis);
            Assert.Contains("histoid=" + second + "&&", browser.Url.Query);
            Assert.Equal("5.0", browser.Element("psa").GetAttributeValue("value", ""));
        }
    }
}
