/*
 * Wires interactive sessions, the editor's format maps and solution events together through small
 * F# function objects. The session factory creates each SessionManager on a given synchronisation
 * context and binds its starting directory to the package. It then forwards the session's
 * cell-replaced and state-changed events to the cell toolbar and starts transcript storage for it.
 * Each event source gets four pieces: subscribe and unsubscribe functions, a handler factory that
 * turns a curried F# callback into the .NET delegate type, and a callback.
 * RuntimeHelpers.CreateEvent joins the first three into an F# event. Format-map callbacks rebuild
 * the palette from three editor services, and solution open and close callbacks tell
 * TranscriptStore to save or reload.
 */
using System;
using System.Threading;
using FSharp.Interactive;
using FSharp.Interactive.Editor;
using FSharp.Interactive.Ui;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.VisualStudio.Shell.Events;
using Microsoft.VisualStudio.Text.Classification;

namespace CellBarEvents
{
    internal static partial class SessionEventBindings
    {
        /// <summary>
        /// Function from a session id to a new SessionManager that already has its toolbar
        /// notifications and transcript storage attached. Both fields must be set before Invoke,
        /// because the package's method is bound as soon as a session is made.
        /// </summary>
        internal sealed class SessionManagerFactory : FSharpFunc<int, SessionManager>
        {
            /// <summary>
            /// Supplies the solution directory and solution file. It is held by reference, so later
            /// calls see whatever solution the package reports at that moment.
            /// </summary>
            public InteractivePackage package;
            /// <summary>
            /// Passed unchanged to every SessionManager created here, together with the caller's
            /// id.
            /// </summary>
            public SynchronizationContext uiContext;

            /// <summary>
            /// Each call builds a fresh session, so calling twice with the same id yields two
            /// separate sessions with separate subscriptions.
            /// </summary>
            public override SessionManager Invoke(int id)
            {
                var session = new SessionManager(uiContext, id);
                // Binds the method rather than calling it, so the directory is read whenever the
                // session asks for it instead of being fixed at creation.
                session.initialDirectory = new Func<string>(package.solutionDirectory);

                // Builds an F# event over session.cellReplaced from its add, remove and
                // handler-making functions, then subscribes the toolbar notifier. The subscription
                // handle is not kept, so this forwarder stays attached for the whole life of the
                // session's event. Each Invoke attaches it only to the session it just made.
                CommonExtensions.AddToObservable(
                    RuntimeHelpers.CreateEvent<FSharpHandler<Tuple<Cell, Cell>>, Tuple<Cell, Cell>>(
                        new SubscribeCellReplacedFunc(session),
                        new UnsubscribeCellReplacedFunc(session),
                        CellReplacedHandlerFactory.Instance),
                    NotifyCellReplacedFunc.Instance);

                // Same wiring for stateChanged. NotifySessionChangedFunc drops the state value, so
                // the toolbar only learns that something changed.
                CommonExtensions.AddToObservable(
                    RuntimeHelpers.CreateEvent<FSharpHandler<SessionState>, SessionState>(
                        new SubscribeStateChangedFunc(session),
                        new UnsubscribeStateChangedFunc(session),
                        StateChangedHandlerFactory.Instance),
                    NotifySessionChangedFunc.Instance);

                // Transcript storage is optional. Any exception is logged under "transcript
                // store", and the session is still returned with its toolbar forwarding in place.
                // The provider asks the package for the solution file each time it is invoked.
                try { TranscriptStore.Start(session, new SolutionFileProvider(package)); }
                catch (Exception e) { Log.exn("transcript store", e); }
                return session;
            }
        }

        /// <summary>
        /// Add-handler step for the cell-replaced event. It captures the one session whose event it
        /// attaches to.
        /// </summary>
        internal sealed class SubscribeCellReplacedFunc : FSharpFunc<FSharpHandler<Tuple<Cell, Cell>>, Unit>
        {
            public SessionManager session;

            internal SubscribeCellReplacedFunc(SessionManager session)
            {
                this.session = session;
            }

            public override Unit Invoke(FSharpHandler<Tuple<Cell, Cell>> eventDelegate)
            {
                session.cellReplaced.Publish.AddHandler(eventDelegate);
                // FSharp.Core represents the unit value as null, so this is the normal "no result"
                // return shared by every callback in this file.
                return null;
            }
        }

        /// <summary>
        /// Counterpart of SubscribeCellReplacedFunc. RemoveHandler detaches only the same delegate
        /// instance that was added.
        /// </summary>
        internal sealed class UnsubscribeCellReplacedFunc : FSharpFunc<FSharpHandler<Tuple<Cell, Cell>>, Unit>
        {
            public SessionManager session;

            internal UnsubscribeCellReplacedFunc(SessionManager session)
            {
                this.session = session;
            }

            public override Unit Invoke(FSharpHandler<Tuple<Cell, Cell>> eventDelegate)
            {
                session.cellReplaced.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Lets a curried F# callback, taking the sender and then the pair of cells, serve as the
        /// target of an FSharpHandler delegate.
        /// </summary>
        internal sealed class CellReplacedHandlerAdapter
        {
            public FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell>, Unit>> callback;

            public CellReplacedHandlerAdapter(FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell>, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Tuple<Cell, Cell> args)
            {
                // InvokeFast applies both arguments in one call when the callback supports
                // two-argument invocation. Otherwise it applies sender, then args. The Unit result
                // is discarded.
                FSharpFunc<object, Tuple<Cell, Cell>>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Handler-making step given to CreateEvent. It keeps no state, so the single shared
        /// Instance serves every session.
        /// </summary>
        internal sealed class CellReplacedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell>, Unit>>, FSharpHandler<Tuple<Cell, Cell>>>
        {
            internal static readonly CellReplacedHandlerFactory Instance = new CellReplacedHandlerFactory();

            internal CellReplacedHandlerFactory()
            {
            }

            public override FSharpHandler<Tuple<Cell, Cell>> Invoke(FSharpFunc<object, FSharpFunc<Tuple<Cell, Cell>, Unit>> callback)
            {
                // A new adapter is made for each callback, so each subscription gets its own
                // delegate that RemoveHandler can match later.
                return new FSharpHandler<Tuple<Cell, Cell>>(new CellReplacedHandlerAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Subscriber for cell replacement. It splits the tuple and hands both cells to the
        /// toolbar.
        /// </summary>
        internal sealed class NotifyCellReplacedFunc : FSharpFunc<Tuple<Cell, Cell>, Unit>
        {
            internal static readonly NotifyCellReplacedFunc Instance = new NotifyCellReplacedFunc();

            internal NotifyCellReplacedFunc()
            {
            }

            public override Unit Invoke(Tuple<Cell, Cell> args)
            {
                // Passes Item1 and then Item2 in the order the event supplied them. The toolbar's
                // reading of which cell is which depends on that order.
                CellBar.NotifyReplaced(args.Item1, args.Item2);
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for one session's stateChanged event.
        /// </summary>
        internal sealed class SubscribeStateChangedFunc : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            public SessionManager session;

            internal SubscribeStateChangedFunc(SessionManager session)
            {
                this.session = session;
            }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate)
            {
                session.stateChanged.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Remove-handler counterpart for stateChanged. It needs the delegate instance that was
        /// added.
        /// </summary>
        internal sealed class UnsubscribeStateChangedFunc : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            public SessionManager session;

            internal UnsubscribeStateChangedFunc(SessionManager session)
            {
                this.session = session;
            }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate)
            {
                session.stateChanged.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Adapter from a curried callback, taking the sender and then the state, to an
        /// FSharpHandler&lt;SessionState&gt; target.
        /// </summary>
        internal sealed class StateChangedHandlerAdapter
        {
            public FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback;

            public StateChangedHandlerAdapter(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, SessionState args)
            {
                // Applies sender and state together when possible, and one at a time otherwise.
                FSharpFunc<object, SessionState>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Stateless handler factory for state events, shared through Instance across all sessions.
        /// </summary>
        internal sealed class StateChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<SessionState, Unit>>, FSharpHandler<SessionState>>
        {
            internal static readonly StateChangedHandlerFactory Instance = new StateChangedHandlerFactory();

            internal StateChangedHandlerFactory()
            {
            }

            public override FSharpHandler<SessionState> Invoke(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback)
            {
                return new FSharpHandler<SessionState>(new StateChangedHandlerAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Subscriber for state changes. Every event, including one that repeats the previous
        /// state, produces exactly one toolbar notification.
        /// </summary>
        internal sealed class NotifySessionChangedFunc : FSharpFunc<SessionState, Unit>
        {
            internal static readonly NotifySessionChangedFunc Instance = new NotifySessionChangedFunc();

            internal NotifySessionChangedFunc()
            {
            }

            public override Unit Invoke(SessionState _arg1)
            {
                CellBar.NotifySessionChanged();
                return null;
            }
        }

        internal sealed partial class SolutionFileProvider : FSharpFunc<Unit, string>
        {
            /// <summary>
            /// Must be set before Invoke. The provider holds no path of its own.
            /// </summary>
            public InteractivePackage package;

            internal SolutionFileProvider(InteractivePackage package)
            {
                this.package = package;
            }

            /// <summary>
            /// Returns the package's current solution file on every call, so callers get the value
            /// at call time rather than when the provider was built.
            /// </summary>
            public override string Invoke(Unit unit)
            {
                return package.solutionFile();
            }
        }

        /// <summary>
        /// Unit callback that reports a change in the set of sessions to TranscriptStore. It keeps
        /// no state, so one shared Instance serves.
        /// </summary>
        internal sealed class SessionsChangedFunc : FSharpFunc<Unit, Unit>
        {
            internal static readonly SessionsChangedFunc Instance = new SessionsChangedFunc();

            internal SessionsChangedFunc()
            {
            }

            public override Unit Invoke(Unit unit)
            {
                TranscriptStore.SessionsChanged();
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for ClassificationFormatMappingChanged on one captured classification
        /// format map.
        /// </summary>
        internal sealed class SubscribeFormatMapChangedFunc : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            public IClassificationFormatMap formatMap;

            internal SubscribeFormatMapChangedFunc(IClassificationFormatMap formatMap)
            {
                this.formatMap = formatMap;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                formatMap.ClassificationFormatMappingChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Matching removal step. It detaches only the delegate instance that was added.
        /// </summary>
        internal sealed class UnsubscribeFormatMapChangedFunc : FSharpFunc<EventHandler<EventArgs>, Unit>
        {
            public IClassificationFormatMap formatMap;

            internal UnsubscribeFormatMapChangedFunc(IClassificationFormatMap formatMap)
            {
                this.formatMap = formatMap;
            }

            public override Unit Invoke(EventHandler<EventArgs> eventDelegate)
            {
                formatMap.ClassificationFormatMappingChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter from a curried callback, taking the sender and then the EventArgs, to an
        /// EventHandler&lt;EventArgs&gt; target.
        /// </summary>
        internal sealed class EventArgsHandlerAdapter
        {
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public EventArgsHandlerAdapter(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Stateless factory producing EventHandler&lt;EventArgs&gt; delegates for classification
        /// format map subscriptions.
        /// </summary>
        internal sealed class EventArgsHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>
        {
            internal static readonly EventArgsHandlerFactory Instance = new EventArgsHandlerFactory();

            internal EventArgsHandlerFactory()
            {
            }

            public override EventHandler<EventArgs> Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler<EventArgs>(new EventArgsHandlerAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Callback for classification format changes. It captures the three services
        /// Palette.update needs, ignores the event arguments and recomputes the whole palette.
        /// </summary>
        internal sealed class RefreshPaletteFunc : FSharpFunc<EventArgs, Unit>
        {
            public IClassificationFormatMap formatMap;
            public IEditorFormatMap editorFormatMap;
            public IClassificationTypeRegistryService registry;

            internal RefreshPaletteFunc(
                IClassificationFormatMap formatMap,
                IEditorFormatMap editorFormatMap,
                IClassificationTypeRegistryService registry)
            {
                this.formatMap = formatMap;
                this.editorFormatMap = editorFormatMap;
                this.registry = registry;
            }

            /// <summary>
            /// The argument is never read, so repeated or empty change events each cause a full
            /// update.
            /// </summary>
            public override Unit Invoke(EventArgs _arg2)
            {
                Palette.update(formatMap, editorFormatMap, registry);
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for FormatMappingChanged on one captured editor format map.
        /// </summary>
        internal sealed class SubscribeFormatItemsChangedFunc : FSharpFunc<EventHandler<FormatItemsEventArgs>, Unit>
        {
            public IEditorFormatMap editorFormatMap;

            internal SubscribeFormatItemsChangedFunc(IEditorFormatMap editorFormatMap)
            {
                this.editorFormatMap = editorFormatMap;
            }

            public override Unit Invoke(EventHandler<FormatItemsEventArgs> eventDelegate)
            {
                editorFormatMap.FormatMappingChanged += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Matching removal for FormatMappingChanged. It needs the same delegate that was added.
        /// </summary>
        internal sealed class UnsubscribeFormatItemsChangedFunc : FSharpFunc<EventHandler<FormatItemsEventArgs>, Unit>
        {
            public IEditorFormatMap editorFormatMap;

            internal UnsubscribeFormatItemsChangedFunc(IEditorFormatMap editorFormatMap)
            {
                this.editorFormatMap = editorFormatMap;
            }

            public override Unit Invoke(EventHandler<FormatItemsEventArgs> eventDelegate)
            {
                editorFormatMap.FormatMappingChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter from a curried callback, taking the sender and then the FormatItemsEventArgs, to
        /// the editor format map's handler type.
        /// </summary>
        internal sealed class FormatItemsHandlerAdapter
        {
            public FSharpFunc<object, FSharpFunc<FormatItemsEventArgs, Unit>> callback;

            public FormatItemsHandlerAdapter(FSharpFunc<object, FSharpFunc<FormatItemsEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, FormatItemsEventArgs e)
            {
                FSharpFunc<object, FormatItemsEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Stateless factory for editor format map handlers, shared through Instance.
        /// </summary>
        internal sealed class FormatItemsHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<FormatItemsEventArgs, Unit>>, EventHandler<FormatItemsEventArgs>>
        {
            internal static readonly FormatItemsHandlerFactory Instance = new FormatItemsHandlerFactory();

            internal FormatItemsHandlerFactory()
            {
            }

            public override EventHandler<FormatItemsEventArgs> Invoke(FSharpFunc<object, FSharpFunc<FormatItemsEventArgs, Unit>> callback)
            {
                return new EventHandler<FormatItemsEventArgs>(new FormatItemsHandlerAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Performs the same palette refresh as RefreshPaletteFunc, but is typed for
        /// FormatItemsEventArgs to fit the editor format map's event. The list of changed items is
        /// not consulted.
        /// </summary>
        internal sealed class RefreshPaletteOnFormatItemsFunc : FSharpFunc<FormatItemsEventArgs, Unit>
        {
            public IClassificationFormatMap formatMap;
            public IEditorFormatMap editorFormatMap;
            public IClassificationTypeRegistryService registry;

            internal RefreshPaletteOnFormatItemsFunc(
                IClassificationFormatMap formatMap,
                IEditorFormatMap editorFormatMap,
                IClassificationTypeRegistryService registry)
            {
                this.formatMap = formatMap;
                this.editorFormatMap = editorFormatMap;
                this.registry = registry;
            }

            public override Unit Invoke(FormatItemsEventArgs _arg3)
            {
                // Whichever of the two maps reports a change, the palette is rebuilt from the same
                // three services.
                Palette.update(formatMap, editorFormatMap, registry);
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for the static SolutionEvents.OnBeforeCloseSolution. It captures
        /// nothing, so a single Instance serves.
        /// </summary>
        internal sealed class SubscribeBeforeCloseSolutionFunc : FSharpFunc<EventHandler, Unit>
        {
            internal static readonly SubscribeBeforeCloseSolutionFunc Instance = new SubscribeBeforeCloseSolutionFunc();

            internal SubscribeBeforeCloseSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                SolutionEvents.OnBeforeCloseSolution += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// The event is static, so any handler that is never removed stays referenced for as long
        /// as the application domain runs.
        /// </summary>
        internal sealed class UnsubscribeBeforeCloseSolutionFunc : FSharpFunc<EventHandler, Unit>
        {
            internal static readonly UnsubscribeBeforeCloseSolutionFunc Instance = new UnsubscribeBeforeCloseSolutionFunc();

            internal UnsubscribeBeforeCloseSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                SolutionEvents.OnBeforeCloseSolution -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter from a curried callback, taking the sender and then the EventArgs, to the
        /// non-generic EventHandler used by the close-solution events.
        /// </summary>
        internal sealed class SolutionEventAdapter
        {
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public SolutionEventAdapter(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Stateless factory producing plain EventHandler delegates, the delegate type
        /// OnBeforeCloseSolution expects.
        /// </summary>
        internal sealed class SolutionEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
        {
            internal static readonly SolutionEventHandlerFactory Instance = new SolutionEventHandlerFactory();

            internal SolutionEventHandlerFactory()
            {
            }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler(new SolutionEventAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Callback that saves every transcript. It ignores its arguments and has the EventArgs
        /// shape of the handlers built by SolutionEventHandlerFactory.
        /// </summary>
        internal sealed class SaveAllTranscriptsFunc : FSharpFunc<EventArgs, Unit>
        {
            internal static readonly SaveAllTranscriptsFunc Instance = new SaveAllTranscriptsFunc();

            internal SaveAllTranscriptsFunc()
            {
            }

            /// <summary>
            /// Runs while the solution is still open, so SolutionFileProvider still returns the
            /// closing solution's file at this point.
            /// </summary>
            public override Unit Invoke(EventArgs _arg4)
            {
                TranscriptStore.SaveAll();
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for the static OnAfterCloseSolution event.
        /// </summary>
        internal sealed class SubscribeAfterCloseSolutionFunc : FSharpFunc<EventHandler, Unit>
        {
            internal static readonly SubscribeAfterCloseSolutionFunc Instance = new SubscribeAfterCloseSolutionFunc();

            internal SubscribeAfterCloseSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                SolutionEvents.OnAfterCloseSolution += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Removal step for OnAfterCloseSolution. It needs the delegate that was added.
        /// </summary>
        internal sealed class UnsubscribeAfterCloseSolutionFunc : FSharpFunc<EventHandler, Unit>
        {
            internal static readonly UnsubscribeAfterCloseSolutionFunc Instance = new UnsubscribeAfterCloseSolutionFunc();

            internal UnsubscribeAfterCloseSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler eventDelegate)
            {
                SolutionEvents.OnAfterCloseSolution -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Behaves the same as SolutionEventAdapter. It is a separate type for handlers of the
        /// after-close event.
        /// </summary>
        internal sealed class SolutionEventAdapterAfterClose
        {
            public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

            public SolutionEventAdapterAfterClose(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, EventArgs e)
            {
                FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Stateless factory producing EventHandler delegates for the after-close event.
        /// </summary>
        internal sealed class SolutionEventHandlerFactoryAfterClose : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
        {
            internal static readonly SolutionEventHandlerFactoryAfterClose Instance = new SolutionEventHandlerFactoryAfterClose();

            internal SolutionEventHandlerFactoryAfterClose()
            {
            }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
            {
                return new EventHandler(new SolutionEventAdapterAfterClose(callback).Invoke);
            }
        }

        /// <summary>
        /// Callback that tells TranscriptStore the solution changed. It ignores its arguments.
        /// </summary>
        internal sealed class SolutionChangedFunc : FSharpFunc<EventArgs, Unit>
        {
            internal static readonly SolutionChangedFunc Instance = new SolutionChangedFunc();

            internal SolutionChangedFunc()
            {
            }

            public override Unit Invoke(EventArgs _arg5)
            {
                TranscriptStore.SolutionChanged();
                return null;
            }
        }

        /// <summary>
        /// Add-handler step for OnAfterOpenSolution, whose delegate type is the generic
        /// EventHandler&lt;OpenSolutionEventArgs&gt;.
        /// </summary>
        internal sealed class SubscribeAfterOpenSolutionFunc : FSharpFunc<EventHandler<OpenSolutionEventArgs>, Unit>
        {
            internal static readonly SubscribeAfterOpenSolutionFunc Instance = new SubscribeAfterOpenSolutionFunc();

            internal SubscribeAfterOpenSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler<OpenSolutionEventArgs> eventDelegate)
            {
                SolutionEvents.OnAfterOpenSolution += eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Matching removal for OnAfterOpenSolution.
        /// </summary>
        internal sealed class UnsubscribeAfterOpenSolutionFunc : FSharpFunc<EventHandler<OpenSolutionEventArgs>, Unit>
        {
            internal static readonly UnsubscribeAfterOpenSolutionFunc Instance = new UnsubscribeAfterOpenSolutionFunc();

            internal UnsubscribeAfterOpenSolutionFunc()
            {
            }

            public override Unit Invoke(EventHandler<OpenSolutionEventArgs> eventDelegate)
            {
                SolutionEvents.OnAfterOpenSolution -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapter from a curried callback, taking the sender and then the OpenSolutionEventArgs,
        /// to the open-solution handler type.
        /// </summary>
        internal sealed class OpenSolutionAdapter
        {
            public FSharpFunc<object, FSharpFunc<OpenSolutionEventArgs, Unit>> callback;

            public OpenSolutionAdapter(FSharpFunc<object, FSharpFunc<OpenSolutionEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, OpenSolutionEventArgs e)
            {
                FSharpFunc<object, OpenSolutionEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Stateless factory for open-solution handlers, shared through Instance.
        /// </summary>
        internal sealed class OpenSolutionHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<OpenSolutionEventArgs, Unit>>, EventHandler<OpenSolutionEventArgs>>
        {
            internal static readonly OpenSolutionHandlerFactory Instance = new OpenSolutionHandlerFactory();

            internal OpenSolutionHandlerFactory()
            {
            }

            public override EventHandler<OpenSolutionEventArgs> Invoke(FSharpFunc<object, FSharpFunc<OpenSolutionEventArgs, Unit>> callback)
            {
                return new EventHandler<OpenSolutionEventArgs>(new OpenSolutionAdapter(callback).Invoke);
            }
        }

        /// <summary>
        /// Opening a solution makes the same TranscriptStore.SolutionChanged call as closing one,
        /// so both transitions go through one path.
        /// </summary>
        internal sealed class SolutionOpenedFunc : FSharpFunc<OpenSolutionEventArgs, Unit>
        {
            internal static readonly SolutionOpenedFunc Instance = new SolutionOpenedFunc();

            internal SolutionOpenedFunc()
            {
            }

            /// <summary>
            /// The OpenSolutionEventArgs are not read, so every opened solution is treated the same
            /// way.
            /// </summary>
            public override Unit Invoke(OpenSolutionEventArgs _arg6)
            {
                TranscriptStore.SolutionChanged();
                return null;
            }
        }
    }
}
