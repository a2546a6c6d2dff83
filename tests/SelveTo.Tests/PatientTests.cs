/*
 * Exercises patient search and selection, the appointment list, and the refusals the health and
 * cardiology menus apply. It also covers exam and history annulment, the attachment marks in the
 * history list, and the patient photo. Most tests use the default Portal.SignIn account, which the
 * health-menu alert names as ADMIN. Tests that need other rights create their own users with
 * Db.User. The constructor runs before every test to ensure professionals 1 and 2 and link ADMIN
 * to professional 1. Tests that change that link or the PSPERMHISTXPACIEN setting restore them in
 * finally blocks, so later tests see the usual state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace SelveTo.Tests
{
    public class PatientTests
    {
        public PatientTests()
        {
            Clinic.Professional(1, "ANA");
            Clinic.Professional(2, "LUIS");
            Clinic.UserProfessional("ADMIN", 1);
        }

        [Fact]
        public void SearchFindsPatientByNameAndByDocument()
        {
            Clinic.Patient(101, "LUCIA", "TORRES", "5550001", "F", 30);
            Clinic.Patient(102, "CARLOS", "RUIZ", "5550002", "M", 40);
            Browser browser = Portal.SignIn().Get("Pacientes.aspx");

            // The search is expected to match the lowercase text torres against the surname
            // TORRES. The second search matches by document.
            browser.Post(new Dictionary<string, string> { { "Buscar", "torres" } }, "BtBuscar");
            Assert.Contains("101", browser.Keys("GVUsuaHosp"));
            Assert.DoesNotContain("102", browser.Keys("GVUsuaHosp"));

            browser.Post(new Dictionary<string, string> { { "Buscar", "5550002" } }, "BtBuscar");
            Assert.Contains("102", browser.Keys("GVUsuaHosp"));
            Assert.DoesNotContain("101", browser.Keys("GVUsuaHosp"));
        }

        [Fact]
        public void SelectedPatientBecomesCurrentInTheMasters()
        {
            Clinic.Patient(103, "ELENA", "CASTRO", "5550003", "F", 52);
            Browser browser = Portal.SignIn().Get("Pacientes.aspx");
            Portal.Pick(browser, "5550003", "103");
            // Picking a patient records IdPaciente=103 in Hidden1, which the later pages read as
            // the current patient.
            Assert.Contains("IdPaciente=103", browser.Element("Hidden1").GetAttributeValue("value", ""));

            browser.Post(null, "BtBuscar");
            // Runs of whitespace are collapsed before comparing, since the label can separate name
            // and surname with more than one space.
            Assert.Equal("ELENA CASTRO", System.Text.RegularExpressions.Regex.Replace(browser.Text("LblUsuNombre"), @"\s+", " "));
            Assert.Equal("SALUD TOTAL EPS", browser.Text("LblUsuEntidad"));
            Assert.Equal("52", browser.Text("LblUsuEdad"));
        }

        [Fact]
        public void AppointmentListShowsOnlyTodaysOfTheUsersProfessional()
        {
            Clinic.Patient(111, "HOY", "MIPROFESIONAL", "5550011", "F", 30);
            Clinic.Patient(112, "HOY", "OTROPROFESIONAL", "5550012", "F", 30);
            Clinic.Patient(113, "AYER", "MIPROFESIONAL", "5550013", "F", 30);
            foreach (int patient in new[] { 111, 112, 113 }) Clinic.Contract(patient);
            // Only patient 111 has an appointment today with professional 1, which is ADMIN's.
            // Patient 112 is with professional 2 and patient 113 was booked for yesterday.
            Clinic.Appointment(111, 111, 1, DateTime.Today);
            Clinic.Appointment(112, 112, 2, DateTime.Today);
            Clinic.Appointment(113, 113, 1, DateTime.Today.AddDays(-1));

            // Both appointment pages must apply the same filter of today and the user's
            // professional.
            foreach (string page in new[] { "Historia/AtencionCitas.aspx", "ReporteEpicriTotal/AtencionCitas.aspx" })
            {
                Browser browser = Portal.SignIn().Get(page);
                Assert.Contains("111", browser.Keys("GVAtenCitas"));
                Assert.DoesNotContain("112", browser.Keys("GVAtenCitas"));
                Assert.DoesNotContain("113", browser.Keys("GVAtenCitas"));
            }
        }

        [Fact]
        public void NodeOpensTheFormWithPatientContractAndType()
        {
            Clinic.Patient(121, "NODO", "CITA", "5550021", "F", 30);
            Clinic.Contract(121);
            Clinic.Appointment(121, 121, 1, DateTime.Today);
            Browser browser = Portal.SignIn().Get("Historia/AtencionCitas.aspx");
            // Selecting the appointment row first supplies the contract that the node carries into
            // the form address.
            browser.Click(browser.Row("121"));

            browser.Click(browser.Node("CONSUL_GRAL"));

            // The first redirect must name the new history (histoid=N), the patient (getid) and
            // the contract (contaid).
            Assert.Equal("/Historia/WFConsultaGeneral.aspx?vtipohc=121&&histoid=N&&master=2&&getid=121&&contaid=121",
                browser.Redirects[0].PathAndQuery);
        }

        [Fact]
        public void HealthMenuRefusesWithoutProfessionalAndOutsideSexOrAge()
        {
            Clinic.Patient(131, "HOMBRE", "ADULTO", "5550031", "M", 40);
            Clinic.Patient(132, "NINA", "PEQUENA", "5550032", "F", 8);
            Browser browser = Portal.SignIn().Get("Pacientes.aspx");
            Portal.Pick(browser, "5550031", "131");

            // The ecografia node accepts only female patients, so the 40-year-old man is refused.
            browser.Click(browser.Node("ECO_01"));
            Assert.Contains("Debe Seleccionar Un Paciente Femenino Para la Ecografia.", browser.Alerts());

            Portal.Pick(browser, "5550032", "132");
            // The 8-year-old girl is refused for colposcopy, which needs more than 10 years.
            browser.Click(browser.Node("COL_01"));
            Assert.Contains("Debe Seleccionar Un Paciente Mayor a 10 años.", browser.Alerts());

            // Unlinks ADMIN's professional so that opening a consultation is refused. The finally
            // block relinks it for other tests.
            Clinic.UserProfessional("ADMIN", null);
            try
            {
                browser.Click(browser.Node("CONSUL_GRAL"));
                Assert.Contains("El Usuario ADMIN no tiene relacionado ningun profesional. Por favor comuniquese con el administrador del sistema.", browser.Alerts());
            }
            finally
            {
                Clinic.UserProfessional("ADMIN", 1);
            }
        }

        [Fact]
        public void CardiologyMenuRefusesWithoutContractCitaOrOutsideAgeAndSecondInitialHistory()
        {
            Clinic.Patient(141, "CARDIO", "NINO", "5550041", "M", 10);
            Clinic.Patient(142, "CARDIO", "ADULTO", "5550042", "M", 60);
            Browser browser = Portal.SignIn().Get("UsuaHosp.aspx");
            Portal.Pick(browser, "5550041", "141");

            browser.Click(browser.Node("RIESGO_CAIDAS_DOWNTON"));
            // With the default setting, the cardiology nodes refuse to open without an
            // appointment.
            Assert.Contains("Debe Seleccionar una Cita para Registrar una Historia.", browser.Alerts());

            // With PSPERMHISTXPACIEN set to S, RIESGO_CAIDAS_DOWNTON no longer asks for an
            // appointment and goes on to check age. The informed consent node still requires one.
            Clinic.Setting("PSPERMHISTXPACIEN", "S");
            try
            {
                browser.Click(browser.Node("RIESGO_CAIDAS_DOWNTON"));
                // The 10-year-old is refused by DOWNTON as under 15. The 60-year-old is later
                // refused by MACDEMS as over 14.
                Assert.Contains("Este Usuario es menor de 15 años. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.", browser.Alerts());
                browser.Click(browser.Node("CONSENTIMIENTO_INF"));
                Assert.Contains("Debe Seleccionar una Cita para Registrar un Consentimiento Informado.", browser.Alerts());

                Portal.Pick(browser, "5550042", "142");
                browser.Click(browser.Node("RIESGO_CAIDAS_MACDEMS"));
                Assert.Contains("Este Usuario es mayor de 14 años. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.", browser.Alerts());

                // Seeding history 1421 for patient 142 makes HISTO_INICIAL refuse a second initial
                // cardiology history.
                Clinic.History(1421, 142, 133, 1);
                browser.Click(browser.Node("HISTO_INICIAL"));
                Assert.Contains("Este Usuario ya Tiene un Historia Inicial de Cardiologia. Por favor seleccione otro usuario o comuniquese con el administrador del sistema.", browser.Alerts());

                browser.Click(browser.Node("RIESGO_CAIDAS_DOWNTON"));
                // The 60-year-old passes the DOWNTON age check and is redirected to WFRiesgos for
                // a new history.
                Assert.StartsWith("/Historia/WFRiesgos.aspx?vtipohc=130&&histoid=N&&master=2&&getid=142", browser.Redirects[0].PathAndQuery);
            }
            finally
            {
                Clinic.Setting("PSPERMHISTXPACIEN", null);
            }
        }

        [Fact]
        public void ExamsNeedPS6ToOpenAndPS8ToDelete()
        {
            Clinic.Patient(151, "EXAMEN", "BORRAR", "5550051", "F", 30);
            // UPDATE OR INSERT recreates exam 1511 on later runs after this test's annulment
            // deletes it.
            foreach (int id in new[] { 1511, 1512 })
                Db.Exec("UPDATE OR INSERT INTO EXAMEN (EXAMENID, CONSECUTIVO, USUAHOSID, FECHA, HORA, PROFID, TIPOEXAMENID) VALUES (@p0, @p0, 151, CURRENT_DATE, '10:00', 1, 1) MATCHING (EXAMENID)", id);
            Db.User(40, "BACTERIOLOGA", "BACTE", null, "PS1", "PS6");
            Db.User(41, "JEFELAB", "JEFE", null, "PS1", "PS6", "PS8");
            Db.User(42, "RECEPCION", "RECE", null, "PS1");

            // Without PS6 the exams history is not shown and the user is sent back to Pacientes.
            Assert.Equal("/Pacientes.aspx", Portal.SignIn("RECEPCION", "RECE").Get("Historia/HistoExamenes.aspx?master=2&&getid=151&&type=").Path);

            Browser without = Portal.SignIn("BACTERIOLOGA", "BACTE").Get("Historia/HistoExamenes.aspx?master=2&&getid=151&&type=");
            Assert.Contains("1511A", without.Keys("GVHistoExamenesDetalle"));
            // Annulment keys carry the A suffix of exam rows. BACTERIOLOGA lacks PS8, so the exam
            // must remain.
            without.Post(new Dictionary<string, string> { { "AnularHistoid", "1511A" } }, "ASPxButton2");
            Assert.Contains("El Usuario No Tiene Permiso de Realizar este Proceso.", without.Alerts());
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM EXAMEN WHERE EXAMENID = 1511")));

            Browser with = Portal.SignIn("JEFELAB", "JEFE").Get("Historia/HistoExamenes.aspx?master=2&&getid=151&&type=");
            with.Post(new Dictionary<string, string> { { "AnularHistoid", "1511A" } }, "ASPxButton2");
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM EXAMEN WHERE EXAMENID = 1511")));
            // After the annulment by JEFELAB, who has PS8, only the untouched exam is listed.
            Assert.Equal(new List<string> { "1512A" }, with.Keys("GVHistoExamenesDetalle"));
        }

        [Fact]
        public void AnnulledHistoryIsMarkedWithItsDate()
        {
            Clinic.Patient(161, "ANULA", "HISTORIA", "5550061", "F", 30);
            Clinic.History(1611, 161, 133, 1);
            Browser browser = Portal.SignIn().Get("ReporteEpicriTotal/HistoClinicaDetalle.aspx?master=2&&getid=161");

            browser.Post(new Dictionary<string, string> { { "AnularHistoid", "1611" } }, "ASPxButton2");

            // Annulling a history records today in FECANULADO and does not delete it.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Db.Scalar("SELECT FECANULADO FROM HISTOCLINICA WHERE HISTORIAID = 1611")));
            // The grid row shows the annulment date formatted as dd/MM/yyyy.
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), browser.Element("GVHistoCliDetalle").SelectSingleNode(".//tr[@data-key='1611']").InnerText);
        }

        [Fact]
        public void HistoryListMarksTheHistoriesWithAttachments()
        {
            Clinic.Patient(162, "ADJUNTO", "HISTORIA", "5550062", "F", 30);
            Clinic.History(1621, 162, 1, 1);
            Clinic.History(1622, 162, 1, 1);
            // Clearing first keeps one link per run, so only history 1621 has an attachment.
            Db.Exec("DELETE FROM HCIMAGEN WHERE HISTORIAID = 1621");
            Db.Exec("INSERT INTO HCIMAGEN (HISTORIAID, IMAGENID) VALUES (1621, 1)");
            Browser browser = Portal.SignIn().Get("Historia/HistoClinicaDetalle.aspx?master=2&&getid=162");

            // The 256.png icon must mark the history with an attachment and be absent from the one
            // without.
            Assert.NotNull(browser.Element("GVHistoCliDetalle").SelectSingleNode(".//tr[@data-key='1621']//img[contains(@src, '256.png')]"));
            Assert.Null(browser.Element("GVHistoCliDetalle").SelectSingleNode(".//tr[@data-key='1622']//img[contains(@src, '256.png')]"));
        }

        [Fact]
        public void PhotoUrlReturnsTheStoredImage()
        {
            byte[] jpeg;
            // A 7 by 5 bitmap gives a known size to check after the JPEG round trip.
            using (var bitmap = new Bitmap(7, 5))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            Db.Exec("UPDATE OR INSERT INTO IMAGEN (IMAGENID, ARCHIVO, NOMBRE) VALUES (171, @p0, 'FOTO') MATCHING (IMAGENID)", jpeg);
            // The extra argument 171 points the patient at the IMAGEN row stored just above.
            Clinic.Patient(171, "CON", "FOTO", "5550071", "F", 30, 171);

            string type;
            byte[] photo = Portal.SignIn().Download("UsuaHosp.aspx?Photo=171", out type);

            // The photo is expected to be served with the content type image/jpg, and its decoded
            // size must still be 7 by 5.
            Assert.Equal("image/jpg", type);
            using (var image = Image.FromStream(new MemoryStream(photo)))
                Assert.Equal(new Size(7, 5), image.Size);
        }
    }
}
