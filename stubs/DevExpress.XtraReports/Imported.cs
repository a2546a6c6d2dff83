/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the
 * namespaces of the reporting and rich-text libraries that SelveTo's files import without using a
 * type of them. Each holds one internal placeholder so that the using directives compile.
 */

namespace DevExpress.XtraReports
{
    internal static class Imported { }
}

namespace DevExpress.XtraReports.Parameters
{
    internal static class Imported { }
}

namespace DevExpress.XtraReports.Configuration
{
    internal static class Imported { }
}

namespace DevExpress.XtraReports.Serialization
{
    internal static class Imported { }
}

namespace DevExpress.Document
{
    internal static class Imported { }
}

namespace DevExpress.RichEdit
{
    internal static class Imported { }
}
