/*
 * A training-class editor view that refreshes everything when its data source changes. It points
 * the form's binding source at the class and gives the exam editor the result of Clone(), not the
 * class itself. It then reloads the teacher grid from the class's teacher ids and fills four
 * employee grids, one per class-type code plus one with a null type. The constructor attaches the
 * exam editor to the exam grid, and EndEdit runs the base step before committing the local binding
 * source.
 */
using System;
using System.Collections.Generic;
using Peltelor.Common.UI;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.HR.Services;
using Peltelor.Common;
using Peltelor.Common.Torridity.Query;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Business;


namespace Peltelor.HR.UI
{
    public partial class TrainingClassDetailUI : HREditerView
    {
        /// <summary>
        /// Exam editor shared with degExam; its binding source is reset on every data-source
        /// change.
        /// </summary>
        private TrainingClassExamEditerView _EditView = new TrainingClassExamEditerView();

        public TrainingClassDetailUI()
            : base()
        {
            InitializeComponent();
            this.brvTeacher.SetTopPannelVisable(false);
            this.degExam.EditerView = this._EditView;
        }

        private  void InitData(TrainingClass pClass)
        {
            string strTrainingClassId = "";
            if (pClass != null)
            {
                strTrainingClassId = pClass.TrainingClassId;
            }
            List<string> lstTraingTeacherId = new List<string>();
            // New classes and classes without an id skip the service call, so the teacher query
            // runs with an empty id list.
            if (this.EditState != EditState.New && !String.IsNullOrEmpty(strTrainingClassId))
            {
                ITrainingTeacherService service = Peltelor.Common.Factory.GetService<ITrainingTeacherService>();
                lstTraingTeacherId = service.GetTrainTeacherIdsByClassId(strTrainingClassId);
            }
            // The parameter array is replaced before Reload, so the query always gets the current
            // class's ids.
            Parameter p = new Parameter();
            p.Name = "@Ids";
            p.Value = lstTraingTeacherId;
            this.brvTeacher.Parameters = new Parameter[] { p };
            this.brvTeacher.Reload();
        }

        /// <summary>
        /// 当DataSource 发生变化的时候，同步数据到 EditView
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            this._trainingClassBindingSource.DataSource = this.DataSource;
            base.OnDataSourceChanged(e);
            // No class (null or another object) is shown as a blank one.
            TrainingClass pClass = this.DataSource as TrainingClass ?? new TrainingClass();
            this._EditView._trainingClassBindingSource.DataSource = pClass.Clone();
            this.InitData(pClass);
            // A class with no id (a blank one) gets empty employee grids.
            this.peltelorEditGridCompulsory.DataSource = Factory.GetService<IEmployeeServiceEx>().GetEmpTrainInfo(pClass.TrainingClassId, "ClassType_001");
            this.peltelorEditGridElective.DataSource = Factory.GetService<IEmployeeServiceEx>().GetEmpTrainInfo(pClass.TrainingClassId, "ClassType_002");
            this.peltelorEditGridSelfEducated.DataSource = Factory.GetService<IEmployeeServiceEx>().GetEmpTrainInfo(pClass.TrainingClassId, "ClassType_003");
            this.peltelorEditGridAll.DataSource = Factory.GetService<IEmployeeServiceEx>().GetEmpTrainInfo(pClass.TrainingClassId, null);
        }

        public override void EndEdit()
        {
            // The base edit is ended first; only then does the local binding source commit its
            // pending edit to the class.
            base.EndEdit();
            this._trainingClassBindingSource.EndEdit();
        }
    }
}
