/*
 * Resolves the payroll connection string for RepConnectionStringNomina expressions in markup. The
 * compile-time hook emits a call to GetConnectionStringNomina. At run time that method returns
 * Session["ConexionZALTEMEXNominaEmpresas"] after TNSBD.ZALTEMEX_LeerADMINBDN_Inf succeeds.
 * Otherwise it returns "" and explains the failure in Session["MensajeBD"].
 */
using System;
using System.Web.Compilation;
using System.CodeDom;
using System.Web.UI;
using ClassLibraryZALTEMEX;
using System.Web;


namespace ClassLibraryZALTEMEX
{
    [ExpressionPrefix("RepConnectionStringNomina")]
    public class RepConnectionStringExpressionBuilderNomina : System.Web.Compilation.ExpressionBuilder
    {
        public override CodeExpression GetCodeExpression(
            System.Web.UI.BoundPropertyEntry entry, object parsedData,
            System.Web.Compilation.ExpressionBuilderContext context)
        {
            CodeTypeReferenceExpression builderType = new CodeTypeReferenceExpression(this.GetType());
            CodePrimitiveExpression param1 =
                new CodePrimitiveExpression(entry.Expression.Trim().ToString());

            string methodName = "GetConnectionStringNomina";

            return new CodeMethodInvokeExpression(builderType, methodName, param1);
        }


        public static string GetConnectionStringNomina(string expression)
        {
            // Resetting the shared MensajeBD slot here means callers only ever see the message
            // from this lookup.
            HttpContext.Current.Session["MensajeBD"] = null;
            if (TNSBD.ZALTEMEX_LeerADMINBDN_Inf())
                return HttpContext.Current.Session["ConexionZALTEMEXNominaEmpresas"].ToString();

            HttpContext.Current.Session["MensajeBD"] = "Ruta de Base de Datos no Existe, Verificar el Archivo Conexión de Nómina !!";
            return "";
        }


    }
}
