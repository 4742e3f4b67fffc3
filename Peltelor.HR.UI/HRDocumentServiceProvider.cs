using System;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// The provider of an HR document type. Its addresses (/TypeKey?action=...) carry the
    /// standard actions: Browse shows the list window (CreateBrowseWindow), New a document window
    /// (CreateDocumentWindow) over a new record of the business service, Open&amp;id=... one over
    /// the record read. Other actions are left to the subclass (Execute returns false).
    /// </summary>
    public class HRDocumentServiceProvider : IDocumentServiceProvider, IModuleNode
    {
        protected virtual IWindow CreateBrowseWindow()
        {
            return null;
        }

        protected virtual DocumentWindow CreateDocumentWindow()
        {
            return null;
        }

        public virtual object GetBusinessService(object pCustom)
        {
            return null;
        }

        public virtual string TypeKey
        {
            get { return null; }
        }

        public virtual string ModuleName
        {
            get { return null; }
        }

        public virtual AccreditedPower PowerType
        {
            get { return AccreditedPower.None; }
        }

        /// <summary>
        /// Called once the shell has the provider (hooks into the navigation trees).
        /// </summary>
        protected virtual void OnConnection()
        {
        }

        public void Connect()
        {
            OnConnection();
        }

        public bool Execute(Uri pAddress)
        {
            UriQueryCollection query = new UriQueryCollection(pAddress.Query);
            return Execute(pAddress, query["action"], query);
        }

        protected virtual bool Execute(Uri pAddress, string pAction, UriQueryCollection pQueryCollection)
        {
            IDocumentService service = GetBusinessService(null) as IDocumentService;
            switch (pAction)
            {
                case "Browse":
                    ShowBrowseWindow();
                    return true;
                case "New":
                    OpenDocument(service, service.Create(), EditState.Insert);
                    return true;
                case "Open":
                    OpenDocument(service, service.Read(pQueryCollection["id"]), EditState.Edit);
                    return true;
            }
            return false;
        }

        protected string GetBrowseWindowName()
        {
            return TypeKey + "BrowseWindow";
        }

        /// <summary>
        /// Shows the list window of the type (the open one, its lists run again).
        /// </summary>
        private void ShowBrowseWindow()
        {
            IWorkbenchService workbench = Factory.GetService<IWorkbenchService>();
            Form window = workbench.FindWindow(GetBrowseWindowName(), null);
            if (window == null)
            {
                window = (Form)CreateBrowseWindow();
                IDocumentInfoProvider info = this as IDocumentInfoProvider;
                if (window.Text.Length == 0 && info != null)
                {
                    window.Text = info.DisplayName;
                }
            }
            else if (window is PeltelorBrowseWindow)
            {
                ((PeltelorBrowseWindow)window).RefreshData();
            }
            workbench.ShowWindow(window);
        }

        private void OpenDocument(IDocumentService service, object dataEntity, EditState editState)
        {
            DocumentWindow window = CreateDocumentWindow();
            window.BusinessService = service;
            window.Open(dataEntity, editState);
            Factory.GetService<IWorkbenchService>().ShowWindow(window);
        }

        /// <summary>
        /// Shows a list window of the type given (the open one if there is one); an error is shown
        /// to the user.
        /// </summary>
        protected void SafeShowBrowseWindow(Type windowType)
        {
            try
            {
                IWorkbenchService workbench = Factory.GetService<IWorkbenchService>();
                Form window = workbench.FindWindow(null, windowType);
                if (window == null)
                {
                    window = (Form)Activator.CreateInstance(windowType);
                }
                else if (window is PeltelorBrowseWindow)
                {
                    ((PeltelorBrowseWindow)window).RefreshData();
                }
                workbench.ShowWindow(window);
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
    }
}
