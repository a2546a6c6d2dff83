using System;
using System.Collections.Generic;
using Xunit;

namespace SelveTo.Tests
{
    public class PrintingTests
    {
        public PrintingTests()
        {
            Clinic.Professional(1, "ANA");
            Clinic.Patient(201, "ROSA", "IMPRESO", "5550201", "F", 35);
        }

        /// <summary>Opens a viewer page, letting it post back once when it loads its report then.</summary>
        private static Browser View(string url)
        {
            Browser browser = Portal.SignIn().Get(url);
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            return browser;
        }

        private static string Report(Browser browser)
        {
            return browser.Document.DocumentNode.SelectSingleNode("//div[@data-report]")?.GetAttributeValue("data-report", null);
        }

        [Fact]
        public void HistoryPrintsPatientAndBodyInTheDesignOfPSTIPOREPORTE()
        {
            Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, NOMBRE, MOTIVO, ENFERMEDAD, TENSIONART)"
                + " VALUES (2011, '2011', 201, CURRENT_DATE, '09:00', 121, 1, 'ROSA IMPRESO', 'Dolor lumbar', '<p>Tres días de <b>dolor</b></p>', '110/70') MATCHING (HISTORIAID)");
            var designs = new Dictionary<string, string>
            {
                { "1", "SelveTo.ZValidacion.Reporte" }, { "2", "SelveTo.ZValidacion.ReporteDiseño1" },
                { "3", "SelveTo.ZValidacion.ReporteDiseño2" }, { "4", "SelveTo.ZValidacion.ReporteDiseño3" },
                { "5", "SelveTo.ZValidacion.ReporteDiseño4" }, { "", "SelveTo.ZValidacion.ReporteMedia" }
            };
            try
            {
                foreach (var design in designs)
                {
                    Clinic.Setting("PSTIPOREPORTE", design.Key == "" ? null : design.Key);
                    Browser browser = View("Historia/Reporte/ReportesHistoria.aspx?histoid=2011&&master=2&&getid=201&&contaid=");
                    Assert.Equal(design.Value, Report(browser));
                    Assert.Contains("Dolor lumbar", browser.Html);
                    Assert.Contains("T.A.: 110/70", browser.Html);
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
            Db.Exec("UPDATE OR INSERT INTO EXAMENCITO (EXAMENCITOID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, NOMBRE) VALUES (2023, 'CIT-2023', 201, CURRENT_DATE, '10:00', 1, 'ROSA CITOLOGIA') MATCHING (EXAMENCITOID)");
            Db.Exec("UPDATE OR INSERT INTO EXAMENCOLP (EXAMENCOLPID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, NOMBRE) VALUES (2024, 'COL-2024', 201, CURRENT_DATE, '10:00', 1, 'ROSA COLPOSCOPIA') MATCHING (EXAMENCOLPID)");
            var exams = new[]
            {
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
        public void UnknownExamTypeShowsNoReport()
        {
            Browser browser = View("Historia/Reporte/ReportesExamenes.aspx?type=99&&id=2021&&master=2&&getid=201");

            Assert.Equal("/Historia/Reporte/ReportesExamenes.aspx", browser.Path);
            Assert.Null(Report(browser));
        }
    }
}
