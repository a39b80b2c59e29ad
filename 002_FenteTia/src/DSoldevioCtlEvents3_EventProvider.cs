/*
 * Connects .NET delegates to the outgoing events of a COM object through the standard
 * connection-point protocol. The constructor keeps the object as an IConnectionPointContainer. The
 * first add_ call runs Init, which looks up one connection point and creates the list of sink
 * helpers. Every add_ method then advises a new DSoldevioCtlEvents3_SinkHelper carrying the
 * handler and its cookie, and appends it to that list. Every remove_ method searches the list for
 * the helper whose delegate for its own event equals the given handler, unadvises it, and, when
 * that was the last helper, releases the connection point and clears both fields so a later add_
 * starts from Init again. Both add_ and remove_ methods run under Monitor on this instance.
 */
namespace FenteTia
{
    using System;
    using System.Collections;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class DSoldevioCtlEvents3_EventProvider : DSoldevioCtlEvents3_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and read only by Init, which asks it for the connection
        /// point. It is kept for the provider's whole life, so subscribing again after every
        /// handler has been removed can look the point up anew.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The DSoldevioCtlEvents3_SinkHelper objects that are currently advised, one per add_ call
        /// that succeeded, in the order they were added. It is null before the first add_ and again
        /// after the last remove_; all remove_ methods treat null as "nothing subscribed".
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The single connection point shared by every event kind. Null means not connected: add_
        /// methods test it to decide whether to run Init, and remove_ methods set it back to null
        /// after releasing it once the list has emptied.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Casts the argument to IConnectionPointContainer and does no other work; no connection
        /// point is looked up until an add_ method runs. For a COM object the cast queries the
        /// interface and throws InvalidCastException if it is not supported. A null argument is
        /// stored as null, and the failure then shows up later when Init calls FindConnectionPoint.
        /// </summary>
        public DSoldevioCtlEvents3_EventProvider(object RCW)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCW;
        }

        /// <summary>
        /// Subscribes one AddDictionary handler by giving it a sink helper of its own with its own
        /// connection. Flow: take the lock, connect lazily, create a helper, Advise it to get a
        /// cookie, store the cookie and the handler on the helper, then list the helper so
        /// remove_AddDictionary can find it again. If any step throws, the finally block still
        /// releases the lock.
        /// </summary>
        public void add_AddDictionary(DSoldevioCtlEvents3_AddDictionaryEventHandler handler)
        {
            // Enter is called before the try, so the finally block only calls Exit when the lock
            // is really held. The lock serialises this method with every other add_ and remove_
            // call on the same instance, which share the list and the connection point.
            Monitor.Enter(this);
            try
            {
                // The connection point is null on first use and after the last handler has been
                // removed; in both cases Init finds it again and starts a fresh, empty list.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A fresh helper per subscription: one helper holds one cookie, so every handler
                // gets its own advise connection and can be unadvised on its own.
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                // Advise returns the cookie through an out parameter, so this zero only satisfies
                // definite assignment and is overwritten when Advise returns.
                int pdwCookie = 0;
                // Hands the helper to the COM object as an event sink. The handler is attached
                // only after this returns, so for a short time the helper is connected while its
                // AddDictionary delegate is still unset.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // The cookie is the only key Unadvise accepts, so it is stored on the helper;
                // remove_AddDictionary reads it back from here.
                helper.m_dwCookie = pdwCookie;
                helper.m_AddDictionaryDelegate = handler;
                // The helper is listed only after Advise and both assignments have succeeded. If
                // Advise throws, nothing is added and the list keeps its previous length.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_AddDictionary, storing the handler in m_AddTemplateDelegate. Adding
        /// one handler twice creates two helpers with two cookies, so the COM object reaches it
        /// twice per event, and remove_AddTemplate must then be called twice, since each call takes
        /// out only the first matching helper.
        /// </summary>
        public void add_AddTemplate(DSoldevioCtlEvents3_AddTemplateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_AddTemplateDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a BeforeRemoveDictionary handler through its own helper. No null check is
        /// made: a null handler still leads to Advise and a listed helper whose
        /// m_BeforeRemoveDictionaryDelegate is null, and the null test in
        /// remove_BeforeRemoveDictionary skips such a helper.
        /// </summary>
        public void add_BeforeRemoveDictionary(DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_BeforeRemoveDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeAlgo handler. If Advise throws, the exception leaves this method
        /// after the finally block has released the lock; the new helper is dropped unlisted and
        /// m_ConnectionPoint stays as it was, so a later call can try again.
        /// </summary>
        public void add_ChangeAlgo(DSoldevioCtlEvents3_ChangeAlgoEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeAlgoDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeAllDicts handler. No helper is shared between handlers: with three
        /// handlers across any events there are three helpers, three Advise calls and three cookies
        /// on the one connection point.
        /// </summary>
        public void add_ChangeAllDicts(DSoldevioCtlEvents3_ChangeAllDictsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeAllDictsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeDictIndex handler. All event kinds go through the same
        /// m_ConnectionPoint, so whichever add_ method runs first triggers Init, and this one then
        /// only adds a helper to the existing list.
        /// </summary>
        public void add_ChangeDictIndex(DSoldevioCtlEvents3_ChangeDictIndexEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeDictIndexDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeDictInfo handler. If FindConnectionPoint throws inside Init,
        /// m_ConnectionPoint is still null and the list is not created, so the next add_ call on
        /// any event runs Init again.
        /// </summary>
        public void add_ChangeDictInfo(DSoldevioCtlEvents3_ChangeDictInfoEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeDictInfoDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeDictionary handler. Helpers are appended, so when one handler was
        /// added several times, remove_ChangeDictionary, which scans from index zero, takes out the
        /// earliest of them first.
        /// </summary>
        public void add_ChangeDictionary(DSoldevioCtlEvents3_ChangeDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeMems handler; only m_ChangeMemsDelegate is set on the new helper, so
        /// no other remove_ method can match it, because they each test a different field.
        /// </summary>
        public void add_ChangeMems(DSoldevioCtlEvents3_ChangeMemsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeMemsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeMemsUsage handler. After every handler has been removed both shared
        /// fields are null, so this call then runs Init again, obtains the connection point anew
        /// from the container and starts with an empty list.
        /// </summary>
        public void add_ChangeMemsUsage(DSoldevioCtlEvents3_ChangeMemsUsageEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeMemsUsageDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeMTProps handler. Monitor locks can be re-entered by the thread that
        /// holds them, so a call on this instance from that thread does not deadlock; other threads
        /// wait until Exit.
        /// </summary>
        public void add_ChangeMTProps(DSoldevioCtlEvents3_ChangeMTPropsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeMTPropsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangePreprocessors handler. Which event a helper serves is fixed only by
        /// which delegate field is filled in, here m_ChangePreprocessorsDelegate; the cookie itself
        /// does not tell event kinds apart.
        /// </summary>
        public void add_ChangePreprocessors(DSoldevioCtlEvents3_ChangePreprocessorsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangePreprocessorsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeSegRules handler. To undo this, pass remove_ChangeSegRules a delegate
        /// equal to this one, meaning the same method on the same target; a delegate for another
        /// method leaves this subscription in place.
        /// </summary>
        public void add_ChangeSegRules(DSoldevioCtlEvents3_ChangeSegRulesEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeSegRulesDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeTgtLangSegRules handler. Advise runs while the lock is held, so a
        /// concurrent remove_ call on another thread cannot see the list between the connection and
        /// the Add.
        /// </summary>
        public void add_ChangeTgtLangSegRules(DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeTgtLangSegRulesDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeTMProps handler. Example of a first call: m_ConnectionPoint is null,
        /// so Init runs and the list is empty; Advise returns a cookie; the helper gets the cookie
        /// and the handler, and the list holds one entry.
        /// </summary>
        public void add_ChangeTMProps(DSoldevioCtlEvents3_ChangeTMPropsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeTMPropsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeUWs handler. Example of a later call: with two helpers already
        /// listed, Init is skipped, Advise returns a new cookie, and the list grows to three
        /// entries, all on the same connection point.
        /// </summary>
        public void add_ChangeUWs(DSoldevioCtlEvents3_ChangeUWsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeUWsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeWWTs handler. The cookie and m_ChangeWWTsDelegate are both set before
        /// the helper enters the list, so a remove_ call, which waits for the lock, never sees a
        /// listed helper that lacks its cookie.
        /// </summary>
        public void add_ChangeWWTs(DSoldevioCtlEvents3_ChangeWWTsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeWWTsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DeleteDictEntries handler. Until some add_ call has run Init, the list is
        /// null, and remove_DeleteDictEntries returns without doing anything.
        /// </summary>
        public void add_DeleteDictEntries(DSoldevioCtlEvents3_DeleteDictEntriesEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DeleteDictEntriesDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OverwriteDictionary handler through a new helper whose
        /// m_OverwriteDictionaryDelegate holds it; the lock, lazy Init, Advise and list steps are
        /// those of add_AddDictionary.
        /// </summary>
        public void add_OverwriteDictionary(DSoldevioCtlEvents3_OverwriteDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OverwriteDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handlers of the RemoveDictionary event; this is unrelated to removing
        /// handlers, which remove_RemoveDictionary does by matching m_RemoveDictionaryDelegate.
        /// </summary>
        public void add_RemoveDictionary(DSoldevioCtlEvents3_RemoveDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_RemoveDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a RemoveTemplate handler, storing it in m_RemoveTemplateDelegate, and like
        /// every add_ method adds one advise connection that lasts until the matching remove_ call.
        /// </summary>
        public void add_RemoveTemplate(DSoldevioCtlEvents3_RemoveTemplateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_RemoveTemplateDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SetActiveDialects handler. The cookie is kept only on the helper, and the
        /// helper only in the list, so the list is the sole record needed to unadvise this
        /// connection later.
        /// </summary>
        public void add_SetActiveDialects(DSoldevioCtlEvents3_SetActiveDialectsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SetActiveDialectsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SetActiveDirection handler. The method returns nothing and does not report
        /// the cookie; callers undo the subscription only through remove_SetActiveDirection with an
        /// equal delegate.
        /// </summary>
        public void add_SetActiveDirection(DSoldevioCtlEvents3_SetActiveDirectionEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SetActiveDirectionDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SetActiveTemplate handler by storing it in m_SetActiveTemplateDelegate of a
        /// freshly advised helper, then appending that helper to the shared list.
        /// </summary>
        public void add_SetActiveTemplate(DSoldevioCtlEvents3_SetActiveTemplateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SetActiveTemplateDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeAlgo handler. This event has its own field,
        /// m_TemplateChangeAlgoDelegate, separate from m_ChangeAlgoDelegate, so a handler added
        /// here is not removed by remove_ChangeAlgo.
        /// </summary>
        public void add_TemplateChangeAlgo(DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeAlgoDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeDicts handler; Init runs only if no connection point is held,
        /// otherwise the existing one receives one more Advise.
        /// </summary>
        public void add_TemplateChangeDicts(DSoldevioCtlEvents3_TemplateChangeDictsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeDictsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeMems handler. It is kept apart from ChangeMems subscriptions
        /// by its field, m_TemplateChangeMemsDelegate, which only remove_TemplateChangeMems tests.
        /// </summary>
        public void add_TemplateChangeMems(DSoldevioCtlEvents3_TemplateChangeMemsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeMemsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeMTProps handler. If the lock is held by another thread the
        /// call blocks in Monitor.Enter until that add_ or remove_ call finishes.
        /// </summary>
        public void add_TemplateChangeMTProps(DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeMTPropsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ChangeTemplateName handler, using m_ChangeTemplateNameDelegate; apart from
        /// that field the steps match every other add_ method.
        /// </summary>
        public void add_ChangeTemplateName(DSoldevioCtlEvents3_ChangeTemplateNameEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ChangeTemplateNameDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangePreProcs handler. A failure in Init or Advise propagates to
        /// the caller with the lock released and no helper listed.
        /// </summary>
        public void add_TemplateChangePreProcs(DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangePreProcsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeProperty handler, stored in m_TemplateChangePropertyDelegate,
        /// with its own cookie for a later Unadvise.
        /// </summary>
        public void add_TemplateChangeProperty(DSoldevioCtlEvents3_TemplateChangePropertyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangePropertyDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeSegRules handler. The list grows by exactly one on success,
        /// so the number of listed helpers equals the number of live advise connections made here.
        /// </summary>
        public void add_TemplateChangeSegRules(DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeSegRulesDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeTgtLangSegRules handler through its own helper and cookie;
        /// only remove_TemplateChangeTgtLangSegRules tests the field filled in here.
        /// </summary>
        public void add_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeTgtLangSegRulesDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeTMProps handler. Example: with one ChangeTMProps helper
        /// listed, this call adds a second helper, and the connection point is released only after
        /// both have been removed.
        /// </summary>
        public void add_TemplateChangeTMProps(DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeTMPropsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TemplateChangeWWTs handler, kept separate from ChangeWWTs subscriptions by
        /// m_TemplateChangeWWTsDelegate.
        /// </summary>
        public void add_TemplateChangeWWTs(DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_TemplateChangeWWTsDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an UnuseAll handler. As with every add_ method, the connection point it
        /// advises on is the one Init found, not one chosen per event.
        /// </summary>
        public void add_UnuseAll(DSoldevioCtlEvents3_UnuseAllEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_UnuseAllDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an UnuseDictionary handler by storing it in m_UnuseDictionaryDelegate on a
        /// new, advised helper and listing that helper.
        /// </summary>
        public void add_UnuseDictionary(DSoldevioCtlEvents3_UnuseDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_UnuseDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a UseAll handler. The helper holds a reference to the handler, and the list
        /// holds the helper, so the handler stays reachable from this provider until remove_UseAll
        /// takes it out.
        /// </summary>
        public void add_UseAll(DSoldevioCtlEvents3_UseAllEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_UseAllDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a UseDictionary handler; like the other add_ methods it connects lazily,
        /// advises a new helper, records its cookie and handler, and lists it under the lock.
        /// </summary>
        public void add_UseDictionary(DSoldevioCtlEvents3_UseDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DSoldevioCtlEvents3_SinkHelper helper = new DSoldevioCtlEvents3_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_UseDictionaryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs finalization at once instead of waiting for the garbage collector. It looks up
        /// Finalize on object by reflection and invokes it on this instance; MethodInfo.Invoke
        /// dispatches virtually, so the most derived Finalize of this object's type is the one that
        /// runs.
        /// </summary>
        public void Dispose()
        {
            // Finalize is protected, hence the NonPublic binding flag, and takes no arguments,
            // hence the null argument array.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Finalization has just been done by hand, so the garbage collector is told not to
            // queue this object's finalizer a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Connects to the COM object: it asks the container for the connection point of one
        /// outgoing interface and starts an empty helper list. Only add_ methods call it, and only
        /// while m_ConnectionPoint is null, so it replaces the list only when no connection is
        /// held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // The interface identifier of the outgoing event interface, built from its 16 raw
            // bytes in the byte order the Guid(byte[]) constructor expects.
            Guid guid = new Guid(new byte[] { 0xe8, 0x9e, 0xd7, 0xb7, 0x27, 0xac, 0x3d, 0x44, 0xab, 140, 0x58, 0x3d, 0xcf, 0x42, 0x56, 0x3d });
            // The Guid is passed by reference because the interop signature declares it so. If the
            // container does not offer this interface the call fails and the exception leaves Init
            // before either field is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            // The list is created here, after the connection point is stored, so the add_ caller
            // can append its helper straight after Init returns.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unsubscribes one AddDictionary handler. Under the lock it scans the helper list from the
        /// front, removes the first helper whose AddDictionary delegate equals the handler,
        /// unadvises its cookie, and if that helper was the only one, releases the connection
        /// point. A handler that is not found, or a list that is null or empty, leaves everything
        /// unchanged.
        /// </summary>
        public void remove_AddDictionary(DSoldevioCtlEvents3_AddDictionaryEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Null when nothing was ever added or when the last handler has already gone; the
                // method then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is taken once, before the loop. The loop stops at the first match,
                    // so the list changing size during RemoveAt does not affect the indexes it
                    // reads.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // With an empty list the loop is skipped, which can happen when Init ran but
                    // the first Advise threw.
                    if (index < count)
                    {
                        do
                        {
                            DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Sinks subscribed for other events have this field null and are
                            // skipped. Equals compares target and method, so a new delegate built
                            // from the same method and instance matches. Only the first match is
                            // removed.
                            if ((helper.m_AddDictionaryDelegate != null) && helper.m_AddDictionaryDelegate.Equals(handler))
                            {
                                // The helper is taken out of the list before Unadvise. If Unadvise
                                // throws, the helper is already gone from the list, the exception
                                // skips the release step below, and the finally block still frees
                                // the lock.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie stored when the helper was advised tells the
                                // connection point which of its sinks to disconnect; the other
                                // helpers stay connected.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was read before RemoveAt, so a value of 1 means the list
                                // is now empty. Example: with helpers for AddDictionary and
                                // ChangeAlgo, count is 2 and the connection point stays; removing
                                // the ChangeAlgo one later sees count 1 and releases it.
                                if (count <= 1)
                                {
                                    // Decrements the reference count of the runtime callable
                                    // wrapper that holds the connection point, so the COM object
                                    // is no longer kept alive through it.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Clearing both fields returns the provider to its starting
                                    // state, so the next add_ call of any event runs Init again.
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after one match, so when one handler was added twice, a
                                // second call is needed to remove the other helper.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one AddTemplate handler, matching on m_AddTemplateDelegate; the same
        /// test as remove_AddDictionary.
        /// </summary>
        public void remove_AddTemplate(DSoldevioCtlEvents3_AddTemplateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        do
                        {
                            DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_AddTemplateDelegate != null) && helper.m_AddTemplateDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: if the list holds one AddTemplate helper and it
                                // matches, count is 1, so after Unadvise the connection point is
                                // released and both shared fields become null.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeRemoveDictionary handler, comparing with
        /// m_BeforeRemoveDictionaryDelegate; helpers for every other event have that field null and
        /// are passed over.
        /// </summary>
        public void remove_BeforeRemoveDictionary(DSoldevioCtlEvents3_BeforeRemoveDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            // Read once before scanning; only the first matching helper is removed, after which
            // the loop exits, so the stale count is never used to index the shortened list.
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_BeforeRemoveDictionaryDelegate != null) && helper.m_BeforeRemoveDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Disconnects only this helper's sink; sinks advised by other add_ calls
                        // keep receiving events.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeAlgo handler by the first helper whose m_ChangeAlgoDelegate equals it. A
/// handler never added, or added for a different event, matches nothing and the call returns
/// without change.
/// </summary>
public void remove_ChangeAlgo(DSoldevioCtlEvents3_ChangeAlgoEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeAlgoDelegate != null) && helper.m_ChangeAlgoDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: three helpers listed and this one matches, so count is 3 and
                        // the connection point is kept for the two that remain.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeAllDicts handler. A null handler removes nothing, because Equals(null) is
/// false for the non-null delegates that pass the first test.
/// </summary>
public void remove_ChangeAllDicts(DSoldevioCtlEvents3_ChangeAllDictsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeAllDictsDelegate != null) && helper.m_ChangeAllDictsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // True only when the matched helper was the single one listed; then the
                        // now-unused connection point is released.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeDictIndex handler. Matching uses delegate equality, so a delegate created
/// anew for the same method and target finds the helper that was added with an earlier instance.
/// </summary>
public void remove_ChangeDictIndex(DSoldevioCtlEvents3_ChangeDictIndexEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeDictIndexDelegate != null) && helper.m_ChangeDictIndexDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise needs the cookie the connection point returned in
                        // add_ChangeDictIndex; it was kept on the helper for this call.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeDictInfo handler, scanning from the oldest helper; the lock keeps add_
/// calls from changing the list during the scan.
/// </summary>
public void remove_ChangeDictInfo(DSoldevioCtlEvents3_ChangeDictInfoEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeDictInfoDelegate != null) && helper.m_ChangeDictInfoDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releases the wrapper only after the last sink has been unadvised, so
                            // no live connection remains on it.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeDictionary handler using m_ChangeDictionaryDelegate; the same checks,
/// ordering and release rule as remove_AddDictionary apply.
/// </summary>
public void remove_ChangeDictionary(DSoldevioCtlEvents3_ChangeDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeDictionaryDelegate != null) && helper.m_ChangeDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Setting the list to null as well as the point keeps the two fields
                            // consistent: an add_ call sees a null point and rebuilds both in
                            // Init.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeMems handler. It does not touch TemplateChangeMems subscriptions, which
/// live in a different field of the helper.
/// </summary>
public void remove_ChangeMems(DSoldevioCtlEvents3_ChangeMemsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeMemsDelegate != null) && helper.m_ChangeMemsDelegate.Equals(handler))
                    {
                        // Removing by index is possible because the loop stops right after, so no
                        // later index is shifted under it.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeMemsUsage handler. If the list is null because nothing is subscribed, the
/// method only takes and releases the lock.
/// </summary>
public void remove_ChangeMemsUsage(DSoldevioCtlEvents3_ChangeMemsUsageEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeMemsUsageDelegate != null) && helper.m_ChangeMemsUsageDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Example: after add_ChangeMemsUsage and then this call, the list had
                            // one entry, count is 1, and the point is released here.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeMTProps handler, leaving TemplateChangeMTProps subscriptions alone since
/// they use m_TemplateChangeMTPropsDelegate.
/// </summary>
public void remove_ChangeMTProps(DSoldevioCtlEvents3_ChangeMTPropsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeMTPropsDelegate != null) && helper.m_ChangeMTPropsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Only this helper's cookie is unadvised; the connection point itself
                        // stays held while other helpers remain listed.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangePreprocessors handler. When the handler was added more than once, each
/// call removes one helper, the earliest first.
/// </summary>
public void remove_ChangePreprocessors(DSoldevioCtlEvents3_ChangePreprocessorsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangePreprocessorsDelegate != null) && helper.m_ChangePreprocessorsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // The count from before the removal decides the release, so the point is
                        // released exactly when this call empties the list.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeSegRules handler; TemplateChangeSegRules and ChangeTgtLangSegRules
/// subscriptions are in other fields and are untouched.
/// </summary>
public void remove_ChangeSegRules(DSoldevioCtlEvents3_ChangeSegRulesEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeSegRulesDelegate != null) && helper.m_ChangeSegRulesDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Disconnects the helper from the COM object; because the helper has
                        // already left the list, a later call cannot find it again.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeTgtLangSegRules handler by the first helper whose
/// m_ChangeTgtLangSegRulesDelegate equals it.
/// </summary>
public void remove_ChangeTgtLangSegRules(DSoldevioCtlEvents3_ChangeTgtLangSegRulesEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeTgtLangSegRulesDelegate != null) && helper.m_ChangeTgtLangSegRulesDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releases the connection point's wrapper once no helper is left to
                            // receive events through it.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeTMProps handler. Example: with a ChangeTMProps helper and a
/// TemplateChangeTMProps helper listed, this call removes only the first, and count 2 keeps the
/// connection point.
/// </summary>
public void remove_ChangeTMProps(DSoldevioCtlEvents3_ChangeTMPropsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeTMPropsDelegate != null) && helper.m_ChangeTMPropsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The connection point stays held while other helpers remain; only this
                        // helper's advise connection ends here.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeUWs handler by delegate equality on m_ChangeUWsDelegate, under the same
/// lock that add_ChangeUWs takes.
/// </summary>
public void remove_ChangeUWs(DSoldevioCtlEvents3_ChangeUWsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeUWsDelegate != null) && helper.m_ChangeUWsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // With the list gone, later remove_ calls of any event return at the
                            // null check until an add_ call runs Init.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeWWTs handler, leaving TemplateChangeWWTs subscriptions alone.
/// </summary>
public void remove_ChangeWWTs(DSoldevioCtlEvents3_ChangeWWTsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeWWTsDelegate != null) && helper.m_ChangeWWTsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Uses the cookie stored by add_ChangeWWTs; no other record of the advise
                        // connection is kept.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one DeleteDictEntries handler; with no match after scanning all count entries the
/// loop ends and nothing changes.
/// </summary>
public void remove_DeleteDictEntries(DSoldevioCtlEvents3_DeleteDictEntriesEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_DeleteDictEntriesDelegate != null) && helper.m_DeleteDictEntriesDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: a list of two helpers where only the second matches; the loop
                        // reaches index 1, removes it, and count 2 keeps the connection point.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one OverwriteDictionary handler using m_OverwriteDictionaryDelegate, with the
/// removal, Unadvise and release steps of remove_AddDictionary.
/// </summary>
public void remove_OverwriteDictionary(DSoldevioCtlEvents3_OverwriteDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_OverwriteDictionaryDelegate != null) && helper.m_OverwriteDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Runs only when this call took out the last helper; otherwise the
                        // connection point stays for the rest.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Takes handlers off the RemoveDictionary event, matching m_RemoveDictionaryDelegate; it does not
/// affect BeforeRemoveDictionary subscriptions.
/// </summary>
public void remove_RemoveDictionary(DSoldevioCtlEvents3_RemoveDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_RemoveDictionaryDelegate != null) && helper.m_RemoveDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Ends this helper's connection by its cookie; the helper is no longer
                        // listed, so it cannot be removed twice.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one RemoveTemplate handler, first match only, and releases the connection point
/// when that leaves the list empty.
/// </summary>
public void remove_RemoveTemplate(DSoldevioCtlEvents3_RemoveTemplateEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_RemoveTemplateDelegate != null) && helper.m_RemoveTemplateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count counts helpers of every event, not only RemoveTemplate ones, so
                        // the point is kept while any other subscription exists.
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one SetActiveDialects handler by scanning for m_SetActiveDialectsDelegate equal to
/// it.
/// </summary>
public void remove_SetActiveDialects(DSoldevioCtlEvents3_SetActiveDialectsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_SetActiveDialectsDelegate != null) && helper.m_SetActiveDialectsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Both fields go back to null together, the same state as before the
                            // first add_ call.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one SetActiveDirection handler; the lock keeps this scan from running alongside any
/// add_ or remove_ call on the same instance.
/// </summary>
public void remove_SetActiveDirection(DSoldevioCtlEvents3_SetActiveDirectionEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_SetActiveDirectionDelegate != null) && helper.m_SetActiveDirectionDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie ties this Unadvise to the single Advise made for this handler
                        // in add_SetActiveDirection.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one SetActiveTemplate handler, leaving the list and connection point untouched when
/// nothing matches.
/// </summary>
public void remove_SetActiveTemplate(DSoldevioCtlEvents3_SetActiveTemplateEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_SetActiveTemplateDelegate != null) && helper.m_SetActiveTemplateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Example: the only listed helper is this SetActiveTemplate one, count
                            // is 1, so the wrapper is released and both fields cleared.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeAlgo handler; ChangeAlgo subscriptions use another field and are
/// not matched.
/// </summary>
public void remove_TemplateChangeAlgo(DSoldevioCtlEvents3_TemplateChangeAlgoEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeAlgoDelegate != null) && helper.m_TemplateChangeAlgoDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvising before the release step matters: the connection point must
                        // still be held to end this helper's connection.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeDicts handler by delegate equality on
/// m_TemplateChangeDictsDelegate.
/// </summary>
public void remove_TemplateChangeDicts(DSoldevioCtlEvents3_TemplateChangeDictsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeDictsDelegate != null) && helper.m_TemplateChangeDictsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Once the last helper is gone the connection point is no longer
                            // needed and its wrapper reference is dropped.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeMems handler; the first matching helper in list order is the one
/// taken out.
/// </summary>
public void remove_TemplateChangeMems(DSoldevioCtlEvents3_TemplateChangeMemsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeMemsDelegate != null) && helper.m_TemplateChangeMemsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Only the matched helper's connection ends; helpers later in the list
                        // keep their cookies and stay advised.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeMTProps handler, matching m_TemplateChangeMTPropsDelegate only.
/// </summary>
public void remove_TemplateChangeMTProps(DSoldevioCtlEvents3_TemplateChangeMTPropsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeMTPropsDelegate != null) && helper.m_TemplateChangeMTPropsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Released only when count was 1, which means this match emptied the
                            // list.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one ChangeTemplateName handler; with a null list or no match the call has no effect
/// beyond the lock.
/// </summary>
public void remove_ChangeTemplateName(DSoldevioCtlEvents3_ChangeTemplateNameEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_ChangeTemplateNameDelegate != null) && helper.m_ChangeTemplateNameDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise is given the cookie saved on the helper by
                        // add_ChangeTemplateName.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangePreProcs handler, scanning from the front and stopping at the
/// first match.
/// </summary>
public void remove_TemplateChangePreProcs(DSoldevioCtlEvents3_TemplateChangePreProcsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangePreProcsDelegate != null) && helper.m_TemplateChangePreProcsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Drops the wrapper reference after the last sink's Unadvise, leaving
                            // nothing advised on it.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeProperty handler, removing the helper from the list first and
/// then ending its connection.
/// </summary>
public void remove_TemplateChangeProperty(DSoldevioCtlEvents3_TemplateChangePropertyEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangePropertyDelegate != null) && helper.m_TemplateChangePropertyDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // A null list tells every remove_ method that nothing is subscribed;
                            // the next add_ builds a new one in Init.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeSegRules handler; ChangeSegRules subscriptions are held in a
/// different field and stay.
/// </summary>
public void remove_TemplateChangeSegRules(DSoldevioCtlEvents3_TemplateChangeSegRulesEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeSegRulesDelegate != null) && helper.m_TemplateChangeSegRulesDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Disconnects the matched helper's sink while the other sinks on the same
                        // point stay connected.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeTgtLangSegRules handler by the first helper whose matching field
/// equals it.
/// </summary>
public void remove_TemplateChangeTgtLangSegRules(DSoldevioCtlEvents3_TemplateChangeTgtLangSegRulesEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeTgtLangSegRulesDelegate != null) && helper.m_TemplateChangeTgtLangSegRulesDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releases the connection point when this call removed the only listed
                            // helper of any event.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeTMProps handler, leaving ChangeTMProps subscriptions in place.
/// </summary>
public void remove_TemplateChangeTMProps(DSoldevioCtlEvents3_TemplateChangeTMPropsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeTMPropsDelegate != null) && helper.m_TemplateChangeTMPropsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Ends the advise connection identified by this helper's cookie.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one TemplateChangeWWTs handler; only m_TemplateChangeWWTsDelegate is compared.
/// </summary>
public void remove_TemplateChangeWWTs(DSoldevioCtlEvents3_TemplateChangeWWTsEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_TemplateChangeWWTsDelegate != null) && helper.m_TemplateChangeWWTsDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Example: TemplateChangeWWTs was the last remaining subscription, so
                            // count is 1 and the wrapper is released here.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one UnuseAll handler, matching m_UnuseAllDelegate, the first match only.
/// </summary>
public void remove_UnuseAll(DSoldevioCtlEvents3_UnuseAllEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_UnuseAllDelegate != null) && helper.m_UnuseAllDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Uses the cookie from add_UnuseAll; the connection point stops calling
                        // this helper.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one UnuseDictionary handler; a handler added for UseDictionary instead is not
/// matched here.
/// </summary>
public void remove_UnuseDictionary(DSoldevioCtlEvents3_UnuseDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_UnuseDictionaryDelegate != null) && helper.m_UnuseDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // After this both shared fields are null, so all remove_ methods
                            // become no-ops until the next add_ call.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one UseAll handler. Once removed, the helper and its handler are no longer
/// referenced from this provider's list.
/// </summary>
public void remove_UseAll(DSoldevioCtlEvents3_UseAllEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_UseAllDelegate != null) && helper.m_UseAllDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releases the wrapper only when this call emptied the list; count
                            // before removal was 1.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        Monitor.Exit(this);
    }
}

/// <summary>
/// Unsubscribes one UseDictionary handler by the same scan, Unadvise and release rule as the other
/// remove_ methods.
/// </summary>
public void remove_UseDictionary(DSoldevioCtlEvents3_UseDictionaryEventHandler handler)
{
    Monitor.Enter(this);
    try
    {
        if (this.m_aEventSinkHelpers != null)
        {
            int count = this.m_aEventSinkHelpers.Count;
            int index = 0;
            if (index < count)
            {
                do
                {
                    DSoldevioCtlEvents3_SinkHelper helper = (DSoldevioCtlEvents3_SinkHelper)this.m_aEventSinkHelpers[index];
                    if ((helper.m_UseDictionaryDelegate != null) && helper.m_UseDictionaryDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Disconnects this helper by its cookie; if other helpers remain, the
                        // connection point stays held for them.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
        }
    }
    finally
    {
        // Runs whether or not a helper was found or a COM call threw, so the lock taken at the
        // start is always given back.
        Monitor.Exit(this);
    }
}
    }
}
