/*
 * Connects .NET delegates to the control's COM event interface through a connection point. The
 * event provider receives the control as an IConnectionPointContainer. Each add_ call creates a
 * fresh sink helper that holds just that one delegate, advises it on the shared connection point
 * and keeps it in a list. Each remove_ call finds the first helper whose matching delegate equals
 * the argument, unadvises it by its cookie and drops it. When the component raises an event it
 * calls the method on every advised helper, and each helper forwards the arguments only if its own
 * delegate is set. The connection point is looked up on the first add and released once the last
 * helper of any event is removed, and every add and remove runs under a lock on the provider.
 */
#pragma warning disable 1591

namespace PDF417ActiveXLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///_IPDF417CtrlEvents_SinkHelper is a wrapper class that is responsible for sink helper implementation for source
    ///            interface _IPDF417CtrlEvents.This source interface is implemented by the component
    ///            that fires events.Delegates added or removed by Add+&lt;EventName&gt; and Remove+&lt;EventName&gt;
    ///            Clients call Add+&lt;EventName&gt; and Remove+&lt;EventName&gt; to register/unregister there events
    ///            sink in the component that implements this interface.This wrapper class implements sink helper
    ///            for the above said event source interface and invokes sink method in client by invocking the registered
    ///            delegate in _IPDF417CtrlEvents_SinkHelper.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IPDF417CtrlEvents_SinkHelper : _IPDF417CtrlEvents
    {
        
        /// <summary>
        ///LButtonDown delegate.
        /// </summary>
        public _IPDF417CtrlEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        
        /// <summary>
        ///LButtonUp delegate.
        /// </summary>
        public _IPDF417CtrlEvents_LButtonUpEventHandler m_LButtonUpDelegate;
        
        /// <summary>
        ///MouseMove delegate.
        /// </summary>
        public _IPDF417CtrlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        /// <summary>
        ///LButtonDblClk delegate.
        /// </summary>
        public _IPDF417CtrlEvents_LButtonDblClkEventHandler m_LButtonDblClkDelegate;
        
        /// <summary>
        ///RButtonDblClk delegate.
        /// </summary>
        public _IPDF417CtrlEvents_RButtonDblClkEventHandler m_RButtonDblClkDelegate;
        
        /// <summary>
        ///RButtonDown delegate.
        /// </summary>
        public _IPDF417CtrlEvents_RButtonDownEventHandler m_RButtonDownDelegate;
        
        /// <summary>
        ///RButtonUp delegate.
        /// </summary>
        public _IPDF417CtrlEvents_RButtonUpEventHandler m_RButtonUpDelegate;
        
        /// <summary>
        ///Click delegate.
        /// </summary>
        public _IPDF417CtrlEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        ///DblClick delegate.
        /// </summary>
        public _IPDF417CtrlEvents_DblClickEventHandler m_DblClickDelegate;

        /// <summary>
        ///Cookie of the connection point advise
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        ///Default constructor.
        /// </summary>
        internal _IPDF417CtrlEvents_SinkHelper()
        {
            // A new helper starts with no delegate and no cookie. The add_ method that creates it
            // fills the cookie through Advise and then sets exactly one delegate field, so each
            // helper serves one subscription of one event.
            m_dwCookie = 0;
            m_LButtonDownDelegate = null;
            m_LButtonUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_LButtonDblClkDelegate = null;
            m_RButtonDblClkDelegate = null;
            m_RButtonDownDelegate = null;
            m_RButtonUpDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
        }
        
        // Method implementing LButtonDown event.
        public void LButtonDown(int Flags, int X, int Y)
        {
            // The component calls this method once the helper has been advised. If no delegate is
            // set, the event is dropped, which includes the short gap in add_LButtonDown between
            // Advise and the delegate assignment.
            if ((this.m_LButtonDownDelegate != null))
            {
                // Flags, X and Y are passed through unchanged, and an exception thrown by the
                // delegate leaves this method.
                this.m_LButtonDownDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing LButtonUp event.
        public void LButtonUp(int Flags, int X, int Y)
        {
            // Only the helper created by add_LButtonUp has this field set, so helpers advised for
            // other events receive LButtonUp calls but ignore them.
            if ((this.m_LButtonUpDelegate != null))
            {
                m_LButtonUpDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing MouseMove event.
        public void MouseMove(int Flags, int X, int Y)
        {
            // Every helper is advised on the same connection point, so all of them receive every
            // event. For example, with three helpers for MouseMove, Click and LButtonDown, a
            // MouseMove reaches all three; only the first forwards it, and the other two find this
            // field null.
            if ((m_MouseMoveDelegate != null))
            {
                m_MouseMoveDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing LButtonDblClk event.
        public void LButtonDblClk(int Flags, int X, int Y)
        {
            // The double-click arguments reach only the delegate registered through
            // add_LButtonDblClk; the other helpers return without doing anything.
            if ((m_LButtonDblClkDelegate != null))
            {
                m_LButtonDblClkDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing RButtonDblClk event.
        public void RButtonDblClk(int Flags, int X, int Y)
        {
            // The right-button double-click is forwarded the same way, and only by a helper whose
            // RButtonDblClk field was set by add_RButtonDblClk.
            if ((m_RButtonDblClkDelegate != null))
            {
                m_RButtonDblClkDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing RButtonDown event.
        public void RButtonDown(int Flags, int X, int Y)
        {
            // A helper registered for RButtonDown sees this call once per raised event, so a
            // delegate added twice runs twice.
            if ((m_RButtonDownDelegate != null))
            {               
                m_RButtonDownDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing RButtonUp event.
        public void RButtonUp(int Flags, int X, int Y)
        {
            // When no RButtonUp delegate is registered on this helper, the call returns without
            // effect, as with every other event method here.
            if ((m_RButtonUpDelegate != null))
            {               
                m_RButtonUpDelegate(Flags, X, Y);
                return;
            }
        }
        
        // Method implementing Click event.
        public void Click()
        {
            // Click and DblClick carry no arguments, so the delegate is invoked with none.
            if ((m_ClickDelegate != null))
            {               
                m_ClickDelegate();
                return;
            }
        }
        
        // Method implementing DblClick event.
        public void DblClick()
        {
            // This is the last event method of the interface, and it follows the same pattern: it
            // forwards only when this helper was created by add_DblClick.
            if ((m_DblClickDelegate != null))
            {
                m_DblClickDelegate();
                return;
            }
        }
    }
    
    // Event provider implements a class that can hook/unhook conection point event.
    internal sealed partial class _IPDF417CtrlEvents_EventProvider : _IPDF417CtrlEvents_Event, IDisposable
    {

        /// <summary>
        ///Connection point container object
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        ///List contains interface's event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        ///Connection point for this event interface
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        ///Get the connection point for this event interface from connection point container object.
        /// </summary>
        private void Init()
        {
            // Looks up the connection point for the event interface and starts an empty sink list.
            // It runs only while m_ConnectionPoint is null, on the first subscription or after the
            // last one was removed.
            // The interface id is that of the component's event interface.
            Guid _IPDF417CtrlEvents_Guid = typeof(_IPDF417CtrlEvents).GUID;
            // FindConnectionPoint throws if the control exposes no connection point for this
            // interface. The exception leaves the calling add_ method through its finally block,
            // and both fields stay null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref _IPDF417CtrlEvents_Guid, out this.m_ConnectionPoint);
            // m_ConnectionPoint and m_aEventSinkHelpers are set together here and cleared together
            // on the last removal, so a non-null list always has a live connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // Constructor.
        public _IPDF417CtrlEvents_EventProvider(object obj)
        {
            // The cast queries the COM object for the container interface and throws
            // InvalidCastException if the control does not support it. No connection point is
            // looked up until the first add_ call.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }

        /// <summary>
        /// Subscribes one delegate for LButtonDown. Adding the same delegate twice advises two
        /// helpers, so it then runs twice per event and needs two removes.
        /// </summary>
        public void add_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler NewDelegate)
        {
            // Locking on this serializes every add_ and remove_ method across all events, since
            // they share one connection point and one helper list.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only on the first subscription, or again after the last removal;
                // otherwise the existing connection point is reused.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();
                // Advise hands the helper to the component and writes the cookie straight into the
                // helper's field. The helper is advised before its delegate is set, and it joins
                // the list only if Advise returns without throwing.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_LButtonDownDelegate = NewDelegate;
                // The list is what the remove_ methods scan to find the cookie; a helper absent
                // from it could not be unadvised.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exit sits in finally, so the lock is released even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose LButtonDown delegate equals oldDelegate. An unknown
        /// delegate, or a call before any add_, changes nothing.
        /// </summary>
        public void remove_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first subscription and after the last removal; then
                // there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // cnt is the count before removal and includes helpers of every event, not
                    // only LButtonDown.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same instance method matches the one added. Helpers
                            // of other events have this field null and are skipped.
                            if ((helper.m_LButtonDownDelegate != null)
                                        && helper.m_LButtonDownDelegate.Equals(oldDelegate))
                            {
                                // The helper leaves the list before Unadvise. The loop breaks
                                // right after, so the shifted indexes and the stale cnt are never
                                // used.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // For example, with one LButtonDown helper and one Click helper,
                                // cnt is 2, so removing LButtonDown breaks here and keeps the
                                // connection point for Click. Removing Click later sees cnt 1 and
                                // falls through to the release.
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                // Releasing the wrapper and clearing both fields returns the
                                // provider to its initial state, so the next add_ call runs Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // The index advances only past non-matching helpers; once it reaches
                            // cnt with no match, the list is left as it was.
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscription steps as add_LButtonDown, but the new helper carries only the
        /// LButtonUp delegate.
        /// </summary>
        public void add_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // The cookie returned here is the only handle remove_LButtonUp has for
                // disconnecting this helper.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_LButtonUpDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans the shared list for an LButtonUp helper. Helpers registered for other events count
        /// toward cnt but never match.
        /// </summary>
        public void remove_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the first equal delegate is removed, so a delegate subscribed
                            // twice stays connected once after one call.
                            if ((helper.m_LButtonUpDelegate != null)
                                        && helper.m_LButtonUpDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The connection point survives while any helper, for this or
                                // another event, remains in the list.
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one MouseMove delegate. As with the other add_ methods, the helper is advised
        /// on the shared connection point, so it will also receive, and ignore, every other event.
        /// </summary>
        public void add_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // The helper is advised before its MouseMove delegate is assigned; a move raised
                // in between finds the field null and is dropped.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MouseMoveDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one MouseMove subscription. It is a no-op when no subscriptions exist, because
        /// the list is null then.
        /// </summary>
        public void remove_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null check comes first so helpers for other events, whose
                            // MouseMove field is null, are not compared.
                            if ((helper.m_MouseMoveDelegate != null)
                                        && helper.m_MouseMoveDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                // This point is reached only when cnt was 1, meaning the list is
                                // now empty and no event has subscribers.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one LButtonDblClk delegate; Init runs first if the connection point was never
        /// found or was released.
        /// </summary>
        public void add_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // If Advise throws, the new helper is neither added to the list nor given its
                // delegate, and the lock is still released.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_LButtonDblClkDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first matching LButtonDblClk helper and unadvises it with the cookie
        /// stored at add time.
        /// </summary>
        public void remove_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A matching delegate on a helper of another event is impossible here,
                            // because each helper holds exactly one delegate field.
                            if ((helper.m_LButtonDblClkDelegate != null)
                                        && helper.m_LButtonDblClkDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                // The last removal of any event releases the wrapper here,
                                // whichever event type that subscription belonged to.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one RButtonDblClk delegate with its own helper and cookie.
        /// </summary>
        public void add_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // Each Advise yields a separate cookie, so two subscriptions of the same delegate
                // are unadvised independently.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RButtonDblClkDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one RButtonDblClk subscription; other events' helpers and the connection point
        /// are untouched unless this was the last helper.
        /// </summary>
        public void remove_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((helper.m_RButtonDblClkDelegate != null)
                                        && helper.m_RButtonDblClkDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise after RemoveAt: if it throws, the helper is already out
                                // of the list, and finally still releases the lock.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one RButtonDown delegate, following the same lazy Init and Advise path as the
        /// other add_ methods.
        /// </summary>
        public void add_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // The cookie lands directly in helper.m_dwCookie, which is why that field is a
                // public writable field.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RButtonDownDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose RButtonDown delegate equals oldDelegate.
        /// </summary>
        public void remove_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegates of different event types never compare equal here, since
                            // only RButtonDown fields are examined.
                            if ((helper.m_RButtonDownDelegate != null)
                                        && helper.m_RButtonDownDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one RButtonUp delegate; after this call the list holds one more helper than
        /// before.
        /// </summary>
        public void add_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // The helper now receives every event from the component but forwards only
                // RButtonUp once its field is set on the next line.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_RButtonUpDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one RButtonUp subscription, scanning from the start so the earliest-added match
        /// goes first.
        /// </summary>
        public void remove_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality here follows the same rules as in the other
                            // remove_ methods: same target and same method match.
                            if ((helper.m_RButtonUpDelegate != null)
                                        && helper.m_RButtonUpDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one Click delegate. Click has no arguments, but the helper and cookie
        /// handling is identical.
        /// </summary>
        public void add_Click(_IPDF417CtrlEvents_ClickEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // Advise runs under the same lock as the list update, so a concurrent remove_
                // cannot see the connection point without its helper list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ClickDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first Click helper equal to oldDelegate; other Click subscriptions stay
        /// connected.
        /// </summary>
        public void remove_Click(_IPDF417CtrlEvents_ClickEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers added for other events have m_ClickDelegate null and are
                            // skipped.
                            if ((helper.m_ClickDelegate != null)
                                        && helper.m_ClickDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                // When this removal empties the list, the provider goes back to
                                // its constructed state, holding only the container.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one DblClick delegate, the last of the event pairs, in the same way as the
        /// others.
        /// </summary>
        public void add_DblClick(_IPDF417CtrlEvents_DblClickEventHandler NewDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IPDF417CtrlEvents_SinkHelper helper = new _IPDF417CtrlEvents_SinkHelper();

                // Until this line the helper's DblClick field is null, so a double-click raised in
                // between is ignored.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_DblClickDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one DblClick subscription. Like every remove_ here, it never throws for a
        /// delegate that was not added.
        /// </summary>
        public void remove_DblClick(_IPDF417CtrlEvents_DblClickEventHandler oldDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        do 
                        {
                            _IPDF417CtrlEvents_SinkHelper helper = ((_IPDF417CtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The earliest DblClick helper whose delegate equals oldDelegate is
                            // the one removed.
                            if ((helper.m_DblClickDelegate != null)
                                        && helper.m_DblClickDelegate.Equals(oldDelegate))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < cnt))
                                {
                                    break;
                                }
                                // Release and reset of the connection point happen only here and
                                // in the matching branches of the other remove_ methods.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cnt));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Dispose calls the class's Finalize directly and then tells the runtime not to finalize
        /// this object again.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
