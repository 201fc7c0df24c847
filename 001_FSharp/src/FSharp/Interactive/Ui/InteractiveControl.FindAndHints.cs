/*
 * Wires the scripting window's UI events through small F# function objects, each holding the
 * controls or the host it acts on. Each event source gets a pair that adds or removes a delegate,
 * plus a factory that turns a curried F# callback (sender, then args) into the matching CLR
 * delegate through a forwarder object. Separate handler objects carry the actual reactions. Every
 * change in the find box restarts one shared DispatcherTimer, and the timer's tick stops it and
 * searches the output for the box's current text. Applied settings post a hint refresh onto the UI
 * dispatcher, and error summaries from the input editor replace the hint line until they clear.
 */
namespace FSharp.Interactive.Ui
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Control;
    using FSharp;

    public static partial class InteractiveControl
    {
        internal sealed partial class MouseDoubleClickDetacher : FSharpFunc<MouseButtonEventHandler, Unit>
        {
            [DebuggerNonUserCode]
            internal MouseDoubleClickDetacher(Thumb inputGrip)
            {
                this.inputGrip = inputGrip;
            }

            /// <summary>
            /// Removal only takes effect for a delegate equal to one that was added, meaning the
            /// same target and method. The handler factories wrap every callback in a fresh
            /// forwarder, so the caller must pass the very delegate instance it attached, not a
            /// newly made one for the same callback.
            /// </summary>
            public override Unit Invoke(MouseButtonEventHandler eventDelegate)
            {
                inputGrip.MouseDoubleClick -= eventDelegate;
                // F# represents unit as null, so every Invoke here that returns Unit ends with
                // null.
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseButtonEventForwarder
        {
            /// <summary>
            /// DebuggerBrowsable Never hides the captured callback from the debugger's variable
            /// windows; it does not change how the forwarder behaves.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback;

            public MouseButtonEventForwarder(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, MouseButtonEventArgs e)
            {
                // InvokeFast applies both arguments in one call when the callback is an optimized
                // two-argument F# function. Otherwise it applies the sender first and the event
                // args to the resulting function. The Unit result is discarded.
                FSharpFunc<object, MouseButtonEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed class MouseButtonHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>>, MouseButtonEventHandler>
        {
            [DebuggerNonUserCode]
            internal MouseButtonHandlerFactory()
            {
            }

            public override MouseButtonEventHandler Invoke(FSharpFunc<object, FSharpFunc<MouseButtonEventArgs, Unit>> callback)
            {
                // Each call allocates a new forwarder, so two delegates made from the same
                // callback never compare equal and cannot remove each other.
                return new MouseButtonEventHandler(new MouseButtonEventForwarder(callback).Invoke);
            }

            /// <summary>
            /// The factory keeps no state, so one shared instance serves every conversion.
            /// </summary>
            internal static readonly MouseButtonHandlerFactory MouseButtonHandlerInstance = new MouseButtonHandlerFactory();
        }

        [Serializable]
        internal sealed class PinnedLinesResetHandler : FSharpFunc<MouseButtonEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// The event args are ignored entirely. Any mouse event routed here, whatever the
            /// button or click count, sets the host input's PinnedLines to 0.
            /// </summary>
            public override Unit Invoke(MouseButtonEventArgs _arg9)
            {
                this.@this.input.PinnedLines = 0;
                return null;
            }
        }

        [Serializable]
        internal sealed class ErrorsChangedSubscriber : FSharpFunc<FSharpHandler<FSharpOption<string>>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InputEditor.InputBox eventTarget;

            [DebuggerNonUserCode]
            internal ErrorsChangedSubscriber(InputEditor.InputBox eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<FSharpOption<string>> eventDelegate)
            {
                // Publish exposes the editor's errorsChanged event. Adding the same delegate twice
                // would deliver each summary twice, so each handler should be attached once.
                eventTarget.errorsChanged.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        [Serializable]
        internal sealed class ErrorsChangedUnsubscriber : FSharpFunc<FSharpHandler<FSharpOption<string>>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InputEditor.InputBox eventTarget;

            [DebuggerNonUserCode]
            internal ErrorsChangedUnsubscriber(InputEditor.InputBox eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(FSharpHandler<FSharpOption<string>> eventDelegate)
            {
                // Mirror of the subscriber. Both must target the same InputBox, and the delegate
                // must be the instance that was added, for the removal to find it.
                eventTarget.errorsChanged.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ErrorsChangedForwarder
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<FSharpOption<string>, Unit>> callback;

            public ErrorsChangedForwarder(FSharpFunc<object, FSharpFunc<FSharpOption<string>, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, FSharpOption<string> args)
            {
                // Same forwarding as the mouse variant. The optional error summary is passed
                // through unchanged, None included.
                FSharpFunc<object, FSharpOption<string>>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        [Serializable]
        internal sealed class ErrorsChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<FSharpOption<string>, Unit>>, FSharpHandler<FSharpOption<string>>>
        {
            [DebuggerNonUserCode]
            internal ErrorsChangedHandlerFactory()
            {
            }

            public override FSharpHandler<FSharpOption<string>> Invoke(FSharpFunc<object, FSharpFunc<FSharpOption<string>, Unit>> callback)
            {
                return new FSharpHandler<FSharpOption<string>>(new ErrorsChangedForwarder(callback).Invoke);
            }

            internal static readonly ErrorsChangedHandlerFactory ErrorsChangedHandlerInstance = new ErrorsChangedHandlerFactory();
        }

        [Serializable]
        internal sealed class HintsTextUpdater : FSharpFunc<FSharpOption<string>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public TextBlock hintsText;

            /// <summary>
            /// Some carries an error summary and None means the errors cleared. F# encodes None as
            /// null, which is why the null test selects the cleared branch.
            /// </summary>
            public override Unit Invoke(FSharpOption<string> summary)
            {
                if (summary != null)
                {
                    string s = summary.Value;
                    hintsText.Text = s;
                    // The summary is also set as the tooltip, so hovering shows the same text as
                    // the block.
                    hintsText.ToolTip = s;
                    hintsText.Foreground = Palette.Error;
                    return null;
                }

                // Reads the host's hints field at the moment the errors clear. A hint refresh that
                // ran while an error was shown is therefore picked up here rather than lost.
                hintsText.Text = this.@this.hints;
                hintsText.ToolTip = null;
                // A resource reference keeps tracking the fsi.Dim resource, so the colour follows
                // later resource changes, unlike the fixed Palette.Error value set in the error
                // branch. It also replaces that local Foreground value.
                hintsText.SetResourceReference(TextBlock.ForegroundProperty, "fsi.Dim");
                return null;
            }
        }

        [Serializable]
        internal sealed class SettingsAppliedHandler : FSharpFunc<Settings.Values, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public Button runButton;

            public Button sendButton;

            public TextBlock hintsText;

            public override Unit Invoke(Settings.Values _arg10)
            {
                // The settings values are ignored. BeginInvoke queues the refresh on the
                // dispatcher of the host's contents and returns at once. The button and hint texts
                // are therefore rebuilt on the UI thread after the dispatcher's current work,
                // whichever thread raised the settings event.
                this.@this.@this.contents.Dispatcher.BeginInvoke(new Action(new KeyTextsInvoker(this.@this, runButton, sendButton, hintsText).Invoke), Array.Empty<object>());
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed partial class KeyTextsInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public Button runButton;

            public Button sendButton;

            public TextBlock hintsText;

            internal KeyTextsInvoker(InteractiveHost @this, Button runButton, Button sendButton, TextBlock hintsText)
            {
                this.@this = @this;
                this.runButton = runButton;
                this.sendButton = sendButton;
                this.hintsText = hintsText;
            }

            internal void Invoke()
            {
                try
                {
                    InteractiveControl.RefreshButtonHints(this.@this, runButton, sendButton, hintsText, null);
                }
                catch (Exception e)
                {
                    // The exception is logged under the key texts tag and swallowed. An exception
                    // escaping a dispatcher callback would otherwise surface as an unhandled
                    // dispatcher exception.
                    Log.exn("key texts", e);
                }
            }
        }

        [Serializable]
        internal sealed class FindTimerTickSubscriber : FSharpFunc<EventHandler, Unit>
        {
            /// <summary>
            /// This timer must be the same instance in the tick subscriber, the tick handler and
            /// the text-change restarter. The delay only works if typing restarts the very timer
            /// whose tick runs the search.
            /// </summary>
            public DispatcherTimer findTimer;

            [DebuggerNonUserCode]
            internal FindTimerTickSubscriber(DispatcherTimer findTimer)
            {
                this.findTimer = findTimer;
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                findTimer.Tick += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class FindTimerTickUnsubscriber : FSharpFunc<EventHandler, Unit>
        {
            public DispatcherTimer findTimer;

            [DebuggerNonUserCode]
            internal FindTimerTickUnsubscriber(DispatcherTimer findTimer)
            {
                this.findTimer = findTimer;
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                findTimer.Tick -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class EventForwarder
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public EventForwarder(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed class EventHandlerFactory2 : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
        {
            [DebuggerNonUserCode]
            internal EventHandlerFactory2()
            {
            }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler(new EventForwarder(callback).Invoke);
            }

            internal static readonly EventHandlerFactory2 EventHandlerInstance = new EventHandlerFactory2();
        }

        [Serializable]
        internal sealed class FindTimerTickHandler : FSharpFunc<EventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public DispatcherTimer findTimer;

            /// <summary>
            /// Stopping first makes the timer fire once per pause. A DispatcherTimer otherwise
            /// keeps ticking every interval and would repeat the same search until the text
            /// changes.
            /// </summary>
            public override Unit Invoke(EventArgs _arg11)
            {
                findTimer.Stop();
                try
                {
                    // The find box text is read at tick time, so only the text present after the
                    // pause is searched. Errors are logged under the find tag and swallowed, so a
                    // failed search neither stops the window nor restarts the timer.
                    this.@this.finder.Search(this.@this.findBox.Text);
                }
                catch (Exception e)
                {
                    Log.exn("find", e);
                }
                return null;
            }
        }

        [Serializable]
        internal sealed class TextChangedSubscriber : FSharpFunc<TextChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TextBox eventTarget;

            [DebuggerNonUserCode]
            internal TextChangedSubscriber(TextBox eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(TextChangedEventHandler eventDelegate)
            {
                // Every change to the box raises TextChanged, including one made in code rather
                // than by typing, so each such change restarts the search delay.
                eventTarget.TextChanged += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class TextChangedUnsubscriber : FSharpFunc<TextChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TextBox eventTarget;

            [DebuggerNonUserCode]
            internal TextChangedUnsubscriber(TextBox eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(TextChangedEventHandler eventDelegate)
            {
                eventTarget.TextChanged -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class TextChangedEventForwarder
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<TextChangedEventArgs, Unit>> callback;

            public TextChangedEventForwarder(FSharpFunc<object, FSharpFunc<TextChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, TextChangedEventArgs e)
            {
                FSharpFunc<object, TextChangedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed class TextChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextChangedEventArgs, Unit>>, TextChangedEventHandler>
        {
            [DebuggerNonUserCode]
            internal TextChangedHandlerFactory()
            {
            }

            public override TextChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<TextChangedEventArgs, Unit>> callback)
            {
                return new TextChangedEventHandler(new TextChangedEventForwarder(callback).Invoke);
            }

            internal static readonly TextChangedHandlerFactory TextChangedHandlerInstance = new TextChangedHandlerFactory();
        }

        [Serializable]
        internal sealed class FindTimerRestarter : FSharpFunc<TextChangedEventArgs, Unit>
        {
            public DispatcherTimer findTimer;

            [DebuggerNonUserCode]
            internal FindTimerRestarter(DispatcherTimer findTimer)
            {
                this.findTimer = findTimer;
            }

            public override Unit Invoke(TextChangedEventArgs _arg12)
            {
                // Stop then Start restarts the full interval. For example, with a hypothetical 300
                // ms interval and keystrokes at 0, 100 and 200 ms, the timer is reset twice and
                // ticks once, at 500 ms. One search runs instead of three.
                findTimer.Stop();
                findTimer.Start();
                return null;
            }
        }

        [Serializable]
        internal sealed class FindCountUpdater : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public TextBlock findCount;

            public override Unit Invoke(Unit unitVar0)
            {
                // The finder's Status is shown verbatim as the count text.
                findCount.Text = this.@this.finder.Status;
                // The static String.Equals is an ordinal, case-sensitive comparison that accepts
                // null. Only the exact text No results gets the error colour; any other status,
                // including null, falls through to the dim resource.
                if (String.Equals(this.@this.finder.Status, "No results"))
                {
                    findCount.Foreground = Palette.Error;
                    return null;
                }
                findCount.SetResourceReference(TextBlock.ForegroundProperty, "fsi.Dim");
                return null;
            }
        }

        [Serializable]
        internal sealed class FindNextClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button findNext;

            [DebuggerNonUserCode]
            internal FindNextClickSubscriber(Button findNext)
            {
                this.findNext = findNext;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findNext.Click += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class FindNextClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button findNext;

            [DebuggerNonUserCode]
            internal FindNextClickUnsubscriber(Button findNext)
            {
                this.findNext = findNext;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findNext.Click -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class RoutedEventForwarder2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventForwarder2(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed class RoutedEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal RoutedEventHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedEventForwarder2(callback).Invoke);
            }

            /// <summary>
            /// RoutedEventHandlerMaker below builds the same delegate type in the same way, so
            /// either factory yields an equivalent Click handler for a given callback.
            /// </summary>
            internal static readonly RoutedEventHandlerFactory RoutedEventHandlerInstance = new RoutedEventHandlerFactory();
        }

        [Serializable]
        internal sealed class FindOpenHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg13)
            {
                // Calls MoveFind on the host with true. The routed event args are not inspected,
                // so every click routed here moves once.
                InteractiveControl.MoveFind(this.@this, true);
                return null;
            }
        }

        [Serializable]
        internal sealed class FindPreviousClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button findPrevious;

            [DebuggerNonUserCode]
            internal FindPreviousClickSubscriber(Button findPrevious)
            {
                this.findPrevious = findPrevious;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findPrevious.Click += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal sealed class FindPreviousClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button findPrevious;

            [DebuggerNonUserCode]
            internal FindPreviousClickUnsubscriber(Button findPrevious)
            {
                this.findPrevious = findPrevious;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findPrevious.Click -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class RoutedEventCallbackForwarder
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventCallbackForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        [Serializable]
        internal sealed class RoutedEventHandlerMaker : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCode]
            internal RoutedEventHandlerMaker()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedEventCallbackForwarder(callback).Invoke);
            }

            internal static readonly RoutedEventHandlerMaker RoutedEventHandlerAltInstance = new RoutedEventHandlerMaker();
        }

        [Serializable]
        internal sealed partial class HideFindPanelHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            /// <summary>
            /// The host captured by this handler is the same InteractiveHost the other handlers
            /// read and write, so its finder and find box state are shared between them.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// The find bar's close button: CloseFind hides the bar and its highlights.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs _arg14)
            {
                this.@this.CloseFind();
                return null;
            }
        }

        /// <summary>
        /// The find bar's previous button: MoveFind on the host with false.
        /// </summary>
        [Serializable]
        internal sealed class FindPreviousHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg15)
            {
                InteractiveControl.MoveFind(this.@this, false);
                return null;
            }
        }
    }
}
