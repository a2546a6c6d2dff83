/*
 * End-to-end tests of the clinical record forms: general consultation, triage, evolution, RIPs,
 * procedure, medical order, prescription, chemotherapy protocol and epicrisis. xUnit builds a new
 * instance for each test, so the constructor seeds professional 300 as ADMIN's professional and
 * diagnoses 301 and 302 every time. Each test seeds its own patient with a contract, opens a form
 * with the query string the menu builds, posts fields with a button, and reads the result back
 * from the database or the page. Settings that change a form's behaviour are set just before a try
 * and removed in its finally, so other tests run with them unset.
 */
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
            // Forms that save with ADMIN take PROFID 300 from the GHPROFDEF setting, which the
            // assertions check.
            Clinic.Professional(300, "ANA");
            Clinic.UserProfessional("ADMIN", 300);
            Diagnosis(301, "J00X", "RINOFARINGITIS AGUDA");
            Diagnosis(302, "R51X", "CEFALEA");
        }

        private static void Diagnosis(int id, string codigo, string descripcion)
        {
            // Upserted by DIAGID, so each new test instance rewrites the same two rows.
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (@p0, @p1, @p2) MATCHING (DIAGID)", id, codigo, descripcion);
        }

        /// <summary>A patient with a contract in force (contaid = patient id).</summary>
        private static void Patient(int id, string nombre)
        {
            // The document number is "555" followed by the id, e.g. 327 gives "555327", which the
            // epicrisis test uses to pick the patient.
            Clinic.Patient(id, nombre, "CONSULTA", "555" + id, "F", 40);
            Clinic.Contract(id);
        }

        /// <summary>Opens a form as the menu does: ~/Historia/ENLACE?vtipohc=..&&histoid=N...</summary>
        private static Browser Open(string page, int tipo, int patient, string histoid = "N", string user = "ADMIN", string password = "ADMIN")
        {
            // Open("WFConsultaGeneral.aspx", 121, 310) requests
            // "Historia/WFConsultaGeneral.aspx?vtipohc=121&&histoid=N&&master=2&&getid=310&&contaid=310".
            // The histoid "N" opens an empty form, and a history id opens that record. The
            // contract id equals the patient id because Clinic.Contract makes them the same.
            return Portal.SignIn(user, password).Get("Historia/" + page + "?vtipohc=" + tipo + "&&histoid=" + histoid
                + "&&master=2&&getid=" + patient + "&&contaid=" + patient);
        }

        /// <summary>A number the page's address carries, e.g. the histoid a save redirects to.</summary>
        private static string Query(Browser browser, string key)
        {
            // Takes the digits after the first "key=" in the query. It gives an empty string when
            // the key is missing or not followed by a number.
            return Regex.Match(browser.Url.Query, key + "=(\\d+)").Groups[1].Value;
        }

        private static string History(string column, string historiaid)
        {
            // The column text goes straight into the SQL, so callers pass expressions joined with
            // || to compare several columns in one string. Convert.ToString turns a null or DBNull
            // result into "".
            return Convert.ToString(Db.Scalar("SELECT " + column + " FROM HISTOCLINICA WHERE HISTORIAID = @p0", historiaid));
        }

        private static void Print(Browser browser, string expected, string button = "BtImprimir")
        {
            // Some report pages first show a viewer that loads the document in a second postback.
            // When its element is present, that postback is sent too, so the page holds the
            // rendered report before the checks.
            browser.Post(null, button);
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            Assert.StartsWith("/Historia/Reporte/", browser.Path);
            Assert.Contains(expected, browser.Html);
        }

        /// <summary>Follows a grid's command link (new, edit:i, update...) posting the given values.</summary>
        private static void Command(Browser browser, string command, Dictionary<string, string> values = null)
        {
            // The href is HTML-decoded before matching, because the quotes in
            // __doPostBack('target','argument') may arrive encoded. If no link carries the
            // data-command, SelectSingleNode gives null and the test fails there.
            var call = Regex.Match(System.Net.WebUtility.HtmlDecode(browser.Document.DocumentNode
                .SelectSingleNode("//a[@data-command='" + command + "']").GetAttributeValue("href", "")), @"__doPostBack\('([^']*)','([^']*)'\)");
            // The link's target and argument are posted as the event, together with the grid's
            // edited values.
            browser.Post(values, null, call.Groups[1].Value, call.Groups[2].Value);
        }

        /// <summary>The epicrisis popup of the history lists: from today to today, of one type.</summary>
        private static Dictionary<string, string> Dates(string codtipo)
        {
            // The slashes are quoted so they stay literal, whatever the culture's date separator
            // is. Both ends of the range are today.
            string today = DateTime.Today.ToString("dd'/'MM'/'yyyy");
            return new Dictionary<string, string> { { "ASPxDateEdit1", today }, { "ASPxDateEdit2", today }, { "TxProcedimiento", codtipo } };
        }

        /// <summary>Picks an item of an auto-postback list, as choosing it does.</summary>
        private static void Choose(Browser browser, string id, string value)
        {
            // The event target is the element's name attribute, falling back to the id when there
            // is none.
            browser.Post(new Dictionary<string, string> { { id, value } }, null, browser.Element(id).GetAttributeValue("name", id));
        }

        [Fact]
        public void ConsultaGeneralSavesUpdatesPrintsAndThenRefusesEdits()
        {
            Patient(310, "MARTA");
            Browser form = Open("WFConsultaGeneral.aspx", 121, 310);

            // Inserting redirects to the same form with the new history id in its query.
            form.Post(new Dictionary<string, string> { { "motivo", "Dolor de garganta" }, { "presarsistolica", "120/80" }, { "Diagnostico", "301" } }, "BtInsertar");
            string id = Query(form, "histoid");
            Assert.Equal("Dolor de garganta", History("MOTIVO", id));
            Assert.Equal("301", History("DIAGID", id));
            // The type comes from vtipohc, the patient from getid, and the professional from
            // ADMIN's setting: 121, 310 and 300.
            Assert.Equal("121|310|300", History("TIPOHISTOCLINICAID || '|' || USUAHOSID || '|' || PROFID", id));

            form.Post(new Dictionary<string, string> { { "motivo", "Dolor de garganta y fiebre" } }, "BTActualizar");
            Assert.Contains("Registro Actualizado con Exito.", form.Alerts());
            Assert.Equal("Dolor de garganta y fiebre", History("MOTIVO", id));

            // Printing marks the history IMPRESO = 'S'. After that, the reopened record has no
            // update button.
            Print(form, "Dolor de garganta y fiebre");
            Assert.Equal("S", History("IMPRESO", id));
            Assert.Null(Open("WFConsultaGeneral.aspx", 121, 310, id).Element("BTActualizar"));
        }

        [Fact]
        public void ConsultaGeneralCopiesAHistoryAsOneOfToday()
        {
            Patient(311, "LUZ");
            Clinic.History(311, 311, 121, 300);
            // The history is moved thirty days back, so the copy's date of today shows it was made
            // new.
            Db.Exec("UPDATE HISTOCLINICA SET FECHA = CURRENT_DATE - 30, MOTIVO = 'Control de tension', NOMBRE = 'LUZ CONSULTA' WHERE HISTORIAID = 311");
            Browser form = Open("WFConsultaGeneral.aspx", 121, 311, "311");

            form.Post(null, "BtnCopiar");

            string copia = Query(form, "histoid");
            Assert.NotEqual("311", copia);
            // The copy opens with master=1 instead of the 2 that Open sends.
            Assert.Contains("master=1", form.Url.Query);
            Assert.Equal("Control de tension", History("MOTIVO", copia));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(History("FECHA", copia)));
        }

        [Fact]
        public void ConsultaGeneralLinksTodaysRipAndSetsItsDiagnoses()
        {
            Patient(312, "ROSA");
            // Service 301 is upserted with RIP '1', and the invoice and the RIP row are dated
            // today for link 312. REVISADO 'N' marks the RIP pending.
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (301, '890201', 'CONSULTA MEDICINA GENERAL', '1') MATCHING (SERVICIOID)");
            Db.Exec("UPDATE OR INSERT INTO FACTSER (FACTSERID, CODCOMP, CODPREFIJO, NUMERO, FECHA, USUAXCONID) VALUES (312, 'PS', 'A', '312', CURRENT_DATE, 312) MATCHING (FACTSERID)");
            Db.Exec("UPDATE OR INSERT INTO RIPCONSUL (RIPCID, CODIGO, FACTSERID, SERVICIOID, USUAHOSID, SUCID, CODCOMP, CODPREFIJO, NUMFACT, FECHACON, REVISADO)"
                + " VALUES (312, 'RC312', 312, 301, 312, 1, 'PS', 'A', '312', CURRENT_DATE, 'N') MATCHING (RIPCID)");
            // With this setting at "S", the consultation form lists the pending RIP RC312.
            Clinic.Setting("GHDILIGRIPSINCITA", "S");
            try
            {
                Browser form = Open("WFConsultaGeneral.aspx", 121, 312);
                Assert.Contains("RC312", form.Text("Rip"));

                form.Post(new Dictionary<string, string> { { "motivo", "Control" }, { "Rip", "312" }, { "Diagnostico", "302" }, { "Diagnostico1", "301" } }, "BtInsertar");

                Assert.Equal("312", History("RIPCID", Query(form, "histoid")));
                // Saving copies the main and first related diagnoses into the RIP and marks it
                // REVISADO, so a new form no longer lists it.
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
            // The user MEDICO300 signs in with password MEDI, has PS1 and shares professional 300.
            Db.User(300, "MEDICO300", "MEDI", null, "PS1");
            Clinic.UserProfessional("MEDICO300", 300);
            // The setting name ends in the user name. With it at "S", saving asks for every field
            // of the consultation.
            Clinic.Setting("GVALHCLIMEDICO300", "S");
            try
            {
                Browser form = Open("WFConsultaGeneral.aspx", 121, 313, "N", "MEDICO300", "MEDI");
                // MEDICO300 does not get the exvacunacion field, while ADMIN, opening the same
                // form at the end, does.
                Assert.Null(form.Element("exvacunacion"));

                form.Post(new Dictionary<string, string> { { "motivo", "Sin datos" } }, "BtInsertar");

                Assert.Contains("Debe Diligenciar Todos los Campos de la Consulta", form.Alerts());
                // The refused save writes no history for the patient.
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
            // Template 301 is marked TRIAGE 'S' and is active.
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, TIPOMODULO, LAYOUT, INACTIVO, TRIAGE) VALUES (301, 'TRIAGE URGENCIAS', 'PS', '<p>Signos de alarma:</p>', 'N', 'S') MATCHING (PLANILLAID)");
            Browser form = Open("Triage.aspx", 2, 314);

            // Choosing the template fills the Formato editor with its layout.
            Choose(form, "IdPlantilla", "301");
            Assert.Contains("Signos de alarma:", form.Text("Formato"));
            form.Post(new Dictionary<string, string> { { "motivo", "Dolor toracico" }, { "glasgow", "15" }, { "Diagnostico", "302" }, { "Clastriage", "2" } }, "BtInsertar");

            string id = Query(form, "histoid");
            // The saved row has type 2 from vtipohc, the title TRIAGE, triage class 2 and template
            // 301. The template text goes to MOTIVOCONSULTA.
            Assert.Equal("Dolor toracico|15|2|TRIAGE|2|301", History("MOTIVO || '|' || GLASGOW || '|' || TRIAGE || '|' || TITULOPLANTILLA || '|' || TIPOHISTOCLINICAID || '|' || PLANILLAID", id));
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
            // Evolucionar=S with an empty evolucionid opens a new evolution of history 315.
            // Appending an id opens that evolution for editing.
            string url = "Historia/WFEvolucionHistoria.aspx?vtipohc=1&&histoid=315&&master=2&&getid=315&&contaid=315&&Evolucionar=S&&evolucionid=";
            Browser form = Portal.SignIn().Get(url);

            form.Post(new Dictionary<string, string> { { "descripcion", "Paciente estable" }, { "Diagnostico", "301" } }, "BtInsertar");

            string id = Query(form, "evolucionid");
            // The evolution takes the history id from the query and professional 300 from ADMIN's
            // setting.
            Assert.Equal("315|Paciente estable|300|301", Convert.ToString(Db.Scalar("SELECT HISTORIAID || '|' || DESCRIP || '|' || PROFID || '|' || DIAGID FROM EVOLUCION WHERE EVOLUCIONID = @p0", id)));
            // The history's evolution list shows the new evolution's key in its grid.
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
            // History 316 belongs to professional 301, while MEDICO301's own professional is set
            // to 300.
            Clinic.History(316, 316, 121, 301);
            Db.User(301, "MEDICO301", "MEDI", null, "PS1");
            Clinic.UserProfessional("MEDICO301", 300);
            string url = "Historia/WFEvolucionHistoria.aspx?vtipohc=1&&histoid=316&&master=2&&getid=316&&contaid=316&&Evolucionar=S&&evolucionid=";
            Clinic.Setting("GHCHKNOPEREVO", "S");
            try
            {
                Browser form = Portal.SignIn("MEDICO301", "MEDI").Get(url);
                // A description of a single space counts as empty.
                form.Post(new Dictionary<string, string> { { "descripcion", " " } }, "BtInsertar");
                Assert.Contains("Debe digitar la Descripcion de la Evolución.", form.Alerts());

                form.Post(new Dictionary<string, string> { { "descripcion", "Nota" }, { "Profesional", "300" } }, "BtInsertar");
                // With GHCHKNOPEREVO at "S", the post is refused because the history belongs to a
                // different professional. Neither refused post writes a row.
                Assert.Contains("No Esta Permitido Evolucionar Historias Clinicas de Otro Profesional !!", form.Alerts());
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM EVOLUCION WHERE HISTORIAID = 316")));
            }
            finally
            {
                Clinic.Setting("GHCHKNOPEREVO", null);
            }
        }

        /// <summary>A service of the patient's contract (through a program) and a service invoice with
        /// its consultation RIP, pending, of today.</summary>
        private static void ContractServiceAndRip(int patient)
        {
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (301, '890201', 'CONSULTA MEDICINA GENERAL', '1') MATCHING (SERVICIOID)");
            Db.Exec("UPDATE OR INSERT INTO PROGRAMA (PROGRAMAID, DESCRIPCION) VALUES (301, 'CONSULTA EXTERNA') MATCHING (PROGRAMAID)");
            Db.Exec("UPDATE OR INSERT INTO PROGXCONT (PROGXCONTID, CONTAID, PROGRAMAID) VALUES (@p0, @p0, 301) MATCHING (PROGXCONTID)", patient);
            Db.Exec("UPDATE OR INSERT INTO CONTPROGSER (CONTPROGSERID, PROGXCONTID, SERVICIOID) VALUES (@p0, @p0, 301) MATCHING (CONTPROGSERID)", patient);
            Db.Exec("UPDATE OR INSERT INTO FACTSER (FACTSERID, CODCOMP, CODPREFIJO, NUMERO, FECHA, USUAXCONID) VALUES (@p0, 'PS', 'A', @p0, CURRENT_DATE, @p0) MATCHING (FACTSERID)", patient);
            Db.Exec("UPDATE OR INSERT INTO DEFACTSER (FACTSERID, SERVICIOID) VALUES (@p0, 301) MATCHING (FACTSERID, SERVICIOID)", patient);
            Db.Exec("UPDATE OR INSERT INTO RIPCONSUL (RIPCID, CODIGO, FACTSERID, SERVICIOID, USUAHOSID, CONTAID, PROGRAMAID, SUCID, CODCOMP, CODPREFIJO, NUMFACT, FECHACON, REVISADO)"
                + " VALUES (@p0, 'RC' || @p0, @p0, 301, @p0, @p0, 301, 1, 'PS', 'A', @p0, CURRENT_DATE, 'N') MATCHING (RIPCID)", patient);
        }

        [Fact]
        public void RipsOfTheSavedConsultationAreCompletedAndTheUserGoesBack()
        {
            Patient(320, "NORA");
            ContractServiceAndRip(320);
            Clinic.Setting("GHDILIGRIPSINCITA", "S");
            Clinic.Setting("PSMOSTRARRIP", "S");
            try
            {
                Browser form = Open("WFConsultaGeneral.aspx", 121, 320);
                form.Post(new Dictionary<string, string> { { "motivo", "Control" }, { "Rip", "320" }, { "Diagnostico", "301" } }, "BtInsertar");
                // With PSMOSTRARRIP also at "S", saving goes to the RIP page instead of back to
                // the form. ps=PSA320 matches the invoice's CODCOMP, CODPREFIJO and NUMERO.
                Assert.Equal("/Historia/WFRips.aspx", form.Path);
                Assert.Contains("ps=PSA320", form.Url.Query);
                string historia = Query(form, "histoid");

                // Choosing service 301 loads its consultation RIP into the page.
                Choose(form, "idRip", "301");
                Assert.Equal("RIP DE CONSULTA", form.Text("lbTitulo"));
                Assert.Equal("RC320", form.Text("consecutivo"));
                form.Post(new Dictionary<string, string> { { "Diagnostico", "302" }, { "Finalidad", "07" }, { "TipoGiagnostico", "2" }, { "Diligenciado", "on" } }, "GuardaRips");
                // The purpose "07" is stored as the number 7, and the signed-in user is recorded
                // as the one who filled the RIP in.
                Assert.Equal("302|7|2|ADMIN", Convert.ToString(Db.Scalar("SELECT DIAGP || '|' || FINCONSUL || '|' || TIPODIAG || '|' || USUADILIGENCIA FROM RIPCONSUL WHERE RIPCID = 320")));
                Choose(form, "idRip", "301");
                // Reloading the same RIP shows the stored purpose as option "07".
                Assert.Equal("07", form.Element("Finalidad").SelectSingleNode(".//option[@selected]").GetAttributeValue("value", ""));

                // an emergency of the same invoice, admitted the day before, is still completed
                Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (330, '890701', 'CONSULTA DE URGENCIAS', '3') MATCHING (SERVICIOID)");
                Db.Exec("UPDATE OR INSERT INTO DEFACTSER (FACTSERID, SERVICIOID) VALUES (320, 330) MATCHING (FACTSERID, SERVICIOID)");
                // FECHAING is yesterday, while the invoice is dated today.
                Db.Exec("UPDATE OR INSERT INTO RIPURG (RIPUID, CODIGO, FACTSERID, USUAHOSID, CONTAID, PROGRAMAID, SUCID, CODCOMP, CODPREFIJO, NUMFACT, FECHAING)"
                    + " VALUES (320, 'RU320', 320, 320, 320, 301, 1, 'PS', 'A', '320', CURRENT_DATE - 1) MATCHING (RIPUID)");
                // Substring(1) drops the leading slash, because Get takes a path relative to the
                // site.
                form.Get(form.Url.PathAndQuery.Substring(1));
                Choose(form, "idRip", "330");
                Assert.Equal("RU320", form.Text("consecutivo"));

                // Going back returns to the consultation with the history id that was saved.
                form.Post(null, "Volver");
                Assert.Equal("/Historia/WFConsultaGeneral.aspx", form.Path);
                Assert.Equal(historia, Query(form, "histoid"));
            }
            finally
            {
                Clinic.Setting("GHDILIGRIPSINCITA", null);
                Clinic.Setting("PSMOSTRARRIP", null);
            }
        }

        [Fact]
        public void ProcedureSavesItsTemplateUpdatesAndPrints()
        {
            Patient(321, "ANDRES");
            // Template 302 is active and has MDIAGNOSTICO, MEXAFISICO and EXAFISICO2 at 'S'.
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, TIPOMODULO, LAYOUT, INACTIVO, MDIAGNOSTICO, MEXAFISICO, EXAFISICO2) VALUES (302, 'CURACION', 'PS', '<p>Hallazgos:</p>', 'N', 'S', 'S', 'S') MATCHING (PLANILLAID)");
            Browser form = Open("Procedimiento.aspx", 120, 321);

            Choose(form, "IdPlantilla", "302");
            // Choosing the template shows its name as the title.
            Assert.Equal("CURACION", form.Text("Titulo"));
            form.Post(new Dictionary<string, string> { { "Formato", "<p>Hallazgos: herida limpia</p>" }, { "Diagnostico", "301" }, { "peso", "70" }, { "MExaFisico", "Sin signos de infeccion" } }, "BtInsertar");

            string id = Query(form, "histoid");
            Assert.Equal("120|CURACION|302|301|70", History("TIPOHISTOCLINICAID || '|' || TITULOPLANTILLA || '|' || PLANILLAID || '|' || DIAGID || '|' || PESO", id));
            // The procedure's Formato text is stored as posted in MOTIVOCONSULTA.
            Assert.Equal("<p>Hallazgos: herida limpia</p>", History("MOTIVOCONSULTA", id));

            form.Post(new Dictionary<string, string> { { "Formato", "<p>Hallazgos: herida cerrada</p>" } }, "BTActualizar");
            Assert.Equal("<p>Hallazgos: herida cerrada</p>", History("MOTIVOCONSULTA", id));
            Print(form, "herida cerrada");
        }

        [Fact]
        public void ProcedureOffersTheProfessionalsTemplatesAndAsksForTheMandatoryFields()
        {
            Patient(322, "TERESA");
            // CAMOBLIGATORIO lists the labels the text must contain, separated by ';'.
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, TIPOMODULO, LAYOUT, INACTIVO, CAMOBLIGATORIO) VALUES (303, 'SUTURA', 'PS', '<p>Puntos:</p>', 'N', 'Puntos:;Anestesia:') MATCHING (PLANILLAID)");
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, TIPOMODULO, LAYOUT, INACTIVO) VALUES (304, 'DRENAJE', 'PS', '<p>Drenaje:</p>', 'N') MATCHING (PLANILLAID)");
            // Only template 303 is linked to professional 300, so only it is offered to ADMIN.
            Db.Exec("UPDATE OR INSERT INTO RELPROFPLANTILLASP (PROFID, PLANILLAID) VALUES (300, 303) MATCHING (PROFID, PLANILLAID)");
            try
            {
                Browser form = Open("Procedimiento.aspx", 120, 322);
                Assert.Contains("SUTURA", form.Text("IdPlantilla"));
                Assert.DoesNotContain("DRENAJE", form.Text("IdPlantilla"));

                Choose(form, "IdPlantilla", "303");
                // The text has "Puntos:" but lacks "Anestesia:", so the insert is refused and
                // nothing is saved.
                form.Post(new Dictionary<string, string> { { "Formato", "<p>Puntos: 3</p>" } }, "BtInsertar");

                Assert.Contains("No se puede Insertar el Registro, Falta el campo Anestesia:,  son Obligatorios.", form.Alerts());
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 322")));
            }
            finally
            {
                // The link rows are removed so other tests are offered every template again.
                Db.Exec("DELETE FROM RELPROFPLANTILLASP WHERE PROFID = 300");
            }
        }

        [Fact]
        public void MedicalOrderListsTheContractsServicesSavesThemAndTheirLines()
        {
            Patient(323, "HUGO");
            ContractServiceAndRip(323);
            Browser form = Open("WFServiciosSolicitados.aspx", 3, 323);

            // Adding service 301 appends "* code; description" to the HServicios text.
            form.Post(new Dictionary<string, string> { { "ServiciosOrdenMed", "301" } }, "BtnAgrServ");
            Assert.Contains("* 890201; CONSULTA MEDICINA GENERAL", form.Text("HServicios"));
            // BtnGuardar saves the order as a history of type 3, with the services text in
            // SERVICIOS.
            form.Post(new Dictionary<string, string> { { "Diagnostico", "302" } }, "BtnGuardar");

            string id = Query(form, "histoid");
            Assert.Contains("CONSULTA MEDICINA GENERAL", History("SERVICIOS", id));
            Assert.Equal("3|302", History("TIPOHISTOCLINICAID || '|' || DIAGID", id));

            // A grid line is added by the new command and saved by update, with service 301 and
            // quantity 2 in HCSERVICIOS.
            Command(form, "new");
            Command(form, "update", new Dictionary<string, string> { { "Servicio", "301" }, { "Cantidad", "2" } });
            Assert.Equal("301|2", Convert.ToString(Db.Scalar("SELECT SERVICIOID || '|' || CANTIDAD FROM HCSERVICIOS WHERE HISTORIAID = @p0", id)));
            Print(form, "<td>CONSULTA MEDICINA GENERAL</td><td>2</td>", "BtnImprimir");
        }

        [Fact]
        public void PrescriptionSavesItsMedicinesUpdatesAndPrints()
        {
            Patient(324, "GLORIA");
            Db.Exec("UPDATE OR INSERT INTO GRUPMAT (GRUPMATID, CODIGO, DESCRIP) VALUES (301, 'MED', 'MEDICAMENTOS') MATCHING (GRUPMATID)");
            Db.Exec("UPDATE OR INSERT INTO MATERIAL (MATID, CODIGO, DESCRIP, CONCENTRACION, GRUPMATID) VALUES (301, 'M301', 'ACETAMINOFEN', '500 MG', 301) MATCHING (MATID)");
            Browser form = Open("WFFormulaMedica.aspx", 4, 324);

            // AgregarM creates the prescription's history: type 4, validity in SRO and the
            // prescription note in MOTIVO.
            form.Post(new Dictionary<string, string> { { "Diagnostico", "301" }, { "vigenciapres", "30" }, { "juiciopres", "Tomar con alimentos" } }, "AgregarM");
            string id = Query(form, "histoid");
            Assert.Equal("4|301|30|Tomar con alimentos", History("TIPOHISTOCLINICAID || '|' || DIAGID || '|' || SRO || '|' || MOTIVO", id));

            Command(form, "new");
            Command(form, "update", new Dictionary<string, string> { { "Medicamento", "301" }, { "Formulacion", "1 tableta cada 8 horas" }, { "Cantidad", "21" } });
            // A quantity of 21 is also stored and shown in words as VEINTIUNO.
            Assert.Contains("VEINTIUNO", form.Text("GridMedicamentos"));
            Assert.Equal("301|21|VEINTIUNO", Convert.ToString(Db.Scalar("SELECT MATID || '|' || CANTIDAD || '|' || CANTIDADLETRAS FROM HISTOFORMULA WHERE HISTORIAID = @p0", id)));

            form.Post(new Dictionary<string, string> { { "juiciopres", "Tomar con agua" } }, "BtnActualizar");
            Assert.Equal("Tomar con agua", History("MOTIVO", id));
            Print(form, "<td>21</td><td>VEINTIUNO</td>", "BtnImprimir");
            // The report HTML is decoded before matching, because the accented labels may arrive
            // as entities.
            string printout = System.Net.WebUtility.HtmlDecode(form.Html);
            Assert.Contains("Juicio de la prescripción:</b></p><div>Tomar con agua", printout);
            Assert.Contains("Vigencia de la prescripción (días):</b></p><div>30", printout);
            Assert.Contains("<td>ACETAMINOFEN</td>", printout);
            // The prescription report carries no vital signs section.
            Assert.DoesNotContain("Signos vitales", printout);
            Assert.Equal("S", History("IMPRESO", id));
        }

        [Fact]
        public void PrescriptionNeedsPS2ToSaveAndPS4ToPrint()
        {
            Patient(325, "OSCAR");
            Clinic.History(325, 325, 4, 300);
            // MEDICO302 signs in with password MEDI, has PS1 and has professional 300, but may not
            // insert or print.
            Db.User(302, "MEDICO302", "MEDI", null, "PS1");
            Clinic.UserProfessional("MEDICO302", 300);

            Browser form = Open("WFFormulaMedica.aspx", 4, 325, "N", "MEDICO302", "MEDI");
            form.Post(new Dictionary<string, string> { { "Diagnostico", "301" } }, "AgregarM");
            Assert.Contains("El usuario logueado no tiene permiso para insertar historias clínicas.", form.Alerts());
            // The count stays at the one history seeded above.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 325")));

            form = Open("WFFormulaMedica.aspx", 4, 325, "325", "MEDICO302", "MEDI");
            form.Post(null, "BtnImprimir");
            Assert.Contains("El usuario logueado no tiene permiso para imprimir historias clínicas.", form.Alerts());
            // The print is refused, and IMPRESO stays null, which History reads as "".
            Assert.Equal("", History("IMPRESO", "325"));
        }

        [Fact]
        public void ChemotherapyProtocolSavesItsDrugsIsListedAndPrints()
        {
            Patient(326, "LIDIA");
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (303, 'Q303', 'CISPLATINO 50 MG', '6') MATCHING (SERVICIOID)");
            Browser form = Open("WFProtocoloTratQuimio.aspx", 12, 326);

            // The protocol row is keyed by the histoid the redirect carries.
            form.Post(new Dictionary<string, string> { { "Diagnostico", "301" }, { "Profesional", "300" }, { "Estadio", "II" }, { "Protocolo", "CISPLATINO" }, { "Modalidad", "ADYUVANTE" } }, "AgregarM");
            string id = Query(form, "histoid");
            Assert.Equal("12|301|300|II|CISPLATINO|ADYUVANTE", Convert.ToString(Db.Scalar("SELECT TIPOHISTOCLINICAID || '|' || DIAGID || '|' || PROFID || '|' || ESTADIO || '|' || PROTOCOLO || '|' || MODALIDAD FROM PROTOQUIMIO WHERE PROTOQUIMIOID = @p0", id)));

            Command(form, "new");
            // The drug line goes to DEPROTOQUIMIO with cycle, service, dose and route.
            Command(form, "update", new Dictionary<string, string> { { "NumCiclo", "1" }, { "Medicamento", "303" }, { "Dosis", "75" }, { "Via", "IV" } });
            Assert.Equal("1|303|75|IV", Convert.ToString(Db.Scalar("SELECT NUMCICLO || '|' || SERVICIOID || '|' || DOSIS || '|' || VIA FROM DEPROTOQUIMIO WHERE PROTOQUIMIOID = @p0", id)));
            Assert.Contains("CISPLATINO 50 MG", form.Text("GridMedicamentos"));

            // The patient's chemotherapy list shows the protocol's key in its grid.
            Assert.Contains(id, Portal.SignIn().Get("Historia/HistoTrataQuimioDetalle.aspx?master=2&&getid=326&&contaid=326").Keys("GVHistoTrataQuimioDetalle"));
            Print(form, "<td>CISPLATINO 50 MG</td><td>75</td>", "BtnImprimir");
            Assert.Equal("S", Convert.ToString(Db.Scalar("SELECT IMPRESO FROM PROTOQUIMIO WHERE PROTOQUIMIOID = @p0", id)));
        }

        [Fact]
        public void EpicrisisOfTheMenuAndOfTheCardiologyListShowAndPrintTheHistories()
        {
            Patient(327, "RAQUEL");
            Clinic.History(327, 327, 121, 300);
            Db.Exec("UPDATE HISTOCLINICA SET MOTIVO = 'Cefalea de tres dias' WHERE HISTORIAID = 327");
            Browser browser = Portal.SignIn().Get("Pacientes.aspx");
            // The patient is picked on the patients page by document number "555327" and id 327.
            Portal.Pick(browser, "555327", "327");

            // Menu node S03 opens the epicrisis of the picked patient.
            browser.Click(browser.Node("S03"));
            Assert.Equal("/Historia/WFEpicrisis.aspx", browser.Path);
            Assert.Contains("Cefalea de tres dias", browser.Text("HtmlEpicrisisTotal"));
            browser.Post(null, "Imprimir");
            Assert.Equal("/Historia/Reporte/ReporteEpicrisisTotal.aspx", browser.Path);
            Assert.Contains("Cefalea de tres dias", browser.Html);

            // From the history list, today's range of type CONSUL_GRAL opens the epicrisis of that
            // list, which prints with the report of histories by dates.
            browser.Get("ReporteEpicriTotal/HistoClinicaDetalle.aspx?master=2&&getid=327").Post(Dates("CONSUL_GRAL"), "ASPxButton1");
            Assert.Equal("/ReporteEpicriTotal/WFEpicrisis.aspx", browser.Path);
            Assert.Contains("Cefalea de tres dias", browser.Text("HtmlEpicrisisTotal"));
            browser.Post(null, "Imprimir");
            Assert.Equal("/ReporteEpicriTotal/Reporte/ReporteHCFechas.aspx", browser.Path);
            Assert.Contains("Cefalea de tres dias", browser.Html);
        }

        [Fact]
        public void ChemotherapyEpicrisisShowsTheProtocolsBetweenTheDatesAndPrintsThem()
        {
            Patient(328, "DORA");
            Db.Exec("UPDATE OR INSERT INTO PROTOQUIMIO (PROTOQUIMIOID, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, PROTOCOLO) VALUES (328, 328, CURRENT_DATE, '08:00', 12, 300, 'FOLFOX') MATCHING (PROTOQUIMIOID)");
            // An empty type with today's range lists the protocol seeded for today. The epicrisis
            // is reached straight from the list's popup.
            Browser browser = Portal.SignIn().Get("Historia/HistoTrataQuimioDetalle.aspx?master=2&&getid=328&&contaid=328").Post(Dates(""), "ASPxButton1");
            Assert.Equal("/Historia/WFEpicrisisTratQuimio.aspx", browser.Path);
            Assert.Contains("FOLFOX", browser.Text("HtmlEpicrisisTratQuimioTotal"));
            browser.Post(null, "Imprimir");
            Assert.Equal("/Historia/Reporte/ReporteTQFechas.aspx", browser.Path);
            Assert.Contains("FOLFOX", browser.Html);
        }
    }
}
