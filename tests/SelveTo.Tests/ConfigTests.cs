/*
 * End-to-end tests of the configuration pages. Each test signs in through Portal, loads a page,
 * posts form fields with a named button, and then checks the stored rows through Db and the page
 * the browser shows afterwards. The settings test deletes the settings it touched in a finally
 * block, so tests that print never see them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace SelveTo.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// The check box ChkNoImpFirma is posted as "on" and stored as "S". ChkNoImpTitulo is left
        /// out of the post, as an unticked box is, and is stored as "N".
        /// </summary>
        [Fact]
        public void SettingsSaveTheReportDesignAndTheCheckBoxes()
        {
            try
            {
                Browser browser = Portal.SignIn().Get("Configuracion/Configurar.aspx");
                browser.Post(new Dictionary<string, string> { { "tiporeporte", "3" }, { "ChkNoImpFirma", "on" } }, "btnGrabar");

                Assert.Equal("3", Setting("PSTIPOREPORTE"));
                Assert.Equal("S", Setting("PSNOIMPFIRMAPROF"));
                Assert.Equal("N", Setting("PSNOIMPTITULO"));
                // After saving, the page shows the stored report design as the selected option.
                Assert.Equal("3", browser.Element("tiporeporte").SelectSingleNode(".//option[@selected]").GetAttributeValue("value", ""));
            }
            finally
            {
                // The other tests print with the settings unset, as a new company has them.
                Db.Exec("DELETE FROM VARIOS WHERE VARIAB STARTING WITH 'PS' OR VARIAB IN ('EVOLALLRIP', 'TEMA1')");
            }
        }

        [Fact]
        public void LogShowsTheChangesOfThePatientsHistoriesOfThatDay()
        {
            // History 3001 is dated today by Clinic.History, so it matches the date the search
            // posts.
            Clinic.Professional(1, "ANA");
            Clinic.Patient(301, "LOG", "PACIENTE", "5553001", "F", 30);
            Clinic.History(3001, 301, 1, 1);
            // The change log of a history lives in HCSELF, keyed by the history id.
            Db.Exec("UPDATE OR INSERT INTO HCSELF (HISTORIAID, LOGHC) VALUES (3001, @p0) MATCHING (HISTORIAID)", "<p>Cambio de prueba</p>");
            Browser browser = Portal.SignIn().Get("Configuracion/WFLog.aspx");

            // The date is sent in the es-CO short date format, day/month/year, as the page's date
            // field expects.
            browser.Post(new Dictionary<string, string> {
                { "GLUsuarios", "301" }, { "DEFecha", DateTime.Today.ToString("d", CultureInfo.GetCultureInfo("es-CO")) } }, "btnBuscar");
            Assert.Contains("Cambio de prueba", browser.Html);

            // Printing leaves the log page for the report page of histories by dates.
            browser.Post(null, "btnImprimir");
            Assert.EndsWith("Historia/Reporte/ReporteHCFechas.aspx", browser.Path);
        }

        [Fact]
        public void TemplateIsCreatedReplacedChosenAndDeleted()
        {
            // Any template left from an earlier run is deleted first, so the first save has to
            // create a new row.
            Db.Exec("DELETE FROM PLANTILLASPORTAL WHERE NOMPLANTILLA = 'PRUEBA CONFIG'");
            Browser browser = Portal.SignIn().Get("Configuracion/WFPlantillas2.aspx");
            browser.Post(new Dictionary<string, string> {
                { "Nombre", "PRUEBA CONFIG" }, { "Grupo", "G1" }, { "FormPlantilla", "<p>Motivo: ____</p>" }, { "ChTriage", "on" } }, "BtnGuardar");
            // The saved template must carry module 'PS'. Its id is reused by the following steps.
            object id = Db.Scalar("SELECT PLANILLAID FROM PLANTILLASPORTAL WHERE NOMPLANTILLA = 'PRUEBA CONFIG' AND TIPOMODULO = 'PS'");
            Assert.NotNull(id);
            Assert.Equal("S", Db.Scalar("SELECT TRIAGE FROM PLANTILLASPORTAL WHERE PLANILLAID = @p0", id));

            // Saving again under the same name, without the triage box, replaces the row with the
            // same id. The test checks this through the alert and the new group.
            browser.Post(new Dictionary<string, string> { { "Nombre", "PRUEBA CONFIG" }, { "Grupo", "G2" }, { "FormPlantilla", "<p>Motivo: ____</p>" } }, "BtnGuardar");
            Assert.Contains("Plantilla ya existe se reemplazara.", browser.Alerts());
            Assert.Equal("G2", Db.Scalar("SELECT GRUPOPLANTILLA FROM PLANTILLASPORTAL WHERE PLANILLAID = @p0", id));

            // A fresh page load posts the template id with the list's name as event target, as the
            // list's auto-postback does. The stored group and layout then show in the form.
            browser = Portal.SignIn().Get("Configuracion/WFPlantillas2.aspx");
            browser.Post(new Dictionary<string, string> { { "IdPlantilla", id.ToString() } }, null, browser.Element("IdPlantilla").GetAttributeValue("name", ""));
            Assert.Equal("G2", browser.Element("Grupo").GetAttributeValue("value", ""));
            Assert.Contains("Motivo", browser.Text("FormPlantilla"));

            // Deleting removes the row by id, so the scalar query finds nothing.
            browser.Post(null, "BtnEliminar");
            Assert.Null(Db.Scalar("SELECT PLANILLAID FROM PLANTILLASPORTAL WHERE PLANILLAID = @p0", id));
        }

        private static string Setting(string name)
        {
            // Reads CONTENIDO of one VARIOS row by name.
            return (string)Db.Scalar("SELECT CONTENIDO FROM VARIOS WHERE VARIAB = @p0", name);
        }
    }
}
