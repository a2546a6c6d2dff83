using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    public class ExamenesTests
    {
        private const string User = "EXAMINADOR", Password = "EXAM";

        public ExamenesTests()
        {
            Clinic.Professional(501, "ANA");
            Clinic.Professional(502, "LUIS");
            Db.User(500, User, Password, null, "PS1", "PS6");
            Clinic.UserProfessional(User, 501);
        }

        /// <summary>A patient (document 5550&lt;id&gt;) without exams.</summary>
        private static void Patient(int id, string nombre, string apellido, string sexo, int edad)
        {
            Clinic.Patient(id, nombre, apellido, "5550" + id, sexo, edad);
            foreach (string table in new[] { "EXAMEN", "EXAMENCITO", "EXAMENCOLP" })
                Db.Exec("DELETE FROM " + table + " WHERE USUAHOSID = @p0", id);
        }

        /// <summary>Signs in, picks the patient (document 5550&lt;id&gt;) in Pacientes and clicks the
        /// node of the health menu.</summary>
        private static Browser Open(int patient, string node, string user = User, string password = Password)
        {
            Browser browser = Portal.SignIn(user, password).Get("Pacientes.aspx");
            browser.Post(new Dictionary<string, string> { { "Buscar", "5550" + patient } }, "BtBuscar");
            browser.Click(browser.Row(patient.ToString()));
            return browser.Click(browser.Node(node));
        }

        /// <summary>The exam the page shows, from its address.</summary>
        private static int ExamId(Browser browser)
        {
            return int.Parse(Regex.Match(browser.Url.Query, @"examenid=(\d+)").Groups[1].Value);
        }

        private static string Field(string table, string column, int id)
        {
            string key = table == "EXAMEN" ? "EXAMENID" : table + "ID";
            return Convert.ToString(Db.Scalar("SELECT " + column + " FROM " + table + " WHERE " + key + " = @p0", id));
        }

        /// <summary>Presses Imprimir and returns the report class the viewer shows.</summary>
        private static string Print(Browser browser)
        {
            browser.Post(null, "BtnImprimir");
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            return browser.Document.DocumentNode.SelectSingleNode("//div[@data-report]")?.GetAttributeValue("data-report", null);
        }

        [Fact]
        public void VaccinationIsSavedUpdatedPrintedAndListed()
        {
            Patient(501, "MARIA", "VACUNA", "F", 30);
            Browser browser = Open(501, "VAC_01");
            Assert.Equal("MARIA  VACUNA", browser.Text("nombre"));

            browser.Post(new Dictionary<string, string>
            {
                { "biologico", "INFLUENZA" }, { "dosis", "UNICA" }, { "dosificacion", "0.5 ML" }, { "presentacion", "JERINGA" },
                { "viadmon", "INTRAMUSCULAR" }, { "lote", "L-1" }, { "fecvencim", "31/12/2030" }, { "profadic", "502" }
            }, "BtnGuardar");
            int id = ExamId(browser);
            Assert.Equal("1|501|501|502|INFLUENZA", string.Join("|", Field("EXAMEN", "TIPOEXAMENID", id), Field("EXAMEN", "USUAHOSID", id),
                Field("EXAMEN", "PROFID", id), Field("EXAMEN", "PROFADICID", id), Field("EXAMEN", "BIOLOGICO", id)));
            Assert.Equal(new DateTime(2030, 12, 31), Db.Scalar("SELECT FECVENCIM FROM EXAMEN WHERE EXAMENID = @p0", id));

            browser.Post(new Dictionary<string, string> { { "lote", "L-2" } }, "BtnActualizar");
            Assert.Equal("L-2", Field("EXAMEN", "LOTE", id));
            Assert.Equal("L-2", browser.Element("lote").GetAttributeValue("value", ""));

            Assert.Equal("SelveTo.ZValidacion.ReporteVacunacion", Print(browser));
            Assert.Contains("INFLUENZA", browser.Html);
            Assert.Equal("S", Field("EXAMEN", "IMPRESO", id));

            browser.Get("Historia/HistoExamenes.aspx?master=2&&getid=501&&type=");
            Assert.Equal(new List<string> { id + "A" }, browser.Keys("GVHistoExamenesDetalle"));
        }

        [Fact]
        public void PathologyTakesTheNextNumberOfGCONSECEXPAT()
        {
            Patient(502, "SOFIA", "PATOLOGIA", "F", 40);
            Clinic.Setting("GCONSECEXPAT", "00500");
            Browser browser = Open(502, "PAT_01");
            Assert.Equal("00501", browser.Element("consecutivo").GetAttributeValue("value", ""));

            browser.Post(new Dictionary<string, string>
            {
                { "procedencia", "CONSULTA EXTERNA" }, { "remite", "502" }, { "envia", "1" }, { "sitmuestra", "CUELLO UTERINO" },
                { "matenviado", "BIOPSIA" }, { "diagclinico", "LESION EXOFITICA" }
            }, "BtnGuardar");
            int id = ExamId(browser);
            Assert.Equal("00501|2|502|1|CUELLO UTERINO", string.Join("|", Field("EXAMEN", "CONSECUTIVO", id), Field("EXAMEN", "TIPOEXAMENID", id),
                Field("EXAMEN", "PROFADICID", id), Field("EXAMEN", "UNIDADENVIA", id), Field("EXAMEN", "SITMUESTRA", id)));
            Assert.Equal("00501", TNSBDVar("GCONSECEXPAT"));

            browser.Post(new Dictionary<string, string> { { "sitmuestra", "ENDOCERVIX" } }, "BtnActualizar");
            Assert.Equal("ENDOCERVIX", Field("EXAMEN", "SITMUESTRA", id));

            Assert.Equal("SelveTo.ZValidacion.ReportePatologia", Print(browser));
            Assert.Contains("ENDOCERVIX", browser.Html);
        }

        [Fact]
        public void UltrasoundOfEachNodeIsSavedWithItsTypeAndPrinted()
        {
            Patient(503, "LAURA", "ECOGRAFIA", "F", 28);
            Browser browser = Open(503, "ECO_06");
            Assert.Equal("EXAMEN DE ECOGRAFIA OBSTETRICA TRANSVAGINAL 11-14", browser.Text("Titulo"));

            browser.Post(new Dictionary<string, string> { { "observaciones", "GESTACION DE 12 SEMANAS" }, { "recomendaciones", "CONTROL PRENATAL" } }, "BtnGuardar");
            int id = ExamId(browser);
            Assert.Equal("8", Field("EXAMEN", "TIPOEXAMENID", id));
            Assert.Equal(DateTime.Today, Db.Scalar("SELECT FECHA FROM EXAMEN WHERE EXAMENID = @p0", id));

            browser.Post(new Dictionary<string, string> { { "recomendaciones2", "ECOGRAFIA EN 4 SEMANAS" } }, "BtnActualizar");
            Assert.Equal("ECOGRAFIA EN 4 SEMANAS", Field("EXAMEN", "RECOMENDACIONES2", id));

            Assert.Equal("SelveTo.ZValidacion.ReporteEcografia", Print(browser));
            Assert.Contains("GESTACION DE 12 SEMANAS", browser.Html);
        }

        private static string TNSBDVar(string name)
        {
            return Convert.ToString(Db.Scalar("SELECT CONTENIDO FROM VARIOS WHERE VARIAB = @p0", name));
        }
    }
}
