using System;
using System.Collections;
using System.Data;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// Edits one employee's classes of one class type: the class assignment dialog with the
    /// employee ticked and the type fixed. It starts with the classes the employee has (those of
    /// other types too, since OK replaces all of them); Saved is the dialog's Edited.
    /// </summary>
    public class TrainingEmpClassEdit : TrainingEmpClassConfig
    {
        private string _classTypeId;

        public string EmpId
        {
            set { Ids = new object[] { value }; }
        }

        public string ClassTypeId
        {
            set { _classTypeId = value; }
        }

        public event EventHandler Saved
        {
            add { Edited += value; }
            remove { Edited -= value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The dialog's own Load fills the class lists and reads the employee.
            base.OnLoad(e);
            HRPickList typePickList = (HRPickList)Controls.Find("typeHRPickList", true)[0];
            typePickList.Value = _classTypeId;
            typePickList.Enabled = false;
            Text = Text + ": " + typePickList.DisplayText;

            DataTable typeNames = Factory.GetService<ICodeInfoService>().GetPickListDataSource("ClassType", "KindName");
            DataTable available = (DataTable)((PeltelorEditGrid)Controls.Find("degSelectingClass", true)[0]).DataSource;
            DataTable chosen = (DataTable)((PeltelorEditGrid)Controls.Find("degSelectedClass", true)[0]).DataSource;
            IList employees = ((DataEntityListView)((PeltelorEditGrid)Controls.Find("degEmps", true)[0]).DataSource).SourceList;
            foreach (Employee employee in employees)
            {
                employee.Flag = true;
                foreach (TrainingEmpClass assigned in employee.TrainingEmpClass)
                {
                    DataRow row = FindRow(available, "TrainingClassId", assigned.TrainingClassId);
                    DataRow name = FindRow(typeNames, "CodeInfoId", assigned.ClassTypeId);
                    if (row == null)
                    {
                        continue;
                    }
                    row["ClassType"] = assigned.ClassTypeId;
                    row["ClassTypeName"] = name != null ? name["ScName"] : assigned.ClassTypeId;
                    chosen.ImportRow(row);
                    available.Rows.Remove(row);
                }
            }
            available.AcceptChanges();
            chosen.AcceptChanges();
        }

        private static DataRow FindRow(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row[column]) == value)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
