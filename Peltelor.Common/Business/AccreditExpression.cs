/*
 * Wraps an already built SQL condition string as a query item, so an authorization filter can be
 * grouped with other query items. The stored text is returned unchanged by ToString, which is how
 * it reaches the SQL condition.
 */
using System;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.Business.Properties;
using System.Security;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Core;
using Peltelor.Common.Core.Security;
using Peltelor.Common.Torridity.Metadata;
using Peltelor.Common.Torridity.DataSource;

namespace Peltelor.Common.Business
{
    /// <summary>
    /// 表达式操作类，封装授权生成的where子句
    /// </summary>
    [Serializable]
    class AccreditExpression : IQueryItem
    {
        /// <summary>
        /// Raw condition text; nothing here parses or validates it, so whatever string is passed in
        /// is emitted as it stands.
        /// </summary>
        string _whereString;

        /// <summary>
        /// 初始化WhereString的值
        /// </summary>
        /// <param name="pWhereString"></param>
        public AccreditExpression(string pWhereString)
        {
            _whereString = pWhereString;
        }

        /// <summary>
        /// Where字符串
        /// </summary>
        public string WhereString
        {
            get { return _whereString; }
            set { _whereString = value; }
        }

        /// <summary>
        /// 输出到SQL查询条件
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when the expression was built from null; no default condition is put in
            // its place.
            return _whereString;
        }
    }
}
