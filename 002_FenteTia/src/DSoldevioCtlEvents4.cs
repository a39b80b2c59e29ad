/*
 * Declares a dispatch-only event interface of forty parameterless notifications numbered 1 to 40.
 * It also declares a matching .NET event interface of add_/remove_ pairs, one delegate type per
 * event, a sink class that turns each incoming call into a call on a stored delegate, and the
 * event provider's finalizer. Control flows one way: the source invokes a sink method by dispatch
 * ID, and the sink checks its delegate field and calls it. Each sink carries the cookie for its
 * subscription. The provider's finalizer passes every cookie back through Unadvise before it
 * releases the connection point object.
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
 public interface DSoldevioCtlEvents4
 {
  /// <summary>
  /// The interface is IDispatch-only, so the source finds each method by this dispatch ID, not by
  /// its name or vtable slot. IDs run from 1 to 40 without gaps, and renumbering one sends that
  /// event to a different method or to none.
  /// </summary>
  [DispId(1)]
  void UseDictionary();
  /// <summary>
  /// Every method here takes no arguments and returns void, so an event tells a listener only that
  /// it happened and carries no data about what changed.
  /// </summary>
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
  /// <summary>
  /// BeforeRemoveDictionary has its own ID, 10, distinct from RemoveDictionary at 4, so the two
  /// reach separate sink methods and separate delegates.
  /// </summary>
  [DispId(10)]
  void BeforeRemoveDictionary();
  [DispId(11)]
  void OverwriteDictionary();
  /// <summary>
  /// ChangeAllDicts is ID 12 here, while DSoldevioDictionariesEvents in the same namespace gives 12
  /// to ChangeAll and 13 to DeleteEntries. The two interfaces therefore agree by name on IDs 1 to
  /// 11 but not on 12 and 13.
  /// </summary>
  [DispId(12)]
  void ChangeAllDicts();
  [DispId(13)]
  void DeleteDictEntries();
  /// <summary>
  /// IDs 14 to 20 form the template group. Template-prefixed entries also pair with unprefixed
  /// ones, each on its own ID, for example TemplateChangeTMProps 27 with ChangeTMProps 32, and
  /// TemplateChangeTgtLangSegRules 38 with ChangeTgtLangSegRules 39.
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
  void SetActiveDirection();
  [DispId(22)]
  void SetActiveTemplate();
  [DispId(23)]
  void ChangeWWTs();
  [DispId(24)]
  void ChangeUWs();
  [DispId(25)]
  void ChangePreprocessors();
  [DispId(26)]
  void SetActiveDialects();
  [DispId(27)]
  void TemplateChangeTMProps();
  [DispId(28)]
  void TemplateChangeAlgo();
  [DispId(29)]
  void TemplateChangeSegRules();
  [DispId(30)]
  void TemplateChangeMems();
  [DispId(31)]
  void TemplateChangeMTProps();
  [DispId(32)]
  void ChangeTMProps();
  [DispId(33)]
  void ChangeAlgo();
  [DispId(34)]
  void ChangeSegRules();
  [DispId(35)]
  void ChangeMems();
  [DispId(36)]
  void ChangeMTProps();
  /// <summary>
  /// ChangeMemsUsage (37) has no template-prefixed counterpart, unlike its neighbours at 32 to 36.
  /// </summary>
  [DispId(37)]
  void ChangeMemsUsage();
  [DispId(38)]
  void TemplateChangeTgtLangSegRules();
  [DispId(39)]
  void ChangeTgtLangSegRules();
  /// <summary>
  /// ChangeStatistics has the highest ID, 40. Any further event stays consistent only with the next
  /// ID and a matching method, delegate type, sink field and add_/remove_ pair in the other types
  /// here.
  /// </summary>
  [DispId(40)]
  void ChangeStatistics();
 }

 /// <summary>
 /// The .NET face of DSoldevioCtlEvents4: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioCtlEvents4), typeof(DSoldevioCtlEvents4_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioCtlEvents4_Event
 {
  /// <summary>
  /// Each event appears as an add_/remove_ pair taking its own delegate type. Through the
  /// ComEventInterface attribute, these calls on a source object are served by the event provider
  /// class named there.
  /// </summary>
  void add_UseDictionary(DSoldevioCtlEvents4_UseDictionaryEventHandler handler);
  /// <summary>
  /// The pairs are listed in the same order as dispatch IDs 1 to 40 of the outgoing interface, and
  /// each pair takes only the delegate type of its own event.
  /// </summary>
  void remove_UseDictionary(DSoldevioCtlEvents4_UseDictionaryEventHandler handler);
  void add_UnuseDictionary(DSoldevioCtlEvents4_UnuseDictionaryEventHandler handler);
  void remove_UnuseDictionary(DSoldevioCtlEvents4_UnuseDictionaryEventHandler handler);
  void add_AddDictionary(DSoldevioCtlEvents4_AddDictionaryEventHandler handler);
  void remove_AddDictionary(DSoldevioCtlEvents4_AddDictionaryEventHandler handler);
  void add_RemoveDictionary(DSoldevioCtlEvents4_RemoveDictionaryEventHandler handler);
  void remove_RemoveDictionary(DSoldevioCtlEvents4_RemoveDictionaryEventHandler handler);
  void add_ChangeDictionary(DSoldevioCtlEvents4_ChangeDictionaryEventHandler handler);
  void remove_ChangeDictionary(DSoldevioCtlEvents4_ChangeDictionaryEventHandler handler);
  void add_UseAll(DSoldevioCtlEvents4_UseAllEventHandler handler);
  void remove_UseAll(DSoldevioCtlEvents4_UseAllEventHandler handler);
  void add_UnuseAll(DSoldevioCtlEvents4_UnuseAllEventHandler handler);
  void remove_UnuseAll(DSoldevioCtlEvents4_UnuseAllEventHandler handler);
  void add_ChangeDictIndex(DSoldevioCtlEvents4_ChangeDictIndexEventHandler handler);
  void remove_ChangeDictIndex(DSoldevioCtlEvents4_ChangeDictIndexEventHandler handler);
  void add_ChangeDictInfo(DSoldevioCtlEvents4_ChangeDictInfoEventHandler handler);
  void remove_ChangeDictInfo(DSoldevioCtlEvents4_ChangeDictInfoEventHandler handler);
  void add_BeforeRemoveDictionary(DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler handler);
  void remove_BeforeRemoveDictionary(DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler handler);
  void add_OverwriteDictionary(DSoldevioCtlEvents4_OverwriteDictionaryEventHandler handler);
  void remove_OverwriteDictionary(DSoldevioCtlEvents4_OverwriteDictionaryEventHandler handler);
  void add_ChangeAllDicts(DSoldevioCtlEvents4_ChangeAllDictsEventHandler handler);
  void remove_ChangeAllDicts(DSoldevioCtlEvents4_ChangeAllDictsEventHandler handler);
  void add_DeleteDictEntries(DSoldevioCtlEvents4_DeleteDictEntriesEventHandler handler);
  void remove_DeleteDictEntries(DSoldevioCtlEvents4_DeleteDictEntriesEventHandler handler);
  void add_AddTemplate(DSoldevioCtlEvents4_AddTemplateEventHandler handler);
  void remove_AddTemplate(DSoldevioCtlEvents4_AddTemplateEventHandler handler);
  void add_RemoveTemplate(DSoldevioCtlEvents4_RemoveTemplateEventHandler handler);
  void remove_RemoveTemplate(DSoldevioCtlEvents4_RemoveTemplateEventHandler handler);
  void add_ChangeTemplateName(DSoldevioCtlEvents4_ChangeTemplateNameEventHandler handler);
  void remove_ChangeTemplateName(DSoldevioCtlEvents4_ChangeTemplateNameEventHandler handler);
  void add_TemplateChangeDicts(DSoldevioCtlEvents4_TemplateChangeDictsEventHandler handler);
  void remove_TemplateChangeDicts(DSoldevioCtlEvents4_TemplateChangeDictsEventHandler handler);
  void add_TemplateChangeWWTs(DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler handler);
  void remove_TemplateChangeWWTs(DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler handler);
  void add_TemplateChangePreProcs(DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler handler);
  void remove_TemplateChangePreProcs(DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler handler);
  void add_TemplateChangeProperty(DSoldevioCtlEvents4_TemplateChangePropertyEventHandler handler);
  void remove_TemplateChangeProperty(DSoldevioCtlEvents4_TemplateChangePropertyEventHandler handler);
  void add_SetActiveDirection(DSoldevioCtlEvents4_SetActiveDirectionEventHandler handler);
  void remove_SetActiveDirection(DSoldevioCtlEvents4_SetActiveDirectionEventHandler handler);
  void add_SetActiveTemplate(DSoldevioCtlEvents4_SetActiveTemplateEventHandler handler);
  void remove_SetActiveTemplate(DSoldevioCtlEvents4_SetActiveTemplateEventHandler handler);
  void add_ChangeWWTs(DSoldevioCtlEvents4_ChangeWWTsEventHandler handler);
  void remove_ChangeWWTs(DSoldevioCtlEvents4_ChangeWWTsEventHandler handler);
  void add_ChangeUWs(DSoldevioCtlEvents4_ChangeUWsEventHandler handler);
  void remove_ChangeUWs(DSoldevioCtlEvents4_ChangeUWsEventHandler handler);
  void add_ChangePreprocessors(DSoldevioCtlEvents4_ChangePreprocessorsEventHandler handler);
  void remove_ChangePreprocessors(DSoldevioCtlEvents4_ChangePreprocessorsEventHandler handler);
  void add_SetActiveDialects(DSoldevioCtlEvents4_SetActiveDialectsEventHandler handler);
  void remove_SetActiveDialects(DSoldevioCtlEvents4_SetActiveDialectsEventHandler handler);
  void add_TemplateChangeTMProps(DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler handler);
  void remove_TemplateChangeTMProps(DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler handler);
  void add_TemplateChangeAlgo(DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler handler);
  void remove_TemplateChangeAlgo(DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler handler);
  void add_TemplateChangeSegRules(DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler handler);
  void remove_TemplateChangeSegRules(DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler handler);
  void add_TemplateChangeMems(DSoldevioCtlEvents4_TemplateChangeMemsEventHandler handler);
  void remove_TemplateChangeMems(DSoldevioCtlEvents4_TemplateChangeMemsEventHandler handler);
  void add_TemplateChangeMTProps(DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler handler);
  void remove_TemplateChangeMTProps(DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler handler);
  void add_ChangeTMProps(DSoldevioCtlEvents4_ChangeTMPropsEventHandler handler);
  void remove_ChangeTMProps(DSoldevioCtlEvents4_ChangeTMPropsEventHandler handler);
  void add_ChangeAlgo(DSoldevioCtlEvents4_ChangeAlgoEventHandler handler);
  void remove_ChangeAlgo(DSoldevioCtlEvents4_ChangeAlgoEventHandler handler);
  void add_ChangeSegRules(DSoldevioCtlEvents4_ChangeSegRulesEventHandler handler);
  void remove_ChangeSegRules(DSoldevioCtlEvents4_ChangeSegRulesEventHandler handler);
  void add_ChangeMems(DSoldevioCtlEvents4_ChangeMemsEventHandler handler);
  void remove_ChangeMems(DSoldevioCtlEvents4_ChangeMemsEventHandler handler);
  void add_ChangeMTProps(DSoldevioCtlEvents4_ChangeMTPropsEventHandler handler);
  void remove_ChangeMTProps(DSoldevioCtlEvents4_ChangeMTPropsEventHandler handler);
  void add_ChangeMemsUsage(DSoldevioCtlEvents4_ChangeMemsUsageEventHandler handler);
  void remove_ChangeMemsUsage(DSoldevioCtlEvents4_ChangeMemsUsageEventHandler handler);
  void add_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler handler);
  void remove_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler handler);
  void add_ChangeTgtLangSegRules(DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler handler);
  void remove_ChangeTgtLangSegRules(DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler handler);
  void add_ChangeStatistics(DSoldevioCtlEvents4_ChangeStatisticsEventHandler handler);
  /// <summary>
  /// ChangeStatistics closes the list, giving forty add_/remove_ pairs, one per dispatch ID.
  /// </summary>
  void remove_ChangeStatistics(DSoldevioCtlEvents4_ChangeStatisticsEventHandler handler);
 }

 /// <summary>
 /// Every delegate type here is parameterless and returns void, matching its interface method.
 /// ComVisible(false) keeps it out of anything exported to COM, so only the .NET side uses these
 /// types.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_UseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeDictInfoEventHandler();
 /// <summary>
 /// Having its own delegate type keeps a BeforeRemoveDictionary handler from being assigned where a
 /// RemoveDictionary handler is expected: the signatures match, but the types do not convert.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeAllDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_DeleteDictEntriesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_AddTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_RemoveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeTemplateNameEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangePropertyEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_SetActiveDirectionEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_SetActiveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeUWsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangePreprocessorsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_SetActiveDialectsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeMemsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeTMPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeAlgoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeMemsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeMTPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeMemsUsageEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler();
 /// <summary>
 /// This is the last of forty delegate types, one for each event of the outgoing interface.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents4_ChangeStatisticsEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioCtlEvents4_SinkHelper : DSoldevioCtlEvents4
 {
  /// <summary>
  /// Each field holds the handler for one event and stays null while nothing is attached. The
  /// fields are public, so code outside the sink sets and clears them. A field may hold a multicast
  /// delegate, in which case one event runs each attached handler in turn.
  /// </summary>
  public DSoldevioCtlEvents4_UseDictionaryEventHandler m_UseDictionaryDelegate;
  public DSoldevioCtlEvents4_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioCtlEvents4_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioCtlEvents4_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioCtlEvents4_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioCtlEvents4_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioCtlEvents4_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioCtlEvents4_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioCtlEvents4_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  /// <summary>
  /// BeforeRemoveDictionary and RemoveDictionary have separate fields, so setting one leaves the
  /// other event unhandled.
  /// </summary>
  public DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioCtlEvents4_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioCtlEvents4_ChangeAllDictsEventHandler m_ChangeAllDictsDelegate;
  public DSoldevioCtlEvents4_DeleteDictEntriesEventHandler m_DeleteDictEntriesDelegate;
  public DSoldevioCtlEvents4_AddTemplateEventHandler m_AddTemplateDelegate;
  public DSoldevioCtlEvents4_RemoveTemplateEventHandler m_RemoveTemplateDelegate;
  public DSoldevioCtlEvents4_ChangeTemplateNameEventHandler m_ChangeTemplateNameDelegate;
  public DSoldevioCtlEvents4_TemplateChangeDictsEventHandler m_TemplateChangeDictsDelegate;
  public DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler m_TemplateChangeWWTsDelegate;
  public DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler m_TemplateChangePreProcsDelegate;
  public DSoldevioCtlEvents4_TemplateChangePropertyEventHandler m_TemplateChangePropertyDelegate;
  public DSoldevioCtlEvents4_SetActiveDirectionEventHandler m_SetActiveDirectionDelegate;
  public DSoldevioCtlEvents4_SetActiveTemplateEventHandler m_SetActiveTemplateDelegate;
  public DSoldevioCtlEvents4_ChangeWWTsEventHandler m_ChangeWWTsDelegate;
  public DSoldevioCtlEvents4_ChangeUWsEventHandler m_ChangeUWsDelegate;
  public DSoldevioCtlEvents4_ChangePreprocessorsEventHandler m_ChangePreprocessorsDelegate;
  public DSoldevioCtlEvents4_SetActiveDialectsEventHandler m_SetActiveDialectsDelegate;
  public DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler m_TemplateChangeTMPropsDelegate;
  public DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler m_TemplateChangeAlgoDelegate;
  public DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler m_TemplateChangeSegRulesDelegate;
  public DSoldevioCtlEvents4_TemplateChangeMemsEventHandler m_TemplateChangeMemsDelegate;
  public DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler m_TemplateChangeMTPropsDelegate;
  public DSoldevioCtlEvents4_ChangeTMPropsEventHandler m_ChangeTMPropsDelegate;
  public DSoldevioCtlEvents4_ChangeAlgoEventHandler m_ChangeAlgoDelegate;
  public DSoldevioCtlEvents4_ChangeSegRulesEventHandler m_ChangeSegRulesDelegate;
  public DSoldevioCtlEvents4_ChangeMemsEventHandler m_ChangeMemsDelegate;
  public DSoldevioCtlEvents4_ChangeMTPropsEventHandler m_ChangeMTPropsDelegate;
  public DSoldevioCtlEvents4_ChangeMemsUsageEventHandler m_ChangeMemsUsageDelegate;
  public DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler m_TemplateChangeTgtLangSegRulesDelegate;
  public DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler m_ChangeTgtLangSegRulesDelegate;
  /// <summary>
  /// ChangeStatistics is the last of forty delegate fields, one per interface method.
  /// </summary>
  public DSoldevioCtlEvents4_ChangeStatisticsEventHandler m_ChangeStatisticsDelegate;
  /// <summary>
  /// This is the cookie that identifies this sink's subscription, and the provider's finalizer
  /// hands it to Unadvise. It has to hold the value issued for this sink, or the wrong
  /// subscription, or none, is removed.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// The source calls this with dispatch ID 1. With no delegate set the call just returns, so an
  /// event nobody listens to is dropped without error.
  /// </summary>
  public void UseDictionary()
  {
   // An exception thrown by the delegate is not caught here and propagates out of this method back
   // to the caller.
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
  /// Dispatch ID 10. This runs only m_BeforeRemoveDictionaryDelegate, independent of whatever
  /// handler RemoveDictionary forwards to.
  /// </summary>
  public void BeforeRemoveDictionary()
  {
   if(m_BeforeRemoveDictionaryDelegate != null) m_BeforeRemoveDictionaryDelegate();
  }

  public void OverwriteDictionary()
  {
   if(m_OverwriteDictionaryDelegate != null) m_OverwriteDictionaryDelegate();
  }

  /// <summary>
  /// Dispatch ID 12 forwards to m_ChangeAllDictsDelegate; the dictionaries sink uses the same ID
  /// for ChangeAll.
  /// </summary>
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

  /// <summary>
  /// Dispatch ID 22 forwards to m_SetActiveTemplateDelegate and nothing else.
  /// </summary>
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
  /// Dispatch ID 27, the template-prefixed partner of ChangeTMProps at 32. The two use separate
  /// fields, so one handler does not receive both.
  /// </summary>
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

  public void ChangeTMProps()
  {
   if(m_ChangeTMPropsDelegate != null) m_ChangeTMPropsDelegate();
  }

  public void ChangeAlgo()
  {
   if(m_ChangeAlgoDelegate != null) m_ChangeAlgoDelegate();
  }

  public void ChangeSegRules()
  {
   if(m_ChangeSegRulesDelegate != null) m_ChangeSegRulesDelegate();
  }

  public void ChangeMems()
  {
   if(m_ChangeMemsDelegate != null) m_ChangeMemsDelegate();
  }

  public void ChangeMTProps()
  {
   if(m_ChangeMTPropsDelegate != null) m_ChangeMTPropsDelegate();
  }

  /// <summary>
  /// Dispatch ID 37 forwards to m_ChangeMemsUsageDelegate, separate from ChangeMems at 35.
  /// </summary>
  public void ChangeMemsUsage()
  {
   if(m_ChangeMemsUsageDelegate != null) m_ChangeMemsUsageDelegate();
  }

  public void TemplateChangeTgtLangSegRules()
  {
   if(m_TemplateChangeTgtLangSegRulesDelegate != null) m_TemplateChangeTgtLangSegRulesDelegate();
  }

  public void ChangeTgtLangSegRules()
  {
   if(m_ChangeTgtLangSegRulesDelegate != null) m_ChangeTgtLangSegRulesDelegate();
  }

  /// <summary>
  /// This is the last forwarding method, dispatch ID 40. Each of the forty methods follows the same
  /// null check, then invoke.
  /// </summary>
  public void ChangeStatistics()
  {
   if(m_ChangeStatisticsDelegate != null) m_ChangeStatisticsDelegate();
  }

  /// <summary>
  /// The constructor is internal, so only code in this assembly creates sinks. Every delegate field
  /// starts null, and the cookie starts at 0 until a subscription sets it.
  /// </summary>
  internal DSoldevioCtlEvents4_SinkHelper()
  {
   // Zero is already the default for an int field. It stays 0 until a real cookie is stored, and
   // the finalizer would pass it to Unadvise as it stands.
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioCtlEvents4_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioCtlEvents4_EventProvider()
  {
   // This locks the provider instance itself, so the cleanup does not interleave with other code
   // that holds the same lock on it.
   lock(this)
   {
    // Any exception in the cleanup is caught below and ignored, because an exception escaping a
    // finalizer would end the process.
    try
    {
     // With no connection point held, the whole block is skipped, and neither the sink list nor
     // any sink is touched.
     if(m_ConnectionPoint != null)
     {
      // Example: with two sinks holding cookies 3 and 7, Unadvise(3) and then Unadvise(7) run
      // before anything is released.
      foreach(DSoldevioCtlEvents4_SinkHelper helper in m_aEventSinkHelpers)
      {
       // Unadvise has to run while the connection point is still held. After ReleaseComObject
       // below, calls through the wrapper would fail and the subscriptions would stay in place.
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // This drops the provider's references to the sinks only after every cookie has been handed
      // back.
      m_aEventSinkHelpers = null;
      // The runtime wrapper's reference to the connection point is released last, once no further
      // calls on it are needed.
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
