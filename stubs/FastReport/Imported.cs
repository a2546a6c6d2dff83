/*
 * Stand-in for FastReport .NET, a commercial reporting library that no registry serves. Some pages
 * import namespaces of it whose types they do not use: each such namespace holds one placeholder.
 */
namespace FastReport
{
    internal static class Imported { }
}

namespace FastReport.Table
{
    internal static class Imported { }
}

namespace FastReport.TypeConverters
{
    internal static class Imported { }
}

namespace FastReport.Web
{
    internal static class Imported { }
}

namespace FastReport.Export.OoXML
{
    internal static class Imported { }
}

namespace FastReport.Export.Mail
{
    internal static class Imported { }
}
