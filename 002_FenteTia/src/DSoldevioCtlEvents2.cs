/*
 * Declares the dispatch event interface the engine calls, with DispIds 1 to 26, and the managed
 * side that turns those calls into .NET events. A subscriber adds a handler to an event of
 * DSoldevioCtlEvents2_Event, and the runtime routes that to the DSoldevioCtlEvents2_EventProvider
 * named in the ComEventInterface attribute. A DSoldevioCtlEvents2_SinkHelper implements the
 * dispatch interface. When the source calls a method such as UseDictionary, the helper invokes the
 * delegate stored in the matching field, or does nothing when that field is null. Each helper
 * keeps the cookie of its connection, and the provider's finalizer hands each cookie back to the
 * connection point before releasing it.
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
 public interface DSoldevioCtlEvents2
 {
  /// <summary>
  /// The source raises events through IDispatch by these numbers, not by name, so each DispId must
  /// match the one the source gives the event. Renumbering one makes the source's call land on a
  /// different method or on none. The numbers run 1 to 26 in declaration order.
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
  [DispId(6)]
  void UseAll();
  [DispId(7)]
  void UnuseAll();
  [DispId(8)]
  void ChangeDictIndex();
  [DispId(9)]
  void ChangeDictInfo();
  [DispId(10)]
  void BeforeRemoveDictionary();
  [DispId(11)]
  void OverwriteDictionary();
  [DispId(12)]
  void ChangeAllDicts();
  [DispId(13)]
  void DeleteDictEntries();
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
  void SetActiveDirection();
  [DispId(22)]
  void SetActiveTemplate();
  [DispId(23)]
  void ChangeWWTs();
  [DispId(24)]
  void ChangeUWs();
  [DispId(25)]
  void ChangePreprocessors();
  /// <summary>
  /// SetActiveDialects is the last of the 26 events. A new event needs the DispId the source uses
  /// for it, plus a matching delegate type, sink field and sink method added alongside.
  /// </summary>
  [DispId(26)]
  void SetActiveDialects();
 }

 /// <summary>
 /// The .NET face of DSoldevioCtlEvents2: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioCtlEvents2), typeof(DSoldevioCtlEvents2_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioCtlEvents2_Event
 {
  /// <summary>
  /// Every handler type here takes no arguments and returns nothing, so a handler learns only that
  /// the event occurred and must look up any details elsewhere.
  /// </summary>
  event DSoldevioCtlEvents2_UseDictionaryEventHandler UseDictionary;
  event DSoldevioCtlEvents2_UnuseDictionaryEventHandler UnuseDictionary;
  event DSoldevioCtlEvents2_AddDictionaryEventHandler AddDictionary;
  event DSoldevioCtlEvents2_RemoveDictionaryEventHandler RemoveDictionary;
  event DSoldevioCtlEvents2_ChangeDictionaryEventHandler ChangeDictionary;
  event DSoldevioCtlEvents2_UseAllEventHandler UseAll;
  event DSoldevioCtlEvents2_UnuseAllEventHandler UnuseAll;
  event DSoldevioCtlEvents2_ChangeDictIndexEventHandler ChangeDictIndex;
  event DSoldevioCtlEvents2_ChangeDictInfoEventHandler ChangeDictInfo;
  event DSoldevioCtlEvents2_BeforeRemoveDictionaryEventHandler BeforeRemoveDictionary;
  event DSoldevioCtlEvents2_OverwriteDictionaryEventHandler OverwriteDictionary;
  event DSoldevioCtlEvents2_ChangeAllDictsEventHandler ChangeAllDicts;
  event DSoldevioCtlEvents2_DeleteDictEntriesEventHandler DeleteDictEntries;
  event DSoldevioCtlEvents2_AddTemplateEventHandler AddTemplate;
  event DSoldevioCtlEvents2_RemoveTemplateEventHandler RemoveTemplate;
  event DSoldevioCtlEvents2_ChangeTemplateNameEventHandler ChangeTemplateName;
  event DSoldevioCtlEvents2_TemplateChangeDictsEventHandler TemplateChangeDicts;
  event DSoldevioCtlEvents2_TemplateChangeWWTsEventHandler TemplateChangeWWTs;
  event DSoldevioCtlEvents2_TemplateChangePreProcsEventHandler TemplateChangePreProcs;
  event DSoldevioCtlEvents2_TemplateChangePropertyEventHandler TemplateChangeProperty;
  event DSoldevioCtlEvents2_SetActiveDirectionEventHandler SetActiveDirection;
  event DSoldevioCtlEvents2_SetActiveTemplateEventHandler SetActiveTemplate;
  event DSoldevioCtlEvents2_ChangeWWTsEventHandler ChangeWWTs;
  event DSoldevioCtlEvents2_ChangeUWsEventHandler ChangeUWs;
  event DSoldevioCtlEvents2_ChangePreprocessorsEventHandler ChangePreprocessors;
  event DSoldevioCtlEvents2_SetActiveDialectsEventHandler SetActiveDialects;
 }

 /// <summary>
 /// Each delegate has the same void, parameterless shape as the interface method of the same name,
 /// which lets a sink method call it directly. ComVisible(false) keeps these types out of what COM
 /// sees.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_UseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeDictInfoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeAllDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_DeleteDictEntriesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_AddTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_RemoveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeTemplateNameEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_TemplateChangeDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_TemplateChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_TemplateChangePreProcsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_TemplateChangePropertyEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_SetActiveDirectionEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_SetActiveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangeUWsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_ChangePreprocessorsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents2_SetActiveDialectsEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioCtlEvents2_SinkHelper : DSoldevioCtlEvents2
 {
  /// <summary>
  /// There is one field per event, and each is public so the provider can store a subscriber's
  /// handler in it. A null field means nobody handles that event on this helper, and the matching
  /// method then returns without effect.
  /// </summary>
  public DSoldevioCtlEvents2_UseDictionaryEventHandler m_UseDictionaryDelegate;
  public DSoldevioCtlEvents2_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioCtlEvents2_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioCtlEvents2_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioCtlEvents2_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioCtlEvents2_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioCtlEvents2_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioCtlEvents2_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioCtlEvents2_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  public DSoldevioCtlEvents2_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioCtlEvents2_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioCtlEvents2_ChangeAllDictsEventHandler m_ChangeAllDictsDelegate;
  public DSoldevioCtlEvents2_DeleteDictEntriesEventHandler m_DeleteDictEntriesDelegate;
  public DSoldevioCtlEvents2_AddTemplateEventHandler m_AddTemplateDelegate;
  public DSoldevioCtlEvents2_RemoveTemplateEventHandler m_RemoveTemplateDelegate;
  public DSoldevioCtlEvents2_ChangeTemplateNameEventHandler m_ChangeTemplateNameDelegate;
  public DSoldevioCtlEvents2_TemplateChangeDictsEventHandler m_TemplateChangeDictsDelegate;
  public DSoldevioCtlEvents2_TemplateChangeWWTsEventHandler m_TemplateChangeWWTsDelegate;
  public DSoldevioCtlEvents2_TemplateChangePreProcsEventHandler m_TemplateChangePreProcsDelegate;
  public DSoldevioCtlEvents2_TemplateChangePropertyEventHandler m_TemplateChangePropertyDelegate;
  public DSoldevioCtlEvents2_SetActiveDirectionEventHandler m_SetActiveDirectionDelegate;
  public DSoldevioCtlEvents2_SetActiveTemplateEventHandler m_SetActiveTemplateDelegate;
  public DSoldevioCtlEvents2_ChangeWWTsEventHandler m_ChangeWWTsDelegate;
  public DSoldevioCtlEvents2_ChangeUWsEventHandler m_ChangeUWsDelegate;
  public DSoldevioCtlEvents2_ChangePreprocessorsEventHandler m_ChangePreprocessorsDelegate;
  public DSoldevioCtlEvents2_SetActiveDialectsEventHandler m_SetActiveDialectsDelegate;
  /// <summary>
  /// The constructor sets this to zero, and it must then be replaced by the cookie the connection
  /// point returned for this helper. The finalizer passes it to Unadvise to end that one
  /// connection.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// Every sink method follows this shape: test the field, then invoke it. If the delegate combines
  /// several handlers, they run in order on the thread that received the call. An exception from
  /// one of them stops the rest and travels back to the source's dispatch call as a failure.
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

  public void BeforeRemoveDictionary()
  {
   if(m_BeforeRemoveDictionaryDelegate != null) m_BeforeRemoveDictionaryDelegate();
  }

  public void OverwriteDictionary()
  {
   if(m_OverwriteDictionaryDelegate != null) m_OverwriteDictionaryDelegate();
  }

  public void ChangeAllDicts()
  {
   if(m_ChangeAllDictsDelegate != null) m_ChangeAllDictsDelegate();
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

  public void SetActiveDirection()
  {
   if(m_SetActiveDirectionDelegate != null) m_SetActiveDirectionDelegate();
  }

  public void SetActiveTemplate()
  {
   if(m_SetActiveTemplateDelegate != null) m_SetActiveTemplateDelegate();
  }

  public void ChangeWWTs()
  {
   if(m_ChangeWWTsDelegate != null) m_ChangeWWTsDelegate();
  }

  public void ChangeUWs()
  {
   if(m_ChangeUWsDelegate != null) m_ChangeUWsDelegate();
  }

  public void ChangePreprocessors()
  {
   if(m_ChangePreprocessorsDelegate != null) m_ChangePreprocessorsDelegate();
  }

  public void SetActiveDialects()
  {
   if(m_SetActiveDialectsDelegate != null) m_SetActiveDialectsDelegate();
  }

  /// <summary>
  /// The constructor is internal, so only code in this assembly creates helpers. The assignment
  /// restates the default of zero until a real cookie is stored.
  /// </summary>
  internal DSoldevioCtlEvents2_SinkHelper()
  {
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioCtlEvents2_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioCtlEvents2_EventProvider()
  {
   // Takes the provider's own monitor, so the teardown can't interleave with any other code that
   // locks on this instance.
   lock(this)
   {
    // A finalizer runs on the finalizer thread, and the source may already be gone by then. The
    // empty catch drops any exception from Unadvise, the loop or the release, so none escapes the
    // finalizer.
    try
    {
     // With no connection point held, there is nothing to unadvise or release, and the helper list
     // is left untouched.
     if(m_ConnectionPoint != null)
     {
      // Unadvise must come before the release below, since each call goes through
      // m_ConnectionPoint. For three helpers this makes three Unadvise calls, one per stored
      // cookie.
      foreach(DSoldevioCtlEvents2_SinkHelper helper in m_aEventSinkHelpers)
      {
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // Drops this provider's references to the helpers and to the delegates they hold.
      m_aEventSinkHelpers = null;
      // Lowers the reference count of the runtime callable wrapper for the connection point. If
      // the loop threw first, this line is skipped.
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
