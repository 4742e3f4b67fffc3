/*
 * Writes a Debug-level line to ILogService after each save or delete by the owning business
 * service, formatting a resource message with the entity's Oid and TypeKey. InitializeComponent
 * fetches the log service and attaches both handlers, and CeasingComponent detaches them.
 */
using System;
using Peltelor.Common.Services;
using Peltelor.Common;
using Peltelor.Common.Torridity;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 实体插件
    /// 用于写日志的实体插件
    /// </summary>
    public class LogAddin<DT, OW> : BusinessServiceAddin<DT, OW>
        where DT : IDataEntityBase
        where OW : BusinessServiceEx<DT>
    {
        /// <summary>
        /// 插件名
        /// </summary>
        public const string NAME = "LogAddin";
        private ILogService _logManager;

        private EventHandler<BusinessServiceBase<DT>.SaveAfterArgs> _saveAfter;
        private EventHandler<BusinessServiceBase<DT>.DeleteAfterArgs> _deleteAfter;

        /// <summary>
        /// 构造方法
        /// </summary>
        public LogAddin()
        {
            // Kept as fields so that CeasingComponent removes the same delegate instances that
            // InitializeComponent added.
            _saveAfter = new EventHandler<BusinessServiceBase<DT>.SaveAfterArgs>(Owner_SaveAfter);
            _deleteAfter = new EventHandler<BusinessServiceBase<DT>.DeleteAfterArgs>(Owner_DeleteAfter);
        }

        /// <summary>
        /// 插件初始化方法
        /// </summary>
        protected override void InitializeComponent()
        {
            _logManager = (ILogService)GetService(typeof(ILogService));
            Owner.SaveAfter += _saveAfter;
            Owner.DeleteAfter += _deleteAfter;
        }

        /// <summary>
        /// 插件停止方法
        /// </summary>
        protected override void CeasingComponent()
        {
            // Only the handlers are detached; _logManager stays assigned.
            Owner.SaveAfter -= _saveAfter;
            Owner.DeleteAfter -= _deleteAfter;
        }

        private void Owner_SaveAfter(object sender, BusinessServiceBase<DT>.SaveAfterArgs e)
        {
            string message = "";
            // New entities get the insert message and existing ones the save message; both receive
            // the Oid and then the TypeKey as format arguments.
            if (e.IsNewEntity)
            {
                message = string.Format(global::Peltelor.Common.Business.Properties.Resources.InsertSuccessMessage, e.DataEntity.Oid, e.DataEntity.TypeKey);
            }
            else
            {
                message = string.Format(global::Peltelor.Common.Business.Properties.Resources.SaveSuccessMessage, e.DataEntity.Oid, e.DataEntity.TypeKey);
            }
            // The sender's type is passed as the log source.
            _logManager.Write(message, LogType.Debug, sender.GetType());
        }

        private void Owner_DeleteAfter(object sender, BusinessServiceBase<DT>.DeleteAfterArgs e)
        {
            string message = string.Format(global::Peltelor.Common.Business.Properties.Resources.DeleteSuccessMessage, e.DataEntity.Oid, e.DataEntity.TypeKey);
            _logManager.Write(message, LogType.Debug, sender.GetType());
        }
    }
}
