/*
 * Declares the COM dispatch interface for six object-share events, its .NET event counterpart with
 * an add_/remove_ pair per event, a delegate with each event's parameter list, and the finalizer
 * of ISoldevioGOTEvents_EventProvider. The three OnBefore events pass a ref int that a handler can
 * write to, while the other three only carry values in. The finalizer unadvises every helper the
 * provider has advised, using the stored cookies, and then releases the connection point.
 */
namespace FenteTia
{
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// The engine's outgoing event interface: the source calls one method per event.
 /// </summary>
 [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
 [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
 public interface ISoldevioGOTEvents
 {
  /// <summary>
  /// Dispatch IDs 1 to 6 bind the source's IDispatch calls to these methods. The three OnBefore
  /// methods come first and take a ref int as their last parameter, which a handler can set before
  /// the call returns.
  /// </summary>
  [DispId(1)]
  void OnBeforeAddObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT);
  [DispId(2)]
  void OnBeforeRemoveObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT);
  /// <summary>
  /// This Before event, unlike the add and remove ones, carries both nTypeInt and nType, as does
  /// OnChangeObjectShare.
  /// </summary>
  [DispId(3)]
  void OnBeforeChangeObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType, ref int pbUninitGOT);
  [DispId(4)]
  void OnAddObjectShare(int nType, string pName, string pTypeRegLoc, int nRegLoc);
  [DispId(5)]
  void OnRemoveObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc);
  [DispId(6)]
  void OnChangeObjectShare(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType);
 }

 /// <summary>
 /// The .NET face of ISoldevioGOTEvents: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(ISoldevioGOTEvents), typeof(ISoldevioGOTEvents_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface ISoldevioGOTEvents_Event
 {
  /// <summary>
  /// ISoldevioGOTEvents_EventProvider's remove_ methods match the handler with Equals, so remove_
  /// must be given the same delegate that was added, or an equal one.
  /// </summary>
  void add_OnBeforeAddObjectShare(ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler handler);
  void remove_OnBeforeAddObjectShare(ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler handler);
  void add_OnBeforeRemoveObjectShare(ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler handler);
  void remove_OnBeforeRemoveObjectShare(ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler handler);
  void add_OnBeforeChangeObjectShare(ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler handler);
  void remove_OnBeforeChangeObjectShare(ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler handler);
  void add_OnAddObjectShare(ISoldevioGOTEvents_OnAddObjectShareEventHandler handler);
  void remove_OnAddObjectShare(ISoldevioGOTEvents_OnAddObjectShareEventHandler handler);
  void add_OnRemoveObjectShare(ISoldevioGOTEvents_OnRemoveObjectShareEventHandler handler);
  void remove_OnRemoveObjectShare(ISoldevioGOTEvents_OnRemoveObjectShareEventHandler handler);
  void add_OnChangeObjectShare(ISoldevioGOTEvents_OnChangeObjectShareEventHandler handler);
  void remove_OnChangeObjectShare(ISoldevioGOTEvents_OnChangeObjectShareEventHandler handler);
 }

 /// <summary>
 /// Each delegate has exactly its event's parameter list, ref included, so a handler receives
 /// pbUninitGOT by reference. ComVisible(false) keeps these types out of COM type export.
 /// </summary>
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnBeforeAddObjectShareEventHandler(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT);
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnBeforeRemoveObjectShareEventHandler(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, ref int pbUninitGOT);
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnBeforeChangeObjectShareEventHandler(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType, ref int pbUninitGOT);
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnAddObjectShareEventHandler(int nType, string pName, string pTypeRegLoc, int nRegLoc);
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnRemoveObjectShareEventHandler(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc);
 [ComVisible(false)]
 public delegate void ISoldevioGOTEvents_OnChangeObjectShareEventHandler(int nTypeInt, string pName, string pTypeRegLoc, int nRegLoc, int nType);

 internal sealed partial class ISoldevioGOTEvents_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~ISoldevioGOTEvents_EventProvider()
  {
   // Uses the same lock object as Add and Remove, so this cleanup cannot interleave with a
   // subscription change.
   lock(this)
   {
    try
    {
     // Init and Remove set and clear the connection point and the helper list together, so a
     // non-null point here implies a non-null list.
     if(m_ConnectionPoint != null)
     {
      foreach(ISoldevioGOTEvents_SinkHelper helper in m_aEventSinkHelpers)
      {
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // The point is released but the field stays set. On a second run, such as a second Dispose,
      // the list is null, so the loop throws and the catch drops the exception before any second
      // release.
      m_aEventSinkHelpers = null;
      Marshal.ReleaseComObject(m_ConnectionPoint);
     }
    }
    catch(Exception)
    {
    }
   }
  }
 }
}
