/*
 * Holds the backing storage for the shared tool-window state and the small handler objects that
 * react to window events. UiContextChangedHandler queues ShowWindowFrameAction on the UI thread
 * when the context changes while the window is open. WindowShowHandler updates the window's isOpen
 * and closing flags from show codes and may call the closed handler, and CaptionUpdater copies the
 * session name into the caption. The keyboard-focus subscriber, unsubscriber and handler factory
 * let F# code attach a curried callback to a WPF event, and ActivateOnVisibleHandler activates the
 * session when a property turns true.
 */
using System;
using System.Globalization;
using System.Windows;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using FSharp.Interactive;
using FSharp.Interactive.Ui;

namespace CellBarEvents
{
    /// <summary>
    /// These fields are process-wide and are read and written through ToolWindowIds' properties, so
    /// all callers share one copy.
    /// </summary>
    internal static class ToolWindowStatics
    {
        internal static readonly Guid TextEditorCommandId = new Guid("8B382828-6202-11d1-8870-0000F87579D2");

        /// <summary>
        /// Every Host slot starts filled by a do-nothing singleton, so calls made before a real
        /// Host is assigned return at once; the argument order must match the Host constructor's
        /// parameters.
        /// </summary>
        internal static FSharp.Interactive.Ui.InteractiveControl.Host ToolWindowHost = new FSharp.Interactive.Ui.InteractiveControl.Host(
            ToolWindowIds.EmptySessionAction.Instance,
            ToolWindowIds.EmptySessionCloseAction.Instance,
            ToolWindowIds.FalseSessionTest.Instance,
            ToolWindowIds.FalseSessionCheck.Instance,
            ToolWindowIds.EmptyUnitAction.Instance,
            ToolWindowIds.EmptySessionTextAction.Instance,
            ToolWindowIds.EmptyUnitSecondAction.Instance,
            ToolWindowIds.EmptySessionStartAction.Instance,
            ToolWindowIds.EmptySessionEndAction.Instance);

        internal static FSharpFunc<SessionManager, Unit> ClosedHandler = ToolWindowIds.EmptySessionStateAction.Instance;

        /// <summary>
        /// Starts false; while it stays false, WindowShowHandler may call ClosedHandler.
        /// </summary>
        internal static bool ShuttingDownFlag = false;

        /// <summary>
        /// Both fields must be set before Invoke runs: window supplies the open check, while
        /// windowRef is handed on and read later by the queued action.
        /// </summary>
        internal sealed class UiContextChangedHandler
        {
            public InteractiveToolWindow window;
            public FSharpRef<InteractiveToolWindow> windowRef;

            internal void Invoke(object sender, UIContextChangedEventArgs e)
            {
                Log.write("window: debugging " + e.Activated.ToString() + ", open " + window.isOpen.ToString());
                // Only an open window is re-shown; a closed one ignores the context change,
                // although the change is still logged above.
                if (window.isOpen)
                {
                    var showFrame = new ShowWindowFrameAction { windowRef = windowRef };
                    // The show is queued for UI-thread idle time at background priority rather
                    // than done inline, and this handler returns without waiting for it.
                    ThreadHelper.JoinableTaskFactory.StartOnIdle(new Action(showFrame.Invoke), VsTaskRunContext.UIThreadBackgroundPriority);
                }
            }
        }

        internal sealed class ShowWindowFrameAction
        {
            public FSharpRef<InteractiveToolWindow> windowRef;

            internal void Invoke()
            {
                // windowRef.contents is read when the queued action runs, not when it was queued,
                // so the action uses whichever window the ref holds then; a Frame that is null or
                // not an IVsWindowFrame makes it do nothing.
                var frame = windowRef.contents.Frame as IVsWindowFrame;
                // IsVisible returns an HRESULT, and only a nonzero result leads to ShowNoActivate,
                // which shows the frame without moving focus to it.
                if (frame != null && frame.IsVisible() != 0)
                {
                    frame.ShowNoActivate();
                }
            }
        }

        internal sealed class CaptionUpdater : FSharpFunc<Unit, Unit>
        {
            public InteractiveToolWindow window;
            public IVsWindowFrame frame;

            internal CaptionUpdater(InteractiveToolWindow window, IVsWindowFrame frame)
            {
                this.window = window;
                this.frame = frame;
            }

            /// <summary>
            /// window.session must be non-null here; the name goes to both the window's Caption and
            /// the frame's caption property so the two match.
            /// </summary>
            public override Unit Invoke(Unit unit)
            {
                window.Caption = window.session.name;
                frame.SetProperty((int)__VSFPROPID.VSFPROPID_Caption, window.session.name);
                return null;
            }
        }

        /// <summary>
        /// With KeyboardFocusUnsubscriber and DependencyPropertyHandlerFactory, this gives F# code
        /// the add, remove and delegate-making functions for one InteractiveHost's
        /// IsKeyboardFocusWithinChanged event.
        /// </summary>
        internal sealed class KeyboardFocusSubscriber : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            public FSharp.Interactive.Ui.InteractiveControl.InteractiveHost eventTarget;

            internal KeyboardFocusSubscriber(FSharp.Interactive.Ui.InteractiveControl.InteractiveHost eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                eventTarget.IsKeyboardFocusWithinChanged += eventDelegate;
                return null;
            }
        }

        internal sealed class KeyboardFocusUnsubscriber : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            public FSharp.Interactive.Ui.InteractiveControl.InteractiveHost eventTarget;

            internal KeyboardFocusUnsubscriber(FSharp.Interactive.Ui.InteractiveControl.InteractiveHost eventTarget)
            {
                this.eventTarget = eventTarget;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                // Removal needs the very delegate instance that was added: each factory call wraps
                // the callback in a new adapter object, so a freshly built delegate for the same
                // callback would not match and nothing would be removed.
                eventTarget.IsKeyboardFocusWithinChanged -= eventDelegate;
                return null;
            }
        }

        internal sealed class DependencyPropertyChangedAdapter
        {
            public FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback;

            public DependencyPropertyChangedAdapter(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Converts the .NET two-argument handler shape into a call of the curried F# callback;
            /// InvokeFast applies sender and args in one step when the callback supports that.
            /// </summary>
            internal void Invoke(object sender, DependencyPropertyChangedEventArgs e)
            {
                FSharpFunc<object, DependencyPropertyChangedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed class DependencyPropertyHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>>, DependencyPropertyChangedEventHandler>
        {
            internal static readonly DependencyPropertyHandlerFactory Instance = new DependencyPropertyHandlerFactory();

            public override DependencyPropertyChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                return new DependencyPropertyChangedEventHandler(new DependencyPropertyChangedAdapter(callback).Invoke);
            }
        }

        internal sealed class ActivateOnVisibleHandler : FSharpFunc<DependencyPropertyChangedEventArgs, Unit>
        {
            public InteractiveToolWindow window;

            internal ActivateOnVisibleHandler(InteractiveToolWindow window)
            {
                this.window = window;
            }

            public override Unit Invoke(DependencyPropertyChangedEventArgs e)
            {
                // Equals against the boxed new value matches only a bool true, so false, null or a
                // non-bool value leaves the session alone.
                if (Equals(e.NewValue, true))
                {
                    Sessions.activate(window.session);
                }
                return null;
            }
        }

        internal sealed class WindowShowHandler : FSharpFunc<int, Unit>
        {
            public InteractiveToolWindow window;

            internal WindowShowHandler(InteractiveToolWindow window)
            {
                this.window = window;
            }

            public override Unit Invoke(int fShow)
            {
                // A missing session is logged as -1, so the log line is still written without
                // touching a null session.
                int sessionId = window.session == null ? -1 : window.session.id;
                Log.write("window " + sessionId.ToString(CultureInfo.InvariantCulture) + ": show " + fShow.ToString(CultureInfo.InvariantCulture));

                // At most one of these branches runs per call. For example, a call with 10
                // followed by one with 0 clears isOpen, while 0 without an earlier 10 changes
                // nothing; 1 reopens the window and clears closing.
                if (fShow == 10)
                {
                    window.closing = true;
                }
                else if (fShow == 0 && window.closing)
                {
                    window.isOpen = false;
                }
                else if (fShow == 7)
                {
                    // 7 clears isOpen whether or not closing was set, and leaves closing as it
                    // was.
                    window.isOpen = false;
                }
                else if (fShow == 1)
                {
                    window.isOpen = true;
                    window.closing = false;
                }

                // This check stands apart from the chain above, so 8 changes no flags and can only
                // call the closed handler; the call is skipped during shutdown, when there is no
                // session, or for session id 0.
                if (fShow == 8 && !ToolWindowIds.shuttingDown && window.session != null && window.session.id != 0)
                {
                    return ToolWindowIds.closed.Invoke(window.session);
                }
                return null;
            }
        }
    }
}
