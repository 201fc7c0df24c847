/*
 * Drives SessionManager end to end against real hosts, from a single UI thread provided by
 * UiContext. Every access to a session or its cells goes through ui.Run so it runs on that thread,
 * and Until polls a condition there until it holds or time runs out. Most tests make their own
 * session with a distinct id and shut it down in finally. The static constructor points host
 * startup at the same host and DOTNET_ROOT as HostFixture, unless the environment already names
 * them. Further tests cover the Sessions registry, saving and restoring transcripts, and how a
 * cell is saved.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Core;
using Xunit;

namespace FSharp.Interactive.Tests;

/// A UI thread for the sessions: one thread that runs what is posted to it, in order, with this
/// context current, as Visual Studio's UI thread does.
sealed class UiContext : SynchronizationContext
{
    /// <summary>
    /// Posted callbacks with their state, consumed in order by the single thread.
    /// </summary>
    readonly BlockingCollection<(SendOrPostCallback, object)> work = new BlockingCollection<(SendOrPostCallback, object)>();

    public UiContext()
    {
        // The thread sets this context as current, so awaits inside posted code resume through
        // Post on the same thread. It is a background thread so it does not keep the test process
        // alive.
        var thread = new Thread(() =>
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in work.GetConsumingEnumerable()) callback(state);
        }) { IsBackground = true };
        thread.Start();
    }

    public override void Post(SendOrPostCallback d, object state) => work.Add((d, state));

    public Task<T> Run<T>(Func<T> f)
    {
        // RunContinuationsAsynchronously stops the test's awaiting code from running inline on the
        // UI thread, where it would hold up the queue.
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        // An exception from f faults the returned task instead of ending the UI thread's loop.
        Post(_ => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } }, null);
        return done.Task;
    }

    /// <summary>
    /// Wraps the action as a function returning 0 so the generic Run can carry it.
    /// </summary>
    public Task Run(Action f) => Run(() => { f(); return 0; });
}

public class SessionTests
{
    /// <summary>
    /// Static, so one UI thread serves every test in the class.
    /// </summary>
    static readonly UiContext ui = new UiContext();

    static SessionTests()
    {
        // Reads an AssemblyMetadataAttribute by key. First throws if the build gave no such key.
        string Metadata(string key) =>
            typeof(SessionTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == key).Value;
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("FSHARP_INTERACTIVE_HOST")))
            Environment.SetEnvironmentVariable("FSHARP_INTERACTIVE_HOST", Path.GetFullPath(Metadata("HostPath")));
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DOTNET_ROOT")))
            Environment.SetEnvironmentVariable("DOTNET_ROOT", Path.GetFullPath(Metadata("DotnetStub")));
    }

    /// <summary>
    /// The condition is checked on the UI thread every 50 ms. After each false answer the test
    /// fails once the deadline, 120 seconds by default, has passed.
    /// </summary>
    static async Task Until(Func<bool> condition, int seconds = 120)
    {
        var deadline = DateTime.UtcNow.AddSeconds(seconds);
        while (!await ui.Run(condition))
        {
            Assert.True(DateTime.UtcNow < deadline, "timed out");
            await Task.Delay(50);
        }
    }

    /// <summary>
    /// Queues the code on the UI thread and returns its Cell at once. The cell then runs after the
    /// cells queued before it.
    /// </summary>
    static Task<Cell> Execute(SessionManager session, string code) => ui.Run(() => session.Execute(code, null, false));

    /// <summary>
    /// Result is an F# option, so .Value throws while the cell has no result.
    /// </summary>
    static string Value(Cell cell) => Assert.Single(cell.Result.Value.values).text;

    [Fact]
    public async Task CellsRunInOrderWithTheirOutputAndValues()
    {
        var session = await ui.Run(() => new SessionManager(ui, 100));
        var states = new List<SessionState>();
        var added = new List<int>();
        var completed = new List<int>();
        try
        {
            // The handlers are attached in the same UI callback as the two Execute calls, so no
            // event can fire before they are in place.
            var (first, second) = await ui.Run(() =>
            {
                session.StateChanged += (_, s) => states.Add(s);
                session.CellAdded += (_, c) => added.Add(c.Number);
                session.CellCompleted += (_, c) => completed.Add(c.Number);
                return (session.Execute("printfn \"first\"", null, false), session.Execute("let answer = 6 * 7", null, false));
            });
            await Until(() => second.State.IsFinished);
            await ui.Run(() =>
            {
                Assert.Equal(new[] { 1, 2 }, added);
                Assert.Equal(new[] { 1, 2 }, completed);
                // Exactly three state changes means the session stayed Busy between the two queued
                // cells.
                Assert.Equal(new[] { SessionState.Starting, SessionState.Busy, SessionState.Ready }, states);
                Assert.Equal(CellState.Succeeded, first.State);
                Assert.Equal("first" + Environment.NewLine, first.Output.PlainText);
                Assert.Equal(CellState.Succeeded, second.State);
                Assert.Equal("42", Value(second));
            });
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task AFailingCellEndsWithItsErrorAndTheNextStillRuns()
    {
        var session = await ui.Run(() => new SessionManager(ui, 101));
        try
        {
            // Execute returns the cell before it runs, so the failing cell is only inspected after
            // the later cell has finished.
            var failing = await Execute(session, "failwith<int> \"boom\"");
            var next = await Execute(session, "1 + 1");
            await Until(() => next.State.IsFinished);
            Assert.Equal(CellState.Failed, failing.State);
            Assert.Equal("boom", failing.Result.Value.error.message);
            Assert.Equal(CellState.Succeeded, next.State);
            Assert.Equal("2", Value(next));
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task NotebookMovesAndDeletesFinishedCells()
    {
        var session = await ui.Run(() => new SessionManager(ui, 108));
        var moved = new List<Tuple<Cell, Cell, bool>>();
        var removed = new List<Cell>();
        try
        {
            var first = await Execute(session, "1");
            var second = await Execute(session, "2");
            await Until(() => second.State.IsFinished);
            await ui.Run(() =>
            {
                // cellMoved and cellRemoved are F# events, subscribed through Publish. A move
                // reports the moved cell, the cell it passed and whether it went down.
                session.cellMoved.Publish.AddHandler((_, m) => moved.Add(m));
                session.cellRemoved.Publish.AddHandler((_, c) => removed.Add(c));
                session.Move(first, 1);
                // first is already last, so this second move changes nothing and raises no event.
                session.Move(first, 1);
                Assert.Equal(new[] { second, first }, session.cells);
                Assert.Equal(Tuple.Create(first, second, true), Assert.Single(moved));
                // Moving up by one gives the same pair with false.
                session.Move(first, -1);
                Assert.Equal(Tuple.Create(first, second, false), moved[1]);
                session.Delete(second);
                Assert.Equal(new[] { first }, session.cells);
                Assert.Equal(second, Assert.Single(removed));
            });
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task ACellReadingStdinWaitsForProvideInput()
    {
        var session = await ui.Run(() => new SessionManager(ui, 102));
        try
        {
            var cell = await Execute(session, "let line = System.Console.ReadLine()");
            // Input becomes non-null while the cell waits on stdin, and the cell stays Running
            // until ProvideInput answers.
            await Until(() => cell.Input != null);
            Assert.True(cell.State.IsRunning);
            await ui.Run(() => session.ProvideInput(cell, "typed"));
            await Until(() => cell.State.IsFinished);
            Assert.Equal("\"typed\"", Value(cell));
            // The provided line is echoed into the cell's output with a newline.
            Assert.Equal("typed" + Environment.NewLine, cell.Output.PlainText);
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task InterruptCancelsTheBusyCellAndTheQueueGoesOn()
    {
        var session = await ui.Run(() => new SessionManager(ui, 103));
        try
        {
            var loop = await Execute(session, "printf \"working\"; while true do ()");
            var next = await Execute(session, "1 + 1");
            // Waiting for the printed text shows that evaluation has begun before any interrupt is
            // sent.
            await Until(() => loop.Output.PlainText == "working");
            // The host may not be evaluating yet when first asked, so ask until the cell ends.
            await Until(() => { if (loop.State.IsRunning) session.Interrupt(); return loop.State.IsFinished; });
            await Until(() => next.State.IsFinished);
            Assert.Equal(CellState.Cancelled, loop.State);
            // Besides ending Cancelled, the cell records that an interrupt was asked for, and the
            // queued cell still runs afterwards.
            Assert.True(loop.InterruptRequested);
            Assert.Equal("2", Value(next));
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task ResetCancelsTheCellsAndStartsANewHost()
    {
        var session = await ui.Run(() => new SessionManager(ui, 104));
        var notices = new List<string>();
        try
        {
            var loop = await Execute(session, "printf \"working\"; while true do System.Threading.Thread.Sleep 10");
            var queued = await Execute(session, "1 + 1");
            await Until(() => loop.Output.PlainText == "working");
            // The host may not be evaluating yet when first asked, so ask until the cell ends.
            var before = await ui.Run(() =>
            {
                session.NoticeAdded += (_, n) => notices.Add(n.Text);
                // Captures the old host's process id to compare with the one after reset.
                var pid = session.ProcessId.Value;
                session.Reset(null);
                return pid;
            });
            // These are checked right after Reset returns, with no polling, so Reset marks both
            // the running and the queued cell Cancelled before it returns.
            Assert.Equal(CellState.Cancelled, loop.State);
            Assert.Equal("working" + Environment.NewLine + "The session was reset.", loop.Output.PlainText);
            Assert.Equal(CellState.Cancelled, queued.State);
            Assert.Equal("The session was reset before this code ran.", queued.Output.PlainText);
            Assert.Equal(new[] { "Session reset." }, notices);

            var after = await Execute(session, "1 + 1");
            await Until(() => after.State.IsFinished);
            Assert.Equal("2", Value(after));
            // A new host process was started, so the process id changed.
            Assert.NotEqual(before, await ui.Run(() => session.ProcessId.Value));
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task AHostThatDiesFailsItsCellAndRaisesANotice()
    {
        var session = await ui.Run(() => new SessionManager(ui, 105));
        var notices = new List<Notice>();
        try
        {
            var cell = await ui.Run(() =>
            {
                session.NoticeAdded += (_, n) => notices.Add(n);
                // "exit 3" ends the host process from inside the cell.
                return session.Execute("exit 3", null, false);
            });
            await Until(() => session.State.IsStopped && cell.State.IsFinished);
            Assert.Equal(CellState.Failed, cell.State);
            // The cell fails with a synthetic "Session ended" error type, the session raises one
            // Error notice naming the exit code, and its Connection is cleared.
            Assert.Equal("Session ended", cell.Result.Value.error.typeName);
            var notice = Assert.Single(notices);
            Assert.Equal(NoticeKind.Error, notice.Kind);
            Assert.Contains("exit code 3", notice.Text);
            Assert.Null(session.Connection);
        }
        finally { await ui.Run(session.Shutdown); }
    }

    [Fact]
    public async Task SessionsKeepTheirOwnBindingsAndScripts()
    {
        // Sessions.factory is shared static state. Setting it makes GetOrCreate build sessions on
        // this test's UI thread.
        Sessions.factory = FuncConvert.FromFunc<int, SessionManager>(id => new SessionManager(ui, id));
        var (a, b) = await ui.Run(() => (Sessions.GetOrCreate(Sessions.nextId()), Sessions.GetOrCreate(Sessions.nextId())));
        try
        {
            Assert.NotEqual(a.id, b.id);
            Assert.NotEqual(a.Name, b.Name);
            // GetOrCreate with an existing id returns the same instance.
            Assert.Same(a, await ui.Run(() => Sessions.GetOrCreate(a.id)));
            await Execute(a, "let who = \"a\"");
            await Execute(b, "let who = \"b\"");
            var whoA = await Execute(a, "who");
            var whoB = await Execute(b, "who");
            await Until(() => whoA.State.IsFinished && whoB.State.IsFinished);
            // Each session has its own host, so "who" keeps the value bound in that session.
            Assert.Equal("\"a\"", Value(whoA));
            Assert.Equal("\"b\"", Value(whoB));

            await ui.Run(() => Sessions.assign("demo.fsx", b));
            // ofScript returns an option and forScript returns the session itself. Both find the
            // assigned session.
            Assert.Same(b, Sessions.ofScript("demo.fsx").Value);
            Assert.Same(b, Sessions.forScript("demo.fsx"));
        }
        finally
        {
            await ui.Run(() => { Sessions.remove(a); Sessions.remove(b); });
        }
        // Removing the sessions also drops the script assignment and the entry in ListAll.
        Assert.Null(Sessions.ofScript("demo.fsx"));
        Assert.DoesNotContain(a, Sessions.ListAll());
    }

    [Fact]
    public async Task ATranscriptIsSavedAndRestoredIntoANewSession()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fsi-transcript-" + Guid.NewGuid().ToString("N"))).FullName;
        // The solution path decides where transcripts go: its name, Demo, appears in the folder
        // under .vs.
        var solution = FuncConvert.FromFunc<Unit, string>(_ => Path.Combine(folder, "Demo.sln"));
        var first = await ui.Run(() => new SessionManager(ui, 3));
        var firstStore = await ui.Run(() => TranscriptStore.Start(first, solution));
        TranscriptStore secondStore = null;
        try
        {
            var cell = await Execute(first, "printfn \"kept\"\nlet saved = 6 * 7");
            await Until(() => cell.State.IsFinished);
            await ui.Run(() => { first.Name = "Demo"; firstStore.SaveNow(); first.Shutdown(); });
            // The file name carries the session id, 3.
            Assert.True(File.Exists(Path.Combine(folder, ".vs", "Demo", "FSharpInteractive", "transcript-3.json")));

            // A new session with the same id 3 picks up that transcript when its store starts.
            var second = await ui.Run(() => new SessionManager(ui, 3));
            secondStore = await ui.Run(() => TranscriptStore.Start(second, solution));
            // The restored cell is marked restored and keeps the code, state, output and value of
            // the original, while the session name comes back too.
            var restored = Assert.Single(second.Cells);
            Assert.True(restored.restored);
            Assert.Equal("Demo", second.Name);
            Assert.Equal(cell.Code, restored.Code);
            Assert.Equal(CellState.Succeeded, restored.State);
            Assert.Equal("kept" + Environment.NewLine, restored.Output.PlainText);
            Assert.Equal("42", Value(restored));
            Assert.NotEqual(default, secondStore.RestoredFrom);
        }
        finally
        {
            await ui.Run(() => { first.Shutdown(); firstStore.Forget(); secondStore?.Forget(); });
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ACellCancelledBeforeItRanIsSavedWithoutAResult()
    {
        // A new cell, neither run nor finished, gives None from toSaved.
        var cell = new Cell(4, "1 + 1", null, false, 100);
        Assert.Null(TranscriptCells.toSaved(cell));
        cell.State = CellState.Cancelled;
        // Once Cancelled, it is saved with a null result and the state as text. Two calls give
        // equal records with equal hash codes.
        var saved = TranscriptCells.toSaved(cell).Value;
        var again = TranscriptCells.toSaved(cell).Value;
        Assert.Null(saved.result);
        Assert.Equal("Cancelled", saved.state);
        Assert.Equal(saved, again);
        Assert.Equal(saved.GetHashCode(), again.GetHashCode());
    }
}
