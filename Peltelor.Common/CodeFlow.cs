/*
 * Proposes and records serial codes made of a type key followed by digits. For each type key,
 * CodeFlow keeps the highest serial number seen so far. GetNewCodeFlow reads that number and
 * proposes the next code without storing anything; SaveCode raises the stored number when a saved
 * code is higher. Both go through CreateManager, which repairs the table schema before each use.
 */
using System;
using System.Text.RegularExpressions;
using Peltelor.Common.Core;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Torridity;
using Peltelor.Common.Torridity.Metadata;

namespace Peltelor.Common.DataEntities
{
    /// <summary>
    /// 编码流水：每个 TypeKey 一行，CodeFlowId 是 TypeKey，LastNumber 是已用的最大流水号。
    /// </summary>
    [Serializable]
    public class CodeFlow : DataEntity
    {
        private string _codeFlowId;
        private int _lastNumber;

        [SimpleProperty]
        public string CodeFlowId
        {
            get { return _codeFlowId; }
            set { _codeFlowId = value; OnPropertyChanged("CodeFlowId"); }
        }

        [SimpleProperty]
        public int LastNumber
        {
            get { return _lastNumber; }
            set { _lastNumber = value; OnPropertyChanged("LastNumber"); }
        }
    }
}

namespace Peltelor.Common.Services
{
    /// <summary>
    /// 编码规则：TypeKey 加至少四位的流水号（如 TrainingClass0001）。
    /// 新编码是已用最大号的下一个（只提议，不占用）；保存编码时才记下其流水号。
    /// </summary>
    public class CodeFlowService : ICodeFlowService, ISerialService
    {
        public string GetNewCodeFlow(string typeKey)
        {
            CodeFlow flow = CreateManager().Read(typeKey);
            // A stored LastNumber of 41 gives TrainingClass0042 and no row gives 0001; 9999 gives
            // 10000, five digits, which the rule still accepts.
            return typeKey + ((flow == null ? 0 : flow.LastNumber) + 1).ToString("0000");
        }

        public bool IsMatchSerialRule(string typeKey, string code)
        {
            return code != null && GetRule(typeKey).IsMatch(code);
        }

        /// <summary>
        /// 编码的流水号大于已用的最大号时记下它；编码本身不变。
        /// </summary>
        public void SaveCode(string typeKey, ref string code)
        {
            Match match = GetRule(typeKey).Match(code ?? string.Empty);
            if (!match.Success)
            {
                return;
            }
            // The rule allows at most nine digits, so the captured group always fits in an int.
            int number = int.Parse(match.Groups[1].Value);
            // Serializes the read, compare and save among calls on this instance; the stored
            // number only ever rises, never falls.
            lock (this)
            {
                IDocumentService<CodeFlow> manager = CreateManager();
                CodeFlow flow = manager.Read(typeKey);
                if (flow == null)
                {
                    flow = new CodeFlow();
                    flow.CodeFlowId = typeKey;
                }
                if (number > flow.LastNumber)
                {
                    flow.LastNumber = number;
                    manager.Save(flow);
                }
            }
        }

        private static Regex GetRule(string typeKey)
        {
            // Anchored at both ends, with the type key escaped: for TrainingClass,
            // TrainingClass0042 matches, but TrainingClass42 and xTrainingClass0042 do not.
            return new Regex("^" + Regex.Escape(typeKey) + "([0-9]{4,9})$");
        }

        /// <summary>
        /// CodeFlow 表的管理器；表不存在时先建表。
        /// </summary>
        private static IDocumentService<CodeFlow> CreateManager()
        {
            IDocumentService<CodeFlow> manager = OrmEntry.CreateManager<CodeFlow>(Factory.GetService<IDataSourceEntry>().GetCurrentDbSource(), "CodeFlow");
            manager.RepairMetadata();
            return manager;
        }
    }
}
