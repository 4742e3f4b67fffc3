/*
 * Base component for services. Service lookups go to the component's Site when it is sited and
 * otherwise to Factory. A nested container is created at construction and disposed together with
 * the service.
 */
using System;
using System.ComponentModel;
using Peltelor.Common;

namespace Peltelor.Common.Services
{
  /// <summary>
  /// 为服务设计的基类
  /// </summary>
  [System.ComponentModel.DesignerCategory("code")]
  public class ServiceBase:Component
  {
    private IContainer _components;

    /// <summary>
    /// 构造方法
    /// </summary>
    protected ServiceBase()
    {
      // CreateContainer is virtual and called from this constructor, so an override runs before
      // the derived constructor's body.
      _components = CreateContainer();
    }

    /// <summary>
    /// 获取服务
    /// </summary>
    protected T GetService<T>()
    {
      return (T)GetService(typeof(T));
    }

    /// <summary>
    /// 获取服务
    /// </summary>
    protected override object GetService(Type service)
    {
      if (this.Site != null)
      {
        return this.Site.GetService(service);
      }

      // Unsited services fall back to the Factory lookup.
      return Factory.GetServiceWithoutException(service);
    }

    protected virtual IContainer CreateContainer()
    {
      return new NestedContainer(this);
    }

    protected virtual IContainer Components
    {
      get { return _components; }
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && _components != null)
      {
        _components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
