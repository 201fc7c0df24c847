/*
 * Connects the interactive panel's UI events to host actions through small F# function objects,
 * each holding the InteractiveHost or control it works on. For each WPF event there is an attacher
 * that adds a delegate, a detacher that removes it, a factory that turns a curried F# callback
 * into the event's delegate type through a bridge object, and a handler that holds the reaction.
 * Submitted code either runs as a new session entry or, while a past cell is being edited, ends
 * the edit and tries to rerun that cell in place, falling back to a normal run. The input box gets
 * its available lines from the root grid's height on every resize. While its grip is dragged, the
 * box is sized from a line counter that the drag-start handler seeds and the drag-delta handler
 * updates, so the two must share one counter.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Shell;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Ui;

namespace FSharp.Interactive.Ui
{
    public static partial class InteractiveControl
    {
        /// <summary>
        /// Opens the find box when invoked and ignores the routed event args.
        /// </summary>
        [Serializable]
        internal sealed class ShowFindHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            /// <summary>
            /// Host whose self-reference cell is read on each invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            [DebuggerNonUserCode]
            internal ShowFindHandler(InteractiveHost @this) => this.@this = @this;

            public override Unit Invoke(RoutedEventArgs _arg3)
            {
                // Goes through the host's self-reference cell rather than the field directly.
                // CheckThis raises an error if that reference is still unset because the host has
                // not finished constructing, instead of calling ShowFind on null.
                LanguagePrimitives.IntrinsicFunctions.CheckThis<InteractiveHost>(this.@this.@this.contents).ShowFind();
                // F# unit is represented as null, so every handler here returns null.
                return null;
            }
        }

        /// <summary>
        /// Subscribes a delegate to the Copy All menu item's Click. Removal through
        /// CopyAllClickDetacher only has an effect when it is given the same delegate instance.
        /// </summary>
        [Serializable]
        internal sealed class CopyAllClickAttacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            /// <summary>
            /// Menu item captured at construction; every Invoke subscribes to it.
            /// </summary>
            public MenuItem copyAll;

            [DebuggerNonUserCode]
            internal CopyAllClickAttacher(MenuItem copyAll) => this.copyAll = copyAll;

            /// <summary>
            /// Each call adds another subscription, so attaching the same delegate twice makes it
            /// run twice per click.
            /// </summary>
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                copyAll.Click += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class CopyAllClickDetacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            /// <summary>
            /// Menu item whose Click subscription this detacher removes.
            /// </summary>
            public MenuItem copyAll;

            [DebuggerNonUserCode]
            internal CopyAllClickDetacher(MenuItem copyAll) => this.copyAll = copyAll;

            /// <summary>
            /// Removing a delegate that was never attached leaves the event unchanged.
            /// </summary>
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                copyAll.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried F# callback, which takes the sender and then the args, to the
        /// two-argument RoutedEventHandler shape.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class CopyAllClickBridge
        {
            /// <summary>
            /// Callback that every Click raised through the bridge's delegate forwards to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public CopyAllClickBridge(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                // InvokeFast applies both arguments in one call instead of first building a
                // partial application for the sender.
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds a RoutedEventHandler from an F# callback. Each call wraps the callback in a new
        /// bridge, so two calls produce two distinct delegates that cannot remove each other.
        /// </summary>
        [Serializable]
        internal sealed class CopyAllClickFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal CopyAllClickFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new CopyAllClickBridge(callback).Invoke);
            }

            /// <summary>
            /// The factory keeps no state, so one shared instance serves every conversion.
            /// </summary>
            internal static readonly CopyAllClickFactory Instance = new CopyAllClickFactory();
        }

        /// <summary>
        /// Responds to Copy All by asking the host to copy the session transcript.
        /// </summary>
        [Serializable]
        internal sealed class CopyTranscriptHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            [DebuggerNonUserCode]
            internal CopyTranscriptHandler(InteractiveHost @this) => this.@this = @this;

            public override Unit Invoke(RoutedEventArgs _arg4)
            {
                this.@this.copyTranscript();
                return null;
            }
        }

        /// <summary>
        /// Same attach pattern as for Copy All, applied to the Clear menu item.
        /// </summary>
        [Serializable]
        internal sealed class ClearClickAttacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem clear;

            [DebuggerNonUserCode]
            internal ClearClickAttacher(MenuItem clear) => this.clear = clear;

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                clear.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a delegate from the Clear item's Click; it needs the instance that was attached.
        /// </summary>
        [Serializable]
        internal sealed class ClearClickDetacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem clear;

            [DebuggerNonUserCode]
            internal ClearClickDetacher(MenuItem clear) => this.clear = clear;

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                clear.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Bridge for Clear clicks, with the same shape and forwarding as CopyAllClickBridge.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ClearClickBridge
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ClearClickBridge(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Wraps each callback in a fresh ClearClickBridge and returns that bridge's Invoke as the
        /// delegate.
        /// </summary>
        [Serializable]
        internal sealed class ClearClickFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal ClearClickFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new ClearClickBridge(callback).Invoke);
            }

            internal static readonly ClearClickFactory Instance = new ClearClickFactory();
        }

        /// <summary>
        /// Empties the session when Clear is chosen; the event args are not used.
        /// </summary>
        [Serializable]
        internal sealed class ClearSessionHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            [DebuggerNonUserCode]
            internal ClearSessionHandler(InteractiveHost @this) => this.@this = @this;

            public override Unit Invoke(RoutedEventArgs _arg5)
            {
                this.@this.session.Clear();
                return null;
            }
        }

        /// <summary>
        /// Routes submitted text either to a new session entry or to a rerun of the cell currently
        /// being edited.
        /// </summary>
        [Serializable]
        internal sealed class SubmitCodeHandler : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Host whose edit state and session decide where the submitted code goes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(string code)
            {
                // The cell under edit is read into a local before endEdit runs, so it stays
                // available for the in-place rerun even if ending the edit resets the host's edit
                // state.
                Cell editing = this.@this.editing;
                // With no cell under edit, the code goes through Submission.pipelineStep and the
                // result is executed as a new entry.
                if (editing == null)
                {
                    this.@this.session.Execute(FSharp.Interactive.Logic.Submission.pipelineStep(code), null, false);
                    return null;
                }

                // The edit is ended before any rerun, on both the in-place path and the fallback
                // path.
                this.@this.endEdit();
                // An origin is looked up only when the submitted text exactly equals the cell's
                // stored code, compared ordinally. Any change, even whitespace, passes null:
                // editing "let x = 1" into "let x = 2" reruns the cell without its origin.
                Origin origin_opt =
                    string.Equals(code, editing.code)
                        ? this.@this.originOf(editing)
                        : null;
                // A null result means the in-place rerun did not take place, and only then is the
                // code run as a new entry.
                Cell runInPlace = this.@this.session.RunInPlace(editing, code, origin_opt);
                if (runInPlace == null)
                {
                    // This fallback executes the text as typed, without the pipelineStep call used
                    // on the non-editing path.
                    this.@this.session.Execute(code, null, false);
                }
                return null;
            }
        }

        /// <summary>
        /// Ends editing for callers that pass unit rather than routed event args.
        /// </summary>
        [Serializable]
        internal sealed class EndEditHandler : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                this.@this.endEdit();
                return null;
            }
        }

        /// <summary>
        /// Subscribes a delegate to the edit Cancel button's Click, following the same pairing rule
        /// as the menu items.
        /// </summary>
        [Serializable]
        internal sealed class EditCancelClickAttacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button editCancel;

            [DebuggerNonUserCode]
            internal EditCancelClickAttacher(Button editCancel) => this.editCancel = editCancel;

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                editCancel.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a Click delegate from the edit Cancel button; only the attached instance is
        /// matched.
        /// </summary>
        [Serializable]
        internal sealed class EditCancelClickDetacher : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button editCancel;

            [DebuggerNonUserCode]
            internal EditCancelClickDetacher(Button editCancel) => this.editCancel = editCancel;

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                editCancel.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Bridge that forwards Cancel button clicks to a curried F# callback, both arguments at
        /// once.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class EditCancelClickBridge
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public EditCancelClickBridge(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Creates a fresh EditCancelClickBridge for each callback, so each resulting delegate is
        /// distinct.
        /// </summary>
        [Serializable]
        internal sealed class EditCancelClickFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal EditCancelClickFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new EditCancelClickBridge(callback).Invoke);
            }

            internal static readonly EditCancelClickFactory Instance = new EditCancelClickFactory();
        }

        /// <summary>
        /// Cancels an edit from the Cancel button: it ends the edit, then empties the input box.
        /// </summary>
        [Serializable]
        internal sealed class CancelEditHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg6)
            {
                this.@this.endEdit();
                this.@this.input.setText("", true);
                return null;
            }
        }

        /// <summary>
        /// Subscribes to the root grid's SizeChanged so that the input box's line budget follows
        /// the grid's height.
        /// </summary>
        [Serializable]
        internal sealed class SizeChangedAttacher : FSharpFunc<SizeChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Grid eventTarget;

            [DebuggerNonUserCode]
            internal SizeChangedAttacher(Grid eventTarget) => this.eventTarget = eventTarget;

            public override Unit Invoke(SizeChangedEventHandler eventDelegate)
            {
                eventTarget.SizeChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a SizeChanged delegate from the grid it was attached to.
        /// </summary>
        [Serializable]
        internal sealed class SizeChangedDetacher : FSharpFunc<SizeChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Grid eventTarget;

            [DebuggerNonUserCode]
            internal SizeChangedDetacher(Grid eventTarget) => this.eventTarget = eventTarget;

            public override Unit Invoke(SizeChangedEventHandler eventDelegate)
            {
                eventTarget.SizeChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Bridge that forwards the sender and SizeChangedEventArgs to a curried F# callback.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class SizeChangedBridge
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback;

            public SizeChangedBridge(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, SizeChangedEventArgs e)
            {
                FSharpFunc<object, SizeChangedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Turns a size callback into a SizeChangedEventHandler through a new SizeChangedBridge on
        /// each call.
        /// </summary>
        [Serializable]
        internal sealed class SizeChangedFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>>, SizeChangedEventHandler>
        {
            [DebuggerNonUserCode]
            internal SizeChangedFactory()
            {
            }

            public override SizeChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback)
            {
                return new SizeChangedEventHandler(new SizeChangedBridge(callback).Invoke);
            }

            internal static readonly SizeChangedFactory Instance = new SizeChangedFactory();
        }

        /// <summary>
        /// Recomputes how many lines the input box may use whenever the root grid changes size.
        /// </summary>
        [Serializable]
        internal sealed class ResizeLinesHandler : FSharpFunc<SizeChangedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(SizeChangedEventArgs _arg7)
            {
                // Gives the input half the grid's height, counted in whole lines, and the cast
                // truncates. With ActualHeight 600 and LineHeight 15, 600 * 0.5 / 15 = 20 lines;
                // with LineHeight 16 the result is 18.75, stored as 18.
                this.@this.input.AvailableLines = (int)(this.@this.root.ActualHeight * 0.5 / this.@this.input.LineHeight);
                return null;
            }
        }

        /// <summary>
        /// Subscribes a delegate to the input grip's DragStarted.
        /// </summary>
        [Serializable]
        internal sealed class DragStartedAttacher : FSharpFunc<DragStartedEventHandler, Unit>
        {
            public Thumb inputGrip;

            [DebuggerNonUserCode]
            internal DragStartedAttacher(Thumb inputGrip) => this.inputGrip = inputGrip;

            public override Unit Invoke(DragStartedEventHandler eventDelegate)
            {
                inputGrip.DragStarted += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a DragStarted delegate from the input grip.
        /// </summary>
        [Serializable]
        internal sealed class DragStartedDetacher : FSharpFunc<DragStartedEventHandler, Unit>
        {
            public Thumb inputGrip;

            [DebuggerNonUserCode]
            internal DragStartedDetacher(Thumb inputGrip) => this.inputGrip = inputGrip;

            public override Unit Invoke(DragStartedEventHandler eventDelegate)
            {
                inputGrip.DragStarted -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Bridge that forwards the sender and DragStartedEventArgs to a curried F# callback.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class DragStartedBridge
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<DragStartedEventArgs, Unit>> callback;

            public DragStartedBridge(FSharpFunc<object, FSharpFunc<DragStartedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, DragStartedEventArgs e)
            {
                FSharpFunc<object, DragStartedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Wraps each drag-start callback in a new DragStartedBridge and returns its Invoke.
        /// </summary>
        [Serializable]
        internal sealed class DragStartedFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DragStartedEventArgs, Unit>>, DragStartedEventHandler>
        {
            [DebuggerNonUserCode]
            internal DragStartedFactory()
            {
            }

            public override DragStartedEventHandler Invoke(FSharpFunc<object, FSharpFunc<DragStartedEventArgs, Unit>> callback)
            {
                return new DragStartedEventHandler(new DragStartedBridge(callback).Invoke);
            }

            internal static readonly DragStartedFactory Instance = new DragStartedFactory();
        }

        /// <summary>
        /// Seeds the drag counter with the input's current line count when the grip is grabbed, so
        /// later deltas count from the visible size.
        /// </summary>
        [Serializable]
        internal sealed class DragStartedHandler : FSharpFunc<DragStartedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// Ref cell read and written by PinnedLinesDragHandler as well. The two handlers only
            /// cooperate if both hold the same cell.
            /// </summary>
            public FSharpRef<double> dragLines;

            public override Unit Invoke(DragStartedEventArgs _arg8)
            {
                // Kept as a double so that fractional line movements from later deltas build up
                // before rounding.
                dragLines.contents = (double)this.@this.input.CurrentLines;
                return null;
            }
        }

        /// <summary>
        /// Subscribes a delegate to the input grip's DragDelta.
        /// </summary>
        [Serializable]
        internal sealed class DragDeltaAttacher : FSharpFunc<DragDeltaEventHandler, Unit>
        {
            public Thumb inputGrip;

            [DebuggerNonUserCode]
            internal DragDeltaAttacher(Thumb inputGrip) => this.inputGrip = inputGrip;

            public override Unit Invoke(DragDeltaEventHandler eventDelegate)
            {
                inputGrip.DragDelta += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a DragDelta delegate from the input grip.
        /// </summary>
        [Serializable]
        internal sealed class DragDeltaDetacher : FSharpFunc<DragDeltaEventHandler, Unit>
        {
            public Thumb inputGrip;

            [DebuggerNonUserCode]
            internal DragDeltaDetacher(Thumb inputGrip) => this.inputGrip = inputGrip;

            public override Unit Invoke(DragDeltaEventHandler eventDelegate)
            {
                inputGrip.DragDelta -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Bridge that forwards the sender and DragDeltaEventArgs to a curried F# callback.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class DragDeltaBridge
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<DragDeltaEventArgs, Unit>> callback;

            public DragDeltaBridge(FSharpFunc<object, FSharpFunc<DragDeltaEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, DragDeltaEventArgs e)
            {
                FSharpFunc<object, DragDeltaEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Wraps each drag-delta callback in a new DragDeltaBridge and returns its Invoke.
        /// </summary>
        [Serializable]
        internal sealed class DragDeltaFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DragDeltaEventArgs, Unit>>, DragDeltaEventHandler>
        {
            [DebuggerNonUserCode]
            internal DragDeltaFactory()
            {
            }

            public override DragDeltaEventHandler Invoke(FSharpFunc<object, FSharpFunc<DragDeltaEventArgs, Unit>> callback)
            {
                return new DragDeltaEventHandler(new DragDeltaBridge(callback).Invoke);
            }

            internal static readonly DragDeltaFactory Instance = new DragDeltaFactory();
        }

        /// <summary>
        /// Turns grip movement into a pinned line count for the input box, using the counter seeded
        /// at drag start.
        /// </summary>
        [Serializable]
        internal sealed class PinnedLinesDragHandler : FSharpFunc<DragDeltaEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public FSharpRef<double> dragLines;

            public override Unit Invoke(DragDeltaEventArgs e)
            {
                // Dragging upward gives a negative VerticalChange, which adds lines. The counter
                // keeps the unclamped fractional value from one event to the next.
                dragLines.contents = dragLines.contents - e.VerticalChange / this.@this.input.LineHeight;
                // The upper bound leaves 140 units of the grid's height for other content and
                // never falls below 3. With ActualHeight 500 and LineHeight 20, (500 - 140) / 20 =
                // 18; with ActualHeight 180 the result is 2, which is raised to 3.
                int maxLines = Math.Max(3, (int)((this.@this.root.ActualHeight - 140d) / this.@this.input.LineHeight));
                InputEditor.InputBox input = this.@this.input;
                // Math.Round rounds halves to even by default, so 6.5 becomes 6 and 7.5 becomes 8.
                int lines = (int)Math.Round(dragLines.contents);
                // Clamps the count to between 1 and maxLines. In the example above, a counter of 5
                // with VerticalChange -40 gives 5 + 2 = 7 and pins 7 lines; a counter of 25 pins
                // 18.
                input.PinnedLines = Math.Max(1, Math.Min(maxLines, lines));
                return null;
            }
        }

        /// <summary>
        /// Subscribes a mouse-button delegate to the input grip's MouseDoubleClick.
        /// </summary>
        [Serializable]
        internal sealed class MouseDoubleClickAttacher : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            public Thumb inputGrip;

            [DebuggerNonUserCode]
            internal MouseDoubleClickAttacher(Thumb inputGrip) => this.inputGrip = inputGrip;

            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                inputGrip.MouseDoubleClick += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed partial class MouseDoubleClickDetacher : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            /// <summary>
            /// Grip Thumb captured by this detacher.
            /// </summary>
            public Thumb inputGrip;
        }
    }
}
