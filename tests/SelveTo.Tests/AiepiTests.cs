/*
 * Drives the general-health forms end to end: each test signs in through Portal, moves a Browser
 * through pages and postbacks, and checks the rendered page and the rows the forms write. The
 * constructor seeds professional 401, links user ADMIN to it and upserts diagnosis 401, which
 * every form post below sends as "Diagnostico". Tests create their own patient with a distinct id
 * (401 to 411) so their rows do not collide. Helpers Open, Invoice and Surface repeat the steps
 * several tests share.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    /// <summary>The general-health forms of MainSalud.Master: AIEPI, cervical cytology, referral,
    /// counter-referral and odontogram.</summary>
    public class AiepiTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this seeding runs before each one; the
        /// UPDATE OR INSERT ... MATCHING (DIAGID) form leaves one row with these values whether or
        /// not an earlier run already created it.
        /// </summary>
        public AiepiTests()
        {
            Clinic.Professional(401, "PAULA");
            Clinic.UserProfessional("ADMIN", 401);
            Db.Exec("UPDATE OR INSERT INTO DIAGNOSTICO (DIAGID, CODIGO, DESCRIPCION) VALUES (401, 'A09X', 'DIARREA Y GASTROENTERITIS') MATCHING (DIAGID)");
        }

        /// <summary>Signs in, selects the patient and clicks the menu node.</summary>
        private static Browser Open(int patient, string node)
        {
            // The patient is picked by "5550" followed by its id, e.g. Open(401, ...) picks
            // "5550401", which matches the fourth argument each test passes to Clinic.Patient.
            Browser browser = Portal.SignIn().Get("Pacientes.aspx");
            Portal.Pick(browser, "5550" + patient, patient.ToString());
            return browser.Click(browser.Node(node));
        }

        /// <summary>
        /// The saved history's id is read from the page's query string, e.g.
        /// "?vtipohc=8&amp;&amp;histoid=57&amp;&amp;master=2" gives "57"; if the page has no
        /// histoid the failed match yields an empty string, and the SQL checks that use it then
        /// match no row.
        /// </summary>
        private static string HistoryId(Browser browser)
        {
            return Regex.Match(browser.Url.Query, @"histoid=(\d+)").Groups[1].Value;
        }

        /// <summary>A service invoice of the patient (asserted), with one service given by professional 401.</summary>
        private static void Invoice(int id, int patient)
        {
            // The invoice id doubles as its number, and the patient id is its USUAXCONID value.
            Clinic.Contract(patient);
            Db.Exec("UPDATE OR INSERT INTO SERVICIO (SERVICIOID, CODIGO, DESCRIPCION, RIP) VALUES (401, '890201', 'CONSULTA MEDICINA GENERAL', '1') MATCHING (SERVICIOID)");
            Db.Exec("UPDATE OR INSERT INTO FACTSER (FACTSERID, CODCOMP, CODPREFIJO, NUMERO, FECHA, FECASENT, USUAXCONID) VALUES (@p0, 'FS', '00', @p0, CURRENT_DATE, CURRENT_DATE, @p1) MATCHING (FACTSERID)", id, patient);
            // Deleting and reinserting the detail keeps exactly one service line per invoice
            // across reruns.
            Db.Exec("DELETE FROM DEFACTSER WHERE FACTSERID = @p0", id);
            Db.Exec("INSERT INTO DEFACTSER (FACTSERID, SERVICIOID, PROFELA) VALUES (@p0, 401, 401)", id);
            // Clearing FACTSERSELF starts each referral test with no referral on the invoice,
            // which ReferralIsRefusedWithoutProfessionalOrReason relies on when it counts zero
            // rows.
            Db.Exec("DELETE FROM FACTSERSELF WHERE FACTSERID = @p0", id);
        }

        /// <summary>What a surface button's script does: remembers the surface through the page method Clicked_Btn.</summary>
        private static void Surface(Browser browser, string button)
        {
            // The JSON is built by concatenation, e.g. "B18Vestibular" gives
            // {"boton":"B18Vestibular"}.
            browser.PostJson("WFOdontograma.aspx/Clicked_Btn", "{\"boton\":\"" + button + "\"}");
        }

        [Fact]
        public void Aiepi2MonthsTo5YearsSavesUpdatesAndPrints()
        {
            Clinic.Patient(401, "TOMAS", "AIEPI", "5550401", "M", 3);
            Browser browser = Open(401, "AIEPI_2_MESES_5_AÑOS");

            // The weight is sent with a decimal comma and is checked below as the text '14,5'.
            browser.Post(new Dictionary<string, string> { { "Motivoconsulta", "Diarrea de tres dias" }, { "peso", "14,5" }, { "Diagnostico", "401" } }, "BtnGuardar");
            string id = HistoryId(browser);
            Assert.Equal("/Historia/WFAiepi2meses5anos.aspx", browser.Path);
            // Type 8 is the type this form saves; the same query also checks the patient,
            // diagnosis and weight of the new history.
            Assert.Equal(8, Convert.ToInt32(Db.Scalar("SELECT TIPOHISTOCLINICAID FROM HISTOCLINICA WHERE HISTORIAID = @p0 AND USUAHOSID = 401 AND DIAGID = 401 AND PESO = '14,5'", id)));
            Assert.Contains("Signos generales de peligro", (string)Db.Scalar("SELECT EXAMENFISICO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            // Only the changed field is posted; the next assertions check the confirmation alert
            // and the new weight.
            browser.Post(new Dictionary<string, string> { { "peso", "15" } }, "BtnActualizar");
            Assert.Contains(@"Registro Actualizado con Exito. \n\n Mensaje:  .", browser.Alerts());
            Assert.Equal("15", Db.Scalar("SELECT PESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));

            // Printing moves to the AIEPI report page with the history's text and marks the
            // history printed ('S').
            browser.Post(null, "BtnImprimir");
            Assert.Equal("/Historia/Reporte/ReportesHistoriaAIEPI.aspx", browser.Path);
            Assert.Contains("Diarrea de tres dias", browser.Html);
            Assert.Equal("S", Db.Scalar("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
        }

        [Fact]
        public void AiepiOfAnAppointmentPutsItsDiagnosisOnTheInvoicesRips()
        {
            Clinic.Patient(409, "NICO", "CITA", "5550409", "M", 4);
            Invoice(409, 409);
            Clinic.Appointment(409, 409, 401, DateTime.Today);
            // CITAID ties the invoice to the appointment, and the RIPCONSUL row for that invoice
            // is where the saved diagnosis should land.
            Db.Exec("UPDATE FACTSER SET CITAID = 409 WHERE FACTSERID = 409");
            Db.Exec("UPDATE OR INSERT INTO RIPCONSUL (RIPCID, FACTSERID, SERVICIOID, USUAHOSID) VALUES (409, 409, 401, 409) MATCHING (RIPCID)");
            Browser browser = Portal.SignIn().Get("Historia/AtencionCitas.aspx");
            // The appointment row is reached from the attention list instead of Open, so the form
            // opens in the context of that appointment.
            browser.Click(browser.Row("409"));

            browser.Click(browser.Node("AIEPI_2_MESES_5_AÑOS")).Post(new Dictionary<string, string> { { "Motivoconsulta", "Tos" }, { "Diagnostico", "401" } }, "BtnGuardar");

            Assert.Equal(401, Convert.ToInt32(Db.Scalar("SELECT DIAGP FROM RIPCONSUL WHERE RIPCID = 409")));
        }

        [Fact]
        public void OtherAiepiFormsSaveTheirTypeAndTemplate()
        {
            Clinic.Patient(402, "LUNA", "BEBE", "5550402", "F", 0);
            // Each entry pairs a menu node with the history type, the save and update button ids,
            // and a phrase its template puts in EXAMENFISICO; the 0-to-2-months form uses its own
            // button ids ending in M2.
            var forms = new[]
            {
                new { Node = "AIEPI0A2MESES", Type = 6, Save = "BtnGuardarM2", Update = "BtnActualizarM2", Template = "Enfermedad muy grave" },
                new { Node = "AIEPI_RECIEN_NACIDOS", Type = 7, Save = "BtnGuardar", Update = "BtnActualizar", Template = "Riesgo al nacer" }
            };
            foreach (var form in forms)
            {
                Browser browser = Open(402, form.Node);
                browser.Post(new Dictionary<string, string> { { "Motivoconsulta", "Control " + form.Node }, { "Diagnostico", "401" } }, form.Save);
                string id = HistoryId(browser);
                Assert.Contains(form.Template, (string)Db.Scalar("SELECT EXAMENFISICO FROM HISTOCLINICA WHERE HISTORIAID = @p0 AND TIPOHISTOCLINICAID = @p1", id, form.Type));

                browser.Post(new Dictionary<string, string> { { "talla", "52" } }, form.Update);
                Assert.Equal("52", Db.Scalar("SELECT TALLA FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
            }

            // The pregnant-woman node only needs to open its own page here;
            // PregnantWomanAiepiSavesReopensAndPrints covers saving it.
            Assert.Equal("/Historia/WFAiepiEmbarazada.aspx", Open(402, "AIEPI_EMBARAZADA").Path);
        }

        [Fact]
        public void PregnantWomanAiepiSavesReopensAndPrints()
        {
            Clinic.Patient(410, "SARA", "GESTANTE", "5550410", "F", 28);
            Browser browser = Open(410, "AIEPI_EMBARAZADA");
            // Runs of whitespace are collapsed to one space so that line breaks or indentation
            // between first and last name do not fail the check.
            Assert.Equal("SARA GESTANTE", Regex.Replace(browser.Text("nombre"), @"\s+", " "));

            browser.Post(new Dictionary<string, string> { { "Motivoconsulta", "Control prenatal" }, { "peso", "61" }, { "Diagnostico", "401" } }, "BtnGuardarAE");
            string id = HistoryId(browser);
            Assert.Equal(9, Convert.ToInt32(Db.Scalar("SELECT TIPOHISTOCLINICAID FROM HISTOCLINICA WHERE HISTORIAID = @p0 AND USUAHOSID = 410 AND DIAGID = 401", id)));
            // After saving, the page shows the stored values again: the reason as text and the
            // weight in the input's value attribute.
            Assert.Equal("Control prenatal", browser.Text("Motivoconsulta"));
            Assert.Equal("61", browser.Element("peso").GetAttributeValue("value", ""));

            browser.Post(null, "BtnImprimirAE");
            Assert.Equal("/Historia/Reporte/ReportesHistoriaAIEPI.aspx", browser.Path);
            Assert.Contains("Control prenatal", browser.Html);
            // The report header, the element with data-name RichEncabezado, has to carry the
            // weight saved above.
            Assert.Contains("61", browser.Document.DocumentNode.SelectSingleNode("//*[@data-name='RichEncabezado']").InnerText);
        }

        [Fact]
        public void NewbornAiepiKeepsItsOwnFields()
        {
            Clinic.Patient(411, "NINO", "NACIDO", "5550411", "M", 0);
            Browser browser = Open(411, "AIEPI_RECIEN_NACIDOS");

            // The date is written day first, so "01/03/2026" is checked below as the first of
            // March.
            browser.Post(new Dictionary<string, string> { { "Motivoconsulta", "Control" }, { "Hemoclasificacion", "O+" }, { "fecultmestrua", "01/03/2026" }, { "Diagnostico", "401" } }, "BtnGuardar");
            string id = HistoryId(browser);
            Assert.Equal("O+", browser.Element("Hemoclasificacion").GetAttributeValue("value", ""));
            Assert.Equal(new DateTime(2026, 3, 1), Convert.ToDateTime(Db.Scalar("SELECT FECULTIMAMESTRUACION FROM HISTOCLINICA WHERE HISTORIAID = @p0", id)));

            browser.Post(new Dictionary<string, string> { { "Hemoclasificacion", "A-" } }, "BtnActualizar");
            Assert.Equal("A-", Db.Scalar("SELECT HEMOCLASIFICACION FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
        }

        [Fact]
        public void AiepiCanBeChangedOnlyOnItsDayAndBeforeItIsPrinted()
        {
            Clinic.Patient(403, "JUAN", "EDICION", "5550403", "M", 2);
            // The three histories cover the rule in the test name: written today and not printed
            // gives an update button; printed today, or written yesterday and not printed, gives
            // none.
            var histories = new[] { new { Id = 431, Days = 0, Printed = "N", Editable = true }, new { Id = 432, Days = 0, Printed = "S", Editable = false },
                new { Id = 433, Days = -1, Printed = "N", Editable = false } };
            foreach (var history in histories)
            {
                // Each history is written straight into the table as type 8 by professional 401,
                // with its date moved by Days and its printed flag set.
                Db.Exec("UPDATE OR INSERT INTO HISTOCLINICA (HISTORIAID, CONSECUTIVO, USUAHOSID, FECHA, HORA, TIPOHISTOCLINICAID, PROFID, IMPRESO) VALUES (@p0, @p0, 403, @p1, '07:00', 8, 401, @p2) MATCHING (HISTORIAID)",
                    history.Id, DateTime.Today.AddDays(history.Days), history.Printed);
                // The page is opened by URL with "&&" between the query parameters, in the form
                // the other tests' pages use.
                Browser browser = Portal.SignIn().Get("Historia/WFAiepi2meses5anos.aspx?vtipohc=8&&histoid=" + history.Id + "&&master=2&&getid=403&&contaid=");
                Assert.Equal(history.Editable, browser.Element("BtnActualizar") != null);
                // Printing stays available whatever the history's day or printed flag.
                Assert.NotNull(browser.Element("BtnImprimir"));
            }
        }

        [Fact]
        public void ReferralIsWrittenOnTheInvoiceUpdatedPrintedAndCleared()
        {
            Clinic.Patient(404, "MARTA", "REMITIDA", "5550404", "F", 40);
            Invoice(404, 404);
            Browser browser = Open(404, "REFERENCIA");
            // Consulting the invoice fills the referral number, checked to be non-empty before
            // anything is inserted.
            browser.Post(new Dictionary<string, string> { { "Factura", "404" } }, "BtnConsultar");
            Assert.NotEqual("", browser.Element("numref").GetAttributeValue("value", ""));
            var referral = new Dictionary<string, string> { { "Profesional", "401" }, { "Servicio", "401" }, { "Refentidad", "1" },
                { "problemas", "Dolor abdominal agudo" }, { "antecedentes", "Ninguno" }, { "examenfisico", "Abdomen en tabla" }, { "diagnostico", "Apendicitis" }, { "servicioparasol", "Cirugia general" } };

            browser.Post(referral, "BTInsertar");
            Assert.Contains("Referencia Insertada con Exito.", browser.Alerts());
            // The insert lands on the invoice's FACTSERSELF row with entity, professional and
            // requested service taken from the posted fields.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT ENTIDSAL FROM FACTSERSELF WHERE FACTSERID = 404 AND PROFID = 401 AND REFSERVSOL = 401")));

            // A second sign-in reopens the same path and query, so the update and print below
            // start from what was stored, not from the first page's state.
            Browser again = Portal.SignIn().Get(browser.Path + browser.Url.Query);
            again.Post(new Dictionary<string, string> { { "Factura", "404" } }, "BtnConsultar");
            Assert.Contains("Dolor abdominal agudo", again.Text("problemas"));
            again.Post(new Dictionary<string, string> { { "problemas", "Dolor en fosa iliaca derecha" } }, "BTActualizar");
            Assert.Contains("Referencia Actualizada con Exito.", again.Alerts());
            again.Post(null, "BTImprimir");
            Assert.Equal("/Historia/Reporte/ReportesReferencia.aspx", again.Path);
            Assert.Contains("Dolor en fosa iliaca derecha", again.Html);

            // The first browser, still showing the referral, deletes it; the checks then expect
            // the referral number and the external service column to read null.
            browser.Post(null, "BTBorrar");
            Assert.Contains("Referencia Borrada con Exito.", browser.Alerts());
            Assert.Null(Db.Scalar("SELECT NUMREMSAL FROM FACTSERSELF WHERE FACTSERID = 404"));
            Assert.Null(Db.Scalar("SELECT REFSERVEXT FROM FACTSERSELF WHERE FACTSERID = 404"));
        }

        [Fact]
        public void ReferralIsRefusedWithoutProfessionalOrReason()
        {
            Clinic.Patient(405, "ROSA", "SINDATOS", "5550405", "F", 30);
            Invoice(405, 405);
            Browser browser = Open(405, "REFERENCIA");
            browser.Post(new Dictionary<string, string> { { "Factura", "405" } }, "BtnConsultar");

            // The first post leaves out Profesional; the second supplies it but sends problems as
            // a single space, which must be refused like an empty reason.
            browser.Post(new Dictionary<string, string> { { "Servicio", "401" }, { "Refentidad", "1" }, { "problemas", "Fiebre" } }, "BTInsertar");
            Assert.Contains("Debe Digitar un Profesional.", browser.Alerts());
            browser.Post(new Dictionary<string, string> { { "Profesional", "401" }, { "Servicio", "401" }, { "Refentidad", "1" }, { "problemas", " " } }, "BTInsertar");
            Assert.Contains("Debe digitar los problemas o motivos de la referencia.", browser.Alerts());

            // Neither refused post may leave a row; this count works only because Invoice cleared
            // FACTSERSELF for the invoice.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM FACTSERSELF WHERE FACTSERID = 405")));
        }

        [Fact]
        public void CounterReferralIsWrittenOnTheInvoiceAndPrinted()
        {
            Clinic.Patient(406, "LUIS", "CONTRA", "5550406", "M", 50);
            Invoice(406, 406);
            Browser browser = Open(406, "CONTRAREFERENCIA");
            browser.Post(new Dictionary<string, string> { { "Factura", "406" } }, "BtnConsultar");

            browser.Post(new Dictionary<string, string> { { "Refentidad", "1" }, { "hallazgos", "Apendice inflamado" }, { "impdiag", "Apendicitis aguda" },
                { "plandiag", "Apendicectomia" }, { "recomendaciones", "Control en ocho dias" } }, "BTInsertar");
            Assert.Contains("Contrareferencia Insertada con Exito.", browser.Alerts());
            Assert.Contains("Apendice inflamado", (string)Db.Scalar("SELECT HALLAZGO FROM FACTSERSELF WHERE FACTSERID = 406 AND ENTIDENT = 1 AND NUMREMENT IS NOT NULL"));

            browser.Post(new Dictionary<string, string> { { "hallazgos", "Apendice perforado" } }, "BTActualizar");
            Assert.Contains("Contrareferencia Actualizada con Exito.", browser.Alerts());
            browser.Post(null, "BTImprimir");
            Assert.Equal("/Historia/Reporte/ReportesReferencia.aspx", browser.Path);
            Assert.Contains("Apendice perforado", browser.Html);
        }

        [Fact]
        public void CytologyGoesThroughItsStagesToTheResolution4505Row()
        {
            Clinic.Patient(407, "ANA", "CITOLOGIA", "5550407", "F", 36);
            Clinic.Contract(407);
            // The birth date set here is the one the saved history has to copy into its FECHANAC
            // column.
            Db.Exec("UPDATE USUAHOSP SET FECHANAC = '1990-03-25' WHERE USUAHOSID = 407");
            // The USUARES4505 row starts without cytology data; finishing the cytology has to fill
            // it in.
            Db.Exec("UPDATE OR INSERT INTO USUARES4505 (USUARESID, USUAID, ENTID, CONTAID) VALUES (407, 407, 1, 407) MATCHING (USUARESID)");
            Browser browser = Open(407, "CITO_CERV_UTERINA");

            browser.Post(new Dictionary<string, string> { { "Diagnostico", "401" }, { "cmbembarazada", "2" }, { "cmbcitologiasprevias", "1" },
                { "resultcitologia", "1" }, { "fecultimamestruacion", "25/11/2025" }, { "metodoplanif", "DIU" } }, "BtnGuardar");
            string id = HistoryId(browser);
            Assert.Equal(new DateTime(1990, 3, 25), Convert.ToDateTime(Db.Scalar("SELECT FECHANAC FROM HISTOCLINICA WHERE HISTORIAID = @p0 AND TIPOHISTOCLINICAID = 126", id)));
            Assert.Equal(new DateTime(2025, 11, 25), Convert.ToDateTime(Db.Scalar("SELECT FECULTIMAMESTRUACION FROM HISTOCLINICA WHERE HISTORIAID = @p0", id)));
            // The first stage of the cytology is ESTADOCITOLOGIA 1 in HCSELF, which holds the
            // planning method posted on save.
            Assert.Equal("DIU", Db.Scalar("SELECT METODOPLANIF FROM HCSELF WHERE HISTORIAID = @p0 AND ESTADOCITOLOGIA = 1", id));
            Assert.Contains(id, Portal.SignIn().Get("Historia/HistoCliDetCitologia.aspx?master=2&&getid=407").Keys("GVHistoCliDetalle"));

            // Each BtnCambio post moves the cytology to its next stage with the fields of that
            // stage; BtnFinalizar1 closes it, after which the state is 5.
            browser.Post(null, "BtnCambio");
            browser.Post(new Dictionary<string, string> { { "nombrestomocit", "LAURA" }, { "fectomacitologia", "18/12/2025" } }, "BtnCambio");
            browser.Post(new Dictionary<string, string> { { "cmbcalidadmuestra", "SP" }, { "cmbcategorizaciongen", "AE" } }, "BtnCambio");
            browser.Post(new Dictionary<string, string> { { "cmbanorescamosas", "L1" }, { "cmbanorglandulares", "NA" }, { "observaciones", "Control en seis meses" } }, "BtnFinalizar1");
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT ESTADOCITOLOGIA FROM HCSELF WHERE HISTORIAID = @p0 AND NOMBRESTOMOCIT = 'LAURA' AND CALIDADMUESTRA = 'SP' AND ANORESCAMOSAS = 'L1'", id)));
            // The finished cytology writes its values and the history id into the patient's
            // USUARES4505 row, concatenated here with "|" to check all three in one query, e.g.
            // "4|1|57" for history 57.
            Assert.Equal("4|1|" + id, Db.Scalar("SELECT CITOCER || '|' || CALMUESTRACC || '|' || HISTORIAID FROM USUARES4505 WHERE USUARESID = 407"));
            // A finished cytology offers no update button.
            Assert.Null(browser.Element("BtnActualizar"));

            browser.Post(null, "BtnImprimir");
            // The first redirect is checked, not the final page, because printing goes through
            // ReportesHistoria.aspx with this history's id.
            Assert.StartsWith("/Historia/Reporte/ReportesHistoria.aspx?histoid=" + id + "&&master=2", browser.Redirects[0].PathAndQuery);
            Assert.Equal("S", Db.Scalar("SELECT IMPRESO FROM HISTOCLINICA WHERE HISTORIAID = @p0", id));
            // The viewer's load button is posted only when the page renders it, so the check below
            // works with or without that extra step.
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            // The span with data-name calidad1 has to be painted blue on the report.
            Assert.Contains("background-color:#0000ff", browser.Document.DocumentNode.SelectSingleNode("//span[@data-name='calidad1']").GetAttributeValue("style", ""));
            Assert.Contains("LAURA", browser.Html);
        }

        [Fact]
        public void OdontogramStoresAndPaintsFindingsOnSurfacesAndWholeTeeth()
        {
            Clinic.Patient(408, "PEDRO", "DIENTES", "5550408", "M", 12);
            Browser browser = Open(408, "ODONTO");
            // Before a history exists for the odontogram, the surface buttons are rendered
            // disabled.
            Assert.NotNull(browser.Element("B18Vestibular").Attributes["disabled"]);

            browser.Post(new Dictionary<string, string> { { "motivo", "Control odontologico" } }, "AgregaNovedad");
            string id = HistoryId(browser);
            // AgregaNovedad creates the odontogram history, type 120, titled "ODONTOGRAMA
            // GRAFICO".
            Assert.Equal("ODONTOGRAMA GRAFICO", Db.Scalar("SELECT TITULOPLANTILLA FROM HISTOCLINICA WHERE HISTORIAID = @p0 AND USUAHOSID = 408 AND TIPOHISTOCLINICAID = 120", id));

            // A finding is given in two steps: the surface is remembered through the page method,
            // then the finding's menu node is clicked.
            Surface(browser, "B18Vestibular");
            browser.Click(browser.Node("Caries"));
            // The remembered button B18Vestibular becomes tooth '18' and surface 'V' in the stored
            // row, with finding 1 for the Caries node.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT NOVEDADID FROM ODONTOGRAMA WHERE HISTORIAID = @p0 AND DIENTE = '18' AND SUPERFICIE = 'V'", id)));
            Assert.Contains("Odontograma/Caries.png", browser.Element("DZ18Vestibular").GetAttributeValue("style", ""));
            Assert.Contains("Caries", browser.Text("GVOdonto"));

            Surface(browser, "B17Oclusal");
            browser.Click(browser.Node("ExtraccionIndicada"));
            // A whole-tooth finding paints the tooth element D17 instead of one surface, and
            // disables that tooth's surface buttons.
            Assert.Contains("Odontograma/ExtraccionIndicada.png", browser.Element("D17").GetAttributeValue("style", ""));
            Assert.NotNull(browser.Element("B17Mesial").Attributes["disabled"]);

            // Opening the odontogram again paints the stored finding from the table, not from the
            // earlier page's state.
            Browser next = Open(408, "ODONTO");
            Assert.Contains("Odontograma/Caries.png", next.Element("DZ18Vestibular").GetAttributeValue("style", ""));
        }
    }
}
