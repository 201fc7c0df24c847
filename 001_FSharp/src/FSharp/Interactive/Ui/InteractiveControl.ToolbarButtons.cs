/*
 * Connects the console's WPF controls to F# function values. FileDropHandler passes a drop on the
 * grid to Drop.plan, which splits the dropped paths into script text for the input box and project
 * paths that are loaded into the session one by one. Each button has a subscriber and an
 * unsubscriber that take the same RoutedEventHandler, plus an invoker and a shared factory that
 * turn a curried F# callback of sender and arguments into that handler. The handler a factory
 * returns must be kept and passed to the unsubscriber, because detaching only removes a delegate
 * equal to the one that was attached. Click handlers ignore their arguments and act on the host's
 * input box or session.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using FSharp.Interactive.Logic;

namespace FSharp.Interactive.Ui
{
    public static partial class InteractiveControl
    {
        /// <summary>
        /// Adds a drop handler to the grid's PreviewDrop event; PreviewDropDetacher removes it.
        /// </summary>
        internal sealed class PreviewDropAttacher : FSharpFunc<DragEventHandler, Unit>
        {
            public Grid eventTarget;

            internal PreviewDropAttacher(Grid eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(DragEventHandler eventDelegate)
            {
                eventTarget.PreviewDrop += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removes a drop handler from the grid's PreviewDrop event. It holds only the grid, so one
        /// instance can detach any handler attached to that grid.
        /// </summary>
        internal sealed class PreviewDropDetacher : FSharpFunc<DragEventHandler, Unit>
        {
            public Grid eventTarget;

            internal PreviewDropDetacher(Grid eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(DragEventHandler eventDelegate)
            {
                // Removal matches by delegate equality. A handler built by a second call to
                // DragEventHandlerFactory wraps a different DragEventAdapter, so it is not equal
                // and the original stays attached.
                eventTarget.PreviewDrop -= eventDelegate;
                // F# represents the unit value as null, so returning null is the normal unit
                // result here and in the other Unit-returning methods.
                return null;
            }
        }

        /// <summary>
        /// Holds a curried F# callback so that its Invoke method can be the target of a
        /// DragEventHandler delegate.
        /// </summary>
        internal sealed class DragEventAdapter
        {
            /// <summary>
            /// A two-step function: it takes the sender first, then the drag arguments, and Invoke
            /// supplies both on every drop.
            /// </summary>
            public FSharpFunc<object, FSharpFunc<DragEventArgs, Unit>> callback;

            public DragEventAdapter(FSharpFunc<object, FSharpFunc<DragEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, DragEventArgs e)
            {
                // InvokeFast applies both arguments in one call. When the callback is a
                // two-argument F# function, this avoids building a partially applied function;
                // otherwise it applies the arguments one after the other.
                FSharpFunc<object, DragEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed class DragEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DragEventArgs, Unit>>, DragEventHandler>
        {
            internal DragEventHandlerFactory()
            {
            }

            /// <summary>
            /// Each call wraps the callback in a new adapter, so two calls with the same callback
            /// give delegates that do not compare equal.
            /// </summary>
            public override DragEventHandler Invoke(FSharpFunc<object, FSharpFunc<DragEventArgs, Unit>> callback)
            {
                return new DragEventHandler(new DragEventAdapter(callback).Invoke);
            }

            /// <summary>
            /// The factory has no fields, so a single shared instance serves every caller.
            /// </summary>
            internal static readonly DragEventHandlerFactory SharedDragFactory = new DragEventHandlerFactory();
        }

        // Dropped files: script text goes into the input box, the rest is loaded into the session.
        internal sealed class FileDropHandler : FSharpFunc<DragEventArgs, Unit>
        {
            /// <summary>
            /// The console host whose input box and session receive the dropped content.
            /// </summary>
            public InteractiveHost @this;
            /// <summary>
            /// The overlay shown during a drag. The handler hides it whatever the drop contains.
            /// </summary>
            public Border dropOverlay;

            public override Unit Invoke(DragEventArgs e)
            {
                // Hidden first, so the overlay disappears even when the drop carries no files and
                // the method returns early.
                dropOverlay.Visibility = Visibility.Collapsed;
                string[] paths = getDroppedFiles(e.Data);
                // An empty array leaves Handled false, so the drop keeps routing to other
                // handlers.
                if (paths != null && paths.Length == 0)
                {
                    return null;
                }
                // Set before planning, so the event counts as handled even if the plan or a load
                // throws. On a tunnelling Preview event this stops WPF from calling later handlers
                // that don't ask for handled events, including the matching bubbling Drop.
                e.Handled = true;
                try
                {
                    // The tuple carries the paths to load first and the script text second. Null
                    // script text means nothing goes into the input box.
                    Tuple<string[], string> plan = FSharp.Interactive.Logic.Drop.plan(paths);
                    string scriptText = plan.Item2;
                    string[] loadPaths = plan.Item1;
                    if (scriptText != null)
                    {
                        // Whitespace-only input is replaced outright, so dropping into a blank box
                        // doesn't leave stray blank lines ahead of the script.
                        if (string.IsNullOrWhiteSpace(@this.input.text()))
                        {
                            @this.input.setText(scriptText, true);
                        }
                        else
                        {
                            // Keeps the dropped text on its own line. With input "let x = 1" and
                            // script text "printfn 1", the inserted string is "\nprintfn 1". If
                            // the input already ends in "\n", the text goes in unchanged.
                            @this.input.Insert(@this.input.text().EndsWith("\n") ? scriptText : "\n" + scriptText);
                        }
                        // Focus moves to the editor's visual element, so the user can edit or run
                        // the inserted text straight away.
                        Keyboard.Focus(@this.input.view.VisualElement);
                    }
                    // Paths are loaded in plan order, one call each. An exception from one load
                    // ends the loop and skips the remaining paths.
                    foreach (string path in loadPaths)
                    {
                        // loadProjectHandler is curried over session and path, and InvokeFast
                        // passes both in a single call.
                        FSharpFunc<SessionManager, string>.InvokeFast<Unit>(@this.host.loadProjectHandler, @this.session, path);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged under "drop" and swallowed, so a failed drop never
                    // propagates out of WPF's event dispatch.
                    Log.exn("drop", ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Attaches a handler to the run button's Click. RunClickUnsubscriber needs the same
        /// delegate instance to detach it again.
        /// </summary>
        internal sealed class RunClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button runButton;

            internal RunClickSubscriber(Button runButton)
            {
                this.runButton = runButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                runButton.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class RunClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button runButton;

            internal RunClickUnsubscriber(Button runButton)
            {
                this.runButton = runButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                runButton.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Plays the same role as DragEventAdapter for RoutedEventHandler: it lets a curried F#
        /// callback be the target of a Click delegate.
        /// </summary>
        internal sealed class RoutedEventInvoker2
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventInvoker2(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Turns a curried callback into a RoutedEventHandler. It has no fields, hence the single
        /// shared instance below.
        /// </summary>
        internal sealed class RoutedEventHandlerFactory3 : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedEventHandlerFactory3()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                // A fresh invoker is created per call, so the returned handler must be kept in
                // order to detach it later.
                return new RoutedEventHandler(new RoutedEventInvoker2(callback).Invoke);
            }

            internal static readonly RoutedEventHandlerFactory3 SharedRoutedFactory = new RoutedEventHandlerFactory3();
        }

        /// <summary>
        /// A Click body that ignores its arguments and submits the input box's text, passing true.
        /// </summary>
        internal sealed class InputSubmitHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg17)
            {
                @this.input.submit(true);
                return null;
            }
        }

        /// <summary>
        /// Attaches a handler to the new-session button's Click. Detaching through
        /// NewSessionClickUnsubscriber needs the same delegate instance.
        /// </summary>
        internal sealed class NewSessionClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button newSessionButton;

            internal NewSessionClickSubscriber(Button newSessionButton)
            {
                this.newSessionButton = newSessionButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                newSessionButton.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class NewSessionClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button newSessionButton;

            internal NewSessionClickUnsubscriber(Button newSessionButton)
            {
                this.newSessionButton = newSessionButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                newSessionButton.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Another wrapper that makes a curried sender-and-arguments callback the target of a
        /// RoutedEventHandler. Its behaviour is identical to RoutedEventInvoker2.
        /// </summary>
        internal sealed class RoutedSenderInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedSenderInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// A stateless factory like RoutedEventHandlerFactory3, so one shared instance is enough.
        /// </summary>
        internal sealed class RoutedEventHandlerMaker2 : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedEventHandlerMaker2()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedSenderInvoker(callback).Invoke);
            }

            internal static readonly RoutedEventHandlerMaker2 SharedRoutedMaker = new RoutedEventHandlerMaker2();
        }

        /// <summary>
        /// A Click body that ignores its arguments and forwards to the host's newSessionHandler.
        /// </summary>
        internal sealed class HostAstInvokeHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg18)
            {
                // Null is passed as the unit argument, and the handler's own Unit result is
                // returned directly.
                return @this.host.newSessionHandler.Invoke(null);
            }
        }

        /// <summary>
        /// Attaches a handler to the send button's Click. SendClickUnsubscriber detaches it only
        /// when given the same delegate.
        /// </summary>
        internal sealed class SendClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button sendButton;

            internal SendClickSubscriber(Button sendButton)
            {
                this.sendButton = sendButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                sendButton.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class SendClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button sendButton;

            internal SendClickUnsubscriber(Button sendButton)
            {
                this.sendButton = sendButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                sendButton.Click -= eventDelegate;
                return null;
            }
        }

        internal sealed class RoutedClickInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// The same stateless factory shape as above. Every call builds a new RoutedClickInvoker
        /// around the callback.
        /// </summary>
        internal sealed class RoutedHandlerMaker : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedHandlerMaker()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedClickInvoker(callback).Invoke);
            }

            internal static readonly RoutedHandlerMaker SharedHandlerMaker = new RoutedHandlerMaker();
        }

        /// <summary>
        /// A Click body with the same effect as InputSubmitHandler: it submits the input text,
        /// passing true.
        /// </summary>
        internal sealed class InputSubmitHandlerAlt : FSharpFunc<RoutedEventArgs, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg19)
            {
                @this.input.submit(true);
                return null;
            }
        }

        /// <summary>
        /// A subscriber for whichever button it is built with, so the class is not tied to one
        /// control.
        /// </summary>
        internal sealed class ButtonClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button eventTarget;

            internal ButtonClickSubscriber(Button eventTarget)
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
        /// The counterpart of ButtonClickSubscriber. It must receive the delegate that was
        /// attached, or the Click list is left unchanged.
        /// </summary>
        internal sealed class ButtonClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button eventTarget;

            internal ButtonClickUnsubscriber(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }

        internal sealed class RoutedCommandInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedCommandInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                // As in the other invokers, both arguments go to the callback in one InvokeFast
                // call.
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed class RoutedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedCommandInvoker(callback).Invoke);
            }

            internal static readonly RoutedHandlerFactory SharedHandlerFactory = new RoutedHandlerFactory();
        }

        /// <summary>
        /// A Click body that ignores its arguments and interrupts the host's current session.
        /// </summary>
        internal sealed class InterruptSessionHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg20)
            {
                @this.session.Interrupt();
                return null;
            }
        }

        /// <summary>
        /// Behaves exactly like ButtonClickSubscriber, on the button given to the constructor.
        /// </summary>
        internal sealed class ButtonClickSubscriberAlt : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button eventTarget;

            internal ButtonClickSubscriberAlt(Button eventTarget)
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
        /// Detaches from the same button that ButtonClickSubscriberAlt attaches to, when given the
        /// same delegate.
        /// </summary>
        internal sealed class ButtonClickUnsubscriberAlt : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button eventTarget;

            internal ButtonClickUnsubscriberAlt(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }

        internal sealed class RoutedActionInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedActionInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// A stateless factory, so one shared instance is enough. Each call creates a new
        /// RoutedActionInvoker.
        /// </summary>
        internal sealed class RoutedHandlerCreator : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedHandlerCreator()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedActionInvoker(callback).Invoke);
            }

            internal static readonly RoutedHandlerCreator SharedHandlerCreator = new RoutedHandlerCreator();
        }

        /// <summary>
        /// A Click body that ignores its arguments and resets the host's session, passing null as
        /// the single argument.
        /// </summary>
        internal sealed class ResetSessionHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg21)
            {
                @this.session.Reset(null);
                return null;
            }
        }

        /// <summary>
        /// Attaches a handler to the clear button's Click. ClearClickUnsubscriber needs the same
        /// delegate to remove it.
        /// </summary>
        internal sealed class ClearClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button clearButton;

            internal ClearClickSubscriber(Button clearButton)
            {
                this.clearButton = clearButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                clearButton.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class ClearClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button clearButton;

            internal ClearClickUnsubscriber(Button clearButton)
            {
                this.clearButton = clearButton;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                clearButton.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Wraps a curried sender-and-arguments callback so that its Invoke method can be the
        /// target of a RoutedEventHandler.
        /// </summary>
        internal sealed class CallbackInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public CallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed partial class ClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            /// <summary>
            /// The constructor takes no arguments and sets no fields.
            /// </summary>
            internal ClickHandlerFactory()
            {
            }
        }
    }
}
