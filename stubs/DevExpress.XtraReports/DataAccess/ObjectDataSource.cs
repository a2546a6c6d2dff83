/*
 * Stand-in for DevExpress XtraReports, a commercial library that no registry serves: the object
 * data source of a report (DevExpress.DataAccess.ObjectBinding.ObjectDataSource) that ReporteFechas
 * keeps in its ComponentStorage, and the DevExpress.DataAccess.Sql namespace that report files
 * import. Only the members SelveTo uses, written from their callers.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>
    /// Rows for a report: DataSource is either the rows (a list or any IEnumerable) or only their
    /// type (design time), which gives no rows.
    /// </summary>
    public class ObjectDataSource : Component, ISupportInitialize, IListSource
    {
        private string name = "";

        public ObjectDataSource()
        {
        }

        public ObjectDataSource(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public object DataSource { get; set; }

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        bool IListSource.ContainsListCollection { get { return false; } }

        IList IListSource.GetList()
        {
            ArrayList rows = new ArrayList();
            IEnumerable enumerable = DataSource as IEnumerable;
            if (DataSource is Type || DataSource is string || enumerable == null)
            {
                if (DataSource != null && !(DataSource is Type)) rows.Add(DataSource);
                return rows;
            }
            foreach (object row in enumerable) rows.Add(row);
            return rows;
        }
    }
}

// A namespace that SelveTo imports without using a type of it.
namespace DevExpress.DataAccess.Sql
{
    internal static class Imported { }
}
