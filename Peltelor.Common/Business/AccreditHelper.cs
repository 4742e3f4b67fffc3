/*
 * Builds role-based data-access checks for an employee. It reads the highest authorization level
 * granted through the employee's roles, tests administrator membership, and turns a level into a
 * SQL predicate that filters a data entity's primary keys. GetAccreditLevel and GetWhereSql work
 * as a pair: the level from the first chooses which subquery the second wraps in an IN(...)
 * clause. Employee ids reach the SQL either as command parameters or, inside generated text,
 * through EscapeSqlLiteral. The under-BU level runs its own query while the SQL is being built,
 * and ReBuildShareToEmployeeView separately repopulates the table of user and role shares.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Peltelor.Common;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Core;
using Peltelor.Common.Torridity.DataSource;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.DataSource.OleDb;
using Peltelor.Common.Services;


namespace Peltelor.Common.Business
{
    /// <summary>
    /// 授权帮助类。
    /// </summary>
    public static class AccreditHelper
    {
        public static IDataEntity CurrentDataEntity;

        /// <summary>
        /// 获取当前登陆用户在指定操作上所拥有的授权级别。
        /// </summary>
        /// <param name="pEmployeeId">用户标识。</param>
        /// <param name="pBusinessObject">业务对象编号。</param>
        /// <param name="pAction">操作类型。</param>
        /// <returns>当前登陆用户在指定操作上所拥有的授权级别。</returns>
        public static AccreditLevels GetAccreditLevel(string pEmployeeId, string pBusinessObject, string pAction)
        {
            using (IConnectionService vService = Peltelor.Common.Core.Factory.GetService<Peltelor.Common.Core.IConnectionService>())
            {
                IDbCommand vCommand = vService.CreateDbCommand();
                // MAX picks the strongest level across all of the employee's roles, so roles
                // granting 1 and 3 yield 3. With no matching row, MAX returns NULL, which is
                // handled below.
                string vCommandText = @"SELECT MAX(Role_Accredits.[Level])
	                            FROM ((Role_Accredits INNER JOIN
	                                  Role ON Role_Accredits.RoleId = Role.RoleId) INNER JOIN
	                                  RoleEmployee ON Role.RoleId = RoleEmployee.RoleId) INNER JOIN
	                                  Employee ON RoleEmployee.EmployeeId = Employee.EmployeeId
	                            WHERE ((Role_Accredits.Action = @Action) AND 
	                                  (Role_Accredits.BusinessObject = @BusinessObject) AND
	                                  (Employee.EmployeeID = @EmployeeId))";

                vCommand.CommandText = vCommandText;
                AddStringParameter(vCommand, "@Action", pAction);
                AddStringParameter(vCommand, "@BusinessObject", pBusinessObject);
                AddStringParameter(vCommand, "@EmployeeId", pEmployeeId);
                object vValue = vCommand.ExecuteScalar();
                // An employee with no granting role produces NULL (DBNull), and a provider
                // returning null is treated the same way.
                if (vValue == null || vValue == DBNull.Value)
                {
                    return AccreditLevels.NoAccredit;
                }

                // Casting an object with (int) only unboxes a boxed int, so any other returned
                // type leaves this at 0 and the result becomes NoAccredit.
                int vAccreditLevel = 0;
                //修改级别系统可能升级因此转换并不一定成功
                try { vAccreditLevel = (int)vValue; } catch { }

                // Maps the stored integers 0 to 4 onto AccreditLevels. Any value outside that
                // range, including a higher one, is denied rather than granted.
                switch (vAccreditLevel)
                {
                    case 0:
                        return AccreditLevels.NoAccredit;
                    case 1:
                        return AccreditLevels.Owner;
                    case 2:
                        return AccreditLevels.My_BU;
                    case 3:
                        return AccreditLevels.My_BU_And_UnderBU;
                    case 4:
                        return AccreditLevels.Global;
                    default:
                        return AccreditLevels.NoAccredit;
                }
            }
        }

        /// <summary>
        /// 判断当前用户是否为系统管理员。
        /// </summary>
        /// <param name="pEmployeeId">用户标识。</param>
        /// <returns>如果是系统管理员返回True,否则返回False</returns>
        public static bool IsAdministrator(string pEmployeeId)
        {
            using (IConnectionService vService = Peltelor.Common.Core.Factory.GetService<Peltelor.Common.Core.IConnectionService>())
            {

                // Role.Administrator.RoleId is written into the SQL text, while the employee id
                // goes in as a parameter. TOP 1 stops at the first membership row because only
                // existence matters.
                string vSql = string.Format(@"SELECT TOP 1 [RoleEmployee].RoleId 
                               FROM [RoleEmployee]
                               WHERE ([RoleEmployee].[EmployeeId] = @EmployeeId) AND 
                                     ([RoleEmployee].RoleId ='{0}')", Role.Administrator.RoleId);

                IDbCommand vCommand = vService.CreateDbCommand();
                IDbDataParameter vEmployeeIdParameter = vCommand.CreateParameter();
                vEmployeeIdParameter.DbType = DbType.String;
                vEmployeeIdParameter.Direction = ParameterDirection.Input;
                vEmployeeIdParameter.ParameterName = "@EmployeeId";
                vEmployeeIdParameter.Value = pEmployeeId;
                vCommand.Parameters.Add(vEmployeeIdParameter);


                vCommand.CommandText = vSql;
                object vValue = vCommand.ExecuteScalar();
                // Any returned RoleId means the employee holds the administrator role.
                if (vValue != null && vValue != DBNull.Value)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 根据授权级别获得对数据实体的数据权限控制的查询SQL语句。
        /// </summary>
        /// <param name="pAccreditLevel">授权级别。</param>
        /// <param name="pEmployeeId">当前登录用户标识。</param>
        /// <param name="pBusinessUnitCode">当前登录用户所属的业务单元代码。</param>
        /// <param name="pAction">操作类型。</param>
        /// <param name="pTypeKey">数据实体类型编码。</param>
        /// <param name="pDetailTypeKey">数据实体的子集类型编码。</param>
        /// <param name="pPrimaryKey">数据实体的主键。</param>
        public static string GetWhereSql(AccreditLevels pAccreditLevel, string pEmployeeId, string pBusinessUnitCode, string pAction, string pTypeKey, string pDetailTypeKey, string pPrimaryKey, string pPrimaryEntityTypeKey)
        {
            // Detail entities are filtered on their own table, and only an exactly empty
            // pDetailTypeKey falls back to pTypeKey. The subqueries below always read the master
            // table pTypeKey.
            string vTableName = string.Empty;
            if (pDetailTypeKey != string.Empty)
            {
                vTableName = pDetailTypeKey;
            }
            else
            {
                vTableName = pTypeKey;
            }
            // Each case returns a boolean fragment for a WHERE clause: 0=1 matches nothing, 1=1
            // matches everything, and the middle levels restrict the key. For example, Owner on
            // table Account with key AccountId and employee E1 gives [Account].[AccountId]
            // IN(SELECT [Account].[AccountId] ... WHERE [Account].OwnerId = 'E1').
            switch (pAccreditLevel)
            {
                case AccreditLevels.NoAccredit:
                    return "0=1";

                case AccreditLevels.Owner:
                    return string.Format("[{0}].[{1}] IN({2})", vTableName, pPrimaryKey, GetWhereSqlForUser(pEmployeeId, pTypeKey, pPrimaryKey));

                case AccreditLevels.My_BU:
                    return string.Format("[{0}].[{1}] IN({2})", vTableName, pPrimaryKey, GetWhereSqlForMyBU(pBusinessUnitCode, pTypeKey, pPrimaryKey, pEmployeeId));

                case AccreditLevels.My_BU_And_UnderBU:
                    return string.Format("[{0}].[{1}] IN({2})", vTableName, pPrimaryKey, GetWhereSqlForMyBUAndUnderBU(pBusinessUnitCode, pTypeKey, pPrimaryKey, pEmployeeId));

                case AccreditLevels.Global:
                    return "1=1";
                default:
                    // An enum value not listed above raises DesignException instead of producing
                    // any filter.
                    throw new DesignException(Properties.Resources.Accredit_CanNotIdentifyConstant);
            }
        }

        /// <summary>
        /// Rebuilds ShareToEmployeeView from scratch with one row per user sharing to itself
        /// ('User', UserId, UserId) and one row per role membership ('Role', RoleId, UserId).
        /// </summary>
        public static void ReBuildShareToEmployeeView()
        {
            using (IConnectionService vService = Peltelor.Common.Core.Factory.GetService<Peltelor.Common.Core.IConnectionService>()) 
            {
                using (IDbCommand vCommand=vService.CreateDbCommand())
                {
                    // All rows are removed first so that the full re-insert below does not
                    // duplicate existing entries.
                    vCommand.CommandText="DELETE FROM ShareToEmployeeView";

                    vCommand.ExecuteNonQuery();
                }

                using (IDbCommand vCommand = vService.CreateDbCommand())
                {
                    // The two statements differ only in how the target table name is written; the
                    // OLE DB branch brackets it.
                    if (!IsOLEDB())
                    {
                        vCommand.CommandText = @"insert into ShareToEmployeeView(ShareToTypeKey,ShareToId,EmployeeId)
                                                        SELECT     'User' AS ShareToTypeKey, UserId AS ShareToId, UserId
                                                        FROM         dbo.[User]
                                                        UNION ALL
                                                        SELECT     'Role' AS ShareToTypeKey, RoleId, UserId
                                                        FROM         dbo.RoleUser";
                    }
                    else
                    {
                        vCommand.CommandText = @"INSERT INTO [ShareToEmployeeView](ShareToTypeKey,ShareToId,EmployeeId)
                                                        SELECT     'User' AS ShareToTypeKey, UserId AS ShareToId, UserId
                                                        FROM         dbo.[User]
                                                        UNION ALL
                                                        SELECT     'Role' AS ShareToTypeKey, RoleId, UserId
                                                        FROM         dbo.RoleUser";
                    }

                    vCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Decides by the runtime type of the current data source's driver, and because of the 'as'
        /// test, a subclass of OleDbDriver also counts as OLE DB.
        /// </summary>
        private static bool IsOLEDB()
        {
            IDataSourceEntry vService = (IDataSourceEntry)Peltelor.Common.Core.Factory.GetService(typeof(IDataSourceEntry));
            IDbSource vDbSource = vService.GetCurrentDbSource();
            OleDbDriver vDriver = vDbSource.DbDriver as OleDbDriver;
            if (vDriver != null)
            {
                return true;
            }
            return false;
        }

        private static void AddStringParameter(IDbCommand pCommand, string pName, string pValue)
        {
            IDbDataParameter vParameter = pCommand.CreateParameter();
            vParameter.DbType = DbType.String;
            vParameter.Direction = ParameterDirection.Input;
            vParameter.ParameterName = pName;
            // A null value is sent as an empty string, never as DBNull, so a null id matches only
            // rows whose column is empty.
            vParameter.Value = pValue ?? string.Empty;
            pCommand.Parameters.Add(vParameter);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, turning ab'c into
        /// ab''c. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string pValue)
        {
            if (pValue == null)
            {
                return string.Empty;
            }
            return pValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the keys of records whose OwnerId is the employee. The join to Employee also
        /// drops records whose owner is not an existing employee.
        /// </summary>
        private static string GetWhereSqlForUser(string pEmployeeId, string pTypeKey, string pPrimaryKey)
        {
            return string.Format(@"SELECT [{0}].[{1}]
                     FROM [{0}] INNER JOIN
                          Employee AS [{3}] ON [{0}].OwnerId = [{3}].EmployeeId
                     WHERE [{0}].OwnerId = '{2}'",
            pTypeKey, pPrimaryKey, EscapeSqlLiteral(pEmployeeId), Constant.ACCREDIT_EMPLOYEE_ALIAS);
        }

        private static string GetWhereSqlForMyBU(string pBusinessUnitCode, string pTypeKey, string pPrimaryKey, string pEmployeeId)
        {
            // Returns the keys of records owned by anyone whose business unit TreeCode equals one
            // of the units checked (Checked = 1) on any of the employee's roles. Inside the
            // subquery, the same aliases refer to the subquery's own tables.
            string vSql = string.Format(@"SELECT [{0}].[{1}]
                            FROM  [{0}] 
                            INNER JOIN Employee AS [{3}] ON [{0}].OwnerId = [{3}].EmployeeId 
                            INNER JOIN BusinessUnit AS [{4}] ON [{3}].BusinessUnitId = [{4}].BusinessUnitId
                            WHERE [{4}].TreeCode IN (
                                SELECT [{4}].TreeCode  FROM Employee AS [{3}]
                                INNER JOIN	[RoleEmployee] ON [RoleEmployee].EmployeeId = [{3}].EmployeeId
                                INNER JOIN [Role] AS [{5}] ON [{5}].RoleId = [RoleEmployee].RoleId
                                INNER JOIN Role_BusinessUnits  ON Role_BusinessUnits.RoleId = [{5}].RoleId
                                INNER JOIN BusinessUnit AS [{4}] ON Role_BusinessUnits.BusinessUnitId = [{4}].BusinessUnitId
                                WHERE [{3}].EmployeeId = '{6}'  
                                AND Role_BusinessUnits.Checked = 1 )",
            pTypeKey, pPrimaryKey, pBusinessUnitCode, Constant.ACCREDIT_EMPLOYEE_ALIAS, Constant.ACCREDIT_BUSINESSUNIT_ALIAS, Constant.ACCREDIT_ROLE_ALIAS, EscapeSqlLiteral(pEmployeeId));

            // The employee's own records are unioned in, so they stay visible even when no checked
            // unit matches.
            string vAssignToSQL = GetAssignToSQL(pEmployeeId, pTypeKey, pPrimaryKey);
            return string.Format("({0} UNION {1})", vSql, vAssignToSQL);
        }

        private static string GetWhereSqlForMyBUAndUnderBU(string pBusinessUnitCode, string pTypeKey, string pPrimaryKey, string pEmployeeId)
        {
            // Unlike the other levels, this one queries the database immediately to list the
            // checked units' TreeCodes, then embeds those codes as literals in the returned SQL.
            string vAssignToSQL = GetAssignToSQL(pEmployeeId, pTypeKey, pPrimaryKey);
            List<string> vBUList;
            using (IConnectionService vService = Peltelor.Common.Core.Factory.GetService<Peltelor.Common.Core.IConnectionService>())
            {
                string vSelectSQL = string.Format(@"SELECT Distinct [{1}].TreeCode  FROM Employee AS [{0}]
                                INNER JOIN	[RoleEmployee] ON [RoleEmployee].EmployeeId = [{0}].EmployeeId
                                INNER JOIN [Role] AS [{2}] ON [{2}].RoleId = [RoleEmployee].RoleId
                                INNER JOIN Role_BusinessUnits  ON Role_BusinessUnits.RoleId = [{2}].RoleId
                                INNER JOIN BusinessUnit AS [{1}] ON Role_BusinessUnits.BusinessUnitId = [{1}].BusinessUnitId
                                WHERE [{0}].EmployeeId = @EmployeeId  
                                AND Role_BusinessUnits.Checked = 1",
                                               Constant.ACCREDIT_EMPLOYEE_ALIAS,
                                               Constant.ACCREDIT_BUSINESSUNIT_ALIAS,
                                               Constant.ACCREDIT_ROLE_ALIAS
                                               );
                IDbCommand vCommand = vService.CreateDbCommand();
                vCommand.CommandText = vSelectSQL;
                AddStringParameter(vCommand, "@EmployeeId", pEmployeeId);
                // CloseConnection ties the closing of the connection to the reader, which is
                // closed explicitly once every TreeCode has been read.
                IDataReader vReader = vCommand.ExecuteReader(CommandBehavior.CloseConnection);
                vBUList = new List<string>();

                while (vReader.Read())
                {
                    vBUList.Add((string)vReader[0]);
                }
                vReader.Close();
            }
            StringBuilder vGetUnderBUWhereSqlBuild = new StringBuilder(512);
            vGetUnderBUWhereSqlBuild.AppendFormat(@"SELECT [{0}].[{1}]  FROM  [{0}] ", pTypeKey, pPrimaryKey)
                .AppendFormat(@"INNER JOIN Employee AS [{0}] ON [{1}].OwnerId = [{0}].EmployeeId ", Constant.ACCREDIT_EMPLOYEE_ALIAS, pTypeKey)
                .AppendFormat(@"INNER JOIN BusinessUnit AS [{1}] ON [{0}].BusinessUnitId = [{1}].BusinessUnitId WHERE ", Constant.ACCREDIT_EMPLOYEE_ALIAS, Constant.ACCREDIT_BUSINESSUNIT_ALIAS);
            // With no checked units the WHERE would be left empty, so 0=1 makes this branch return
            // no rows and only the owner's records from the UNION remain.
            if (vBUList.Count == 0)
            {
                vGetUnderBUWhereSqlBuild.Append(" 0=1");
            }
            for (int i = 0; i < vBUList.Count; i++)
            {
                string vTreeCode = vBUList[i];
                // Performs a prefix match on the tree code: a checked unit 0102 yields
                // LEFT([alias].TreeCode,4)='0102', which matches 0102 itself and descendants such
                // as 010201. Multiple codes are joined with OR.
                vGetUnderBUWhereSqlBuild.AppendFormat(@" LEFT([{0}].TreeCode,{1})='{2}'", Constant.ACCREDIT_BUSINESSUNIT_ALIAS, vTreeCode.Length, EscapeSqlLiteral(vTreeCode));
                if (i < vBUList.Count - 1)
                {
                    vGetUnderBUWhereSqlBuild.Append(" OR ");
                }
            }
            return string.Format("({0} UNION {1})", vGetUnderBUWhereSqlBuild.ToString(), vAssignToSQL);
        }

        /// <summary>
        /// Returns the keys of records owned by pOwnerId, with the owner test placed in the inner
        /// join's condition, which gives the same rows as GetWhereSqlForUser.
        /// </summary>
        private static string GetAssignToSQL(string pOwnerId, string pMasterTable, string pPrimaryKey)
        {
            return string.Format(@"SELECT [{0}].[{1}]
                                         FROM [{0}] INNER JOIN
                                         Employee AS [{2}] ON ([{0}].OwnerId = [{2}].EmployeeId
                                         AND [{0}].OwnerId = '{3}')", pMasterTable, pPrimaryKey, Constant.ACCREDIT_EMPLOYEE_ALIAS, EscapeSqlLiteral(pOwnerId));
        }
    }
}
