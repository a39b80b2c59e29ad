/*
 * Connects .NET event subscriptions to a COM object's connection point, so that handlers added to
 * the events declared here are hooked up through IConnectionPoint. The constructor keeps the
 * object as an IConnectionPointContainer. The first add on any event calls Init, which looks up
 * one connection point by a fixed interface GUID and creates the list of sink helpers. Every add
 * creates a new sink helper, advises it on that connection point, and records the cookie and the
 * handler on it. Every remove finds the first helper holding an equal handler for that same event,
 * unadvises it by its cookie and drops it. All events share the one connection point and helper
 * list under lock(this); when the last helper goes, the connection point is released and both
 * fields return to null, so a later add starts over with Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace FenteTia
{
    internal sealed partial class DSoldevioCtlEvents2_EventProvider : DSoldevioCtlEvents2_Event, IDisposable
    {
        /// <summary>
        /// Set by the constructor and read by Init, which asks it for the connection point each
        /// time one is needed, including after a full removal.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per successful add, across every event kind, in the order of
        /// subscription. It is null before the first add and again after the last helper is
        /// removed, and each remove accessor checks for null before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The single connection point on which helpers for every event are advised. It is null
        /// until the first add runs Init, and it is set back to null, after ReleaseComObject, once
        /// the helper list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from an add accessor while lock(this) is held and m_ConnectionPoint is null.
        /// It therefore runs on the first subscription and again after the last one has been
        /// removed. It asks the container for the connection point of one events interface, then
        /// starts a fresh, empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            System.Guid eventsGuid = default;
            {
                // The events interface GUID is built from a fixed 16-byte array through the
                // Guid(byte[]) constructor. The bytes are used exactly as given and are the only
                // identity the container is asked about.
                var arr = new byte[16];
                arr[0] = 136;
                arr[1] = 59;
                arr[2] = 30;
                arr[3] = 203;
                arr[4] = 134;
                arr[5] = 206;
                arr[6] = 25;
                arr[7] = 68;
                arr[8] = 173;
                arr[9] = 203;
                arr[10] = 251;
                arr[11] = 70;
                arr[12] = 239;
                arr[13] = 167;
                arr[14] = 248;
                arr[15] = 157;
                eventsGuid = new System.Guid(arr);
            }
            // FindConnectionPoint takes the GUID by ref, as the interop signature requires. A
            // failing HRESULT surfaces as an exception, which leaves m_ConnectionPoint null and
            // the list untouched. The failing add then stores nothing, and the next add tries Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // Assigned only after the lookup returns. The null test in every add accessor reads
            // this field to decide whether Init is needed.
            m_ConnectionPoint = connectionPoint;
            // Created here, so an add that follows a full removal starts with an empty list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adding a handler makes a separate COM subscription for it. Removing one ends that
        /// subscription, and the last removal across all events releases the connection point.
        /// </summary>
        public event DSoldevioCtlEvents2_UseDictionaryEventHandler UseDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                // Every accessor in this class takes this same lock. The null check, Init, Advise
                // and list update therefore happen as one step with respect to other adds and
                // removes.
                lock (this)
                {
                    // The field is null both before any subscription and after the list has
                    // emptied. This test therefore starts the first connection and also reconnects
                    // after a full removal.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // A new helper is made on each add, even for a handler already subscribed.
                    // Adding the same delegate twice gives two helpers, two cookies and two
                    // advises.
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // Advise hands the helper to the COM source as the sink and returns a cookie
                    // for this connection. If it throws, the exception leaves the lock before the
                    // helper is stored, so the list is unchanged.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is kept on the helper because Unadvise in the remove accessor
                    // needs exactly this value to end this connection.
                    sinkHelper.m_dwCookie = cookie;
                    // Only the UseDictionary field of this helper is set. Its other delegate
                    // fields stay null, which is what lets the remove accessors of other events
                    // pass it by.
                    sinkHelper.m_UseDictionaryDelegate = value;
                    // The helper is stored only after Advise succeeded, so every list entry
                    // carries a cookie returned by Advise.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            // Searches the shared helper list for the first helper whose UseDictionary delegate
            // equals the given one, and unsubscribes only that one. Nothing happens if no handler
            // was ever added, if the list has already been emptied, or if no helper matches.
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // count is read once, before any removal. It serves as the loop bound and
                        // later tells whether the removed helper was the last one.
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                // The cast relies on the list holding only sink helpers, which is
                                // the case because only the add accessors put items into it.
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // The null check passes over helpers created for other events.
                                // Delegate Equals compares target and method, so a handler built
                                // again from the same method on the same object still matches.
                                if (sinkHelper.m_UseDictionaryDelegate != null && sinkHelper.m_UseDictionaryDelegate.Equals(value))
                                {
                                    // index is the position just tested, so RemoveAt drops exactly
                                    // the matching helper.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise ends the COM connection identified by the cookie
                                    // saved at add time.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count is the size before RemoveAt, so count > 1 means at
                                    // least one helper, possibly for another event, remains. For
                                    // example, with two helpers count is 2, and the loop stops
                                    // here with the connection point kept.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // This is reached only when count was 1, so the list is now
                                    // empty. ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point before the field is
                                    // cleared.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // Both fields return to null together, which is the starting
                                    // state. The next add on any event sees the null connection
                                    // point and calls Init, which creates a new list.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // checked makes an overflow throw instead of wrapping. Since index
                                // is below count when incremented, and count is at most
                                // int.MaxValue, the while test always ends the loop first.
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove scheme as UseDictionary, with the handler kept in the
        /// helper's UnuseDictionary field. Both events share one connection point, so any handler
        /// added here also keeps that connection point open.
        /// </summary>
        public event DSoldevioCtlEvents2_UnuseDictionaryEventHandler UnuseDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // Each helper is advised on the one connection point whatever its event kind.
                    // The COM source therefore sees one sink per handler, not one per event.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_UnuseDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // Example: the list holds a UseDictionary helper at index 0 and an
                                // UnuseDictionary helper at index 1. Index 0 fails the null check
                                // on its UnuseDictionary field and index 1 matches. It is removed
                                // with count 2, so the connection point stays.
                                if (sinkHelper.m_UnuseDictionaryDelegate != null && sinkHelper.m_UnuseDictionaryDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's AddDictionary field. Adds and removes here follow
        /// the shared lock and list rules.
        /// </summary>
        public event DSoldevioCtlEvents2_AddDictionaryEventHandler AddDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    // Init runs here if this is the first handler of any kind, or the first since
                    // the list last emptied.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_AddDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_AddDictionaryDelegate != null && sinkHelper.m_AddDictionaryDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: a single AddDictionary handler gives count 1. After
                                    // its removal this test fails, so the connection point is
                                    // released and both fields are set to null.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the RemoveDictionary field of a fresh helper, and removal
        /// matches on that field alone.
        /// </summary>
        public event DSoldevioCtlEvents2_RemoveDictionaryEventHandler RemoveDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The cookie and the delegate are both set after Advise returns, so a helper
                    // in the list has both values recorded.
                    sinkHelper.m_RemoveDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_RemoveDictionaryDelegate != null && sinkHelper.m_RemoveDictionaryDelegate.Equals(value))
                                {
                                    // Only the first equal handler is removed per call. If the
                                    // same delegate was added twice, a second remove is needed for
                                    // the second helper.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler lives in the helper's ChangeDictionary field. This event shares the one
        /// connection point and list with every other event here.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeDictionaryEventHandler ChangeDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // The out cookie goes into a local first and is copied to the helper
                    // afterwards. A failed Advise therefore adds no partly filled helper to the
                    // list.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // The match uses delegate Equals rather than reference identity,
                                // so a handler recreated from the same method and target removes
                                // the stored one.
                                if (sinkHelper.m_ChangeDictionaryDelegate != null && sinkHelper.m_ChangeDictionaryDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The subscription path is the same as for the dictionary events; only the helper's UseAll
        /// field holds the handler.
        /// </summary>
        public event DSoldevioCtlEvents2_UseAllEventHandler UseAll
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                // Advise is called while lock(this) is held, so adds and removes on any other
                // event wait until this COM call returns.
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_UseAllDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_UseAllDelegate != null && sinkHelper.m_UseAllDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // If removing this handler leaves handlers for other events,
                                    // count > 1 and the connection point stays open for them.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UnuseAll handlers go in the helper's UnuseAll field and are removed by matching that
        /// field.
        /// </summary>
        public event DSoldevioCtlEvents2_UnuseAllEventHandler UnuseAll
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_UnuseAllDelegate = value;
                    // List order follows add order across all events, and that is the order the
                    // remove loop scans.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        // An empty but non-null list can exist, for example when Init succeeded
                        // and Advise then threw. This guard keeps the do-while from reading index
                        // 0 of such a list.
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_UnuseAllDelegate != null && sinkHelper.m_UnuseAllDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's ChangeDictIndex field; only that field is compared
        /// on removal.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeDictIndexEventHandler ChangeDictIndex
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // The COM source receives the helper itself, not the delegate. The cookie is
                    // what links this helper to its connection for Unadvise.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeDictIndexDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeDictIndexDelegate != null && sinkHelper.m_ChangeDictIndexDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // The loop moves past helpers of other events and helpers with
                                // unequal handlers. It runs at most count times and ends with no
                                // change if nothing matches.
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's ChangeDictInfo field, with the same lifetime rules
        /// as every other event here.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeDictInfoEventHandler ChangeDictInfo
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // Advise may return a different cookie for each helper. Each helper keeps its
                    // own, so removing one handler never ends another's connection.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeDictInfoDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeDictInfoDelegate != null && sinkHelper.m_ChangeDictInfoDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Setting the list to null, rather than leaving it empty, is
                                    // what makes later remove calls return early at the null
                                    // check.
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's BeforeRemoveDictionary field and matched on that
        /// field when removed.
        /// </summary>
        public event DSoldevioCtlEvents2_BeforeRemoveDictionaryEventHandler BeforeRemoveDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        // After the last handler of any event has been removed, the connection
                        // point is null again. This call then looks it up anew from the container
                        // kept since construction.
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_BeforeRemoveDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_BeforeRemoveDictionaryDelegate != null && sinkHelper.m_BeforeRemoveDictionaryDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // ReleaseComObject runs after Unadvise, so the last connection
                                    // is ended while the wrapper is still usable. A call through a
                                    // wrapper whose reference count has reached zero throws.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler lives in the helper's OverwriteDictionary field, and removal matches on that
        /// field alone.
        /// </summary>
        public event DSoldevioCtlEvents2_OverwriteDictionaryEventHandler OverwriteDictionary
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The helper records only this event's delegate; each handler on any event
                    // gets a helper of its own.
                    sinkHelper.m_OverwriteDictionaryDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OverwriteDictionaryDelegate != null && sinkHelper.m_OverwriteDictionaryDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: helpers for OverwriteDictionary, UseAll and
                                    // AddTemplate give count 3. Removing the OverwriteDictionary
                                    // one leaves two, and this test exits the loop.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's ChangeAllDicts field, under the same shared lock
        /// as every other accessor.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeAllDictsEventHandler ChangeAllDicts
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // A new helper is created even when an equal handler is already in the list,
                    // so subscriptions are counted per add, not per distinct handler.
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeAllDictsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeAllDictsDelegate != null && sinkHelper.m_ChangeAllDictsDelegate.Equals(value))
                                {
                                    // The loop always breaks right after RemoveAt, so this scan
                                    // never reads the shifted positions of later helpers.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's DeleteDictEntries field and matched on that field
        /// when removed.
        /// </summary>
        public event DSoldevioCtlEvents2_DeleteDictEntriesEventHandler DeleteDictEntries
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The delegate is placed on the helper after the cookie, and before the helper
                    // joins the list.
                    sinkHelper.m_DeleteDictEntriesDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_DeleteDictEntriesDelegate != null && sinkHelper.m_DeleteDictEntriesDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // With count 1 the removed helper was the only one of any
                                    // kind. Releasing here frees the connection point, and the
                                    // container stays held for a later Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's AddTemplate field; the template events share the
        /// connection point with the dictionary events.
        /// </summary>
        public event DSoldevioCtlEvents2_AddTemplateEventHandler AddTemplate
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // If this is the first add, Advise runs on the connection point that Init
                    // found moments earlier under the same lock.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_AddTemplateDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // A helper whose AddTemplate field is null belongs to some other
                                // event and is passed over.
                                if (sinkHelper.m_AddTemplateDelegate != null && sinkHelper.m_AddTemplateDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's RemoveTemplate field, and removal compares only that
        /// field.
        /// </summary>
        public event DSoldevioCtlEvents2_RemoveTemplateEventHandler RemoveTemplate
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RemoveTemplateDelegate = value;
                    // Appending keeps earlier helpers at their positions; only removal shifts
                    // entries.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_RemoveTemplateDelegate != null && sinkHelper.m_RemoveTemplateDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: one RemoveTemplate helper and one SetActiveTemplate
                                    // helper give count 2. Removing the first leaves one, so the
                                    // loop breaks and both fields stay set.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's ChangeTemplateName field, under the shared lock
        /// and list.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeTemplateNameEventHandler ChangeTemplateName
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // This cookie is the only handle later used to end this connection; the helper
                    // carries it until removal.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeTemplateNameDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeTemplateNameDelegate != null && sinkHelper.m_ChangeTemplateNameDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // When no helper matches, index reaches count and the loop ends
                                // with the list, the connection point and the COM connections
                                // unchanged.
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler lives in the helper's TemplateChangeDicts field and follows the common
        /// subscribe and unsubscribe path.
        /// </summary>
        public event DSoldevioCtlEvents2_TemplateChangeDictsEventHandler TemplateChangeDicts
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        // Runs only when no connection point is held, which is before any add and
                        // after the list has emptied.
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_TemplateChangeDictsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_TemplateChangeDictsDelegate != null && sinkHelper.m_TemplateChangeDictsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // The connection point is released only when the last helper
                                    // of any event goes, not when the last TemplateChangeDicts
                                    // helper goes.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's TemplateChangeWWTs field, and removal matches that
        /// field alone.
        /// </summary>
        public event DSoldevioCtlEvents2_TemplateChangeWWTsEventHandler TemplateChangeWWTs
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // Advise on the shared connection point, giving this handler a COM connection
                    // separate from every other handler.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_TemplateChangeWWTsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // Matching stops at the first equal handler. Later helpers holding
                                // the same delegate keep their connections until removed one by
                                // one.
                                if (sinkHelper.m_TemplateChangeWWTsDelegate != null && sinkHelper.m_TemplateChangeWWTsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's TemplateChangePreProcs field, with the same lock and
        /// lifetime as the other events.
        /// </summary>
        public event DSoldevioCtlEvents2_TemplateChangePreProcsEventHandler TemplateChangePreProcs
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_TemplateChangePreProcsDelegate = value;
                    // The helper joins the shared list whose size, read by each remove, decides
                    // when the connection point is released.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_TemplateChangePreProcsDelegate != null && sinkHelper.m_TemplateChangePreProcsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Any other helper left, whatever its event, keeps the
                                    // connection point alive; only a count of 1 leads to the
                                    // release below.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's TemplateChangeProperty field and matched on that
        /// field when removed.
        /// </summary>
        public event DSoldevioCtlEvents2_TemplateChangePropertyEventHandler TemplateChangeProperty
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // If Advise throws, the lock is released as the exception leaves this block,
                    // and the list holds no entry for this handler.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_TemplateChangePropertyDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_TemplateChangePropertyDelegate != null && sinkHelper.m_TemplateChangePropertyDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // After this, an add on any event sees the null connection
                                    // point and calls Init again.
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler lives in the helper's SetActiveDirection field; add and remove use the
        /// shared connection point and list.
        /// </summary>
        public event DSoldevioCtlEvents2_SetActiveDirectionEventHandler SetActiveDirection
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // Each add costs one Advise call on the connection point, so N handlers across
                    // all events mean N open connections.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SetActiveDirectionDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                // The null test comes first, so Equals is never called on a helper
                                // made for another event.
                                if (sinkHelper.m_SetActiveDirectionDelegate != null && sinkHelper.m_SetActiveDirectionDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's SetActiveTemplate field and removed by matching that
        /// field.
        /// </summary>
        public event DSoldevioCtlEvents2_SetActiveTemplateEventHandler SetActiveTemplate
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        // Lazy set-up means the container is not queried until a handler is first
                        // added to some event.
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SetActiveTemplateDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_SetActiveTemplateDelegate != null && sinkHelper.m_SetActiveTemplateDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's ChangeWWTs field, under the same rules as every
        /// other event here.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeWWTsEventHandler ChangeWWTs
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the ChangeWWTs field is set, so no other event's remove accessor can
                    // match this helper.
                    sinkHelper.m_ChangeWWTsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeWWTsDelegate != null && sinkHelper.m_ChangeWWTsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: a ChangeWWTs helper is the only entry, so count is
                                    // 1. Its removal skips this break and reaches the release and
                                    // reset below.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler lives in the helper's ChangeUWs field and is matched on that field when
        /// removed.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangeUWsEventHandler ChangeUWs
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    // The helper passed here is the same object later found in the list and
                    // unadvised by its cookie.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangeUWsDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangeUWsDelegate != null && sinkHelper.m_ChangeUWsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // Once the field is null, removes on every event skip their
                                    // scans at the list null check until a new add runs Init.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is kept in the helper's ChangePreprocessors field and follows the shared add
        /// and remove path.
        /// </summary>
        public event DSoldevioCtlEvents2_ChangePreprocessorsEventHandler ChangePreprocessors
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ChangePreprocessorsDelegate = value;
                    // Each entry added here counts toward the size that decides when the
                    // connection point is released.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_ChangePreprocessorsDelegate != null && sinkHelper.m_ChangePreprocessorsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // The index advances one helper at a time through all kinds of
                                // helpers, in add order, until a match or the end.
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handler is stored in the helper's SetActiveDialects field, under the same lock,
        /// connection point and list as all other events.
        /// </summary>
        public event DSoldevioCtlEvents2_SetActiveDialectsEventHandler SetActiveDialects
        {
            add
            {
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                int cookie = default;
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    sinkHelper = new DSoldevioCtlEvents2_SinkHelper();
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SetActiveDialectsDelegate = value;
                    // The list grows by one entry per add, whatever the event, and shrinks by one
                    // per matching remove.
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                int count = default;
                DSoldevioCtlEvents2_SinkHelper sinkHelper = default;
                lock (this)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        var index = default(int);
                        if (0 < count)
                        {
                            do
                            {
                                sinkHelper = (DSoldevioCtlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_SetActiveDialectsDelegate != null && sinkHelper.m_SetActiveDialectsDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    // This is the same final-release step as in every other event.
                                    // It runs only when this remove took the list from one helper
                                    // to none.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index < count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container; no COM call is made until a handler is added. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer. A null
        /// argument passes the cast and is only noticed when Init calls FindConnectionPoint on it.
        /// </summary>
        public DSoldevioCtlEvents2_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// All cleanup goes through Finalize, and the fields are not touched here. Invoking the
        /// Object.Finalize MethodInfo on this instance dispatches virtually, so an override on this
        /// type is what runs; without one, Object.Finalize does nothing.
        /// </summary>
        public void Dispose()
        {
            // Runs the finalizer through reflection, then tells the runtime not to call the finalizer again for
            // this object.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
