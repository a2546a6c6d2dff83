/*
 * Integration tests that sign into the portal, seed records with Db.Exec or the Clinic helpers,
 * open the report viewer pages and check which report class each page chose and what text it
 * rendered. View signs in, loads a page and posts DocumentViewer1_Load back when that element is
 * present; Report then reads the report class from the page's data-report attribute. Every test
 * works on patient 201 and professional 1, seeded by the constructor. Inserts use UPDATE OR INSERT
 * ... MATCHING, so a rerun overwrites the same keys instead of failing on duplicates.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace SelveTo.Tests
{
    public class PrintingTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test.
        /// </summary>
        public PrintingTests()
        {
            Clinic.Professional(1, "ANA");
            Clinic.Patient(201, "ROSA", "IMPRESO", "5550201", "F", 35);
        }

        /// <summary>Opens a viewer page, letting it post back once when it loads its report then.</summary>
        private static Browser View(string url)
        {
            Browser browser = Portal.SignIn().Get(url);
            // Without that element the page is returned as first loaded; with it, one postback
            // with no extra fields is sent, and the viewer renders from that response.
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            return browser;
        }

        private static string Report(Browser browser)
        {
            // Returns null when no div carries data-report, which UnknownExamTypeShowsNoReport
            // relies on.
            return browser.Document.DocumentNode.SelectSingleNode("//div[@data-report]")?.GetAttributeValue("data-report", null);
        }

        [Fact]
        public void HistoryPrintsPatientAndBodyInTheDesignOfPSTIPOREPORTE()
        {
            // ENFERMEDAD holds HTML markup, and TENSIONART '110/70' is the value the loop expects
            // after the "T.A.: " label.
            Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, NOMBRE, MOTIVO, ENFERMEDAD, TENSIONART)"
                + " VALUES (2011, '2011', 201, CURRENT_DATE, '09:00', 121, 1, 'ROSA IMPRESO', 'Dolor lumbar', '<p>Tres días de <b>dolor</b></p>', '110/70') MATCHING (HISTORIAID)");
            var designs = new Dictionary<string, string>
            {
                { "1", "SelveTo.ZValidacion.Reporte" }, { "2", "SelveTo.ZValidacion.ReporteDiseño1" },
                { "3", "SelveTo.ZValidacion.ReporteDiseño2" }, { "4", "SelveTo.ZValidacion.ReporteDiseño3" },
                { "5", "SelveTo.ZValidacion.ReporteDiseño4" }, { "", "SelveTo.ZValidacion.ReporteMedia" }
            };
            // The finally block clears the setting even when an assertion fails mid-loop, so later
            // tests see the default design.
            try
            {
                foreach (var design in designs)
                {
                    Clinic.Setting("PSTIPOREPORTE", design.Key == "" ? null : design.Key);
                    Browser browser = View("Historia/Reporte/ReportesHistoria.aspx?histoid=2011&&master=2&&getid=201&&contaid=");
                    Assert.Equal(design.Value, Report(browser));
                    Assert.Contains("Dolor lumbar", browser.Html);
                    Assert.Contains("T.A.: 110/70", browser.Html);
                    // Only design 1 must show the CONSULTA GENERAL heading, and design 3 is the
                    // only one not required to print the patient name.
                    if (design.Key == "1") Assert.Contains("CONSULTA GENERAL", browser.Html);
                    if (design.Key != "3") Assert.Contains("ROSA IMPRESO", browser.Html);
                }
            }
            finally
            {
                Clinic.Setting("PSTIPOREPORTE", null);
            }
        }

        [Fact]
        public void EachExamTypePrintsThroughReportesExamenes()
        {
            Db.Exec("UPDATE OR INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID, NOMBRE) VALUES (2021, 'PAT-2021', 201, CURRENT_DATE, '10:00', 1, 2, 'ROSA PATOLOGIA') MATCHING (EXAMENID)");
            Db.Exec("UPDATE OR INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID, NOMBRE) VALUES (2022, 'ECO-2022', 201, CURRENT_DATE, '10:00', 1, 5, 'ROSA ECOGRAFIA') MATCHING (EXAMENID)");
            // Cytology and colposcopy live in their own tables, while types 1, 2 and 5 share
            // EXAMEN and differ by TIPOEXAMENID.
            Db.Exec("UPDATE OR INSERT INTO EXAMENCITO (EXAMENCITOID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, NOMBRE) VALUES (2023, 'CIT-2023', 201, CURRENT_DATE, '10:00', 1, 'ROSA CITOLOGIA') MATCHING (EXAMENCITOID)");
            // The vaccination record carries BIOLOGICO 'INFLUENZA', which is the text checked for
            // type 1 instead of a patient name.
            Db.Exec("UPDATE OR INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID, NOMBRE, BIOLOGICO) VALUES (2025, 'VAC-2025', 201, CURRENT_DATE, '10:00', 1, 1, 'ROSA VACUNACION', 'INFLUENZA') MATCHING (EXAMENID)");
            Db.Exec("UPDATE OR INSERT INTO EXAMENCOLP (EXAMENCOLPID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, NOMBRE) VALUES (2024, 'COL-2024', 201, CURRENT_DATE, '10:00', 1, 'ROSA COLPOSCOPIA') MATCHING (EXAMENCOLPID)");
            // Each entry pairs the type query value with the record id to print, the expected
            // report class suffix and a text the output must contain. For example, type 9 with id
            // 2023 must select ReporteCitologia and show ROSA CITOLOGIA.
            var exams = new[]
            {
                new { Type = "1", Id = "2025", Report = "ReporteVacunacion", Name = "INFLUENZA" },
                new { Type = "2", Id = "2021", Report = "ReportePatologia", Name = "ROSA PATOLOGIA" },
                new { Type = "5", Id = "2022", Report = "ReporteEcografia", Name = "ROSA ECOGRAFIA" },
                new { Type = "9", Id = "2023", Report = "ReporteCitologia", Name = "ROSA CITOLOGIA" },
                new { Type = "10", Id = "2024", Report = "ReporteColposcopia", Name = "ROSA COLPOSCOPIA" }
            };
            foreach (var exam in exams)
            {
                Browser browser = View("Historia/Reporte/ReportesExamenes.aspx?type=" + exam.Type + "&&id=" + exam.Id + "&&master=2&&getid=201");
                Assert.Equal("SelveTo.ZValidacion." + exam.Report, Report(browser));
                Assert.Contains(exam.Name, browser.Html);
            }
        }

        [Fact]
        public void EvolutionsPrintOneAndAllOfAHistory()
        {
            Clinic.History(2031, 201, 121, 1);
            // Two evolutions on the same history at different hours, so the single view can be
            // told apart from the total view.
            Db.Exec("UPDATE OR INSERT INTO EVOLUCION (EVOLUCIONID, HISTORIAID, FECHA, HORA, PROFID, DESCRIP) VALUES (2031, 2031, CURRENT_DATE, '11:00', 1, 'Mejoria del dolor') MATCHING (EVOLUCIONID)");
            Db.Exec("UPDATE OR INSERT INTO EVOLUCION (EVOLUCIONID, HISTORIAID, FECHA, HORA, PROFID, DESCRIP) VALUES (2032, 2031, CURRENT_DATE, '12:00', 1, 'Alta medica') MATCHING (EVOLUCIONID)");

            Browser one = View("Historia/Reporte/ReportesEvolucion.aspx?histoid=2031&&master=2&&getid=201&&evolucionid=2031");
            Assert.Equal("SelveTo.ZValidacion.ReporteEvolucion", Report(one));
            Assert.Contains("Mejoria del dolor", one.Html);
            // The single-evolution page must leave out the other evolution of the same history.
            Assert.DoesNotContain("Alta medica", one.Html);

            // Empty date and type parameters still list every evolution of history 2031, along
            // with the patient name.
            Browser all = View("Historia/Reporte/ReportesEvolucionTotal.aspx?vtipohc=1&&histoid=2031&&master=2&&getid=201&&contaid=&&fechaini=&&fechafin=&&codtipo=");
            Assert.Contains("Mejoria del dolor", all.Html);
            Assert.Contains("Alta medica", all.Html);
            Assert.Contains("ROSA", all.Html);

            Browser list = Portal.SignIn().Get("Historia/HistoClinicaDetalle.aspx?master=2&&getid=201");
            // Posts the print-evolutions form with the history id and an empty date; the test only
            // requires that the postback stays on the detail page.
            list.Post(new Dictionary<string, string> { { "EvolHistoidFec", "2031" }, { "ASPxDateEdit3", "" } }, "ASPxButton2");
            Assert.Equal("/Historia/HistoClinicaDetalle.aspx", list.Path);
        }

        [Fact]
        public void ReferralAndCounterReferralPrint()
        {
            Clinic.Contract(201);
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION) VALUES (1, '890201', 'CONSULTA MEDICINA GENERAL') MATCHING (SERVICIOID)");
            Db.Exec("UPDATE OR INSERT INTO FACTSER (FACTSERID, CODCOMP, CODPREFIJO, NUMERO, FECHA, FECASENT, USUAXCONID) VALUES (2041, 'FS', '00', '2041', CURRENT_DATE, CURRENT_DATE, 201) MATCHING (FACTSERID)");
            // DEFACTSER is filled with a plain INSERT that has no MATCHING key, so the old row is
            // deleted first to keep reruns from adding duplicates.
            Db.Exec("DELETE FROM DEFACTSER WHERE FACTSERID = 2041");
            Db.Exec("INSERT INTO DEFACTSER (FACTSERID, SERVICIOID, PROFELA) VALUES (2041, 1, 1)");
            // One FACTSERSELF row supplies both prints: PROBLEMAS is checked on the referral, and
            // HALLAZGO on the counter-referral.
            Db.Exec("UPDATE OR INSERT INTO FACTSERSELF (FACTSERID, PROFID, NUMREMSAL, FECHAREMSAL, PROBLEMAS, NUMREMENT, FECHAREMENT, HALLAZGO)"
                + " VALUES (2041, 1, 'R-1', CURRENT_DATE, 'Sospecha de apendicitis', 'C-1', CURRENT_DATE, 'Apendicectomia sin complicaciones') MATCHING (FACTSERID)");

            Browser referral = View("Historia/Reporte/ReportesReferencia.aspx?histoid=R&&master=2&&getid=201&&factserid=2041");
            Assert.Equal("SelveTo.ZValidacion.ReporteReferencia", Report(referral));
            Assert.Contains("Sospecha de apendicitis", referral.Html);
            Assert.Contains("ROSA", referral.Html);

            // Same page and invoice as above; histoid=C instead of R switches the class to
            // Reportecontrareferencia.
            Browser counter = View("Historia/Reporte/ReportesReferencia.aspx?histoid=C&&master=2&&getid=201&&factserid=2041");
            Assert.Equal("SelveTo.ZValidacion.Reportecontrareferencia", Report(counter));
            Assert.Contains("Apendicectomia sin complicaciones", counter.Html);
        }

        [Fact]
        public void HistoriesByDatesListOnlyThoseInsideAndAnEmptyRangePrintsNone()
        {
            DateTime today = DateTime.Today;
            // @p0 fills both HISTORIAID and CONSECUTIVO; the histories sit 40 and 5 days before
            // today.
            foreach (var history in new[] { new { Id = 2051, Days = -40, Motivo = "Consulta antigua" }, new { Id = 2052, Days = -5, Motivo = "Consulta reciente" } })
                Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, MOTIVO) VALUES (@p0, @p0, 201, @p1, '08:00', 121, 1, @p2) MATCHING (HISTORIAID)",
                    history.Id, today.AddDays(history.Days), history.Motivo);

            // Quoting the slashes in the format keeps them literal, instead of letting the
            // culture's date separator replace them. The range runs from today-10 to today, so the
            // history at -5 falls inside and the one at -40 falls outside.
            Browser browser = Portal.SignIn().Get("Historia/Reporte/ReporteHCFechas.aspx?fechaini=" + today.AddDays(-10).ToString("MM'/'dd'/'yyyy")
                + "&&fechafin=" + today.ToString("MM'/'dd'/'yyyy") + "&&codtipo=&&master=2&&getid=201&&contaid=");

            Assert.Contains("Consulta reciente", browser.Html);
            Assert.DoesNotContain("Consulta antigua", browser.Html);

            // January 2000 holds neither seeded history, yet the page must still answer 200 on the
            // same path.
            browser.Get("Historia/Reporte/ReporteHCFechas.aspx?fechaini=01/01/2000&&fechafin=01/31/2000&&codtipo=&&master=2&&getid=201&&contaid=");
            Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
            Assert.Equal("/Historia/Reporte/ReporteHCFechas.aspx", browser.Path);
            Assert.DoesNotContain("Consulta reciente", browser.Html);
        }

        [Fact]
        public void ReporteCorreoReturnsTheHistoryAsPdf()
        {
            Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, NOMBRE, MOTIVO) VALUES (2061, '2061', 201, CURRENT_DATE, '08:00', 121, 1, 'ROSA PDF', 'Control prenatal') MATCHING (HISTORIAID)");

            string type;
            // Download returns the response body as bytes and the content type through the out
            // parameter.
            byte[] pdf = Portal.SignIn().Download("Historia/Reporte/ReporteCorreo.aspx?codtipo=CONSUL_GRAL&histoid=2061", out type);

            Assert.Equal("application/pdf", type);
            // The first four bytes must be the PDF signature.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            // Decoding the whole file as Windows-1252 finds the motive only when that text appears
            // uncompressed in the PDF bytes.
            Assert.Contains("Control prenatal", System.Text.Encoding.GetEncoding(1252).GetString(pdf));
        }

        [Fact]
        public void UnknownExamTypeShowsNoReport()
        {
            // Type 99 has no report mapping; the page must stay put and render no data-report div.
            Browser browser = View("Historia/Reporte/ReportesExamenes.aspx?type=99&&id=2021&&master=2&&getid=201");

            Assert.Equal("/Historia/Reporte/ReportesExamenes.aspx", browser.Path);
            Assert.Null(Report(browser));
        }
    }
}
