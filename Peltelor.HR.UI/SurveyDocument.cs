/*
 * Shows and edits one survey record in a document window, with a fill-docked SurveyEditerView set
 * as its editor view. Like the browse window, it rebuilds its caption from resources, here with
 * the RecordCreate format, and carries over only a trailing "*" from the base text.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 表格调查表格类型单据
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    /// <seealso cref="Peltelor.Common.UI.PeltelorDocumentWindow" />
    /// <seealso cref="Peltelor.Common.UI.DocumentWindowBase{Peltelor.Common.UI.EditController}" />
    public class SurveyDocument : PeltelorDocumentWindow
    {
        #region Constructor And Property
        public override string TypeKey
        {
            get { return "Survey"; }
        }

        public override string HelpKey
        {
            get { return "Survey"; }
        }

        // 单据的标题
        public override string Text
        {
            get
            {
                return ResetCaption(base.Text);
            }

            set
            {
                base.Text = value;
            }
        }


        /// <summary>
        /// 重定义标题
        /// </summary>
        private string ResetCaption(string pText)
        {
            if (pText.Contains("*"))
            {
                // For example, a base text of "X*" becomes the RecordCreate text formatted with
                // the survey analysis name, followed by "*".
                pText = string.Format(Properties.Resources.RecordCreate, Properties.Resources.HR_AnalyseHRSurvey) + "*";
            }
            else
            {
                pText = string.Format(Properties.Resources.RecordCreate, Properties.Resources.HR_AnalyseHRSurvey);
            }

            return pText;
        }
        #endregion

        //构造
        public SurveyDocument()
        {
            InitializeComponent();
        }


        #region 设计器

        private void InitializeComponent()
        {
            this.surveyEditerView =new SurveyEditerView();
            this.SuspendLayout();
           
            this.surveyEditerView.DataSource = null;
            this.surveyEditerView.Dock = DockStyle.Fill;
            this.surveyEditerView.Name = "SurveyEditerView1";
            this.surveyEditerView.Readonly = false;
            this.surveyEditerView.TabIndex = 0;

            this.Controls.Add(this.surveyEditerView);
            this.EditerView = this.surveyEditerView;
            this.Name = "SurveyDocument";
            this.Controls.SetChildIndex(this.surveyEditerView, 0);
            this.surveyEditerView.ResumeLayout(false);
            this.Size = new System.Drawing.Size(442, 422);
            this.ResumeLayout(false);
        }

        private SurveyEditerView surveyEditerView;
        #endregion
    }
}
