/*
 * Turns the scripting window's buttons, toggles and output viewer into handlers that call back
 * into an InteractiveHost. Each wired event has a set of small function objects: one adds a
 * RoutedEventHandler to a control, one removes it, a factory wraps a curried F# callback of sender
 * and arguments into a RoutedEventHandler, and a handler performs the action on the host's session
 * or view. The add, remove and factory objects have the shape RuntimeHelpers.CreateEvent takes, as
 * the scroll wiring at the end shows, and the handler is then attached with AddToObservable. Every
 * action handler reaches the host through a public @this field that must be set before the first
 * event, since none of them checks it for null. Every Invoke returns null, which is how F#
 * represents its unit value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Ui
{
    public static partial class InteractiveControl
    {
        internal sealed partial class ClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            /// <summary>
            /// Wraps the given curried callback in a new CallbackInvoker and returns that object's
            /// Invoke as a RoutedEventHandler. Each call makes a fresh delegate, so a later removal
            /// must pass the very delegate that was added, not a newly built one.
            /// </summary>
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.CallbackInvoker(callback).Invoke);
            }
            /// <summary>
            /// The factory holds no state, so this one shared object serves every subscription.
            /// </summary>
            internal static readonly InteractiveControl.ClickHandlerFactory Instance = new InteractiveControl.ClickHandlerFactory();
        }
        /// <summary>
        /// Clears the host's session when its button is clicked; the RoutedEventArgs are ignored.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ClearSessionHandler2 : FSharpFunc<RoutedEventArgs, Unit>
        {
            /// <summary>
            /// Host whose session is cleared. The default constructor leaves it null, so it has to
            /// be assigned before Invoke runs or the call throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg22)
            {
                this.@this.session.Clear();
                return null;
            }
        }
        /// <summary>
        /// Adds a handler to the Click event of the captured button; ClickUnsubscriber is its
        /// inverse.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            /// <summary>
            /// Button whose Click event is wired; fixed once by the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Button eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ClickSubscriber(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            /// <summary>
            /// Each call adds another subscription, so passing the same delegate twice makes it run
            /// twice per click.
            /// </summary>
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the captured button's Click event, undoing ClickSubscriber.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Button eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ClickUnsubscriber(Button eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            /// <summary>
            /// Removal matches by delegate equality: it takes off a handler equal to one added
            /// earlier and does nothing if none matches.
            /// </summary>
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Click -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Holds a curried callback so it can be bound as an ordinary two-argument event method;
        /// ForwarderHandlerFactory builds one per handler.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class ClickEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public ClickEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            /// <summary>
            /// InvokeFast hands sender and arguments to the curried callback in one call instead of
            /// applying them one at a time; the unit result is dropped.
            /// </summary>
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Builds RoutedEventHandlers from curried callbacks through ClickEventForwarder; same job
        /// as ClickHandlerFactory but bound to this forwarder.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ForwarderHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ForwarderHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.ClickEventForwarder(callback).Invoke);
            }
            /// <summary>
            /// Stateless, so a single shared instance is enough for all handlers it creates.
            /// </summary>
            internal static readonly InteractiveControl.ForwarderHandlerFactory Instance = new InteractiveControl.ForwarderHandlerFactory();
        }
        /// <summary>
        /// Opens the extra menu through the host's moreMenu each time its button is clicked.
        /// </summary>
        [global::System.Serializable]
        internal sealed class MoreMenuHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg23)
            {
                this.@this.moreMenu();
                return null;
            }
        }
        /// <summary>
        /// Adds a handler to the Checked event of the values toggle, raised when the toggle turns
        /// on.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CheckedSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal CheckedSubscriber(ToggleButton valuesToggle)
            {
                this.valuesToggle = valuesToggle;
            }
            /// <summary>
            /// Every call adds one more subscription; a delegate added twice runs twice.
            /// </summary>
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                this.valuesToggle.Checked += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the values toggle's Checked event; it must receive the same
        /// delegate CheckedSubscriber added, or nothing is removed.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CheckedUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal CheckedUnsubscriber(ToggleButton valuesToggle)
            {
                this.valuesToggle = valuesToggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                this.valuesToggle.Checked -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Forwards Checked events to a curried callback; CheckedHandlerFactory builds one per
        /// handler.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CheckedEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public CheckedEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Turns a curried callback into a RoutedEventHandler for the Checked event, using a new
        /// CheckedEventForwarder each time.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CheckedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal CheckedHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.CheckedEventForwarder(callback).Invoke);
            }
            internal static readonly InteractiveControl.CheckedHandlerFactory Instance = new InteractiveControl.CheckedHandlerFactory();
        }
        /// <summary>
        /// Turns inspected values on by calling showValues with true. It is meant for Checked,
        /// while ShowValuesOffHandler covers Unchecked, so each direction of the toggle has its own
        /// handler and neither has to read IsChecked.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ShowValuesOnHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg24)
            {
                this.@this.showValues(true);
                return null;
            }
        }
        /// <summary>
        /// Adds a handler to the values toggle's Unchecked event, the counterpart of
        /// CheckedSubscriber.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UncheckedSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UncheckedSubscriber(ToggleButton valuesToggle)
            {
                this.valuesToggle = valuesToggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                this.valuesToggle.Unchecked += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the values toggle's Unchecked event, matched by delegate
        /// equality.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UncheckedUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UncheckedUnsubscriber(ToggleButton valuesToggle)
            {
                this.valuesToggle = valuesToggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                this.valuesToggle.Unchecked -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Forwards Unchecked events to a curried callback; UncheckedHandlerFactory builds one per
        /// handler.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class UncheckedEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public UncheckedEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Creates Unchecked handlers from curried callbacks through a new UncheckedEventForwarder
        /// per call.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UncheckedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal UncheckedHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.UncheckedEventForwarder(callback).Invoke);
            }
            internal static readonly InteractiveControl.UncheckedHandlerFactory Instance = new InteractiveControl.UncheckedHandlerFactory();
        }
        /// <summary>
        /// Hides inspected values by calling showValues with false when the values toggle is
        /// unchecked.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ShowValuesOffHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg25)
            {
                this.@this.showValues(false);
                return null;
            }
        }
        /// <summary>
        /// Adds a handler to the refresh button's Click event.
        /// </summary>
        [global::System.Serializable]
        internal sealed class RefreshClickSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button valuesRefresh;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal RefreshClickSubscriber(Button valuesRefresh)
            {
                this.valuesRefresh = valuesRefresh;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                valuesRefresh.Click += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the refresh button's Click event; only a delegate equal to one
        /// added earlier is taken off.
        /// </summary>
        [global::System.Serializable]
        internal sealed class RefreshClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button valuesRefresh;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal RefreshClickUnsubscriber(Button valuesRefresh)
            {
                this.valuesRefresh = valuesRefresh;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                valuesRefresh.Click -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Forwards refresh button clicks to a curried callback, passing sender and arguments
        /// together.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class RefreshEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public RefreshEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Makes refresh Click handlers from curried callbacks via RefreshEventForwarder.
        /// </summary>
        [global::System.Serializable]
        internal sealed class RefreshHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal RefreshHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.RefreshEventForwarder(callback).Invoke);
            }
            internal static readonly InteractiveControl.RefreshHandlerFactory Instance = new InteractiveControl.RefreshHandlerFactory();
        }
        /// <summary>
        /// Reloads the inspected values through the host's refreshValues on every refresh click,
        /// whether or not the values are shown.
        /// </summary>
        [global::System.Serializable]
        internal sealed class RefreshValuesHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg26)
            {
                this.@this.refreshValues();
                return null;
            }
        }
        /// <summary>
        /// Hooks the debug toggle's Click event, not Checked or Unchecked. Click is raised by user
        /// clicks and not by setting IsChecked in code, so the handler below can rewrite IsChecked
        /// without being called again.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DebugToggleSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton debugToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DebugToggleSubscriber(ToggleButton debugToggle)
            {
                this.debugToggle = debugToggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                debugToggle.Click += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the debug toggle's Click event.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DebugToggleUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton debugToggle;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DebugToggleUnsubscriber(ToggleButton debugToggle)
            {
                this.debugToggle = debugToggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                debugToggle.Click -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Forwards debug toggle clicks to a curried callback.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class DebugToggleEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public DebugToggleEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Makes debug toggle Click handlers from curried callbacks via DebugToggleEventForwarder.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DebugToggleHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DebugToggleHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.DebugToggleEventForwarder(callback).Invoke);
            }
            internal static readonly InteractiveControl.DebugToggleHandlerFactory Instance = new InteractiveControl.DebugToggleHandlerFactory();
        }
        /// <summary>
        /// Attaches or detaches the debugger for the host's session to match the toggle, then
        /// resets the toggle from the attachment state the host reports.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DebugToggleClickHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public ToggleButton debugToggle;
            public override Unit Invoke(RoutedEventArgs _arg27)
            {
                // When Click fires the toggle has already flipped, so IsChecked holds the state
                // the user asked for. IsChecked is a nullable bool: only a value equal to true
                // attaches, while false and null (indeterminate) both detach.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<bool?>(this.debugToggle.IsChecked, true))
                    this.@this.host.attachDebuggerHandler.Invoke(this.@this.session);
                else
                    this.@this.host.detachDebuggerHandler.Invoke(this.@this.session);
                // Reads the state back instead of trusting the request: if the user checks the box
                // but isDebuggerAttachedHandler then returns false, the toggle ends unchecked
                // again. This assignment raises Checked or Unchecked but not Click, so it does not
                // re-enter this handler.
                this.debugToggle.IsChecked = this.@this.host.isDebuggerAttachedHandler.Invoke(this.@this.session);
                return null;
            }
        }
        /// <summary>
        /// Adds a handler to the Loaded event of the output FlowDocumentScrollViewer; by Loaded the
        /// viewer's template has been applied, so its parts can be looked up.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoadedSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal LoadedSubscriber(FlowDocumentScrollViewer eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Loaded += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Removes a handler from the output viewer's Loaded event.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoadedUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal LoadedUnsubscriber(FlowDocumentScrollViewer eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                eventTarget.Loaded -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Forwards Loaded events from the output viewer to a curried callback.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class LoadedEventForwarder
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;
            public LoadedEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(this.callback, sender, e);
            }
        }
        /// <summary>
        /// Makes Loaded handlers from curried callbacks via LoadedEventForwarder.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoadedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal LoadedHandlerFactory()
            {
            }
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new InteractiveControl.LoadedEventForwarder(callback).Invoke);
            }
            internal static readonly InteractiveControl.LoadedHandlerFactory Instance = new InteractiveControl.LoadedHandlerFactory();
        }
        /// <summary>
        /// Runs on Loaded to find the scroll viewer inside the output viewer's template and start
        /// tracking its scroll changes.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ScrollerLocator : FSharpFunc<RoutedEventArgs, Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            public override Unit Invoke(RoutedEventArgs _arg28)
            {
                // Loaded can fire more than once, for example each time the viewer re-enters the
                // visual tree. The null check limits the lookup and subscription to one successful
                // run, so ScrollChanged never gets a second handler; once scroller is set, later
                // Loaded events do nothing.
                if (this.@this.scroller == null)
                {
                    // Looks up the part named PART_ContentHost in the viewer's applied template;
                    // the as cast yields null when that part is missing or is not a ScrollViewer.
                    ScrollViewer found = this.@this.viewer.Template.FindName("PART_ContentHost", this.@this.viewer) as ScrollViewer;
                    // If nothing usable is found, scroller stays null and the lookup is tried
                    // again on the next Loaded event.
                    if (found != null)
                    {
                        // Storing the found viewer is what makes the null check above skip this
                        // block from now on.
                        this.@this.scroller = found;
                        // CreateEvent builds an F# event from the add function, the remove
                        // function and the handler factory, the first two bound to the found
                        // ScrollViewer. AddToObservable then subscribes a ScrollChangedHandler
                        // that is given both the host and that same viewer.
                        CommonExtensions.AddToObservable<ScrollChangedEventArgs>(
                            global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<ScrollChangedEventHandler, ScrollChangedEventArgs>(
                                new InteractiveControl.ScrollChangedAdder(found),
                                new InteractiveControl.ScrollChangedRemover(found),
                                InteractiveControl.ScrollChangedHandlerFactory.Instance),
                            new InteractiveControl.ScrollChangedHandler(this.@this, found));
                    }
                }
                return null;
            }
        }
        [global::System.Serializable]
        internal sealed partial class ScrollChangedAdder : FSharpFunc<ScrollChangedEventHandler, Unit>
        {
            /// <summary>
            /// Holds the ScrollViewer given to the constructor; ScrollerLocator passes the one it
            /// found in the output viewer's template.
            /// </summary>
            public ScrollViewer Viewer2;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ScrollChangedAdder(ScrollViewer viewer)
            {
                this.Viewer2 = viewer;
            }
        }
    }
}
