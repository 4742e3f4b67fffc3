/*
 * Supplies primary keys for data entities. A new id is written as soon as an entity is created,
 * and before saving, every entity reached through DataEntityForEachHelper whose primary key is
 * still null receives one. Ids come from the overridable CreateId.
 */
using System;
using Peltelor.Common.Torridity;

namespace Peltelor.Common.Services
{
    public class CreateIdAddin<DT, OW> : BusinessServiceAddin<DT, OW>
        where DT : IDataEntityBase
        where OW : BusinessServiceEx<DT>
    {
        public const string NAME = "CreateIdAddin";

        /// <summary>
        /// Handlers are kept in fields so the same instances are attached and later detached.
        /// </summary>
        private EventHandler<BusinessServiceBase<DT>.CreateAfterArgs> _createAfter;
        private EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs> _saveBefore;



        public CreateIdAddin()
        {
            _createAfter = new EventHandler<BusinessServiceBase<DT>.CreateAfterArgs>(Owner_CreateAfter);
            _saveBefore = new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
        }



        protected override void InitializeComponent()
        {
            Owner.CreateAfter += _createAfter;
            Owner.SaveBefore += _saveBefore;
        }


        protected override void CeasingComponent()
        {
            Owner.CreateAfter -= _createAfter;
            Owner.SaveBefore -= _saveBefore;
        }

        private void Owner_CreateAfter(Object sender, BusinessServiceBase<DT>.CreateAfterArgs e)
        {

            Torridity.Metadata.ISimpleProperty keyProperty = Owner.DataEntityType.PrimaryKey;

            // Runs unconditionally, overwriting any key value the new entity already has.
            keyProperty.SetValue(e.DataEntity, CreateId());
        }

        private void Owner_SaveBefore(object sender, BusinessServiceBase<DT>.SaveBeforeArgs e)
        {
            SetPrimaryKey(e.DataEntity, Owner.DataEntityType);
        }

        private void SetPrimaryKey(DT pDataEntity, Torridity.Metadata.IDataEntityType pDataEntityType)
        {
            DataEntityForEachHelper.DoForEach((sender,e) =>
            {
                Torridity.Metadata.ISimpleProperty keyProperty = e.DataEntityType.PrimaryKey;
                // Types without a primary key are skipped, and keys that are already set, even to
                // an empty string, are kept.
                if (keyProperty != null)
                {
                    foreach (IDataEntityBase item in e.DataEntities)
                    {
                        object value = keyProperty.GetValue(item);
                        if (value == null)
                        {
                            keyProperty.SetValue(item, CreateId());
                        }
                    }
                }
            }
            , pDataEntity, pDataEntityType);

        }

        /// <summary>
        /// 创建最小化Guid。
        /// </summary>
        protected virtual object CreateId()
        {
            // Concatenates two year digits, the month as one hex digit (1 to C, so 10 gives A), a
            // two-digit day, and then a 32-digit hyphen-free GUID. With day 7 in month 12 the
            // middle part is C07, and the id is 37 characters long.
            DateTime vNow = DateTime.Now;
            string vYear, vMonth, vDay;
            vYear = vNow.Year.ToString().Substring(2);
            vMonth = vNow.Month.ToString("X");
            vDay = vNow.Day.ToString("00");
            return string.Format("{0}{1}{2}{3}", vYear, vMonth, vDay, Guid.NewGuid().ToString("N"));
        }


    }
}
