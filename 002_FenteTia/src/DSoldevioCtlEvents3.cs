/*
 * Declares a second dispatch event interface of 39 events, with DispIds 1 to 39, together with the
 * managed pieces that let .NET code handle them. Subscription goes through
 * DSoldevioCtlEvents3_Event, whose add_ and remove_ methods take one parameterless delegate type
 * per event. Those calls reach the DSoldevioCtlEvents3_EventProvider named in its
 * ComEventInterface attribute. A DSoldevioCtlEvents3_SinkHelper implements the dispatch interface;
 * when the source calls one of its methods, the helper runs the delegate in the matching field if
 * that field is set. The provider's finalizer later unadvises each helper by its cookie and then
 * releases the connection point.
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
 public interface DSoldevioCtlEvents3
 {
  /// <summary>
  /// The numbers here differ from DSoldevioCtlEvents2 for the same names: AddDictionary is 1 here
  /// and 3 there, and UseDictionary is 39 here and 1 there. Since the source invokes by number, a
  /// call with DispId 1 reaches AddDictionary on a helper for this interface but UseDictionary on a
  /// helper for the other. The helper type must therefore match the connection point's interface.
  /// </summary>
  [DispId(1)]
  void AddDictionary();
  [DispId(2)]
  void AddTemplate();
  [DispId(3)]
  void BeforeRemoveDictionary();
  /// <summary>
  /// ChangeAlgo is the first of 13 events with no counterpart in DSoldevioCtlEvents2; the other 26
  /// names occur in both interfaces, which gives the 39 members here. The 13 are the Change and
  /// TemplateChange variants for Algo, Mems, MTProps, SegRules, TgtLangSegRules and TMProps, plus
  /// ChangeMemsUsage.
  /// </summary>
  [DispId(4)]
  void ChangeAlgo();
  [DispId(5)]
  void ChangeAllDicts();
  [DispId(6)]
  void ChangeDictIndex();
  [DispId(7)]
  void ChangeDictInfo();
  [DispId(8)]
  void ChangeDictionary();
  [DispId(9)]
  void ChangeMems();
  [DispId(10)]
  void ChangeMemsUsage();
  [DispId(11)]
  void ChangeMTProps();
  [DispId(12)]
  void ChangePreprocessors();
  [DispId(13)]
  void ChangeSegRules();
  [DispId(14)]
  void ChangeTgtLangSegRules();
  [DispId(15)]
  void ChangeTMProps();
  [DispId(16)]
  void ChangeUWs();
  [DispId(17)]
  void ChangeWWTs();
  [DispId(18)]
  void DeleteDictEntries();
  [DispId(19)]
  void OverwriteDictionary();
  [DispId(20)]
  void RemoveDictionary();
  [DispId(21)]
  void RemoveTemplate();
  [DispId(22)]
  void SetActiveDialects();
  [DispId(23)]
  void SetActiveDirection();
  [DispId(24)]
  void SetActiveTemplate();
  [DispId(25)]
  void TemplateChangeAlgo();
  [DispId(26)]
  void TemplateChangeDicts();
  [DispId(27)]
  void TemplateChangeMems();
  [DispId(28)]
  void TemplateChangeMTProps();
  /// <summary>
  /// ChangeTemplateName keeps DispId 29 between TemplateChangeMTProps and TemplateChangePreProcs,
  /// out of name order. Members are listed by DispId, so re-sorting them by name must leave each
  /// number where it is.
  /// </summary>
  [DispId(29)]
  void ChangeTemplateName();
  [DispId(30)]
  void TemplateChangePreProcs();
  [DispId(31)]
  void TemplateChangeProperty();
  [DispId(32)]
  void TemplateChangeSegRules();
  [DispId(33)]
  void TemplateChangeTgtLangSegRules();
  [DispId(34)]
  void TemplateChangeTMProps();
  [DispId(35)]
  void TemplateChangeWWTs();
  [DispId(36)]
  void UnuseAll();
  [DispId(37)]
  void UnuseDictionary();
  [DispId(38)]
  void UseAll();
  /// <summary>
  /// UseDictionary ends the list at 39. A new event's number must come from the source's own
  /// definition, not from the next free slot.
  /// </summary>
  [DispId(39)]
  void UseDictionary();
 }

 /// <summary>
 /// The .NET face of DSoldevioCtlEvents3: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioCtlEvents3), typeof(DSoldevioCtlEvents3_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioCtlEvents3_Event
 {
  /// <summary>
  /// No event members are declared, so C# code can't use += or -= on this interface. A subscriber
  /// calls add_ and remove_ directly, one pair for each of the 39 events, which makes 78 methods in
  /// all. Each takes the delegate type of its own event, so a handler built for ChangeAlgo can be
  /// passed only to add_ChangeAlgo or remove_ChangeAlgo.
  /// </summary>
  void add_AddDictionary(DSoldevioCtlEvents3_AddDictionaryEventHandler handler);
  void remove_AddDictionary(DSoldevioCtlEvents3_AddDictionaryEventHandler handler);
  void add_AddTemplate(DSoldevioCtlEvents3_AddTemplateEventHandler handler);
  void remove_AddTemplate(DSoldevioCtlEvents3_AddTemplateEventHandler handler);
  void add_BeforeRemoveDictionary(DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler handler);
  void remove_BeforeRemoveDictionary(DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler handler);
  void add_ChangeAlgo(DSoldevioCtlEvents3_ChangeAlgoEventHandler handler);
  void remove_ChangeAlgo(DSoldevioCtlEvents3_ChangeAlgoEventHandler handler);
  void add_ChangeAllDicts(DSoldevioCtlEvents3_ChangeAllDictsEventHandler handler);
  void remove_ChangeAllDicts(DSoldevioCtlEvents3_ChangeAllDictsEventHandler handler);
  void add_ChangeDictIndex(DSoldevioCtlEvents3_ChangeDictIndexEventHandler handler);
  void remove_ChangeDictIndex(DSoldevioCtlEvents3_ChangeDictIndexEventHandler handler);
  void add_ChangeDictInfo(DSoldevioCtlEvents3_ChangeDictInfoEventHandler handler);
  void remove_ChangeDictInfo(DSoldevioCtlEvents3_ChangeDictInfoEventHandler handler);
  void add_ChangeDictionary(DSoldevioCtlEvents3_ChangeDictionaryEventHandler handler);
  void remove_ChangeDictionary(DSoldevioCtlEvents3_ChangeDictionaryEventHandler handler);
  void add_ChangeMems(DSoldevioCtlEvents3_ChangeMemsEventHandler handler);
  void remove_ChangeMems(DSoldevioCtlEvents3_ChangeMemsEventHandler handler);
  void add_ChangeMemsUsage(DSoldevioCtlEvents3_ChangeMemsUsageEventHandler handler);
  void remove_ChangeMemsUsage(DSoldevioCtlEvents3_ChangeMemsUsageEventHandler handler);
  void add_ChangeMTProps(DSoldevioCtlEvents3_ChangeMTPropsEventHandler handler);
  void remove_ChangeMTProps(DSoldevioCtlEvents3_ChangeMTPropsEventHandler handler);
  void add_ChangePreprocessors(DSoldevioCtlEvents3_ChangePreprocessorsEventHandler handler);
  void remove_ChangePreprocessors(DSoldevioCtlEvents3_ChangePreprocessorsEventHandler handler);
  void add_ChangeSegRules(DSoldevioCtlEvents3_ChangeSegRulesEventHandler handler);
  void remove_ChangeSegRules(DSoldevioCtlEvents3_ChangeSegRulesEventHandler handler);
  void add_ChangeTgtLangSegRules(DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler handler);
  void remove_ChangeTgtLangSegRules(DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler handler);
  void add_ChangeTMProps(DSoldevioCtlEvents3_ChangeTMPropsEventHandler handler);
  void remove_ChangeTMProps(DSoldevioCtlEvents3_ChangeTMPropsEventHandler handler);
  void add_ChangeUWs(DSoldevioCtlEvents3_ChangeUWsEventHandler handler);
  void remove_ChangeUWs(DSoldevioCtlEvents3_ChangeUWsEventHandler handler);
  void add_ChangeWWTs(DSoldevioCtlEvents3_ChangeWWTsEventHandler handler);
  void remove_ChangeWWTs(DSoldevioCtlEvents3_ChangeWWTsEventHandler handler);
  void add_DeleteDictEntries(DSoldevioCtlEvents3_DeleteDictEntriesEventHandler handler);
  void remove_DeleteDictEntries(DSoldevioCtlEvents3_DeleteDictEntriesEventHandler handler);
  void add_OverwriteDictionary(DSoldevioCtlEvents3_OverwriteDictionaryEventHandler handler);
  void remove_OverwriteDictionary(DSoldevioCtlEvents3_OverwriteDictionaryEventHandler handler);
  void add_RemoveDictionary(DSoldevioCtlEvents3_RemoveDictionaryEventHandler handler);
  void remove_RemoveDictionary(DSoldevioCtlEvents3_RemoveDictionaryEventHandler handler);
  void add_RemoveTemplate(DSoldevioCtlEvents3_RemoveTemplateEventHandler handler);
  void remove_RemoveTemplate(DSoldevioCtlEvents3_RemoveTemplateEventHandler handler);
  void add_SetActiveDialects(DSoldevioCtlEvents3_SetActiveDialectsEventHandler handler);
  void remove_SetActiveDialects(DSoldevioCtlEvents3_SetActiveDialectsEventHandler handler);
  void add_SetActiveDirection(DSoldevioCtlEvents3_SetActiveDirectionEventHandler handler);
  void remove_SetActiveDirection(DSoldevioCtlEvents3_SetActiveDirectionEventHandler handler);
  void add_SetActiveTemplate(DSoldevioCtlEvents3_SetActiveTemplateEventHandler handler);
  void remove_SetActiveTemplate(DSoldevioCtlEvents3_SetActiveTemplateEventHandler handler);
  void add_TemplateChangeAlgo(DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler handler);
  void remove_TemplateChangeAlgo(DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler handler);
  void add_TemplateChangeDicts(DSoldevioCtlEvents3_TemplateChangeDictsEventHandler handler);
  void remove_TemplateChangeDicts(DSoldevioCtlEvents3_TemplateChangeDictsEventHandler handler);
  void add_TemplateChangeMems(DSoldevioCtlEvents3_TemplateChangeMemsEventHandler handler);
  void remove_TemplateChangeMems(DSoldevioCtlEvents3_TemplateChangeMemsEventHandler handler);
  void add_TemplateChangeMTProps(DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler handler);
  void remove_TemplateChangeMTProps(DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler handler);
  void add_ChangeTemplateName(DSoldevioCtlEvents3_ChangeTemplateNameEventHandler handler);
  void remove_ChangeTemplateName(DSoldevioCtlEvents3_ChangeTemplateNameEventHandler handler);
  void add_TemplateChangePreProcs(DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler handler);
  void remove_TemplateChangePreProcs(DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler handler);
  void add_TemplateChangeProperty(DSoldevioCtlEvents3_TemplateChangePropertyEventHandler handler);
  void remove_TemplateChangeProperty(DSoldevioCtlEvents3_TemplateChangePropertyEventHandler handler);
  void add_TemplateChangeSegRules(DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler handler);
  void remove_TemplateChangeSegRules(DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler handler);
  void add_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler handler);
  void remove_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler handler);
  void add_TemplateChangeTMProps(DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler handler);
  void remove_TemplateChangeTMProps(DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler handler);
  void add_TemplateChangeWWTs(DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler handler);
  void remove_TemplateChangeWWTs(DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler handler);
  void add_UnuseAll(DSoldevioCtlEvents3_UnuseAllEventHandler handler);
  void remove_UnuseAll(DSoldevioCtlEvents3_UnuseAllEventHandler handler);
  void add_UnuseDictionary(DSoldevioCtlEvents3_UnuseDictionaryEventHandler handler);
  void remove_UnuseDictionary(DSoldevioCtlEvents3_UnuseDictionaryEventHandler handler);
  void add_UseAll(DSoldevioCtlEvents3_UseAllEventHandler handler);
  void remove_UseAll(DSoldevioCtlEvents3_UseAllEventHandler handler);
  void add_UseDictionary(DSoldevioCtlEvents3_UseDictionaryEventHandler handler);
  void remove_UseDictionary(DSoldevioCtlEvents3_UseDictionaryEventHandler handler);
 }

 /// <summary>
 /// Each delegate is its own type even where it has the same void, parameterless shape as one in
 /// DSoldevioCtlEvents2. So DSoldevioCtlEvents3_AddDictionaryEventHandler can't be assigned from
 /// DSoldevioCtlEvents2_AddDictionaryEventHandler, although a method group converts to either.
 /// ComVisible(false) keeps them out of what COM sees.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_AddTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeAlgoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeAllDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeDictInfoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeMemsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeMemsUsageEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeMTPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangePreprocessorsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeTMPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeUWsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_DeleteDictEntriesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_RemoveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_SetActiveDialectsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_SetActiveDirectionEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_SetActiveTemplateEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeDictsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeMemsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_ChangeTemplateNameEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangePropertyEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioCtlEvents3_UseDictionaryEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioCtlEvents3_SinkHelper : DSoldevioCtlEvents3
 {
  /// <summary>
  /// There is one public field per event, 39 in all, written from outside the class to attach a
  /// handler. Each stays null until set, and a null field makes its method do nothing for that
  /// event.
  /// </summary>
  public DSoldevioCtlEvents3_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioCtlEvents3_AddTemplateEventHandler m_AddTemplateDelegate;
  public DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioCtlEvents3_ChangeAlgoEventHandler m_ChangeAlgoDelegate;
  public DSoldevioCtlEvents3_ChangeAllDictsEventHandler m_ChangeAllDictsDelegate;
  public DSoldevioCtlEvents3_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioCtlEvents3_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  public DSoldevioCtlEvents3_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioCtlEvents3_ChangeMemsEventHandler m_ChangeMemsDelegate;
  public DSoldevioCtlEvents3_ChangeMemsUsageEventHandler m_ChangeMemsUsageDelegate;
  public DSoldevioCtlEvents3_ChangeMTPropsEventHandler m_ChangeMTPropsDelegate;
  public DSoldevioCtlEvents3_ChangePreprocessorsEventHandler m_ChangePreprocessorsDelegate;
  public DSoldevioCtlEvents3_ChangeSegRulesEventHandler m_ChangeSegRulesDelegate;
  public DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler m_ChangeTgtLangSegRulesDelegate;
  public DSoldevioCtlEvents3_ChangeTMPropsEventHandler m_ChangeTMPropsDelegate;
  public DSoldevioCtlEvents3_ChangeUWsEventHandler m_ChangeUWsDelegate;
  public DSoldevioCtlEvents3_ChangeWWTsEventHandler m_ChangeWWTsDelegate;
  public DSoldevioCtlEvents3_DeleteDictEntriesEventHandler m_DeleteDictEntriesDelegate;
  public DSoldevioCtlEvents3_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioCtlEvents3_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioCtlEvents3_RemoveTemplateEventHandler m_RemoveTemplateDelegate;
  public DSoldevioCtlEvents3_SetActiveDialectsEventHandler m_SetActiveDialectsDelegate;
  public DSoldevioCtlEvents3_SetActiveDirectionEventHandler m_SetActiveDirectionDelegate;
  public DSoldevioCtlEvents3_SetActiveTemplateEventHandler m_SetActiveTemplateDelegate;
  public DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler m_TemplateChangeAlgoDelegate;
  public DSoldevioCtlEvents3_TemplateChangeDictsEventHandler m_TemplateChangeDictsDelegate;
  public DSoldevioCtlEvents3_TemplateChangeMemsEventHandler m_TemplateChangeMemsDelegate;
  public DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler m_TemplateChangeMTPropsDelegate;
  public DSoldevioCtlEvents3_ChangeTemplateNameEventHandler m_ChangeTemplateNameDelegate;
  public DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler m_TemplateChangePreProcsDelegate;
  public DSoldevioCtlEvents3_TemplateChangePropertyEventHandler m_TemplateChangePropertyDelegate;
  public DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler m_TemplateChangeSegRulesDelegate;
  public DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler m_TemplateChangeTgtLangSegRulesDelegate;
  public DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler m_TemplateChangeTMPropsDelegate;
  public DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler m_TemplateChangeWWTsDelegate;
  public DSoldevioCtlEvents3_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioCtlEvents3_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioCtlEvents3_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioCtlEvents3_UseDictionaryEventHandler m_UseDictionaryDelegate;
  /// <summary>
  /// This stays zero until the cookie from advising this helper is stored. The finalizer gives it
  /// back to Unadvise, and each helper needs its own cookie because Unadvise ends only the
  /// connection that cookie names.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// All 39 methods follow this test-then-invoke shape and return nothing to the source. With
  /// m_AddDictionaryDelegate null, a source call of DispId 1 returns at once. With it set to h1
  /// combined with h2, h1 then h2 run before the call returns, and an exception in h1 skips h2 and
  /// comes back to the source as a failed call.
  /// </summary>
  public void AddDictionary()
  {
   if(m_AddDictionaryDelegate != null) m_AddDictionaryDelegate();
  }

  public void AddTemplate()
  {
   if(m_AddTemplateDelegate != null) m_AddTemplateDelegate();
  }

  public void BeforeRemoveDictionary()
  {
   if(m_BeforeRemoveDictionaryDelegate != null) m_BeforeRemoveDictionaryDelegate();
  }

  /// <summary>
  /// Forwards an event that DSoldevioCtlEvents2_SinkHelper has no method for, so a subscriber sees
  /// ChangeAlgo only when attached through this interface's helper.
  /// </summary>
  public void ChangeAlgo()
  {
   if(m_ChangeAlgoDelegate != null) m_ChangeAlgoDelegate();
  }

  public void ChangeAllDicts()
  {
   if(m_ChangeAllDictsDelegate != null) m_ChangeAllDictsDelegate();
  }

  public void ChangeDictIndex()
  {
   if(m_ChangeDictIndexDelegate != null) m_ChangeDictIndexDelegate();
  }

  public void ChangeDictInfo()
  {
   if(m_ChangeDictInfoDelegate != null) m_ChangeDictInfoDelegate();
  }

  public void ChangeDictionary()
  {
   if(m_ChangeDictionaryDelegate != null) m_ChangeDictionaryDelegate();
  }

  public void ChangeMems()
  {
   if(m_ChangeMemsDelegate != null) m_ChangeMemsDelegate();
  }

  public void ChangeMemsUsage()
  {
   if(m_ChangeMemsUsageDelegate != null) m_ChangeMemsUsageDelegate();
  }

  public void ChangeMTProps()
  {
   if(m_ChangeMTPropsDelegate != null) m_ChangeMTPropsDelegate();
  }

  public void ChangePreprocessors()
  {
   if(m_ChangePreprocessorsDelegate != null) m_ChangePreprocessorsDelegate();
  }

  public void ChangeSegRules()
  {
   if(m_ChangeSegRulesDelegate != null) m_ChangeSegRulesDelegate();
  }

  public void ChangeTgtLangSegRules()
  {
   if(m_ChangeTgtLangSegRulesDelegate != null) m_ChangeTgtLangSegRulesDelegate();
  }

  public void ChangeTMProps()
  {
   if(m_ChangeTMPropsDelegate != null) m_ChangeTMPropsDelegate();
  }

  public void ChangeUWs()
  {
   if(m_ChangeUWsDelegate != null) m_ChangeUWsDelegate();
  }

  public void ChangeWWTs()
  {
   if(m_ChangeWWTsDelegate != null) m_ChangeWWTsDelegate();
  }

  public void DeleteDictEntries()
  {
   if(m_DeleteDictEntriesDelegate != null) m_DeleteDictEntriesDelegate();
  }

  public void OverwriteDictionary()
  {
   if(m_OverwriteDictionaryDelegate != null) m_OverwriteDictionaryDelegate();
  }

  public void RemoveDictionary()
  {
   if(m_RemoveDictionaryDelegate != null) m_RemoveDictionaryDelegate();
  }

  public void RemoveTemplate()
  {
   if(m_RemoveTemplateDelegate != null) m_RemoveTemplateDelegate();
  }

  public void SetActiveDialects()
  {
   if(m_SetActiveDialectsDelegate != null) m_SetActiveDialectsDelegate();
  }

  public void SetActiveDirection()
  {
   if(m_SetActiveDirectionDelegate != null) m_SetActiveDirectionDelegate();
  }

  public void SetActiveTemplate()
  {
   if(m_SetActiveTemplateDelegate != null) m_SetActiveTemplateDelegate();
  }

  public void TemplateChangeAlgo()
  {
   if(m_TemplateChangeAlgoDelegate != null) m_TemplateChangeAlgoDelegate();
  }

  public void TemplateChangeDicts()
  {
   if(m_TemplateChangeDictsDelegate != null) m_TemplateChangeDictsDelegate();
  }

  public void TemplateChangeMems()
  {
   if(m_TemplateChangeMemsDelegate != null) m_TemplateChangeMemsDelegate();
  }

  public void TemplateChangeMTProps()
  {
   if(m_TemplateChangeMTPropsDelegate != null) m_TemplateChangeMTPropsDelegate();
  }

  /// <summary>
  /// This method is placed between TemplateChangeMTProps and TemplateChangePreProcs to follow the
  /// interface. The source still reaches it through DispId 29 from the interface, so where a method
  /// sits in this class has no effect on which call it receives.
  /// </summary>
  public void ChangeTemplateName()
  {
   if(m_ChangeTemplateNameDelegate != null) m_ChangeTemplateNameDelegate();
  }

  public void TemplateChangePreProcs()
  {
   if(m_TemplateChangePreProcsDelegate != null) m_TemplateChangePreProcsDelegate();
  }

  public void TemplateChangeProperty()
  {
   if(m_TemplateChangePropertyDelegate != null) m_TemplateChangePropertyDelegate();
  }

  public void TemplateChangeSegRules()
  {
   if(m_TemplateChangeSegRulesDelegate != null) m_TemplateChangeSegRulesDelegate();
  }

  public void TemplateChangeTgtLangSegRules()
  {
   if(m_TemplateChangeTgtLangSegRulesDelegate != null) m_TemplateChangeTgtLangSegRulesDelegate();
  }

  public void TemplateChangeTMProps()
  {
   if(m_TemplateChangeTMPropsDelegate != null) m_TemplateChangeTMPropsDelegate();
  }

  public void TemplateChangeWWTs()
  {
   if(m_TemplateChangeWWTsDelegate != null) m_TemplateChangeWWTsDelegate();
  }

  public void UnuseAll()
  {
   if(m_UnuseAllDelegate != null) m_UnuseAllDelegate();
  }

  public void UnuseDictionary()
  {
   if(m_UnuseDictionaryDelegate != null) m_UnuseDictionaryDelegate();
  }

  public void UseAll()
  {
   if(m_UseAllDelegate != null) m_UseAllDelegate();
  }

  public void UseDictionary()
  {
   if(m_UseDictionaryDelegate != null) m_UseDictionaryDelegate();
  }

  /// <summary>
  /// Only code in this assembly can build a helper. The cookie starts at zero and all 39 delegate
  /// fields start null, so a new helper ignores every event until its fields are filled.
  /// </summary>
  internal DSoldevioCtlEvents3_SinkHelper()
  {
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioCtlEvents3_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioCtlEvents3_EventProvider()
  {
   // Locking on the provider instance holds off any other code that locks the same object while
   // the connections are torn down.
   lock(this)
   {
    // Finalizers run on the finalizer thread at a time the runtime picks, when the source may
    // already be gone. The empty catch swallows an exception from any step so nothing escapes, but
    // the steps after a throwing one don't run.
    try
    {
     // A null connection point means there is nothing advised to unadvise and no wrapper to
     // release, so the helper list is left alone.
     if(m_ConnectionPoint != null)
     {
      // Each helper's cookie is handed back before the release below, because Unadvise is itself a
      // call through m_ConnectionPoint. For two helpers with cookies 5 and 9, this makes
      // Unadvise(5) and then Unadvise(9).
      foreach(DSoldevioCtlEvents3_SinkHelper helper in m_aEventSinkHelpers)
      {
       // Once this returns, the connection point no longer holds the helper for that cookie as an
       // event sink.
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      // Drops the provider's references to the helpers, and through them to the subscribers'
      // delegates.
      m_aEventSinkHelpers = null;
      // Lowers the reference count of the runtime callable wrapper for the connection point. It
      // comes last because the loop above still needs the wrapper.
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
