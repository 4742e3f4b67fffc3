/*
 * Manages the Code of entities implementing ICodeObject: a fresh code is drawn from
 * ICodeFlowService when an entity is created, and on save a code that already exists in storage is
 * replaced by another fresh one. For new entities, any stored row with the same code counts as a
 * clash. For existing entities, the check runs only when the code differs from the copy kept under
 * the ShadowCopy extended property. Finally, a code matching the type's serial rule is passed to
 * ICodeFlowService.SaveCode, which may rewrite it.
 */
using System;

using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.Fetching;
using Peltelor.Common.Torridity.Dao;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.Torridity.Process;



namespace Peltelor.Common.Services
{
    public class CodeAddin<DT, OW> : BusinessServiceAddin<DT, OW>
        where DT : IDataEntity
        where OW : BusinessServiceEx<DT>
    {
        public const string NAME = "CodeAddin";

        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            Owner.CreateAfter += new EventHandler<BusinessServiceBase<DT>.CreateAfterArgs>(Owner_CreateAfter);
            Owner.SaveBefore += new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
        }



        protected override void CeasingComponent()
        {
            base.CeasingComponent();
            // Removing freshly created delegates works because delegate equality compares target
            // and method, so these match the handlers added in InitializeComponent.
            Owner.CreateAfter -= new EventHandler<BusinessServiceBase<DT>.CreateAfterArgs>(Owner_CreateAfter);
            Owner.SaveBefore -= new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
        }


        /// <summary>
        /// Returns true when any stored row of type pTypeKey has this Code. Only the primary key
        /// column is selected, since only the row count is used.
        /// </summary>
        private bool IsRepeatedCode(Peltelor.Common.DataEntities.ICodeObject pCodeObject, string pTypeKey)
        {
            IQueryItem vWhere = new Expression("Code", ConditionType.Equal, pCodeObject.Code);
            Peltelor.Common.Core.IDataSourceEntry dataSourceEntry = (Peltelor.Common.Core.IDataSourceEntry)GetService(typeof(Peltelor.Common.Core.IDataSourceEntry));
            IQueryBuilder vQueryBuilder = OrmEntry.CreateQuery(dataSourceEntry.GetCurrentDbSource());
            IDataEntityType vDataEntityType = Peltelor.Common.Factory.GetService<IDataEntityTypeService>().DataEntityTypes[pTypeKey];
            System.Data.DataTable vResult = vQueryBuilder.ExecuteSelect(pTypeKey, 
                new string[]{vDataEntityType.PrimaryKey.Name}, null, vWhere);
            if (vResult.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        void Owner_CreateAfter(object sender, BusinessServiceBase<DT>.CreateAfterArgs e)
        {
            Peltelor.Common.DataEntities.ICodeObject vCodeObject = e.DataEntity as Peltelor.Common.DataEntities.ICodeObject;
            if (vCodeObject!=null)
            {
                ICodeFlowService vService = (ICodeFlowService)GetService(typeof(ICodeFlowService));
                // Entities that are not ICodeObject get no code.
                vCodeObject.Code = vService.GetNewCodeFlow(e.DataEntity.TypeKey);
            }
        }

        void Owner_SaveBefore(object sender, BusinessServiceBase<DT>.SaveBeforeArgs e)
        {
            Peltelor.Common.DataEntities.ICodeObject vCodeObject = e.DataEntity as Peltelor.Common.DataEntities.ICodeObject;
            if (vCodeObject!=null&&e.IsNewEntity)
            {
                if (IsRepeatedCode(vCodeObject, e.DataEntity.TypeKey))
                {
                    ICodeFlowService vService = (ICodeFlowService)GetService(typeof(ICodeFlowService));
                    vCodeObject.Code = vService.GetNewCodeFlow(e.DataEntity.TypeKey);
                }
            }
                Peltelor.Common.DataEntities.ICodeObject vShadowCopy = e.DataEntity.ExtendedProperties["ShadowCopy"] as Peltelor.Common.DataEntities.ICodeObject;
                // An edited entity is rechecked only if its code changed compared with the shadow
                // copy; without a ShadowCopy entry, the check is skipped.
                if (vCodeObject != null && !e.IsNewEntity && vShadowCopy != null && vCodeObject.Code != vShadowCopy.Code)
                {
                    if (IsRepeatedCode(vCodeObject, e.DataEntity.TypeKey))
                    {
                        ICodeFlowService vService = Peltelor.Common.Factory.GetService<ICodeFlowService>();
                        vCodeObject.Code = vService.GetNewCodeFlow(e.DataEntity.TypeKey);
                    }
                }
                ISerialService vSerialService = Peltelor.Common.Factory.GetService<ISerialService>();
                if (vCodeObject != null)
                {
                    // SaveCode takes the code by ref, so any value it adjusts is copied back to
                    // the entity.
                    if (vSerialService.IsMatchSerialRule(e.DataEntity.TypeKey, vCodeObject.Code))
                    {
                        ICodeFlowService vCodeFlowService = Peltelor.Common.Factory.GetService<ICodeFlowService>();
                        string vCode = vCodeObject.Code;
                        vCodeFlowService.SaveCode(e.DataEntity.TypeKey, ref vCode);
                        vCodeObject.Code = vCode;
                    }
                }
        }


    }
}
