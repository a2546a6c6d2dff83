/*
 * Stand-in for DevExpress ASP.NET navigation controls (DevExpress.Web): ASPxMenu and
 * ASPxTreeView. Items and nodes come from the markup, or for the tree from a hierarchical data
 * source such as an XmlDataSource (attributes Text, Name, NavigateUrl); they render open, as nested
 * lists of links, and a node or item without a NavigateUrl posts back to raise the server click event.
 * Only the members SelveTo uses.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    /// <summary>What menu items and tree nodes share: a name, a text, a link and children.</summary>
    public abstract partial class NavigationItem<T> where T : NavigationItem<T>
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public bool Visible { get; set; }
        public T Parent { get; internal set; }

        protected NavigationItem()
        {
            Name = "";
            Text = "";
            NavigateUrl = "";
            Visible = true;
        }

        internal abstract Collection<T> Children { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    public abstract partial class NavigationItemCollection<T> : Collection<T> where T : NavigationItem<T>
    {
        private readonly T owner;

        protected NavigationItemCollection(T owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        public T FindByName(string name)
        {
            return Find(i => i.Name == name);
        }

        public T FindByText(string text)
        {
            return Find(i => i.Text == text);
        }

        private T Find(Predicate<T> match)
        {
            foreach (T item in this)
            {
                if (match(item)) return item;
                T found = ((NavigationItemCollection<T>)item.Children).Find(match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The item at a path of indexes such as "0_14".</summary>
        internal T ByPath(string path)
        {
            Collection<T> items = this;
            T item = null;
            foreach (string index in path.Split('_'))
            {
                int i;
                if (!int.TryParse(index, out i) || i < 0 || i >= items.Count) return null;
                item = items[i];
                items = item.Children;
            }
            return item;
        }
    }

    /// <summary>Writes a list of items as nested ul/li links.</summary>
    internal static partial class NavigationRender
    {
        public static void Write<T>(HtmlTextWriter writer, Control owner, Collection<T> items, string path,
            T selected) where T : NavigationItem<T>
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < items.Count; i++)
            {
                T item = items[i];
                if (!item.Visible) continue;
                string itemPath = path == null ? i.ToString() : path + "_" + i;
                if (item == selected) writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxSelected");
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                string href = item.NavigateUrl != ""
                    ? owner.ResolveClientUrl(item.NavigateUrl)
                    : owner.Page.ClientScript.GetPostBackClientHyperlink(owner, itemPath);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, href);
                if (item.Name != "") writer.AddAttribute("data-name", item.Name);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
                if (item.Children.Count > 0)
                    Write(writer, owner, item.Children, itemPath, selected);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    public partial class MenuItem : NavigationItem<MenuItem>
    {
        private readonly MenuItemCollection items;

        public MenuItem()
        {
            items = new MenuItemCollection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items; } }

        internal override Collection<MenuItem> Children { get { return items; } }
    }

    public partial class MenuItemCollection : NavigationItemCollection<MenuItem>
    {
        public MenuItemCollection() : base(null) { }
        internal MenuItemCollection(MenuItem owner) : base(owner) { }
    }

    public partial class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item)
        {
            Item = item;
        }

        public MenuItem Item { get; private set; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

    [ParseChildren(true)]
    [PersistChildren(false)]
    public partial class ASPxMenu : WebControl, IPostBackEventHandler
    {
        private readonly MenuItemCollection items = new MenuItemCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public MenuItemCollection Items { get { return items; } }

        public event MenuItemEventHandler ItemClick;

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Every submenu is written inline as a nested list that is always shown, unlike
            // DevExpress, whose menu shows an item's subitems in a drop-down only when the item is
            // pointed at or clicked.
            NavigationRender.Write(writer, this, items, null, null);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            MenuItem item = items.ByPath(eventArgument);
            if (item != null && ItemClick != null) ItemClick(this, new MenuItemEventArgs(item));
        }
    }

    /// <summary>A context menu; shown in place as a plain menu.</summary>
    public partial class ASPxPopupMenu : ASPxMenu
    {
    }

    /// <summary>A navigation bar; only RootHospital.Master, which nothing uses, declares one.</summary>
    public partial class ASPxNavBar : WebControl
    {
    }

    public partial class TreeViewNode : NavigationItem<TreeViewNode>
    {
        private readonly TreeViewNodeCollection nodes;

        public TreeViewNode()
        {
            nodes = new TreeViewNodeCollection(this);
        }

        /// <summary>Accepted: with no client script every node is shown open.</summary>
        public bool Expanded { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeViewNodeCollection Nodes { get { return nodes; } }

        internal override Collection<TreeViewNode> Children { get { return nodes; } }
    }

    public partial class TreeViewNodeCollection : NavigationItemCollection<TreeViewNode>
    {
        public TreeViewNodeCollection() : base(null) { }
        internal TreeViewNodeCollection(TreeViewNode owner) : base(owner) { }
    }

    public partial class TreeViewNodeEventArgs : EventArgs
    {
        public TreeViewNodeEventArgs(TreeViewNode node)
        {
            Node = node;
        }

        public TreeViewNode Node { get; private set; }
    }

    public delegate void TreeViewNodeEventHandler(object source, TreeViewNodeEventArgs e);

    [ParseChildren(true)]
    [PersistChildren(false)]
    public partial class ASPxTreeView : HierarchicalDataBoundControl, IPostBackEventHandler
    {
        private readonly TreeViewNodeCollection nodes = new TreeViewNodeCollection();
        private bool bound;

        /// <summary>The nodes; a tree bound to a data source reads it the first time they are asked
        /// for, so the page can reach them while it loads.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TreeViewNodeCollection Nodes
        {
            get
            {
                if (!bound && DataSourceID != "" && Page != null) DataBind();
                return nodes;
            }
        }

        protected override void PerformDataBinding()
        {
            base.PerformDataBinding();
            if (bound || (DataSourceID == "" && DataSource == null)) return;
            bound = true;
            nodes.Clear();
            AddNodes(nodes, GetData("").Select());
        }

        private static void AddNodes(TreeViewNodeCollection into, IHierarchicalEnumerable items)
        {
            if (items == null) return;
            foreach (object item in items)
            {
                IHierarchyData data = items.GetHierarchyData(item);
                var node = new TreeViewNode
                {
                    Text = Field(data, "Text"),
                    Name = Field(data, "Name"),
                    NavigateUrl = Field(data, "NavigateUrl")
                };
                into.Add(node);
                if (data.HasChildren) AddNodes(node.Nodes, data.GetChildren());
            }
        }

        private static string Field(IHierarchyData data, string name)
        {
            System.Xml.XmlElement element = data.Item as System.Xml.XmlElement;
            if (element != null) return element.GetAttribute(name);
            PropertyDescriptor property = TypeDescriptor.GetProperties(data).Find(name, true);
            object value = property == null ? null : property.GetValue(data);
            return value == null ? "" : value.ToString();
        }

        public TreeViewNode SelectedNode { get; set; }

        public event TreeViewNodeEventHandler NodeClick;

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            NavigationRender.Write(writer, this, Nodes, null, SelectedNode);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            TreeViewNode node = Nodes.ByPath(eventArgument);
            if (node == null) return;
            SelectedNode = node;
            if (NodeClick != null) NodeClick(this, new TreeViewNodeEventArgs(node));
        }
    }
}
