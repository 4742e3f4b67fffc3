/*
 * Builds a fresh HR database in one pass, gated by the BusinessObject repair at the start: only
 * when that repair reports work does it go on. It then creates tables for the matching entity
 * types of two assemblies, creates the User and RoleUser views, and saves the rows of Seed.xml.
 * The order matters: the views select from Employee and RoleEmployee, so those tables must exist
 * first, and seed rows are saved through managers of the tables created in the loop.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using Peltelor.Common;
using Peltelor.Common.Core;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.HR
{
    /// <summary>
    /// 新数据库：由实体元数据建表（有主键的实体，和无主键的 ShareToEmployeeView），建视图 User 和 RoleUser，再装入种子数据（Seed.xml，每个元素是一个实体，形状同 IXmlSerializer）。
    /// </summary>
    public static class HRDatabase
    {
        public static void Prepare()
        {
            IDbSource db = Peltelor.Common.Factory.GetService<IDataSourceEntry>().GetCurrentDbSource();
            IDocumentService<DataEntity> businessObjects = OrmEntry.CreateManager<DataEntity>(db, "BusinessObject");
            // When repairing BusinessObject returns an empty array, Prepare stops here, so on such
            // a call the views are not created again and the seed rows are not saved a second
            // time.
            if (businessObjects.RepairMetadata().Length == 0)
            {
                return;
            }
            foreach (Assembly assembly in new Assembly[] { typeof(DataEntity).Assembly, typeof(HRDatabase).Assembly })
            {
                foreach (Type type in assembly.GetTypes())
                {
                    IDataEntityType entityType = db.DataEntityTypes.SafeGetValue(type.Name);
                    // A type is taken only when the metadata found under its simple name maps back
                    // to that very CLR type, so a same-named class elsewhere is skipped; keyless
                    // types other than ShareToEmployeeView get no table.
                    if (entityType != null && entityType.ClrType == type && (entityType.PrimaryKey != null || type == typeof(ShareToEmployeeView)))
                    {
                        OrmEntry.CreateManager<DataEntity>(db, type.Name).RepairMetadata();
                    }
                }
            }
            // The users are the employees, their roles the RoleEmployee rows (AccreditHelper reads User and RoleUser).
            using (IConnectionService connection = Peltelor.Common.Factory.GetService<IConnectionService>())
            {
                foreach (string view in new string[] { "CREATE VIEW [User] AS SELECT EmployeeId AS UserId FROM Employee",
                    "CREATE VIEW RoleUser AS SELECT RoleId, EmployeeId AS UserId FROM RoleEmployee" })
                {
                    using (IDbCommand command = connection.CreateDbCommand())
                    {
                        command.CommandText = view;
                        command.ExecuteNonQuery();
                    }
                }
            }
            XmlDocument seed = new XmlDocument();
            seed.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed.xml"));
            IXmlSerializer serializer = OrmEntry.CreateXmlSerializer();
            // Only element children are saved, so comments and whitespace nodes are skipped; the
            // element name serves as the entity type key, both for the metadata and for the
            // manager.
            foreach (XmlNode node in seed.DocumentElement.ChildNodes)
            {
                if (node is XmlElement)
                {
                    IDataEntityType type = db.DataEntityTypes[node.Name];
                    OrmEntry.CreateManager<DataEntity>(db, node.Name).Save((DataEntity)serializer.Deserialize(type, node.OuterXml));
                }
            }
        }
    }
}
