/*
 * Connects .NET delegates to the events of one COM connection point. The constructor stores the
 * source object as an IConnectionPointContainer. The first add_ call runs Init, which looks up the
 * connection point and creates the helper list. Each add_ creates a sink helper, advises it on
 * that connection point, and keeps it in the list with its cookie and one delegate. Each remove_
 * finds the first helper holding an equal delegate for its event and unadvises it by cookie; when
 * the list empties it releases the connection point, so the next add_ starts over with Init.
 */
namespace FenteTia
{

 using System;
 using System.Runtime.InteropServices;
 using System.Runtime.InteropServices.ComTypes;
 using System.Collections;

 internal sealed partial class DSoldevioDictionariesEvents_EventProvider : FenteTia.DSoldevioDictionariesEvents_Event, System.IDisposable
 {
   /// <summary>
   /// Source object given to the constructor and never reassigned, so Init can look up the
   /// connection point again after a full teardown.
   /// </summary>
   private IConnectionPointContainer m_ConnectionPointContainer;
   /// <summary>
   /// Holds one sink helper per successful add_ call, in order of addition. It is null before the
   /// first add_ and null again after the last helper is removed.
   /// </summary>
   private ArrayList m_aEventSinkHelpers;
   /// <summary>
   /// Null means no connection is open. The add_ methods test it to decide whether Init must run,
   /// and the remove_ methods set it back to null when the last helper goes.
   /// </summary>
   private IConnectionPoint m_ConnectionPoint;

  private void Init()
  {
    // Init is only called from an add_ method, under the lock, while m_ConnectionPoint is null.
    // Besides the lookup it replaces the helper list with an empty one.
    IConnectionPoint pConnectionPoint = null;
    // These bytes form the interface identifier passed to FindConnectionPoint; every event kind
    // uses this one connection point.
    Guid theFid = new Guid(new byte[] {
          0x2c, 0x6c, 0xf9, 0x82,
          0x39, 0xa7, 0x3d, 0x41,
          0x8e, 0xf5, 0x63,
          0xbe, 0x46, 0x16,
          0xc9, 0x24});
    // The managed ComTypes signature turns a failing HRESULT into an exception. In that case
    // m_ConnectionPoint stays null and the calling add_ stops before creating a helper.
    m_ConnectionPointContainer.FindConnectionPoint(ref theFid, out pConnectionPoint);
    m_ConnectionPoint = pConnectionPoint;
    // The list is created only after the connection point is stored, so a non-null
    // m_ConnectionPoint always comes with a list to add to.
    m_aEventSinkHelpers = new ArrayList();
  }

  //Add a user-supplied sink.
  public void add_UseDictionary(DSoldevioDictionariesEvents_UseDictionaryEventHandler uh)
  {
    // Locking the provider instance makes every add_ and remove_ call run one at a time, so the
    // list and the connection point never change under another subscriber.
    lock (this)
    {
      // The field is null on first use and after the last remove_ tore the connection down; in
      // both cases the connection is set up again.
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      // A new helper is made for each subscription, even for a delegate added before. Adding a
      // handler twice gives two helpers with two cookies, and each remove_ call detaches only one
      // of them.
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      // Advise connects the helper to the COM source and returns the cookie for this connection.
      // If it throws, the helper is never stored and the list is unchanged.
      m_ConnectionPoint.Advise(helper, out cookie);
      // The cookie stays on the helper because Unadvise in remove_ needs it to cut exactly this
      // connection.
      helper.m_dwCookie = cookie;
      // Only this delegate field is set here; the helper's other delegate fields are not touched.
      helper.m_UseDictionaryDelegate = uh;
      // The helper is stored only after Advise succeeded, so every entry in the list has a cookie
      // from the connection point.
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_UseDictionary(DSoldevioDictionariesEvents_UseDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      // The list is null before any add_ or after a full teardown; a remove_ call then does
      // nothing and throws nothing.
      if ((m_aEventSinkHelpers) != null)
      {
        // The count is read once before the loop. That works because the loop breaks right after
        // its single RemoveAt, so the shortened list is never indexed again.
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Delegate Equals compares target and method, so a handler built again from the same
          // method on the same object still matches. Helpers whose field for this event is null
          // hold other events and are skipped, and a null uh matches nothing.
          if ((helper.m_UseDictionaryDelegate != null) && ((helper.m_UseDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            // The stored cookie tells the connection point which of its advised sinks to drop.
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // A count of 1, read before removal, means the list is now empty. Example: with a
            // UseDictionary helper and a ChangeAll helper, removing the first sees count 2 and
            // keeps the connection. Removing the second then sees count 1 and tears the connection
            // down.
            if (aEventSinkHelpersCount == 1)
            {
              // Releases the runtime callable wrapper's reference to the connection point, since
              // no helper is advised on it any more.
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              // Nulling both fields returns the provider to its unconnected state, so the next
              // add_ for any event runs Init again.
              m_aEventSinkHelpers = null;
            }
            // Only the first matching helper is removed per call, even if more hold an equal
            // delegate.
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_UnuseDictionary(DSoldevioDictionariesEvents_UnuseDictionaryEventHandler uh)
  {
    // This follows the same steps as the UseDictionary subscription. All event kinds share one
    // lock, one connection point and one helper list.
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // The handler goes into the UnuseDictionary field of its own helper.
      helper.m_UnuseDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_UnuseDictionary(DSoldevioDictionariesEvents_UnuseDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Only m_UnuseDictionaryDelegate is compared, so an equal delegate registered for
          // another event is left alone.
          if ((helper.m_UnuseDictionaryDelegate != null) && ((helper.m_UnuseDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              // This teardown fires when the last helper of any event leaves, not just the last
              // UnuseDictionary one.
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_AddDictionary(DSoldevioDictionariesEvents_AddDictionaryEventHandler uh)
  {
    lock (this)
    {
      // Init runs for the first subscription to any event, not once per event, because every event
      // comes through the single connection point.
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // The COM source holds one advised sink per handler, whatever event that handler is for.
      helper.m_AddDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_AddDictionary(DSoldevioDictionariesEvents_AddDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Helpers created by other add_ methods leave this field unset, so the null test filters
          // them out before Equals is called.
          if ((helper.m_AddDictionaryDelegate != null) && ((helper.m_AddDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_RemoveDictionary(DSoldevioDictionariesEvents_RemoveDictionaryEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        // If the connection was torn down earlier, Init makes a fresh list here, so the earlier
        // list is never reused.
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // The cookie is already on the helper before the delegate is assigned; both are set while
      // the lock is held.
      helper.m_RemoveDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_RemoveDictionary(DSoldevioDictionariesEvents_RemoveDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          if ((helper.m_RemoveDictionaryDelegate != null) && ((helper.m_RemoveDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // The teardown test counts helpers of every event, not only RemoveDictionary helpers.
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_ChangeDictionary(DSoldevioDictionariesEvents_ChangeDictionaryEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      // Each ChangeDictionary subscription gets its own connection to the source.
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_ChangeDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_ChangeDictionary(DSoldevioDictionariesEvents_ChangeDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // An unmatched handler leaves the list, the cookies and the connection point as they
          // were.
          if ((helper.m_ChangeDictionaryDelegate != null) && ((helper.m_ChangeDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_UseAll(DSoldevioDictionariesEvents_UseAllEventHandler uh)
  {
    lock (this)
    {
      // A UseAll subscription made after a full teardown reconnects through Init like any other
      // first subscription.
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_UseAllDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_UseAll(DSoldevioDictionariesEvents_UseAllEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // The first UseAll helper in addition order whose delegate is equal is the one removed.
          if ((helper.m_UseAllDelegate != null) && ((helper.m_UseAllDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_UnuseAll(DSoldevioDictionariesEvents_UnuseAllEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        // Init may throw here, in which case no helper is created for this UnuseAll handler.
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      helper.m_UnuseAllDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_UnuseAll(DSoldevioDictionariesEvents_UnuseAllEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          if ((helper.m_UnuseAllDelegate != null) && ((helper.m_UnuseAllDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // Even while other UnuseAll helpers remain in the list, the test uses the overall
            // count, so the connection stays open until every event's helpers are gone.
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_ChangeDictIndex(DSoldevioDictionariesEvents_ChangeDictIndexEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // This ChangeDictIndex helper is kept in the shared list next to helpers of every other
      // event.
      helper.m_ChangeDictIndexDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_ChangeDictIndex(DSoldevioDictionariesEvents_ChangeDictIndexEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          if ((helper.m_ChangeDictIndexDelegate != null) && ((helper.m_ChangeDictIndexDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // The list shrinks by one before this check, but the snapshot taken before the loop is
            // what decides teardown.
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_ChangeDictInfo(DSoldevioDictionariesEvents_ChangeDictInfoEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // This ChangeDictInfo handler is reached through the helper advised just above.
      helper.m_ChangeDictInfoDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_ChangeDictInfo(DSoldevioDictionariesEvents_ChangeDictInfoEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Both conditions must hold: a set ChangeDictInfo field and a delegate equal to uh.
          if ((helper.m_ChangeDictInfoDelegate != null) && ((helper.m_ChangeDictInfoDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_BeforeRemoveDictionary(DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // The BeforeRemoveDictionary handler is stored like the others; this provider does not treat
      // it differently.
      helper.m_BeforeRemoveDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_BeforeRemoveDictionary(DSoldevioDictionariesEvents_BeforeRemoveDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Removing a BeforeRemoveDictionary handler does not affect handlers stored for
          // RemoveDictionary.
          if ((helper.m_BeforeRemoveDictionaryDelegate != null) && ((helper.m_BeforeRemoveDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_OverwriteDictionary(DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // This helper holds only the OverwriteDictionary handler.
      helper.m_OverwriteDictionaryDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_OverwriteDictionary(DSoldevioDictionariesEvents_OverwriteDictionaryEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // An OverwriteDictionary remove_ made after teardown finds a null list and returns at
          // once.
          if ((helper.m_OverwriteDictionaryDelegate != null) && ((helper.m_OverwriteDictionaryDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_ChangeAll(DSoldevioDictionariesEvents_ChangeAllEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // This helper holds only the ChangeAll handler.
      helper.m_ChangeAllDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_ChangeAll(DSoldevioDictionariesEvents_ChangeAllEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          if ((helper.m_ChangeAllDelegate != null) && ((helper.m_ChangeAllDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // When this helper was the last in the list, the shared connection point is released.
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  //Add a user-supplied sink.
  public void add_DeleteEntries(DSoldevioDictionariesEvents_DeleteEntriesEventHandler uh)
  {
    lock (this)
    {
      if (m_ConnectionPoint == null)
      {
        Init();
      }
      DSoldevioDictionariesEvents_SinkHelper helper = new DSoldevioDictionariesEvents_SinkHelper();
      int cookie = 0;
      m_ConnectionPoint.Advise(helper, out cookie);
      helper.m_dwCookie = cookie;
      // This helper holds only the DeleteEntries handler.
      helper.m_DeleteEntriesDelegate = uh;
      m_aEventSinkHelpers.Add(helper);
    }
  }

  //Remove a user-supplied sink.
  public void remove_DeleteEntries(DSoldevioDictionariesEvents_DeleteEntriesEventHandler uh)
  {
    int aEventSinkHelpersCount, index;
    lock (this)
    {
      if ((m_aEventSinkHelpers) != null)
      {
        aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
        index = 0;
        while (index < aEventSinkHelpersCount)
        {
          DSoldevioDictionariesEvents_SinkHelper helper = ((DSoldevioDictionariesEvents_SinkHelper)(m_aEventSinkHelpers[index]));
          // Only the first DeleteEntries helper holding an equal delegate is detached.
          if ((helper.m_DeleteEntriesDelegate != null) && ((helper.m_DeleteEntriesDelegate).Equals(uh)))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            if (aEventSinkHelpersCount == 1)
            {
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
            }
            break;
          }
          ++index;
        }
      }
    }
  }

  /// <summary>
  /// The cast throws InvalidCastException if container is not an IConnectionPointContainer. No
  /// connection is made until the first add_ call.
  /// </summary>
  public DSoldevioDictionariesEvents_EventProvider(object container)
  {
    m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
  }
  public void Dispose()
  {
    // Object.Finalize is protected, so it is looked up with NonPublic and Instance flags and
    // invoked on this instance. MethodInfo.Invoke dispatches virtually, so the object's most
    // derived Finalize runs.
    typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
    // Finalization is suppressed afterwards so the garbage collector does not run it a second
    // time.
    System.GC.SuppressFinalize(this);
  }
  }

}
