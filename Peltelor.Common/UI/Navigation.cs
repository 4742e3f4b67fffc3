/*
 * Turns the NavigationSetting rows into the per-module navigation trees the shell shows. Each
 * NavigationTreeView reads the settings once and caches them. It builds a node's children from the
 * rows whose ModuleName is its module and whose ParentName is the node's Name, or the module name
 * at the top level. It then lets LoadChildNodes handlers add more nodes to the same collection and
 * returns them all sorted by OrderNumber. A node with an address opens it, and one without is a
 * folder whose children are asked for when it is expanded. TreeNavigationWindowService holds one
 * tree per module and hands them out in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.DataEntities
{
    /// <summary>
    /// A node of a module's navigation tree (seed data). The module's own row has no ParentName
    /// and is named after the module; its top nodes name the module as ParentName.
    /// </summary>
    [Serializable]
    public class NavigationSetting : DataEntity
    {
        private string _navigationSettingId;
        private string _moduleName;
        private string _parentName;
        private string _name;
        private string _text;
        private string _address;
        private int _orderNumber;

        /// <summary>
        /// Like every property here, the setter raises OnPropertyChanged with its own name on every
        /// set, whether or not the value changed.
        /// </summary>
        [SimpleProperty]
        public string NavigationSettingId { get { return _navigationSettingId; } set { _navigationSettingId = value; OnPropertyChanged("NavigationSettingId"); } }

        [SimpleProperty]
        public string ModuleName { get { return _moduleName; } set { _moduleName = value; OnPropertyChanged("ModuleName"); } }

        [SimpleProperty]
        public string ParentName { get { return _parentName; } set { _parentName = value; OnPropertyChanged("ParentName"); } }

        [SimpleProperty]
        public string Name { get { return _name; } set { _name = value; OnPropertyChanged("Name"); } }

        [SimpleProperty]
        public string Text { get { return _text; } set { _text = value; OnPropertyChanged("Text"); } }

        [SimpleProperty]
        public string Address { get { return _address; } set { _address = value; OnPropertyChanged("Address"); } }

        [SimpleProperty]
        public int OrderNumber { get { return _orderNumber; } set { _orderNumber = value; OnPropertyChanged("OrderNumber"); } }
    }
}

namespace Peltelor.Common.UI
{
    /// <summary>
    /// A node of a navigation tree; opening a node with an address sends it to the shell.
    /// </summary>
    public class AddressNode
    {
        private string _name;
        private string _text;
        private string _address;
        /// <summary>
        /// The sort key for GetChildNodes; lower numbers come first.
        /// </summary>
        private int _orderNumber;

        public AddressNode(string text, string address)
        {
            _text = text;
            _address = address;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Read-only and set only by the constructor; a null or empty address makes the node a
        /// folder in the shell.
        /// </summary>
        public string Address
        {
            get { return _address; }
        }

        public int OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }
    }

    /// <summary>
    /// A node that opens a document type's address.
    /// </summary>
    public class NavigationNode : AddressNode
    {
        private readonly string _typeKey;

        /// <summary>
        /// The type key doubles as the node's text; Name stays null unless it is set.
        /// </summary>
        public NavigationNode(string typeKey, string address)
            : base(typeKey, address)
        {
            _typeKey = typeKey;
        }

        public string TypeKey
        {
            get { return _typeKey; }
        }
    }

    public class NavigationNodeCollection : Collection<AddressNode>
    {
    }

    public delegate void LoadChildNodesEventHandler(object sender, LoadChildNodesEventArgs e);

    public class LoadChildNodesEventArgs : EventArgs
    {
        private readonly AddressNode _node;
        private readonly NavigationNodeCollection _nodes;

        public LoadChildNodesEventArgs(AddressNode node, NavigationNodeCollection nodes)
        {
            _node = node;
            _nodes = nodes;
        }

        /// <summary>
        /// The node being expanded (null for the top of the tree).
        /// </summary>
        public AddressNode Node
        {
            get { return _node; }
        }

        public NavigationNodeCollection Nodes
        {
            get { return _nodes; }
        }
    }

    /// <summary>
    /// The navigation tree of one module: its nodes come from the navigation settings and from
    /// the handlers of LoadChildNodes, in OrderNumber order.
    /// </summary>
    public class NavigationTreeView
    {
        private readonly string _moduleName;
        private DataTable _settings;

        /// <summary>
        /// Handlers add to e.Nodes, and what they add is sorted together with the rows from the
        /// settings.
        /// </summary>
        public event LoadChildNodesEventHandler LoadChildNodes;

        public NavigationTreeView(string moduleName)
        {
            _moduleName = moduleName;
        }

        public string ModuleName
        {
            get { return _moduleName; }
        }

        public string Text
        {
            get
            {
                // Falls back to the module name when no row matches; the ModuleName column is not
                // checked here.
                foreach (DataRow row in Settings.Rows)
                {
                    if (IsEmpty(row["ParentName"]) && Equals(row["Name"], _moduleName))
                    {
                        return Convert.ToString(row["Text"]);
                    }
                }
                return _moduleName;
            }
        }

        /// <summary>
        /// The children of a node (null: the top nodes).
        /// </summary>
        public NavigationNodeCollection GetChildNodes(AddressNode node)
        {
            NavigationNodeCollection nodes = new NavigationNodeCollection();
            // Children are matched by name. For example, a node named Plans is the parent of the
            // rows whose ParentName is Plans.
            string parent = node == null ? _moduleName : node.Name;
            foreach (DataRow row in Settings.Rows)
            {
                // Equals compares string values, and a DBNull ParentName equals no string, so the
                // module's own row is never a child.
                if (Equals(row["ModuleName"], _moduleName) && Equals(row["ParentName"], parent))
                {
                    // An empty or DBNull Address becomes null, which makes the node a folder in
                    // the shell.
                    AddressNode child = new AddressNode(Convert.ToString(row["Text"]), IsEmpty(row["Address"]) ? null : Convert.ToString(row["Address"]));
                    child.Name = Convert.ToString(row["Name"]);
                    // OrderNumber must hold a number here, because Convert.ToInt32 throws on
                    // DBNull.
                    child.OrderNumber = Convert.ToInt32(row["OrderNumber"]);
                    nodes.Add(child);
                }
            }
            if (LoadChildNodes != null)
            {
                // Node is null for the top level, so handlers can tell which level they are
                // filling.
                LoadChildNodes(this, new LoadChildNodesEventArgs(node, nodes));
            }
            // A stable sort: equal order numbers keep the order they were added in.
            List<AddressNode> sorted = new List<AddressNode>(nodes);
            // Insertion sort: nodes with order numbers 2, 1 and 2, added as A, B and C, come out
            // as B, A, C.
            for (int i = 1; i < sorted.Count; i++)
            {
                AddressNode current = sorted[i];
                int j = i - 1;
                while (j >= 0 && sorted[j].OrderNumber > current.OrderNumber)
                {
                    sorted[j + 1] = sorted[j];
                    j--;
                }
                sorted[j + 1] = current;
            }
            NavigationNodeCollection result = new NavigationNodeCollection();
            foreach (AddressNode child in sorted)
            {
                result.Add(child);
            }
            return result;
        }

        private DataTable Settings
        {
            get
            {
                // Read on first use and kept for the tree's lifetime; new settings rows appear
                // only in a new NavigationTreeView.
                if (_settings == null)
                {
                    _settings = QueryHelper.Select("NavigationSetting",
                        new string[] { "ModuleName", "ParentName", "Name", "Text", "Address", "OrderNumber" }, "OrderNumber", null, null);
                }
                return _settings;
            }
        }

        private static bool IsEmpty(object value)
        {
            // Null, DBNull and the empty string all count as empty.
            return value == null || value == DBNull.Value || Convert.ToString(value).Length == 0;
        }
    }

    /// <summary>
    /// The navigation trees of the modules.
    /// </summary>
    public class TreeNavigationWindowService
    {
        private readonly NavigationTreeView _humanResourcePlanTreeView = new NavigationTreeView("HumanResourcePlanModule");
        private readonly NavigationTreeView _trainEmpolderManagementTreeView = new NavigationTreeView("TrainEmpolderManagementModule");

        public NavigationTreeView HumanResourcePlanTreeView
        {
            get { return _humanResourcePlanTreeView; }
        }

        public NavigationTreeView TrainEmpolderManagementTreeView
        {
            get { return _trainEmpolderManagementTreeView; }
        }

        public NavigationTreeView[] TreeViews
        {
            // A new array on each call; its order is the order of the module pages in the main
            // window.
            get { return new NavigationTreeView[] { _humanResourcePlanTreeView, _trainEmpolderManagementTreeView }; }
        }
    }
}
