using System.Collections.Generic;

namespace SelveTo.Tests
{
    /// <summary>Steps a user takes in the portal.</summary>
    public static class Portal
    {
        /// <summary>Signs in through Login.aspx to the one company.</summary>
        public static Browser SignIn(string user = "ADMIN", string password = "ADMIN")
        {
            var browser = new Browser();
            browser.Get("Login.aspx").Post(new Dictionary<string, string>
            {
                { "GLEmpresas", "1" }, { "tbUserName", user }, { "tbPassword", password }
            }, "btnNative");
            return browser;
        }

        /// <summary>Picks a patient in a patient list (Pacientes, UsuaHosp): searches the document
        /// and clicks the patient's row.</summary>
        public static Browser Pick(Browser browser, string document, string patient)
        {
            browser.Post(new Dictionary<string, string> { { "Buscar", document } }, "BtBuscar");
            return browser.Click(browser.Row(patient));
        }
    }
}
