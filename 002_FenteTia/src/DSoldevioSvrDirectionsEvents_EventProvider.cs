/*
 * Bridges a COM object's outgoing event interface to .NET events. Each add call advises a new sink
 * helper on one shared connection point and stores the handler in that helper's field for the
 * event. Each remove call finds the first helper holding an equal handler, unadvises it by its
 * cookie and drops it from the list. The constructor keeps only the connection point container,
 * and Init looks up the connection point lazily on the first subscription. Both the point and the
 * helper list are shared by every event, so they are released only when the last helper of any
 * event goes, and the next add runs Init again; all add and remove calls lock on the instance.
 */
using System.Runtime.InteropServices;
using FenteTia;
#pragma warning disable CS1591, CS0108, CS0114, CS1574

namespace FenteTia
{
	[ComVisible(false)]
	internal sealed partial class DSoldevioSvrDirectionsEvents_EventProvider : DSoldevioSvrDirectionsEvents_Event, System.IDisposable
	{
		/// <summary>
		/// The container passed to the constructor, kept for the provider's whole lifetime. Init
		/// asks it for the connection point again each time the point has been released.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per live subscription, across every event. It is null before the
		/// first add and again after the last remove, and the remove methods test that null to
		/// return early.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// The connection point every helper is advised on. Null doubles as the signal that tells
		/// an add method to call Init before advising.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for one outgoing interface and starts a fresh, empty
		/// helper list. It is called only from an add method, under the lock, when
		/// m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
			// The interface ID is built from a fixed 16-byte array in the Guid byte-array layout.
			// Every helper is later advised on the point returned for this ID.
			System.Guid riid = new System.Guid(new byte[16]
			{
				40, 5, 207, 200, 243, 171, 26, 75, 154, 101,
				165, 93, 172, 226, 216, 109
			});
			// The ComTypes FindConnectionPoint returns void, so a failing HRESULT, such as the
			// container having no point for this ID, surfaces as an exception. In that case the
			// calling add method fails before any helper is created.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			// A new list is made every time Init runs. That matches the state after a last
			// removal, where the list was nulled together with the connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Subscribes handler to UseDictionary by advising a helper of its own. Each call, even
		/// with a handler that is already subscribed, opens one more connection with its own
		/// cookie.
		/// </summary>
		public void add_UseDictionary(DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler handler)
		{
			// Locking the instance serializes this with every other add and remove. Init, Advise
			// and the list append therefore happen as one step as far as they are concerned.
			lock (this)
			{
				// Only the first subscription, or the first after every helper was removed, pays
				// for the connection point lookup.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A helper is created per subscription rather than shared, so each one carries its
				// own cookie to unadvise later.
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				// Advise runs before the helper is stored. If it throws, the list is left
				// unchanged, but a connection point fetched by Init just before stays in place.
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				// The cookie is the only key Unadvise accepts, so the remove method reads it back
				// from this field.
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_UseDictionaryDelegate = handler;
				// Helpers are appended in subscription order, so a remove scan meets the earliest
				// matching subscription first.
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose UseDictionary field equals handler. A handler added
		/// twice needs two calls, and a handler never added leaves everything unchanged.
		/// </summary>
		public void remove_UseDictionary(DSoldevioSvrDirectionsEvents_UseDictionaryEventHandler handler)
		{
			lock (this)
			{
				// Null means nothing has been subscribed yet, or the last subscription was already
				// removed, so there is nothing to unadvise.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// count is read once, before the loop. It never goes stale after RemoveAt, because
				// the loop breaks right after removing.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Helpers added for other events leave this field null and are skipped.
					// Delegate Equals compares target and method, so a separately created but
					// equal delegate also matches, while null never does.
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_UseDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_UseDictionaryDelegate.Equals(handler))
					{
						// The helper leaves the list before Unadvise runs. If Unadvise throws, the
						// helper is already gone from the list.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						// count is the size before removal, so count <= 1 means the list is now
						// empty across all events. Example: helpers for UseDictionary and UseAll
						// give count 2. Removing the UseAll one keeps the point; removing the
						// UseDictionary one afterwards sees count 1 and releases it.
						if (count <= 1)
						{
							// Releases this side's reference on the connection point wrapper. With
							// both fields nulled, the next add of any event calls Init and looks
							// the point up afresh.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Only the first match is removed, so duplicate subscriptions need one
						// call each.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to UnuseDictionary in the same way, filling only m_UnuseDictionaryDelegate.
		/// The helper's fields for the other events stay unset, which is what lets the other remove
		/// methods skip it.
		/// </summary>
		public void add_UnuseDictionary(DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Matches on m_UnuseDictionaryDelegate alone, so a helper added for a different event with
		/// the same delegate instance is never taken here.
		/// </summary>
		public void remove_UnuseDictionary(DSoldevioSvrDirectionsEvents_UnuseDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						// Because the list is shared, this release waits until no helper of any
						// event remains, not just none of UnuseDictionary.
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to AddDictionary. Example: adding handler A twice yields helpers h1 and h2
		/// with two cookies, and both are called for each event the server raises.
		/// </summary>
		public void add_AddDictionary(DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_AddDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Continuing the example, one call removes h1 and unadvises its cookie, but h2 stays
		/// advised. Since count was 2, the connection point is kept.
		/// </summary>
		public void remove_AddDictionary(DSoldevioSvrDirectionsEvents_AddDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_AddDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_AddDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						// Reached with count 1 only when this was the sole helper of all events,
						// whatever event it served.
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to RemoveDictionary. A null handler is stored as is, and the helper is still
		/// advised and kept in the list.
		/// </summary>
		public void add_RemoveDictionary(DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Passing null here, or a handler whose helper stored null, matches nothing, because the
		/// field is tested for null before Equals.
		/// </summary>
		public void remove_RemoveDictionary(DSoldevioSvrDirectionsEvents_RemoveDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					// The null test runs first, so Equals is never called on a missing delegate.
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to ChangeDictionary. The cookie starts at zero and is overwritten by Advise
		/// before it is stored in the helper.
		/// </summary>
		public void add_ChangeDictionary(DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unadvise uses the cookie saved at subscription time, so only the connection of the
		/// matched helper is cut.
		/// </summary>
		public void remove_ChangeDictionary(DSoldevioSvrDirectionsEvents_ChangeDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// The connection point is still held here even when count is 1; it is
						// released just below, after this last Unadvise.
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to UseAll. The helper is appended only after its cookie and delegate are set,
		/// and the lock keeps any remove from seeing it earlier.
		/// </summary>
		public void add_UseAll(DSoldevioSvrDirectionsEvents_UseAllEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_UseAllDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes UseAll. A call made after every helper was removed finds the list null and
		/// returns at once.
		/// </summary>
		public void remove_UseAll(DSoldevioSvrDirectionsEvents_UseAllEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_UseAllDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_UseAllDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to UnuseAll. If the earlier subscriptions were all removed, this call runs
		/// Init again and starts a new list.
		/// </summary>
		public void add_UnuseAll(DSoldevioSvrDirectionsEvents_UnuseAllEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseAllDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes UnuseAll. A handler that matches no helper leaves the list, the cookies and
		/// the connection point as they were.
		/// </summary>
		public void remove_UnuseAll(DSoldevioSvrDirectionsEvents_UnuseAllEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseAllDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_UnuseAllDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to ChangeDictIndex, storing the handler in m_ChangeDictIndexDelegate on a
		/// freshly advised helper.
		/// </summary>
		public void add_ChangeDictIndex(DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictIndexDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Removes the earliest ChangeDictIndex subscription equal to handler, then stops scanning.
		/// </summary>
		public void remove_ChangeDictIndex(DSoldevioSvrDirectionsEvents_ChangeDictIndexEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictIndexDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictIndexDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to ChangeDictInfo. Each subscription costs one Advise call on the shared
		/// connection point.
		/// </summary>
		public void add_ChangeDictInfo(DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictInfoDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes ChangeDictInfo. When this removes the final helper of any event, the
		/// connection point is released here as well.
		/// </summary>
		public void remove_ChangeDictInfo(DSoldevioSvrDirectionsEvents_ChangeDictInfoEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictInfoDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictInfoDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to BeforeRemoveDictionary, storing the handler in
		/// m_BeforeRemoveDictionaryDelegate.
		/// </summary>
		public void add_BeforeRemoveDictionary(DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_BeforeRemoveDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes BeforeRemoveDictionary. The scan covers helpers of every event but matches
		/// only those whose BeforeRemoveDictionary field is set.
		/// </summary>
		public void remove_BeforeRemoveDictionary(DSoldevioSvrDirectionsEvents_BeforeRemoveDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_BeforeRemoveDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_BeforeRemoveDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to OverwriteDictionary with a new helper and cookie.
		/// </summary>
		public void add_OverwriteDictionary(DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_OverwriteDictionaryDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes OverwriteDictionary. Example: with list [h(UseAll), h(Overwrite)], i=0 is
		/// skipped because its Overwrite field is null, and i=1 matches, is removed and unadvised,
		/// while the point stays since count was 2.
		/// </summary>
		public void remove_OverwriteDictionary(DSoldevioSvrDirectionsEvents_OverwriteDictionaryEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_OverwriteDictionaryDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_OverwriteDictionaryDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to ChangeDictsAll, storing the handler in m_ChangeDictsAllDelegate.
		/// </summary>
		public void add_ChangeDictsAll(DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictsAllDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes ChangeDictsAll. It removes at most one helper per call.
		/// </summary>
		public void remove_ChangeDictsAll(DSoldevioSvrDirectionsEvents_ChangeDictsAllEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictsAllDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeDictsAllDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to DeleteDictEntries. The lock is held across the Advise call to the server
		/// as well.
		/// </summary>
		public void add_DeleteDictEntries(DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_DeleteDictEntriesDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes DeleteDictEntries. Unadvise also runs while the lock is held.
		/// </summary>
		public void remove_DeleteDictEntries(DSoldevioSvrDirectionsEvents_DeleteDictEntriesEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_DeleteDictEntriesDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_DeleteDictEntriesDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to AddTemplate, storing the handler in m_AddTemplateDelegate.
		/// </summary>
		public void add_AddTemplate(DSoldevioSvrDirectionsEvents_AddTemplateEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_AddTemplateDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes AddTemplate by the cookie of the first matching helper.
		/// </summary>
		public void remove_AddTemplate(DSoldevioSvrDirectionsEvents_AddTemplateEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_AddTemplateDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_AddTemplateDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to RemoveTemplate, storing the handler in m_RemoveTemplateDelegate.
		/// </summary>
		public void add_RemoveTemplate(DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveTemplateDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes RemoveTemplate. The remaining helpers keep their order and their cookies.
		/// </summary>
		public void remove_RemoveTemplate(DSoldevioSvrDirectionsEvents_RemoveTemplateEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveTemplateDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_RemoveTemplateDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to ChangeTemplateName on a new helper.
		/// </summary>
		public void add_ChangeTemplateName(DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeTemplateNameDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes ChangeTemplateName. The earliest equal handler wins if it was added more
		/// than once.
		/// </summary>
		public void remove_ChangeTemplateName(DSoldevioSvrDirectionsEvents_ChangeTemplateNameEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeTemplateNameDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_ChangeTemplateNameDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeDicts, storing the handler in m_TemplateChangeDictsDelegate.
		/// </summary>
		public void add_TemplateChangeDicts(DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeDictsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeDicts. Helpers of other events do not match even when they
		/// hold the same delegate.
		/// </summary>
		public void remove_TemplateChangeDicts(DSoldevioSvrDirectionsEvents_TemplateChangeDictsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeDictsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeDictsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeWWTs, storing the handler in m_TemplateChangeWWTsDelegate.
		/// </summary>
		public void add_TemplateChangeWWTs(DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeWWTsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeWWTs, and releases the point if this was the last helper of
		/// any event.
		/// </summary>
		public void remove_TemplateChangeWWTs(DSoldevioSvrDirectionsEvents_TemplateChangeWWTsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeWWTsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeWWTsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangePreProcs with its own helper and cookie.
		/// </summary>
		public void add_TemplateChangePreProcs(DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePreProcsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangePreProcs. It returns early when no subscription exists.
		/// </summary>
		public void remove_TemplateChangePreProcs(DSoldevioSvrDirectionsEvents_TemplateChangePreProcsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePreProcsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePreProcsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeProperty, storing the handler in
		/// m_TemplateChangePropertyDelegate.
		/// </summary>
		public void add_TemplateChangeProperty(DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePropertyDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeProperty, removing only the first matching helper.
		/// </summary>
		public void remove_TemplateChangeProperty(DSoldevioSvrDirectionsEvents_TemplateChangePropertyEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePropertyDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangePropertyDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeTMProps, storing the handler in
		/// m_TemplateChangeTMPropsDelegate.
		/// </summary>
		public void add_TemplateChangeTMProps(DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTMPropsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeTMProps by the cookie stored at add time.
		/// </summary>
		public void remove_TemplateChangeTMProps(DSoldevioSvrDirectionsEvents_TemplateChangeTMPropsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTMPropsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTMPropsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeAlgo on a new helper, running Init first if no point is
		/// held.
		/// </summary>
		public void add_TemplateChangeAlgo(DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeAlgoDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeAlgo. Both shared fields become null together when the list
		/// empties.
		/// </summary>
		public void remove_TemplateChangeAlgo(DSoldevioSvrDirectionsEvents_TemplateChangeAlgoEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeAlgoDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeAlgoDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeSegRules, storing the handler in
		/// m_TemplateChangeSegRulesDelegate.
		/// </summary>
		public void add_TemplateChangeSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeSegRulesDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeSegRules. A handler that is not found leaves the state
		/// unchanged.
		/// </summary>
		public void remove_TemplateChangeSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeSegRulesEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeSegRulesDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeSegRulesDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeMems with its own cookie.
		/// </summary>
		public void add_TemplateChangeMems(DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMemsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeMems. It stops after the first match.
		/// </summary>
		public void remove_TemplateChangeMems(DSoldevioSvrDirectionsEvents_TemplateChangeMemsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMemsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMemsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeMTProps, storing the handler in
		/// m_TemplateChangeMTPropsDelegate.
		/// </summary>
		public void add_TemplateChangeMTProps(DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMTPropsDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeMTProps, releasing the point when no helper of any event
		/// remains.
		/// </summary>
		public void remove_TemplateChangeMTProps(DSoldevioSvrDirectionsEvents_TemplateChangeMTPropsEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMTPropsDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeMTPropsDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribes to TemplateChangeTgtLangSegRules, storing the handler in
		/// m_TemplateChangeTgtLangSegRulesDelegate.
		/// </summary>
		public void add_TemplateChangeTgtLangSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = new DSoldevioSvrDirectionsEvents_SinkHelper();
				int ppdwCookie = 0;
				m_ConnectionPoint.Advise(dSoldevioSvrDirectionsEvents_SinkHelper, out ppdwCookie);
				dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie = ppdwCookie;
				dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate = handler;
				m_aEventSinkHelpers.Add(dSoldevioSvrDirectionsEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Unsubscribes TemplateChangeTgtLangSegRules, matching only that field of each helper.
		/// </summary>
		public void remove_TemplateChangeTgtLangSegRules(DSoldevioSvrDirectionsEvents_TemplateChangeTgtLangSegRulesEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					DSoldevioSvrDirectionsEvents_SinkHelper dSoldevioSvrDirectionsEvents_SinkHelper = (DSoldevioSvrDirectionsEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate != null && dSoldevioSvrDirectionsEvents_SinkHelper.m_TemplateChangeTgtLangSegRulesDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(dSoldevioSvrDirectionsEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the object to subscribe to and looks nothing up yet. A provider that never
		/// receives a handler never touches a connection point.
		/// </summary>
		public DSoldevioSvrDirectionsEvents_EventProvider(object RCWofConnectionPointContainer)
		{
			// For a COM wrapper the cast queries for the interface, so an object without it makes
			// construction throw InvalidCastException.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWofConnectionPointContainer;
		}

		/// <summary>
		/// Runs finalization now instead of leaving it to the garbage collector.
		/// </summary>
		public void Dispose()
		{
			// MethodInfo.Invoke dispatches the virtual Finalize to the runtime type's override.
			// This therefore runs whatever finalizer the instance has, not only the one on Object.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Stops the collector from finalizing the instance a second time after Dispose has
			// already done so.
			System.GC.SuppressFinalize(this);
		}
	}
}
