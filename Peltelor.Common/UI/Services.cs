using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public interface IShowExceptionService
    {
        void ShowException(Exception ex);
    }

    /// <summary>
    /// Shows the message in a message box; a rule or verify failure is shown as a warning with
    /// its messages only. Other errors are also written in full to the console.
    /// </summary>
    public class ShowExceptionService : IShowExceptionService
    {
        public void ShowException(Exception ex)
        {
            while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            bool rule = ex is BusinessRuleException || ex is BusinessVerifyException;
            if (!rule)
            {
                Console.Error.WriteLine(ex);
            }
            MessageBox.Show(ex.Message, rule ? "Peltelor" : "Error", MessageBoxButtons.OK,
                rule ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Access power that a module's windows are checked against.
    /// </summary>
    public enum AccreditedPower
    {
        None,
        Hire
    }

    /// <summary>
    /// How an editor view holds its record. Insert and New both mean a record not yet saved.
    /// </summary>
    public enum EditState
    {
        Browse,
        Insert,
        New = Insert,
        Edit
    }

    /// <summary>
    /// A window the shell shows (browse and document windows).
    /// </summary>
    public interface IWindow
    {
    }

    /// <summary>
    /// Name and images of a document type, shown in the main window.
    /// </summary>
    public interface IDocumentInfoProvider
    {
        string DisplayName { get; }
        Image LargeImage { get; }
        Image SmallImage { get; }
    }

    /// <summary>
    /// The module a document type belongs to.
    /// </summary>
    public interface IModuleNode
    {
        string ModuleName { get; }
        AccreditedPower PowerType { get; }
    }

    /// <summary>
    /// Supplies the windows of one document type and handles its addresses
    /// (/TypeKey?action=Browse, New, Open&amp;id=...).
    /// </summary>
    public interface IDocumentServiceProvider
    {
        string TypeKey { get; }
        object GetBusinessService(object pCustom);
        void Connect();
        bool Execute(Uri pAddress);
    }

    /// <summary>
    /// The query part of an address.
    /// </summary>
    public class UriQueryCollection : NameValueCollection
    {
        public UriQueryCollection(string query)
        {
            foreach (string pair in (query ?? "").TrimStart('?').Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int i = pair.IndexOf('=');
                string name = i < 0 ? pair : pair.Substring(0, i);
                string value = i < 0 ? "" : pair.Substring(i + 1);
                Add(Uri.UnescapeDataString(name), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
        }
    }

    /// <summary>
    /// The shell: the connected document providers, the routing of addresses to them, and the
    /// main window that windows open in.
    /// </summary>
    public interface IWorkbenchService
    {
        MainWindow MainWindow { get; set; }
        IDocumentServiceProvider[] Providers { get; }
        void Connect(IDocumentServiceProvider provider);
        IDocumentServiceProvider GetProvider(string typeKey);
        bool Navigate(string address);
        void ShowWindow(Form window);
        Form FindWindow(string name, Type windowType);
        void RefreshBrowseWindows(string typeKey);
    }

    public class WorkbenchService : IWorkbenchService
    {
        private readonly List<IDocumentServiceProvider> _providers = new List<IDocumentServiceProvider>();
        private readonly List<Form> _windows = new List<Form>();
        private MainWindow _mainWindow;

        public MainWindow MainWindow
        {
            get { return _mainWindow; }
            set { _mainWindow = value; }
        }

        public IDocumentServiceProvider[] Providers
        {
            get { return _providers.ToArray(); }
        }

        public void Connect(IDocumentServiceProvider provider)
        {
            _providers.Add(provider);
            provider.Connect();
        }

        public IDocumentServiceProvider GetProvider(string typeKey)
        {
            foreach (IDocumentServiceProvider provider in _providers)
            {
                if (string.Equals(provider.TypeKey, typeKey))
                {
                    return provider;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends an address such as /TrainingClass?action=Browse to the provider of its type.
        /// </summary>
        public bool Navigate(string address)
        {
            Uri uri = new Uri(new Uri("peltelor://local/"), address);
            IDocumentServiceProvider provider = GetProvider(uri.AbsolutePath.Trim('/'));
            return provider != null && provider.Execute(uri);
        }

        /// <summary>
        /// Opens the window inside the main window, or on its own when there is none; an open window
        /// is brought to the front.
        /// </summary>
        public void ShowWindow(Form window)
        {
            if (_windows.Contains(window))
            {
                if (_mainWindow != null && !_mainWindow.IsDisposed)
                {
                    _mainWindow.ActivateWindow(window);
                }
                else
                {
                    window.Activate();
                }
                return;
            }
            _windows.Add(window);
            window.Disposed += delegate { _windows.Remove(window); };
            if (_mainWindow != null && !_mainWindow.IsDisposed)
            {
                _mainWindow.AddWindow(window);
            }
            else
            {
                window.Show();
            }
        }

        /// <summary>
        /// An open window with the name (or, with no name, of the type).
        /// </summary>
        public Form FindWindow(string name, Type windowType)
        {
            foreach (Form window in _windows)
            {
                if (!window.IsDisposed && (name != null ? window.Name == name : window.GetType() == windowType))
                {
                    return window;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the lists of the open list windows of the type again (after a save).
        /// </summary>
        public void RefreshBrowseWindows(string typeKey)
        {
            foreach (Form window in _windows.ToArray())
            {
                PeltelorBrowseWindow browseWindow = window as PeltelorBrowseWindow;
                if (browseWindow != null && !browseWindow.IsDisposed && browseWindow.TypeKey == typeKey)
                {
                    browseWindow.RefreshData();
                }
            }
        }
    }
}
