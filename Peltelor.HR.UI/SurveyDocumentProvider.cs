/*
 * Acts as the factory the document framework calls for survey records. It creates the browse and
 * document windows, returns the survey business service, and describes the type: key, display
 * name, icons, module and power type. On connection it subscribes to the plan tree's
 * LoadChildNodes event before the base connection runs. Execute gives each address action to the
 * base provider first, and handles "BrowseAnalyse" only when the base did not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.Common.Services;
using Peltelor.Common.UI.Utils;
using Peltelor.HR.UI.Common;
using Peltelor.HR.Services;
using Peltelor.HR.UI.Properties;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人力资源计划方案模块对外公布的单据类型的工厂
    /// </summary>
    /// <remarks> 
    /// 相关说明：单据 数据 类型表<br></br>
    /// 
    /// 相关文件 XXXBrowseWindow.cs 继承自 BrowseDocumentWindow<br></br>
    /// 相关文件 XXXDocument.cs     继承自 PeltelorDocumentWindow<br></br>
    /// <br></br>
    /// 此文件XXXDocumentProvider.cs 它们的工厂
    /// </remarks>
    public class SurveyDocumentProvider : HRDocumentServiceProvider, IDocumentInfoProvider
    {
        //创建业务浏览器类型的窗口。（单据的Browse）
        protected override IWindow CreateBrowseWindow()
        {
            SurveyBrowseWindow surveyBrowseWindow = new SurveyBrowseWindow();
            {
                // 设置业务浏览器窗口的内部名称
                surveyBrowseWindow.Name = GetBrowseWindowName();
            }

            return surveyBrowseWindow;
        }

        // 创建业务单据窗口
        protected override DocumentWindow CreateDocumentWindow()
        {
            // A new document window is built on every call.
            return new SurveyDocument();
        }

        // 获取单据对应的服务
        public override object GetBusinessService(object pCustom)
        {
            // pCustom is not used; every caller gets the ISurveyService from Factory.
            return Factory.GetService<ISurveyService>();
        }

        // 单据类型的唯一标识
        public override string TypeKey
        {
            // This key matches the TypeKey of both windows this provider creates.
            get { return "Survey"; }
        }

        // 扩展插件被加载
        protected override void OnConnection()
        {
            TreeNavigationWindowService treeService = Factory.GetService<TreeNavigationWindowService>();

            // Each call of OnConnection adds another subscription to this event.
            treeService.HumanResourcePlanTreeView.LoadChildNodes += HumanResourcePlanTreeView_LoadChildNodes;

            base.OnConnection();
        }

        private void HumanResourcePlanTreeView_LoadChildNodes(object sender, LoadChildNodesEventArgs e)
        {
        }

        /// <summary>
        /// The return value tells the caller whether the action was handled. True comes from the
        /// base or from a case below; false comes from an unknown action or a caught exception.
        /// </summary>
        protected override bool Execute(Uri pAddress, string pAction, UriQueryCollection pQueryCollection)
        {
            // Any exception from the base is shown to the user and reported as not handled.
            try
            {
                // 先启用基类
                bool ret = base.Execute(pAddress, pAction, pQueryCollection);
                // Only actions the base provider did not handle are tried here; an action this
                // provider does not know either is reported as not handled.
                if (!ret)
                {
                    // This starts as true so that a known case only needs to break; the default
                    // case sets it back to false.
                    ret = true;
                    switch (pAction)
                    {
                        case "BrowseAnalyse":
                            {
                                // The analysis browse window is opened by its type, not by
                                // creating an instance here.
                                SafeShowBrowseWindow(typeof(SurveyAnalyseBrowseWindow));
                                break;
                            }
                        default:
                            ret = false;
                            break;
                    }
                }

                return ret;
            }
            catch (Exception e)
            {
                // The error goes to the shown-exception service instead of propagating, and the
                // action counts as not handled.
                Factory.GetService<IShowExceptionService>().ShowException(e);
                return false;
            }
        }

        #region IDocumentProvider 成员


        public string DisplayName
        {
            // DisplayName and the two images come from the module's resources and describe this
            // document type.
            get { return Resources.HRSurveyDisplayName; }
        }
        public Image LargeImage
        {
            get { return Resources.HRSurvey_32; }
        }

        public Image SmallImage
        {
            get { return Resources.HRSurvey_16; }
        }
        #endregion


        // 模块名称
        public override string ModuleName
        {
            // This names the module the type belongs to; it is the same module as the plan tree
            // used in OnConnection.
            get { return "HumanResourcePlanModule"; }
        }

        // 业务权限类型
        public override AccreditedPower PowerType
        {
            get { return AccreditedPower.None; }
        }

    }
}
