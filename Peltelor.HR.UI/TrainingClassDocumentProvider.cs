/*
 * Connects training classes to the document framework by creating the browse and document windows
 * and by supplying the service, display name, icons, module name and power type. OnConnection
 * hooks the training management tree, so expanding "TrainBasicSettingManage" adds a browse node
 * and expanding "TrainPlanManager" adds a node for employee class periods. Both nodes carry
 * "/TrainingClass?action=..." addresses. Execute gives each action to the base class first, then
 * handles the periods action itself.
 */
using System;
using System.Drawing;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.Common.Services;
using Peltelor.HR.Services;
using Peltelor.HR.DataEntities;
using System.Windows.Forms;

namespace Peltelor.HR.UI
{
    public class TrainingClassDocumentProvider : HRDocumentServiceProvider, IDocumentInfoProvider, IDocumentServiceProvider
    {
        protected override IWindow CreateBrowseWindow()
        {
            TrainingClassBrowseDocumentWindow pWindow = new TrainingClassBrowseDocumentWindow();
            // The window takes the name returned by GetBrowseWindowName rather than the fixed name
            // its constructor sets.
            pWindow.Name = this.GetBrowseWindowName();
            return pWindow;
        }

        protected override DocumentWindow CreateDocumentWindow()
        {
            return new TrainingClassDocument();
        }

        public override object GetBusinessService(object pCustom)
        {
            // pCustom is ignored, and every call fetches ITrainingClassService from Factory.
            return Peltelor.Common.Factory.GetService<ITrainingClassService>();
        }

        public override string TypeKey
        {
            get { return "TrainingClass"; }
        }

        protected override void OnConnection()
        {
            // The base connection logic runs before the tree handler is attached.
            base.OnConnection();
            TreeNavigationWindowService pService = Peltelor.Common.Factory.GetService<TreeNavigationWindowService>();
            pService.TrainEmpolderManagementTreeView.LoadChildNodes += new LoadChildNodesEventHandler(TrainEmpolderManagementTreeView_LoadChildNodes);
        }
        void TrainEmpolderManagementTreeView_LoadChildNodes(object sender, LoadChildNodesEventArgs e)
        {
            // The two checks are independent and use exact ordinal name matches, and a null node
            // adds nothing. Children of any other node are left to other handlers.
            if (e.Node != null && String.Equals(e.Node.Name, "TrainBasicSettingManage"))
            {
                //培训课程浏览
                NavigationNode node = new NavigationNode(this.TypeKey, "/TrainingClass?action=Browse");
                node.Name = "TrainingClassBrowse";
                node.Text = HR.UI.Properties.Resources.Prog_TrainingClassBrowse;
                node.OrderNumber = 2;
                e.Nodes.Add(node);
            }
            if (e.Node != null && String.Equals(e.Node.Name, "TrainPlanManager"))
            {
                //培训期次
                AddressNode empClassNode = new AddressNode(Peltelor.HR.UI.Properties.Resources.TrainingEmpClass, "/TrainingClass?action=TrainingEmpClassBrowseWindow");
                empClassNode.OrderNumber = 10;
                empClassNode.Name = "TrainingEmpClassBrowseWindow";
                empClassNode.Text = HR.UI.Properties.Resources.Prog_TrainingEmpClassBrowseWindow;
                e.Nodes.Add(empClassNode);
            }
        }

        protected override bool Execute(Uri pAddress, string pAction, UriQueryCollection pQueryCollection)
        {
            try
            {
                // An action the base class handles returns true at once and never reaches the
                // switch below.
                if (base.Execute(pAddress, pAction, pQueryCollection))
                {
                    return true;
                }

                bool Result = true;
                switch (pAction)
                {
                    case "TrainingEmpClassBrowseWindow":
                        this.SafeShowBrowseWindow(typeof(TrainingEmpClassBrowseWindow));
                        break;
                    default:
                        // Returning false tells the caller that this provider did not recognise
                        // the action.
                        Result = false;
                        break;
                }
                return Result;
            }
            catch (Exception pEx)
            {
                // An exception from the base class or from opening the window is shown to the
                // user, and the method then returns false.
                Factory.GetService<IShowExceptionService>().ShowException(pEx);
            }
            return false;
        }

        #region IDocumentInfoProvider 成员

        public string DisplayName
        {
            get { return HR.UI.Properties.Resources.TrainingClassDisplayName; }
        }

        public Image LargeImage
        {
            get
            {
                return HR.UI.Properties.Resources.TrainingClass_32;
            }
        }

        public Image SmallImage
        {
            get
            {
                return HR.UI.Properties.Resources.TrainingClass_16;
            }
        }
        #endregion

        #region IModuleNode 成员

        public override string ModuleName
        {
            get
            {
                return "TrainEmpolderManagementModule";
            }
        }

        #endregion

        #region IModuleNode 成员


        public override AccreditedPower PowerType
        {
            get
            {
                return AccreditedPower.Hire;
            }
        }

        #endregion

    }
}
