/*
 * Declares a dispatch-only event interface of thirteen parameterless notifications, plus the .NET
 * event interface of add_/remove_ pairs for them. It also declares one delegate type per event, a
 * sink class that forwards each incoming call to a stored delegate, and the event provider's
 * finalizer. The source calls a sink method by dispatch ID, and the sink invokes its delegate only
 * when one is set. Each sink's cookie is what the finalizer passes to Unadvise before the
 * connection point object is released.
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
 public interface DSoldevioDictionariesEvents
 {
  /// <summary>
  /// Dispatch IDs run from 1 to 13 with no gaps and are how the IDispatch-only source picks the
  /// method, so renumbering one reroutes that event.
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
  /// <summary>
  /// ID 12 is ChangeAll here, whereas DSoldevioCtlEvents4 gives 12 to ChangeAllDicts. IDs 1 to 11
  /// carry the same names in both interfaces.
  /// </summary>
  [DispId(12)]
  void ChangeAll();
  /// <summary>
  /// DeleteEntries is the last and highest ID, 13, where DSoldevioCtlEvents4 has DeleteDictEntries.
  /// </summary>
  [DispId(13)]
  void DeleteEntries();
 }

 /// <summary>
 /// The .NET face of DSoldevioDictionariesEvents: the runtime creates the provider named here for a source object.
 /// </summary>
 [ComEventInterface(typeof(DSoldevioDictionariesEvents), typeof(DSoldevioDictionariesEvents_EventProvider))]
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ComVisible(false)]
 public interface DSoldevioDictionariesEvents_Event
 {
  /// <summary>
  /// These are thirteen add_/remove_ pairs, one per dispatch ID and in the same order. The
  /// ComEventInterface attribute routes these calls to the named provider.
  /// </summary>
  void add_UseDictionary(DSoldevioDictionariesEvents_UseDictionaryEventHandler handler);
  void remove_UseDictionary(DSoldevioDictionariesEvents_UseDictionaryEventHandler handler);
  void add_UnuseDictionary(DSoldevioDictionariesEvents_UnuseDictionaryEventHandler handler);
  void remove_UnuseDictionary(DSoldevioDictionariesEvents_UnuseDictionaryEventHandler handler);
  void add_AddDictionary(DSoldevioDictionariesEvents_AddDictionaryEventHandler handler);
  void remove_AddDictionary(DSoldevioDictionariesEvents_AddDictionaryEventHandler handler);
  void add_RemoveDictionary(DSoldevioDictionariesEvents_RemoveDictionaryEventHandler handler);
  void remove_RemoveDictionary(DSoldevioDictionariesEvents_RemoveDictionaryEventHandler handler);
  void add_ChangeDictionary(DSoldevioDictionariesEvents_ChangeDictionaryEventHandler handler);
  void remove_ChangeDictionary(DSoldevioDictionariesEvents_ChangeDictionaryEventHandler handler);
  void add_UseAll(DSoldevioDictionariesEvents_UseAllEventHandler handler);
  void remove_UseAll(DSoldevioDictionariesEvents_UseAllEventHandler handler);
  void add_UnuseAll(DSoldevioDictionariesEvents_UnuseAllEventHandler handler);
  void remove_UnuseAll(DSoldevioDictionariesEvents_UnuseAllEventHandler handler);
  void add_ChangeDictIndex(DSoldevioDictionariesEvents_ChangeDictIndexEventHandler handler);
  void remove_ChangeDictIndex(DSoldevioDictionariesEvents_ChangeDictIndexEventHandler handler);
  void add_ChangeDictInfo(DSoldevioDictionariesEvents_ChangeDictInfoEventHandler handler);
  void remove_ChangeDictInfo(DSoldevioDictionariesEvents_ChangeDictInfoEventHandler handler);
  void add_BeforeRemoveDictionary(DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler handler);
  void remove_BeforeRemoveDictionary(DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler handler);
  void add_OverwriteDictionary(DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler handler);
  void remove_OverwriteDictionary(DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler handler);
  void add_ChangeAll(DSoldevioDictionariesEvents_ChangeAllEventHandler handler);
  void remove_ChangeAll(DSoldevioDictionariesEvents_ChangeAllEventHandler handler);
  void add_DeleteEntries(DSoldevioDictionariesEvents_DeleteEntriesEventHandler handler);
  void remove_DeleteEntries(DSoldevioDictionariesEvents_DeleteEntriesEventHandler handler);
 }

 /// <summary>
 /// Every delegate type here is parameterless, returns void and is hidden from COM, so an event
 /// passes no data to its handler.
 /// </summary>
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_UseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_UnuseDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_AddDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_RemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_ChangeDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_UseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_UnuseAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_ChangeDictIndexEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_ChangeDictInfoEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_ChangeAllEventHandler();
 [ComVisible(false)]
 public delegate void DSoldevioDictionariesEvents_DeleteEntriesEventHandler();

 /// <summary>
 /// Receives the source's calls for one subscription and forwards each to its delegate when one is
 /// set.
 /// </summary>
 [TypeLibType(TypeLibTypeFlags.FHidden)]
 [ClassInterface(ClassInterfaceType.None)]
 public sealed class DSoldevioDictionariesEvents_SinkHelper : DSoldevioDictionariesEvents
 {
  /// <summary>
  /// There is one public handler field per event, null until set. Because the fields are public,
  /// code outside the sink sets and clears them, and a multicast delegate runs each of its
  /// handlers.
  /// </summary>
  public DSoldevioDictionariesEvents_UseDictionaryEventHandler m_UseDictionaryDelegate;
  public DSoldevioDictionariesEvents_UnuseDictionaryEventHandler m_UnuseDictionaryDelegate;
  public DSoldevioDictionariesEvents_AddDictionaryEventHandler m_AddDictionaryDelegate;
  public DSoldevioDictionariesEvents_RemoveDictionaryEventHandler m_RemoveDictionaryDelegate;
  public DSoldevioDictionariesEvents_ChangeDictionaryEventHandler m_ChangeDictionaryDelegate;
  public DSoldevioDictionariesEvents_UseAllEventHandler m_UseAllDelegate;
  public DSoldevioDictionariesEvents_UnuseAllEventHandler m_UnuseAllDelegate;
  public DSoldevioDictionariesEvents_ChangeDictIndexEventHandler m_ChangeDictIndexDelegate;
  public DSoldevioDictionariesEvents_ChangeDictInfoEventHandler m_ChangeDictInfoDelegate;
  public DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler m_BeforeRemoveDictionaryDelegate;
  public DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler m_OverwriteDictionaryDelegate;
  public DSoldevioDictionariesEvents_ChangeAllEventHandler m_ChangeAllDelegate;
  public DSoldevioDictionariesEvents_DeleteEntriesEventHandler m_DeleteEntriesDelegate;
  /// <summary>
  /// This is the cookie for this sink's subscription, which the provider's finalizer hands to
  /// Unadvise. It is 0 until something stores a real value.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// Dispatch ID 1. Without a delegate the call returns at once, and an exception from the delegate
  /// is not caught here.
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
  /// Dispatch ID 10. This is kept apart from RemoveDictionary at ID 4 by its own field.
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
  /// Dispatch ID 12 forwards only to m_ChangeAllDelegate.
  /// </summary>
  public void ChangeAll()
  {
   if(m_ChangeAllDelegate != null) m_ChangeAllDelegate();
  }

  public void DeleteEntries()
  {
   if(m_DeleteEntriesDelegate != null) m_DeleteEntriesDelegate();
  }

  /// <summary>
  /// Only code in this assembly creates sinks. The cookie starts at 0 and every delegate field
  /// starts null.
  /// </summary>
  internal DSoldevioDictionariesEvents_SinkHelper()
  {
   m_dwCookie = 0;
  }
 }

 internal sealed partial class DSoldevioDictionariesEvents_EventProvider
 {
  /// <summary>
  /// Unadvises every sink left and releases the connection point. Like a finalizer it drops any
  /// exception.
  /// </summary>
  ~DSoldevioDictionariesEvents_EventProvider()
  {
   // This locks on the provider instance, so the cleanup does not interleave with other code that
   // locks the same instance.
   lock(this)
   {
    // Exceptions are swallowed below, because one escaping a finalizer would end the process.
    try
    {
     if(m_ConnectionPoint != null)
     {
      // Every remaining sink is unadvised by its own cookie before anything is released.
      foreach(DSoldevioDictionariesEvents_SinkHelper helper in m_aEventSinkHelpers)
      {
       m_ConnectionPoint.Unadvise(helper.m_dwCookie);
      }
      m_aEventSinkHelpers = null;
      // The release comes last, because calls through the wrapper would fail after it.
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
