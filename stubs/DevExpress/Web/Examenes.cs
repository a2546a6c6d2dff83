/*
 * Part of the stand-in for DevExpress ASP.NET controls (DevExpress.Web): what the exam forms
 * (Historia/WFExamen*) and the attachment pages (WFImagenes, WFImagenesExamenes) need beyond the
 * other stand-in files. A grid lookup can be checked by a RequiredFieldValidator, as the pathology
 * and cytology forms check their professional lookups: the value checked is the chosen row's key.
 */
using System.Web.UI;

namespace DevExpress.Web
{
    [ValidationProperty("Value")]
    public partial class ASPxGridLookup
    {
    }
}
