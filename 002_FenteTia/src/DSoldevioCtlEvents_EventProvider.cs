/*
 * Connects .NET event subscriptions to a COM connection point. Each handler added for one of the
 * DSoldevioCtlEvents_Event events gets its own DSoldevioCtlEvents_SinkHelper, which is registered
 * with the connection point through Advise and kept in a list together with its cookie. The
 * connection point is looked up lazily by Init, using the IConnectionPointContainer given to the
 * constructor, on the first add after construction or after the list has been emptied. Removing a
 * handler finds the first sink whose delegate for that event equals the handler and unregisters it
 * with Unadvise. If that sink was the last one, the connection point is also released and the list
 * cleared, so the next add starts over. Every add and remove method locks on the provider
 * instance, so these steps do not interleave between threads.
 */
namespace FenteTia {
    using System;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///Create a connection point to simplify our usage.
    ///This avoids us having to:
    ///  make an explicit class that implements the dispinterface sink interface
    ///  get and QI for connection point
    ///  call Advise
    ///  put in our delegates each time
    ///</summary>
    internal sealed partial class DSoldevioCtlEvents_EventProvider : DSoldevioCtlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Source object, cast to its connection-point container in the constructor. Init queries
        /// it each time the connection point has to be looked up again, so it stays set for the
        /// provider's whole lifetime.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers that are currently advised, one per added handler, in the order they were
        /// added. It is null before the first add and again after the last remove. Init replaces it
        /// with a fresh empty list, and the remove methods do nothing while it is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point for the event interface; null means no sink is advised. Every add
        /// method tests this field to decide whether Init must run, and the remove path clears it
        /// together with the list when the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface identifier of the outgoing event interface, built from its 16-byte form.
            // FindConnectionPoint matches the container's connection points against it, so
            // changing these bytes changes which events are received.
            System.Guid g = new System.Guid(new byte[] {
                        216,
                        240,
                        136,
                        103,
                        75,
                        46,
                        112,
                        70,
                        173,
                        239,
                        247,
                        144,
                        172,
                        129,
                        157,
                        101});
            // A failed lookup surfaces as an exception from the interop layer. In that case
            // neither field below is assigned, and the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            // Stored only after the lookup returns, so m_ConnectionPoint stays null if
            // FindConnectionPoint throws.
            this.m_ConnectionPoint = pCP;
            // A new list is needed because the remove path sets the list to null when it drops the
            // last sink. Init runs only while the connection point is null, and at those times the
            // list is also null, so no advised sink is lost here.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // Adds a new Handler
        public new void add_UseDictionary(DSoldevioCtlEvents_UseDictionaryEventHandler value) {
            // Subscribing a UseDictionary handler. The lock on the provider keeps the lazy Init,
            // the Advise call and the list insert from interleaving with another add or remove on
            // this instance.
            lock (this) {
                // Null here means either no handler was ever added or the last one was removed,
                // which released the previous connection point. In both cases the connection point
                // has to be looked up again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own sink. Adding the same delegate twice therefore gives
                // two sinks and two separate Advise registrations, and each later remove takes
                // away only one of them.
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink with the COM source. The returned cookie identifies this
                // registration and is what Unadvise needs later. If Advise throws, the sink is
                // never added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Kept on the sink so the remove path can get the cookie from the list entry
                // alone.
                sinkHelper.m_dwCookie = cookie;
                // Only the UseDictionary delegate is assigned on this sink. The remove methods for
                // other events test their own field for null, so they never match this sink.
                sinkHelper.m_UseDictionaryDelegate = value;
                // Appending the sink lets a later remove find it by delegate. The list also keeps
                // the managed reference to the sink while it is advised.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_UseDictionary(DSoldevioCtlEvents_UseDictionaryEventHandler value) {
            // Unsubscribing a UseDictionary handler takes the same lock as the add methods, so the
            // list's count and indices stay stable during the scan.
            lock (this) {
                // A null list means no sink is advised, either before the first add or after the
                // last remove, and then the call does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Read once before the scan. After a match it still holds the size before
                    // RemoveAt, which the test for other remaining sinks relies on.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty list skips the do-while loop, whose first pass would otherwise read
                    // position 0.
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            // Every entry is a sink helper, because only the add methods insert
                            // into this list.
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches on the UseDictionary field alone; sinks created for other
                            // events leave it null and are skipped. Delegate Equals compares
                            // target and method, so a newly created delegate for the same method
                            // and object still matches.
                            if (((sinkHelper.m_UseDictionaryDelegate != null) 
                                        && sinkHelper.m_UseDictionaryDelegate.Equals(value))) {
                                // Only the first match is removed, and the break statements below
                                // end the scan, so one call undoes one add.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie saved at add time tells the connection point which
                                // registration to drop.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal, so 1 < count means at least
                                // one other sink is still advised. Example: with sinks [A, B] and
                                // count 2, removing B breaks here and keeps the connection point.
                                // Removing A next sees count 1 and falls through to the release.
                                if ((1 < count)) {
                                    break;
                                }
                                // The last sink is gone, so the reference count of the connection
                                // point's runtime callable wrapper is decremented now instead of
                                // waiting for garbage collection.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Both fields are cleared together, which returns the provider to
                                // its starting state. The next add sees the null connection point
                                // and calls Init, which looks it up again and builds a new list.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index. If the handler was never added, the loop
                            // ends after count entries with nothing changed.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_UnuseDictionary(DSoldevioCtlEvents_UnuseDictionaryEventHandler value) {
            lock (this) {
                // Same lazy lookup as for UseDictionary. The first handler of any event type
                // creates the connection point, and every event type then shares it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the UnuseDictionary delegate is set, so this registration is dropped only
                // through remove_UnuseDictionary.
                sinkHelper.m_UnuseDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_UnuseDictionary(DSoldevioCtlEvents_UnuseDictionaryEventHandler value) {
            lock (this) {
                // Removing an UnuseDictionary handler that was never added, or removing after the
                // list was cleared, leaves all state unchanged.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null test skips sinks that hold a delegate for a different
                            // event; without it, Equals would be called on a null field.
                            if (((sinkHelper.m_UnuseDictionaryDelegate != null) 
                                        && sinkHelper.m_UnuseDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Other sinks, of any event type, still use the connection point,
                                // so it is kept.
                                if ((1 < count)) {
                                    break;
                                }
                                // This sink was the only one left, so the connection point wrapper
                                // is released and both fields are reset below.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_AddDictionary(DSoldevioCtlEvents_AddDictionaryEventHandler value) {
            // Subscribing an AddDictionary handler uses the same steps as every add method here:
            // make sure the connection point exists, advise a new sink, record its cookie and
            // delegate, then append it.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised before its delegate is stored. Both steps happen under the
                // lock and before the sink enters the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_AddDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_AddDictionary(DSoldevioCtlEvents_AddDictionaryEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Example: three advised sinks give count 3. If the match is at index 2,
                    // RemoveAt leaves two entries and 1 < 3 keeps the connection point.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Compares the AddDictionary slot of each sink against the handler
                            // being removed.
                            if (((sinkHelper.m_AddDictionaryDelegate != null) 
                                        && sinkHelper.m_AddDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Reached only when the list held exactly one sink before removal,
                                // that is, when count was 1.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_RemoveDictionary(DSoldevioCtlEvents_RemoveDictionaryEventHandler value) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    // Init needs the container set by the constructor. It runs once for each
                    // stretch of time in which sinks are advised.
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the RemoveDictionary handler on the new sink; no other delegate field of
                // this sink is assigned here.
                sinkHelper.m_RemoveDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_RemoveDictionary(DSoldevioCtlEvents_RemoveDictionaryEventHandler value) {
            lock (this) {
                // Guards against the cleared state that the last removal leaves behind.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The first equal RemoveDictionary entry in add order is the one
                            // removed.
                            if (((sinkHelper.m_RemoveDictionaryDelegate != null) 
                                        && sinkHelper.m_RemoveDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Setting the field to null marks the provider as unsubscribed, so
                                // the next add performs a fresh FindConnectionPoint.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeDictionary(DSoldevioCtlEvents_ChangeDictionaryEventHandler value) {
            // Because the provider lock is held across Init and Advise, two threads adding the
            // first handlers cannot both run FindConnectionPoint.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // A null value is stored as given. The remove method tests this field for null
                // first, so such a sink is never matched by remove_ChangeDictionary.
                sinkHelper.m_ChangeDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeDictionary(DSoldevioCtlEvents_ChangeDictionaryEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Size snapshot taken before any removal; the loop bound and the last-sink
                    // test both use it.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ChangeDictionaryDelegate != null) 
                                        && sinkHelper.m_ChangeDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // More than one sink before the removal means the connection point
                                // still serves the rest.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_UseAll(DSoldevioCtlEvents_UseAllEventHandler value) {
            lock (this) {
                // A null connection point here always comes with a null list, so Init rebuilds
                // both before the sink is appended.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Advise writes the cookie through the out parameter, replacing the initial 0.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_UseAllDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_UseAll(DSoldevioCtlEvents_UseAllEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the UseAll slot of each sink is compared.
                            if (((sinkHelper.m_UseAllDelegate != null) 
                                        && sinkHelper.m_UseAllDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Clearing both fields here is what allows a later add_UseAll, or
                                // an add for any other event, to start over through Init.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_UnuseAll(DSoldevioCtlEvents_UnuseAllEventHandler value) {
            // Subscribing an UnuseAll handler advises one more sink under the provider lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The UnuseAll delegate is the only handler this sink carries.
                sinkHelper.m_UnuseAllDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_UnuseAll(DSoldevioCtlEvents_UnuseAllEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Not re-read inside the loop, so the bound stays at the size the scan started
                    // with.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks for other events have a null UnuseAll slot and are passed
                            // over.
                            if (((sinkHelper.m_UnuseAllDelegate != null) 
                                        && sinkHelper.m_UnuseAllDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Keeps the shared connection point while other sinks remain.
                                if ((1 < count)) {
                                    break;
                                }
                                // The list held only this sink, so the connection point is
                                // released and reset.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeDictIndex(DSoldevioCtlEvents_ChangeDictIndexEventHandler value) {
            // Adds a ChangeDictIndex handler; the connection point is created first if no sink is
            // currently advised.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Each Advise call returns its own cookie, so sinks for the same event are
                // unregistered independently.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Assigning after Advise ties this handler to the registration just made.
                sinkHelper.m_ChangeDictIndexDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeDictIndex(DSoldevioCtlEvents_ChangeDictIndexEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a ChangeDictIndex handler scans at most count entries.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Equality rather than reference identity decides the match, so an
                            // equivalent delegate instance also unsubscribes the handler.
                            if (((sinkHelper.m_ChangeDictIndexDelegate != null) 
                                        && sinkHelper.m_ChangeDictIndexDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Release happens only after Unadvise, so the connection point is
                                // still live when the last registration is dropped.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeDictInfo(DSoldevioCtlEvents_ChangeDictInfoEventHandler value) {
            // Adds a ChangeDictInfo handler by advising a dedicated sink.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // On success the connection point now holds a registration for this sink until
                // remove_ChangeDictInfo unadvises it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ChangeDictInfo slot is the one remove_ChangeDictInfo checks when it looks
                // for this sink.
                sinkHelper.m_ChangeDictInfoDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeDictInfo(DSoldevioCtlEvents_ChangeDictInfoEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Example: after two ChangeDictInfo adds and one UseAll add, count is 3;
                    // removing one ChangeDictInfo handler leaves two sinks and keeps the
                    // connection point.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the ChangeDictInfo field is tested.
                            if (((sinkHelper.m_ChangeDictInfoDelegate != null) 
                                        && sinkHelper.m_ChangeDictInfoDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // The list is dropped too, so remove calls made before the next
                                // add return immediately.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_BeforeRemoveDictionary(DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler value) {
            // Adds a BeforeRemoveDictionary handler; the steps are the same as for the other
            // events.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Advising first means the cookie exists before it is stored on the sink.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This sink answers only for BeforeRemoveDictionary in the remove scan.
                sinkHelper.m_BeforeRemoveDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_BeforeRemoveDictionary(DSoldevioCtlEvents_BeforeRemoveDictionaryEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The scan starts from the front, so the earliest-added matching handler is
                    // removed first.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A sink for another event has a null BeforeRemoveDictionary field and
                            // cannot match.
                            if (((sinkHelper.m_BeforeRemoveDictionaryDelegate != null) 
                                        && sinkHelper.m_BeforeRemoveDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The break stops after the first match, even if the same handler
                                // was added more than once.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_OverwriteDictionary(DSoldevioCtlEvents_OverwriteDictionaryEventHandler value) {
            // Adds an OverwriteDictionary handler under the provider lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The registration must succeed before the sink is added; an exception here leaves
                // the list unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the OverwriteDictionary slot is filled on this sink.
                sinkHelper.m_OverwriteDictionaryDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_OverwriteDictionary(DSoldevioCtlEvents_OverwriteDictionaryEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing an OverwriteDictionary handler works on the list state as it was
                    // when the lock was taken.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the OverwriteDictionary field.
                            if (((sinkHelper.m_OverwriteDictionaryDelegate != null) 
                                        && sinkHelper.m_OverwriteDictionaryDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Reached when this removal empties the list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeAllDicts(DSoldevioCtlEvents_ChangeAllDictsEventHandler value) {
            // Adds a ChangeAllDicts handler, creating the connection point first if needed.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The out cookie from Advise is recorded on the next line so it can be passed to
                // Unadvise later.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // ChangeAllDicts is the one event this sink is matched on when it is removed.
                sinkHelper.m_ChangeAllDictsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeAllDicts(DSoldevioCtlEvents_ChangeAllDictsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removal for ChangeAllDicts relies on the count taken before RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A sink for another event is skipped because this field is null on
                            // it.
                            if (((sinkHelper.m_ChangeAllDictsDelegate != null) 
                                        && sinkHelper.m_ChangeAllDictsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Leaves the connection point in place for the sinks still listed.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_DeleteDictEntries(DSoldevioCtlEvents_DeleteDictEntriesEventHandler value) {
            // Adds a DeleteDictEntries handler with its own advised sink.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Every add calls Advise once, so the number of registrations equals the number of
                // list entries.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the DeleteDictEntries handler that remove_DeleteDictEntries will look
                // for.
                sinkHelper.m_DeleteDictEntriesDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_DeleteDictEntries(DSoldevioCtlEvents_DeleteDictEntriesEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count taken here covers sinks of every event type, not just
                    // DeleteDictEntries.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Equality on the DeleteDictEntries field decides which sink is
                            // removed.
                            if (((sinkHelper.m_DeleteDictEntriesDelegate != null) 
                                        && sinkHelper.m_DeleteDictEntriesDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The list had only this sink, so the connection point goes and
                                // the fields are reset.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_AddTemplate(DSoldevioCtlEvents_AddTemplateEventHandler value) {
            // Adds an AddTemplate handler; Init runs first only when no sink is advised.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Connects the new sink to the COM source and gets its cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The AddTemplate slot identifies this sink in the remove scan.
                sinkHelper.m_AddTemplateDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_AddTemplate(DSoldevioCtlEvents_AddTemplateEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing an AddTemplate handler uses the same scan and release logic as
                    // every event here.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only sinks whose AddTemplate field equals the handler qualify.
                            if (((sinkHelper.m_AddTemplateDelegate != null) 
                                        && sinkHelper.m_AddTemplateDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // More sinks remain, so the shared connection point is kept.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_RemoveTemplate(DSoldevioCtlEvents_RemoveTemplateEventHandler value) {
            // Adds a RemoveTemplate handler under the lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The new sink is registered before being recorded in the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the RemoveTemplate handler; the sink's other event fields are not
                // assigned here.
                sinkHelper.m_RemoveTemplateDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_RemoveTemplate(DSoldevioCtlEvents_RemoveTemplateEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The loop bound uses the size at entry, and it ends at the first match.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the RemoveTemplate slot.
                            if (((sinkHelper.m_RemoveTemplateDelegate != null) 
                                        && sinkHelper.m_RemoveTemplateDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Releasing here drops the last reference this provider holds to
                                // the connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeTemplateName(DSoldevioCtlEvents_ChangeTemplateNameEventHandler value) {
            // Adds a ChangeTemplateName handler; the first add after an empty state also rebuilds
            // the list.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // One registration and one cookie for this handler.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_ChangeTemplateName uses this field to find the sink.
                sinkHelper.m_ChangeTemplateNameDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeTemplateName(DSoldevioCtlEvents_ChangeTemplateNameEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a ChangeTemplateName handler does nothing if the list is null or
                    // holds no equal delegate.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks added for other events have this field null.
                            if (((sinkHelper.m_ChangeTemplateNameDelegate != null) 
                                        && sinkHelper.m_ChangeTemplateNameDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The last registration was just dropped, so the connection point
                                // is released.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_TemplateChangeDicts(DSoldevioCtlEvents_TemplateChangeDictsEventHandler value) {
            // Adds a TemplateChangeDicts handler by advising a new sink.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The cookie that identifies the new registration comes back from Advise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the TemplateChangeDicts slot is set on this sink.
                sinkHelper.m_TemplateChangeDictsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_TemplateChangeDicts(DSoldevioCtlEvents_TemplateChangeDictsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The size before removal is kept for the last-sink test.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the TemplateChangeDicts field.
                            if (((sinkHelper.m_TemplateChangeDictsDelegate != null) 
                                        && sinkHelper.m_TemplateChangeDictsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With other sinks still listed, only this registration is
                                // dropped.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_TemplateChangeWWTs(DSoldevioCtlEvents_TemplateChangeWWTsEventHandler value) {
            // Adds a TemplateChangeWWTs handler; the connection point is looked up first if it is
            // null.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The sink is registered with the COM source before it is stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // TemplateChangeWWTs is this sink's only handler.
                sinkHelper.m_TemplateChangeWWTsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_TemplateChangeWWTs(DSoldevioCtlEvents_TemplateChangeWWTsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a TemplateChangeWWTs handler scans from the first entry.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only an equal TemplateChangeWWTs delegate matches.
                            if (((sinkHelper.m_TemplateChangeWWTsDelegate != null) 
                                        && sinkHelper.m_TemplateChangeWWTsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // After the list's only sink is unadvised, the connection point is
                                // released and the state reset.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_TemplateChangePreProcs(DSoldevioCtlEvents_TemplateChangePreProcsEventHandler value) {
            // Adds a TemplateChangePreProcs handler under the provider lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // A separate registration per handler, identified by the returned cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores the handler that remove_TemplateChangePreProcs compares against.
                sinkHelper.m_TemplateChangePreProcsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_TemplateChangePreProcs(DSoldevioCtlEvents_TemplateChangePreProcsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count of all advised sinks, of every event type, taken before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A null TemplateChangePreProcs field means the sink belongs to
                            // another event.
                            if (((sinkHelper.m_TemplateChangePreProcsDelegate != null) 
                                        && sinkHelper.m_TemplateChangePreProcsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Only reached when the matched sink was the last one.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_TemplateChangeProperty(DSoldevioCtlEvents_TemplateChangePropertyEventHandler value) {
            // Adds a TemplateChangeProperty handler.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Advise must succeed before the cookie and delegate are recorded.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The TemplateChangeProperty slot is the one remove_TemplateChangeProperty checks.
                sinkHelper.m_TemplateChangePropertyDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_TemplateChangeProperty(DSoldevioCtlEvents_TemplateChangePropertyEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a TemplateChangeProperty handler undoes one earlier add at most.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the TemplateChangeProperty field.
                            if (((sinkHelper.m_TemplateChangePropertyDelegate != null) 
                                        && sinkHelper.m_TemplateChangePropertyDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The list held one sink, so the connection point is released
                                // after the Unadvise above.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_SetActiveDirection(DSoldevioCtlEvents_SetActiveDirectionEventHandler value) {
            // Adds a SetActiveDirection handler, creating the connection point if none is held.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The new sink gets its own registration and cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SetActiveDirection delegate is set.
                sinkHelper.m_SetActiveDirectionDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_SetActiveDirection(DSoldevioCtlEvents_SetActiveDirectionEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The size before removal is used both as the loop bound and for the last-sink
                    // test.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Skips sinks for other events through the null test.
                            if (((sinkHelper.m_SetActiveDirectionDelegate != null) 
                                        && sinkHelper.m_SetActiveDirectionDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Keeps the connection point while other sinks are advised.
                                if ((1 < count)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_SetActiveTemplate(DSoldevioCtlEvents_SetActiveTemplateEventHandler value) {
            // Adds a SetActiveTemplate handler with a dedicated sink.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink and gets the cookie that later unregisters it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The SetActiveTemplate slot identifies this sink when it is removed.
                sinkHelper.m_SetActiveTemplateDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_SetActiveTemplate(DSoldevioCtlEvents_SetActiveTemplateEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a SetActiveTemplate handler is a no-op when the list is null or
                    // empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only an equal SetActiveTemplate delegate matches.
                            if (((sinkHelper.m_SetActiveTemplateDelegate != null) 
                                        && sinkHelper.m_SetActiveTemplateDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // Last sink removed: the connection point is released and both
                                // fields are reset.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeWWTs(DSoldevioCtlEvents_ChangeWWTsEventHandler value) {
            // Adds a ChangeWWTs handler; Init runs only in the empty state.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised, and its cookie is returned for the later Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The ChangeWWTs delegate is the only one stored on this sink.
                sinkHelper.m_ChangeWWTsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeWWTs(DSoldevioCtlEvents_ChangeWWTsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a ChangeWWTs handler reads the count once before scanning.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the ChangeWWTs field.
                            if (((sinkHelper.m_ChangeWWTsDelegate != null) 
                                        && sinkHelper.m_ChangeWWTsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The connection point is released only when this was the single
                                // remaining sink.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangeUWs(DSoldevioCtlEvents_ChangeUWsEventHandler value) {
            // Adds a ChangeUWs handler under the lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // Registers the new sink with the connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the ChangeUWs slot is filled.
                sinkHelper.m_ChangeUWsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangeUWs(DSoldevioCtlEvents_ChangeUWsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Size before removal, used for the loop bound and the last-sink test.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks for other events keep this field null and are skipped.
                            if (((sinkHelper.m_ChangeUWsDelegate != null) 
                                        && sinkHelper.m_ChangeUWsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The list is about to be empty, so the connection point is
                                // released.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Adds a new Handler
        public new void add_ChangePreprocessors(DSoldevioCtlEvents_ChangePreprocessorsEventHandler value) {
            // Adds a ChangePreprocessors handler; the connection point is created first if no sink
            // is advised.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DSoldevioCtlEvents_SinkHelper sinkHelper = new DSoldevioCtlEvents_SinkHelper();
                int cookie = 0;
                // One Advise call and one cookie for this handler.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // remove_ChangePreprocessors matches on this field.
                sinkHelper.m_ChangePreprocessorsDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        // Removes a Handler
        public new void remove_ChangePreprocessors(DSoldevioCtlEvents_ChangePreprocessorsEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Removing a ChangePreprocessors handler scans the entries counted here.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            DSoldevioCtlEvents_SinkHelper sinkHelper;
                            sinkHelper = ((DSoldevioCtlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Match test on the ChangePreprocessors slot.
                            if (((sinkHelper.m_ChangePreprocessorsDelegate != null) 
                                        && sinkHelper.m_ChangePreprocessorsDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                // The last sink was unadvised, so the connection point is released
                                // and both fields are cleared, ready for a later Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
        }
        
        // Constructor
        public DSoldevioCtlEvents_EventProvider(object objectWithConnectionPoints) {
            // The cast asks the COM object for its connection-point container and throws
            // InvalidCastException if the object does not provide one. Nothing else is looked up
            // until the first add.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
        }
        
        public void Dispose() {
            // Calls Finalize on this instance through reflection. MethodInfo.Invoke dispatches
            // virtually, so an override of Finalize on this class, if one exists, runs here.
            // Dispose does not take the provider lock.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppresses finalization afterwards so the garbage collector does not run the
            // finalizer again for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
