using System;
using System.Data;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// Picks a code of the code list KindName (CodeInfo); Value is the code's id, DisplayText the
    /// DisplayColumn of the code (ScName unless set).
    /// </summary>
    public class HRPickList : LookupControl
    {
        private string _kindName;
        private string _displayColumn;
        private object _controlDataSource;

        public string KindName
        {
            get { return _kindName; }
            set { _kindName = value; ResetItems(); }
        }

        public string DisplayColumn
        {
            get { return _displayColumn; }
            set { _displayColumn = value; }
        }

        /// <summary>
        /// The codes to pick from (a DataTable, id first) instead of those of KindName.
        /// </summary>
        public object ControlDataSource
        {
            get { return _controlDataSource; }
            set { _controlDataSource = value; ResetItems(); }
        }

        protected override DataTable LoadItems()
        {
            if (_controlDataSource is DataTable)
            {
                return (DataTable)_controlDataSource;
            }
            if (string.IsNullOrEmpty(_kindName))
            {
                return null;
            }
            return Factory.GetService<ICodeInfoService>().GetPickListDataSource(_kindName, "KindName");
        }

        protected override string TextColumn
        {
            get { return string.IsNullOrEmpty(_displayColumn) ? "ScName" : _displayColumn; }
        }
    }

    public class HRButton : Button
    {
    }

    /// <summary>
    /// A command of an HR window: its handler is set after it is made.
    /// </summary>
    public class HRCommand : Command
    {
        private readonly string _action;

        public HRCommand(string name, string action)
            : base(name, null)
        {
            _action = action;
        }

        public string Action
        {
            get { return _action; }
        }

        public EventHandler ExecuteHandler
        {
            set { Handler = value; }
        }
    }
}
