/*
 * Holds one interactive session: every cell shown, a queue of cells waiting to run, the host
 * connection and the cell the host is running. Execute adds a cell to both the list and the queue,
 * then starts the session when it is stopped or runs the next cell when it is ready. Host
 * callbacks carry the generation they were created under, and a callback is ignored once Reset or
 * Shutdown has moved the generation on. Every cell ends through finish, which flushes its output,
 * sets its state, answers any pending input with null and raises the completion events; failCell
 * and cancelQueued both go through it.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using System.Threading;
using System.Threading.Tasks;
using static FSharp.Interactive.HostConnection;
using CellBarEvents;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;

// SessionManager — the F# Interactive session in the IDE. One host process at a
// time; each Execute queues a cell for the host to run, and the host's answers
// become the cells' output.

namespace FSharp.Interactive {
public sealed partial class SessionManager
{
    /// <summary>
    /// The context that post sends host callbacks to, so cells and state change on one thread.
    /// </summary>
    internal System.Threading.SynchronizationContext uiContext;
    internal static SessionManager instance;
    internal List<Cell> cells;
    internal Queue<Cell> queue;
    /// <summary>
    /// Null (None) whenever no host is connected; OnExited, Reset and Shutdown all clear it.
    /// </summary>
    internal FSharpOption<Connection> connection;
    internal SessionState state;
    internal FSharpOption<InitializeResult> info;
    /// <summary>
    /// Null when no cell is running; OnExited fails it and Reset cancels it.
    /// </summary>
    internal Cell running;
    /// <summary>
    /// number is shared by Execute and outputTarget, so every new cell gets the next number
    /// whichever path creates it.
    /// </summary>
    internal int generation, number;
    internal long lastSequence;
    internal FSharpOption<System.Tuple<long, TaskCompletionSource<Unit>>> waitingFor;
    /// <summary>
    /// arguments recomputes debuggable for each start from the settings or forceDebug, and
    /// forceDebug stays set across later starts until a Reset passes Some(false).
    /// </summary>
    internal bool debuggable, forceDebug;
    internal string workingDirectory;
    internal FSharpEvent<SessionState> stateChanged;
    internal FSharpEvent<Cell> cellAdded;
    internal FSharpEvent<Cell> cellCompleted;
    internal FSharpEvent<Unit> cleared;
    internal FSharpEvent<Notice> noticeAdded;
    internal Func<string> initialDirectory;
    internal int printWidth;
    internal int id;
    internal string name, options;
    internal bool notebook;
    internal FSharpEvent<Unit> nameChanged, notebookChanged, transcriptChanged;
    /// <summary>
    /// Raised with (old, new) when a cell is run again in its place.
    /// </summary>
    internal FSharpEvent<System.Tuple<Cell, Cell>> cellReplaced;
    // A cell taken out of the list; a cell moved next to another (true: after it).
    internal FSharpEvent<Cell> cellRemoved;
    internal FSharpEvent<System.Tuple<Cell, Cell, bool>> cellMoved;
    /// <summary>
    /// Marks how far the type's statics are set up; SessionRegistry's static constructor steps it.
    /// </summary>
    internal static int initState;
    /// <summary>
    /// A host started ahead for the next start with the same folder and arguments (the key), and
    /// the ref its output is routed through; null when there is none.
    /// </summary>
    internal static System.Tuple<string, Task<Connection>, FSharpRef<System.Tuple<SessionManager, int>>> spare;

    public SessionManager(System.Threading.SynchronizationContext uiContext, int id) {
        this.uiContext = uiContext;
        this.id = id;
        cells = new List<Cell>();
        queue = new Queue<Cell>();
        state = SessionState.Stopped;
        stateChanged = new FSharpEvent<SessionState>();
        cellAdded = new FSharpEvent<Cell>();
        cellCompleted = new FSharpEvent<Cell>();
        cleared = new FSharpEvent<Unit>();
        noticeAdded = new FSharpEvent<Notice>();
        nameChanged = new FSharpEvent<Unit>();
        notebookChanged = new FSharpEvent<Unit>();
        transcriptChanged = new FSharpEvent<Unit>();
        cellReplaced = new FSharpEvent<System.Tuple<Cell, Cell>>();
        cellRemoved = new FSharpEvent<Cell>();
        cellMoved = new FSharpEvent<System.Tuple<Cell, Cell, bool>>();
        name = DefaultName;
        options = "";
    }

    public Func<string> InitialDirectory { get => initialDirectory; set => initialDirectory = value; }

    // The one session manager for this VS instance.
    public static SessionManager Instance { get => instance; set => instance = value; }
    public SessionState State => state;
    public FSharpOption<InitializeResult> Info => info;
    public System.Collections.Generic.IReadOnlyList<Cell> Cells => cells;
    public Cell Running => running;
    public string WorkingDirectory => workingDirectory;
    /// <summary>
    /// True only while a host is connected and was started with the debug flags.
    /// </summary>
    public bool IsDebuggable => debuggable && connection != null;
    /// <summary>
    /// None when no host is connected, otherwise the host process id.
    /// </summary>
    public FSharpOption<int> ProcessId => (connection == null) ? null : FSharpOption<int>.Some(connection.Value.proc.Id);
    public FSharpOption<Connection> Connection => connection;

    // The width that output is laid out to.
    public int PrintWidth { get => printWidth; set => printWidth = value; }

    public event FSharpHandler<SessionState> StateChanged { add => stateChanged.Publish.AddHandler(value); remove => stateChanged.Publish.RemoveHandler(value); }
    public event FSharpHandler<Cell> CellAdded { add => cellAdded.Publish.AddHandler(value); remove => cellAdded.Publish.RemoveHandler(value); }
    public event FSharpHandler<Cell> CellCompleted { add => cellCompleted.Publish.AddHandler(value); remove => cellCompleted.Publish.RemoveHandler(value); }
    public event FSharpHandler<Unit> Cleared { add => cleared.Publish.AddHandler(value); remove => cleared.Publish.RemoveHandler(value); }
    public event FSharpHandler<Notice> NoticeAdded { add => noticeAdded.Publish.AddHandler(value); remove => noticeAdded.Publish.RemoveHandler(value); }
    public event FSharpHandler<Unit> TranscriptChanged { add => transcriptChanged.Publish.AddHandler(value); remove => transcriptChanged.Publish.RemoveHandler(value); }

    public string DefaultName => id == 0 ? "F# Interactive" : "F# Interactive " + (id + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
    public string Name { get => name; set { if (!string.Equals(name, value)) { name = value; nameChanged.Trigger(null); } } }
    // More host options for this session; they apply from the next start.
    public string Options { get => options; set => options = value; }
    // Notebook mode: a cell runs again in its place instead of as a new cell.
    public bool Notebook { get => notebook; set { if (notebook != value) { notebook = value; notebookChanged.Trigger(null); transcriptChanged.Trigger(null); } } }

    // A note about this session.
    public void Notify(NoticeKind kind, string text, string detail) => notice(kind, text, detail);

    // Incremented by every Reset and Shutdown; a host that outlives the
    // generation it was started for is ignored when it speaks.
    public int Generation => generation;

    /// <summary>
    /// The generation test runs on the UI context, not when the notification arrives, so output
    /// already posted by a host that Reset has since killed is dropped.
    /// </summary>
    internal void OnOutput(int gen, OutputNotification n) =>
        post(new SessionRegistry.OutputArrivedHandler { @this = this, gen = gen, Notification = n });

    internal Task<string> OnReadLine(int gen, Unit _) {
        // Continuations run asynchronously, so completing this from ProvideInput or finish on the
        // UI thread doesn't run the host's waiting code inline there.
        var tcs = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        post(new SessionRegistry.SetReadLineAnswer { @this = this, gen = gen, answer = tcs });
        return tcs.Task;
    }

    /// <summary>
    /// Runs without post and checks the generation directly; a host killed by Reset or Shutdown has
    /// an old generation, so its exit raises no error notice.
    /// </summary>
    internal void OnExited(int gen, int code, string stderr) {
        if (gen == generation) {
            connection = null;
            info = null;
            var detail = stderr.Trim();
            if (running != null) {
                var cell = running; running = null;
                failCell(cell, "Session ended",
                    "The session ended (exit code " + code.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") while this code ran.",
                    detail);
            }
            // Queued cells are cancelled, and the state becomes Stopped, so the next Execute
            // starts a new host.
            cancelQueued("The session ended before this code ran.");
            notice(NoticeKind.Error,
                "The F# Interactive session ended (exit code " + code.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "). It starts again with the next code you run.", detail);
            setState(SessionState.Stopped);
        }
    }

    // Start the session if it isn't started; a session in any other state is
    // left as it is.
    public void Start() {
        // Starting, Ready and the other states are left alone, so calling Start twice starts one
        // host.
        if (state.Equals(SessionState.Stopped)) StartCore();
    }

    // Queue a chunk of code. The cell appears immediately; the session is
    // started here if it isn't started yet.
    public Cell Execute(string code, Origin origin, bool debug) {
        number += 1;
        var cell = new Cell(number, code, origin, debug, Settings.current.MaxOutputLines);
        cells.Add(cell);
        queue.Enqueue(cell);
        // Listeners see the cell before any start or run, so output can never arrive for a cell
        // they don't know yet.
        cellAdded.Trigger(cell);
        switch (state.Tag) {
            case SessionState.Tags.Stopped: StartCore(); break;
            case SessionState.Tags.Ready: RunNext(); break;
            default: break; /* the queue runs when the session is up */
        }
        return cell;
    }

    // Start over: the host is killed, running and queued cells are cancelled,
    // and a fresh session starts.
    public void Reset([OptionalArgument] FSharpOption<bool> debug) {
        // None keeps the previous choice; Some(true) forces debugging for this start and every
        // later one.
        forceDebug = debug != null ? debug.Value : forceDebug;
        // The generation moves on before the kill, so the killed host's exit and any late output
        // are ignored.
        generation += 1;
        if (connection != null) connection.Value.Kill();
        connection = null;
        info = null;
        if (running != null) {
            var cell = running; running = null;
            ownLine(cell, "The session was reset.");
            finish(cell, CellState.Cancelled);
        }
        cancelQueued("The session was reset before this code ran.");
        notice(NoticeKind.Info, "Session reset.", "");
        StartCore();
    }

    // Answer the cell's pending input request with the text, echoing it into
    // the cell's output.
    public void ProvideInput(Cell cell, string text) {
        // Nothing happens when no request is pending, for example after finish has already
        // answered it with null.
        var tcs = cell.pendingInput; if (tcs == null) return;
        cell.pendingInput = null;
        // A null answer writes no echo but is still passed on, as finish does.
        if (text != null) cell.terminalOutput.Write(text + Environment.NewLine, false);
        cell.outputArrived.Trigger(null);
        cell.changed.Trigger(null);
        // The request is answered last, after the echo and the change events have run.
        tcs.TrySetResult(text);
    }

    // Stop the host; whatever it still says afterwards is ignored.
    public void Shutdown() {
        // Only the host is stopped; cells, the queue and the state are left as they are.
        generation += 1;
        if (connection != null) connection.Value.Kill();
        connection = null;
    }

    // A background notification enters here, on the UI context; the cells and
    // the state are only ever touched there.
    internal void post(FSharpFunc<Unit, Unit> f) =>
        uiContext.Post(new SendOrPostCallback(new SessionRegistry.GuardedAction(f).Invoke), null);

    internal void notice(NoticeKind kind, string text, string detail) =>
        noticeAdded.Trigger(new Notice(kind, text, detail));

    // A message goes on a line of its own, after any unfinished line of output.
    internal static void ownLine(Cell cell, string text) =>
        cell.terminalOutput.Write((cell.terminalOutput.current.Count > 0 ? "\n" : "") + text, true);

    internal void finish(Cell cell, CellState cellState) {
        // Output is flushed before the state changes, so anyone watching for completion sees the
        // whole output.
        cell.terminalOutput.Flush();
        cell.currentState = cellState;
        // A host blocked waiting for input is released with null instead of waiting forever on a
        // finished cell.
        if (cell.pendingInput != null) { cell.pendingInput.TrySetResult(null); cell.pendingInput = null; }
        cell.changed.Trigger(null);
        cellCompleted.Trigger(cell);
        transcriptChanged.Trigger(null);
    }

    internal void failCell(Cell cell, string typeName, string message, string text) {
        var error = new ErrorInfo(typeName, message, text);
        // Elapsed time counts only for a running cell: one started 1.5 seconds ago gives 1500, and
        // a queued cell gives 0.
        var ms = cell.currentState.Equals(CellState.Running) ? DateTime.Now.Subtract(cell.startedAt).TotalMilliseconds : 0.0;
        var result = new ExecuteResult(false, false, Array.Empty<Diagnostic>(), error, "", Array.Empty<ValueInfo>(), ms, workingDirectory, 0L);
        cell.executeResult = FSharpOption<ExecuteResult>.Some(result);
        finish(cell, CellState.Failed);
    }

    internal void cancelQueued(string reason) {
        // Cells are drained in the order they were queued, and each gets the reason in its output
        // before it is cancelled.
        while (queue.Count > 0) {
            var cell = queue.Dequeue();
            ownLine(cell, reason);
            finish(cell, CellState.Cancelled);
        }
    }

    /// <summary>
    /// Besides building the host arguments, this sets debuggable, which IsDebuggable reports.
    /// </summary>
    internal string[] arguments() {
        var s = Settings.current;
        debuggable = s.ScriptDebugging || forceDebug;
        var list = new Microsoft.FSharp.Core.CompilerServices.ArrayCollector<string>();
        if (debuggable) { list.Add("--debug+"); list.Add("--optimize-"); }
        // Whitespace around the path and surrounding quotes are stripped before environment
        // variables expand, so "%APPDATA%\init.fsx" in quotes becomes --use: followed by the
        // expanded path.
        if (!string.IsNullOrWhiteSpace(s.StartupScript))
            list.Add("--use:" + Environment.ExpandEnvironmentVariables(s.StartupScript.Trim().Trim('"')));
        // The user's session arguments come last, after the debug flags and the startup script,
        // followed by this session's own options.
        list.AddMany(Settings.splitArguments(s.SessionArguments));
        return list.AddManyAndClose(Settings.splitArguments(options));
    }

    // Where output with no run behind it goes: the running cell, else the
    // newest cell, else a new empty one.
    internal Cell outputTarget() {
        if (running != null) return running;
        if (cells.Count > 0) return cells[cells.Count - 1];
        // With no cells at all, output gets a new empty cell that is already Succeeded and has no
        // origin.
        number += 1;
        var cell = new Cell(number, "", null, false, Settings.current.MaxOutputLines);
        cell.currentState = CellState.Succeeded;
        cells.Add(cell);
        cellAdded.Trigger(cell);
        return cell;
    }

    internal void setState(SessionState newState) {
        if (!state.Equals(newState)) { state = newState; stateChanged.Trigger(newState); }
    }

    // Start a host for the current generation: the spare one when it was started with the same
    // folder and arguments, else a new one. The queue runs once the host has initialized.
    internal void StartCore() {
        var gen = generation;
        lastSequence = 0L;
        waitingFor = null;
        setState(SessionState.Starting);
        var args = arguments();
        var directory = initialDirectory != null ? initialDirectory() : SessionRegistry.FolderPathProvider.Invoke();
        workingDirectory = directory;
        var key = directory + "|" + string.Join(" ", args);
        var ready = spare; spare = null;
        Task<Connection> starting;
        if (ready != null && string.Equals(ready.Item1, key)) {
            ready.Item3.contents = System.Tuple.Create(this, gen);
            starting = ready.Item2;
        } else {
            if (ready != null) ready.Item2.ContinueWith(SessionRegistry.CanceledConnectionKiller.Invoke);
            starting = global::Interactive.Startup.SessionConnector.StartConnection(this, gen, directory, args, null);
        }
        starting.ContinueWith(t => post(FuncConvert.FromAction(delegate {
            connected(gen, t);
            // With fast reset on, the next start finds a host already running.
            if (Settings.current.FastReset && spare == null && gen == generation && connection != null) {
                var owner = new FSharpRef<System.Tuple<SessionManager, int>>(System.Tuple.Create<SessionManager, int>(null, 0));
                spare = System.Tuple.Create(key, HostConnection.start(args, directory, new SessionRegistry.OwnedOutputForwarder(owner), new SessionRegistry.OwnedReadLineForwarder(owner)), owner);
            }
        })));
    }

    internal void connected(int gen, Task<Connection> t) {
        // A host that connects after a Reset or Shutdown is no longer wanted.
        if (gen != generation) { SessionRegistry.CanceledConnectionKiller.Invoke(t); return; }
        if (t.Status != TaskStatus.RanToCompletion) { startFailed(t.Exception); return; }
        var conn = t.Result;
        connection = FSharpOption<Connection>.Some(conn);
        conn.Exited.ContinueWith(new SessionRegistry.ExitHandler { @this = this, gen = gen, conn = conn }.Invoke);
        conn.Initialize().ContinueWith(ti => post(FuncConvert.FromAction(delegate {
            if (gen != generation) return;
            if (ti.Status != TaskStatus.RanToCompletion) { startFailed(ti.Exception); return; }
            info = FSharpOption<InitializeResult>.Some(ti.Result);
            workingDirectory = ti.Result.workingDirectory ?? workingDirectory;
            SendPrintWidth();
            RunNext();
        })));
    }

    // The host could not be started or initialized: it is dropped, queued cells are cancelled and
    // the next Execute tries again.
    internal void startFailed(Exception e) {
        generation += 1;
        if (connection != null) connection.Value.Kill();
        connection = null;
        cancelQueued("The session could not start.");
        notice(NoticeKind.Error, "F# Interactive could not start.", e == null ? "" : e.GetBaseException().Message);
        setState(SessionState.Stopped);
    }

    // Send the next queued cell to the host; with none left the session is Ready.
    internal void RunNext() {
        if (running != null || connection == null) return;
        if (queue.Count == 0) { setState(SessionState.Ready); return; }
        var gen = generation;
        var cell = queue.Dequeue();
        running = cell;
        cell.startedAt = DateTime.Now;
        cell.currentState = CellState.Running;
        cell.changed.Trigger(null);
        setState(SessionState.Busy);
        var o = cell.origin;
        var request = new ExecuteRequest(cell.code, o == null ? null : o.path, o == null ? 0 : o.firstLine, (o == null ? null : o.Directory) ?? workingDirectory, cell.debug);
        connection.Value.Execute(request).ContinueWith(t => post(FuncConvert.FromAction(delegate { executed(gen, cell, t); })));
    }

    internal void executed(int gen, Cell cell, Task<ExecuteResult> t) {
        if (gen != generation || !ReferenceEquals(running, cell)) return;
        if (t.Status == TaskStatus.RanToCompletion) {
            var result = t.Result;
            // The result can overtake the cell's last output, so the cell ends once output up to
            // the result's sequence has arrived (or after a second, should it never come).
            if (lastSequence >= result.outputSequence) { completed(cell, result); return; }
            var arrived = new TaskCompletionSource<Unit>();
            waitingFor = FSharpOption<System.Tuple<long, TaskCompletionSource<Unit>>>.Some(System.Tuple.Create(result.outputSequence, arrived));
            Task.WhenAny(arrived.Task, Task.Delay(1000)).ContinueWith(_ => post(FuncConvert.FromAction(delegate {
                if (gen == generation && ReferenceEquals(running, cell)) completed(cell, result);
            })));
            return;
        }
        var e = t.Exception == null ? new TaskCanceledException(t) : t.Exception.GetBaseException();
        // A lost connection means the host ended; OnExited fails the cell with the host's stderr.
        if (e is StreamJsonRpc.ConnectionLostException) return;
        running = null;
        failCell(cell, e.GetType().Name, e.Message, e.ToString());
        RunNext();
    }

    internal void completed(Cell cell, ExecuteResult result) {
        waitingFor = null;
        running = null;
        cell.executeResult = FSharpOption<ExecuteResult>.Some(result);
        workingDirectory = result.workingDirectory ?? workingDirectory;
        finish(cell, result.success ? CellState.Succeeded : result.cancelled ? CellState.Cancelled : CellState.Failed);
        RunNext();
    }

    // Ask the host to stop the running cell; the cell ends when the host gives up on it.
    public void Interrupt() {
        if (running == null || connection == null) return;
        running.interruptPending = true;
        running.changed.Trigger(null);
        connection.Value.Interrupt().ContinueWith(SessionRegistry.InterruptFaultLogger.Invoke);
    }

    // Tell the host the width to lay output out to.
    public void SendPrintWidth() {
        if (connection != null && printWidth > 0)
            connection.Value.SetPrintWidth(printWidth).ContinueWith(SessionRegistry.FaultedPrintLogger.Invoke);
    }

    // Remove the finished cells; running and queued ones stay.
    public void Clear() {
        cells.RemoveAll(SessionRegistry.FinishedCellTest.Invoke);
        cleared.Trigger(null);
        transcriptChanged.Trigger(null);
    }

    // Run a finished cell again in its place as a new cell; null when the cell isn't in the
    // session or hasn't finished.
    public Cell RunInPlace(Cell cell, string code, Origin origin) {
        var index = cells.IndexOf(cell);
        if (index < 0 || !cell.currentState.IsFinished) return null;
        number += 1;
        var fresh = new Cell(number, code, origin, false, Settings.current.MaxOutputLines);
        cells[index] = fresh;
        queue.Enqueue(fresh);
        cellReplaced.Trigger(System.Tuple.Create(cell, fresh));
        if (state.IsStopped) StartCore(); else if (state.IsReady) RunNext();
        return fresh;
    }

    // Run the cells from the first one to this one again, in order; restart resets first.
    public void RunToHere(Cell cell, bool restart, FSharpFunc<Cell, Origin> originOf) {
        var index = cells.IndexOf(cell);
        if (index < 0) return;
        if (restart) Reset(null);
        foreach (var c in cells.GetRange(0, index + 1)) RunInPlace(c, c.code, originOf.Invoke(c));
    }

    // Run the cells restored from the transcript again, each in its place.
    public void RunRestoredAgain(FSharpFunc<Cell, Origin> originOf) {
        foreach (var c in cells.FindAll(x => x.restored)) RunInPlace(c, c.code, originOf.Invoke(c));
    }

    public void RemoveRestored() {
        var removed = cells.FindAll(x => x.restored);
        cells.RemoveAll(x => x.restored);
        foreach (var c in removed) cellRemoved.Trigger(c);
        if (removed.Count > 0) transcriptChanged.Trigger(null);
    }

    // Move a cell up (negative) or down the list.
    public void Move(Cell cell, int delta) {
        var index = cells.IndexOf(cell);
        var target = index + delta;
        if (index < 0 || target < 0 || target >= cells.Count) return;
        var neighbour = cells[target];
        cells.RemoveAt(index);
        cells.Insert(target, cell);
        cellMoved.Trigger(System.Tuple.Create(cell, neighbour, delta > 0));
        transcriptChanged.Trigger(null);
    }

    // Delete a finished cell.
    public void Delete(Cell cell) {
        if (cell.currentState.IsFinished && cells.Remove(cell)) { cellRemoved.Trigger(cell); transcriptChanged.Trigger(null); }
    }

    // Kill the spare host, if any.
    public static void killSpare() {
        var s = spare; spare = null;
        if (s != null) s.Item2.ContinueWith(SessionRegistry.CanceledConnectionKiller.Invoke);
    }
}
}
