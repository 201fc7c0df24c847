/*
 * Holds shared session state: the session list, a case-insensitive map from names to ints, the
 * change events and the session factory, all set once by the static constructor. It also supplies
 * the small callback objects that connect a SessionManager to a running script host. Output and
 * read-line callbacks carry a generation number, so SessionManager can tell a callback from the
 * current run apart from one from an earlier run. The Owned variants instead read their owner and
 * generation from a shared ref cell on every call. The other helpers are task continuations that
 * log faults or kill late connections, event raisers, and field readers used as predicates or
 * selectors.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using FSharp.Interactive;

namespace CellBarEvents
{
    internal static partial class SessionRegistry
    {
        internal static readonly List<SessionManager> SessionList;
        internal static readonly Dictionary<string, int> SessionNames;
        internal static readonly FSharpEvent<Unit> ChangeSignal;
        internal static FSharpFunc<int, SessionManager> CreateSession;
        internal static readonly IEvent<FSharpHandler<Unit>, Unit> ChangeNotifications;
        internal static int Counter;

        /// <summary>
        /// Sets SessionManager's static fields, stepping initState to 2 and then 3, before the
        /// collections and events below are created.
        /// </summary>
        static SessionRegistry()
        {
            SessionManager.instance = null;
            SessionManager.initState = 2;
            SessionManager.spare = null;
            SessionManager.initState = 3;
            SessionList = new List<SessionManager>();
            // OrdinalIgnoreCase makes "Build" and "build" the same key, so a second name that
            // differs only in case finds the existing entry.
            SessionNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            ChangeSignal = new FSharpEvent<Unit>();
            // CreateSession is not readonly, so this starting factory can be replaced later.
            CreateSession = FSharp.Interactive.Sessions.NullFactory.Instance;
            ChangeNotifications = ChangeSignal.Publish;
        }

        /// A connection that arrives after its session gave up on it is killed.
        internal static class CanceledConnectionKiller
        {
            internal static void Invoke(Task<FSharp.Interactive.HostConnection.Connection> t)
            {
                // Faulted or canceled connection tasks are ignored, so Result is only read when it
                // holds a connection and cannot rethrow here.
                if (t.Status == TaskStatus.RanToCompletion)
                {
                    t.Result.Kill();
                }
            }
        }

        /// Runs an action and logs whatever it throws.
        internal sealed class GuardedAction
        {
            public FSharpFunc<Unit, Unit> Action;

            public GuardedAction(FSharpFunc<Unit, Unit> action)
            {
                this.Action = action;
            }

            /// <summary>
            /// The state argument is ignored. Because the exception is caught and logged, a failing
            /// action never reaches whoever invoked this callback.
            /// </summary>
            internal void Invoke(object state)
            {
                try
                {
                    // F# unit is represented as null, so null is the unit argument.
                    Action.Invoke(null);
                }
                catch (Exception e)
                {
                    Log.exn("session", e);
                }
            }
        }

        internal sealed class CellChangedTrigger : FSharpFunc<Unit, Unit>
        {
            public Cell cell;

            internal CellChangedTrigger(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(Unit unitVar)
            {
                cell.changed.Trigger(null);
                return null;
            }
        }

        /// <summary>
        /// Has no constructor: the creator sets both fields before the first Invoke, and Invoke
        /// raises the session's cellCompleted event with this cell as its argument.
        /// </summary>
        internal sealed class CellCompletedTrigger : FSharpFunc<Unit, Unit>
        {
            public SessionManager @this;
            public Cell cell;

            public override Unit Invoke(Unit unitVar)
            {
                @this.cellCompleted.Trigger(cell);
                return null;
            }
        }

        internal sealed class EventTrigger : FSharpFunc<Unit, Unit>
        {
            public FSharpEvent<Unit> objectArg;

            internal EventTrigger(FSharpEvent<Unit> objectArg)
            {
                this.objectArg = objectArg;
            }

            public override Unit Invoke(Unit arg)
            {
                objectArg.Trigger(arg);
                return null;
            }
        }

        /// <summary>
        /// Returns the current user's profile folder each time it is called, with no caching.
        /// </summary>
        internal static class FolderPathProvider
        {
            internal static string Invoke()
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
        }

        internal static class FaultedPrintLogger
        {
            internal static void Invoke(Task t)
            {
                // Successful and canceled tasks are ignored. Reading Exception marks the fault as
                // observed and passes the whole AggregateException to the log.
                if (t.IsFaulted)
                {
                    Log.exn("print width", t.Exception);
                }
            }
        }

        /// Writes arrived output into the current cell and releases a waiter
        /// once its sequence number has been reached.
        internal sealed class OutputArrivedHandler : FSharpFunc<Unit, Unit>
        {
            public SessionManager @this;
            public int gen;
            public FSharp.Interactive.Protocol.OutputNotification Notification;

            public override Unit Invoke(Unit unitVar)
            {
                // Output tagged with an older generation is dropped, so a run that was replaced
                // cannot write into the new run's cells.
                if (gen != @this.generation)
                {
                    return null;
                }
                // Math.Max keeps lastSequence from moving back. If it is 7 and a notification
                // brings sequence 5, it stays 7.
                @this.lastSequence = Math.Max(@this.lastSequence, Notification.sequence);
                Cell target = @this.outputTarget();
                // The second argument is true only for an exact, case-sensitive match of "err".
                // "ERR" or null gives false.
                target.terminalOutput.Write(Notification.text, string.Equals(Notification.stream, "err"));
                target.outputArrived.Trigger(null);
                FSharpOption<Tuple<long, TaskCompletionSource<Unit>>> waiting = @this.waitingFor;
                // Releases the waiter once lastSequence reaches its target. Waiting for 10 with
                // lastSequence 9 does nothing; when 10 arrives, the waiter is released. waitingFor
                // is not cleared here, so later arrivals call TrySetResult again, which has no
                // effect on a completed source.
                if (waiting != null && !(@this.lastSequence < waiting.Value.Item1))
                {
                    waiting.Value.Item2.TrySetResult(null);
                }
                return null;
            }
        }

        /// Hands a read-line request to the running cell, or answers it with
        /// nothing when the session has moved on.
        internal sealed class SetReadLineAnswer : FSharpFunc<Unit, Unit>
        {
            public SessionManager @this;
            public int gen;
            public TaskCompletionSource<string> answer;

            public override Unit Invoke(Unit unitVar)
            {
                // The running cell stores the answer source in pendingInput, and its changed event is
                // raised so it can react to the pending request.
                if (gen == @this.generation && @this.running != null)
                {
                    @this.running.pendingInput = answer;
                    @this.running.changed.Trigger(null);
                    return null;
                }
                // With a stale generation or no running cell, the request is completed with null
                // so the requester is not left waiting.
                answer.TrySetResult(null);
                return null;
            }
        }

        /// <summary>
        /// Captures the generation when it is created and hands it to OnOutput with each
        /// notification, so OnOutput can compare it with the current generation.
        /// </summary>
        internal sealed class OutputForwarder : FSharpFunc<FSharp.Interactive.Protocol.OutputNotification, Unit>
        {
            public SessionManager @this;
            public int gen;

            internal OutputForwarder(SessionManager @this, int gen)
            {
                this.@this = @this;
                this.gen = gen;
            }

            public override Unit Invoke(FSharp.Interactive.Protocol.OutputNotification n)
            {
                @this.OnOutput(gen, n);
                return null;
            }
        }

        internal sealed class ReadLineForwarder : FSharpFunc<Unit, Task<string>>
        {
            public SessionManager @this;
            public int gen;

            internal ReadLineForwarder(SessionManager @this, int gen)
            {
                this.@this = @this;
                this.gen = gen;
            }

            public override Task<string> Invoke(Unit arg)
            {
                return @this.OnReadLine(gen, arg);
            }
        }

        internal sealed class ExitHandler
        {
            public SessionManager @this;
            public int gen;
            public FSharp.Interactive.HostConnection.Connection conn;

            /// <summary>
            /// Does not call OnExited itself; it passes an ExitedNotifier to the session's post
            /// with the same generation, connection and finished task.
            /// </summary>
            internal void Invoke(Task<int> t)
            {
                @this.post(new ExitedNotifier(@this, gen, conn, t));
            }
        }

        internal sealed partial class ExitedNotifier : FSharpFunc<Unit, Unit>
        {
            public SessionManager @this;
            public int gen;
            public FSharp.Interactive.HostConnection.Connection conn;
            public Task<int> ExitTask;

            internal ExitedNotifier(SessionManager @this, int gen, FSharp.Interactive.HostConnection.Connection conn, Task<int> exitTask)
            {
                this.@this = @this;
                this.gen = gen;
                this.conn = conn;
                this.ExitTask = exitTask;
            }

            public override Unit Invoke(Unit unitVar)
            {
                // Runs after the exit task has finished, so Result does not block. If that task
                // faulted or was canceled, reading Result throws an AggregateException.
                @this.OnExited(gen, ExitTask.Result, conn.StandardError);
                return null;
            }
        }

        internal sealed class OwnedOutputForwarder : FSharpFunc<FSharp.Interactive.Protocol.OutputNotification, Unit>
        {
            public FSharpRef<Tuple<SessionManager, int>> owner;

            internal OwnedOutputForwarder(FSharpRef<Tuple<SessionManager, int>> owner)
            {
                this.owner = owner;
            }

            public override Unit Invoke(FSharp.Interactive.Protocol.OutputNotification n)
            {
                // The ref cell is read on every notification, so replacing or clearing its
                // contents redirects or silences forwarders that have already been handed out.
                Tuple<SessionManager, int> current = owner.contents;
                // A null session means the output has no owner, so it is discarded.
                if (current.Item1 != null)
                {
                    current.Item1.OnOutput(current.Item2, n);
                }
                return null;
            }
        }

        internal sealed class OwnedReadLineForwarder : FSharpFunc<Unit, Task<string>>
        {
            public FSharpRef<Tuple<SessionManager, int>> owner;

            internal OwnedReadLineForwarder(FSharpRef<Tuple<SessionManager, int>> owner)
            {
                this.owner = owner;
            }

            public override Task<string> Invoke(Unit unitVar)
            {
                Tuple<SessionManager, int> current = owner.contents;
                if (current.Item1 != null)
                {
                    return current.Item1.OnReadLine(current.Item2, null);
                }
                // With no owning session, the read-line request completes at once with null.
                return Task.FromResult<string>(null);
            }
        }

        internal static class InterruptFaultLogger
        {
            internal static void Invoke(Task<FSharp.Interactive.Protocol.InterruptResult> t)
            {
                // Same pattern as the print-width logger: only faulted interrupt tasks are logged,
                // under "interrupt".
                if (t.IsFaulted)
                {
                    Log.exn("interrupt", t.Exception);
                }
            }
        }

        internal static class FinishedCellTest
        {
            /// <summary>
            /// A static-method predicate over a cell's currentState.IsFinished, for code that takes a plain
            /// delegate.
            /// </summary>
            internal static bool Invoke(Cell c)
            {
                return c.currentState.IsFinished;
            }
        }

        internal sealed class CellNumberSelector : FSharpFunc<Cell, int>
        {
            /// <summary>
            /// A single shared instance, since the selector holds no state.
            /// </summary>
            internal static readonly CellNumberSelector Instance = new CellNumberSelector();

            internal CellNumberSelector()
            {
            }

            public override int Invoke(Cell cell)
            {
                return cell.number;
            }
        }

        /// <summary>
        /// CellFlagTest and CellFlagSelector both read debug. The first is a plain static method and
        /// the second an FSharpFunc, for callers that take an F# function value.
        /// </summary>
        internal static class CellFlagTest
        {
            internal static bool Invoke(Cell c)
            {
                return c.debug;
            }
        }

        internal sealed class CellFlagSelector : FSharpFunc<Cell, bool>
        {
            internal static readonly CellFlagSelector Instance = new CellFlagSelector();

            internal CellFlagSelector()
            {
            }

            public override bool Invoke(Cell cell)
            {
                return cell.debug;
            }
        }
    }
}
