/*
 * Connects .NET handlers for the object-share events to a COM source through its connection point.
 * The constructor only stores the source as an IConnectionPointContainer. The first add_ call
 * looks up the connection point, and each add_ wraps its handler in a new sink helper, advises it
 * and keeps it with its cookie. Each remove_ unadvises the first helper holding an equal delegate;
 * removing the last one releases the point, so a later add_ looks it up again. Dispose runs the
 * finalizer body once and then stops the GC from running it.
 */
namespace FenteTia
{
 using System;
 using System.Collections;
 using System.Runtime.InteropServices;
 using System.Runtime.InteropServices.ComTypes;

 /// <summary>
 /// Joins ISoldevioGOTEvents handlers to the source's connection point, one advised
 /// ISoldevioGOTEvents_SinkHelper per added handler, as the other providers do.
 /// </summary>
 internal sealed partial class ISoldevioGOTEvents_EventProvider : FenteTia.ISoldevioGOTEvents_Event, System.IDisposable
 {
  private IConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// Holds the advised helpers in subscription order. It is null before the first add_ and after
  /// the last remove_.
  /// </summary>
  private ArrayList m_aEventSinkHelpers;
  /// <summary>
  /// Set by Init on first use, and null whenever m_aEventSinkHelpers is null.
  /// </summary>
  private IConnectionPoint m_ConnectionPoint;

  private void Init()
  {
    IConnectionPoint pConnectionPoint = null;
    Guid theFid = typeof(ISoldevioGOTEvents).GUID;
    // The point is looked up by the event interface's GUID, so the source returns the point for
    // that outgoing interface.
    m_ConnectionPointContainer.FindConnectionPoint(ref theFid, out pConnectionPoint);
    m_ConnectionPoint = pConnectionPoint;
    m_aEventSinkHelpers = new ArrayList();
  }

  // Advises a new helper that carries one handler.
  private void Add(ISoldevioGOTEvents_SinkHelper helper)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      int cookie = 0;
      // Advise hands the helper to the source and returns a cookie. The cookie is kept on the
      // helper because Unadvise needs it later.
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  // Unadvises the first helper that holds the handler; the last one releases the connection point.
  private void Remove(Func<ISoldevioGOTEvents_SinkHelper, bool> holds)
  {
    lock (this)
    {
      if (m_aEventSinkHelpers == null)
      {
        return;
      }
      // count is the size before removal, so count == 1 below means the list has just become
      // empty.
      int count = m_aEventSinkHelpers.Count;
      for (int index = 0; index < count; ++index)
      {
        ISoldevioGOTEvents_SinkHelper helper = (ISoldevioGOTEvents_SinkHelper)m_aEventSinkHelpers[index];
        if (holds(helper))
        {
          // Only the first match goes. For example, handler h added twice gives two helpers: one
          // remove_ takes only the first, and h keeps firing through the second until another
          // remove_.
          m_aEventSinkHelpers.RemoveAt(index);
          m_ConnectionPoint.Unadvise(helper.m_dwCookie);
          if (count == 1)
          {
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
          break;
        }
      }
    }
  }

  public void add_OnBeforeAddObjectShare(ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnBeforeAddObjectShareDelegate = uh });
  }

  public void remove_OnBeforeAddObjectShare(ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler uh)
  {
    // A null uh matches no helper, because each predicate needs a non-null delegate and
    // Equals(null) is false. Removing null therefore does nothing.
    Remove(helper => helper.m_OnBeforeAddObjectShareDelegate != null && helper.m_OnBeforeAddObjectShareDelegate.Equals(uh));
  }

  public void add_OnBeforeRemoveObjectShare(ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnBeforeRemoveObjectShareDelegate = uh });
  }

  public void remove_OnBeforeRemoveObjectShare(ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler uh)
  {
    Remove(helper => helper.m_OnBeforeRemoveObjectShareDelegate != null && helper.m_OnBeforeRemoveObjectShareDelegate.Equals(uh));
  }

  public void add_OnBeforeChangeObjectShare(ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnBeforeChangeObjectShareDelegate = uh });
  }

  public void remove_OnBeforeChangeObjectShare(ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler uh)
  {
    Remove(helper => helper.m_OnBeforeChangeObjectShareDelegate != null && helper.m_OnBeforeChangeObjectShareDelegate.Equals(uh));
  }

  public void add_OnAddObjectShare(ISoldevioGOTEvents_OnAddObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnAddObjectShareDelegate = uh });
  }

  public void remove_OnAddObjectShare(ISoldevioGOTEvents_OnAddObjectShareEventHandler uh)
  {
    Remove(helper => helper.m_OnAddObjectShareDelegate != null && helper.m_OnAddObjectShareDelegate.Equals(uh));
  }

  public void add_OnRemoveObjectShare(ISoldevioGOTEvents_OnRemoveObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnRemoveObjectShareDelegate = uh });
  }

  public void remove_OnRemoveObjectShare(ISoldevioGOTEvents_OnRemoveObjectShareEventHandler uh)
  {
    Remove(helper => helper.m_OnRemoveObjectShareDelegate != null && helper.m_OnRemoveObjectShareDelegate.Equals(uh));
  }

  public void add_OnChangeObjectShare(ISoldevioGOTEvents_OnChangeObjectShareEventHandler uh)
  {
    Add(new ISoldevioGOTEvents_SinkHelper { m_OnChangeObjectShareDelegate = uh });
  }

  public void remove_OnChangeObjectShare(ISoldevioGOTEvents_OnChangeObjectShareEventHandler uh)
  {
    Remove(helper => helper.m_OnChangeObjectShareDelegate != null && helper.m_OnChangeObjectShareDelegate.Equals(uh));
  }

  /// <summary>
  /// The cast throws InvalidCastException if container does not implement
  /// IConnectionPointContainer. No COM call happens until the first add_.
  /// </summary>
  public ISoldevioGOTEvents_EventProvider(object container)
  {
    m_ConnectionPointContainer = (IConnectionPointContainer)container;
  }

  public void Dispose()
  {
    // MethodInfo.Invoke dispatches virtually, so this runs ~ISoldevioGOTEvents_EventProvider's
    // body on the caller's thread. SuppressFinalize then keeps the GC from running it a second
    // time.
    typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
    System.GC.SuppressFinalize(this);
  }
 }
}
