/*
 * Stand-in for DevExpress data types (DevExpress.Web.Data, DevExpress.Data): the event data of
 * grid edits, and the namespaces that SelveTo imports. Only the members SelveTo uses.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Web.Data
{
    public partial class ASPxDataDeletingEventArgs : CancelEventArgs
    {
        private readonly OrderedDictionary values = new OrderedDictionary();

        /// <summary>The field values of the row being deleted.</summary>
        public OrderedDictionary Values { get { return values; } }
    }

    public partial class ASPxDataInsertingEventArgs : CancelEventArgs
    {
        private readonly OrderedDictionary newValues = new OrderedDictionary();

        /// <summary>The field values of the new row, by field name.</summary>
        public OrderedDictionary NewValues { get { return newValues; } }
    }

    public partial class ASPxDataUpdatingEventArgs : CancelEventArgs
    {
        private readonly OrderedDictionary newValues = new OrderedDictionary();
        private readonly OrderedDictionary keys = new OrderedDictionary();

        /// <summary>The row's new field values, by field name.</summary>
        public OrderedDictionary NewValues { get { return newValues; } }

        /// <summary>The row's key, by key field name.</summary>
        public OrderedDictionary Keys { get { return keys; } }
    }
}

// Namespaces that the portal's pages import without using a type of them.
namespace DevExpress.Web.Internal
{
    internal static partial class Imported { }
}

namespace DevExpress.Web.Rendering
{
    internal static partial class Imported { }
}

namespace DevExpress.Web.Office
{
    internal static partial class Imported { }
}

namespace DevExpress.Web.ASPxTreeList
{
    internal static partial class Imported { }
}

namespace DevExpress.Data
{
    internal static partial class Imported { }
}

namespace DevExpress.Data.Filtering
{
    internal static partial class Imported { }
}

namespace DevExpress.Data.Linq
{
    internal static partial class Imported { }
}

namespace DevExpress.Data.Linq.Helpers
{
    internal static partial class Imported { }
}
