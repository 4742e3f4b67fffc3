/*
 * Editor for one training class that binds the entity to the form fields and shares it with the
 * TrainingClassExamEditerView used as the exam grid's row editor. Each DataSource change points
 * both binding sources at the new object and reloads the teacher grid with the IDs of teachers
 * linked to that class.
 */
using System;
using System.Collections.Generic;
using Peltelor.Common.UI;
using Peltelor.HR.Services;
using Peltelor.Common.Services;
using Peltelor.HR.UI;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.UI
{
    public partial class TrainingClassEditerView : HREditerView
    {
        public TrainingClassEditerView()
        {
            InitializeComponent();
            this.AddDataSource(trainingClassBindingSource);
            degExams.EditerView = _EditView;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor assigns it to the grid.
        /// </summary>
        TrainingClassExamEditerView _EditView = new TrainingClassExamEditerView();

        void InitData(TrainingClass pClass)
        {
            List<string> ids = new List<string>();
            // In Insert state, or when the source is not a TrainingClass, ids stays empty and the
            // grid reloads with an empty @Ids list.
            if (this.EditState != EditState.Insert && pClass != null)
            {
                ITrainingTeacherService pService = Peltelor.Common.Factory.GetService<ITrainingTeacherService>();
                ids = pService.GetTrainTeacherIdsByClassId(pClass.TrainingClassId);
            }
            brvTeacher.Parameters = new Peltelor.Common.Torridity.Query.Parameter[] { new Peltelor.Common.Torridity.Query.Parameter(){Name="@Ids",Value = ids}};
            brvTeacher.Reload();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            trainingClassBindingSource.DataSource = base.DataSource;
            base.OnDataSourceChanged(e);
            // The 'as' cast yields null for any other type of source, and InitData handles that
            // case.
            TrainingClass pClass = base.DataSource as TrainingClass;
            _EditView._trainingClassBindingSource.DataSource = pClass;
            InitData(pClass);
        }


        public override void EndEdit()
        {
            base.EndEdit();
            // The base class ends its edit first, then any pending field value is committed to the
            // entity.
            trainingClassBindingSource.EndEdit();
        }
    }
}
