/*
 * Same as the Business.Addins class: a TreeNodeAddin whose IsMulitRoots returns true, allowing any
 * number of parentless entities to be saved.
 */
using Peltelor.Common.Torridity;

namespace Peltelor.Common.Services
{
  /// <summary>
  /// 支持多根节点扩展插件
  /// 用于具有树型结构的数据实体,并且允许多个根节点
  /// </summary>
  class MultiRootsTreeNodeAddin<DTM, OWM> : TreeNodeAddin<DTM,OWM>
    where DTM : IDataEntity,Peltelor.Common.DataEntities.ITreeObject
    where OWM : BusinessServiceEx<DTM>
  {
    /// <summary>
    /// 接受多根节点
    /// </summary>
    protected override bool IsMulitRoots
    {
      get
      {
        return true;
      }
    }
  }
}
