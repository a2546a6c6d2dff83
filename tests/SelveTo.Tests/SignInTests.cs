/*
 * Tests sign-in and access rules: right and wrong passwords, password and permission rules for
 * users made with Db.User, a kept-session cookie, the two-step branch choice, redirects from
 * guarded pages, and the right that shows the configuration menu. Each test drives its own Browser
 * and checks the landing path, label texts or page HTML.
 */
using System.Collections.Generic;
using Xunit;

namespace SelveTo.Tests
{
    public class SignInTests
    {
        [Fact]
        public void RightPasswordLandsOnStartPageInRootFrame()
        {
            Browser browser = Portal.SignIn("admin", "admin");

            Assert.Equal("/Default.aspx", browser.Path);
            Assert.Equal("ADMIN", browser.Text("ASPxLabelUser"));
            Assert.Equal("SELVETO IPS", browser.Text("LblEmpresaAct"));
            Assert.Equal("PRINCIPAL", browser.Text("ASPxLabelSucursal"));
            // The counters must parse as integers and only need to be at least 1.
            Assert.True(int.Parse(browser.Text("ASPxLabelVisitors")) >= 1);
            Assert.True(int.Parse(browser.Text("ASPxLabelUsuarios")) >= 1);
            Assert.NotNull(browser.Element("ASPxMenu1"));
        }

        [Fact]
        public void WrongPasswordStaysOnLoginWithError()
        {
            Browser browser = Portal.SignIn("ADMIN", "WRONG");

            Assert.Equal("/Login.aspx", browser.Path);
            Assert.Contains("Usuario no valido o sin Permiso!", browser.Html);
        }

        [Fact]
        public void PasswordRuleNeedsPortalRightAndAddsSalt()
        {
            // With no portal right, even the correct password stays on Login.
            Db.User(20, "SINPS1", "CLAVE1", null);
            Assert.Equal("/Login.aspx", Portal.SignIn("SINPS1", "CLAVE1").Path);

            Db.User(21, "SALADO", "CLAVE2", null, "PS1");
            Db.Exec("UPDATE OR INSERT INTO VARIOS (VARIAB, CONTENIDO) VALUES ('NV21', '7') MATCHING (VARIAB)");
            Assert.Equal("/Login.aspx", Portal.SignIn("SALADO", "CLAVE2").Path);
            // The stored CLAVE alone fails. After adding user id 21 + NV21 value 7 + 6 (X becomes
            // X+34), the same password succeeds.
            Db.Exec("UPDATE USUARIOS SET CLAVE = CAST(CAST(CLAVE AS INTEGER) + 21 + 7 + 6 AS VARCHAR(20)) WHERE USUID = 21");
            Assert.Equal("/Default.aspx", Portal.SignIn("salado", "clave2").Path);
        }

        [Fact]
        public void KeptSessionSignsInAgainWithoutThePasswordInACookie()
        {
            var browser = new Browser();
            browser.Get("Login.aspx").Post(new Dictionary<string, string>
            {
                { "GLEmpresas", "1" }, { "tbUserName", "ADMIN" }, { "tbPassword", "ADMIN" }, { "ChkNoCerrarSession", "on" }
            }, "btnNative");
            System.Net.CookieCollection cookies = browser.Cookies.GetCookies(Browser.Root);
            // Keeping the session stores a Clave cookie whose value must not hold the password in
            // plain text.
            Assert.DoesNotContain("ADMIN", cookies["Clave"].Value);

            // Expiring the session id drops the server session, yet Default.aspx still shows
            // ADMIN, signed in again from the kept cookies.
            cookies["ASP.NET_SessionId"].Expired = true;
            Assert.Equal("ADMIN", browser.Get("Default.aspx").Text("ASPxLabelUser"));

            browser.Cookies.GetCookies(Browser.Root)["ASP.NET_SessionId"].Expired = true;
            // With the session lost a second time, Login.aspx redirects straight to Default.aspx
            // instead of showing the form.
            Assert.Equal("/Default.aspx", browser.Get("Login.aspx").Path);
        }

        [Fact]
        public void TwoStepSignInSetsTheChosenBranch()
        {
            Db.Exec("UPDATE OR INSERT INTO SUCURSAL (SUCID, CODSUC, NOMSUC) VALUES (2, '02', 'SEDE NORTE') MATCHING (SUCID)");
            var browser = new Browser();
            browser.Get("Account/Login.aspx").Post(new Dictionary<string, string>
            {
                { "GLEmpresas", "1" }, { "tbUserName", "ADMIN" }, { "tbPassword", "ADMIN" }
            }, "btnNative");
            // The first step only reaches the branch list, which must offer the branch seeded
            // above.
            Assert.Contains("SEDE NORTE", browser.Text("GLSucursales"));

            // The second step posts branch id 2, which then appears in the header label.
            browser.Post(new Dictionary<string, string> { { "GLSucursales", "2" } }, "btnContinuar");

            Assert.Equal("/Default.aspx", browser.Path);
            Assert.Equal("SEDE NORTE", browser.Text("ASPxLabelSucursal"));
        }

        [Fact]
        public void GuardedPageSendsVisitorWithoutSessionToLogin()
        {
            // A new Browser carries no cookies, so each page must redirect to Login.
            foreach (string page in new[] { "Default.aspx", "Pacientes.aspx", "Historia/HistoExamenes.aspx?master=2&&getid=1&&type=",
                "Historia/WFConsultaGeneral.aspx?vtipohc=121&&histoid=N&&master=2&&getid=1&&contaid=" })
                Assert.Equal("/Login.aspx", new Browser().Get(page).Path);
        }

        [Fact]
        public void ConfigurationMenuNeedsPS9OwnOrByRole()
        {
            Db.User(30, "MEDICO", "MEDICO", null, "PS1");
            Assert.DoesNotContain("data-name=\"MenuConfig\"", Portal.SignIn("MEDICO", "MEDICO").Html);

            Db.User(31, "JEFE", "JEFE", null, "PS1", "PS9");
            Assert.Contains("data-name=\"MenuConfig\"", Portal.SignIn("JEFE", "JEFE").Html);

            Db.User(32, "ROLCONFIG", "ROL", null, "PS9");
            // User 33 has no PS9 of its own; it gets the menu only through ROLCONFIG, user 32,
            // which holds PS9.
            Db.User(33, "AUXILIAR", "AUX", "ROLCONFIG", "PS1");
            Assert.Contains("data-name=\"MenuConfig\"", Portal.SignIn("AUXILIAR", "AUX").Html);
        }
    }
}
