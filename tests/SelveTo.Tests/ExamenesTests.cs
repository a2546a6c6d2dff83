/*
 * Drives the portal's exam forms and attachment pages through a Browser and checks each outcome
 * twice: in the rendered page and directly in the company database through Db. The constructor
 * prepares two professionals and the EXAMINADOR user before every test. Each test then seeds its
 * own patient with Patient, which also empties that patient's exam tables, so reruns start clean.
 * Open signs in, picks the patient and clicks a health-menu node. After a save, ExamId reads the
 * new exam from the address, and Fields and Setting read stored values back. The size-limit test
 * restores its setting in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SelveTo.Tests
{
    public class ExamenesTests
    {
        /// <summary>
        /// Db.User derives CLAVE from Password, so these two constants must match what the sign-in
        /// posts.
        /// </summary>
        private const string User = "EXAMINADOR", Password = "EXAM";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Db.User
        /// deletes and re-inserts user 500's rights, leaving exactly PS1 and PS6.
        /// </summary>
        public ExamenesTests()
        {
            Clinic.Professional(501, "ANA");
            Clinic.Professional(502, "LUIS");
            Db.User(500, User, Password, null, "PS1", "PS6");
            // Links EXAMINADOR to professional 501; the vaccination test expects that id in
            // PROFID.
            Clinic.UserProfessional(User, 501);
        }

        /// <summary>A patient (document 5550&lt;id&gt;) without exams.</summary>
        private static void Patient(int id, string nombre, string apellido, string sexo, int edad)
        {
            // The document is 5550 followed by the id; for example, id 501 gives 5550501, the
            // value Open and Portal.Pick search for.
            Clinic.Patient(id, nombre, apellido, "5550" + id, sexo, edad);
            // Clears earlier runs' exams from all three exam tables. This lets tests insert fixed
            // EXAMENID values with plain INSERT, and makes the exams history list only what the
            // test creates.
            foreach (string table in new[] { "EXAMEN", "EXAMENCITO", "EXAMENCOLP" })
                Db.Exec("DELETE FROM " + table + " WHERE USUAHOSID = @p0", id);
        }

        /// <summary>Signs in, picks the patient (document 5550&lt;id&gt;) in Pacientes and clicks the
        /// node of the health menu.</summary>
        private static Browser Open(int patient, string node, string user = User, string password = Password)
        {
            // Signs in afresh on every call, so a test can open a form as another user by passing
            // that user's credentials.
            Browser browser = Portal.SignIn(user, password).Get("Pacientes.aspx");
            Portal.Pick(browser, "5550" + patient, patient.ToString());
            // Returns the page the node click leads to, which is the exam form on success.
            return browser.Click(browser.Node(node));
        }

        /// <summary>The exam the page shows, from its address.</summary>
        private static int ExamId(Browser browser)
        {
            // Takes the digits after examenid= in the query; an address with examenid=42&& gives
            // 42. If the address has no numeric examenid (before a save, or examenid=N), Groups[1]
            // is empty and int.Parse throws.
            return int.Parse(Regex.Match(browser.Url.Query, @"examenid=(\d+)").Groups[1].Value);
        }

        /// <summary>Columns of an exam's row, joined by "|".</summary>
        private static string Fields(string table, int id, params string[] columns)
        {
            // The key column is EXAMENID for EXAMEN and the table name plus ID otherwise; for
            // example, EXAMENCITO uses EXAMENCITOID.
            string key = table == "EXAMEN" ? "EXAMENID" : table + "ID";
            // Runs one query per column. Db.Scalar maps DBNull to null and Convert.ToString turns
            // null into an empty string, so a missing row gives empty fields: three columns come
            // back as ||.
            return string.Join("|", columns.Select(c => Convert.ToString(Db.Scalar("SELECT " + c + " FROM " + table + " WHERE " + key + " = @p0", id))));
        }

        private static Browser Upload(Browser browser, IDictionary<string, string> values, string fileName, byte[] file)
        {
            // Posts the form values with the file in the uplImage field, as if btnUpload was
            // pressed.
            return browser.Upload(values, "btnUpload", "uplImage", fileName, file);
        }

        private static byte[] Download(Browser browser, string path)
        {
            string type;
            // The content type Download reports is discarded; callers compare bytes only.
            return browser.Download(path, out type);
        }

        /// <summary>Presses Imprimir and returns the report class the viewer shows.</summary>
        private static string Print(Browser browser)
        {
            // When Imprimir leaves a DocumentViewer1_Load element on the page, that element is
            // posted as well, so the viewer renders the report before it is read.
            browser.Post(null, "BtnImprimir");
            if (browser.Element("DocumentViewer1_Load") != null) browser.Post(null, "DocumentViewer1_Load");
            // Reads data-report from the first div that carries it. If no report was rendered the
            // result is null, so Assert.Equal fails with a clear value instead of throwing.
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
            // The expected values are, in order: the type, the patient, the signed-in user's
            // professional (501), the professional posted in profadic (502), and the biologic.
            Assert.Equal("1|501|501|502|INFLUENZA", Fields("EXAMEN", id, "TIPOEXAMENID", "USUAHOSID", "PROFID", "PROFADICID", "BIOLOGICO"));
            // fecvencim is typed as dd/MM/yyyy, so 31/12/2030 must be stored as 31 December 2030
            // and not read month-first.
            Assert.Equal(new DateTime(2030, 12, 31), Db.Scalar("SELECT FECVENCIM FROM EXAMEN WHERE EXAMENID = @p0", id));

            // Only lote is posted to BtnActualizar. The assertions then check both the stored row
            // and the value the reloaded form shows.
            browser.Post(new Dictionary<string, string> { { "lote", "L-2" } }, "BtnActualizar");
            Assert.Equal("L-2", Fields("EXAMEN", id, "LOTE"));
            Assert.Equal("L-2", browser.Element("lote").GetAttributeValue("value", ""));

            Assert.Equal("SelveTo.ZValidacion.ReporteVacunacion", Print(browser));
            Assert.Contains("INFLUENZA", browser.Html);
            // Printing is expected to mark the exam as printed with IMPRESO = S.
            Assert.Equal("S", Fields("EXAMEN", id, "IMPRESO"));

            browser.Get("Historia/HistoExamenes.aspx?master=2&&getid=501&&type=");
            // Exam rows in the history are keyed by the exam id plus A; id 12 would be listed as
            // 12A. Because Patient cleared earlier exams, exactly one key is expected.
            Assert.Equal(new List<string> { id + "A" }, browser.Keys("GVHistoExamenesDetalle"));
        }

        [Fact]
        public void PathologyTakesTheNextNumberOfGCONSECEXPAT()
        {
            Patient(502, "SOFIA", "PATOLOGIA", "F", 40);
            // GCONSECEXPAT holds the last number used. From 00500 the form proposes 00501, keeping
            // the five-digit padding, and saving stores 00501 back.
            Clinic.Setting("GCONSECEXPAT", "00500");
            Browser browser = Open(502, "PAT_01");
            Assert.Equal("00501", browser.Element("consecutivo").GetAttributeValue("value", ""));

            browser.Post(new Dictionary<string, string>
            {
                { "procedencia", "CONSULTA EXTERNA" }, { "remite", "502" }, { "envia", "1" }, { "sitmuestra", "CUELLO UTERINO" },
                { "matenviado", "BIOPSIA" }, { "diagclinico", "LESION EXOFITICA" }
            }, "BtnGuardar");
            int id = ExamId(browser);
            // The posted remite 502 ends up in PROFADICID and envia 1 in UNIDADENVIA.
            Assert.Equal("00501|2|502|1|CUELLO UTERINO", Fields("EXAMEN", id, "CONSECUTIVO", "TIPOEXAMENID", "PROFADICID", "UNIDADENVIA", "SITMUESTRA"));
            Assert.Equal("00501", Setting("GCONSECEXPAT"));

            browser.Post(new Dictionary<string, string> { { "sitmuestra", "ENDOCERVIX" } }, "BtnActualizar");
            Assert.Equal("ENDOCERVIX", Fields("EXAMEN", id, "SITMUESTRA"));

            Assert.Equal("SelveTo.ZValidacion.ReportePatologia", Print(browser));
            Assert.Contains("ENDOCERVIX", browser.Html);
        }

        [Fact]
        public void UltrasoundIsSavedWithItsNodesTypeUpdatedAndPrinted()
        {
            Patient(503, "LAURA", "ECOGRAFIA", "F", 28);
            Browser browser = Open(503, "ECO_06");
            // ECO_06 is expected to open the transvaginal 11-14 obstetric form; the title is
            // checked before anything is posted.
            Assert.Equal("EXAMEN DE ECOGRAFIA OBSTETRICA TRANSVAGINAL 11-14", browser.Text("Titulo"));

            browser.Post(new Dictionary<string, string> { { "observaciones", "GESTACION DE 12 SEMANAS" }, { "recomendaciones", "CONTROL PRENATAL" } }, "BtnGuardar");
            Assert.Contains(browser.Alerts(), alert => alert.StartsWith("Registro Insertado con Exito"));
            int id = ExamId(browser);
            // For this node the saved exam must carry TIPOEXAMENID 8 and today's date in FECHA.
            Assert.Equal("8", Fields("EXAMEN", id, "TIPOEXAMENID"));
            Assert.Equal(DateTime.Today, Db.Scalar("SELECT FECHA FROM EXAMEN WHERE EXAMENID = @p0", id));

            // recomendaciones2 is a separate column from recomendaciones, updated on its own here.
            browser.Post(new Dictionary<string, string> { { "recomendaciones2", "ECOGRAFIA EN 4 SEMANAS" } }, "BtnActualizar");
            Assert.Equal("ECOGRAFIA EN 4 SEMANAS", Fields("EXAMEN", id, "RECOMENDACIONES2"));

            Assert.Equal("SelveTo.ZValidacion.ReporteEcografia", Print(browser));
            Assert.Contains("GESTACION DE 12 SEMANAS", browser.Html);
        }

        [Fact]
        public void CytologyGoesFromSampleToResultsToFinished()
        {
            Patient(504, "ELENA", "CITOLOGIA", "F", 35);
            // Reuses USUID 501 for a second user, CITOLOGA, whose extra right PS5 lets the
            // cytology move between stages.
            Db.User(501, "CITOLOGA", "CITO", null, "PS1", "PS6", "PS5");
            Clinic.UserProfessional("CITOLOGA", 501);
            Clinic.Setting("GCONSECEXCIT26", "00040-26");   // ANOFIS 2026 (db/admin.sql)
            Browser browser = Open(504, "CIT_01", "CITOLOGA", "CITO");
            // The number before the dash goes up and the suffix stays: 00040-26 becomes 00041-26.
            Assert.Equal("00041-26", browser.Element("consecutivo").GetAttributeValue("value", ""));

            browser.Post(new Dictionary<string, string>
            {
                { "medicoordeno", "DR PEREZ" }, { "entidadordeno", "SALUD TOTAL" }, { "cantgestacion", "2" }, { "cmbembarazada", "2" },
                { "Chkhisterectomia", "on" }, { "fechisterectomia", "01/02/2020" }
            }, "BtnGuardar");
            int id = ExamId(browser);
            // A freshly saved cytology has ESTADO 1. Pregnancy and hysterectomy answers are stored
            // as posted, with the checked box as S.
            Assert.Equal("00041-26|1|2|2|S", Fields("EXAMENCITO", id, "CONSECUTIVO", "ESTADO", "CANTGESTACION", "EMBARAZADA", "HISTERECTOMIA"));
            Assert.Equal("00041-26", Setting("GCONSECEXCIT26"));
            // At stage 1 the results fields, such as sample quality, are not on the form.
            Assert.Null(browser.Element("cmbcalidadmuestra"));

            // BtnCambio moves the exam to ESTADO 2. Finishing is then refused until a citologo is
            // assigned.
            browser.Post(null, "BtnCambio");
            Assert.Equal("2", Fields("EXAMENCITO", id, "ESTADO"));
            browser.Post(null, "BtnFinalizar");
            Assert.Contains("Debe Asignar un Citologo.", browser.Alerts());

            browser.Post(new Dictionary<string, string>
            {
                { "cmbcalidadmuestra", "SA" }, { "cmbcategorizaciongen", "AE" }, { "chkhongos", "on" }, { "cmbanorescamosas", "AS" },
                { "cmbanorglandulares", "NA" }, { "observaciones", "CONTROL ANUAL" }, { "citologo", "502" }, { "fecsalida", DateTime.Today.ToString("dd/MM/yyyy") }
            }, "BtnActualizar");
            // The citologo posted as 502 is stored in PROFADICID, and the checked hongos box as S.
            Assert.Equal("SA|AE|S|AS|502", Fields("EXAMENCITO", id, "CALIDADMUESTRA", "CATEGORIZACIONGEN", "HONGOS", "ANORESCAMOSAS", "PROFADICID"));

            // Gives patient 504 a USUARES4505 row; finishing is expected to write CITOCER and
            // CALMUESTRACC into it.
            Db.Exec("UPDATE OR INSERT INTO USUARES4505 (USUARESID, USUAID) VALUES (504, 504) MATCHING (USUARESID)");
            browser.Post(null, "BtnFinalizar");
            Assert.Equal("3", Fields("EXAMENCITO", id, "ESTADO"));
            Assert.Equal("2|2", Convert.ToString(Db.Scalar("SELECT CITOCER || '|' || CALMUESTRACC FROM USUARES4505 WHERE USUARESID = 504")));
            // Once ESTADO is 3 the form no longer offers BtnActualizar, so results can no longer
            // be changed.
            Assert.Null(browser.Element("BtnActualizar"));

            Assert.Equal("SelveTo.ZValidacion.ReporteCitologia", Print(browser));
            Assert.Contains("CONTROL ANUAL", browser.Html);
            // The report's calidad2 span is expected to carry a blue background for the quality
            // that was stored.
            Assert.Contains("background-color:#0000ff", browser.Document.DocumentNode.SelectSingleNode("//span[@data-name='calidad2']").GetAttributeValue("style", ""));
            Assert.Equal("S", Fields("EXAMENCITO", id, "IMPRESO"));
        }

        [Fact]
        public void CytologyStagesNeedPS5()
        {
            Patient(505, "CLARA", "ETAPAS", "F", 45);
            Db.User(501, "CITOLOGA", "CITO", null, "PS1", "PS6", "PS5");
            // 5050 plus estado gives exam 5051 at stage 1 and exam 5052 at stage 2, with the id
            // also used as CONSECUTIVO. Plain INSERT works on reruns because Patient deleted this
            // patient's cytologies.
            foreach (int estado in new[] { 1, 2 })
                Db.Exec("INSERT INTO EXAMENCITO (EXAMENCITOID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, ESTADO) VALUES (@p0, @p0, 505, CURRENT_DATE, '08:00', 501, @p1)", 5050 + estado, estado);
            string url = "Historia/WFExamenCitologia.aspx?master=2&&getid=505&&contaid=&&examenid=";

            // EXAMINADOR has PS1 and PS6 but not PS5, so neither stage may show its stage buttons.
            Browser without = Portal.SignIn(User, Password);
            Assert.Null(without.Get(url + "5051").Element("BtnCambio"));
            Assert.Null(without.Get(url + "5052").Element("BtnActualizar"));
            // This checks the page still loaded from the 5052 request, which is the stage-2 exam.
            Assert.Null(without.Element("BtnFinalizar"));

            Browser with = Portal.SignIn("CITOLOGA", "CITO");
            // CITOLOGA has PS5, so BtnCambio shows at stage 1 and both BtnActualizar and
            // BtnFinalizar show at stage 2.
            Assert.NotNull(with.Get(url + "5051").Element("BtnCambio"));
            Assert.NotNull(with.Get(url + "5052").Element("BtnActualizar"));
            Assert.NotNull(with.Element("BtnFinalizar"));
        }

        [Fact]
        public void ColposcopyStoresItsCodedFindingsAndPrints()
        {
            Patient(507, "ROSA", "COLPOSCOPIA", "F", 33);
            Clinic.Setting("GCONSECEXCOLP", "00700");
            Browser browser = Open(507, "COL_01");
            // Same rule as pathology: the stored 00700 is proposed as 00701.
            Assert.Equal("00701", browser.Element("consecutivo").GetAttributeValue("value", ""));

            browser.Post(new Dictionary<string, string>
            {
                { "g", "2" }, { "cmbcolposcopia", "1" }, { "cmbvisunion", "2" }, { "cmbtipzontrans", "3" }, { "cmbtestschiller", "1" },
                { "cmbimpresion", "5" }, { "impotro", "METAPLASIA" }, { "chkleucoplasia", "on" }, { "observaciones", "BIOPSIA TOMADA" }
            }, "BtnGuardar");
            int id = ExamId(browser);
            // Coded combo values are stored as posted. The posted chkleucoplasia is stored as S,
            // while the unposted erosion box is stored as N.
            Assert.Equal("00701|2|1|2|3|1|5|METAPLASIA|S|N", Fields("EXAMENCOLP", id, "CONSECUTIVO", "G", "COLPO", "VISUNION", "TIPZONTRANS", "TESTSCHILLER",
                "IMPRESION", "IMPOTRO", "LEUCOPLASIA", "EROSION"));
            // After the save the form renders the checkbox as checked again, from the stored S.
            Assert.NotNull(browser.Element("chkleucoplasia").Attributes["checked"]);

            browser.Post(new Dictionary<string, string> { { "observaciones", "BIOPSIA ENVIADA" } }, "BtnActualizar");
            Assert.Equal("BIOPSIA ENVIADA", Fields("EXAMENCOLP", id, "OBSERVACIONES"));

            Assert.Equal("SelveTo.ZValidacion.ReporteColposcopia", Print(browser));
            Assert.Contains("BIOPSIA ENVIADA", browser.Html);
        }

        [Fact]
        public void ExamFormsNeedPS6()
        {
            Db.User(502, "RECEPCIONISTA", "RECE", null, "PS1");
            Browser browser = Portal.SignIn("RECEPCIONISTA", "RECE");
            // A user with only PS1 is sent back to /Pacientes.aspx from each of the five forms.
            // This holds even when opening a new exam with examenid=N.
            foreach (string page in new[] { "WFExamenVacunacion.aspx?vtipoex=1&&", "WFExamenPatologia.aspx?vtipoex=2&&", "WFExamenEcografia.aspx?vtipoex=3&&",
                "WFExamenCitologia.aspx?", "WFExamenColposcopia.aspx?" })
                Assert.Equal("/Pacientes.aspx", browser.Get("Historia/" + page + "examenid=N&&master=2&&getid=501&&contaid=").Path);
        }

        [Fact]
        public void ExamCanBeChangedOnlyOnItsDayUntilPrinted()
        {
            Patient(506, "ANA", "EDICION", "F", 50);
            // The three exams differ only in day and printed flag: today and not printed, today
            // and printed, and yesterday and not printed.
            var exams = new[] { new { Id = 5061, Days = 0, Impreso = "N" }, new { Id = 5062, Days = 0, Impreso = "S" }, new { Id = 5063, Days = -1, Impreso = "N" } };
            // Plain INSERT works on reruns because Patient removed this patient's earlier exams.
            foreach (var exam in exams)
                Db.Exec("INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID, IMPRESO) VALUES (@p0, @p0, 506, @p1, '08:00', 501, 2, @p2)",
                    exam.Id, DateTime.Today.AddDays(exam.Days), exam.Impreso);
            Browser browser = Portal.SignIn(User, Password);

            foreach (var exam in exams)
            {
                browser.Get("Historia/WFExamenPatologia.aspx?vtipoex=2&&examenid=" + exam.Id + "&&master=2&&getid=506&&contaid=");
                // Only exam 5061, from today and not yet printed, may be updated. All three can
                // still be printed.
                Assert.Equal(exam.Id == 5061, browser.Element("BtnActualizar") != null);
                Assert.NotNull(browser.Element("BtnImprimir"));
            }
        }

        [Fact]
        public void ExamAttachmentOpensFromTheExamsHistoryAndIsUploadedListedAndDeleted()
        {
            Patient(508, "PAULA", "ADJUNTOS", "F", 29);
            // Type 7 here must match the type the attachment is linked under in EXAMENIMAGEN.
            Db.Exec("INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID) VALUES (5081, 'ECO-5081', 508, CURRENT_DATE, '08:00', 501, 7)");
            Browser browser = Portal.SignIn(User, Password).Get("Historia/HistoExamenes.aspx?master=2&&getid=508&&type=");
            // The history row keyed 5081A carries an Adjuntos link.
            var link = browser.Document.DocumentNode.SelectSingleNode("//tr[@data-key='5081A']//a[text()='Adjuntos']");
            // The href comes from HTML, so entities such as &amp; are decoded before it is
            // resolved against the current address.
            browser.Get(new Uri(browser.Url, System.Net.WebUtility.HtmlDecode(link.GetAttributeValue("href", ""))).AbsoluteUri);
            Assert.Equal("/WFImagenesExamenes.aspx", browser.Path);
            // The page header shows the exam's CONSECUTIVO, ECO-5081, not its id.
            Assert.Equal("ECO-5081", browser.Text("histoclica"));

            byte[] file = { 1, 2, 3, 4 };
            Upload(browser, new Dictionary<string, string> { { "fecha", DateTime.Today.ToString("dd/MM/yyyy") }, { "nombre", "CORTE" }, { "observacion", "SAGITAL" } }, "corte.jpg", file);
            // Exam attachments are stored as UID, patient id, EID, exam id, then the file name,
            // under Images/Imagenes_Adjuntas. Patient 508, exam 5081 and corte.jpg give
            // UID508EID5081corte.jpg.
            const string ruta = "Images/Imagenes_Adjuntas/UID508EID5081corte.jpg";
            Assert.Equal(ruta, Db.Scalar("SELECT I.RUTA FROM IMAGEN I INNER JOIN EXAMENIMAGEN EI ON (EI.IMAGENID = I.IMAGENID) WHERE EI.EXAMENID = 5081 AND EI.TIPOEXAMEN = 7"));
            Assert.Equal(ruta, browser.Element("Imagenes").SelectSingleNode(".//a[@target='_blank']").GetAttributeValue("href", ""));
            // The uploaded bytes must come back unchanged from the stored path.
            Assert.Equal(file, Download(browser, ruta));

            // Deleting the first listed attachment is expected to remove the link row, the IMAGEN
            // row and the served file.
            browser.Click(browser.Element("Imagenes").SelectSingleNode(".//a[@data-command='delete:0']"));
            Assert.Empty(browser.Keys("Imagenes"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM EXAMENIMAGEN WHERE EXAMENID = 5081")));
            Assert.Null(Db.Scalar("SELECT IMAGENID FROM IMAGEN WHERE RUTA = @p0", ruta));
            Assert.NotEqual(file, Download(browser, ruta));
        }

        [Fact]
        public void AttachmentLargerThanPSTAMANOARCHIVOSSIsNotSaved()
        {
            Patient(509, "TERESA", "LIMITE", "F", 60);
            Db.Exec("INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID) VALUES (5091, '5091', 509, CURRENT_DATE, '08:00', 501, 2)");
            // With PSTAMANOARCHIVOSS set to 1, a file of 1024 * 1024 + 1 = 1,048,577 bytes must be
            // refused, while a file of 1,024 bytes must be kept.
            Clinic.Setting("PSTAMANOARCHIVOSS", "1");
            try
            {
                // Opens the attachment page directly for exam 5091 of type 2, without going
                // through the history list.
                Browser browser = Portal.SignIn(User, Password).Get("WFImagenesExamenes.aspx?master=2&campo=A&Id=5091&getid=509&type=2");
                var values = new Dictionary<string, string> { { "fecha", DateTime.Today.ToString("dd/MM/yyyy") }, { "nombre", "LAMINA" }, { "observacion", "HE" } };
                byte[] large = new byte[1024 * 1024 + 1], small = new byte[1024];
                Upload(browser, values, "grande.pdf", large);
                Upload(browser, values, "pequena.pdf", small);

                // For the refused file only the length is compared, since the download must not
                // return its 1,048,577 bytes.
                Assert.NotEqual(large.Length, Download(browser, "Images/Imagenes_Adjuntas/UID509EID5091grande.pdf").Length);
                Assert.Equal(small, Download(browser, "Images/Imagenes_Adjuntas/UID509EID5091pequena.pdf"));
            }
            finally
            {
                // Clears the limit even when an assertion fails, so other upload tests are not
                // refused.
                Clinic.Setting("PSTAMANOARCHIVOSS", null);
            }
        }

        [Fact]
        public void HistoryAttachmentIsUploadedListedAndDeleted()
        {
            Patient(510, "MARTA", "HISTORIA", "F", 41);
            Clinic.History(5101, 510, 121, 501);
            // Removes links left by earlier runs, so the single-value query below finds only this
            // upload.
            Db.Exec("DELETE FROM HCIMAGEN WHERE HISTORIAID = 5101");
            Browser browser = Portal.SignIn(User, Password).Get("WFImagenes.aspx?master=2&campo=A&Id=5101&getid=510");
            Assert.Equal("5101", browser.Text("histoclica"));

            Upload(browser, new Dictionary<string, string> { { "fecha", DateTime.Today.ToString("dd/MM/yyyy") }, { "nombre", "RX TORAX" }, { "observacion", "PA" } }, "rx.png", new byte[] { 9, 8, 7 });
            object imagen = Db.Scalar("SELECT IMAGENID FROM HCIMAGEN WHERE HISTORIAID = 5101");
            // History attachments are named by the history id plus the file name, with no UID or
            // EID prefix: 5101rx.png.
            Assert.Equal("Images/Imagenes_Adjuntas/5101rx.png", Db.Scalar("SELECT RUTA FROM IMAGEN WHERE IMAGENID = @p0", imagen));
            // The attachment grid is keyed by IMAGENID.
            Assert.Equal(new List<string> { imagen.ToString() }, browser.Keys("Imagenes"));

            browser.Click(browser.Element("Imagenes").SelectSingleNode(".//a[@data-command='delete:0']"));
            Assert.Empty(browser.Keys("Imagenes"));
            Assert.Null(Db.Scalar("SELECT IMAGENID FROM HCIMAGEN WHERE HISTORIAID = 5101"));
            Assert.Null(Db.Scalar("SELECT IMAGENID FROM IMAGEN WHERE IMAGENID = @p0", imagen));
        }

        [Fact]
        public void AttachmentsNodeOfCardiologyOpensThePageWithoutAHistory()
        {
            Patient(511, "LUZ", "CARDIO", "F", 55);
            Browser browser = Portal.SignIn(User, Password).Get("UsuaHosp.aspx");
            Portal.Pick(browser, "5550511", "511");
            // Node V38 opened from UsuaHosp leads to WFImagenes with no history chosen, so the
            // upload must be refused with an alert.
            browser.Click(browser.Node("V38"));
            Assert.Equal("/WFImagenes.aspx", browser.Path);

            Upload(browser, new Dictionary<string, string> { { "fecha", DateTime.Today.ToString("dd/MM/yyyy") }, { "nombre", "ECG" }, { "observacion", "-" } }, "ecg.pdf", new byte[] { 1 });
            Assert.Contains("No se puede Grabar imagen, es necesario seleccionar un Procedimiento en Editar Historia.", browser.Alerts());
        }

        [Fact]
        public void SignaturePageShowsTheHistoryAndGivesBackItsTexts()
        {
            Patient(512, "NORA", "FIRMA", "F", 38);
            Clinic.History(5121, 512, 121, 501);
            Browser browser = Portal.SignIn(User, Password).Get("WFFirmaDigital.aspx?master=2&campo=A&Id=5121&getid=512");
            Assert.Equal("5121", browser.Text("histoclica"));

            // observacionh is posted as already-escaped text. Both it and the JSON strokes must
            // come back exactly as posted.
            browser.Post(new Dictionary<string, string> { { "observacionj", "{\"trazos\":[[1,2]]}" }, { "observacionh", "&lt;p&gt;Firmado&lt;/p&gt;" } }, "BtnGuardar");
            Assert.Equal("{\"trazos\":[[1,2]]}", browser.Text("observacionj"));
            Assert.Equal("&lt;p&gt;Firmado&lt;/p&gt;", browser.Text("observacionh"));
        }

        /// <summary>A VARIOS setting.</summary>
        private static string Setting(string name)
        {
            // A missing variable gives an empty string, because Db.Scalar returns null and
            // Convert.ToString maps null to empty.
            return Convert.ToString(Db.Scalar("SELECT CONTENIDO FROM VARIOS WHERE VARIAB = @p0", name));
        }
    }
}
