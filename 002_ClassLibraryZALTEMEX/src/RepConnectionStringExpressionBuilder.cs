/*
 * Lets ASP.NET markup get the orders connection string through a RepConnectionString expression.
 * At page compile time GetCodeExpression emits a call to the static GetConnectionString. At
 * request time that method reads the value from session state, or returns "" and leaves an error
 * text in Session["MensajeBD"].
 */
using System;
using System.Web.Compilation;
using System.CodeDom;
using System.Web.UI;
using ClassLibraryZALTEMEX;
using System.Web;


namespace ClassLibraryZALTEMEX
{
   [ExpressionPrefix("RepConnectionString")]
    public class RepConnectionStringExpressionBuilder : System.Web.Compilation.ExpressionBuilder
    {
        /// <summary>
        /// Runs once when the page is compiled, not per request; the generated code calls this
        /// class's static method with the trimmed expression text as a string literal.
        /// </summary>
        public override CodeExpression GetCodeExpression(
            System.Web.UI.BoundPropertyEntry entry, object parsedData,
            System.Web.Compilation.ExpressionBuilderContext context)
        {
            CodeTypeReferenceExpression builderType = new CodeTypeReferenceExpression(this.GetType());
            CodePrimitiveExpression param1 =
                new CodePrimitiveExpression(entry.Expression.Trim().ToString());

            string methodName = "GetConnectionString";

            return new CodeMethodInvokeExpression(builderType, methodName, param1);
        }

        
        public static string GetConnectionString(string expression)
        {
            // Cleared first so that a message from an earlier failed lookup does not outlive a
            // later successful one.
            HttpContext.Current.Session["MensajeBD"] = null;
            if (TNSBD.ZALTEMEX_LeerConexionPedidos_Inf())
                return HttpContext.Current.Session["ConexionPedidos"].ToString();
            
             HttpContext.Current.Session["MensajeBD"] = "Ruta de Base de Datos no Existe, Verificar el Archivo ConexionPedidos !!";
             return "";
        }


    }
}
