/*
 * Holds the function objects that connect an InlineResults instance to editor, text buffer,
 * settings, cell and WPF events, plus the filters it uses to pick what to show. Each .NET or F#
 * event is handled with three pieces: a subscriber that adds a delegate, an unsubscriber that
 * removes it, and a factory that wraps a curried callback (sender, then args) into that delegate.
 * Layout changes, cell changes and settings changes all lead to render, and settings changes are
 * queued on the view's dispatcher first. Text edits prune entries whose tracked spans were touched
 * and re-render only when something was removed. Clicks on a result border are marked handled and
 * forwarded to the shared onClick handler, which the static constructor must install before any
 * click runs.
 */
using FSharp.Interactive;
using FSharp.Interactive.Editor;
using FSharp.Interactive.Protocol;
using static FSharp.Interactive.Settings;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace InlineResultsEditor
{
    /// <summary>
    /// Static container whose nested types are the handlers and predicates InlineResults builds at
    /// run time; the only state it touches outside itself is the shared onClick handler and
    /// initStage on InlineResults.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Module)]
    internal static class InlineResultsHandlers
    {
        [CompilerGenerated]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int StaticInitMarker;
        /// <summary>
        /// Installs the default click handler and then raises initStage to 4; CellClickInvoker
        /// checks for that value before it reads onClick.
        /// </summary>
        static InlineResultsHandlers()
        {
            // Assigned before initStage is raised, so any reader that sees stage 4 also sees a
            // non-null handler.
            FSharp.Interactive.Editor.InlineResults.OnClick = InlineResultsHandlers.CellClickHandler.Instance;
            // CellClickInvoker calls FailStaticInit whenever initStage is below 4, so this value
            // must stay in step with that check.
            FSharp.Interactive.Editor.InlineResults.initStage = 4;
        }

        /// <summary>
        /// Default click handler: accepts a cell and returns unit without acting on it, so a click
        /// has no visible effect until another function is stored in onClick.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class CellClickHandler : FSharpFunc<Cell, Unit>
        {
            [DebuggerNonUserCode]
            internal CellClickHandler()
            {
            }

            /// <summary>
            /// Ignores its argument and returns the unit value, which is null in this
            /// representation.
            /// </summary>
            public override Unit Invoke(Cell _arg1)
            {
                return null;
            }

            internal static readonly InlineResultsHandlers.CellClickHandler Instance = new InlineResultsHandlers.CellClickHandler();
        }


        /// <summary>
        /// Predicate over protocol diagnostics that keeps those whose severity field equals "error".
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class ErrorDiagnosticFilter : FSharpFunc<FSharp.Interactive.Protocol.Diagnostic, bool>
        {
            [DebuggerNonUserCode]
            internal ErrorDiagnosticFilter()
            {
            }

            public override bool Invoke(FSharp.Interactive.Protocol.Diagnostic d)
            {
                // string.Equals is ordinal and case-sensitive here; a severity of "Error" or null gives
                // false, and a null d would throw.
                return string.Equals(d.severity, "error");
            }

            internal static readonly InlineResultsHandlers.ErrorDiagnosticFilter Instance = new InlineResultsHandlers.ErrorDiagnosticFilter();
        }


        /// <summary>
        /// Predicate over protocol values that drops any value whose typeName field is exactly "unit" and
        /// keeps every other value, including one whose typeName is null.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class NonUnitValueFilter : FSharpFunc<FSharp.Interactive.Protocol.ValueInfo, bool>
        {
            [DebuggerNonUserCode]
            internal NonUnitValueFilter()
            {
            }

            public override bool Invoke(FSharp.Interactive.Protocol.ValueInfo v)
            {
                // Ordinal comparison, so only the exact lowercase text "unit" is filtered out.
                return !string.Equals(v.typeName, "unit");
            }

            internal static readonly InlineResultsHandlers.NonUnitValueFilter Instance = new InlineResultsHandlers.NonUnitValueFilter();
        }


        /// <summary>
        /// Predicate over strings that rejects null, empty and whitespace-only text, so a value
        /// such as "  \n" is dropped while " x " is kept.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class NonBlankStringFilter : FSharpFunc<string, bool>
        {
            [DebuggerNonUserCode]
            internal NonBlankStringFilter()
            {
            }

            public override bool Invoke(string x)
            {
                return !string.IsNullOrWhiteSpace(x);
            }

            internal static readonly InlineResultsHandlers.NonBlankStringFilter Instance = new InlineResultsHandlers.NonBlankStringFilter();
        }


        /// <summary>
        /// Adds a mouse-button handler to the left-button-up event of the captured border; paired
        /// with BorderMouseUpUnsubscriber to form an F# event over that border.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class BorderMouseUpSubscriber : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            /// <summary>
            /// Border whose MouseLeftButtonUp event this subscriber targets; set once in the
            /// constructor.
            /// </summary>
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseUpSubscriber(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                ((UIElement)this.border).MouseLeftButtonUp += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a handler from the captured border's left-button-up event; it has effect only
        /// when given the same delegate instance that was added, since WPF removal matches by
        /// delegate.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class BorderMouseUpUnsubscriber : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            public Border border;

            [DebuggerNonUserCode]
            internal BorderMouseUpUnsubscriber(Border border)
            {
                this.border = border;
            }

            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                ((UIElement)this.border).MouseLeftButtonUp -= eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Turns a curried F# callback into a method with the (sender, args) shape that
        /// MouseButtonEventHandler expects.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class MouseButtonHandlerAdapter
        {
            /// <summary>
            /// Callback taking the sender first and then the mouse-button args, returning unit.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback;

            public MouseButtonHandlerAdapter(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, MouseButtonEventArgs e)
            {
                // InvokeFast applies both arguments in one call instead of building the
                // intermediate function that a two-step application would create.
                FSharpFunc<object, MouseButtonEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }


        /// <summary>
        /// Builds a MouseButtonEventHandler from a curried callback by wrapping it in a new adapter
        /// each time.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class MouseButtonHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>>, MouseButtonEventHandler>
        {
            [DebuggerNonUserCode]
            internal MouseButtonHandlerFactory()
            {
            }

            public override MouseButtonEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                // Every call returns a distinct delegate, so code that later unsubscribes must
                // keep the exact delegate it subscribed.
                return new MouseButtonEventHandler(new InlineResultsHandlers.MouseButtonHandlerAdapter(callback).Invoke);
            }

            internal static readonly InlineResultsHandlers.MouseButtonHandlerFactory Instance = new InlineResultsHandlers.MouseButtonHandlerFactory();
        }


        /// <summary>
        /// Per-cell click handler: stops the mouse-up event from bubbling further and passes the
        /// captured cell to the shared onClick function.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class CellClickInvoker : FSharpFunc<MouseButtonEventArgs, Unit>
        {
            /// <summary>
            /// Cell reported to onClick whenever this handler fires.
            /// </summary>
            public Cell cell;

            [DebuggerNonUserCode]
            internal CellClickInvoker(Cell cell)
            {
                this.cell = cell;
            }

            /// <summary>
            /// Receives only the event args; the sender is not used.
            /// </summary>
            public override Unit Invoke(MouseButtonEventArgs e)
            {
                ((RoutedEventArgs)e).Handled = true;
                // Guard against use before the static constructor has run: below stage 4, onClick
                // might still be unset, so the call fails instead.
                if (FSharp.Interactive.Editor.InlineResults.initStage < 4)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }

                // onClick is read at click time, so whichever function is stored there when the
                // button is released receives the cell.
                return FSharp.Interactive.Editor.InlineResults.OnClick.Invoke(this.cell);
            }
        }


        /// <summary>
        /// Adds a handler to the Completed event of the captured fade animation; pairs with
        /// FadeCompletedUnsubscriber.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class FadeCompletedSubscriber : FSharpFunc<EventHandler, Unit>
        {
            public DoubleAnimation fade;

            [DebuggerNonUserCode]
            internal FadeCompletedSubscriber(DoubleAnimation fade)
            {
                this.fade = fade;
            }

            /// <summary>
            /// Completed is declared on Timeline, hence the cast; the handler runs once each time
            /// the animation finishes.
            /// </summary>
            public override Unit Invoke(EventHandler eventDelegate)
            {
                ((Timeline)this.fade).Completed += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a Completed handler from the captured fade; only the same delegate instance that
        /// was added is removed.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class FadeCompletedUnsubscriber : FSharpFunc<EventHandler, Unit>
        {
            public DoubleAnimation fade;

            [DebuggerNonUserCode]
            internal FadeCompletedUnsubscriber(DoubleAnimation fade)
            {
                this.fade = fade;
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                ((Timeline)this.fade).Completed -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried (sender, EventArgs) callback to the plain EventHandler signature.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class EventHandlerAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public EventHandlerAdapter(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Called by the EventHandler delegate; applies sender and args to the callback in a
            /// single step.
            /// </summary>
            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }


        /// <summary>
        /// Wraps a curried callback into a new EventHandler on every call; used with the fade
        /// subscriber pair.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
        {
            [DebuggerNonUserCode]
            internal EventHandlerFactory()
            {
            }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler(new InlineResultsHandlers.EventHandlerAdapter(callback).Invoke);
            }

            internal static readonly InlineResultsHandlers.EventHandlerFactory Instance = new InlineResultsHandlers.EventHandlerFactory();
        }


        /// <summary>
        /// Removes one flash shape from the owner's flash layer; the event args it receives are
        /// ignored.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class FlashLayerRemover : FSharpFunc<EventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InlineResults @this;

            /// <summary>
            /// Shape to remove; RemoveAdornment is called with this same element instance.
            /// </summary>
            public Path path;

            public override Unit Invoke(EventArgs _arg1)
            {
                // Uses the owner's flashLayer as it is when this runs, not as it was when this
                // object was made.
                this.@this.flashLayer.RemoveAdornment((UIElement)this.path);
                return null;
            }
        }


        /// <summary>
        /// Adds a LayoutChanged handler to the captured text view; with the unsubscriber and
        /// factory below it forms an F# event over layout changes.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class LayoutChangedSubscriber : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IWpfTextView eventTarget;

            [DebuggerNonUserCode]
            internal LayoutChangedSubscriber(IWpfTextView eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            /// <summary>
            /// LayoutChanged is declared on ITextView, so the IWpfTextView is cast to reach it.
            /// </summary>
            public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
            {
                ((ITextView)this.eventTarget).LayoutChanged += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a LayoutChanged handler from the captured view; only the exact delegate added
        /// earlier is removed.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class LayoutChangedUnsubscriber : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IWpfTextView eventTarget;

            [DebuggerNonUserCode]
            internal LayoutChangedUnsubscriber(IWpfTextView eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
            {
                ((ITextView)this.eventTarget).LayoutChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried (sender, layout args) callback to
        /// EventHandler&lt;TextViewLayoutChangedEventArgs&gt;.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class LayoutChangedEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback;

            public LayoutChangedEventAdapter(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Applies sender and layout args to the callback together.
            /// </summary>
            internal void Invoke(object sender, TextViewLayoutChangedEventArgs e)
            {
                FSharpFunc<object, TextViewLayoutChangedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }


        /// <summary>
        /// Produces a new layout-changed delegate for each callback it is given, so the caller must
        /// keep that delegate if it will later unsubscribe.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class LayoutChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>>, EventHandler<TextViewLayoutChangedEventArgs>>
        {
            [DebuggerNonUserCode]
            internal LayoutChangedHandlerFactory()
            {
            }

            public override EventHandler<TextViewLayoutChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
            {
                return new EventHandler<TextViewLayoutChangedEventArgs>(new InlineResultsHandlers.LayoutChangedEventAdapter(callback).Invoke);
            }

            internal static readonly InlineResultsHandlers.LayoutChangedHandlerFactory Instance = new InlineResultsHandlers.LayoutChangedHandlerFactory();
        }


        /// <summary>
        /// Redraws all inline results whenever the view's layout changes, for example after
        /// scrolling or reformatting; the layout args are not inspected.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class LayoutChangedRenderer : FSharpFunc<TextViewLayoutChangedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InlineResults @this;

            /// <summary>
            /// No filtering by changed lines: every layout change leads to one full render call.
            /// </summary>
            public override Unit Invoke(TextViewLayoutChangedEventArgs _arg2)
            {
                this.@this.render();
                return null;
            }
        }


        /// <summary>
        /// Adds a handler to the Changed event of the captured text buffer; pairs with
        /// TextChangedUnsubscriber.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class TextChangedSubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ITextBuffer eventTarget;

            [DebuggerNonUserCode]
            internal TextChangedSubscriber(ITextBuffer eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            /// <summary>
            /// Buffer Changed fires once per applied edit and carries the before and after
            /// snapshots together with the normalized change list.
            /// </summary>
            public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate)
            {
                this.eventTarget.Changed += eventDelegate;
                return null;
            }
        }


        /// <summary>
        /// Removes a Changed handler from the captured buffer; only the exact delegate added
        /// earlier is removed.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class TextChangedUnsubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ITextBuffer eventTarget;

            [DebuggerNonUserCode]
            internal TextChangedUnsubscriber(ITextBuffer eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            /// <summary>
            /// Unsubscribing with a new delegate built by the factory leaves the old handler
            /// attached, since each factory call makes a fresh delegate.
            /// </summary>
            public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate)
            {
                this.eventTarget.Changed -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried (sender, content-change args) callback to
        /// EventHandler&lt;TextContentChangedEventArgs&gt;.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class TextChangedEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback;

            public TextChangedEventAdapter(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Applies sender and change args to the callback together.
            /// </summary>
            internal void Invoke(object sender, TextContentChangedEventArgs e)
            {
                FSharpFunc<object, TextContentChangedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }


        /// <summary>
        /// Builds a fresh text-changed delegate around each callback it receives.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class TextChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>>, EventHandler<TextContentChangedEventArgs>>
        {
            [DebuggerNonUserCode]
            internal TextChangedHandlerFactory()
            {
            }

            public override EventHandler<TextContentChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback)
            {
                return new EventHandler<TextContentChangedEventArgs>(new InlineResultsHandlers.TextChangedEventAdapter(callback).Invoke);
            }

            internal static readonly InlineResultsHandlers.TextChangedHandlerFactory Instance = new InlineResultsHandlers.TextChangedHandlerFactory();
        }


        /// <summary>
        /// Drops every entry whose tracked span was touched by a buffer edit, so results stay only
        /// beside code that is unchanged since they were produced.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class TextChangedEntryPruner : FSharpFunc<TextContentChangedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InlineResults @this;

            /// <summary>
            /// Example: with three entries and an edit inside the second entry's span, RemoveAll
            /// drops one, the count goes from 3 to 2 and render runs; an edit elsewhere leaves 3
            /// and skips render.
            /// </summary>
            public override Unit Invoke(TextContentChangedEventArgs e)
            {
                // Count taken before removal so a change in size shows whether anything was
                // dropped.
                int a = this.@this.entries.Count;
                // RemoveAll checks each entry once against all changes of this edit, through
                // EntryOverlapPredicate.
                int b = this.@this.entries.RemoveAll(new Predicate<FSharp.Interactive.Editor.Entry>(new InlineResultsHandlers.EntryOverlapPredicate(e).Invoke));
                // Render only when at least one entry was removed, so edits away from any result
                // cost no redraw.
                if (this.@this.entries.Count != a)
                {
                    this.@this.render();
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Decides, for one entry and one buffer edit, whether any change in that edit touches the
        /// entry's span.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class EntryOverlapPredicate
        {
            public TextContentChangedEventArgs changeArgs;

            public EntryOverlapPredicate(TextContentChangedEventArgs changeArgs)
            {
                this.changeArgs = changeArgs;
            }

            /// <summary>
            /// Returns true as soon as one change in the edit matches, so the entry is removed.
            /// </summary>
            internal bool Invoke(FSharp.Interactive.Editor.Entry entry)
            {
                // The tracked span is translated into the after snapshot because NewSpan positions
                // of the changes are given in that snapshot; comparing against the old positions
                // would misalign them.
                SnapshotSpan a = entry.trackingSpan.GetSpan(changeArgs.After);
                // Normalized changes are sorted and do not overlap, and each gives its position in
                // the new text.
                INormalizedTextChangeCollection b = changeArgs.Changes;
                // Exists stops at the first matching change; an edit with no changes gives false.
                return SeqModule.Exists<ITextChange>((FSharpFunc<ITextChange, bool>)new InlineResultsHandlers.SpanChangeIntersectionPredicate(a), (IEnumerable<ITextChange>)b);
            }
        }


        /// <summary>
        /// Tests one text change against an entry span in the same snapshot, catching both overlaps
        /// and changes whose new text starts on the span's edges.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class SpanChangeIntersectionPredicate : FSharpFunc<ITextChange, bool>
        {
            public SnapshotSpan span;

            [DebuggerNonUserCode]
            internal SpanChangeIntersectionPredicate(SnapshotSpan span)
            {
                this.span = span;
            }

            /// <summary>
            /// Two tests: overlap between the change's new span and the entry span, or a change
            /// start that falls within the entry span with both ends included.
            /// </summary>
            public override bool Invoke(ITextChange c)
            {
                // NewSpan is where the changed text now lies; a pure deletion gives an empty span
                // at the deletion point.
                Span a = c.NewSpan;
                // First test: any intersection between the new text and the entry span counts as
                // an edit of that entry.
                if (a.IntersectsWith(span.Span))
                {
                    return true;
                }

                // Second test covers empty or edge-touching changes: for an entry at 10..20, a
                // deletion at 15 leaves NewSpan 15..15, and 15 falls between 10 and 20, so the
                // entry is dropped.
                Span b = c.NewSpan;
                int i = b.Start;
                SnapshotPoint d = span.Start;
                // Lower bound: a change starting before the entry and not intersecting it does not
                // count.
                if (i >= d.Position)
                {
                    Span e = c.NewSpan;
                    int m = e.Start;
                    SnapshotPoint f = span.End;
                    // Upper bound includes the end, so text inserted right after the entry at 20
                    // also counts; a change starting at 21 returns false.
                    return m <= f.Position;
                }

                return false;
            }
        }


        /// <summary>
        /// Redraws inline results when settings values change; the new values argument is ignored
        /// and the current ones are read by render.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class SettingsChangedRenderer : FSharpFunc<Values, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InlineResults @this;

            /// <summary>
            /// The render is queued rather than run inline, so this returns before any drawing
            /// happens.
            /// </summary>
            public override Unit Invoke(Values _arg3)
            {
                // BeginInvoke on the dispatcher that owns the view's visual element makes render
                // run on that element's thread, whichever thread raised the settings change; the
                // returned operation is not awaited.
                DispatcherOperation a = ((DispatcherObject)this.@this.view.VisualElement).Dispatcher.BeginInvoke((Delegate)new Action(this.@this.render), new object[0]);
                return null;
            }
        }


        /// <summary>
        /// Matches entries whose tracked span, mapped into the same snapshot as the given span,
        /// intersects that span.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class EntrySpanPredicate
        {
            public SnapshotSpan span;

            public EntrySpanPredicate(SnapshotSpan span)
            {
                this.span = span;
            }

            /// <summary>
            /// The entry is mapped into span.Snapshot first, because SnapshotSpan.IntersectsWith
            /// requires both spans to come from the same snapshot.
            /// </summary>
            internal bool Invoke(FSharp.Interactive.Editor.Entry e)
            {
                // Translation follows the tracking mode of the entry's span, so its position
                // reflects edits made since it was created.
                SnapshotSpan a = e.trackingSpan.GetSpan(this.span.Snapshot);
                return a.IntersectsWith(this.span);
            }
        }


        /// <summary>
        /// Adds a handler to the cell's changed event through its published F# event; pairs with
        /// CellChangedUnsubscriber.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class CellChangedSubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCode]
            internal CellChangedSubscriber(Cell cell)
            {
                this.cell = cell;
            }

            /// <summary>
            /// Publish exposes the event; AddHandler attaches the delegate through the
            /// IDelegateEvent interface.
            /// </summary>
            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                ((IDelegateEvent<FSharpHandler<Unit>>)this.cell.changed.Publish).AddHandler(eventDelegate);
                return null;
            }
        }


        /// <summary>
        /// Removes a handler from the cell's changed event; only the exact delegate added earlier
        /// is removed.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class CellChangedUnsubscriber : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCode]
            internal CellChangedUnsubscriber(Cell cell)
            {
                this.cell = cell;
            }

            /// <summary>
            /// Uses the same Publish object as the subscriber, so add and remove act on one event.
            /// </summary>
            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                ((IDelegateEvent<FSharpHandler<Unit>>)this.cell.changed.Publish).RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried (sender, unit) callback to the FSharpHandler&lt;Unit&gt; delegate that
        /// the cell's changed event uses.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class UnitEventAdapter
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public UnitEventAdapter(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Applies sender and the unit argument to the callback together.
            /// </summary>
            internal void Invoke(object sender, Unit args)
            {
                FSharpFunc<object, Unit>.InvokeFast<Unit>(this.callback, sender, args);
            }
        }


        /// <summary>
        /// Builds a new FSharpHandler&lt;Unit&gt; around each callback it receives.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class UnitEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            [DebuggerNonUserCode]
            internal UnitEventHandlerFactory()
            {
            }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                return new FSharpHandler<Unit>(new InlineResultsHandlers.UnitEventAdapter(callback).Invoke);
            }

            internal static readonly InlineResultsHandlers.UnitEventHandlerFactory Instance = new InlineResultsHandlers.UnitEventHandlerFactory();
        }


        /// <summary>
        /// Re-renders the owner's inline results each time it is invoked, for example from a cell's
        /// changed notification.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class RenderTrigger : FSharpFunc<Unit, Unit>
        {
            public InlineResults owner;

            [DebuggerNonUserCode]
            internal RenderTrigger(InlineResults owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// The unit argument carries no data; each call leads to one full render.
            /// </summary>
            public override Unit Invoke(Unit unitVar0)
            {
                this.owner.render();
                return null;
            }
        }


        /// <summary>
        /// Holds a text view so an InlineResults instance can be created for it later.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        [CompilerGenerated]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed class InlineResultsFactory
        {
            public IWpfTextView view;

            public InlineResultsFactory(IWpfTextView view)
            {
                this.view = view;
            }

            /// <summary>
            /// Each call builds a new InlineResults for the same view, so the caller decides
            /// whether one instance is kept and shared.
            /// </summary>
            internal InlineResults Invoke()
            {
                return new InlineResults(this.view);
            }
        }
    }
}
