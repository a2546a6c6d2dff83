using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    public class ConsultaTests
    {
        public ConsultaTests()
        {
            Clinic.Professional(300, "ANA");
            Clinic.UserProfessional("ADMIN", 300);
            Diagnosis(301, "J00X", "RINOFARINGITIS AGUDA");
            Diagnosis(302, "R51X", "CEFALEA");
        }

        private static void Diagnosis(int id, string codigo, string descripcion)
        {
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (@p0, @p1, @p2) MATCHING (DIAGID)", id, codigo, descripcion);
        }

        /// <summary>A patient with a contract in force (contaid = patient id).</summary>
        private static void Patient(int id, string nombre)
        {
            Clinic.Patient(id, nombre, "CONSULTA", "555" + id, "F", 40);
            Clinic.Contract(id);
        }

        /// <summary>Opens a form as the menu does: ~/Historia/ENLACE?vtipohc=..&&histoid=N...</summary>
        private static Browser Open(string page, int tipo, int patient, string histoid = "N", string user = "ADMIN", string password = "ADMIN")
        {
            return Portal.SignIn(user, password).Get("Historia/" + page + "?vtipohc=" + tipo + "&&histoid=" + histoid
                + "&&master=2&&getid=" + patient + "&&contaid=" + patient);
        }

        /// <summary>A number the page's address carries, e.g. the histoid a save redirects to.</summary>
        private static string Query(Browser browser, string key)
        {
            return Regex.Match(browser.Url.Query, key + "=(\\d+)").Groups[1].Value;
        }

        private static string History(string column, string historiaid)
        {
            return Convert.ToString(Db.Scalar("SELECT " + column + " FROM HISTOCLINICA WHERE HISTORIAID = @p0", historiaid));
        }

        private static void Print(Browser browser, string expected)
        {
            browser.Post(null, "BtImprimir");
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            Assert.StartsWith("/Historia/Reporte/", browser.Path);
            Assert.Contains(expected, browser.Html);
        }

        /// <summary>Picks an item of an auto-postback list, as choosing it does.</summary>
        private static void Choose(Browser browser, string id, string value)
        {
            browser.Post(new Dictionary<string, string> { { id, value } }, null, browser.Element(id).GetAttributeValue("name", id));
        }

        [Fact]
        public void ConsultaGeneralSavesUpdatesPrintsAndThenRefusesEdits()
        {
            Patient(310, "MARTA");
            Browser form = Open("WFConsultaGeneral.aspx", 121, 310);

            form.Post(new Dictionary<string, string> { { "motivo", "Dolor de garganta" }, { "presarsistolica", "120/80" }, { "Diagnostico", "301" } }, "BtInsertar");
            string id = Query(form, "histoid");
            Assert.Equal("Dolor de garganta", History("MOTIVO", id));
            Assert.Equal("301", History("DIAGID", id));
            Assert.Equal("121|310|300", History("TIPOHISTOCLINICAID || '|' || USUAHOSID || '|' || PROFID", id));

            form.Post(new Dictionary<string, string> { { "motivo", "Dolor de garganta y fiebre" } }, "BTActualizar");
            Assert.Contains("Registro Actualizado con Exito.", form.Alerts());
            Assert.Equal("Dolor de garganta y fiebre", History("MOTIVO", id));

            Print(form, "Dolor de garganta y fiebre");
            Assert.Equal("S", History("IMPRESO", id));
            Assert.Null(Open("WFConsultaGeneral.aspx", 121, 310, id).Element("BTActualizar"));
        }

        [Fact]
        public void ConsultaGeneralCopiesAHistoryAsOneOfToday()
        {
            Patient(311, "LUZ");
            Clinic.History(311, 311, 121, 300);
            Db.Exec("UPDATE HISTOCLINICA SET FECHA = CURRENT_DATE - 30, MOTIVO = 'Control de tension', NOMBRE = 'LUZ CONSULTA' WHERE HISTORIAID = 311");
            Browser form = Open("WFConsultaGeneral.aspx", 121, 311, "311");

            form.Post(null, "BtnCopiar");

            string copia = Query(form, "histoid");
            Assert.NotEqual("311", copia);
            Assert.Contains("master=1", form.Url.Query);
            Assert.Equal("Control de tension", History("MOTIVO", copia));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(History("FECHA", copia)));
        }

        [Fact]
        public void ConsultaGeneralLinksTodaysRipAndSetsItsDiagnoses()
        {
            Patient(312, "ROSA");
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (301, '890201', 'CONSULTA MEDICINA GENERAL', '1') MATCHING (SERVICIOID)");
            Db.Exec("UPDATE OR INSERT INTO FACTSER (FACTSERID, CODCOMP, CODPREFIJO, NUMERO, FECHA, USUAXCONID) VALUES (312, 'PS', 'A', '312', CURRENT_DATE, 312) MATCHING (FACTSERID)");
            Db.Exec("UPDATE OR INSERT INTO RIPCONSUL (RIPCID, CODIGO, FACTSERID, SERVICIOID, USUAHOSID, SUCID, CODCOMP, CODPREFIJO, NUMFACT, FECHACON, REVISADO)"
                + " VALUES (312, 'RC312', 312, 301, 312, 1, 'PS', 'A', '312', CURRENT_DATE, 'N') MATCHING (RIPCID)");
            Clinic.Setting("GHDILIGRIPSINCITA", "S");
            try
            {
                Browser form = Open("WFConsultaGeneral.aspx", 121, 312);
                Assert.Contains("RC312", form.Text("Rip"));

                form.Post(new Dictionary<string, string> { { "motivo", "Control" }, { "Rip", "312" }, { "Diagnostico", "302" }, { "Diagnostico1", "301" } }, "BtInsertar");

                Assert.Equal("312", History("RIPCID", Query(form, "histoid")));
                Assert.Equal("302|301|S", Convert.ToString(Db.Scalar("SELECT DIAGP || '|' || DIAGR1 || '|' || REVISADO FROM RIPCONSUL WHERE RIPCID = 312")));
                Assert.DoesNotContain("RC312", Open("WFConsultaGeneral.aspx", 121, 312).Text("Rip"));
            }
            finally
            {
                Clinic.Setting("GHDILIGRIPSINCITA", null);
            }
        }

        [Fact]
        public void ConsultaGeneralAsksForEveryFieldWhenTheUserMustFillThemAndShowsExamsOnlyWithPS6()
        {
            Patient(313, "SOFIA");
            Db.User(300, "MEDICO300", "MEDI", null, "PS1");
            Clinic.UserProfessional("MEDICO300", 300);
            Clinic.Setting("GVALHCLIMEDICO300", "S");
            try
            {
                Browser form = Open("WFConsultaGeneral.aspx", 121, 313, "N", "MEDICO300", "MEDI");
                Assert.Null(form.Element("exvacunacion"));

                form.Post(new Dictionary<string, string> { { "motivo", "Sin datos" } }, "BtInsertar");

                Assert.Contains("Debe Diligenciar Todos los Campos de la Consulta", form.Alerts());
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 313")));
                Assert.NotNull(Open("WFConsultaGeneral.aspx", 121, 313).Element("exvacunacion"));
            }
            finally
            {
                Clinic.Setting("GVALHCLIMEDICO300", null);
            }
        }

        [Fact]
        public void TriageSavesTemplateVitalsAndClassThenUpdatesAndPrints()
        {
            Patient(314, "PEDRO");
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, TIPOMODULO, LAYOUT, INACTIVO, TRIAGE) VALUES (301, 'TRIAGE URGENCIAS', 'PS', '<p>Signos de alarma:</p>', 'N', 'S') MATCHING (PLANILLAID)");
            Browser form = Open("Triage.aspx", 2, 314);

            Choose(form, "IdPlantilla", "301");
            Assert.Contains("Signos de alarma:", form.Text("Formato"));
            form.Post(new Dictionary<string, string> { { "motivo", "Dolor toracico" }, { "glasgow", "15" }, { "Diagnostico", "302" }, { "Clastriage", "2" } }, "BtInsertar");

            string id = Query(form, "histoid");
            Assert.Equal("Dolor toracico|15|2|TRIAGE|2", History("MOTIVO || '|' || GLASGOW || '|' || TRIAGE || '|' || TITULOPLANTILLA || '|' || TIPOHISTOCLINICAID", id));
            Assert.Contains("Signos de alarma:", History("MOTIVOCONSULTA", id));

            form.Post(new Dictionary<string, string> { { "glasgow", "14" } }, "BTActualizar");
            Assert.Equal("14", History("GLASGOW", id));
            Print(form, "Glasgow: 14");
        }

        [Fact]
        public void EvolutionIsAddedToAHistoryListedEditedAndPrinted()
        {
            Patient(315, "ELSA");
            Clinic.History(315, 315, 121, 300);
            string url = "Historia/WFEvolucionHistoria.aspx?vtipohc=1&&histoid=315&&master=2&&getid=315&&contaid=315&&Evolucionar=S&&evolucionid=";
            Browser form = Portal.SignIn().Get(url);

            form.Post(new Dictionary<string, string> { { "descripcion", "Paciente estable" }, { "Diagnostico", "301" } }, "BtInsertar");

            string id = Query(form, "evolucionid");
            Assert.Equal("315|Paciente estable|300|301", Convert.ToString(Db.Scalar("SELECT HISTORIAID || '|' || DESCRIP || '|' || PROFID || '|' || DIAGID FROM EVOLUCION WHERE EVOLUCIONID = @p0", id)));
            Assert.Contains(id, form.Get("Historia/HistoEvolucionDet.aspx?vtipohc=1&&histoid=315&&master=2&&getid=315&&contaid=315&&Evolucionar=N&&evolucionid=").Keys("GVHistoCliDetalle"));

            form.Get(url + id).Post(new Dictionary<string, string> { { "descripcion", "Paciente de alta" } }, "BTActualizar");
            Assert.Contains("Evolución Actualizada con Exito.", form.Alerts());
            Assert.Equal("Paciente de alta", Convert.ToString(Db.Scalar("SELECT DESCRIP FROM EVOLUCION WHERE EVOLUCIONID = @p0", id)));
            Print(form, "Paciente de alta");
        }

        [Fact]
        public void EvolutionNeedsADescriptionAndTheHistorysProfessionalWhenSoSet()
        {
            Patient(316, "IRIS");
            Clinic.Professional(301, "LUIS");
            Clinic.History(316, 316, 121, 301);
            Db.User(301, "MEDICO301", "MEDI", null, "PS1");
            Clinic.UserProfessional("MEDICO301", 300);
            string url = "Historia/WFEvolucionHistoria.aspx?vtipohc=1&&histoid=316&&master=2&&getid=316&&contaid=316&&Evolucionar=S&&evolucionid=";
            Clinic.Setting("GHCHKNOPEREVO", "S");
            try
            {
                Browser form = Portal.SignIn("MEDICO301", "MEDI").Get(url);
                form.Post(new Dictionary<string, string> { { "descripcion", " " } }, "BtInsertar");
                Assert.Contains("Debe digitar la Descripcion de la Evolución.", form.Alerts());

                form.Post(new Dictionary<string, string> { { "descripcion", "Nota" }, { "Profesional", "300" } }, "BtInsertar");
                Assert.Contains("No Esta Permitido Evolucionar Historias Clinicas de Otro Profesional !!", form.Alerts());
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM EVOLUCION WHERE HISTORIAID = 316")));
            }
            finally
            {
                Clinic.Setting("GHCHKNOPEREVO", null);
            }
        }
    }
}
