/*
 * Closure classes that connect the cell bar to editor, WPF and session events and turn them into
 * calls on CellBar. Most of them hold just the values one callback needs: a view, a bar, a cell, a
 * record or a label. WPF and editor events are bridged to F# events in threes: an adder and a
 * remover attach or detach a delegate on one source object, and a shared factory wraps a curried
 * sender-then-args function into that delegate type. RuntimeHelpers.CreateEvent combines the
 * three, and AddToObservable subscribes to the result. Work that changes the run list is posted to
 * the view's dispatcher with BeginInvoke.
 */
using FSharp.Interactive;
using FSharp.Interactive.Editor;
using static FSharp.Interactive.Logic.ScriptCells;
using static FSharp.Interactive.Settings;
using Interactive.Startup;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Text.Editor;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Unit = Microsoft.FSharp.Core.Unit;
using CellRunClosure2 = Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.VisualStudio.Text.Editor.IWpfTextView, int, FSharp.Interactive.Editor.CellRun, Microsoft.FSharp.Core.Unit>;

namespace CellBarEvents
{
    internal static class CellBarWiring
    {
        /// <summary>
        /// CellBar's static constructor writes and reads this field. That access runs the static
        /// constructor below, so CellBar's static fields are filled before CellBar reads them. The
        /// value itself is not read for anything else.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int InitState;

        /// <summary>
        /// Sets each static field of CellBar in turn and raises initLevel after each one: 4 once
        /// onRun is set, 5 once replaced exists, 6 once sessionChanged exists. Every guard in
        /// CellBar checks its own threshold. A guard that sees a lower level calls FailStaticInit,
        /// which throws instead of letting the guard read a field that may still be null.
        /// </summary>
        static CellBarWiring()
        {
            // onRun starts as a handler that does nothing. The run actions read CellBar.onRun when
            // they are clicked, not when they are built, so a later assignment through OnRun also
            // reaches links that are already drawn.
            CellBar.onRun = CellRunCallback.Instance;
            CellBar.initLevel = 4;
            CellBar.replaced = new FSharpEvent<Tuple<Cell, Cell>>();
            CellBar.initLevel = 5;
            CellBar.sessionChanged = new FSharpEvent<Unit>();
            CellBar.initLevel = 6;
        }

        /// <summary>
        /// Subscribe half of a pair that exposes one Cell's changed event as an F# event: it
        /// attaches the given handler to cell.changed.Publish.
        /// </summary>
        [Serializable]
        internal sealed class CellChangedSubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCode]
            internal CellChangedSubscriber(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.changed.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half of the pair above. RemoveHandler only finds a delegate equal to the one
        /// that was attached, so it must receive the same handler that the subscriber got.
        /// </summary>
        [Serializable]
        internal sealed class CellChangedUnsubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCode]
            internal CellChangedUnsubscriber(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.changed.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Carries a curried F# function, sender first and then the argument, so that its Invoke
        /// can serve as the target method of an FSharpHandler&lt;Unit&gt;. InvokeFast applies both
        /// arguments in one call instead of building the partial application for the sender first.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class UnitHandlerAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public UnitHandlerAdapter(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Unit args)
            {
                FSharpFunc<object, Unit>.InvokeFast(callback, sender, args);
            }
        }

        /// <summary>
        /// Builds a Unit-event delegate from a curried function. Each call wraps the function in a
        /// new adapter, so each subscription gets its own delegate. The factory holds no state,
        /// which is why one shared Instance serves all callers.
        /// </summary>
        [Serializable]
        internal sealed class UnitHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            internal static readonly UnitHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal UnitHandlerFactory()
            {
            }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                return new FSharpHandler<Unit>(new UnitHandlerAdapter(callback).Invoke);
            }

            static UnitHandlerFactory()
            {
                Instance = new UnitHandlerFactory();
            }
        }

        /// <summary>
        /// Starting value of CellBar.onRun. It takes the view, the cell index and the run mode,
        /// does nothing and returns null, so Run, Run to here and Debug clicks have no effect until
        /// OnRun is assigned.
        /// </summary>
        [Serializable]
        internal sealed class CellRunCallback : CellRunClosure2
        {
            internal static readonly CellRunCallback Instance;

            [DebuggerNonUserCode]
            internal CellRunCallback()
            {
            }

            public override Unit Invoke(IWpfTextView _arg3, int _arg2, CellRun _arg1)
            {
                return null;
            }

            static CellRunCallback()
            {
                Instance = new CellRunCallback();
            }
        }

        /// <summary>
        /// With the remover and MouseEventHandlerFactory below, this makes a Border's MouseEnter
        /// event an F# event for CellBar.link. The adder attaches the delegate that the factory
        /// built.
        /// </summary>
        [Serializable]
        internal sealed class BorderMouseEnterAdder : FSharpFunc<MouseEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseEnterAdder(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseEventHandler eventDelegate)
            {
                ((UIElement)border).MouseEnter += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches the MouseEnter delegate. Together with the adder, this gives the event created
        /// in link a way to unsubscribe.
        /// </summary>
        [Serializable]
        internal sealed class BorderMouseEnterRemover : FSharpFunc<MouseEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseEnterRemover(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseEventHandler eventDelegate)
            {
                ((UIElement)border).MouseEnter -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter for MouseEventHandler delegates. It forwards the sender and the mouse args to
        /// the curried function in one InvokeFast call.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback;

            public MouseEventAdapter(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, MouseEventArgs e)
            {
                FSharpFunc<object, MouseEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Wraps a curried function in a new MouseEventAdapter for each subscription. It is used
        /// for the MouseEnter event.
        /// </summary>
        [Serializable]
        internal sealed class MouseEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>>, MouseEventHandler>
        {
            internal static readonly MouseEventHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal MouseEventHandlerFactory()
            {
            }

            public override MouseEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback)
            {
                return new MouseEventHandler(new MouseEventAdapter(callback).Invoke);
            }

            static MouseEventHandlerFactory()
            {
                Instance = new MouseEventHandlerFactory();
            }
        }

        /// <summary>
        /// Handler for a link's MouseEnter: it underlines the label while the pointer is over the
        /// border. UnderlineOnLeave takes the underline off again.
        /// </summary>
        [Serializable]
        internal sealed class UnderlineOnHover : FSharpFunc<MouseEventArgs, Unit>
        {
            public TextBlock label;

            [DebuggerNonUserCode]
            internal UnderlineOnHover(TextBlock label)
            {
                this.label = label;
            }

            public override Unit Invoke(MouseEventArgs _arg4)
            {
                label.TextDecorations = TextDecorations.Underline;
                return null;
            }
        }

        /// <summary>
        /// MouseLeave counterpart of the MouseEnter adder. It is paired with the remover below and
        /// MouseEventArgsHandlerFactory.
        /// </summary>
        [Serializable]
        internal sealed class BorderMouseLeaveAdder : FSharpFunc<MouseEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseLeaveAdder(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseEventHandler eventDelegate)
            {
                ((UIElement)border).MouseLeave += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches the MouseLeave delegate that the adder above attached.
        /// </summary>
        [Serializable]
        internal sealed class BorderMouseLeaveRemover : FSharpFunc<MouseEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseLeaveRemover(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseEventHandler eventDelegate)
            {
                ((UIElement)border).MouseLeave -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Same forwarding as MouseEventAdapter. This copy backs the delegates built for
        /// MouseLeave.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseEventArgsAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback;

            public MouseEventArgsAdapter(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, MouseEventArgs e)
            {
                FSharpFunc<object, MouseEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds MouseLeave delegates, each around its own MouseEventArgsAdapter.
        /// </summary>
        [Serializable]
        internal sealed class MouseEventArgsHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>>, MouseEventHandler>
        {
            internal static readonly MouseEventArgsHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal MouseEventArgsHandlerFactory()
            {
            }

            public override MouseEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseEventArgs, Unit>> callback)
            {
                return new MouseEventHandler(new MouseEventArgsAdapter(callback).Invoke);
            }

            static MouseEventArgsHandlerFactory()
            {
                Instance = new MouseEventArgsHandlerFactory();
            }
        }

        /// <summary>
        /// Handler for a link's MouseLeave: it sets TextDecorations to null, which takes off the
        /// underline that the enter handler set.
        /// </summary>
        [Serializable]
        internal sealed class UnderlineOnLeave : FSharpFunc<MouseEventArgs, Unit>
        {
            public TextBlock label;

            [DebuggerNonUserCode]
            internal UnderlineOnLeave(TextBlock label)
            {
                this.label = label;
            }

            public override Unit Invoke(MouseEventArgs _arg5)
            {
                label.TextDecorations = null;
                return null;
            }
        }

        /// <summary>
        /// A link's click is taken on the left button's release, not on its press. This adder
        /// attaches to MouseLeftButtonUp.
        /// </summary>
        [Serializable]
        internal sealed class BorderLeftButtonUpAdder : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderLeftButtonUpAdder(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                ((UIElement)border).MouseLeftButtonUp += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches the MouseLeftButtonUp delegate that the adder above attached.
        /// </summary>
        [Serializable]
        internal sealed class BorderLeftButtonUpRemover : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderLeftButtonUpRemover(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                ((UIElement)border).MouseLeftButtonUp -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Forwards the sender and the MouseButtonEventArgs to the curried function for the click
        /// event.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseButtonEventArgsAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback;

            public MouseButtonEventArgsAdapter(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, MouseButtonEventArgs e)
            {
                FSharpFunc<object, MouseButtonEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds a MouseButtonEventHandler around a new adapter for each subscription.
        /// </summary>
        [Serializable]
        internal sealed class MouseButtonHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>>, MouseButtonEventHandler>
        {
            internal static readonly MouseButtonHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal MouseButtonHandlerFactory()
            {
            }

            public override MouseButtonEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                return new MouseButtonEventHandler(new MouseButtonEventArgsAdapter(callback).Invoke);
            }

            static MouseButtonHandlerFactory()
            {
                Instance = new MouseButtonHandlerFactory();
            }
        }

        /// <summary>
        /// Click handler for a link: it wraps the link's action so that the action runs on button
        /// release.
        /// </summary>
        [Serializable]
        internal sealed class HandledMouseButtonAction : FSharpFunc<MouseButtonEventArgs, Unit>
        {
            public FSharpFunc<Unit, Unit> action;

            [DebuggerNonUserCode]
            internal HandledMouseButtonAction(FSharpFunc<Unit, Unit> action)
            {
                this.action = action;
            }

            public override Unit Invoke(MouseButtonEventArgs e)
            {
                // The event is marked handled before the action runs. Handlers further along the
                // routed event's route that do not ask for handled events then do not act on the
                // same release.
                e.Handled = true;
                return action.Invoke(null);
            }
        }

        /// <summary>
        /// True for a cell that has a marker line; marker is a line number and is negative when the
        /// cell has none. Render uses this test to find the first such cell, which is the only one
        /// that may carry the session badge.
        /// </summary>
        [Serializable]
        internal sealed class ScriptCellIndexValid : FSharpFunc<ScriptCell, bool>
        {
            internal static readonly ScriptCellIndexValid Instance;

            [DebuggerNonUserCode]
            internal ScriptCellIndexValid()
            {
            }

            public override bool Invoke(ScriptCell c)
            {
                return c.marker >= 0;
            }

            static ScriptCellIndexValid()
            {
                Instance = new ScriptCellIndexValid();
            }
        }

        /// <summary>
        /// Action behind a cell's Run link. It captures the bar and the cell's position in the cell
        /// list, not the cell itself, so onRun receives the index as it was when Render built the
        /// link.
        /// </summary>
        [Serializable]
        internal sealed class RunCellOneAction : FSharpFunc<Unit, Unit>
        {
            public CellBar @this;

            public int Index;

            [DebuggerNonUserCode]
            internal RunCellOneAction(CellBar @this, int index)
            {
                this.@this = @this;
                this.Index = index;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // initLevel below 4 means the static constructor has not yet stored onRun.
                // FailStaticInit then throws instead of calling a null function.
                if (CellBar.initLevel < 4)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                // Applies all three curried arguments in one call. The view is read from the bar
                // at click time.
                return FSharpFunc<IWpfTextView, int>.InvokeFast<CellRun, Unit>(CellBar.onRun, @this.view, Index, CellRun.One);
            }
        }

        /// <summary>
        /// Like RunCellOneAction, but it passes CellRun.ToHere. Render only offers this link on
        /// cells after the first one.
        /// </summary>
        [Serializable]
        internal sealed class RunCellToHereAction : FSharpFunc<Unit, Unit>
        {
            public CellBar @this;

            public int Index;

            [DebuggerNonUserCode]
            internal RunCellToHereAction(CellBar @this, int index)
            {
                this.@this = @this;
                this.Index = index;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                if (CellBar.initLevel < 4)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return FSharpFunc<IWpfTextView, int>.InvokeFast<CellRun, Unit>(CellBar.onRun, @this.view, Index, CellRun.ToHere);
            }
        }

        /// <summary>
        /// Like RunCellOneAction, but it passes CellRun.Debug for the Debug link.
        /// </summary>
        [Serializable]
        internal sealed class RunCellDebugAction : FSharpFunc<Unit, Unit>
        {
            public CellBar @this;

            public int Index;

            [DebuggerNonUserCode]
            internal RunCellDebugAction(CellBar @this, int index)
            {
                this.@this = @this;
                this.Index = index;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                if (CellBar.initLevel < 4)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return FSharpFunc<IWpfTextView, int>.InvokeFast<CellRun, Unit>(CellBar.onRun, @this.view, Index, CellRun.Debug);
            }
        }

        /// <summary>
        /// Callback that CellBar.Sent passes to the new record's Watch. When invoked, it raises the
        /// run-sent notification through CellBarOps for the same bar, session and record. Sent
        /// makes this same call right after it records the run.
        /// </summary>
        [Serializable]
        internal sealed class SessionRecordRunner : FSharpFunc<Unit, Unit>
        {
            public CellBar @this;

            public SessionManager session;

            public CellRunRecord record;

            [DebuggerNonUserCode]
            internal SessionRecordRunner(CellBar @this, SessionManager session, CellRunRecord record)
            {
                this.@this = @this;
                this.session = session;
                this.record = record;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                CellBarOps.RaiseRunSent(@this, session, record, unitVar0);
                return null;
            }
        }

        /// <summary>
        /// Reference test used by Replaced. If some record already follows the fresh cell, the
        /// replacement has already been applied, so a repeated notification is skipped and does not
        /// add a second watch.
        /// </summary>
        [Serializable]
        internal sealed class RecordMatchesCell : FSharpFunc<CellRunRecord, bool>
        {
            public Cell fresh;

            [DebuggerNonUserCode]
            internal RecordMatchesCell(Cell fresh)
            {
                this.fresh = fresh;
            }

            public override bool Invoke(CellRunRecord r)
            {
                return object.ReferenceEquals(r.currentCell, fresh);
            }
        }

        /// <summary>
        /// Watch callback that Replaced installs on the fresh cell of a rerun, one for each record
        /// it moves.
        /// </summary>
        [Serializable]
        internal sealed class RenderAfterRun : FSharpFunc<Unit, Unit>
        {
            public CellBar @this;

            public Cell fresh;

            public CellRunRecord Record;

            [DebuggerNonUserCode]
            internal RenderAfterRun(CellBar @this, Cell fresh, CellRunRecord record)
            {
                this.@this = @this;
                this.fresh = fresh;
                this.Record = record;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // Replaced sets generationNumber to -1. The first call after the fresh cell
                // finishes stamps the record with the session's generation at that moment, for
                // example 3, and isLive later compares that number with the session's current
                // generation. Calls made while the cell still runs leave -1. Later calls see a
                // value of 0 or more and keep it.
                if (Record.generationNumber < 0 && fresh.currentState.IsFinished)
                {
                    Record.generationNumber = Record.session.generation;
                }
                // Render is posted with BeginInvoke, so it runs on the view's dispatcher thread
                // whichever thread invokes this callback. WPF elements may only be touched on that
                // thread.
                _ = @this.view.VisualElement.Dispatcher.BeginInvoke(new Action(@this.Render));
                return null;
            }
        }

        /// <summary>
        /// Drops the null slots of LastRuns, which are cells with no run, before Prune builds its
        /// set of records to keep.
        /// </summary>
        [Serializable]
        internal sealed class RecordExistsPredicate : FSharpFunc<CellRunRecord, bool>
        {
            internal static readonly RecordExistsPredicate Instance;

            [DebuggerNonUserCode]
            internal RecordExistsPredicate()
            {
            }

            public override bool Invoke(CellRunRecord r)
            {
                if (r == null)
                {
                    return false;
                }
                return true;
            }

            static RecordExistsPredicate()
            {
                Instance = new RecordExistsPredicate();
            }
        }

        /// <summary>
        /// Prune keeps a record only if its session, compared by reference, is still in
        /// Sessions.ListAll(). A different session object does not match, even one with the same
        /// name.
        /// </summary>
        [Serializable]
        internal sealed class SessionMatchPredicate : FSharpFunc<SessionManager, bool>
        {
            public CellRunRecord Record;

            [DebuggerNonUserCode]
            internal SessionMatchPredicate(CellRunRecord r)
            {
                this.Record = r;
            }

            public override bool Invoke(SessionManager s)
            {
                return object.ReferenceEquals(s, Record.session);
            }
        }

        /// <summary>
        /// Holds a view so that Invoke can create a CellBar for it. Each call builds a new bar with
        /// an empty run list.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class CellBarFactory
        {
            public IWpfTextView view;

            public CellBarFactory(IWpfTextView view)
            {
                this.view = view;
            }

            internal CellBar Invoke()
            {
                return new CellBar(view);
            }
        }

        /// <summary>
        /// With the remover and the factory below, this makes the view's LayoutChanged event an F#
        /// event. The adder attaches the built delegate.
        /// </summary>
        [Serializable]
        internal sealed class LayoutChangedAdder : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
        {
            public IWpfTextView view;

            [DebuggerNonUserCode]
            internal LayoutChangedAdder(IWpfTextView view)
            {
                this.view = view;
            }

            public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
            {
                view.LayoutChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches the LayoutChanged delegate that the adder above attached.
        /// </summary>
        [Serializable]
        internal sealed class LayoutChangedRemover : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
        {
            public IWpfTextView view;

            [DebuggerNonUserCode]
            internal LayoutChangedRemover(IWpfTextView view)
            {
                this.view = view;
            }

            public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
            {
                view.LayoutChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Forwards the sender and the layout args to the curried function in one InvokeFast call.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class LayoutChangedAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback;

            public LayoutChangedAdapter(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, TextViewLayoutChangedEventArgs e)
            {
                FSharpFunc<object, TextViewLayoutChangedEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds an EventHandler&lt;TextViewLayoutChangedEventArgs&gt; around a new adapter for
        /// each subscription.
        /// </summary>
        [Serializable]
        internal sealed class LayoutChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>>, EventHandler<TextViewLayoutChangedEventArgs>>
        {
            internal static readonly LayoutChangedHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal LayoutChangedHandlerFactory()
            {
            }

            public override EventHandler<TextViewLayoutChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
            {
                return new EventHandler<TextViewLayoutChangedEventArgs>(new LayoutChangedAdapter(callback).Invoke);
            }

            static LayoutChangedHandlerFactory()
            {
                Instance = new LayoutChangedHandlerFactory();
            }
        }

        /// <summary>
        /// Redraws on every layout change, because the bars are placed against formatted text lines
        /// that scrolling or reformatting moves. The args are ignored, since Render rebuilds every
        /// adornment anyway.
        /// </summary>
        [Serializable]
        internal sealed class RenderOnLayoutChanged : FSharpFunc<TextViewLayoutChangedEventArgs, Unit>
        {
            public CellBar bar;

            [DebuggerNonUserCode]
            internal RenderOnLayoutChanged(CellBar bar)
            {
                this.bar = bar;
            }

            public override Unit Invoke(TextViewLayoutChangedEventArgs _arg6)
            {
                bar.Render();
                return null;
            }
        }

        /// <summary>
        /// Used by CellBar.OnCellReplaced. It splits the (old, fresh) pair and posts Replaced to
        /// the view's dispatcher, so the run list is changed on the view's thread.
        /// </summary>
        [Serializable]
        internal sealed class ReplacedCellDispatcher : FSharpFunc<Tuple<Cell, Cell>, Unit>
        {
            public IWpfTextView view;

            public CellBar bar;

            [DebuggerNonUserCode]
            internal ReplacedCellDispatcher(IWpfTextView view, CellBar bar)
            {
                this.view = view;
                this.bar = bar;
            }

            public override Unit Invoke(Tuple<Cell, Cell> tupledArg)
            {
                Cell item = tupledArg.Item1;
                Cell item2 = tupledArg.Item2;
                _ = view.VisualElement.Dispatcher.BeginInvoke(new Action(new ReplacedInvoker(bar, item, item2).Invoke));
                return null;
            }
        }

        /// <summary>
        /// Carries the bar and both cells to the dispatcher, where Invoke calls Replaced with them.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ReplacedInvoker
        {
            public CellBar bar;

            public Cell old;

            public Cell fresh;

            public ReplacedInvoker(CellBar bar, Cell old, Cell fresh)
            {
                this.bar = bar;
                this.old = old;
                this.fresh = fresh;
            }

            internal void Invoke()
            {
                bar.Replaced(old, fresh);
            }
        }

        /// <summary>
        /// Settings handler: it ignores the new values and schedules a render, because Render reads
        /// Settings.current itself.
        /// </summary>
        [Serializable]
        internal sealed class ApplySettingsHandler : FSharpFunc<Values, Unit>
        {
            public IWpfTextView view;

            public CellBar bar;

            [DebuggerNonUserCode]
            internal ApplySettingsHandler(IWpfTextView view, CellBar bar)
            {
                this.view = view;
                this.bar = bar;
            }

            public override Unit Invoke(Values _arg7)
            {
                CellBarOps.ScheduleRender(view, bar, null);
                return null;
            }
        }

        /// <summary>
        /// Same scheduled render as the settings handler, for an event that carries no value.
        /// </summary>
        [Serializable]
        internal sealed class ApplyBarHandler : FSharpFunc<Unit, Unit>
        {
            public IWpfTextView view;

            public CellBar bar;

            [DebuggerNonUserCode]
            internal ApplyBarHandler(IWpfTextView view, CellBar bar)
            {
                this.view = view;
                this.bar = bar;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                CellBarOps.ScheduleRender(view, bar, null);
                return null;
            }
        }

        /// <summary>
        /// Session change handler: it posts a prune and a render to the view's dispatcher instead
        /// of running them on the raising thread.
        /// </summary>
        [Serializable]
        internal sealed class PruneAndRenderDispatcher : FSharpFunc<Unit, Unit>
        {
            public IWpfTextView view;

            public CellBar bar;

            [DebuggerNonUserCode]
            internal PruneAndRenderDispatcher(IWpfTextView view, CellBar bar)
            {
                this.view = view;
                this.bar = bar;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                _ = view.VisualElement.Dispatcher.BeginInvoke(new Action(new PruneAndRenderAction(bar).Invoke));
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class PruneAndRenderAction
        {
            public CellBar bar;

            public PruneAndRenderAction(CellBar bar)
            {
                this.bar = bar;
            }

            /// <summary>
            /// Prune must come before Render, so that records of sessions that are gone, or records
            /// that no longer hold a cell's last run, are not drawn.
            /// </summary>
            internal void Invoke()
            {
                bar.Prune();
                bar.Render();
            }
        }

        /// <summary>
        /// With the remover and EventHandlerFactory below, this makes the view's Closed event an F#
        /// event.
        /// </summary>
        [Serializable]
        internal sealed class ViewClosedAdder : FSharpFunc<EventHandler, Unit>
        {
            public IWpfTextView view;

            [DebuggerNonUserCode]
            internal ViewClosedAdder(IWpfTextView view)
            {
                this.view = view;
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                view.Closed += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Detaches the Closed delegate that the adder above attached.
        /// </summary>
        [Serializable]
        internal sealed class ViewClosedRemover : FSharpFunc<EventHandler, Unit>
        {
            public IWpfTextView view;

            [DebuggerNonUserCode]
            internal ViewClosedRemover(IWpfTextView view)
            {
                this.view = view;
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                view.Closed -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter for plain EventHandler delegates. It forwards the sender and the EventArgs to
        /// the curried function.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class EventArgsAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public EventArgsAdapter(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds a plain EventHandler around a new EventArgsAdapter for each subscription.
        /// </summary>
        [Serializable]
        internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
        {
            internal static readonly EventHandlerFactory Instance;

            [DebuggerNonUserCode]
            internal EventHandlerFactory()
            {
            }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler(new EventArgsAdapter(callback).Invoke);
            }

            static EventHandlerFactory()
            {
                Instance = new EventHandlerFactory();
            }
        }

        /// <summary>
        /// Handler for the view's Closed event. It stops the bar's records and then disposes the
        /// four subscriptions it was given for the replaced, settings, session and sessions events.
        /// </summary>
        [Serializable]
        internal sealed class CellBarCloser : FSharpFunc<EventArgs, Unit>
        {
            public CellBar bar;

            public IDisposable replaced;

            public IDisposable settings;

            public IDisposable session;

            public IDisposable sessions;

            [DebuggerNonUserCode]
            internal CellBarCloser(CellBar bar, IDisposable replaced, IDisposable settings, IDisposable session, IDisposable sessions)
            {
                this.bar = bar;
                this.replaced = replaced;
                this.settings = settings;
                this.session = session;
                this.sessions = sessions;
            }

            public override Unit Invoke(EventArgs _arg8)
            {
                // Close runs first, so every record is stopped and the list is emptied before the
                // subscriptions are released.
                bar.Close();
                replaced.Dispose();
                settings.Dispose();
                session.Dispose();
                sessions.Dispose();
                return null;
            }
        }
    }
}
