/*
 * Adapts F# functions into the WPF event handlers behind the cell's buttons. The types come in
 * matching groups: an adder and a remover that subscribe or unsubscribe a delegate on one
 * button's Click or ToolTipOpening event, a factory that turns a curried F# callback into a WPF
 * delegate through an invoker, and an action that does the work. Actions keep a reference to the
 * CellRenderer and read its services and cell only when the event fires, so they use whatever
 * those fields hold at that moment.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.ByRefKinds;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using static Microsoft.FSharp.Core.Operators;

namespace FSharp.Interactive.Ui
{
    public static partial class CellView
    {
        /// <summary>
        /// Subscribe half of an add/remove pair on a button's Click event. Each pair is built
        /// around the same button, so a handler added through one half can later be removed through
        /// the other.
        /// </summary>
        [Serializable]
        internal sealed class ButtonAddHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            /// <summary>
            /// The button whose Click event is changed. It is set once in the constructor.
            /// </summary>
            public Button ClickTarget;

            [DebuggerNonUserCode]
            internal ButtonAddHandler(Button b)
            {
                this.ClickTarget = b;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                ClickTarget.Click += eventDelegate;
                // F# unit is represented as null, so returning null is the normal unit result
                // here.
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half that matches ButtonAddHandler. WPF removes by delegate equality, so the
        /// caller must pass the same RoutedEventHandler instance it added.
        /// </summary>
        [Serializable]
        internal sealed class ButtonClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button ClickTarget;

            [DebuggerNonUserCode]
            internal ButtonClickRemover(Button b)
            {
                this.ClickTarget = b;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                ClickTarget.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Holds an F# curried callback so that it can be exposed as an ordinary (sender, e) method
        /// for a RoutedEventHandler.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class RoutedEventCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                // InvokeFast applies sender and e in one call instead of calling the curried
                // function once per argument.
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Converts a curried F# callback into a new RoutedEventHandler. Each call makes a new
        /// invoker and delegate, so two calls with the same callback give delegates that do not
        /// compare equal for removal.
        /// </summary>
        [Serializable]
        internal sealed class ButtonHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal ButtonHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedEventCallbackInvoker(callback).Invoke);
            }

            /// <summary>
            /// Stateless, so one shared instance serves every conversion.
            /// </summary>
            internal static readonly ButtonHandlerFactory Instance = new ButtonHandlerFactory();
        }

        /// <summary>
        /// Lets a parameterless F# action run on a click. The event args are ignored and the action
        /// receives unit (null).
        /// </summary>
        [Serializable]
        internal sealed class ActionClickHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public FSharpFunc<Unit, Unit> onClick;

            [DebuggerNonUserCode]
            internal ActionClickHandler(FSharpFunc<Unit, Unit> onClick)
            {
                this.onClick = onClick;
            }

            public override Unit Invoke(RoutedEventArgs _arg1)
            {
                return onClick.Invoke(null);
            }
        }

        /// <summary>
        /// Subscribe half for the link button's Click event, paired with LinkClickRemover on the
        /// same button.
        /// </summary>
        [Serializable]
        internal sealed class LinkAddHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button link;

            [DebuggerNonUserCode]
            internal LinkAddHandler(Button link)
            {
                this.link = link;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                link.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half for the link button, and it needs the exact delegate that
        /// LinkAddHandler added.
        /// </summary>
        [Serializable]
        internal sealed class LinkClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button link;

            [DebuggerNonUserCode]
            internal LinkClickRemover(Button link)
            {
                this.link = link;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                link.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Same adaptation as RoutedEventCallbackInvoker, used for the link's click callback.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class ClickEventCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ClickEventCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Factory for the link's click delegates. Like the others, it makes a fresh delegate on
        /// every call.
        /// </summary>
        [Serializable]
        internal sealed class ClickEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal ClickEventHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new ClickEventCallbackInvoker(callback).Invoke);
            }

            internal static readonly ClickEventHandlerFactory Instance = new ClickEventHandlerFactory();
        }

        /// <summary>
        /// Handles a click that opens the cell's origin. It carries both the context and the origin
        /// to navigate to.
        /// </summary>
        [Serializable]
        internal sealed class OpenOriginAction : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;
            /// <summary>
            /// Supplies the path and first line passed to navigateAction.
            /// </summary>
            public Origin origin;

            public override Unit Invoke(RoutedEventArgs _arg2)
            {
                // Calls navigateAction with three arguments in one step: origin.path,
                // origin.firstLine and 0. services is read at click time, not captured earlier.
                return FSharpFunc<string, int>.InvokeFast<int, Unit>(this.@this.services.navigateAction, origin.path, origin.firstLine, 0);
            }
        }

        /// <summary>
        /// Subscribe half for the interrupt button's Click event, paired with
        /// InterruptRemoveHandler.
        /// </summary>
        [Serializable]
        internal sealed class InterruptAddHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCode]
            internal InterruptAddHandler(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half for the interrupt button. It needs the delegate instance that was
        /// added.
        /// </summary>
        [Serializable]
        internal sealed class InterruptRemoveHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCode]
            internal InterruptRemoveHandler(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Invoker that backs the interrupt button's delegate, forwarding sender and e to the F#
        /// callback.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class TargetCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public TargetCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds the interrupt button's RoutedEventHandler from a curried callback through
        /// TargetCallbackInvoker.
        /// </summary>
        [Serializable]
        internal sealed class InterruptHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal InterruptHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new TargetCallbackInvoker(callback).Invoke);
            }

            internal static readonly InterruptHandlerFactory Instance = new InterruptHandlerFactory();
        }

        [Serializable]
        internal sealed class InterruptClickHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;

            /// <summary>
            /// Ignores the event args and calls interruptAction with unit. No cell is passed, so
            /// the action does not depend on which cell's button was pressed.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs _arg3)
            {
                return this.@this.services.interruptAction.Invoke(null);
            }
        }

        /// <summary>
        /// Subscribe half for the button whose click is later wired to ResetClickHandler in this
        /// group.
        /// </summary>
        [Serializable]
        internal sealed class EventTargetClickAdder : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCode]
            internal EventTargetClickAdder(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half matching EventTargetClickAdder on the same button.
        /// </summary>
        [Serializable]
        internal sealed class EventTargetClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCode]
            internal EventTargetClickRemover(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Invoker behind the delegates made by EventHandlerFactory.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class EventCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public EventCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Makes a fresh RoutedEventHandler for each callback it is given, through
        /// EventCallbackInvoker.
        /// </summary>
        [Serializable]
        internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal EventHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new EventCallbackInvoker(callback).Invoke);
            }

            internal static readonly EventHandlerFactory Instance = new EventHandlerFactory();
        }

        [Serializable]
        internal sealed class ResetClickHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;

            /// <summary>
            /// Like the interrupt handler, it passes only unit to resetAction and nothing about
            /// this cell.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs _arg4)
            {
                return this.@this.services.resetAction.Invoke(null);
            }
        }

        [Serializable]
        internal sealed class CellActionOne : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;

            /// <summary>
            /// Passes this context's cell to rerunAction. The cell field is read at click time, so
            /// the action receives the cell the context holds at that moment.
            /// </summary>
            public override Unit Invoke(Unit unitVar0)
            {
                return this.@this.services.rerunAction.Invoke(this.@this.cell);
            }
        }

        /// <summary>
        /// Subscribes to the run button's ToolTipOpening event, which fires each time the tooltip
        /// is about to show.
        /// </summary>
        [Serializable]
        internal sealed class RunTooltipAdder : FSharpFunc<ToolTipEventHandler, Unit>
        {
            public Button run;

            [DebuggerNonUserCode]
            internal RunTooltipAdder(Button run)
            {
                this.run = run;
            }

            public override Unit Invoke(ToolTipEventHandler eventDelegate)
            {
                run.ToolTipOpening += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half for the run button's ToolTipOpening event, matching RunTooltipAdder.
        /// </summary>
        [Serializable]
        internal sealed class RunTooltipRemover : FSharpFunc<ToolTipEventHandler, Unit>
        {
            public Button run;

            [DebuggerNonUserCode]
            internal RunTooltipRemover(Button run)
            {
                this.run = run;
            }

            public override Unit Invoke(ToolTipEventHandler eventDelegate)
            {
                run.ToolTipOpening -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Same adaptation as the click invokers, but for ToolTipEventArgs.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class ToolTipCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<ToolTipEventArgs, Unit>> callback;

            public ToolTipCallbackInvoker(FSharpFunc<object, FSharpFunc<ToolTipEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, ToolTipEventArgs e)
            {
                FSharpFunc<object, ToolTipEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Builds a ToolTipEventHandler from a curried F# callback, with a new delegate on every
        /// call.
        /// </summary>
        [Serializable]
        internal sealed class ToolTipHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<ToolTipEventArgs, Unit>>, ToolTipEventHandler>
        {
            [DebuggerNonUserCode]
            internal ToolTipHandlerFactory()
            {
            }

            public override ToolTipEventHandler Invoke(FSharpFunc<object, FSharpFunc<ToolTipEventArgs, Unit>> callback)
            {
                return new ToolTipEventHandler(new ToolTipCallbackInvoker(callback).Invoke);
            }

            internal static readonly ToolTipHandlerFactory Instance = new ToolTipHandlerFactory();
        }

        [Serializable]
        internal sealed class RunAgainToolTipHandler : FSharpFunc<ToolTipEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;
            public Button run;

            /// <summary>
            /// Refreshes the tooltip text just before it opens, so the text follows the current
            /// notebookCheck result and not the one from setup time.
            /// </summary>
            public override Unit Invoke(ToolTipEventArgs _arg5)
            {
                // notebookCheck is queried on every opening. A true result means rerunning
                // replaces this cell.
                bool inPlace = this.@this.services.notebookCheck.Invoke(null);
                // Setting ToolTip inside ToolTipOpening changes the text shown for this opening.
                run.ToolTip = inPlace
                    ? "Run again, in place"
                    : "Run again, as a new cell";
                return null;
            }
        }

        [Serializable]
        internal sealed class CellActionTwo : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;

            /// <summary>
            /// Hands this context's cell to editCellAction, read at click time like the rerun
            /// action.
            /// </summary>
            public override Unit Invoke(Unit unitVar0)
            {
                return this.@this.services.editCellAction.Invoke(this.@this.cell);
            }
        }

        [Serializable]
        internal sealed class CopyClickHandler : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellRenderer @this;

            /// <summary>
            /// Copies cell.code as it is at click time, so changes to the cell's code before the
            /// click are included.
            /// </summary>
            public override Unit Invoke(Unit unitVar0)
            {
                Controls.copyToClipboard(this.@this.cell.code);
                return null;
            }
        }

        /// <summary>
        /// Subscribe half for the more button's Click event, paired with MoreClickRemover.
        /// </summary>
        [Serializable]
        internal sealed class MoreAddHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button more;

            [DebuggerNonUserCode]
            internal MoreAddHandler(Button more)
            {
                this.more = more;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                more.Click += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Unsubscribe half for the more button. It needs the delegate instance that MoreAddHandler
        /// added.
        /// </summary>
        [Serializable]
        internal sealed class MoreClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button more;

            [DebuggerNonUserCode]
            internal MoreClickRemover(Button more)
            {
                this.more = more;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                more.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Invoker that forwards (sender, e) to a curried callback for the factory below.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Closure)]
        [Serializable]
        internal sealed class GenericCallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public GenericCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed partial class ClickHandlerFactory2 : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            /// <summary>
            /// Has no fields. Like the other factories, it only turns callbacks into handlers.
            /// </summary>
            [DebuggerNonUserCode]
            internal ClickHandlerFactory2()
            {
            }
        }
    }
}
