/*
 * Drives the cardiology history forms through a signed-in browser, each test with a patient id of
 * its own so that rows from one test do not reach another test's checks. A test opens a form with
 * the same query string the menu builds, posts fields to a button, reads the new history id from
 * the query of the page it lands on, then checks the database rows and what the page and the print
 * viewer show. The usual order is save, then update, then print, and printing comes last because a
 * history marked printed refuses edits. Permission grants and the digital signature setting are
 * changed partway through some tests to show the refusals and alerts each path gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    /// <summary>The cardiology history forms of Main.Master's tree: each saves, reopens, updates
    /// and prints a history of a patient of its own (600-612).</summary>
    public class CardioHistoryFormsTests
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test, so this seeding runs before every test;
        /// UPDATE OR INSERT ... MATCHING lets it run again without duplicate-key errors, leaving
        /// professional 1 linked to ADMIN and diagnosis 600 (code I10), which the forms post as
        /// Diagnostico.
        /// </summary>
        public CardioHistoryFormsTests()
        {
            Clinic.Professional(1, "ANA");
            Clinic.UserProfessional("ADMIN", 1);
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (600, 'I10', 'HIPERTENSION ESENCIAL') MATCHING (DIAGID)");
        }

        /// <summary>Opens a form as the menu does, new (histoid N) or saved, for a patient with a contract.</summary>
        private static Browser Open(Browser browser, string page, int tipo, int patient, string histoid = "N")
        {
            // The separators are the double ampersands the menu uses. The patient is passed as
            // both getid and contaid, matching the contract Clinic.Contract(id) creates, which the
            // CONTAID checks below expect. histoid N asks for a new record, and a number reopens
            // that history.
            return browser.Get("Historia/" + page + ".aspx?vtipohc=" + tipo + "&&histoid=" + histoid + "&&master=2&&getid=" + patient + "&&contaid=" + patient);
        }

        private static Browser NewPatient(int id, int age, string page, int tipo)
        {
            // The document number is "77" followed by the id, so patient 601 gets 77601, which the
            // printouts are checked for.
            Clinic.Patient(id, "PACIENTE", "CARDIO" + id, "77" + id, "M", age);
            Clinic.Contract(id);
            return Open(Portal.SignIn(), page, tipo, id);
        }

        /// <summary>The id the form reopened with after Guardar.</summary>
        private static int Saved(Browser browser)
        {
            // A saved form reopens with its numeric id in the query. While the query still holds
            // histoid=N the match fails, Groups[1].Value is empty and int.Parse throws, so this
            // call also fails the test when Guardar did not save.
            return int.Parse(Regex.Match(browser.Url.Query, @"histoid=(\d+)").Groups[1].Value);
        }

        /// <summary>The fields to post, with the check boxes named ticked (their inputs' names).</summary>
        private static Dictionary<string, string> Form(Browser browser, Dictionary<string, string> values, params string[] ticked)
        {
            // Posts "on", the value a browser sends for a ticked box that has no value of its own.
            // The name is read from the page because rendered input names can differ from ids, and
            // the id is used when there is no name attribute. It adds to the same dictionary it
            // returns.
            foreach (string id in ticked) values[browser.Element(id).GetAttributeValue("name", id)] = "on";
            return values;
        }

        private static string Value(string sql, params object[] values)
        {
            // Convert.ToString turns both null and DBNull into an empty string, so an unset column
            // compares equal to "", as the IMPRESO check in the permissions test relies on.
            return Convert.ToString(Db.Scalar(sql, values));
        }

        /// <summary>Presses Imprimir and checks the history's viewer shows it.</summary>
        private static void Prints(Browser browser, string button, int histoid, params string[] texts)
        {
            // A null field set posts only the button; landing on ReportesHistoria means printing
            // was allowed.
            browser.Post(null, button);
            Assert.Equal("/Historia/Reporte/ReportesHistoria.aspx", browser.Path);
            // The viewer's HTML is decoded first so that accented titles compare as plain text.
            foreach (string text in texts) Assert.Contains(text, System.Net.WebUtility.HtmlDecode(browser.Html));
            // Printing marks the history IMPRESO = 'S', and that mark later blocks editing.
            Assert.Equal("S", Value("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", histoid));
        }

        [Fact]
        public void DowntonRiskSavesScoreOnPatientUpdatesAndPrints()
        {
            Browser browser = NewPatient(601, 70, "WFRiesgos", 130);
            // cmbcaidaprev S, CmbEstadoMental C and ChkMedDiuret give the expected score 3. It is
            // stored both on the risk row and on the patient's RESCAIDAJHDOWN, and the page shows
            // it as "3 - Riesgo Alto".
            browser.Post(Form(browser, new Dictionary<string, string> { { "cmbcaidaprev", "S" }, { "CmbEstadoMental", "C" }, { "Diagnostico", "600" }, { "barrera", "Escaleras sin baranda" } }, "ChkMedDiuret"), "BtnGuardar");
            int id = Saved(browser);
            Assert.Equal("3", Value("SELECT RESULTADO FROM HCRIESGOS WHERE HISTORIAID = @p0", id));
            Assert.Equal("3", Value("SELECT RESCAIDAJHDOWN FROM USUAHOSP WHERE USUAHOSID = 601"));
            Assert.Equal("130|600|601", Value("SELECT TIPOHISTOCLINICAID || '|' || DIAGID || '|' || CONTAID FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
            Assert.Equal("3 - Riesgo Alto", browser.Text("Resultados"));
            Assert.Equal("Escaleras sin baranda", browser.Text("barrera"));

            // The update posts only ChkMedAntidep, and the expected score goes from 3 to 4; the
            // update also appends "MODIFICADA POR ADMIN" to the history's log in HCSELF.
            browser.Post(Form(browser, new Dictionary<string, string>(), "ChkMedAntidep"), "BtnUpdate");
            Assert.Equal("4", Value("SELECT RESULTADO FROM HCRIESGOS WHERE HISTORIAID = @p0", id));
            Assert.Contains("MODIFICADA POR ADMIN", Value("SELECT LOGHC FROM HCSELF WHERE HISTORIAID = @p0", id));

            Prints(browser, "BtnImprimir", id, "RIESGO DE CAÍDAS J.H. DOWNTON", "77601", "Escaleras sin baranda");
        }

        [Fact]
        public void MacdemsRiskSavesScoreOnPatientUpdatesAndPrints()
        {
            Browser browser = NewPatient(602, 4, "WFRiesgosMacdem", 137);
            // A four-year-old patient with ChkPreescolar and ChkHiperactividad ticked and
            // CmbCompromiso set to S.
            browser.Post(Form(browser, new Dictionary<string, string> { { "CmbCompromiso", "S" } }, "ChkPreescolar", "ChkHiperactividad"), "BtnGuardar");
            int id = Saved(browser);
            // The score is not fixed here; whatever the form computes must equal RESCAIDAMACDEM on
            // the patient.
            string score = Value("SELECT RESULTADO FROM HCRIESGOS WHERE HISTORIAID = @p0", id);
            Assert.Equal("S|S|S", Value("SELECT PREESCOLAR || '|' || HIPERACTIVIDAD || '|' || COMPROMISO FROM HCRIESGOS WHERE HISTORIAID = @p0", id));
            Assert.Equal(score, Value("SELECT RESCAIDAMACDEM FROM USUAHOSP WHERE USUAHOSID = 602"));

            // Setting cmbcaidaprev on update must raise the patient's score by exactly one, so a
            // saved score of 2 must become 3.
            browser.Post(new Dictionary<string, string> { { "cmbcaidaprev", "S" } }, "BtnUpdate");
            Assert.Equal("S", Value("SELECT CAIDAPREV FROM HCRIESGOS WHERE HISTORIAID = @p0", id));
            Assert.Equal((int.Parse(score) + 1).ToString(), Value("SELECT RESCAIDAMACDEM FROM USUAHOSP WHERE USUAHOSID = 602"));

            Prints(browser, "BtnImprimir", id, "RIESGO DE CAÍDAS MACDEMS");
        }

        [Fact]
        public void AlarmTestSavesSymptomsUpdatesAndPrints()
        {
            Browser browser = NewPatient(603, 55, "WFTestAlarma", 138);
            // Only mareo and tomomed are posted, and the unposted AHOGO is expected as N.
            browser.Post(new Dictionary<string, string> { { "cmbmareo", "S" }, { "obsmareo", "Al levantarse" }, { "cmbtomomed", "S" }, { "Diagnostico", "600" } }, "BtnGuardar");
            int id = Saved(browser);
            Assert.Equal("S|Al levantarse|N|S", Value("SELECT MAREO || '|' || OBSMAREO || '|' || AHOGO || '|' || TOMOMED FROM HCTESTALARMA WHERE HISTORIAID = @p0", id));
            // After the save, the page loads the stored observation back into the obsmareo input's
            // value.
            Assert.Equal("Al levantarse", browser.Element("obsmareo").GetAttributeValue("value", ""));

            browser.Post(new Dictionary<string, string> { { "cmbahogo", "S" } }, "BtnUpdate");
            Assert.Equal("S", Value("SELECT AHOGO FROM HCTESTALARMA WHERE HISTORIAID = @p0", id));

            Prints(browser, "BtnImprimir", id, "TEST DE SÍNTOMAS DE ALARMA");
        }

        [Fact]
        public void PriorityConsultationWritesItsNarrativeUpdatesAndPrints()
        {
            Browser browser = NewPatient(604, 58, "WFConsultaPrioritaria", 135);
            // The date is posted as dd/MM/yyyy, as the form takes it, and is read back below as
            // the yyyy-MM-dd text that the database concatenation yields.
            browser.Post(Form(browser, new Dictionary<string, string> { { "cmbtiempoevol", "2" }, { "Diagnostico", "600" }, { "peso", "72" }, { "fechaecg", DateTime.Today.ToString("dd/MM/yyyy") }, { "txtresultecg", "Ritmo sinusal" } },
                "chkopresivo", "hta", "chkecg"), "BtnGuardar");
            int id = Saved(browser);
            Assert.Equal("S|S|72|" + DateTime.Today.ToString("yyyy-MM-dd"), Value("SELECT DOLORTORAXOPRESIVO || '|' || HTA || '|' || PESO || '|' || FECHAECG FROM HCINIEVOLUCION WHERE HISTORIAID = @p0", id));
            // Besides the columns, the save writes a narrative in OBSERVACION built from the
            // diagnosis code, the chkopresivo choice and the ECG result.
            string narrative = Value("SELECT OBSERVACION FROM HCINIEVOLUCION WHERE HISTORIAID = @p0", id);
            Assert.Contains("fue diagnosticado con I10", narrative);
            Assert.Contains("dolor torácico Opresivo", narrative);
            Assert.Contains("Resultado: Ritmo sinusal", narrative);

            browser.Post(new Dictionary<string, string> { { "TxtObservacionAdicional", "Control en una semana" } }, "BtnUpdate");
            Assert.Equal("Control en una semana", Value("SELECT OBSERVACIONADICIONAL FROM HCINIEVOLUCION WHERE HISTORIAID = @p0", id));

            // These fragments include markup, so the printout must place each value right after
            // its labelled paragraph.
            Prints(browser, "BtnImprimir", id, "CONSULTA PRIORITARIA", "Observación adicional:</b></p><div>Control en una semana", "Peso: 72", "Factores de riesgo:</b></p><div>HTA");
        }

        [Fact]
        public void NutritionConsultationSavesThroughItsProceduresUpdatesAndPrints()
        {
            Browser browser = NewPatient(605, 40, "WFConsultaNutricional", 136);
            // The rendered name of Certupla_1 is looked up and posted with D. This form saves with
            // BTGuardar, not BtnGuardar.
            browser.Post(new Dictionary<string, string> { { "PesoActual", "80" }, { browser.Element("Certupla_1").GetAttributeValue("name", ""), "D" }, { "EstadoCorp", "Sobrepeso" }, { "Diagnostico", "600" } }, "BTGuardar");
            int id = Saved(browser);
            // Besides the posted values, DIAGID1 is expected as 1 and VERDURAS as A, though
            // neither is posted.
            Assert.Equal("136|600|1|80|D|A|Sobrepeso", Value("SELECT H.TIPOHISTOCLINICAID || '|' || N.DIAGID || '|' || N.DIAGID1 || '|' || N.PESOACTUAL || '|' || N.CERTUPLA || '|' || N.VERDURAS || '|' || N.ESTADOCORP"
                + " FROM HISTOCLINICA H JOIN HCCONSULNUTRICIONAL N ON (N.HISTORIAID = H.HISTORIAID) WHERE H.HISTORIAID = @p0", id));

            // This form's update button is BTActualizar, and the update also writes the change to
            // the HCSELF log.
            browser.Post(new Dictionary<string, string> { { "PesoActual", "78" } }, "BTActualizar");
            Assert.Equal("78", Value("SELECT PESOACTUAL FROM HCCONSULNUTRICIONAL WHERE HISTORIAID = @p0", id));
            Assert.Contains("MODIFICADA POR ADMIN", Value("SELECT LOGHC FROM HCSELF WHERE HISTORIAID = @p0", id));

            Prints(browser, "BtnImprimir", id, "CONSULTA NUTRICIONAL");
        }

        [Fact]
        public void OneYearOldIsSavedWithTheYearsUnit()
        {
            // A one-year-old sits at the edge where age is counted in years: EDAD 1 and DMA 1 are
            // expected, which the test name calls the years unit.
            Browser browser = NewPatient(613, 1, "WFConsultaNutricional", 136);
            browser.Post(new Dictionary<string, string> { { "PesoActual", "10" }, { "Diagnostico", "600" } }, "BTGuardar");
            Assert.Equal("1|1", Value("SELECT EDAD || '|' || DMA FROM HISTOCLINICA WHERE HISTORIAID = @p0", Saved(browser)));
        }

        [Fact]
        public void ProcedureNoteSavesAsType120UpdatesAndPrints()
        {
            Browser browser = NewPatient(606, 62, "WFProcedimiento", 139);
            // This form saves with BtInsertar, and its text, blood pressure and weight go to
            // HISTOCLINICA itself rather than to a detail table.
            browser.Post(new Dictionary<string, string> { { "Formato", "Cateterismo sin complicaciones" }, { "presarsistolica", "120/80" }, { "Diagnostico", "600" } }, "BtInsertar");
            int id = Saved(browser);
            // The form is opened as type 139 but stored as TIPOHISTOCLINICAID 120; Formato becomes
            // MOTIVOCONSULTA and presarsistolica becomes TENSIONART.
            Assert.Equal("120|120/80|Cateterismo sin complicaciones", Value("SELECT TIPOHISTOCLINICAID || '|' || TENSIONART || '|' || MOTIVOCONSULTA FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            browser.Post(new Dictionary<string, string> { { "peso", "71" } }, "BTActualizar");
            Assert.Equal("71", Value("SELECT PESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            Prints(browser, "BtImprimir", id, "Cateterismo sin complicaciones", "T.A.: 120/80");

            // Gives patient 606 an appointment with a companion, picks that row in the
            // appointments list and reopens the form, which must then show the appointment's
            // RESPONSABLE in Lbacompanante.
            Clinic.Appointment(606, 606, 1, DateTime.Today);
            Db.Exec("UPDATE CITA SET RESPONSABLE = 'MARTA', TELRESPONSABLE = '3001234', PARENTESCO = 'HIJA' WHERE CITAID = 606");
            browser.Get("Historia/AtencionCitas.aspx");
            browser.Click(browser.Row("606"));
            Assert.Equal("MARTA", Open(browser, "WFProcedimiento", 139, 606).Text("Lbacompanante"));
        }

        /// <summary>What a template pick's script does in the procedure form and the templates page: the
        /// picker calls it, and the page method GetDatosPlantilla answers the layout it puts in the editor.</summary>
        [Fact]
        public void TemplatePickFillsTheEditorWithItsLayout()
        {
            // A template of module PS with the layout "Acceso femoral" is seeded before the form
            // loads, so that the picker and the page method can find it.
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, LAYOUT, TIPOMODULO, INACTIVO) VALUES (612, 'CATETERISMO', 'Acceso femoral', 'PS', 'N') MATCHING (PLANILLAID)");
            Browser browser = NewPatient(612, 60, "WFProcedimiento", 139);
            // The picker's onchange calls Plantilla(this), and the page script writes into the
            // rendered Formato editor by its client id; GetDatosPlantilla, posted as JSON, must
            // answer with the layout.
            Assert.StartsWith("Plantilla(this)", browser.Element("IdPlantilla").GetAttributeValue("onchange", ""));
            Assert.Contains("getElementById('" + browser.Element("Formato").Id + "').value", browser.Html);
            Assert.Contains("Acceso femoral", browser.PostJson("WFProcedimiento.aspx/GetDatosPlantilla", "{\"planillaid\":\"612\"}"));

            // The templates page under Configuracion must behave the same way, filling
            // FormPlantilla from plantilla.vlayout.
            browser.Get("Configuracion/WFPlantillas.aspx");
            Assert.StartsWith("Plantilla(this)", browser.Element("IdPlantilla").GetAttributeValue("onchange", ""));
            Assert.Contains("getElementById('" + browser.Element("FormPlantilla").Id + "').value = plantilla.vlayout", browser.Html);
            Assert.Contains("Acceso femoral", browser.PostJson("WFPlantillas.aspx/GetDatosPlantilla", "{\"planillaid\":\"612\"}"));
        }

        [Fact]
        public void DuplexSavesItsMeasuresUpdatesAndPrints()
        {
            Browser browser = NewPatient(607, 66, "WFDuplex", 157);
            // Only three fields are posted, and DESCRIP is expected to default to NO APLICA.
            browser.Post(new Dictionary<string, string> { { "Indicacion", "Claudicación intermitente" }, { "Femcomvpsder1", "95" }, { "Perondaizq1", "3" } }, "BTGuardar");
            int id = Saved(browser);
            Assert.Equal("157|Claudicación intermitente|95|3|NO APLICA", Value("SELECT H.TIPOHISTOCLINICAID || '|' || D.INDICACION || '|' || D.FEMCOMVPSDER || '|' || D.PERONDAIZQ || '|' || D.DESCRIP"
                + " FROM HISTOCLINICA H JOIN DUPLEXHISTOCLINICA D ON (D.HISTORIAID = H.HISTORIAID) WHERE H.HISTORIAID = @p0", id));

            // Femcomvpsder1 posts into FEMCOMVPSDER, and the update replaces 95 with 97.
            browser.Post(new Dictionary<string, string> { { "Femcomvpsder1", "97" }, { "Conclusiones", "Sin estenosis" } }, "BTActualizar");
            Assert.Equal("97|Sin estenosis", Value("SELECT FEMCOMVPSDER || '|' || CONCLUSIONES FROM DUPLEXHISTOCLINICA WHERE HISTORIAID = @p0", id));

            Prints(browser, "BtnImprimir", id, "DÚPLEX VASCULAR", "Femoral común VPS derecho (cm/s): 97", "Peronea onda izquierdo: 3");

            // With a second patient and contract in place, a new duplex posted for getid 607 with
            // an empty contaid must still store CONTAID 607, the contract of the patient in getid.
            NewPatient(610, 50, "WFDuplex", 157);
            browser.Get("Historia/WFDuplex.aspx?vtipohc=157&&histoid=N&&master=2&&getid=607&&contaid=").Post(null, "BTGuardar");
            Assert.Equal("607", Value("SELECT CONTAID FROM HISTOCLINICA WHERE HISTORIAID = @p0", Saved(browser)));
        }

        [Fact]
        public void ConsentOfTheChosenAppointmentSavesItsTemplateUpdatesAndPrints()
        {
            // Patient 608 gets an appointment tied to program 608 and a consent template whose
            // layout is HTML.
            Clinic.Patient(608, "PACIENTE", "CARDIO608", "77608", "F", 50);
            Clinic.Contract(608);
            Clinic.Appointment(608, 608, 1, DateTime.Today);
            Db.Exec("UPDATE OR INSERT INTO PROGRAMA (PROGRAMAID, DESCRIPCION) VALUES (608, 'CARDIOLOGIA') MATCHING (PROGRAMAID)");
            Db.Exec("UPDATE CITA SET PROGRAMAID = 608 WHERE CITAID = 608");
            Db.Exec("UPDATE OR INSERT INTO PLANTILLASPORTAL (PLANILLAID, NOMPLANTILLA, LAYOUT, INACTIVO) VALUES (608, 'CONSENTIMIENTO DE CATETERISMO', '<p>Autorizo el cateterismo cardiaco.</p>', 'N') MATCHING (PLANILLAID)");
            // This path opens from the appointments list, whose chosen row supplies the
            // appointment and the program shown in PROGCITA.
            Browser browser = Portal.SignIn().Get("ReporteEpicriTotal/AtencionCitas.aspx");
            browser.Click(browser.Row("608"));
            browser.Click(browser.Node("CONSENTIMIENTO_INF"));
            Assert.Equal("CARDIOLOGIA", browser.Text("PROGCITA"));

            // Only the template id is posted. The save stores type 132, the appointment, the
            // template id with its name as the title, and a diagnosis whose code is 00, since none
            // was posted.
            browser.Post(new Dictionary<string, string> { { "IdPlantilla", "608" } }, "BtInsertar");
            int id = Saved(browser);
            Assert.Equal("132|608|608|CONSENTIMIENTO DE CATETERISMO|00", Value("SELECT H.TIPOHISTOCLINICAID || '|' || H.CITAID || '|' || H.PLANILLAID || '|' || H.TITULOPLANTILLA || '|' || D.CODIGO"
                + " FROM HISTOCLINICA H JOIN DIAGNOSTICO D ON (D.DIAGID = H.DIAGID) WHERE H.HISTORIAID = @p0", id));

            // Updating the date must keep the chosen template; FECHAPS is compared as a date, not
            // as text.
            browser.Post(new Dictionary<string, string> { { "FechaPS", DateTime.Today.ToString("dd/MM/yyyy") } }, "BTActualizar");
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Db.Scalar("SELECT FECHAPS FROM HISTOCLINICA WHERE HISTORIAID = @p0", id)));
            Assert.Equal("608", Value("SELECT PLANILLAID FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            // The layout, tags included, must appear in the decoded printout.
            Prints(browser, "BtImprimir", id, "CONSENTIMIENTO DE CATETERISMO", "<p>Autorizo el cateterismo cardiaco.</p>");
        }

        [Fact]
        public void SavingNeedsPS2AndPrintingPS4()
        {
            // User 600 starts with PS1 only, which lets it open the form but not save.
            Db.User(600, "CARDIOLOGO", "CARDIO", null, "PS1");
            Clinic.UserProfessional("CARDIOLOGO", 1);
            Clinic.Patient(609, "PACIENTE", "CARDIO609", "77609", "M", 45);
            Clinic.Contract(609);
            Browser browser = Open(Portal.SignIn("CARDIOLOGO", "CARDIO"), "WFTestAlarma", 138, 609);
            // The count taken before the refused save shows that no history row was written.
            string before = Value("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 609");

            browser.Post(null, "BtnGuardar");
            Assert.Contains("El Usuario no Tiene Permiso para Insertar Historias Clínicas.", browser.Alerts());
            Assert.Equal(before, Value("SELECT COUNT(*) FROM HISTOCLINICA WHERE USUAHOSID = 609"));

            // Granting PS2 lets the same signed-in session save on its next post, so the grant is
            // checked at save time; printing still needs PS4.
            Db.User(600, "CARDIOLOGO", "CARDIO", null, "PS1", "PS2");
            browser.Post(null, "BtnGuardar");
            int id = Saved(browser);
            Assert.Equal("CARDIOLOGO", Value("SELECT USUARIO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
            browser.Post(null, "BtnImprimir");
            Assert.Contains("El Usuario no Tiene Permiso para Imprimir Historias Clínicas.", browser.Alerts());
            // A refused print leaves IMPRESO unset, which Value reads as "".
            Assert.Equal("", Value("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            Db.User(600, "CARDIOLOGO", "CARDIO", null, "PS1", "PS2", "PS4");
            Prints(browser, "BtnImprimir", id, "77609");
        }

        [Fact]
        public void PrintedHistoryIsNoLongerEdited()
        {
            // The duplex is saved with 90 and then marked printed directly in the database.
            Browser browser = NewPatient(610, 50, "WFDuplex", 157);
            browser.Post(new Dictionary<string, string> { { "Femcomvpsder1", "90" } }, "BTGuardar");
            int id = Saved(browser);
            Db.Exec("UPDATE HISTOCLINICA SET IMPRESO = 'S' WHERE HISTORIAID = @p0", id);

            // With IMPRESO set to S the update is refused with an alert, the stored 90 stays, and
            // reopening the saved history shows no BTActualizar button.
            browser.Post(new Dictionary<string, string> { { "Femcomvpsder1", "99" } }, "BTActualizar");
            Assert.Contains("La Historia Clínica se Encuentra Impresa, No se Puede Editar.", browser.Alerts());
            Assert.Equal("90", Value("SELECT FEMCOMVPSDER FROM DUPLEXHISTOCLINICA WHERE HISTORIAID = @p0", id));
            Assert.Null(Open(browser, "WFDuplex", 157, 610, id.ToString()).Element("BTActualizar"));
        }

        [Fact]
        public void WithDigitalSignatureOnlyAnUnalteredHistoryPrints()
        {
            Browser browser = NewPatient(611, 72, "WFRiesgos", 130);
            browser.Post(null, "BtnGuardar");
            int id = Saved(browser);
            // Setting GHCHKFIRMADIGHC to S makes printing verify the history's digital signature.
            // Every test shares this setting, so finally clears it even when an assertion fails.
            Clinic.Setting("GHCHKFIRMADIGHC", "S");
            try
            {
                // Changing SEDEATENCION outside the form makes the stored signature no longer
                // match, so printing is refused.
                Db.Exec("UPDATE HISTOCLINICA SET SEDEATENCION = 'OTRA SEDE' WHERE HISTORIAID = @p0", id);
                browser.Post(null, "BtnImprimir");
                Assert.Contains("No Fue Posible Autenticar la Firma Digital de la Historia Clínica. No se Permite Imprimir Reporte.", browser.Alerts());

                // An update through the form saves the history again, and after that printing
                // succeeds.
                browser.Post(null, "BtnUpdate");
                Prints(browser, "BtnImprimir", id, "77611");
            }
            finally
            {
                Clinic.Setting("GHCHKFIRMADIGHC", null);
            }
        }
    }
}
