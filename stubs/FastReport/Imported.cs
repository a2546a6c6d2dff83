/*
 * Stand-in for FastReport .NET, a commercial reporting library that no registry serves. The history
 * forms that are built import its namespaces and use none of its types, so each namespace holds one
 * placeholder.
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
