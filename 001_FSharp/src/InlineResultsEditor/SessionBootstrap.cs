/*
 * Closure objects that tie a SessionManager and a generation number to host-process callbacks, so
 * each callback can be routed back to that session. Output notifications and read-line requests
 * pass through small handlers into SessionManager methods, and the exit watcher hands an
 * ExitedNotifier to session.post. The continuations compare their captured gen with
 * session.generation, so callbacks from an older generation are ignored or answered at once. Other
 * helpers log faulted tasks and swallowed exceptions, return the user profile folder, and test
 * whether a cell is finished.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using FSharp.Interactive;
using static FSharp.Interactive.HostConnection;

namespace InlineResultsEditor {
  internal static partial class SessionBootstrap {
    /// <summary>
    /// Runs the wrapped function and logs any exception under "session" instead of letting it
    /// propagate; the argument to Invoke is ignored.
    /// </summary>
    internal sealed class OutputExceptionGuard {
      public FSharpFunc<Unit, Unit> Body;

      public OutputExceptionGuard(FSharpFunc<Unit, Unit> body) {
        Body = body;
      }

      internal void Invoke(object _arg1) {
        try {
          Body.Invoke(null);
        } catch (Exception ex) {
          Log.exn("session", ex);
        }
      }
    }

    internal static class SessionFolder {
      internal static string Invoke() {
        return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
      }
    }

    internal static class TaskFaultLogger {
      internal static void Invoke(Task t) {
        // Only faulted tasks are logged; completed and cancelled tasks pass silently.
        if (t.IsFaulted) {
          Log.exn("print width", t.Exception);
        }
      }
    }

    internal sealed class OutputArrivedContinuation : FSharpFunc<Unit, Unit> {
      public SessionManager session;
      public int gen;
      public FSharp.Interactive.Protocol.OutputNotification Notification;

      public override Unit Invoke(Unit unitVar0) {
        // Output from an earlier generation is dropped, so a replaced host cannot write into the
        // current cell.
        if (gen != session.generation) {
          return null;
        }
        // Math.Max keeps lastSequence from moving backwards when notifications arrive out of
        // order: with 7 stored and a notification of 5, it stays 7.
        session.lastSequence = Math.Max(session.lastSequence, Notification.sequence);
        Cell cell = session.outputTarget();
        // The error flag is true only when Stream is exactly "err", compared ordinally and
        // case-sensitively.
        cell.terminalOutput.Write(Notification.text, string.Equals(Notification.stream, "err"));
        cell.outputArrived.Trigger(null);
        var waiting = session.waitingFor;
        // Releases a waiter once output up to its sequence has been seen: waiting for 10, a
        // lastSequence of 10 completes it and 9 does not; TrySetResult does not throw if the
        // waiter is already completed.
        if (waiting != null && session.lastSequence >= waiting.Value.Item1) {
          waiting.Value.Item2.TrySetResult(null);
        }
        return null;
      }
    }

    internal sealed class SetRunningAnswer : FSharpFunc<Unit, Unit> {
      public SessionManager session;
      public int gen;
      public TaskCompletionSource<string> answer;

      public override Unit Invoke(Unit unitVar0) {
        // With a stale generation or no running cell, the prompt is answered with null at once, so
        // the reader is not left waiting.
        if (gen == session.generation && session.running != null) {
          session.running.pendingInput = answer;
          session.running.changed.Trigger(null);
        } else {
          answer.TrySetResult(null);
        }
        return null;
      }
    }

    internal sealed class OutputNotificationHandler : FSharpFunc<FSharp.Interactive.Protocol.OutputNotification, Unit> {
      public SessionManager session;
      public int gen;

      public override Unit Invoke(FSharp.Interactive.Protocol.OutputNotification n) {
        session.OnOutput(gen, n);
        return null;
      }
    }

    internal sealed class ReadLineHandler : FSharpFunc<Unit, Task<string>> {
      public SessionManager session;
      public int gen;

      public override Task<string> Invoke(Unit arg) {
        return session.OnReadLine(gen, arg);
      }
    }

    internal sealed class ConnectionExitWatcher {
      public SessionManager session;
      public int gen;
      public Connection conn;

      internal void Invoke(Task<int> t) {
        session.post(new ExitedNotifier(session, gen, conn, t));
      }
    }

    internal sealed partial class ExitedNotifier : FSharpFunc<Unit, Unit> {
      public SessionManager session;
      public int gen;
      public Connection conn;
      public Task<int> ExitTask;

      internal ExitedNotifier(SessionManager session, int gen, Connection conn, Task<int> exitTask) {
        this.session = session;
        this.gen = gen;
        this.conn = conn;
        ExitTask = exitTask;
      }

      public override Unit Invoke(Unit unitVar0) {
        session.OnExited(gen, ExitTask.Result, conn.StandardError);
        return null;
      }
    }

    internal static class InterruptFaultLogger {
      internal static void Invoke(Task<FSharp.Interactive.Protocol.InterruptResult> t) {
        // Same rule as the print-width logger, but logged under "interrupt".
        if (t.IsFaulted) {
          Log.exn("interrupt", t.Exception);
        }
      }
    }

    internal static class CellFinishedCheck {
      internal static bool Invoke(Cell c) {
        return c.currentState.IsFinished;
      }
    }
  }
}
