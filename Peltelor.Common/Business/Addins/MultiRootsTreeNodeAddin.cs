/*
 * Tree-node addin whose IsMulitRoots override returns true, so the save check in TreeNodeAddin
 * never limits how many entities may have no parent.
 */
using Peltelor.Common.Services;
using Peltelor.Common.Torridity;

namespace Peltelor.Common.Business.Addins
{
  /// <summary>
  /// 支持多根节点扩展插件
  /// 用于具有树型结构的数据实体,并且允许多个根节点
  /// </summary>
  class MultiRootsTreeNodeAddin<DTM, OWM> : TreeNodeAddin<DTM,OWM>
    where DTM : IDataEntity, Peltelor.Common.DataEntities.ITreeObject
    where OWM : Services.BusinessServiceEx<DTM>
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
