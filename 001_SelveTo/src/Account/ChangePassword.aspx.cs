/*
 * Changes the signed-in member's password through ASP.NET Membership. The current password is
 * checked first, then the new one is set, and on success the user is sent to the site root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace SelveTo.Account
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void btnChangePassword_Click(object sender, EventArgs e)
        {
            MembershipUser user = Membership.GetUser(User.Identity.Name);
            // A wrong current password is rejected before any change, with the error shown on that
            // field.
            if (!Membership.ValidateUser(user.UserName, tbCurrentPassword.Text))
            {
                tbCurrentPassword.ErrorText = "Old Password is not valid";
                tbCurrentPassword.IsValid = false;
                return;
            }
            // When the provider returns false, the password is left unchanged and the new-password
            // field is marked invalid.
            bool changed;
            try
            {
                changed = user.ChangePassword(tbCurrentPassword.Text, tbPassword.Text);
            }
            catch (ArgumentException)
            {
                changed = false;
            }
            if (!changed)
            {
                tbPassword.ErrorText = "Password is not valid";
                tbPassword.IsValid = false;
                return;
            }
            Response.Redirect("~/");
        }
    }
}
