/*
 * Rejects saving an entity when one of the owner service's CheckFieldList properties holds a
 * string value that another stored record of the same type already has. Before each save it looks
 * up records with that value and compares their primary keys with the entity's own. A conflict is
 * reported by adding a BusinessRuleException to the save arguments and marking the property error,
 * not by throwing.
 */
using System;

using Peltelor.Common.Torridity.Persistence;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;
using System.Data;
using Peltelor.Common.ConnAdp;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Business;

namespace Peltelor.Common.Services
{
    /// <summary>
    ///检查字段是否存在的插件
    /// </summary>
    public class CheckFieldUniqueAddin<DT, OW> :
        BusinessServiceAddin<DT, OW>
        where DT : IDataEntity
        where OW : BusinessServiceEx<DT>
    {
        public const string NAME = "CrmCheckFieldAddin";

        /// <summary>
        /// The same delegate instance is attached in InitializeComponent and detached in
        /// CeasingComponent.
        /// </summary>
        private EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs> _saveBefore;

        public CheckFieldUniqueAddin()
        {
            _saveBefore = new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
        }

        protected override void InitializeComponent()
        {
            Owner.SaveBefore += _saveBefore;
        }

        protected override void CeasingComponent()
        {
            Owner.SaveBefore -= _saveBefore;
        }

        /// <summary>
        /// 统一编号检查。
        /// </summary>
        /// <param name="e">办理前参数。</param>
        /// <param name="pPropertyName">需要检查的属性名称</param>
        private void CheckRepeat(BusinessServiceBase<DT>.SaveBeforeArgs e, string pPropertyName)
        {
            try
            {
                IDataEntity vDataEntity = e.DataEntity as IDataEntity;

                bool hasCheckError = false;
                ISimpleProperty vProp = vDataEntity.GetDataEntityType().SimpleProperties[pPropertyName];
                string vValue = vProp.GetValue(vDataEntity) as string;
                // Null, empty or non-string values are skipped, so they are never treated as
                // duplicates.
                if (!string.IsNullOrEmpty(vValue))
                {
                    ISimpleProperty vSysIdProp = vDataEntity.GetDataEntityType().PrimaryKey;
                    string vSysId = vSysIdProp.GetValue(vDataEntity) as string;
                    IQueryBuilder vQuery = GetService<IQueryBuilder>();
                    IQueryItem vExpress = null;
                    vExpress = new Expression(pPropertyName, ConditionType.Equal, vValue);
                    DataTable vDataTable = vQuery.ExecuteSelect(e.DataEntity.TypeKey,
                         new string[] { vSysIdProp.Name }
                         , null, vExpress);
                    // Two or more matches always conflict, while a single match conflicts only
                    // when its trimmed key differs from this entity's key. For example, editing
                    // record A1 whose value is found only on A1 passes, but a new record that
                    // finds the value on B2 fails.
                    int vCount = vDataTable.Rows.Count;

                    if (vCount > 1)
                    {
                        hasCheckError = true;
                    }
                    else if (vCount == 1 && vDataTable.Rows[0][0].ToString().Trim() != vSysId)
                    {
                        hasCheckError = true;
                    }
                    if (hasCheckError)
                    {
                        string vMessage = string.Format(Peltelor.Common.Business.Properties.Resources.Error_FieldRepeat, pPropertyName);

                        e.Exceptions.Add(new BusinessRuleException(vMessage));
                        vDataEntity.SetPropertyError(pPropertyName, vMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are collected in e.Exceptions alongside rule violations instead
                // of escaping the save event.
                e.Exceptions.Add(ex);
                return;
            }

        }



        private void Owner_SaveBefore(Object sender, BusinessServiceBase<DT>.SaveBeforeArgs e)
        {
            IDataEntityType vType;
            DT vDataEntity = e.DataEntity;
            // Entities carrying SKIP_UNIQUE_FLAG in their extended properties bypass every
            // uniqueness check.
            if (vDataEntity.ExtendedProperties.Contains(Constant.SKIP_UNIQUE_FLAG)) return;
            try
            {
                vType = e.DataEntity.GetDataEntityType();

                foreach (string vPropName in Owner.CheckFieldList)
                {
                    // Names in CheckFieldList that are not simple properties of this entity's type
                    // are ignored.
                    if (vType.SimpleProperties.Contains(vPropName))
                    {
                        CheckRepeat(e, vPropName);
                    }
                }
            }
            catch (Exception ex)
            {
                e.Exceptions.Add(ex);
                return;
            }


        }



    }
}
