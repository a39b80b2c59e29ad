/*
 * Declares the COM dispatch event interface that the engine's source object fires, its .NET event
 * counterpart, one parameterless delegate per event, and the sink helper that receives the
 * source's calls. A provider advises a DSoldevioSvrDirectionsEvents_SinkHelper on the source's
 * connection point. The source then calls the helper's interface methods by dispatch ID, and each
 * method runs the delegate stored in its own field if that field is non-null. The cookie kept in
 * each helper links the two sides: the provider's finalizer passes it to Unadvise to detach that
 * helper before releasing the connection point.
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
 public interface DSoldevioSvrDirectionsEvents
 {
  /// <summary>
  /// The source makes these calls through IDispatch by dispatch ID. So each DispId, not the
  /// method's name or position, decides which method an event reaches, and changing a number sends
  /// that event elsewhere. The IDs run from 1 to 26 in declaration order.
  /// </summary>
  [DispId(1)]
  void UseDictionary();
  [DispId(2)]
  void UnuseDictionary();
  [DispId(3)]
  void AddDictionary();
  [DispId(4)]
  void RemoveDictionary();
  [DispId(5)]
  void ChangeDictionary();
  /// <summary>
  /// UseAll and UnuseAll (6 and 7) follow the single-dictionary events in ID order, and they take
  /// no arguments like every other method here.
  /// </summary>
  [DispId(6)]
  void UseAll();
  [DispId(7)]
  void UnuseAll();
  [DispId(8)]
  void ChangeDictIndex();
  [DispId(9)]
  void ChangeDictInfo();
  /// <summary>
  /// Every method in this interface is void and has no parameters. A handler learns only which
  /// event fired and cannot send a value back to the source, and this Before event is no exception.
  /// </summary>
  [DispId(10)]
  void BeforeRemoveDictionary();
  [DispId(11)]
  void OverwriteDictionary();
  [DispId(12)]
  void ChangeDictsAll();
  [DispId(13)]
  void DeleteDictEntries();
  /// <summary>
  /// Dispatch IDs 14 through 26 are the template events. Like the dictionary events, they carry no
  /// data.
  /// </summary>
  [DispId(14)]
  void AddTemplate();
  [DispId(15)]
  void RemoveTemplate();
  [DispId(16)]
  void ChangeTemplateName();
  [DispId(17)]
  void TemplateChangeDicts();
  [DispId(18)]
  void TemplateChangeWWTs();
  [DispId(19)]
  void TemplateChangePreProcs();
  [DispId(20)]
  void TemplateChangeProperty();
  [DispId(21)]
  void TemplateChangeTMProps();
  [DispId(22)]
  void TemplateChangeAlgo();
  [DispId(23)]
  void TemplateChangeSegRules();
  [DispId(24)]
  void TemplateChangeMems();
  [DispId(25)]
  void TemplateChangeMTProps();
  [DispId(26)]
  void TemplateChangeTgtLangSegRules();
 }

 /// <summary>
 /// The .NET face of DSoldevioSvrDirectionsEvents: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioSvrDirectionsEvents), typeof(DSoldevioSvrDirectionsEvents_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioSvrDirectionsEvents_Event
 {
  /// <summary>
  /// Methods come in add_ and remove_ pairs, one pair per dispatch method and in the same order.
  /// Each method takes that event's own delegate type, so a handler for one event cannot be
  /// attached to another.
  /// </summary>
  void add_UseDictionary(DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler handler);
  void remove_UseDictionary(DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler handler);
  void add_UnuseDictionary(DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler handler);
  void remove_UnuseDictionary(DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler handler);
  void add_AddDictionary(DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler handler);
  void remove_AddDictionary(DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler handler);
  void add_RemoveDictionary(DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler handler);
  void remove_RemoveDictionary(DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler handler);
  void add_ChangeDictionary(DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler handler);
  void remove_ChangeDictionary(DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler handler);
  void add_UseAll(DSoldevioSvrDirectionsEvents_UseAllEventHandler handler);
  void remove_UseAll(DSoldevioSvrDirectionsEvents_UseAllEventHandler handler);
  void add_UnuseAll(DSoldevioSvrDirectionsEvents_UnuseAllEventHandler handler);
  void remove_UnuseAll(DSoldevioSvrDirectionsEvents_UnuseAllEventHandler handler);
  void add_ChangeDictIndex(DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler handler);
  void remove_ChangeDictIndex(DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler handler);
  void add_ChangeDictInfo(DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler handler);
  void remove_ChangeDictInfo(DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler handler);
  void add_BeforeRemoveDictionary(DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler handler);
  void remove_BeforeRemoveDictionary(DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler handler);
  void add_OverwriteDictionary(DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler handler);
  void remove_OverwriteDictionary(DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler handler);
  void add_ChangeDictsAll(DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler handler);
  void remove_ChangeDictsAll(DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler handler);
  void add_DeleteDictEntries(DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler handler);
  void remove_DeleteDictEntries(DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler handler);
  void add_AddTemplate(DSoldevioSvrDirectionsEvents_AddTemplateEventHandler handler);
  void remove_AddTemplate(DSoldevioSvrDirectionsEvents_AddTemplateEventHandler handler);
  void add_RemoveTemplate(DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler handler);
  void remove_RemoveTemplate(DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler handler);
  void add_ChangeTemplateName(DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler handler);
  void remove_ChangeTemplateName(DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler handler);
  void add_TemplateChangeDicts(DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler handler);
  void remove_TemplateChangeDicts(DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler handler);
  void add_TemplateChangeWWTs(DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler handler);
  void remove_TemplateChangeWWTs(DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler handler);
  void add_TemplateChangePreProcs(DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler handler);
  void remove_TemplateChangePreProcs(DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler handler);
  void add_TemplateChangeProperty(DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler handler);
  void remove_TemplateChangeProperty(DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler handler);
  void add_TemplateChangeTMProps(DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler handler);
  void remove_TemplateChangeTMProps(DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler handler);
  void add_TemplateChangeAlgo(DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler handler);
  void remove_TemplateChangeAlgo(DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler handler);
  void add_TemplateChangeSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler handler);
  void remove_TemplateChangeSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler handler);
  void add_TemplateChangeMems(DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler handler);
  void remove_TemplateChangeMems(DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler handler);
  void add_TemplateChangeMTProps(DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler handler);
  void remove_TemplateChangeMTProps(DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler handler);
  void add_TemplateChangeTgtLangSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler handler);
  void remove_TemplateChangeTgtLangSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler handler);
 }

 /// <summary>
 /// Every delegate is parameterless and returns void, matching its dispatch method.
 /// ComVisible(false) keeps these .NET-only types out of COM type export.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_AddTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioSvrDirectionsEvents_SinkHelper : DSoldevioSvrDirectionsEvents
 {
  /// <summary>
  /// There is one delegate field per event. A field left null makes its event a no-op for this
  /// helper. A multicast delegate stored here runs all its targets in order.
  /// </summary>
  public DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler m_UseDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioSvrDirectionsEvents_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  public DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler m_ChangeDictsAllDelegate;
  public DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler m_DeleteDictEntriesDelegate;
  public DSoldevioSvrDirectionsEvents_AddTemplateEventHandler m_AddTemplateDelegate;
  public DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler m_RemoveTemplateDelegate;
  public DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler m_ChangeTemplateNameDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler m_TemplateChangeDictsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler m_TemplateChangeWWTsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler m_TemplateChangePreProcsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler m_TemplateChangePropertyDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler m_TemplateChangeTMPropsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler m_TemplateChangeAlgoDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler m_TemplateChangeSegRulesDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler m_TemplateChangeMemsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler m_TemplateChangeMTPropsDelegate;
  public DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler m_TemplateChangeTgtLangSegRulesDelegate;
  /// <summary>
  /// The connection cookie is 0 from the constructor until the provider stores the value that
  /// Advise returns. The finalizer passes it to Unadvise to detach this helper.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// Each dispatch method checks its field before invoking it. Without the check, an event with no
  /// delegate set would throw NullReferenceException on the source's call. An exception thrown by
  /// the delegate itself is not caught here and leaves the method.
  /// </summary>
  public void UseDictionary()
  {
   if(m_UseDictionaryDelegate != null) m_UseDictionaryDelegate();
  }

  public void UnuseDictionary()
  {
   if(m_UnuseDictionaryDelegate != null) m_UnuseDictionaryDelegate();
  }

  public void AddDictionary()
  {
   if(m_AddDictionaryDelegate != null) m_AddDictionaryDelegate();
  }

  public void RemoveDictionary()
  {
   if(m_RemoveDictionaryDelegate != null) m_RemoveDictionaryDelegate();
  }

  public void ChangeDictionary()
  {
   if(m_ChangeDictionaryDelegate != null) m_ChangeDictionaryDelegate();
  }

  public void UseAll()
  {
   if(m_UseAllDelegate != null) m_UseAllDelegate();
  }

  public void UnuseAll()
  {
   if(m_UnuseAllDelegate != null) m_UnuseAllDelegate();
  }

  public void ChangeDictIndex()
  {
   if(m_ChangeDictIndexDelegate != null) m_ChangeDictIndexDelegate();
  }

  public void ChangeDictInfo()
  {
   if(m_ChangeDictInfoDelegate != null) m_ChangeDictInfoDelegate();
  }

  /// <summary>
  /// The delegate runs synchronously on the call, so the source's call returns only after the
  /// handler has finished.
  /// </summary>
  public void BeforeRemoveDictionary()
  {
   if(m_BeforeRemoveDictionaryDelegate != null) m_BeforeRemoveDictionaryDelegate();
  }

  public void OverwriteDictionary()
  {
   if(m_OverwriteDictionaryDelegate != null) m_OverwriteDictionaryDelegate();
  }

  public void ChangeDictsAll()
  {
   if(m_ChangeDictsAllDelegate != null) m_ChangeDictsAllDelegate();
  }

  public void DeleteDictEntries()
  {
   if(m_DeleteDictEntriesDelegate != null) m_DeleteDictEntriesDelegate();
  }

  public void AddTemplate()
  {
   if(m_AddTemplateDelegate != null) m_AddTemplateDelegate();
  }

  public void RemoveTemplate()
  {
   if(m_RemoveTemplateDelegate != null) m_RemoveTemplateDelegate();
  }

  public void ChangeTemplateName()
  {
   if(m_ChangeTemplateNameDelegate != null) m_ChangeTemplateNameDelegate();
  }

  public void TemplateChangeDicts()
  {
   if(m_TemplateChangeDictsDelegate != null) m_TemplateChangeDictsDelegate();
  }

  public void TemplateChangeWWTs()
  {
   if(m_TemplateChangeWWTsDelegate != null) m_TemplateChangeWWTsDelegate();
  }

  public void TemplateChangePreProcs()
  {
   if(m_TemplateChangePreProcsDelegate != null) m_TemplateChangePreProcsDelegate();
  }

  public void TemplateChangeProperty()
  {
   if(m_TemplateChangePropertyDelegate != null) m_TemplateChangePropertyDelegate();
  }

  public void TemplateChangeTMProps()
  {
   if(m_TemplateChangeTMPropsDelegate != null) m_TemplateChangeTMPropsDelegate();
  }

  public void TemplateChangeAlgo()
  {
   if(m_TemplateChangeAlgoDelegate != null) m_TemplateChangeAlgoDelegate();
  }

  public void TemplateChangeSegRules()
  {
   if(m_TemplateChangeSegRulesDelegate != null) m_TemplateChangeSegRulesDelegate();
  }

  public void TemplateChangeMems()
  {
   if(m_TemplateChangeMemsDelegate != null) m_TemplateChangeMemsDelegate();
  }

  public void TemplateChangeMTProps()
  {
   if(m_TemplateChangeMTPropsDelegate != null) m_TemplateChangeMTPropsDelegate();
  }

  public void TemplateChangeTgtLangSegRules()
  {
   if(m_TemplateChangeTgtLangSegRulesDelegate != null) m_TemplateChangeTgtLangSegRulesDelegate();
  }

  /// <summary>
  /// The constructor is internal, so helpers are created inside this assembly. The public fields
  /// let the creator set a delegate and the cookie after construction.
  /// </summary>
  internal DSoldevioSvrDirectionsEvents_SinkHelper()
  {
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioSvrDirectionsEvents_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioSvrDirectionsEvents_EventProvider()
  {
   // Locks on the provider instance, so this cleanup does not run while another thread holds the
   // same lock.
   lock(this)
   {
    // Any exception, from Unadvise or from a null helper list, is swallowed. Cleanup stops at that
    // point and the exception never reaches the caller.
    try
    {
     // A null connection point means nothing is advised and there is nothing to release, so the
     // whole block is skipped.
     if(m_ConnectionPoint != null)
     {
      // Each helper is unadvised by its own cookie, so the source stops calling it before the
      // point is released.
      foreach(DSoldevioSvrDirectionsEvents_SinkHelper helper in m_aEventSinkHelpers)
      {
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // The list is dropped here, but m_ConnectionPoint keeps its reference after the release
      // below.
      m_aEventSinkHelpers = null;
      // ReleaseComObject lowers the runtime callable wrapper's reference count on the connection
      // point now, rather than waiting for garbage collection.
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
