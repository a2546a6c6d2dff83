/*
 * Runs a two-step sign-in. When on_Init runs, it builds the connection string from session
 * settings and loads the company list. The first button checks the chosen company's database and
 * the user's credentials, fills the branches allowed for that user and locks the first-step
 * fields. The second button copies the saved company connection into the session, records the
 * branch and redirects to the start page held in application state. The remembered company, user
 * name and keep-session choice come from cookies on the first request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web;
using System.Data.SqlClient;
using ClassLibraryZALTEMEX;

namespace SelveTo.Account
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            TNSBD.ZALTEMEX_FijarTema();
        }
        protected void on_Init(object sender, EventArgs e)
        {
            HttpContext.Current.Session["Portal"] = "S";
            // Missing session values become empty strings rather than null, so the connection
            // string is always set, even when blank.
            string serv = Session["ConfigServidor"] != null ? Session["ConfigServidor"].ToString() : "";
            string ruta = Session["ConfigRutaBD"] != null ? Session["ConfigRutaBD"].ToString() : "";
            string pass = HttpContext.Current.Session["PassFirebird"] != null ? HttpContext.Current.Session["PassFirebird"].ToString() : "";
            TNSBD.ZALTEMEX_SetConexionString(serv, ruta, pass);

            // Reloads the company list each time this runs, postbacks included, so the lookup can
            // resolve its selected EMPRESAID.
            GLEmpresas.DataSource = TNSBD.ZALTEMEX_QTConsulta("select EMPRESAID, CODIGO, NOMBRE, ANOFIS from EMPRESAS");
            GLEmpresas.DataBind();

            // With the row cache off, the grid keeps no cached rows and depends on the binding
            // above.
            GLEmpresas.GridView.EnableRowsCache = false;
            GLEmpresas.AutoPostBack = false;
            GLEmpresas.KeyFieldName = "EMPRESAID";
            GLEmpresas.GridView.Width = 500;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Mobile browsers are sent to the mobile login page before anything else; Redirect
            // ends the response.
            if (HttpContext.Current.Request.Browser.IsMobileDevice)
            {
                HttpContext.Current.Response.Redirect(Application["RutaDefaultMovilLogin"].ToString());
            }
            
            // Verificar la sesion abierta
            if (!IsPostBack & HttpContext.Current.Request.UrlReferrer == null)//URL De donde venga== null
            { TNSBD.ZALTEMEX_VerificarSesionLogin(); }

            //Método para presionar enter y ejecute el evento click
            Form.DefaultButton = btnNative.UniqueID;

            //Controlar la forma en que se muestra el AutoFilter para cada Columna 
            foreach (GridViewColumn _column in GLEmpresas.Columns)
            {
                // Only data columns have filter settings, and each gets a Contains match, so
                // typing part of a code or name filters the rows.
                if (_column is GridViewDataColumn)
                { ((GridViewDataColumn)_column).Settings.AutoFilterCondition = AutoFilterCondition.Contains; }
            }

            if (!IsPostBack)
            {
                // Fields are cleared and prefilled only on the first request. The company then
                // comes from the CodEmpresa cookie as an EMPRESAID. Otherwise
                // Session["CodEmpresa"] is passed to ZALTEMEX_Lockup with EMPRESAS, CODIGO and
                // EMPRESAID when the session value exists and is not empty.
                tbUserName.Text = "";
                tbPassword.Text = "";
                btnNative.Visible = true;

                // Obteniendo el codigo de la empresa de la cookie
                if (Request.Cookies["CodEmpresa"] != null && Request.Cookies["CodEmpresa"]["Expression"] != null)
                { GLEmpresas.Value = Request.Cookies["CodEmpresa"]["Expression"].ToString(); }
                else { if (Session["CodEmpresa"] != null && Session["CodEmpresa"].ToString() != "") { GLEmpresas.Value = TNSBD.ZALTEMEX_Lockup(Session["CodEmpresa"].ToString(), "EMPRESAS", "CODIGO", "EMPRESAID"); } }

                // Obteniendo el nombre del usuario
                if (Request.Cookies["Usuario"] != null && Request.Cookies["Usuario"]["Expression"] != null)
                { tbUserName.Value = Request.Cookies["Usuario"]["Expression"].ToString(); }

                // Actualizando Estado del Checkbox NoCerrarSesion
                if (Request.Cookies["NoCerrarSesion"] != null && Request.Cookies["NoCerrarSesion"]["Expression"] != null)
                {
                    // Only the exact text "True", as written from bool.ToString() in
                    // ChkNoCerrarSession_CheckedChanged, checks the box; anything else keeps its
                    // markup default.
                    if (Request.Cookies["NoCerrarSesion"]["Expression"] == "True") { ChkNoCerrarSession.Checked = true; }
                }
            }
        }

        /// <summary>
        /// First step. On failure it marks the company lookup or the user box invalid and leaves
        /// the branch controls hidden.
        /// </summary>
        protected void btnLogin_Click(object sender, System.EventArgs e)
        {
            // Conectar a la base de datos de la empresa seleccionada
            if (!TNSBD.ZALTEMEX_VerificaConectarAEmpresa(GLEmpresas.Value.ToString()))
            {
                GLEmpresas.ErrorText = "No es posible conectar a la Base de Datos!";
                GLEmpresas.IsValid = false;
                return;
            }

            // Verificando el usuario y la clave 23/Sept/2016 - Para autenticar el usuario se debe verificar si existe la empresa
            if (TNSBD.ZALTEMEX_VerificarUsuario(tbUserName.Text, tbPassword.Text, GLEmpresas.Value.ToString()))
            {
                btnNative.Visible = false;

                // Guardando conexion de la empresa seleccionada
                object TNSBD_Conexion = HttpContext.Current.Session["TNSBD_Conexion"];
                // The company connection is kept under Conexion_Empresa and is copied back to
                // TNSBD_Conexion only when Continuar is pressed, so both steps must run in the
                // same session.
                HttpContext.Current.Session["Conexion_Empresa"] = TNSBD_Conexion;

                tbUserName.IsValid = true;

                // Definiendo codigo para obtener sucursales en base si es admin o a permiso del usuario especifico,
                string QueryOBTSUCU = "";

                // Only the exact upper-case name ADMIN is given every branch.
                if ((tbUserName.Value).ToString() == "ADMIN")
                {
                    QueryOBTSUCU = "SELECT CODSUC AS CODIGO, NOMSUC AS NOMBRE, SUCID FROM SUCURSAL"; //19/12/16/ CAMBIO RESTRICCION de sucursal 0 # 1, ahora puede seleccionar la del ADMIN
                }
                else
                {
                    //Acá se tienen que añadir los parametros grabados en el cliente para WHERE en el query, voy a utilizar la id buscando ADMIN y USUARIO_QUE_INICIA
                    var parametXSUCUSU = TNSBD.ZALTEMEX_LeeVar("GSUCUSU" + (tbUserName.Value).ToString());
                    // The per-user key holds branch codes separated by commas. An empty value
                    // means no list, and the query falls back to branch SUCID 1.
                    string GrupoBusqueda = "";
                    if (parametXSUCUSU != "")
                    {
                        var array = parametXSUCUSU.Split(',');
                        int countarray = array.Count();

                        // Builds one CODSUC comparison per code, joined by OR, and doubles single
                        // quotes. "01,02" gives " WHERE ( CODSUC = '01' OR  CODSUC = '02')". Codes
                        // are not trimmed, so a space after a comma becomes part of the code.
                        GrupoBusqueda = " WHERE (";
                        int contador = 1;
                        foreach (var elemento in array)
                        {
                            var final = " OR ";
                            // The last element gets no trailing OR because contador has reached
                            // the element count.
                            if ((contador).Equals(countarray)) { final = ""; }
                            GrupoBusqueda = GrupoBusqueda + " CODSUC = '" + elemento.Replace("'", "''") + "'" + final;
                            contador++;
                        }
                        GrupoBusqueda += ")";
                        
                        QueryOBTSUCU = "SELECT CODSUC AS CODIGO, NOMSUC AS NOMBRE, SUCID FROM SUCURSAL " + GrupoBusqueda;
                    }
                    else
                    {
                        // Por defecto como_ no tienen restricción de ingreso (GLOBAL) debe ingresar a la sucursal
                        QueryOBTSUCU = "SELECT CODSUC AS CODIGO, NOMSUC AS NOMBRE, SUCID FROM SUCURSAL WHERE SUCID=1";
                    }
                }
                //Método para traer la información de las Sucursales según el código seleccionado.
                GLSucursales.DataSource = TNSBD.ZALTEMEX_QTConsulta(QueryOBTSUCU);
                GLSucursales.DataBind();

                // Refrescar GLEmpresas para presentar las sucursales autorizadas
                GLEmpresas.AutoPostBack = false;

                //Asignación de la visualización de Sucursales, False...no visualiza los controles
                ASPxLabel3.Visible = true;
                GLSucursales.Visible = true;
                GLSucursales.ValidationSettings.RequiredField.IsRequired = true;
                // Preselects the first returned row as the default branch. If no rows come back,
                // the required-field rule applies when Continuar is pressed.
                GLSucursales.GridView.Selection.SelectRow(0);
                btnContinuar.Visible = true;
                // Company, user and password are disabled on the client so they stay fixed while a
                // branch is picked.
                GLEmpresas.ClientEnabled = false;
                tbUserName.ClientEnabled = false;
                tbPassword.ClientEnabled = false;
            }
            else
            {
                tbUserName.ErrorText = "Usuario no valido!";
                tbUserName.IsValid = false;
            }
        }
        /// <summary>
        /// Second step. It depends on the connection saved by btnLogin_Click and on a selected
        /// branch key in GLSucursales.Value.
        /// </summary>
        protected void btnContinuar_Click(object sender, System.EventArgs e)
        {
            // 23/09/16: pasar la conexión que estaba en HttpContext al Session
            HttpContext.Current.Session["TNSBD_Conexion"] = HttpContext.Current.Session["Conexion_Empresa"];

            //Guardar el codigo de la sucursal seleccionada
            string sucid = GLSucursales.Value.ToString();
            HttpContext.Current.Session["Sucid"] = sucid;

            // Verificar si es desde Movil
            if (HttpContext.Current.Request.Browser.IsMobileDevice)
            {
                HttpContext.Current.Response.Redirect(Application["RutaDefaultMovilLogin"].ToString());
            }
            else
            {
                // Desktop users go to the page stored in application state under RutaDefaultLogin.
                HttpContext.Current.Response.Redirect(HttpContext.Current.Application["RutaDefaultLogin"].ToString());
            }
        }

        protected void ChkNoCerrarSession_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stores the bool as "True" or "False" for 180 days, and Page_Load reads it back on a
            // later first request.
            Response.Cookies["NoCerrarSesion"]["Expression"] = ChkNoCerrarSession.Checked.ToString();
            Response.Cookies["NoCerrarSesion"].Expires = DateTime.Now.AddDays(180);
        }
    }    
}
