/*
 * Holds small shared types for the site: static global strings, plain report and template data
 * holders, an expression builder that reads a connection string from the session, and a master
 * page with an empty load handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;

namespace SelveTo
{
    /// <summary>
    /// Static fields are shared by every request and every user in the application, not kept per
    /// session.
    /// </summary>
    static class Globales
    {
        public static string vtituloReporte = "";
        public static string vMensajeError = "";
        public static string vtipodosis = "";
    }
    public class Reportes
    {
        public string contenido { get; set; }
        public string NombreProf { get; set; }
        public string rutafirma { get; set; }
        public string especialidad { get; set; }
        public string titulo { get; set; }
        public string Profid { get; set; }
        public string CCRegProf { get; set; }
    }
    [System.Web.Compilation.ExpressionPrefix("RepConnectionString")]
    public class RepConnectionStringExpressionBuilder : System.Web.Compilation.ExpressionBuilder {
        public override System.CodeDom.CodeExpression GetCodeExpression(
            System.Web.UI.BoundPropertyEntry entry, object parsedData,
            System.Web.Compilation.ExpressionBuilderContext context) {
            // The trimmed text after the RepConnectionString prefix becomes the literal argument
            // of a generated call to GetConnectionString, so the value is read when the page runs,
            // not when it is compiled.
            System.CodeDom.CodeExpression[] inputParams = new System.CodeDom.CodeExpression[] { new System.CodeDom.CodePrimitiveExpression(
                entry.Expression.Trim().ToString()) };
            return new System.CodeDom.CodeMethodInvokeExpression(new System.CodeDom.CodeTypeReferenceExpression(
                this.GetType()), "GetConnectionString", inputParams);
        }
        /// <summary>
        /// The expression argument is ignored. The result is the session's TNSBD_Conexion as a
        /// string, empty when there is no session, and Convert.ToString turns a missing key into an
        /// empty string too.
        /// </summary>
        public static string GetConnectionString(string expression) {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            return session == null ? string.Empty : Convert.ToString(session["TNSBD_Conexion"]);
        }
    }
    public class Plantilla
    {
        public string vnombre { get; set; }
        public string vgrupo { get; set; }
        public string vlayout { get; set; }
        public string vMdiagnosticos { get; set; }
        public string vExaGeneral { get; set; }
        public string vOdontograma { get; set; }
        public string vcamObligatorio { get; set; }
        public string vInactivo { get; set; }
        public string vMexafisico { get; set; }
    }
    public class LightMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }

}
