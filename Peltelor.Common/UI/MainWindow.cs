/*
 * Builds the shell window and connects it to the workbench. On load it registers itself as the
 * workbench's main window and adds one left-hand page per navigation tree from
 * TreeNavigationWindowService. Each page pairs the module's tree, whose folder nodes load their
 * children on first expand, with a list of the document types whose providers belong to that
 * module. Opening a tree node that has an address, or activating a document type, goes through
 * Navigate to IWorkbenchService; any exception there is shown by IShowExceptionService instead of
 * leaving the event handler. AddWindow embeds the windows the workbench opens in right-hand tabs,
 * and ActivateWindow brings one forward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// The shell's main window: on the left a page per module with its navigation tree and its
    /// document types; on the right the open windows, one tab each. Opening a tree node or a
    /// document type sends its address to the provider of the type.
    /// </summary>
    public class MainWindow : Form
    {
        private readonly SplitContainer _splitContainer;
        private readonly TabControl _moduleTabControl;
        private readonly TabControl _windowTabControl;
        private readonly ImageList _smallImages;
        private readonly ImageList _largeImages;

        public MainWindow()
        {
            SuspendLayout();
            Text = "Peltelor HR";
            Name = "MainWindow";
            _smallImages = new ImageList();
            _smallImages.ImageSize = new Size(16, 16);
            _largeImages = new ImageList();
            _largeImages.ImageSize = new Size(32, 32);
            _moduleTabControl = new TabControl();
            _moduleTabControl.Name = "moduleTabControl";
            _moduleTabControl.Dock = DockStyle.Fill;
            _windowTabControl = new TabControl();
            _windowTabControl.Name = "windowTabControl";
            _windowTabControl.Dock = DockStyle.Fill;
            _splitContainer = new SplitContainer();
            _splitContainer.Dock = DockStyle.Fill;
            // FixedPanel.Panel1 keeps the module column at its width when the window is resized;
            // only the window area grows.
            _splitContainer.FixedPanel = FixedPanel.Panel1;
            _splitContainer.Size = new Size(1200, 820);
            _splitContainer.SplitterDistance = 260;
            _splitContainer.Panel1.Controls.Add(_moduleTabControl);
            _splitContainer.Panel2.Controls.Add(_windowTabControl);
            Controls.Add(_splitContainer);
            Size = new Size(1200, 850);
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registration comes before the module pages are built, so from then on the workbench
            // can place windows in this form.
            Factory.GetService<IWorkbenchService>().MainWindow = this;
            foreach (NavigationTreeView treeView in Factory.GetService<TreeNavigationWindowService>().TreeViews)
            {
                AddModule(treeView);
            }
        }

        /// <summary>
        /// Shows a window in a tab of its own.
        /// </summary>
        public void AddWindow(Form window)
        {
            TabPage page = new TabPage(window.Text);
            // A Form must stop being top-level before it can sit inside a TabPage as a child
            // control.
            window.TopLevel = false;
            window.FormBorderStyle = FormBorderStyle.None;
            window.Dock = DockStyle.Fill;
            page.Controls.Add(window);
            _windowTabControl.TabPages.Add(page);
            _windowTabControl.SelectedTab = page;
            window.TextChanged += delegate { page.Text = window.Text; };
            // Disposal is the one place a tab is removed, whether the window closes itself or
            // other code disposes it.
            window.Disposed += delegate
            {
                _windowTabControl.TabPages.Remove(page);
                page.Dispose();
                // Mono does not show the page that moves into the selected place: it is selected anew.
                TabPage selected = _windowTabControl.SelectedTab;
                _windowTabControl.SelectedIndex = -1;
                _windowTabControl.SelectedTab = selected;
            };
            // Closing leads to disposal, which runs the handler above and removes the tab.
            window.FormClosed += delegate { window.Dispose(); };
            window.Show();
            page.Text = window.Text;
        }

        public void ActivateWindow(Form window)
        {
            // If the window is in no tab, the selection is left as it is.
            foreach (TabPage page in _windowTabControl.TabPages)
            {
                if (page.Controls.Contains(window))
                {
                    _windowTabControl.SelectedTab = page;
                }
            }
        }

        private void AddModule(NavigationTreeView treeView)
        {
            TreeView tree = new TreeView();
            tree.Name = treeView.ModuleName;
            tree.Dock = DockStyle.Fill;
            // The tree keeps its NavigationTreeView in Tag, which Tree_BeforeExpand reads to load
            // children.
            tree.Tag = treeView;
            AddNodes(tree.Nodes, treeView.GetChildNodes(null));
            tree.BeforeExpand += new TreeViewCancelEventHandler(Tree_BeforeExpand);
            tree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { OpenNode(e.Node); };
            tree.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && tree.SelectedNode != null)
                {
                    OpenNode(tree.SelectedNode);
                }
            };

            ListView documents = new ListView();
            documents.Name = "documents";
            documents.Dock = DockStyle.Fill;
            documents.SmallImageList = _smallImages;
            documents.LargeImageList = _largeImages;
            documents.View = View.List;
            foreach (IDocumentServiceProvider provider in Factory.GetService<IWorkbenchService>().Providers)
            {
                // An entry is made only for providers that are both a module node and a document
                // info provider, and that belong to this tree's module.
                IModuleNode module = provider as IModuleNode;
                IDocumentInfoProvider info = provider as IDocumentInfoProvider;
                if (module == null || info == null || module.ModuleName != treeView.ModuleName)
                {
                    continue;
                }
                if (info.SmallImage != null)
                {
                    // Images are keyed by TypeKey, the image key the list item below uses; a type
                    // without an image shows none.
                    _smallImages.Images.Add(provider.TypeKey, info.SmallImage);
                }
                if (info.LargeImage != null)
                {
                    _largeImages.Images.Add(provider.TypeKey, info.LargeImage);
                }
                ListViewItem item = new ListViewItem(info.DisplayName, provider.TypeKey);
                item.Tag = provider.TypeKey;
                documents.Items.Add(item);
            }
            documents.ItemActivate += delegate
            {
                if (documents.SelectedItems.Count > 0)
                {
                    // Opens the type's browse address: a TypeKey of Course gives
                    // /Course?action=Browse.
                    Navigate("/" + documents.SelectedItems[0].Tag + "?action=Browse");
                }
            };

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Size = new Size(250, 780);
            // The tree gets the upper 520 pixels of the module column and the document types get
            // the rest.
            split.SplitterDistance = 520;
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(documents);
            TabPage page = new TabPage(treeView.Text);
            page.Name = treeView.ModuleName;
            page.Controls.Add(split);
            _moduleTabControl.TabPages.Add(page);
        }

        private static void AddNodes(TreeNodeCollection treeNodes, NavigationNodeCollection nodes)
        {
            foreach (AddressNode node in nodes)
            {
                TreeNode treeNode = treeNodes.Add(node.Name, node.Text);
                treeNode.Tag = node;
                // Only nodes without an address can have children; a node with an address is a
                // leaf that opens on double-click or Enter.
                if (string.IsNullOrEmpty(node.Address))
                {
                    // Children are read when the node is first expanded.
                    treeNode.Nodes.Add(new TreeNode());
                }
            }
        }

        private void Tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A single child with no Tag is the placeholder from AddNodes. Real children always
            // carry their AddressNode, so a node is read only once, even when it turns out to have
            // no children.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                // Cleared before loading, so after an error the node has no children and is not
                // read again.
                e.Node.Nodes.Clear();
                try
                {
                    NavigationTreeView treeView = (NavigationTreeView)e.Node.TreeView.Tag;
                    AddNodes(e.Node.Nodes, treeView.GetChildNodes((AddressNode)e.Node.Tag));
                }
                catch (Exception ex)
                {
                    Factory.GetService<IShowExceptionService>().ShowException(ex);
                }
            }
        }

        private void OpenNode(TreeNode treeNode)
        {
            AddressNode node = treeNode.Tag as AddressNode;
            // A folder node has no address and does nothing here.
            if (node != null && !string.IsNullOrEmpty(node.Address))
            {
                Navigate(node.Address);
            }
        }

        private void Navigate(string address)
        {
            try
            {
                Factory.GetService<IWorkbenchService>().Navigate(address);
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
    }
}
