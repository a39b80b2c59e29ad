namespace FenteTia
{
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// The engine's outgoing event interface: the source calls one method per event.
 /// </summary>
 [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
 [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
 public interface DSoldevioCtlEvents
 {
  /// <summary>
  /// The source calls these through IDispatch by DispId, not by name or order; each number must
  /// match the source's, or the event reaches the wrong method or none.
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
 }

 /// <summary>
 /// The .NET face of DSoldevioCtlEvents: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioCtlEvents), typeof(DSoldevioCtlEvents_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioCtlEvents_Event
 {
  /// <summary>
  /// Each add_/remove_ pair stands for one event of DSoldevioCtlEvents and takes the delegate of
  /// the same name; as plain methods they are called directly, not with += and -=.
  /// </summary>
  void add_UseDictionary(DSoldevioCtlEvents_UseDictionaryEventHandler handler);
  void remove_UseDictionary(DSoldevioCtlEvents_UseDictionaryEventHandler handler);
  void add_UnuseDictionary(DSoldevioCtlEvents_UnuseDictionaryEventHandler handler);
  void remove_UnuseDictionary(DSoldevioCtlEvents_UnuseDictionaryEventHandler handler);
  void add_AddDictionary(DSoldevioCtlEvents_AddDictionaryEventHandler handler);
  void remove_AddDictionary(DSoldevioCtlEvents_AddDictionaryEventHandler handler);
  void add_RemoveDictionary(DSoldevioCtlEvents_RemoveDictionaryEventHandler handler);
  void remove_RemoveDictionary(DSoldevioCtlEvents_RemoveDictionaryEventHandler handler);
  void add_ChangeDictionary(DSoldevioCtlEvents_ChangeDictionaryEventHandler handler);
  void remove_ChangeDictionary(DSoldevioCtlEvents_ChangeDictionaryEventHandler handler);
  void add_UseAll(DSoldevioCtlEvents_UseAllEventHandler handler);
  void remove_UseAll(DSoldevioCtlEvents_UseAllEventHandler handler);
  void add_UnuseAll(DSoldevioCtlEvents_UnuseAllEventHandler handler);
  void remove_UnuseAll(DSoldevioCtlEvents_UnuseAllEventHandler handler);
  void add_ChangeDictIndex(DSoldevioCtlEvents_ChangeDictIndexEventHandler handler);
  void remove_ChangeDictIndex(DSoldevioCtlEvents_ChangeDictIndexEventHandler handler);
  void add_ChangeDictInfo(DSoldevioCtlEvents_ChangeDictInfoEventHandler handler);
  void remove_ChangeDictInfo(DSoldevioCtlEvents_ChangeDictInfoEventHandler handler);
  void add_BeforeRemoveDictionary(DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler handler);
  void remove_BeforeRemoveDictionary(DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler handler);
  void add_OverwriteDictionary(DSoldevioCtlEvents_OverwriteDictionaryEventHandler handler);
  void remove_OverwriteDictionary(DSoldevioCtlEvents_OverwriteDictionaryEventHandler handler);
  void add_ChangeAllDicts(DSoldevioCtlEvents_ChangeAllDictsEventHandler handler);
  void remove_ChangeAllDicts(DSoldevioCtlEvents_ChangeAllDictsEventHandler handler);
  void add_DeleteDictEntries(DSoldevioCtlEvents_DeleteDictEntriesEventHandler handler);
  void remove_DeleteDictEntries(DSoldevioCtlEvents_DeleteDictEntriesEventHandler handler);
  void add_AddTemplate(DSoldevioCtlEvents_AddTemplateEventHandler handler);
  void remove_AddTemplate(DSoldevioCtlEvents_AddTemplateEventHandler handler);
  void add_RemoveTemplate(DSoldevioCtlEvents_RemoveTemplateEventHandler handler);
  void remove_RemoveTemplate(DSoldevioCtlEvents_RemoveTemplateEventHandler handler);
  void add_ChangeTemplateName(DSoldevioCtlEvents_ChangeTemplateNameEventHandler handler);
  void remove_ChangeTemplateName(DSoldevioCtlEvents_ChangeTemplateNameEventHandler handler);
  void add_TemplateChangeDicts(DSoldevioCtlEvents_TemplateChangeDictsEventHandler handler);
  void remove_TemplateChangeDicts(DSoldevioCtlEvents_TemplateChangeDictsEventHandler handler);
  void add_TemplateChangeWWTs(DSoldevioCtlEvents_TemplateChangeWWTsEventHandler handler);
  void remove_TemplateChangeWWTs(DSoldevioCtlEvents_TemplateChangeWWTsEventHandler handler);
  void add_TemplateChangePreProcs(DSoldevioCtlEvents_TemplateChangePreProcsEventHandler handler);
  void remove_TemplateChangePreProcs(DSoldevioCtlEvents_TemplateChangePreProcsEventHandler handler);
  void add_TemplateChangeProperty(DSoldevioCtlEvents_TemplateChangePropertyEventHandler handler);
  void remove_TemplateChangeProperty(DSoldevioCtlEvents_TemplateChangePropertyEventHandler handler);
  void add_SetActiveDirection(DSoldevioCtlEvents_SetActiveDirectionEventHandler handler);
  void remove_SetActiveDirection(DSoldevioCtlEvents_SetActiveDirectionEventHandler handler);
  void add_SetActiveTemplate(DSoldevioCtlEvents_SetActiveTemplateEventHandler handler);
  void remove_SetActiveTemplate(DSoldevioCtlEvents_SetActiveTemplateEventHandler handler);
  void add_ChangeWWTs(DSoldevioCtlEvents_ChangeWWTsEventHandler handler);
  void remove_ChangeWWTs(DSoldevioCtlEvents_ChangeWWTsEventHandler handler);
  void add_ChangeUWs(DSoldevioCtlEvents_ChangeUWsEventHandler handler);
  void remove_ChangeUWs(DSoldevioCtlEvents_ChangeUWsEventHandler handler);
  void add_ChangePreprocessors(DSoldevioCtlEvents_ChangePreprocessorsEventHandler handler);
  void remove_ChangePreprocessors(DSoldevioCtlEvents_ChangePreprocessorsEventHandler handler);
 }

 /// <summary>
 /// Every event carries no arguments, so each delegate is parameterless; ComVisible(false) keeps
 /// them out of what COM sees.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_UseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeDictInfoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeAllDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_DeleteDictEntriesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_AddTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_RemoveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeTemplateNameEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_TemplateChangeDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_TemplateChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_TemplateChangePreProcsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_TemplateChangePropertyEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_SetActiveDirectionEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_SetActiveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangeUWsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents_ChangePreprocessorsEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioCtlEvents_SinkHelper : DSoldevioCtlEvents
 {
  /// <summary>
  /// One field per event; null means nothing is subscribed for it on this sink.
  /// </summary>
  public DSoldevioCtlEvents_UseDictionaryEventHandler m_UseDictionaryDelegate;
  public DSoldevioCtlEvents_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioCtlEvents_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioCtlEvents_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioCtlEvents_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioCtlEvents_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioCtlEvents_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioCtlEvents_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioCtlEvents_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  public DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioCtlEvents_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioCtlEvents_ChangeAllDictsEventHandler m_ChangeAllDictsDelegate;
  public DSoldevioCtlEvents_DeleteDictEntriesEventHandler m_DeleteDictEntriesDelegate;
  public DSoldevioCtlEvents_AddTemplateEventHandler m_AddTemplateDelegate;
  public DSoldevioCtlEvents_RemoveTemplateEventHandler m_RemoveTemplateDelegate;
  public DSoldevioCtlEvents_ChangeTemplateNameEventHandler m_ChangeTemplateNameDelegate;
  public DSoldevioCtlEvents_TemplateChangeDictsEventHandler m_TemplateChangeDictsDelegate;
  public DSoldevioCtlEvents_TemplateChangeWWTsEventHandler m_TemplateChangeWWTsDelegate;
  public DSoldevioCtlEvents_TemplateChangePreProcsEventHandler m_TemplateChangePreProcsDelegate;
  public DSoldevioCtlEvents_TemplateChangePropertyEventHandler m_TemplateChangePropertyDelegate;
  public DSoldevioCtlEvents_SetActiveDirectionEventHandler m_SetActiveDirectionDelegate;
  public DSoldevioCtlEvents_SetActiveTemplateEventHandler m_SetActiveTemplateDelegate;
  public DSoldevioCtlEvents_ChangeWWTsEventHandler m_ChangeWWTsDelegate;
  public DSoldevioCtlEvents_ChangeUWsEventHandler m_ChangeUWsDelegate;
  public DSoldevioCtlEvents_ChangePreprocessorsEventHandler m_ChangePreprocessorsDelegate;
  /// <summary>
  /// The cookie that identifies this sink to the connection point; the finalizer hands it to
  /// Unadvise.
  /// </summary>
  public int m_dwCookie;

  public void UseDictionary()
  {
   // The source may raise any event on any sink; one with no delegate set is a no-op.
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

  /// <summary>
  /// Internal, so only code in this assembly creates sinks.
  /// </summary>
  internal DSoldevioCtlEvents_SinkHelper()
  {
   // 0 until a cookie is assigned for this sink.
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioCtlEvents_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioCtlEvents_EventProvider()
  {
   // The provider's monitor is held while the sink list is walked and cleared.
   lock(this)
   {
    // A finalizer that throws ends the process, so every failure here is swallowed; cleanup then
    // stops at the step that failed.
    try
    {
     // A null connection point skips all cleanup, the sink list included.
     if(m_ConnectionPoint != null)
     {
      foreach(DSoldevioCtlEvents_SinkHelper helper in m_aEventSinkHelpers)
      {
       // Returning each cookie tells the source to stop calling that sink.
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // Dropping the list lets the sinks and their delegates be collected.
      m_aEventSinkHelpers = null;
      // This releases the runtime wrapper's reference; the connection point must not be used after
      // it.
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
