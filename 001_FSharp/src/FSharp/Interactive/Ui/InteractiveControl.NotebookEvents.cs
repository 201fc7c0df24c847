/*
 * Connects session events to the host's displayed document and its notebook toggle. Each event
 * gets a subscriber/unsubscriber pair that adds or removes a delegate on one session or toggle
 * event. It also gets an adapter that forwards a (sender, args) call to a curried F# callback, and
 * a stateless factory singleton that wraps such a callback in a delegate. The handler classes do
 * the work on the host through its shared views map, document blocks and session: they drop or
 * move cell sections, rebuild when positions cannot be patched, flip notebook mode, sync the
 * toggle and pass notices on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Operations;

namespace FSharp.Interactive.Ui
{
    public static partial class InteractiveControl
    {
        internal sealed partial class CellHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Cell, Unit>>, FSharpHandler<Cell>>
        {
            /// <summary>
            /// Builds a new CellEventAdapter for each call, so every returned delegate keeps its
            /// own callback and can later be removed on its own.
            /// </summary>
            public override FSharpHandler<Cell> Invoke(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback)
            {
                return new FSharpHandler<Cell>(new CellEventAdapter(callback).Invoke);
            }

            /// <summary>
            /// The factory keeps no per-call state, so one shared instance serves every
            /// subscription.
            /// </summary>
            internal static readonly CellHandlerFactory Instance = new CellHandlerFactory();
        }

        /// <summary>
        /// Runs when the session drops a cell. It ends any edit first, then removes the view, then
        /// refreshes, so no step works on a view that is already gone.
        /// </summary>
        internal sealed class CellRemovedHandler : FSharpFunc<Cell, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Cell cell)
            {
                // This is a reference comparison, so editing ends only when the removed object is
                // the exact cell being edited. Ending the edit first keeps the editor from holding
                // a cell whose section is about to leave the document.
                if (ReferenceEquals(cell, @this.editing))
                {
                    @this.endEdit();
                }

                {
                    CellView.CellRenderer cellView = null;
                    // A cell with no entry in views is skipped. The section leaves the document
                    // before dropView runs, because the section is read from the view entry that
                    // dropView takes away.
                    if (@this.views.TryGetValue(cell, out cellView))
                    {
                        @this.document.Blocks.Remove(cellView.section);
                        @this.dropView(cell);
                    }
                }

                SessionManager session = this.@this.session;
                // When the last cell is gone, rebuild runs instead of a stale refresh. The early
                // return keeps refreshStale from also running after the rebuild.
                if (((IReadOnlyCollection<Cell>)session.cells).Count == 0)
                {
                    @this.rebuild();
                    return null;
                }

                @this.refreshStale();
                return null;
            }
        }

        /// <summary>
        /// Adds the given delegate to the cellMoved event of the session passed in at construction.
        /// </summary>
        internal sealed class CellMovedSubscriber : FSharpFunc<FSharpHandler<Tuple<Cell, Cell, bool>>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal CellMovedSubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Tuple<Cell, Cell, bool>> eventDelegate)
            {
                eventTarget.cellMoved.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from cellMoved. It must get the same delegate instance that was
        /// added, or nothing is removed.
        /// </summary>
        internal sealed class CellMovedUnsubscriber : FSharpFunc<FSharpHandler<Tuple<Cell, Cell, bool>>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal CellMovedUnsubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Tuple<Cell, Cell, bool>> eventDelegate)
            {
                eventTarget.cellMoved.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Bridges a (sender, args) delegate call to a curried two-argument F# callback.
        /// </summary>
        internal sealed class CellMovedAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell, bool>, Unit>> callback;

            public CellMovedAdapter(FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell, bool>, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Tuple<Cell, Cell, bool> args)
            {
                // InvokeFast applies sender and the whole tuple in one call instead of building a
                // partial application first.
                FSharpFunc<object, Tuple<Cell, Cell, bool>>.InvokeFast(callback, sender, args);
            }
        }

        /// <summary>
        /// Turns an F# callback into a delegate that the cellMoved subscriber pair can add and
        /// remove.
        /// </summary>
        internal sealed class CellMovedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell, bool>, Unit>>, FSharpHandler<Tuple<Cell, Cell, bool>>>
        {
            [DebuggerNonUserCode]
            internal CellMovedHandlerFactory()
            {
            }

            public override FSharpHandler<Tuple<Cell, Cell, bool>> Invoke(FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell, bool>, Unit>> callback)
            {
                return new FSharpHandler<Tuple<Cell, Cell, bool>>(new CellMovedAdapter(callback).Invoke);
            }

            internal static readonly CellMovedHandlerFactory Instance = new CellMovedHandlerFactory();
        }

        /// <summary>
        /// Handles a moved cell. Item1 is the moved cell, Item2 is the cell it is placed against,
        /// and Item3 chooses after (true) or before (false). For example, moving A after B removes
        /// A's section and inserts it after B's section.
        /// </summary>
        internal sealed class CellMovedHandler : FSharpFunc<Tuple<Cell, Cell, bool>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Tuple<Cell, Cell, bool> tupledArg)
            {
                Cell item = tupledArg.Item1;
                Cell cell = tupledArg.Item2;
                bool item2 = tupledArg.Item3;
                CellView.CellRenderer cellView = null;
                bool flag = @this.views.TryGetValue(item, out cellView);
                CellView.CellRenderer cellView2 = null;
                bool flag2 = @this.views.TryGetValue(cell, out cellView2);
                // Both cells need a view to place one section relative to the other. If either
                // view is missing, the whole document is rebuilt instead.
                if (flag && flag2)
                {
                    // Taking the section out first means it ends up only at its new place next to
                    // the anchor section.
                    @this.document.Blocks.Remove(cellView.section);
                    if (item2)
                    {
                        @this.document.Blocks.InsertAfter(cellView2.section, cellView.section);
                    }
                    else
                    {
                        @this.document.Blocks.InsertBefore(cellView2.section, cellView.section);
                    }
                }
                else
                {
                    @this.rebuild();
                }

                // Runs after both branches, so the stale refresh follows the patch and the rebuild
                // alike.
                @this.refreshStale();
                return null;
            }
        }

        /// <summary>
        /// Adds a delegate to the toggle's Checked event.
        /// </summary>
        internal sealed class NotebookCheckedSubscriber : FSharpFunc<System.Windows.RoutedEventHandler, Unit>
        {
            public ToggleButton notebookToggle;

            [DebuggerNonUserCode]
            internal NotebookCheckedSubscriber(ToggleButton notebookToggle)
            {
                this.notebookToggle = notebookToggle;
            }

            public override Unit Invoke(System.Windows.RoutedEventHandler eventDelegate)
            {
                notebookToggle.Checked += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from the toggle's Checked event. It needs the same delegate instance
        /// that was added.
        /// </summary>
        internal sealed class NotebookCheckedUnsubscriber : FSharpFunc<System.Windows.RoutedEventHandler, Unit>
        {
            public ToggleButton notebookToggle;

            [DebuggerNonUserCode]
            internal NotebookCheckedUnsubscriber(ToggleButton notebookToggle)
            {
                this.notebookToggle = notebookToggle;
            }

            public override Unit Invoke(System.Windows.RoutedEventHandler eventDelegate)
            {
                notebookToggle.Checked -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Forwards a RoutedEventHandler call (sender, args) to a curried F# callback.
        /// </summary>
        internal sealed class RoutedEventInvoker3
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventInvoker3(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                // Both arguments are applied in one call through InvokeFast.
                FSharpFunc<object, RoutedEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Wraps a curried callback in a RoutedEventHandler. Each call builds a fresh invoker, so
        /// each delegate has its own identity for removal.
        /// </summary>
        internal sealed class RoutedEventHandlerFactory4 : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, System.Windows.RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal RoutedEventHandlerFactory4()
            {
            }

            public override System.Windows.RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new System.Windows.RoutedEventHandler(new RoutedEventInvoker3(callback).Invoke);
            }

            internal static readonly RoutedEventHandlerFactory4 Instance = new RoutedEventHandlerFactory4();
        }

        /// <summary>
        /// Checking the toggle only sets the session's Notebook flag. It does no view work itself.
        /// </summary>
        internal sealed class NotebookEnabler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs e)
            {
                this.@this.session.Notebook = true;
                return null;
            }
        }

        /// <summary>
        /// Adds a delegate to the toggle's Unchecked event.
        /// </summary>
        internal sealed class NotebookUncheckedSubscriber : FSharpFunc<System.Windows.RoutedEventHandler, Unit>
        {
            public ToggleButton notebookToggle;

            [DebuggerNonUserCode]
            internal NotebookUncheckedSubscriber(ToggleButton notebookToggle)
            {
                this.notebookToggle = notebookToggle;
            }

            public override Unit Invoke(System.Windows.RoutedEventHandler eventDelegate)
            {
                notebookToggle.Unchecked += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from the toggle's Unchecked event. It needs the same delegate
        /// instance that was added.
        /// </summary>
        internal sealed class NotebookUncheckedUnsubscriber : FSharpFunc<System.Windows.RoutedEventHandler, Unit>
        {
            public ToggleButton notebookToggle;

            [DebuggerNonUserCode]
            internal NotebookUncheckedUnsubscriber(ToggleButton notebookToggle)
            {
                this.notebookToggle = notebookToggle;
            }

            public override Unit Invoke(System.Windows.RoutedEventHandler eventDelegate)
            {
                notebookToggle.Unchecked -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Does the same work as RoutedEventInvoker3, but serves the Unchecked wiring.
        /// </summary>
        internal sealed class RoutedEventInvokerAlt
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventInvokerAlt(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds RoutedEventHandler delegates for the Unchecked subscription, one new invoker per
        /// callback.
        /// </summary>
        internal sealed class RoutedEventHandlerFactoryAlt : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, System.Windows.RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal RoutedEventHandlerFactoryAlt()
            {
            }

            public override System.Windows.RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new System.Windows.RoutedEventHandler(new RoutedEventInvokerAlt(callback).Invoke);
            }

            internal static readonly RoutedEventHandlerFactoryAlt Instance = new RoutedEventHandlerFactoryAlt();
        }

        /// <summary>
        /// Unchecking the toggle clears the session's Notebook flag. It does nothing else.
        /// </summary>
        internal sealed class NotebookDisabler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs e)
            {
                this.@this.session.Notebook = false;
                return null;
            }
        }

        /// <summary>
        /// Adds the given delegate to the session's notebookChanged event.
        /// </summary>
        internal sealed class NotebookChangedSubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal NotebookChangedSubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                eventTarget.notebookChanged.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from notebookChanged. It needs the same delegate instance that was
        /// added.
        /// </summary>
        internal sealed class NotebookChangedUnsubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal NotebookChangedUnsubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                eventTarget.notebookChanged.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Forwards a (sender, Unit) call to a curried callback, for events that carry no data.
        /// </summary>
        internal sealed class UnitEventAdapter2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public UnitEventAdapter2(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Unit args)
            {
                FSharpFunc<object, Unit>.InvokeFast(callback, sender, args);
            }
        }

        /// <summary>
        /// Wraps a callback in an FSharpHandler&lt;Unit&gt; through a new UnitEventAdapter2 for
        /// each call.
        /// </summary>
        internal sealed class UnitHandlerFactory2 : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            [DebuggerNonUserCode]
            internal UnitHandlerFactory2()
            {
            }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                return new FSharpHandler<Unit>(new UnitEventAdapter2(callback).Invoke);
            }

            internal static readonly UnitHandlerFactory2 Instance = new UnitHandlerFactory2();
        }

        /// <summary>
        /// Brings the toggle and the document in line with the session's notebook flag after that
        /// flag changes.
        /// </summary>
        internal sealed class NotebookToggleSync : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ToggleButton notebookToggle;

            public override Unit Invoke(Unit unit)
            {
                // The toggle is set from the session's value, so the session stays the source of
                // truth. Changing IsChecked on a ToggleButton raises its Checked or Unchecked
                // event when the value actually changes.
                notebookToggle.IsChecked = new bool?(@this.session.notebook);
                // Leaving notebook mode ends any edit in progress before refreshStale runs.
                // Turning the mode on does not start one.
                if (!@this.session.notebook)
                {
                    @this.endEdit();
                }

                @this.refreshStale();
                return null;
            }
        }

        /// <summary>
        /// Adds the given delegate to the session's noticeAdded event.
        /// </summary>
        internal sealed class NoticeAddedSubscriber : FSharpFunc<FSharpHandler<Notice>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal NoticeAddedSubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Notice> eventDelegate)
            {
                eventTarget.noticeAdded.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from noticeAdded. It needs the same delegate instance that was added.
        /// </summary>
        internal sealed class NoticeAddedUnsubscriber : FSharpFunc<FSharpHandler<Notice>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal NoticeAddedUnsubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<Notice> eventDelegate)
            {
                eventTarget.noticeAdded.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Forwards a (sender, Notice) call to a curried F# callback.
        /// </summary>
        internal sealed class NoticeEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Notice, Unit>> callback;

            public NoticeEventAdapter(FSharpFunc<object, FSharpFunc<Notice, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Notice args)
            {
                FSharpFunc<object, Notice>.InvokeFast(callback, sender, args);
            }
        }

        /// <summary>
        /// Wraps a callback in an FSharpHandler&lt;Notice&gt;, with one new adapter for each call.
        /// </summary>
        internal sealed class NoticeHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Notice, Unit>>, FSharpHandler<Notice>>
        {
            [DebuggerNonUserCode]
            internal NoticeHandlerFactory()
            {
            }

            public override FSharpHandler<Notice> Invoke(FSharpFunc<object, FSharpFunc<Notice, Unit>> callback)
            {
                return new FSharpHandler<Notice>(new NoticeEventAdapter(callback).Invoke);
            }

            internal static readonly NoticeHandlerFactory Instance = new NoticeHandlerFactory();
        }

        /// <summary>
        /// Passes each new notice to the host's addNotice. Sender is ignored.
        /// </summary>
        internal sealed class NoticeRelay : FSharpFunc<Notice, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Notice n)
            {
                @this.addNotice(n);
                return null;
            }
        }

        /// <summary>
        /// Adds the given delegate to the session's stateChanged event.
        /// </summary>
        internal sealed class StateChangedSubscriber : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal StateChangedSubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate)
            {
                eventTarget.stateChanged.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from stateChanged. It needs the same delegate instance that was
        /// added.
        /// </summary>
        internal sealed class StateChangedUnsubscriber : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCode]
            internal StateChangedUnsubscriber(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate)
            {
                eventTarget.stateChanged.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Forwards a (sender, SessionState) call to a curried F# callback.
        /// </summary>
        internal sealed class StateEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback;

            public StateEventAdapter(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, SessionState args)
            {
                // Sender and state are applied in a single InvokeFast call rather than one
                // argument at a time.
                FSharpFunc<object, SessionState>.InvokeFast(callback, sender, args);
            }
        }
    }
}
