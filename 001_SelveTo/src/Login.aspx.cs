/*
 * Serves the sign-in page. It builds the company list from a Firebird connection put together from
 * session settings, and on first load prefills company, user name and the keep-session box from
 * cookies or session. On the login click it checks the company connection, then the credentials,
 * and redirects on success. Page_PreInit marks the session portal as "S" and runs a TNSBD call
 * before any control is built. Page_Load rebinds the company lookup on every request, so its rows
 * exist when postback events are handled.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using ClassLibraryZALTEMEX;

namespace SelveTo
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            HttpContext.Current.Session["Portal"] = "S";
            TNSBD.ZALTEMEX_FijarTema();
           
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The single & evaluates both sides; the session check runs only on a first GET that
            // arrived with no referrer.
            if (!IsPostBack & HttpContext.Current.Request.UrlReferrer == null)
            {
                TNSBD.ZALTEMEX_VerificarSesionLogin();
            }
            

            // Pressing Enter in the form triggers btnNative, and every data column of the company
            // grid filters by substring.
            Form.DefaultButton = btnNative.UniqueID;
            foreach (GridViewColumn column in GLEmpresas.Columns)
            {
                GridViewDataColumn dataColumn = column as GridViewDataColumn;
                if (dataColumn != null)
                {
                    dataColumn.Settings.AutoFilterCondition = AutoFilterCondition.Contains;
                }
            }

            // Missing session settings become empty strings before they are passed on to build the
            // connection string.
            string Servidor = Session["ConfigServidor"] != null ? Session["ConfigServidor"].ToString() : "";
            string BDPortal = Session["ConfigRutaBD"] != null ? Session["ConfigRutaBD"].ToString() : "";
            string Password = HttpContext.Current.Session["PassFirebird"] != null ? HttpContext.Current.Session["PassFirebird"].ToString() : "";

            TNSBD.ZALTEMEX_SetConexionString(Servidor, BDPortal, Password);

            // Session key TNSBD_Conexion must exist at this point, or ToString throws
            // NullReferenceException.
            FBDEmpresas.ConnectionString = Session["TNSBD_Conexion"].ToString();
            FBDEmpresas.ProviderName = "FirebirdSql.Data.FirebirdClient";
            FBDEmpresas.SelectCommand = "select EMPRESAID,  CODIGO, NOMBRE from EMPRESAS";
            GLEmpresas.DataBind();

            GLEmpresas.AutoPostBack = false;
            GLEmpresas.GridView.Width = 500;
                        

            if (!IsPostBack)
            {
                // On first load only, the TNSBD call runs and both fields are blanked; saved
                // values are then restored from cookies.
                TNSBD.ZALTEMEX_CerrarSession();
                tbUserName.Text = "";
                tbPassword.Text = "";



                // A CodEmpresa cookie wins; otherwise a company code held in session is turned
                // into an EMPRESAID through a lookup on EMPRESAS.CODIGO.
                if (Request.Cookies["CodEmpresa"] != null && Request.Cookies["CodEmpresa"]["Expression"] != null)
                {
                    GLEmpresas.Value = Request.Cookies["CodEmpresa"]["Expression"].ToString(); 
                }
                else
                {
                    if (Session["CodEmpresa"] != null && Session["CodEmpresa"].ToString() != "")
                    {
                        GLEmpresas.Value = TNSBD.ZALTEMEX_Lockup(Session["CodEmpresa"].ToString(), "EMPRESAS", "CODIGO", "EMPRESAID");
                    }
                }

                if (Request.Cookies["Usuario"] != null && Request.Cookies["Usuario"]["Expression"] != null)
                {
                    tbUserName.Value = Request.Cookies["Usuario"]["Expression"].ToString();
                }
                

                // Only the exact text "True", as written by ChkNoCerrarSession_CheckedChanged,
                // ticks the box.
                if (Request.Cookies["NoCerrarSesion"] != null && Request.Cookies["NoCerrarSesion"]["Expression"] != null &&
                    Request.Cookies["NoCerrarSesion"]["Expression"] == "True")
                {
                    ChkNoCerrarSession.Checked = true;
                }

            }

        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {   
                // The company connection is checked first, and the credentials are checked against
                // that company only if it succeeds. Each failure marks its own control invalid
                // with a message.
                if (TNSBD.ZALTEMEX_VerificaConectarAEmpresa(GLEmpresas.Value.ToString())) //Si verifica que existe y se conecta a la EMpresa seleciona
                {
                    if (TNSBD.ZALTEMEX_VerificarUsuario(tbUserName.Text, tbPassword.Text, GLEmpresas.Value.ToString()))
                    {
                        tbUserName.IsValid = true;
                        // The redirect target comes from the application state key
                        // RutaDefaultLogin.
                        System.Web.HttpContext.Current.Response.Redirect(System.Web.HttpContext.Current.Application["RutaDefaultLogin"].ToString());
                    }
                    else
                    {
                        tbUserName.ErrorText = "Usuario no valido o sin Permiso!";
                        tbUserName.IsValid = false;
                    }
                }
                else
                {
                    GLEmpresas.ErrorText = "No es posible conectar a la Base de Datos!";
                    GLEmpresas.IsValid = false;
                }
            
        }

        protected void ChkNoCerrarSession_CheckedChanged(object sender, EventArgs e)
        {   
            // Stores bool.ToString(), either "True" or "False", in a cookie that expires 180 days
            // from now.
            Response.Cookies["NoCerrarSesion"]["Expression"] = ChkNoCerrarSession.Checked.ToString();
            Response.Cookies["NoCerrarSesion"].Expires = DateTime.Now.AddDays(180);            
        }
    }
}
