/*
 * Lets the user pick training classes and assign them to a set of employees. On load, the class
 * table from the training-class service fills the left grid, and an empty copy of its schema backs
 * the right grid. The move buttons and grid double-clicks shift rows between the two DataTables,
 * stamping the chosen class type on rows moving right. OK turns the right-hand rows into
 * TrainingEmpClass records, copies them onto every flagged employee, saves all loaded employees
 * and raises Edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;

using Peltelor.Common;
using Peltelor.Common.Permission;
using Peltelor.Common.ExDataExchange;

using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;

using Peltelor.Common.UI;
using Peltelor.Common.UI.ExDataExchange;

using Peltelor.HR.UI.Properties;

namespace Peltelor.HR.UI
{
    public partial class TrainingEmpClassConfig : Form
    {
        /// <summary>
        /// Raised only after a successful save in btnOK_Click, with the OK button's sender and
        /// event args.
        /// </summary>
        public event EventHandler Edited;
        public TrainingEmpClassConfig()
        {
            InitializeComponent();
        }

        private object[] _ids;
        /// <summary>
        /// Write-only; must be set before the form loads, because the Load handler passes these ids
        /// to the employee service to choose which employees are edited.
        /// </summary>
        public object[] Ids
        {
            set { _ids = value; }
        }
        
        private void TrainingEmpClassConfig_Load(object sender, EventArgs e)
        {
            ITrainingClassService service = Factory.GetService<ITrainingClassService>();
            DataTable dt = service.GetClasses();
            // These two columns start empty and are filled by the move-right methods with the
            // picked class type's value and display text.
            DataColumn typeColumn = new DataColumn("ClassType", Type.GetType("System.String"));
            DataColumn typeNameColumn = new DataColumn("ClassTypeName", Type.GetType("System.String"));
            dt.Columns.Add(typeColumn);
            dt.Columns.Add(typeNameColumn);

            // Clone copies only the schema, so the right grid starts empty but accepts rows
            // imported from the left table.
            DataTable selectedDataTable = dt.Clone();
            this.degSelectingClass.DataSource = dt;
            this.degSelectedClass.DataSource = selectedDataTable;

            IDocumentService<Employee> employeeService = Factory.GetService<IEmployeeServiceEx>();
            // The check-all and OK handlers later cast this data source to Employee[], so Read is
            // expected to return an array.
            this.empsBindingSource.DataSource = employeeService.Read(_ids, true);
        }

        private void selectCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            //全部选中或全部取消
            Employee[] employees = (Employee[])this.empsBindingSource.DataSource;
            if (this.selectCheckEdit.Checked)
            {
                foreach (Employee emp in employees)
                {
                    emp.Flag = true;
                }
            }
            else
            {
                foreach (Employee emp in employees)
                {
                    emp.Flag = false;
                }
            }
            // Flag is changed on the objects directly, so the grid needs a refresh to show the new
            // check states.
            this.gridView1.RefreshData();
        }

        /// <summary>
        /// Copies the row into the right-hand table with the current class type stamped on it, then
        /// deletes it from the left one; the stamp is written before ImportRow so the copy carries
        /// it.
        /// </summary>
        private void MoveClassToRight(Object pObj)
        {
            DataRowView dataView = (DataRowView)pObj;
            DataTable dtChecked = (DataTable)this.degSelectedClass.DataSource;

            DataRow dr = dataView.Row;
            dr["ClassType"] = this.typeHRPickList.Value;
            dr["ClassTypeName"] = this.typeHRPickList.DisplayText;

            dtChecked.ImportRow(dr);
            dtChecked.AcceptChanges();
          
            DataTable dtChecking = (DataTable)this.degSelectingClass.DataSource;
            dtChecking.Rows.Remove(dataView.Row);
            dtChecking.AcceptChanges();
        }

        /// <summary>
        /// The stamped ClassType stays on the row when it returns left; a later move right
        /// overwrites it.
        /// </summary>
        private void MoveClassToLeft(Object pObj)
        {
            DataRowView dataView = (DataRowView)pObj;
            DataTable dtChecking = (DataTable)this.degSelectingClass.DataSource;
            DataRow dr = dataView.Row;
            dtChecking.ImportRow(dr);
            dtChecking.AcceptChanges();
            this.degSelectingClass.DataSource = dtChecking;


            DataTable dtChecked = (DataTable)this.degSelectedClass.DataSource;
            dtChecked.Rows.Remove(dr);
            dtChecked.AcceptChanges();
        }

        #region 事件处理
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            try
            {
                int iRow = this.gridView3.FocusedRowHandle;
                if (this.gridView3.FocusedRowHandle < 0)
                {
                    return;
                }
                // Selected handles are turned into row objects before any move, because removing
                // rows renumbers the handles that follow.
                int[] hanldes = this.gridView3.GetSelectedRows();
              
                if (hanldes != null && hanldes.Length > 0)
                {
                    object[] rows = Array.ConvertAll<int, object>(hanldes, this.gridView3.GetRow);
                    foreach (object row in rows)
                    {
                        MoveClassToLeft(row);
                    }
                }
                // Restores focus to the old position, which now holds whichever row slid into it,
                // if any.
                this.gridView3.FocusedRowHandle = iRow;
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Also runs on a double-click in the left grid.
        /// </summary>
        private void btnToRight_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws when no class type is picked; the catch below shows the message and
                // nothing moves.
                ValidateClassType();
                int iRow = this.gridView2.FocusedRowHandle;
                if (iRow < 0)
                {
                    return;
                }
                int[] hanldes = this.gridView2.GetSelectedRows();
                if (hanldes != null && hanldes.Length > 0)
                {
                    object[] rows = Array.ConvertAll<int, object>(hanldes, this.gridView2.GetRow);
                    foreach (object row in rows)
                    {
                        MoveClassToRight(row);
                    }                    
                }
                this.gridView2.FocusedRowHandle = iRow;
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        private void btnToRightAll_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateClassType();

                if (this.gridView2.RowCount < 0)
                {
                    return;
                }

                DataTable dtChecked = (DataTable)this.degSelectedClass.DataSource;
                // Row handles 0..RowCount-1 are read here, and the source table is cleared only
                // after the loop so the handles stay valid while copying.
                for (int i = 0; i < this.gridView2.RowCount; i++)
                {
                    DataRowView dataView = (DataRowView)this.gridView2.GetRow(i);
                    dataView.Row["ClassType"] = this.typeHRPickList.Value;
                    dataView.Row["ClassTypeName"] = this.typeHRPickList.DisplayText;
                    dtChecked.ImportRow(dataView.Row);
                }
                dtChecked.AcceptChanges();

                DataTable dtChecking = (DataTable)this.degSelectingClass.DataSource;
                dtChecking.Rows.Clear();
                dtChecking.AcceptChanges();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// Unlike the move-right buttons, this needs no class type to be picked.
        /// </summary>
        private void btnToLeftAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView3.RowCount < 0)
                {
                    return;
                }

                DataTable dtChecking = (DataTable)this.degSelectingClass.DataSource;
                for (int i = 0; i < this.gridView3.RowCount; i++)
                {
                    DataRowView dataView = (DataRowView)this.gridView3.GetRow(i);
                    dtChecking.ImportRow(dataView.Row);
                }
                dtChecking.AcceptChanges();

                DataTable dtChecked = (DataTable)this.degSelectedClass.DataSource;
                dtChecked.Rows.Clear();
                dtChecked.AcceptChanges();
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// The ArgumentNullException carries only the localized prompt and is meant to be caught by
        /// the move handlers and shown to the user.
        /// </summary>
        private void ValidateClassType()
        {
            if (string.IsNullOrEmpty(this.typeHRPickList.Value))
            {
                throw new ArgumentNullException(null, Resources.TrainingEmpClassConfig_PleaseSelectClassType);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With no rows on the right, every flagged employee ends up with an empty class list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //将Grid转换为培训班级列表
            TrainingEmpClass[] empClasses = new TrainingEmpClass[this.gridView3.RowCount];
            for (int i = 0; i < this.gridView3.RowCount; i++)
            {
                TrainingEmpClass empClass = new TrainingEmpClass();
                empClass.ClassTypeId = ((DataRowView)this.gridView3.GetRow(i)).Row["ClassType"].ToString();
                // Index 0 is the first column of the table returned by GetClasses.
                empClass.TrainingClassId = ((DataRowView)this.gridView3.GetRow(i)).Row[0].ToString();
                empClass.Flag = true;
                empClasses[i] = empClass;
            }

            //保存到数据集合
            Employee[] employees = (Employee[])this.empsBindingSource.DataSource;

            // Example: with two classes on the right and two of three employees flagged, each
            // flagged employee's list is replaced by two clones, four new Guids in all. The
            // unflagged one keeps its list and only has Flag set to true.
            foreach (Employee emp in employees)
            {
                if (emp.Flag)
                {
                    emp.TrainingEmpClass.Clear();
                    for (int i = 0; i < empClasses.Length; i++)
                    {
                        // The template's id is regenerated before each Clone call, so no two
                        // clones are made from the same id.
                        empClasses[i].TrainingEmpClassId = Guid.NewGuid().ToString();
                        emp.TrainingEmpClass.Add(empClasses[i].Clone() as TrainingEmpClass);
                    }
                }
                else
                {
                    emp.Flag = true;
                }
            }
             
            IDocumentService<Employee> employeeService = Factory.GetService<IEmployeeServiceEx>();
            // Saves every loaded employee, not only the flagged ones.
            employeeService.Save(employees);
            if (Edited != null)
            {
                Edited(sender, e);
            }
            this.Close();
        }
        #endregion
    }
}
