/*
 * Bridges COM connection-point events to .NET delegates. Each add_ method subscribes one delegate:
 * it creates a fresh DSoldevioCtlEvents4_SinkHelper, advises it on a connection point found in the
 * container given to the constructor, and keeps it in a shared list. Each remove_ method finds the
 * first helper whose field for that event equals the delegate, unadvises it by its cookie and
 * drops it. Init creates the connection point and the list lazily on the first add, and both are
 * torn down together when the last helper is removed, so the two fields are either both null or
 * both set. Every add and remove runs under lock(this), and the forty event pairs differ only in
 * which delegate field of the helper they set or compare.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Collections;

namespace FenteTia
{
	internal sealed partial class DSoldevioCtlEvents4_EventProvider : DSoldevioCtlEvents4_Event, IDisposable
	{
		/// <summary>
		/// Holds one sink helper per successful add call, for all event kinds together, in
		/// subscription order; each helper has exactly one delegate field set. It is null until the
		/// first add and null again after the last helper is removed, which the remove_ methods use
		/// as their "nothing subscribed" test.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The single connection point that every helper is advised on; null doubles as the signal
		/// for add_ methods to call Init. It is released with Marshal.ReleaseComObject only when
		/// the last helper is removed.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Set once by the constructor and kept for the provider's lifetime, so Init can look the
		/// connection point up again after a full teardown.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		public DSoldevioCtlEvents4_EventProvider(Object a_oContainer)
		{
			// The container is only cast here, not queried for events yet. An object that does not
			// expose IConnectionPointContainer makes the cast throw InvalidCastException at
			// construction, while a null container is stored and fails only when the first add
			// reaches FindConnectionPoint in Init.
			m_ConnectionPointContainer=(IConnectionPointContainer) a_oContainer;
		}

		/// <summary>
		/// Runs the finalizer's cleanup through reflection, then calls SuppressFinalize so the GC does not
		/// run the same cleanup a second time for this object.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Called only from add_ methods, under their lock, when m_ConnectionPoint is null. It
		/// looks up the connection point by the events interface ID, then creates a fresh empty
		/// list; if FindConnectionPoint throws, neither field is assigned, so the next add simply
		/// retries.
		/// </summary>
		private void Init()
		{
			IConnectionPoint l_ConnectionPoint=null;
			// The interface ID that selects which of the container's connection points this
			// provider uses; every helper, whatever its event, is advised on that one point.
			Guid l_EventsGuid=new Guid(new Byte[]{0x43,0x1b,0x3e,0x6d,0x15,0xef,0xf5,0x4d,0xae,0xc1,0xb4,0x4a,0xce,0x90,0x92,0x77});
			// The GUID goes by ref because the COM signature passes it by pointer; through this
			// interop declaration a failing HRESULT surfaces as an exception rather than a null
			// connection point.
			m_ConnectionPointContainer.FindConnectionPoint( ref l_EventsGuid, out l_ConnectionPoint );
			m_ConnectionPoint=l_ConnectionPoint;
			// The list is created only after the connection point is stored, so it never exists
			// without a connection point to unadvise on.
			m_aEventSinkHelpers=new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink helper, so adding the same delegate twice yields two
		/// connections, two cookies and two list entries.
		/// </summary>
		public void add_UseDictionary( DSoldevioCtlEvents4_UseDictionaryEventHandler a_oDelegate )
		{
			// Locks the provider itself so that concurrent adds and removes cannot interleave
			// Init, Advise and the list update.
			lock(this)
			{
				// Lazy setup: the first add after construction, or after a full teardown, runs
				// Init to obtain the connection point and a new list.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Advise registers the helper with the COM source and returns the cookie that
				// identifies this one connection; if it throws, the helper is never added to the
				// list, so there is nothing to undo.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				// The cookie is kept on the helper because Unadvise in the matching remove_ method
				// needs it to cancel exactly this connection.
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_UseDictionaryDelegate=a_oDelegate;
				// Only a helper that was advised successfully enters the list, which keeps every
				// list entry matched to a connection.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper, in list order, whose UseDictionary delegate equals the
		/// argument; other helpers holding the same delegate stay connected until further calls.
		/// </summary>
		public void remove_UseDictionary( DSoldevioCtlEvents4_UseDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				// A null list means nothing is subscribed (never added, or the last helper already
				// removed), so the call returns instead of touching a null connection point.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				// The count is taken before any removal; it stays valid for the loop because the
				// loop exits right after the single RemoveAt.
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					// The do-while reads index 0 before testing, so it depends on the count having
					// been checked above zero just before.
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Helpers for other events have this field null and are skipped. Delegate
						// Equals compares target and method, so a delegate built again for the
						// same instance method matches one added earlier.
						if (l_SinkHelper.m_UseDictionaryDelegate!=null && l_SinkHelper.m_UseDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// l_nCount is the size before removal, so 1 means the list is now
							// empty. Example: one subscriber, count 1, match at index 0, so the
							// connection point is released and both fields are nulled; with a
							// count of 3 the connection point stays for the remaining two.
							if (l_nCount==1)
							{
								// Releases this provider's reference to the connection point;
								// nulling both fields afterwards lets the next add call Init again
								// and get a fresh one.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							// Stops after the first match, so one remove undoes exactly one add.
							break;
						}
						// Example: the list is [UseAll helper, UseDictionary helper holding d] and
						// d is removed. Index 0 has a null UseDictionary field, so the index
						// becomes 1, which matches and is removed.
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_UnuseDictionary( DSoldevioCtlEvents4_UnuseDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// Sets only m_UnuseDictionaryDelegate on this helper; the other delegate fields
				// stay null, which is what lets remove_UnuseDictionary tell its own helpers apart
				// in the shared list.
				l_SinkHelper.m_UnuseDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_UnuseDictionary( DSoldevioCtlEvents4_UnuseDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Matches only helpers whose UnuseDictionary field is set; a list holding
						// only UseDictionary helpers never matches here, and the loop ends without
						// changing anything.
						if (l_SinkHelper.m_UnuseDictionaryDelegate!=null && l_SinkHelper.m_UnuseDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_AddDictionary( DSoldevioCtlEvents4_AddDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				// If this is the first subscription of any kind, Init runs here; later adds for
				// any event reuse the same connection point.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_AddDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_AddDictionary( DSoldevioCtlEvents4_AddDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Returning early on a null list also keeps m_ConnectionPoint, which is null in
				// the same state, from being used for Unadvise.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_AddDictionaryDelegate!=null && l_SinkHelper.m_AddDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_RemoveDictionary( DSoldevioCtlEvents4_RemoveDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Each Advise call hands out its own cookie. Example: two adds of RemoveDictionary
				// handlers produce two helpers with separate cookies, and each is later cancelled
				// on its own.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_RemoveDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_RemoveDictionary( DSoldevioCtlEvents4_RemoveDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_RemoveDictionaryDelegate!=null && l_SinkHelper.m_RemoveDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							// Unadvise uses the cookie saved at add time, so it cancels only this
							// helper's connection and leaves every other subscriber's connection
							// in place.
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeDictionary( DSoldevioCtlEvents4_ChangeDictionaryEventHandler a_oDelegate )
		{
			// The lock covers Init, Advise and the list update together, so a concurrent remove
			// never sees a helper that is advised but not yet listed.
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeDictionary( DSoldevioCtlEvents4_ChangeDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeDictionaryDelegate!=null && l_SinkHelper.m_ChangeDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Example: three helpers exist and the ChangeDictionary one is
							// removed; l_nCount is 3, so the connection point is kept for the
							// other two.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_UseAll( DSoldevioCtlEvents4_UseAllEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_UseAllDelegate=a_oDelegate;
				// List order is subscription order, and that is the order in which the remove_
				// methods search.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_UseAll( DSoldevioCtlEvents4_UseAllEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// If the same UseAll delegate was added twice, this call removes only the
						// earlier helper; a second call is needed for the other.
						if (l_SinkHelper.m_UseAllDelegate!=null && l_SinkHelper.m_UseAllDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_UnuseAll( DSoldevioCtlEvents4_UnuseAllEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// If Advise throws, the exception leaves the list unchanged; a connection point
				// that Init obtained just before stays cached for the next add.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_UnuseAllDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_UnuseAll( DSoldevioCtlEvents4_UnuseAllEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_UnuseAllDelegate!=null && l_SinkHelper.m_UnuseAllDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Release is triggered by being the last helper of any event, not just
							// of UnuseAll, since l_nCount counts the whole shared list.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeDictIndex( DSoldevioCtlEvents4_ChangeDictIndexEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// Assigned after Advise, so the cookie and the delegate are both on the helper
				// before it becomes visible in the list to remove_ChangeDictIndex.
				l_SinkHelper.m_ChangeDictIndexDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeDictIndex( DSoldevioCtlEvents4_ChangeDictIndexEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				// The list can be non-null yet empty when Init ran but the following Advise threw;
				// this check then skips the do-while, which would otherwise read index 0.
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeDictIndexDelegate!=null && l_SinkHelper.m_ChangeDictIndexDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeDictInfo( DSoldevioCtlEvents4_ChangeDictInfoEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Checks the connection point rather than the list; Init sets both together, so a
				// set connection point always comes with a list.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeDictInfoDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeDictInfo( DSoldevioCtlEvents4_ChangeDictInfoEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// For multicast delegates, equality compares whole invocation lists, so
						// one handler taken out of a combined delegate that was added as a unit
						// does not match.
						if (l_SinkHelper.m_ChangeDictInfoDelegate!=null && l_SinkHelper.m_ChangeDictInfoDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_BeforeRemoveDictionary( DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// All helpers, whatever event they carry, are advised on this same connection
				// point found by Init.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_BeforeRemoveDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_BeforeRemoveDictionary( DSoldevioCtlEvents4_BeforeRemoveDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_BeforeRemoveDictionaryDelegate!=null && l_SinkHelper.m_BeforeRemoveDictionaryDelegate.Equals(a_oDelegate))
						{
							// Removal shifts later entries down by one, which does not affect the
							// scan because the loop stops right after.
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_OverwriteDictionary( DSoldevioCtlEvents4_OverwriteDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				// A new helper is created on every call and never reused, so each subscription
				// owns its own cookie.
				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_OverwriteDictionaryDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_OverwriteDictionary( DSoldevioCtlEvents4_OverwriteDictionaryEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_OverwriteDictionaryDelegate!=null && l_SinkHelper.m_OverwriteDictionaryDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								// After this release the provider holds no connection point, but
								// it keeps the container reference in m_ConnectionPointContainer
								// for a later Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeAllDicts( DSoldevioCtlEvents4_ChangeAllDictsEventHandler a_oDelegate )
		{
			lock(this)
			{
				// After a remove has released everything, the next add reaches this check with a
				// null connection point and rebuilds both the connection point and the list
				// through Init.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeAllDictsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeAllDicts( DSoldevioCtlEvents4_ChangeAllDictsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeAllDictsDelegate!=null && l_SinkHelper.m_ChangeAllDictsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Example: the ChangeAllDicts helper is the only entry, so l_nCount is
							// 1; it is removed and unadvised, then the connection point is
							// released and both fields become null.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_DeleteDictEntries( DSoldevioCtlEvents4_DeleteDictEntriesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Advise receives the helper itself as the sink object, so the COM source holds a
				// reference to it until Unadvise.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_DeleteDictEntriesDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_DeleteDictEntries( DSoldevioCtlEvents4_DeleteDictEntriesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// A remove for one event never disturbs helpers of another event, even
						// ones that sit earlier in the list.
						if (l_SinkHelper.m_DeleteDictEntriesDelegate!=null && l_SinkHelper.m_DeleteDictEntriesDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_AddTemplate( DSoldevioCtlEvents4_AddTemplateEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_AddTemplateDelegate=a_oDelegate;
				// The list entry is what lets remove_AddTemplate find the cookie later; it is the
				// only route from a delegate back to its connection.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_AddTemplate( DSoldevioCtlEvents4_AddTemplateEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Calling remove before any add, or after everything was removed, returns here
				// without error.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_AddTemplateDelegate!=null && l_SinkHelper.m_AddTemplateDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_RemoveTemplate( DSoldevioCtlEvents4_RemoveTemplateEventHandler a_oDelegate )
		{
			// Locking on the provider instance means any other code that locks the same object
			// also waits on these subscription changes.
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_RemoveTemplateDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_RemoveTemplate( DSoldevioCtlEvents4_RemoveTemplateEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// If no helper's RemoveTemplate field equals the argument, the loop runs
						// to l_nCount and exits with the list and connection untouched, so unknown
						// delegates are ignored silently.
						if (l_SinkHelper.m_RemoveTemplateDelegate!=null && l_SinkHelper.m_RemoveTemplateDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeTemplateName( DSoldevioCtlEvents4_ChangeTemplateNameEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Advise writes the cookie through the out parameter, replacing the initial 0
				// before it is stored on the helper.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeTemplateNameDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeTemplateName( DSoldevioCtlEvents4_ChangeTemplateNameEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				// The search starts at the oldest subscription. Example: with entries
				// [ChangeTemplateName(a), ChangeTemplateName(a)], index 0 matches and is the one
				// removed.
				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeTemplateNameDelegate!=null && l_SinkHelper.m_ChangeTemplateNameDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeDicts( DSoldevioCtlEvents4_TemplateChangeDictsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// Only the TemplateChangeDicts field is filled, so this helper can be matched by
				// remove_TemplateChangeDicts and by no other remove method.
				l_SinkHelper.m_TemplateChangeDictsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeDicts( DSoldevioCtlEvents4_TemplateChangeDictsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeDictsDelegate!=null && l_SinkHelper.m_TemplateChangeDictsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							// After Unadvise the cookie is not used anywhere else, because the
							// helper has already left the list.
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeWWTs( DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Any add can be the one that calls Init; there is no separate setup call, so
				// subscribing is the only way the connection point gets created.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangeWWTsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeWWTs( DSoldevioCtlEvents4_TemplateChangeWWTsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeWWTsDelegate!=null && l_SinkHelper.m_TemplateChangeWWTsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Example: with entries [SetActiveTemplate, TemplateChangeWWTs], the
							// TemplateChangeWWTs helper is removed at index 1 with l_nCount 2, so
							// the connection point survives for the remaining entry.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangePreProcs( DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// One Advise per add: with five subscriptions of any kinds, the source holds five
				// separate connections on this connection point.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangePreProcsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangePreProcs( DSoldevioCtlEvents4_TemplateChangePreProcsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				// l_nIndex walks forward from 0 and advances only on a miss, so each entry is
				// examined at most once.
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangePreProcsDelegate!=null && l_SinkHelper.m_TemplateChangePreProcsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeProperty( DSoldevioCtlEvents4_TemplateChangePropertyEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangePropertyDelegate=a_oDelegate;
				// Adding to the list is the last step, so a failure in any earlier step leaves no
				// half-registered entry behind.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeProperty( DSoldevioCtlEvents4_TemplateChangePropertyEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// The null check before Equals keeps helpers for other events from being
						// compared, because calling Equals on a null field would throw.
						if (l_SinkHelper.m_TemplateChangePropertyDelegate!=null && l_SinkHelper.m_TemplateChangePropertyDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_SetActiveDirection( DSoldevioCtlEvents4_SetActiveDirectionEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// A null argument is stored as it is; it still gets its own advised helper and
				// cookie, but no remove_SetActiveDirection call can match it, because the match
				// requires a non-null field.
				l_SinkHelper.m_SetActiveDirectionDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_SetActiveDirection( DSoldevioCtlEvents4_SetActiveDirectionEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Passing null here never matches, since the field must be non-null, so
						// the list is scanned and left unchanged.
						if (l_SinkHelper.m_SetActiveDirectionDelegate!=null && l_SinkHelper.m_SetActiveDirectionDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_SetActiveTemplate( DSoldevioCtlEvents4_SetActiveTemplateEventHandler a_oDelegate )
		{
			// The lock is held across the COM Advise call, so subscribers on other threads wait
			// until the source has accepted this sink.
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_SetActiveTemplateDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_SetActiveTemplate( DSoldevioCtlEvents4_SetActiveTemplateEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_SetActiveTemplateDelegate!=null && l_SinkHelper.m_SetActiveTemplateDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								// ReleaseComObject decrements the runtime callable wrapper's
								// reference count; setting the field to null right after keeps the
								// released wrapper from being used again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeWWTs( DSoldevioCtlEvents4_ChangeWWTsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// The connection point cached in the field is used; it is not looked up again
				// while it is set.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeWWTsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeWWTs( DSoldevioCtlEvents4_ChangeWWTsEventHandler a_oDelegate )
		{
			lock(this)
			{
				// The null-list check comes before reading Count, because a fully torn-down
				// provider has no list at all.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeWWTsDelegate!=null && l_SinkHelper.m_ChangeWWTsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeUWs( DSoldevioCtlEvents4_ChangeUWsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeUWsDelegate=a_oDelegate;
				// After a successful add, the list holds one more entry and the source one more
				// connection, so the two counts move together.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeUWs( DSoldevioCtlEvents4_ChangeUWsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeUWsDelegate!=null && l_SinkHelper.m_ChangeUWsDelegate.Equals(a_oDelegate))
						{
							// Removes by the index found in the scan, not by value, so only this
							// exact entry leaves the list even when several helpers hold equal
							// delegates.
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangePreprocessors( DSoldevioCtlEvents4_ChangePreprocessorsEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Example: on the first add ever, m_ConnectionPoint is null, Init runs, the list
				// starts empty, and this helper becomes entry 0.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangePreprocessorsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangePreprocessors( DSoldevioCtlEvents4_ChangePreprocessorsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangePreprocessorsDelegate!=null && l_SinkHelper.m_ChangePreprocessorsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							// Without this break the loop would keep indexing a list that just
							// shrank, or, after a teardown, a list field that is now null.
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_SetActiveDialects( DSoldevioCtlEvents4_SetActiveDialectsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Cookie and helper are paired one to one, and the helper is the sink object given
				// to Advise.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_SetActiveDialectsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_SetActiveDialects( DSoldevioCtlEvents4_SetActiveDialectsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Two different handler methods on the same object do not match each
						// other, because equality needs both the same method and the same target.
						if (l_SinkHelper.m_SetActiveDialectsDelegate!=null && l_SinkHelper.m_SetActiveDialectsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeTMProps( DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// The TemplateChangeTMProps field is the only one set; the other events' fields on
				// this helper stay null for its whole life.
				l_SinkHelper.m_TemplateChangeTMPropsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeTMProps( DSoldevioCtlEvents4_TemplateChangeTMPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeTMPropsDelegate!=null && l_SinkHelper.m_TemplateChangeTMPropsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// The cookie is read from the helper just taken out of the list, so
							// the connection cancelled is the one made by the matching add.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeAlgo( DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Init is not retried once it has succeeded, even if every later Advise failed;
				// the cached connection point keeps being used.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangeAlgoDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeAlgo( DSoldevioCtlEvents4_TemplateChangeAlgoEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeAlgoDelegate!=null && l_SinkHelper.m_TemplateChangeAlgoDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Example: with entries [ChangeAlgo, TemplateChangeAlgo, ChangeMems],
							// this removes index 1 with l_nCount 3, leaving two entries and the
							// connection point in place.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeSegRules( DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// A failing Advise in the COM source reaches the caller of this add as an
				// exception, after the lock is released.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangeSegRulesDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeSegRules( DSoldevioCtlEvents4_TemplateChangeSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				// Removal after a teardown has no effect here, so an extra remove after all adds
				// are undone does nothing.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeSegRulesDelegate!=null && l_SinkHelper.m_TemplateChangeSegRulesDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeMems( DSoldevioCtlEvents4_TemplateChangeMemsEventHandler a_oDelegate )
		{
			// The lock object is the provider instance, shared by every add_ and remove_ method
			// here.
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_TemplateChangeMemsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeMems( DSoldevioCtlEvents4_TemplateChangeMemsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Scans the whole shared list, because TemplateChangeMems helpers may be
						// anywhere among the entries for other events.
						if (l_SinkHelper.m_TemplateChangeMemsDelegate!=null && l_SinkHelper.m_TemplateChangeMemsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeMTProps( DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// Stored after the cookie; both must be on the helper before it is listed, since
				// remove_TemplateChangeMTProps reads both.
				l_SinkHelper.m_TemplateChangeMTPropsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeMTProps( DSoldevioCtlEvents4_TemplateChangeMTPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeMTPropsDelegate!=null && l_SinkHelper.m_TemplateChangeMTPropsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Only the removal that empties the list releases the connection
							// point; earlier removals leave it cached.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeTMProps( DSoldevioCtlEvents4_ChangeTMPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Each subscription to ChangeTMProps costs one COM connection; there is not one
				// shared connection per event kind.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeTMPropsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeTMProps( DSoldevioCtlEvents4_ChangeTMPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				// A null list here also means a null connection point, because Init and the
				// teardown set and clear the two together.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeTMPropsDelegate!=null && l_SinkHelper.m_ChangeTMPropsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeAlgo( DSoldevioCtlEvents4_ChangeAlgoEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeAlgoDelegate=a_oDelegate;
				// Appended at the end, so a later add of the same delegate sits after this one and
				// is removed second.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeAlgo( DSoldevioCtlEvents4_ChangeAlgoEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Example: a ChangeAlgo delegate d was never added. Each entry fails the
						// null or Equals test, the index reaches l_nCount, and nothing changes.
						if (l_SinkHelper.m_ChangeAlgoDelegate!=null && l_SinkHelper.m_ChangeAlgoDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeSegRules( DSoldevioCtlEvents4_ChangeSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				// The connection point is looked up once for each run of subscriptions between
				// teardowns, not once per event kind.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeSegRulesDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeSegRules( DSoldevioCtlEvents4_ChangeSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeSegRulesDelegate!=null && l_SinkHelper.m_ChangeSegRulesDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							// One match, one removal: a ChangeSegRules handler that was added
							// three times takes three calls to remove.
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeMems( DSoldevioCtlEvents4_ChangeMemsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// Example: with entries already at indexes 0 and 1, this ChangeMems helper gets a
				// new cookie from Advise and becomes entry 2.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeMemsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeMems( DSoldevioCtlEvents4_ChangeMemsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeMemsDelegate!=null && l_SinkHelper.m_ChangeMemsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								// Teardown happens inside the lock, so no add can call Advise on
								// the connection point while it is being released.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeMTProps( DSoldevioCtlEvents4_ChangeMTPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeMTPropsDelegate=a_oDelegate;
				// Until this Add runs, remove_ChangeMTProps cannot see the helper, even though the
				// source already has the connection.
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeMTProps( DSoldevioCtlEvents4_ChangeMTPropsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Each ChangeMTProps field is checked in turn, and the first equal one
						// wins even if later entries are equal too.
						if (l_SinkHelper.m_ChangeMTPropsDelegate!=null && l_SinkHelper.m_ChangeMTPropsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeMemsUsage( DSoldevioCtlEvents4_ChangeMemsUsageEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// The helper object, not the delegate, is the sink passed to Advise; the delegate
				// is attached to it afterwards.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeMemsUsageDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeMemsUsage( DSoldevioCtlEvents4_ChangeMemsUsageEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				// The index starts at the oldest entry. Example: a ChangeMemsUsage delegate added
				// before all others sits at index 0 and is found on the first pass.
				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeMemsUsageDelegate!=null && l_SinkHelper.m_ChangeMemsUsageDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_TemplateChangeTgtLangSegRules( DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				// Sets the TemplateChangeTgtLangSegRules field; together with the cookie, this is
				// all remove_TemplateChangeTgtLangSegRules needs to undo the subscription.
				l_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_TemplateChangeTgtLangSegRules( DSoldevioCtlEvents4_TemplateChangeTgtLangSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate!=null && l_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// Example: an l_nCount of 4 before removal leaves three entries, so
							// this branch is skipped and the connection point stays.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeTgtLangSegRules( DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				// A provider that was fully torn down starts working again here: Init finds the
				// connection point again through the stored container.
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeTgtLangSegRulesDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeTgtLangSegRules( DSoldevioCtlEvents4_ChangeTgtLangSegRulesEventHandler a_oDelegate )
		{
			lock(this)
			{
				// No exception is raised when nothing was ever subscribed; the early return covers
				// that case.
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						if (l_SinkHelper.m_ChangeTgtLangSegRulesDelegate!=null && l_SinkHelper.m_ChangeTgtLangSegRulesDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}

		public void add_ChangeStatistics( DSoldevioCtlEvents4_ChangeStatisticsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_ConnectionPoint==null)
					Init();

				DSoldevioCtlEvents4_SinkHelper l_SinkHelper=new DSoldevioCtlEvents4_SinkHelper();
				Int32 l_Cookie=0;
				// The out cookie from Advise is the only handle to this connection; it is
				// reachable later only through this helper's list entry.
				m_ConnectionPoint.Advise(l_SinkHelper, out l_Cookie);
				l_SinkHelper.m_dwCookie=l_Cookie;
				l_SinkHelper.m_ChangeStatisticsDelegate=a_oDelegate;
				m_aEventSinkHelpers.Add(l_SinkHelper);
			}
		}

		public void remove_ChangeStatistics( DSoldevioCtlEvents4_ChangeStatisticsEventHandler a_oDelegate )
		{
			lock(this)
			{
				if (m_aEventSinkHelpers==null)
					return;

				Int32 l_nIndex = 0;
				Int32 l_nCount = m_aEventSinkHelpers.Count;
				if (l_nCount>0)
				{
					do
					{
						DSoldevioCtlEvents4_SinkHelper l_SinkHelper=(DSoldevioCtlEvents4_SinkHelper) m_aEventSinkHelpers[l_nIndex];
						// Matches only ChangeStatistics helpers; entries for every other event
						// fail the null check on this field.
						if (l_SinkHelper.m_ChangeStatisticsDelegate!=null && l_SinkHelper.m_ChangeStatisticsDelegate.Equals(a_oDelegate))
						{
							m_aEventSinkHelpers.RemoveAt(l_nIndex);
							m_ConnectionPoint.Unadvise( l_SinkHelper.m_dwCookie );
							// If this was the last subscription of any event, the provider drops
							// its connection point and list and returns to the state it had right
							// after construction.
							if (l_nCount==1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint=null;
								m_aEventSinkHelpers=null;
							}
							break;
						}
						l_nIndex++;
					} while (l_nIndex<l_nCount);
				}
			}
		}
	}
}
