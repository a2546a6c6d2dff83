// Namespaces that some pages import from folders of the original project whose classes stand here
// in namespace SelveTo (Ecografia, Patologia, Citologia...); the pages use no type of them.
namespace SelveTo.App_Code
{
    internal static class Imported { }
}

namespace SelveTo.IGU_CO.Class
{
    internal static class Imported { }
}

namespace WebAppZALTEMEXSalud.Class_Libreria
{
    internal static class Imported { }
}

namespace ClassLibraryZALTEMEX.DATOS
{
    internal static class Imported { }
}
