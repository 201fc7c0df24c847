/*
 * Runs a live interactive host and checks what its connection returns. HostFixture starts one host
 * for the HostConnectionTests class and gathers every output notification into one shared queue.
 * The tests then run code, interrupts, completion, quick info, checks and value inspection against
 * that same process. Because the host is shared, bindings and printed output from earlier tests
 * are still there in later ones, so no test may assume a fresh session. HostProcessTests starts
 * hosts of its own to check how the process exits. Within puts a time limit on each awaited call,
 * so a hung host fails the test instead of stalling the run.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Core;
using Xunit;

namespace FSharp.Interactive.Tests;

/// One host for the tests that leave it running: started through HostConnection.start, with the
/// built host and the dotnet.exe stand-in of stubs/dotnet unless the environment names others.
public sealed class HostFixture : IAsyncLifetime
{
    /// <summary>
    /// Concurrent because the connection's callback adds notifications while tests read the queue.
    /// </summary>
    public readonly ConcurrentQueue<OutputNotification> Output = new ConcurrentQueue<OutputNotification>();
    /// <summary>
    /// Null until xUnit has awaited InitializeAsync.
    /// </summary>
    public HostConnection.Connection Connection;

    /// <summary>
    /// Reads an AssemblyMetadataAttribute of the test assembly by key. First throws if the build
    /// gave no attribute with that key.
    /// </summary>
    static string Metadata(string key) =>
        typeof(HostFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == key).Value;

    /// <summary>
    /// The two variables are set process-wide and only when empty, so values from the environment
    /// win and later Start calls reuse them. The host gets no extra arguments and the temp folder
    /// as its directory. The stdin callback answers every read with "typed line". The output lambda
    /// returns null because F# unit is null in C#.
    /// </summary>
    public static Task<HostConnection.Connection> Start(ConcurrentQueue<OutputNotification> output)
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("FSHARP_INTERACTIVE_HOST")))
            Environment.SetEnvironmentVariable("FSHARP_INTERACTIVE_HOST", Path.GetFullPath(Metadata("HostPath")));
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DOTNET_ROOT")))
            Environment.SetEnvironmentVariable("DOTNET_ROOT", Path.GetFullPath(Metadata("DotnetStub")));
        return HostConnection.start(new string[0], Path.GetTempPath(),
            FSharpFunc<OutputNotification, Unit>.FromConverter(n => { output.Enqueue(n); return null; }),
            FSharpFunc<Unit, Task<string>>.FromConverter(_ => Task.FromResult("typed line")));
    }

    /// <summary>
    /// xUnit calls this once, before the first test of the class that uses the fixture.
    /// </summary>
    public async Task InitializeAsync() => Connection = await Start(Output);

    public Task DisposeAsync()
    {
        // Kills the host outright. The clean pipe shutdown is covered separately in
        // ClosingThePipeEndsTheHostWith0.
        Connection.Kill();
        return Task.CompletedTask;
    }

    public Task<ExecuteResult> Run(string code) =>
        Connection.Execute(new ExecuteRequest(code, null, 0, null, false));
}

/// <summary>
/// xUnit builds a new instance for each test, but host and conn are the same fixture objects every
/// time.
/// </summary>
public class HostConnectionTests : IClassFixture<HostFixture>
{
    readonly HostFixture host;
    readonly HostConnection.Connection conn;

    public HostConnectionTests(HostFixture host)
    {
        this.host = host;
        conn = host.Connection;
    }

    /// <summary>
    /// Races the task against a delay. Assert.Same fails when the delay finishes first. Awaiting
    /// the task again then returns its result or rethrows its exception. A timed-out task is not
    /// cancelled.
    /// </summary>
    static async Task<T> Within<T>(Task<T> task, int seconds = 60)
    {
        Assert.Same(task, await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(seconds))));
        return await task;
    }

    [Fact]
    public async Task InitializeReportsTheRuntimeAndVersions()
    {
        var info = await Within(conn.Initialize());
        Assert.Equal(conn.ProcessId, info.processId);
        // The runtime description is expected to begin with ".NET", and the FSharp.Core version
        // must parse as a System.Version.
        Assert.StartsWith(".NET", info.runtime);
        Assert.True(Version.TryParse(info.fsharpCoreVersion, out _));
        Assert.Empty(info.startupDiagnostics);
    }

    [Fact]
    public async Task ExecuteReturnsEchoAndValues()
    {
        var result = await Within(host.Run("1+1"));
        Assert.True(result.success);
        Assert.Contains("val it: int = 2", result.echo);
        // A bare expression binds only "it", so exactly one value comes back, with name, type and
        // printed text.
        var it = Assert.Single(result.values);
        Assert.Equal(("it", "int", "2"), (it.name, it.typeName, it.text));
    }

    [Fact]
    public async Task PrintedOutputStreamsToTheClient()
    {
        var result = await Within(host.Run("printfn \"hello from the host\""));
        Assert.True(result.success);
        // The result can arrive before the batched output, so this polls the shared queue every 20
        // ms for up to 10 seconds.
        var deadline = DateTime.UtcNow.AddSeconds(10);
        // The text may arrive split over several notifications, as the host batches on a timer.
        while (!string.Concat(host.Output.Where(n => n.stream == "stdout").Select(n => n.text)).Contains("hello from the host") && DateTime.UtcNow < deadline)
            await Task.Delay(20);
        Assert.Contains("hello from the host", string.Concat(host.Output.Where(n => n.stream == "stdout").Select(n => n.text)));
        // The result carries the sequence number of the last output it covers, so no notification
        // received so far may be numbered above it.
        Assert.All(host.Output, n => Assert.True(n.sequence <= result.outputSequence));
    }

    [Fact]
    public async Task FailingCodeReturnsErrorInfo()
    {
        // The annotation gives the expression type int, so it compiles and fails only at run time,
        // which fills error.
        var result = await Within(host.Run("(failwith \"boom\" : int)"));
        Assert.False(result.success);
        Assert.Equal("System.Exception", result.error.typeName);
        Assert.Equal("boom", result.error.message);

        // The trace of code sent from a script names its file and line, which the error links to.
        var script = Path.Combine(Path.GetTempPath(), "traced.fsx");
        var traced = await Within(conn.Execute(new ExecuteRequest("let boom () =\n    failwith \"boom\" : int\nboom ()", script, 5, null, false)));
        Assert.Equal(new Echo.StackFrame("(top level)", script, 7), Echo.frames(traced.error.text)[0]);
    }

    [Fact]
    public async Task CompileErrorsComeAsDiagnosticsWithoutErrorInfo()
    {
        var result = await Within(host.Run("let y: int = \"text\""));
        Assert.False(result.success);
        // Compile errors leave error null and report their problems only in diagnostics.
        Assert.Null(result.error);
        Assert.Contains(result.diagnostics, d => d.severity == "error");
    }

    [Fact]
    public async Task StdinReadsAreAnsweredByTheClient()
    {
        var result = await Within(host.Run("let line = System.Console.ReadLine()"));
        // The value text is F#-quoted because the fixture's stdin callback supplied the line.
        Assert.Equal("\"typed line\"", Assert.Single(result.values).text);
    }

    [Fact]
    public async Task InterruptStopsABusyLoopAndTheNextExecuteKeepsTheBindings()
    {
        await Within(host.Run("let beforeTheLoop = 1"));
        // Not awaited, so the loop keeps the host busy while this test sends interrupts.
        var running = host.Run("while true do ()");
        InterruptResult interrupt;
        do
        {
            await Task.Delay(1000);
            // Tries again every second until the host says it interrupted something, since the
            // loop may not have started evaluating yet.
            interrupt = await Within(conn.Interrupt());
        } while (!interrupt.interrupted);
        Assert.True((await Within(running, 20)).cancelled);
        // The binding made before the cancelled loop still evaluates, so an interrupt keeps the
        // session state.
        Assert.Equal("2", Assert.Single((await Within(host.Run("beforeTheLoop + 1"))).values).text);
    }

    [Fact]
    public async Task InterruptWithNothingRunningReportsFalse()
    {
        Assert.False((await Within(conn.Interrupt())).interrupted);
    }

    [Fact]
    public async Task SetPrintWidthWrapsTheEcho()
    {
        // ContinueWith turns the call into a Task<TaskStatus> that Within can await, and that task
        // completes whether the call succeeded or failed.
        await Within(conn.SetPrintWidth(30).ContinueWith(t => t.Status));
        var narrow = await Within(host.Run("[1..30]"));
        await Within(conn.SetPrintWidth(200).ContinueWith(t => t.Status));
        var wide = await Within(host.Run("[1..30]"));
        // At width 30 the list of 1..30 wraps onto more than three lines. At width 200 it fits on
        // one.
        Assert.True(narrow.echo.Trim().Split('\n').Length > 3);
        Assert.Single(wide.echo.Trim().Split('\n'));
    }

    [Fact]
    public async Task CompletionListsMembersAndTheirDetail()
    {
        // Column 7 is just after "List.ma". The listId and the item's index are then what
        // CompletionDetail needs to find that item.
        var list = await Within(conn.Complete(new TextPosition("List.ma", 0, 7), CancellationToken.None));
        var map = Assert.Single(list.items, i => i.label == "map");
        var detail = await Within(conn.CompletionDetail(new CompletionDetailRequest(list.listId, map.index), CancellationToken.None));
        Assert.Contains("map", detail.signature);
    }

    [Fact]
    public async Task CompletionAfterHashListsDirectivesAndTheirHelp()
    {
        var list = await Within(conn.Complete(new TextPosition("#lo", 0, 3), CancellationToken.None));
        var load = Assert.Single(list.items, i => i.label == "#load");
        var detail = await Within(conn.CompletionDetail(new CompletionDetailRequest(list.listId, load.index), CancellationToken.None));
        Assert.Equal("#load", detail.signature);
        Assert.Contains("#load \"file.fsx\"", detail.documentation);
    }

    [Fact]
    public async Task QuickInfoGivesSignatureAndDocumentation()
    {
        await Within(host.Run("/// Adds one to a number.\nlet addOne x = x + 1"));
        // Column 3 lies inside "addOne". The answer's span 0 to 6 covers the whole identifier, and
        // the documentation comes from the /// comment above the binding.
        var info = await Within(conn.QuickInfo(new TextPosition("addOne 2", 0, 3), CancellationToken.None));
        Assert.Contains("addOne", info.signature);
        Assert.Equal("Adds one to a number.", info.documentation);
        Assert.Equal((0, 6), (info.startColumn, info.endColumn));
    }

    [Fact]
    public async Task CheckReportsEachDiagnosticOfAnIncompleteBindingOnce()
    {
        var diagnostics = await Within(conn.Check(new TextPosition("let x = ", 0, 8), CancellationToken.None));
        Assert.NotEmpty(diagnostics);
        Assert.All(diagnostics, d => Assert.Equal("error", d.severity));
        // Distinct over the array checks that no two reported diagnostics are equal.
        Assert.Equal(diagnostics.Length, diagnostics.Distinct().Count());
    }

    [Fact]
    public async Task ListValuesExpandTabulateAndChart()
    {
        // A list of three pairs is flagged as both tabular and chartable, with a count and a
        // handle for the calls below.
        var pairs = Assert.Single((await Within(host.Run("let pairs = [ (1, 2.5); (2, 4.0); (3, 1.5) ]"))).values);
        Assert.True(pairs.tabular && pairs.chartable);
        Assert.Equal(3, pairs.count);

        var rows = await Within(conn.Expand(pairs.handle));
        // Expanding gives one row per element, named by index.
        Assert.Equal(new[] { "[0]", "[1]", "[2]" }, rows.Select(r => r.name));
        Assert.Equal("(2, 4.0)", rows[1].text);

        var table = await Within(conn.Table(pairs.handle));
        // The tuple's fields become the columns Item1 and Item2. rows[2] is the third pair, (3,
        // 1.5).
        Assert.Equal(new[] { "Item1", "Item2" }, table.columns);
        Assert.Equal(new[] { "3", "1.5" }, table.rows[2]);
        Assert.Equal(3, table.total);

        var chart = await Within(conn.Chart(pairs.handle));
        // ys are the second items of the pairs, and xs come out as 1, 2, 3.
        Assert.Equal(new[] { 2.5, 4.0, 1.5 }, chart.ys);
        Assert.Equal(new[] { 1.0, 2.0, 3.0 }, chart.xs);
    }

    [Fact]
    public async Task UnknownHandlesGiveEmptyResults()
    {
        // An arbitrary handle number gives an empty expansion and a table with total 0 rather than
        // a failure.
        Assert.Empty(await Within(conn.Expand(987654)));
        Assert.Equal(0, (await Within(conn.Table(987654))).total);
    }

    [Fact]
    public async Task ImageBytesComeBackByHandle()
    {
        var png = Assert.Single((await Within(host.Run("let png = [| 0x89uy; 0x50uy; 0x4Euy; 0x47uy; 0x0Duy; 0x0Auy; 0x1Auy; 0x0Auy; 0uy |]"))).values);
        // The host marks this nine-byte array as an image, and Image returns all of its bytes by
        // handle.
        Assert.True(png.image);
        var image = await Within(conn.Image(png.handle));
        Assert.Equal(9, image.imageBytes.Length);
    }

    [Fact]
    public async Task VariablesListTheSessionBindings()
    {
        await Within(host.Run("let answer = 42"));
        // Variables lists every binding in the session, so this picks out "answer" among those
        // left by other tests.
        var answer = Assert.Single(await Within(conn.Variables()), v => v.name == "answer");
        Assert.Equal("42", answer.text);
    }
}

/// <summary>
/// Starts the host executable directly with dotnet to check its arguments and exit codes.
/// </summary>
public class HostProcessTests
{
    /// <summary>
    /// A bare command name, so Process.Start looks it up on PATH.
    /// </summary>
    static string Dotnet => "dotnet";

    static string HostPath =>
        Path.GetFullPath(typeof(HostFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "HostPath").Value);

    [Fact]
    public void WithoutAPipeTheHostPrintsItsUsageAndExits2()
    {
        // The host path is quoted so a path with spaces stays one argument. No --pipe argument is
        // given.
        var info = new ProcessStartInfo(Dotnet, "\"" + HostPath + "\"") { RedirectStandardError = true, UseShellExecute = false };
        using var proc = Process.Start(info);
        // Reads stderr to the end before waiting, so a full stderr pipe cannot block the child
        // while the test waits for it.
        var stderr = proc.StandardError.ReadToEnd();
        Assert.True(proc.WaitForExit(60000));
        Assert.Equal(2, proc.ExitCode);
        Assert.Contains("--pipe:<name>", stderr);
    }

    [Fact]
    public async Task ClosingThePipeEndsTheHostWith0()
    {
        var conn = await HostFixture.Start(new ConcurrentQueue<OutputNotification>());
        await conn.Initialize();
        // Disposing the RPC object closes the pipe. The host should then exit on its own with code
        // 0 within 30 seconds.
        conn.rpc.Dispose();
        var exited = conn.Exited;
        Assert.Same(exited, await Task.WhenAny(exited, Task.Delay(30000)));
        Assert.Equal(0, exited.Result);
    }

    [Fact]
    public void TheHostEndsWithItsParent()
    {
        // A "sleep 3" process acts as the parent, so this needs a sleep command on PATH.
        using var parent = Process.Start(new ProcessStartInfo("sleep", "3") { UseShellExecute = false });
        // The pipe name is unique and nothing connects to it, so only the end of the parent can
        // make the host exit.
        var info = new ProcessStartInfo(Dotnet, "\"" + HostPath + "\" --pipe:fsi-orphan-" + Guid.NewGuid().ToString("N") + " --parent:" + parent.Id)
        { UseShellExecute = false, RedirectStandardError = true };
        using var host = Process.Start(info);
        // Waits up to 30 seconds. By then the parent must have exited and the host must have
        // followed it with code 0.
        Assert.True(host.WaitForExit(30000));
        Assert.True(parent.HasExited);
        Assert.Equal(0, host.ExitCode);
    }
}
