/*
 * Splits a value list for an IN condition into packages of at most MaxLength values, optionally
 * dropping duplicates. ExecuteSelect runs one query per package and merges the results into a
 * single table. MaxLength is resolved once, from application state, then the InConditionMaxLength
 * setting, then 10000, and is written back to state for later helpers. The packages are built on
 * the first request and cached for the helper's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Peltelor.Common.Torridity.Query;
using Peltelor.Common.Core;
using System.Configuration;

namespace Peltelor.Common.Services
{
    /// <summary>
    /// In子句条件专用的值辅助类
    /// </summary>
    public sealed class InConditionValueHelper
    {
        private object[] _values;
        private bool _filterRepeatedValue;
        private IList<object[]> _valuePackages;
        /// <summary>
        /// -1 marks a length not yet resolved; MaxLength replaces it on first access.
        /// </summary>
        private int _maxLen = -1;
        private const int MAX_LEN_DEFALUT = 10000;
        private const string MAX_LEN_KEY = "InConditionMaxLength";

        public InConditionValueHelper(object[] pValues, bool pFilterRepeatedValue)
        {
            if (pValues == null
                || pValues.Length == 0)
            {
                // Null and empty input both throw, so GetValuePackages always yields at least one
                // package.
                throw new ArgumentNullException("pValues");
            }

            _values = pValues;
            _filterRepeatedValue = pFilterRepeatedValue;
        }

        public InConditionValueHelper(object[] pValues)
            : this(pValues, false)
        {
        }

        /// <summary>
        /// 获取数据包
        /// </summary>
        /// <returns>数据包集合</returns>
        public IList<object[]> GetValuePackages()
        {
            // The first result is reused, so changes made later to the stored values array are not
            // reflected.
            if (_valuePackages != null)
            {
                return _valuePackages;
            }

            ICollection validValues;

            if (_filterRepeatedValue)
            {
                validValues = this.FilteRepeatedValue();
            }
            else
            {
                validValues = _values;
            }

            IList<object[]> packages = new List<object[]>();

            // Example with MaxLength 10 and 25 values: index reaches 10 before the 11th and 21st
            // values, which closes two packages of 10. The remaining 5 are added after the loop.
            // With MaxLength or fewer values, everything goes into one package.
            if (validValues.Count > this.MaxLength)
            {
                int index = 0;
                List<object> currentValues = new List<object>();
                //分割数据
                foreach (object o in validValues)
                {
                    //新的一组数据
                    if (index == this.MaxLength)
                    {
                        index = 0;
                        packages.Add(currentValues.ToArray());
                        currentValues = new List<object>();
                    }

                    currentValues.Add(o);
                    index++;
                }

                if (index > 0)
                {
                    packages.Add(currentValues.ToArray());
                }
            }
            else
            {
                // The values are copied into a new array, whether they came from the input array
                // or the deduplicated key set.
                packages.Add(new ArrayList(validValues).ToArray());
            }

            _valuePackages = packages;

            return packages;
        }

        /// <summary>
        /// 自动执行查询
        /// </summary>
        /// <param name="pQueryBuilder"></param>
        /// <param name="pMainEntityPath"></param>
        /// <param name="pDispColumns"></param>
        /// <param name="pOrderColumns"></param>
        /// <param name="pInConditionColumn">In子句条件字段</param>
        /// <returns></returns>
        public DataTable ExecuteSelect(IQueryBuilder pQueryBuilder,
            string pMainEntityPath,
            String[] pDispColumns,
            String[] pOrderColumns,
            string pInConditionColumn)
        {
            if (pQueryBuilder == null)
            {
                throw new ArgumentNullException("pQueryBuilder");
            }

            if (string.IsNullOrEmpty(pInConditionColumn))
            {
                throw new ArgumentNullException("pInConditionColumn");
            }

            // The table is created inside the loop, but at least one package always exists, so the
            // result is never null.
            DataTable table = null;
            IList<object[]> valuePackages = this.GetValuePackages();

            foreach (object[] package in valuePackages)
            {
                if (table == null)
                {
                    table = new DataTable();
                }

                IQueryItem queryItem = new Expression(pInConditionColumn, ConditionType.In, package);

                // Merging into the empty first table adopts the schema of the first result; later
                // package results are appended into it.
                table.Merge(
                    pQueryBuilder.ExecuteSelect(pMainEntityPath, pDispColumns, pOrderColumns, queryItem)
                );
            }

            return table;
        }

        private ICollection FilteRepeatedValue()
        {
            // The dictionary serves as a set keeping the first occurrence of each value. A null
            // element makes ContainsKey throw ArgumentNullException.
            Dictionary<object, int> distinctValues = new Dictionary<object, int>();

            foreach (object o in _values)
            {
                if (!distinctValues.ContainsKey(o))
                {
                    distinctValues.Add(o, 0);
                }
            }

            return distinctValues.Keys;
        }

        public int MaxLength
        {
            get
            {
                if (_maxLen == -1)
                {
                    //先从状态里面拿
                    IApplicationStateService appStateService = Factory.GetService<IApplicationStateService>();

                    // Application state is checked first, so a length stored by any earlier helper
                    // is shared and read back as an int.
                    if (appStateService[MAX_LEN_KEY] != null)
                    {
                        _maxLen = (int)appStateService[MAX_LEN_KEY];
                    }
                    else
                    {
                        string maxLen = ConfigurationManager.AppSettings[MAX_LEN_KEY];

                        if (!string.IsNullOrEmpty(maxLen))
                        {
                            // int.Parse throws on a non-numeric setting, while zero or negative
                            // values fall back to 10000.
                            int i = int.Parse(maxLen);

                            _maxLen = i > 0 ? i : MAX_LEN_DEFALUT;
                        }
                        else
                        {
                            _maxLen = MAX_LEN_DEFALUT;
                        }

                        appStateService[MAX_LEN_KEY] = _maxLen;
                    }
                }

                return _maxLen;
            }
        }
    }
}
