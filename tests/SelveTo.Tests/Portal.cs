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
    }
}
