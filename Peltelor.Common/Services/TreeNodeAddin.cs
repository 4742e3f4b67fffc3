/*
 * Enforces tree rules for entities that carry a ParentId and offers tree queries. Before a save it
 * rejects an entity that is its own parent or whose parent is one of its descendants, and, when
 * IsMulitRoots is false, an extra root. Before a delete it rejects entities that still have
 * children. Every check except the self-parent one can be skipped per entity through the
 * SKIP_CHECK_CHILD_NODE extended property. Descendants are gathered level by level with
 * IQueryBuilder and the root is found by walking ParentId upward; both throw BusinessRuleException
 * on a repeated id.
 */
using System;
using System.Collections.Generic;
using Peltelor.Common.Torridity;
using Peltelor.Common.Services;
using Peltelor.Common.Torridity.Query;
using System.Data;
using Peltelor.Common.DataEntities;
using Peltelor.Common.Business.Properties;

namespace Peltelor.Common.Services
{
  /// <summary>
  /// 实体插件
  /// </summary>
  public class TreeNodeAddin<DT, OW> : BusinessServiceAddin<DT, OW>, ITreeService<DT>
    where DT : Torridity.IDataEntity,ITreeObject
    where OW : BusinessServiceEx<DT>
  {
    /// <summary>
    /// 名称
    /// </summary>
    public const string NAME = "TreeNodeService";
    
    /// <summary>
    /// 插件初始化方法
    /// </summary>
    protected override void InitializeComponent()
    {
      Owner.SaveBefore += new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
      Owner.DeleteBefore += new EventHandler<BusinessServiceBase<DT>.DeleteBeforeArgs>(Owner_DeleteBefore);
    }

    /// <summary>
    /// 插件停止方法
    /// </summary>
    protected override void CeasingComponent()
    {
      // A new delegate for the same method and target compares equal, so this removes the handler
      // that InitializeComponent added.
      Owner.SaveBefore -= new EventHandler<BusinessServiceBase<DT>.SaveBeforeArgs>(Owner_SaveBefore);
      Owner.DeleteBefore -= new EventHandler<BusinessServiceBase<DT>.DeleteBeforeArgs>(Owner_DeleteBefore);
    }

    private void Owner_DeleteBefore(object sender, BusinessServiceBase<DT>.DeleteBeforeArgs e)
    {
      // Errors are added to the helper's exception list rather than thrown.
      VerifyHelper helper = new VerifyHelper(e.Exceptions);
      if (IsSkipCheckReference(e.DataEntity))
      {
        return;
      }

      // Only direct children are queried; a single child is enough to block the delete.
      object[] childIds = GetChildNodeIds(e.DataEntity.Oid, false);
      if (childIds.Length > 0)
      {
        helper.Exceptions.Add(new BusinessRuleException(string.Format(Resources.Error_ChildNodesIsNotEmpty,e.DataEntity.Oid.ToString())));
      }
    }

    private void Owner_SaveBefore(object sender, BusinessServiceBase<DT>.SaveBeforeArgs e)
    {
      VerifyHelper helper = new VerifyHelper(e.Exceptions);
      // The Oid is compared as text because ParentId is a string.
      if (e.DataEntity.ParentId == e.DataEntity.Oid.ToString())
      {
        helper.Exceptions.Add(new BusinessRuleException(Resources.Error_ParentIsSelf));
        e.DataEntity.SetPropertyError("ParentId", Resources.Error_ParentIsSelf);
      }

      if (IsSkipCheckReference(e.DataEntity))
      {
        return;
      }

      if ((!string.IsNullOrEmpty(e.DataEntity.ParentId)))
      {
        // Collects every descendant; choosing any of them as the parent would form a cycle, for
        // example moving node 1 under its grandchild 4.
        object[] childIds = GetChildNodeIds(e.DataEntity.Oid, true);
        for(int i=0;i<childIds.Length;i++)
        {
          if (e.DataEntity.ParentId.ToString() == childIds[i].ToString())
          {
            string message = string.Format(Resources.Error_NodeCycRef,e.DataEntity.Oid.ToString(),childIds[i].ToString());
            helper.Exceptions.Add(new BusinessRuleException(message));
            e.DataEntity.SetPropertyError("ParentId", message);
          }
        }
      }
      else if (!IsMulitRoots)
      {
        // The count is read before the save, so a new entity is not included in it; a stored
        // root being saved again is.
        int rootTotal = GetRootNodeTotal();
        if (rootTotal > (e.IsNewEntity ? 0 : 1))
        {
          helper.Exceptions.Add(new BusinessRuleException(Resources.Error_NotAcceptMulitRoots));
        }
      }
    }

    /// <summary>
    /// True only when SKIP_CHECK_CHILD_NODE is present and set to true; an absent key means the
    /// checks run.
    /// </summary>
    private bool IsSkipCheckReference(DT entity)
    {
      if (entity.ExtendedProperties.ContainsKey(Constant.SKIP_CHECK_CHILD_NODE))
      {
        if ((bool)entity.ExtendedProperties[Constant.SKIP_CHECK_CHILD_NODE])
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      return false;
    }

    /// <summary>
    /// 是否接受多根节点
    /// </summary>
    protected virtual bool IsMulitRoots
    {
      // Defaults to true; when false, SaveBefore accepts a parentless entity only if no other root
      // is stored.
      get { return true; }
    }
    
    /// <summary>
    /// 获取所有子节点标识
    /// </summary>
    public object[] GetChildNodeIds(object pId, bool pRecursion)
    {
      return GetChildNodeIds(pId, pRecursion, null);
    }

    /// <summary>
    /// 获取所有子节点标识
    /// </summary>
    /// <param name="extendCode">扩展编号</param>
    public object[] GetChildNodeIds(object pId, bool pRecursion,string extendCode)
    {
      
      IQueryBuilder query = (IQueryBuilder)GetService(typeof(IQueryBuilder));
      List<object> ids = new List<object>();
      List<object> childIds = new List<object>();
      childIds.Add(pId);
      // pId seeds the first level; a null pId asks for the root nodes, and pId itself is never
      // included in the result.
      GetChildNodeIds(query, ids, childIds, pRecursion);

      return ids.ToArray();      
    }

    /// <summary>
    /// 获取子节点集合
    /// </summary>
    public DT[] GetChildNodes(object pId, bool pRecursion)
    {
      return Owner.Read(GetChildNodeIds(pId, pRecursion), true);
    }

    /// <summary>
    /// 根据扩展编号获取子节点集合
    /// </summary>
    public DT[] GetChildNodes(object pId, bool pRecursion,string extendCode)
    {
      return Owner.Read(GetChildNodeIds(pId, pRecursion,extendCode), true);
    }

    /// <summary>
    /// 获取根节点数据实体
    /// </summary>
    public DT GetRootNode(DT pEntity)
    {
      if (pEntity == null)
      {
        throw new ArgumentNullException("pEntity");
      }

      // An entity with a null ParentId is its own root; otherwise the chain is walked in the
      // database, starting from its Oid.
      if(pEntity.ParentId == null)
      {
        return pEntity;
      }

      List<string> ids = new List<string>();
      return Owner.Read(GetRootNodeId(pEntity.Oid.ToString(),ids));
    }

    private string GetRootNodeId(string pId,List<string> pIdList)
    {
      if (string.IsNullOrEmpty(pId))
      {
        throw new ArgumentNullException("pId");
      }
      IQueryItem item = new Expression(Owner.DataEntityType.PrimaryKey.Name, ConditionType.Equal, pId);
      IQueryBuilder query = (IQueryBuilder)GetService(typeof(IQueryBuilder));
      DataTable dt = query.ExecuteSelect(Owner.TypeKey,
        new string[] { "ParentId" }, null, item);

      // DBNull gives an empty string from ToString, so both null and empty mark the root.
      object parentId = dt.Rows[0][0];
      if (parentId == null || string.IsNullOrEmpty(parentId.ToString()))
      {
        return pId;
      }

      // pIdList records the parents already visited; meeting one again means the stored links form
      // a loop.
      if (pIdList.Contains(parentId.ToString()))
      {
        throw new BusinessRuleException(string.Format(Resources.Error_NodeCycData, parentId.ToString()));
      }

      pIdList.Add(parentId.ToString());
        
      return GetRootNodeId(parentId.ToString(),pIdList);
    }

    private void GetChildNodeIds(IQueryBuilder pQuery, List<object> pIds, List<object> pChildIds, bool pRecursion)
    {
      IQueryItem item;
      // A single null id means children of no parent, so the query uses IsNull and returns the
      // roots.
      if (pChildIds.Count == 1 && pChildIds[0] == null)
      {
        item = new Expression("ParentId", ConditionType.IsNull, pChildIds);
      }
      else
      {
        item = new Expression("ParentId", ConditionType.In, pChildIds);
      }

      DataTable dt = pQuery.ExecuteSelect(Owner.TypeKey, new string[] { Owner.DataEntityType.PrimaryKey.Name }, null, item);
      List<object> levelIds = new List<object>(dt.Rows.Count);

      foreach (DataRow row in dt.Rows)
      {
        object id = row[0];
        // An id seen earlier means the stored links loop. For example, pId 1 with children 2 and
        // 3, and 4 under 2, yields [2,3,4], but a row that leads back to 2 throws.
        if (pIds.Contains(id))
        {
          throw new BusinessRuleException(string.Format(Resources.Error_NodeCycData, id));
        }
        pIds.Add(id);
        levelIds.Add(id);
      }

      // With pRecursion, the ids found at this level become the parents for the next query, until
      // a level comes back empty.
      if (pRecursion && levelIds.Count > 0)
      {
        GetChildNodeIds(pQuery, pIds, levelIds, pRecursion);
      }

    }

    private int GetRootNodeTotal()
    {
      IQueryBuilder query = (IQueryBuilder)GetService(typeof(IQueryBuilder));
      // Counts the rows of the owner's TypeKey whose ParentId is null.
      IQueryItem item = new Expression("ParentId", ConditionType.IsNull, new string[] { });
      DataTable dt = query.ExecuteSelect(Owner.TypeKey,
        new string[] { "ParentId" }, new string[] { }, item);
      return dt.Rows.Count;
    }

  }


}
