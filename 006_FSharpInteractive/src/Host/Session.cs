/*
 * Turns FSharp.Compiler.Service results into protocol records (diagnostics, completion items,
 * hover text) and routes each request of the scripting session to the right thread. HostSession
 * sends evaluation jobs to the `evaluation` Worker and editor queries to the `service` Worker
 * through onService, which first blocks on the `ready` startup task. Value inspections (Expand,
 * Table, Chart, Variables) run on a fresh large-stack thread through runUserCode, with a 5000 ms
 * limit and a fallback result. Complete and CompletionDetail share state: Complete stores each
 * declaration list under a new id in lastCompletions, and CompletionDetail resolves an item index
 * against it. Negative indices encode directives and keywords instead. XmlDocs pulls summary and
 * returns text out of documentation XML, looking in .xml files beside an assembly or in a ref
 * folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using FSharp.Compiler.CodeAnalysis;
using FSharp.Compiler.Diagnostics;
using FSharp.Compiler.EditorServices;
using static FSharp.Compiler.Interactive.Shell;
using FSharp.Compiler.Symbols;
using FSharp.Compiler.Text;
using FSharp.Compiler.Tokenization;
using FSharp.Interactive.Protocol;
using c.l.Interactive.Host;

namespace FSharp.Interactive.Host
{
    internal static partial class Session
    {
        internal const string InputFileName = "stdin.fsx";

        /// <summary>The value timeout in seconds.</summary>
        internal const int ly = 5;

        /// <summary>
        /// Builds an F# verbatim string literal by doubling every quote, so a"b becomes @"a""b".
        /// </summary>
        internal static string verbatim(string text)
        {
            return "@\"" + text.Replace("\"", "\"\"") + "\"";
        }

        // ---------- #I resolution ----------
        internal static Regex packageSource
        {
            get { return SessionStartup.packageSource; }
        }

        /// <summary>
        /// Rewrites each packageSource match whose source group is relative, resolving it against
        /// directory and keeping the head and tail groups around it. For example, directory C:\work
        /// with source pkgs becomes C:/work/pkgs. Absolute URIs and rooted paths are returned
        /// unchanged.
        /// </summary>
        internal static string absolutePackageSources(string directory, string code)
        {
            return packageSource.Replace(code, m =>
            {
                string source = m.Groups["source"].Value.Trim();
                // A well-formed absolute URI or a rooted path already names its target, so the
                // whole match is kept exactly as written.
                if (Uri.IsWellFormedUriString(source, UriKind.Absolute) || Path.IsPathRooted(source))
                {
                    return m.Value;
                }
                // The resolved path always uses forward slashes, whatever separator the platform
                // produced.
                string full = Path.GetFullPath(Path.Combine(directory, source)).Replace('\\', '/');
                return m.Groups["head"].Value + full + m.Groups["tail"].Value;
            });
        }

        // ---------- Protocol conversion over FSharp.Compiler.Service ----------
        internal static string severity(FSharpDiagnosticSeverity s)
        {
            if (s.IsError) return "error";
            if (s.IsWarning) return "warning";
            return "info";
        }

        /// <summary>
        /// Positions pass through unchanged, so lines keep the compiler's 1-based numbering and
        /// columns keep its 0-based numbering.
        /// </summary>
        internal static Diagnostic toDiagnostic(FSharpDiagnostic d)
        {
            return new Diagnostic(severity(d.Severity), d.Message, d.ErrorNumber, d.FileName, d.StartLine, d.StartColumn, d.EndLine, d.EndColumn);
        }

        internal static Diagnostic[] diagnostics(IEnumerable<FSharpDiagnostic> ds)
        {
            return ds.Select(toDiagnostic).ToArray();
        }

        /// <summary>
        /// Produces the exception's full type name, its message and its full text, all taken after
        /// unwrapException has run.
        /// </summary>
        internal static ErrorInfo errorInfo(Exception e)
        {
            var stripped = unwrapException(e);
            var k = stripped.GetType().FullName;
            var m = stripped.Message;
            string f;
            // A user exception type may override ToString and throw, so the message stands in as
            // the full text.
            try { f = ((object)stripped).ToString(); }
            catch (Exception) { f = stripped.Message; }
            return new ErrorInfo(k, m, f);
        }

        // ---------- Hover rendering ----------
        /// <summary>
        /// Summary and returns text of a symbol's XML documentation, from its source comments or
        /// from the .xml file beside its assembly.
        /// </summary>
        internal static string documentation(FSharpXmlDoc doc)
        {
            switch (doc)
            {
                case FSharpXmlDoc.FromXmlText text: return XmlDocs.ofText(text.Item.UnprocessedLines);
                case FSharpXmlDoc.FromXmlFile file: return XmlDocs.ofFile(file.dllName, file.xmlSig);
                default: return "";
            }
        }

        internal static Tuple<string, string> renderTip(ToolTipText tip)
        {
            var lines = new List<string>();
            var answered = new List<string>();
            foreach (var element in tip.Item)
            {
                switch (element)
                {
                    case ToolTipElement.Group group:
                        var tiers = ListModule.Truncate(4, group.elements);
                        foreach (var data in tiers)
                        {
                            var signature = data.MainDescription.Text;
                            var constraints = data.TypeMapping
                                .Select(t => t.Text)
                                .Where(x => !string.IsNullOrWhiteSpace(x));
                            lines.Add(string.Join("\n", new[] { signature }.Concat(constraints)));
                            var doc = documentation(data.XmlDoc);
                            // The check skips empty strings and repeats, so overloads that share
                            // documentation do not produce duplicates.
                            if (doc != "" && !answered.Contains(doc))
                                answered.Add(doc);
                        }
                        if (group.elements.Length > 4)
                        {
                            lines.Add("(+" + (group.elements.Length - 4).ToString(System.Globalization.CultureInfo.InvariantCulture) + " overloads)");
                        }
                        break;
                    case ToolTipElement.CompositionError err:
                        lines.Add(err.errorText);
                        break;
                }
            }
            return new Tuple<string, string>(
                string.Join("\n", lines),
                string.Join("\n\n", answered));
        }

        /// <summary>
        /// Maps a compiler glyph to a protocol kind string. Overridden and extension methods report
        /// as method, Typedef reports as type, and Error reports as other. Any tag not listed,
        /// Class for example, falls through to type.
        /// </summary>
        internal static string kindOf(FSharpGlyph glyph)
        {
            switch (glyph.Tag)
            {
                case FSharpGlyph.Tags.Constant: return "constant";
                case FSharpGlyph.Tags.Delegate: return "delegate";
                case FSharpGlyph.Tags.Enum: return "enum";
                case FSharpGlyph.Tags.EnumMember: return "enumMember";
                case FSharpGlyph.Tags.Event: return "event";
                case FSharpGlyph.Tags.Exception: return "exception";
                case FSharpGlyph.Tags.Field: return "field";
                case FSharpGlyph.Tags.Interface: return "interface";
                case FSharpGlyph.Tags.Method:
                case FSharpGlyph.Tags.OverridenMethod:
                case FSharpGlyph.Tags.ExtensionMethod: return "method";
                case FSharpGlyph.Tags.Module: return "module";
                case FSharpGlyph.Tags.NameSpace: return "namespace";
                case FSharpGlyph.Tags.Property: return "property";
                case FSharpGlyph.Tags.Struct: return "struct";
                case FSharpGlyph.Tags.Typedef:
                case FSharpGlyph.Tags.Type: return "type";
                case FSharpGlyph.Tags.Union: return "union";
                case FSharpGlyph.Tags.Variable: return "variable";
                case FSharpGlyph.Tags.Error: return "other";
                case FSharpGlyph.Tags.TypeParameter: return "typeParameter";
                default: return "type";
            }
        }

        // ---------- Preprocessor #-directives ----------
        internal static Tuple<string, string>[] directives
        {
            get { return SessionStartup.directives; }
        }

        // ---------- Runaway evaluations ----------
        internal static Task<T> runUserCode<T>(int timeoutMs, FSharpFunc<Unit, T> onTimeout, FSharpFunc<Unit, T> f)
        {
            // RunContinuationsAsynchronously stops awaiting code from running inline on the
            // user-code thread when the result is set.
            var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            var thread = new Thread(() => superviseUserCode(timeoutMs, onTimeout, f, completion, null), 16777216);
            thread.Name = "FSI values";
            thread.IsBackground = true;
            thread.Start();
            return completion.Task;
        }

        /// <summary>
        /// Runs f on the calling thread and settles completion with its result or exception. When
        /// f takes longer than timeoutMs, the watchdog settles it with onTimeout instead and f's
        /// late result is dropped; a null watchdog gets a new timer.
        /// </summary>
        internal static void superviseUserCode<T>(int timeoutMs, FSharpFunc<Unit, T> onTimeout, FSharpFunc<Unit, T> f, TaskCompletionSource<T> completion, Timer watchdog)
        {
            watchdog ??= new Timer(_ =>
            {
                try { completion.TrySetResult(onTimeout.Invoke(null)); }
                catch (Exception e) { completion.TrySetException(unwrapException(e)); }
            }, null, timeoutMs, Timeout.Infinite);
            try
            {
                completion.TrySetResult(f.Invoke(null));
            }
            catch (Exception e)
            {
                completion.TrySetException(unwrapException(e));
            }
            finally
            {
                watchdog.Dispose();
            }
        }

        internal static bool isTimedOut(ValueInfo row)
        {
            return timedOutRow.Equals(row);
        }

        internal static ValueInfo timedOutRow
        {
            get { return SessionStartup.timedOutRow; }
        }

        internal static int firstLimit
        {
            get { return SessionStartup.firstLimit; }
        }

        internal static int secondLimit
        {
            get { return SessionStartup.secondLimit; }
        }

        /// <summary>
        /// --load:file and --use:file, in any case, name startup files.
        /// </summary>
        internal static bool isStartupFileArg(string arg)
        {
            return arg.StartsWith("--load:", StringComparison.OrdinalIgnoreCase)
                || arg.StartsWith("--use:", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Splits arguments into startup-file pairs and everything else, keeping their relative
        /// order. For an accepted argument such as --Load:"a.fsx", the colon sits at index 6, so
        /// the key is Substring(2, 4) lowercased to load and the value is a.fsx with its quotes
        /// trimmed. Each accepted argument needs a colon at index 2 or later for Substring to
        /// succeed.
        /// </summary>
        internal static Tuple<Tuple<string, string>[], string[]> splitStartupFiles(string[] args)
        {
            var startupFiles = args
                .Where(isStartupFileArg)
                .Select(arg =>
                {
                    int colon = arg.IndexOf(':');
                    return new Tuple<string, string>(arg.Substring(2, colon - 2).ToLowerInvariant(), arg.Substring(colon + 1).Trim('"'));
                })
                .ToArray();
            return new Tuple<Tuple<string, string>[], string[]>(startupFiles, args.Where(x => !isStartupFileArg(x)).ToArray());
        }

        /// <summary>
        /// Peels off wrapper layers repeatedly. A TargetInvocationException with an inner exception
        /// yields that inner exception, and an AggregateException with exactly one inner exception
        /// yields that one. For example, TargetInvocation(Aggregate(InvalidOperation)) becomes
        /// InvalidOperation. An aggregate holding several exceptions is returned as it is.
        /// </summary>
        internal static Exception unwrapException(Exception e)
        {
            while (true)
            {
                if (e is TargetInvocationException invocation && invocation.InnerException != null)
                {
                    e = invocation.InnerException;
                }
                else if (e is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
                {
                    e = aggregate.InnerExceptions[0];
                }
                else
                {
                    return e;
                }
            }
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so the text must match a keyword exactly.
        /// </summary>
        internal static bool isKeyword(string island, FSharpList<string> keywords)
        {
            foreach (var keyword in keywords)
            {
                if (string.Equals(island, keyword)) return true;
            }
            return false;
        }

        /// <summary>
        /// Moves rows named it to the end of the list. OrderBy is a stable sort, so every other row
        /// keeps its original relative order.
        /// </summary>
        internal static ValueInfo[] sortInteractiveRowsFirst(IEnumerable<ValueInfo> rows)
        {
            return rows.OrderBy(v => string.Equals(v.name, "it") ? 1 : 0).ToArray();
        }

        // ---------- Concurrent host ----------
        internal sealed class Worker
        {
            internal ConcurrentQueue<FSharpFunc<Unit, Unit>> jobs;
            internal AutoResetEvent added;
            internal Thread thread;

            /// <summary>
            /// Starts the background thread that pumps the queue; STA is asked for only on
            /// Windows.
            /// </summary>
            internal Worker(string name, ApartmentState apartment)
            {
                jobs = new ConcurrentQueue<FSharpFunc<Unit, Unit>>();
                added = new AutoResetEvent(false);
                thread = new Thread(() => pump(name, apartment), 16777216);
                thread.Name = name;
                thread.IsBackground = true;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    thread.SetApartmentState(apartment);
                }
                thread.Start();
            }

            /// <summary>
            /// Wraps f so that its result or its exception, after unwrapException, settles the
            /// returned task. The job is enqueued before added is set, so a pump that finds the
            /// queue empty and then waits still wakes up. Several Sets can merge into one wake-up,
            /// but pump drains the queue before it waits again, so no job is left behind.
            /// </summary>
            internal Task<T> Run<T>(FSharpFunc<Unit, T> f)
            {
                var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                jobs.Enqueue(FuncConvert.FromAction(() =>
                {
                    try
                    {
                        completion.TrySetResult(f.Invoke(null));
                    }
                    catch (Exception e)
                    {
                        completion.TrySetException(Session.unwrapException(e));
                    }
                }));
                added.Set();
                return completion.Task;
            }

            /// <summary>
            /// Never returns. Jobs run one at a time in queue order. Jobs built by Run catch their
            /// own exceptions, so Log.exn only sees exceptions from jobs enqueued some other way.
            /// On an STA thread the idle wait goes through Desktop.waitDispatching rather than a
            /// plain WaitOne.
            /// </summary>
            internal void pump(string name, ApartmentState apartment)
            {
                while (true)
                {
                    if (jobs.TryDequeue(out var job))
                    {
                        try
                        {
                            job.Invoke(null);
                        }
                        catch (Exception e)
                        {
                            Log.exn(name, e);
                        }
                    }
                    else if (apartment == ApartmentState.STA)
                    {
                        Desktop.waitDispatching(added);
                    }
                    else
                    {
                        added.WaitOne();
                    }
                }
            }
        }

        // ---------- The session ----------
        internal sealed partial class HostSession
        {
            internal ConsoleCapture.OutputChannel output;
            internal Worker evaluation;
            internal Worker service;
            internal Values.Registry registry;
            internal ConsoleCapture.EchoWriter echo;
            internal ConsoleCapture.EchoWriter echoErrors;
            internal List<ValueInfo> collected;
            internal object interruptGate;
            internal CancellationTokenSource current;
            internal FsiEvaluationSession session;
            /// <summary>
            /// Holds the id and items of the latest declaration list. CompletionDetail resolves
            /// non-negative indices against it only when the id matches the request.
            /// </summary>
            internal (int, DeclarationListItem[]) lastCompletions;
            /// <summary>
            /// Complete increments this inside its service job, so every declaration list gets a
            /// distinct id of 1 or more. Directive lists report id 0 instead.
            /// </summary>
            internal int nextListId;
            internal Tuple<string, string>[] startupFiles;
            internal string[] sessionArguments;

            /// <summary>
            /// Every onService job blocks on this task, and Execute rethrows its exception when it
            /// has faulted.
            /// </summary>
            internal Task<Tuple<double, string, Diagnostic[]>> ready;
            internal Task<Tuple<double, string, Diagnostic[]>> Ready { get { return ready; } }

            /// <summary>
            /// Sends the console to the output channel and reads stdin through readLine. The first
            /// evaluation job creates the session, collects the values each evaluation binds and
            /// loads the startup files; ready gives its time, output and diagnostics.
            /// </summary>
            internal HostSession(string[] args, ConsoleCapture.OutputChannel output, Func<string> readLine)
            {
                this.output = output;
                evaluation = new Worker("FSI evaluation", ApartmentState.STA);
                service = new Worker("FSI service", ApartmentState.MTA);
                registry = new Values.Registry(10000);
                echo = new ConsoleCapture.EchoWriter();
                echoErrors = new ConsoleCapture.EchoWriter();
                collected = new List<ValueInfo>();
                interruptGate = new object();
                var split = Session.splitStartupFiles(args);
                startupFiles = split.Item1;
                sessionArguments = split.Item2;
                var input = new ConsoleCapture.WindowReader(readLine);
                Console.SetOut(new ConsoleCapture.CapturingWriter("stdout", output));
                Console.SetError(new ConsoleCapture.CapturingWriter("stderr", output));
                Console.SetIn(input);
                ready = evaluation.Run(FuncConvert.FromFunc(() =>
                {
                    var watch = Stopwatch.StartNew();
                    var config = FsiEvaluationSession.GetDefaultConfiguration(Settings.fsi, false);
                    config.OnEvaluation.AddHandler((sender, e) =>
                    {
                        if (e.FsiValue != null && isUserBinding(e))
                        {
                            var v = e.FsiValue.Value;
                            collected.Add(Values.describe(registry, e.Name, v.ReflectionValue, v.ReflectionType,
                                formatType(v.FSharpType, e.SymbolUse.DisplayContext, v.ReflectionType)));
                        }
                    });
                    var argv = new[] { "fsi.exe", "--noninteractive", "--nologo" }.Concat(sessionArguments).ToArray();
                    session = FsiEvaluationSession.Create(config, argv, input, echo, echoErrors, null, null);
                    var found = new List<Diagnostic>();
                    foreach (var file in startupFiles)
                    {
                        var result = file.Item1 == "use"
                            ? session.EvalInteractionNonThrowing(File.ReadAllText(file.Item2), file.Item2, null)
                            : session.EvalInteractionNonThrowing("#load " + Session.verbatim(file.Item2), null);
                        found.AddRange(Session.diagnostics(result.Item2));
                        if (result.Item1 is FSharpChoice<FSharpOption<FsiValue>, Exception>.Choice2Of2 failed && !result.Item2.Any())
                        {
                            echoErrors.WriteLine(Session.errorInfo(failed.Item).text);
                        }
                    }
                    collected.Clear();
                    return Tuple.Create(watch.Elapsed.TotalMilliseconds, echo.Take() + StartupErrors, found.ToArray());
                }));
                _ = warmUp();
            }

            /// <summary>
            /// Runs one request on the evaluation thread. Relative #i sources resolve against the
            /// request's directory, and a source path starts the code with a line directive so
            /// diagnostics point into that file. A compile error leaves error null: the diagnostics
            /// say it.
            /// </summary>
            internal ExecuteResult execute(ExecuteRequest request)
            {
                var watch = Stopwatch.StartNew();
                var code = request.directory == null ? request.code : Session.absolutePackageSources(request.directory, request.code);
                if (request.sourcePath != null)
                {
                    code = "# " + request.startLine.ToString(CultureInfo.InvariantCulture) + " " + Session.verbatim(request.sourcePath) + "\n" + code;
                }
                if (request.debugBreak)
                {
                    code = "if System.Diagnostics.Debugger.IsAttached then System.Diagnostics.Debugger.Break()\n" + code;
                }
                var scriptFile = request.sourcePath ?? Path.Combine(request.directory ?? Directory.GetCurrentDirectory(), InputFileName);
                collected.Clear();
                var cancel = new CancellationTokenSource();
                lock (interruptGate) current = cancel;
                Tuple<FSharpChoice<FSharpOption<FsiValue>, Exception>, FSharpDiagnostic[]> result = null;
                try
                {
#pragma warning disable SYSLIB0046
                    ControlledExecution.Run(() => result = session.EvalInteractionNonThrowing(code, scriptFile, FSharpOption<CancellationToken>.Some(cancel.Token)), cancel.Token);
#pragma warning restore SYSLIB0046
                }
                catch (Exception e) when (e is OperationCanceledException || e is ThreadInterruptedException)
                {
                    result = Tuple.Create(FSharpChoice<FSharpOption<FsiValue>, Exception>.NewChoice2Of2(e), new FSharpDiagnostic[0]);
                }
                finally
                {
                    lock (interruptGate) current = null;
                    // Clears an interrupt that came after the code ended.
                    try { Thread.Sleep(0); } catch (ThreadInterruptedException) { }
                }
                var diagnostics = Session.diagnostics(result.Item2);
                var failed = result.Item1 as FSharpChoice<FSharpOption<FsiValue>, Exception>.Choice2Of2;
                var error = failed == null || diagnostics.Any(d => d.severity == "error") ? null : Session.errorInfo(failed.Item);
                return new ExecuteResult(failed == null, cancel.IsCancellationRequested, diagnostics, error,
                    echo.Take() + echoErrors.Take(), collected.ToArray(), watch.Elapsed.TotalMilliseconds,
                    Directory.GetCurrentDirectory(), output.Flush());
            }

            internal async Task<InitializeResult> Initialize()
            {
                var started = await ready;
                var langVersion = sessionArguments.LastOrDefault(a => a.StartsWith("--langversion:", StringComparison.OrdinalIgnoreCase));
                return new InitializeResult(Environment.ProcessId, RuntimeInformation.FrameworkDescription,
                    RuntimeInformation.ProcessArchitecture.ToString().ToLowerInvariant(),
                    typeof(FsiEvaluationSession).Assembly.GetName().Version.ToString(),
                    langVersion == null ? "default" : langVersion.Substring("--langversion:".Length),
                    Directory.GetCurrentDirectory(), started.Item1, started.Item2, started.Item3,
                    typeof(FSharpList<>).Assembly.GetName().Version.ToString());
            }

            /// <summary>
            /// Interrupts the evaluation thread, so code that sleeps or waits wakes, and cancels the
            /// running evaluation, which aborts code that computes; with nothing running it reports
            /// false.
            /// </summary>
            internal InterruptResult Interrupt()
            {
                lock (interruptGate)
                {
                    if (current == null)
                    {
                        return new InterruptResult(false);
                    }
                    session.Interrupt();
                    evaluation.thread.Interrupt();
                    current.Cancel();
                    return new InterruptResult(true);
                }
            }

            internal void SetPrintWidth(int width)
            {
                Settings.fsi.PrintWidth = width;
            }

            // Runs one throwaway completion once the session is ready, so the first
            // real request finds a warm checker.
            internal async Task warmUp()
            {
                try
                {
                    await ready;
                    await service.Run(FuncConvert.FromFunc<Unit>(() =>
                    {
                        var pair = session.ParseAndCheckInteraction("List.ma", null);
                        pair.Item2.GetDeclarationListInfo(
                            FSharpOption<FSharpParseFileResults>.Some(pair.Item1),
                            1,
                            "List.ma",
                            QuickParse.GetPartialLongNameEx("List.ma", 6),
                            null,
                            null,
                            null);
                        return null;
                    }));
                }
                catch (Exception e)
                {
                    Log.exn("warm-up", e);
                }
            }

            /// <summary>
            /// A missing code field throws synchronously to the caller before anything is queued.
            /// On the evaluation thread, only a ready task that has already faulted is checked; a
            /// pending one is not awaited here.
            /// </summary>
            internal Task<ExecuteResult> Execute(ExecuteRequest request)
            {
                if (request.code == null)
                {
                    throw new ArgumentException("'code' is required.", "code");
                }
                return evaluation.Run(FuncConvert.FromFunc<ExecuteResult>(() =>
                    {
                        if (ready.IsFaulted) { throw Session.unwrapException(ready.Exception); }
                        return execute(request);
                    }));
            }

            /// <summary>
            /// Builds a completion list for the cursor. A line prefix that starts with # and has no
            /// space (such as #lo) returns every directive with indices -1, -2 and so on, and list
            /// id 0, without calling the compiler. Otherwise the whole text is checked with
            /// normalized line endings. Declarations get indices 0 and up, and letter-starting
            /// keywords get -1000 - i. Keywords are added only when the name has no qualifier and
            /// is not a member access on a type, and a keyword is dropped if a declaration already
            /// has the same label.
            /// </summary>
            internal Task<CompletionList> Complete(TextPosition position)
            {
                return onService(FuncConvert.FromFunc<CompletionList>(() =>
                {
                    var line =
                      lineAt(position.code, position.line);
                    // Clamps the cursor to the line length, so a column past the end uses the
                    // whole line.
                    var prefix =
                      line.Substring(
                        0,
                        Math.Min(position.column,
                                 line.Length));

                    // The space test lets an argument such as #load "x fall through to ordinary
                    // completion.
                    if (prefix.TrimStart().StartsWith(
                          "#",
                          StringComparison.Ordinal)
                        && !prefix.Contains(" "))
                    {
                        return new CompletionList(
                          directives.Select((tupledArg, i) =>
                              new CompletionItem(
                                "#" + tupledArg.Item1,
                                "#" + tupledArg.Item1,
                                "keyword",
                                -1 - i))
                            .ToArray(),
                          0);
                    }
                    var pair =
                      session
                        .ParseAndCheckInteraction(
                          position.code
                            .Replace("\r\n", "\n")
                            .Replace('\r', '\n'),
                          null);
                    FSharpParseFileResults parsed = pair.Item1;
                    FSharpCheckFileResults checked_ = pair.Item2;
                    // position.column - 1 points at the last character before the cursor, which is
                    // where the partial name ends.
                    var partial =
                      QuickParse.GetPartialLongNameEx(
                        line,
                        position.column - 1);
                    var declarations =
                      checked_.GetDeclarationListInfo(
                        FSharpOption<FSharpParseFileResults>.Some(parsed),
                        position.line + 1,
                        line,
                        partial,
                        null,
                        null,
                        null);

                    // The list and its id are stored together, so a detail request made against an
                    // older list no longer matches and returns an empty result.
                    nextListId = nextListId + 1;
                    lastCompletions =
                      (nextListId, declarations.Items);

                    var items =
                      declarations.Items.Select(
                        (item, i) =>
                          new CompletionItem(
                            item.NameInList,
                            item.NameInCode,
                            Session.kindOf(item.Glyph),
                            i))
                      .ToArray();

                    // This keyword filter and its order must stay identical to the one in
                    // CompletionDetail, because the -1000 - i index is decoded by re-running it.
                    var keywords =
                      partial.QualifyingIdents.IsEmpty
                      && !declarations.IsForType
                        ? FSharpKeywords
                            .KeywordsWithDescription
                            .Where(x => char.IsLetter(x.Item1[0]))
                            .Select((tupledArg, i) =>
                                new CompletionItem(
                                  tupledArg.Item1,
                                  tupledArg.Item1,
                                  "keyword",
                                  -1000 - i))
                            .ToArray()
                        : Array.Empty<CompletionItem>();

                    var shadowed =
                      new HashSet<string>(
                        items.Select(k => k.label));

                    return
                      new CompletionList(
                        items
                          .Concat(
                            keywords.Where(
                              k => !shadowed.Contains(
                                k.label)))
                          .ToArray(),
                        nextListId);
                }));
            }

            /// <summary>
            /// Decodes the item index. An index of -1000 or below selects a keyword, so -1003 picks
            /// the fourth letter-starting keyword. An index from -999 to -1 selects directive -1 -
            /// i, so -1 picks directives[0]. A non-negative index is read from lastCompletions only
            /// if the list id matches and the index is in range; otherwise an empty result comes
            /// back. Every result reports a range of 0 to 0.
            /// </summary>
            internal Task<QuickInfoResult> CompletionDetail(
              CompletionDetailRequest
                request)
            {
                return
                  onService(FuncConvert.FromFunc<QuickInfoResult>(() =>
                  {
                      int i =
                        request.index;

                      if (i <= -1000)
                      {
                          var kw =
                            FSharpKeywords
                              .KeywordsWithDescription
                              .Where(x => char.IsLetter(x.Item1[0]))
                              .ElementAt(-1000 - i);
                          return
                            new QuickInfoResult(
                              kw.Item1,
                              kw.Item2,
                              0,
                              0);
                      }
                      if (i < 0)
                      {
                          Tuple<string, string> d =
                            directives[-1 - i];
                          string name =
                            d.Item1;
                          string doc =
                            d.Item2;
                          return
                            new
                              QuickInfoResult(
                                "#" + name,
                                doc,
                                0,
                                0);
                      }

                      (int listId,
                       DeclarationListItem[] items) =
                        lastCompletions;
                      if (listId == request.listId
                          && i < items.Length)
                      {
                          Tuple<string, string> tip =
                            Session.renderTip(
                              items[i]
                                .Description);
                          return
                            new
                              QuickInfoResult(
                                tip.Item1,
                                tip.Item2,
                                0,
                                0);
                      }
                      return
                        new
                          QuickInfoResult("",
                                          "",
                                          0,
                                          0);
                  }));
            }

            /// <summary>
            /// Finds the complete identifier around the cursor and returns null if there is none.
            /// island.Value.Item2 is used as the end column of the identifier. If the compiler
            /// gives no signature and the text is exactly a keyword, the keyword tooltip is used
            /// instead. Blank text in the end also returns null.
            /// </summary>
            internal Task<QuickInfoResult> QuickInfo(TextPosition position)
            {
                return
                  onService(FuncConvert.FromFunc<QuickInfoResult>(() =>
                  {
                      var line =
                        lineAt(position.code,
                               position.line);
                      var island =
                        QuickParse
                          .GetCompleteIdentifierIsland(
                            false,
                            line,
                            position.column);
                      if (island == null)
                      {
                          return null;
                      }

                      string text =
                        island.Value.Item1;
                      int identStart =
                        island.Value.Item2;
                      FSharpCheckFileResults data =
                        session
                          .ParseAndCheckInteraction(
                            position.code
                              .Replace("\r\n", "\n")
                              .Replace('\r', '\n'),
                            null)
                          .Item2;
                      // Splits the dotted name into the long-name list the tooltip call needs,
                      // trimming backticks and dropping empty parts, so List.map becomes List and
                      // map.
                      var names =
                        ListModule.OfSeq(
                          text
                            .Split(
                              '.',
                              StringSplitOptions.None)
                            .Select(n => n.Trim('`'))
                            .Where(
                              x => !string.IsNullOrEmpty(
                                x)));
                      Tuple<string, string> tip0 =
                        Session.renderTip(
                          data.GetToolTip(
                            position.line + 1,
                            identStart,
                            line,
                            names,
                            FSharpTokenTag
                              .Identifier,
                            null));
                      Tuple<string, string> @out;
                      if (tip0.Item1 == "")
                      {
                          @out =
                            Session.isKeyword(text,
                                              FSharpKeywords
                                                .KeywordNames)
                              ? Session.renderTip(
                                  data
                                    .GetKeywordTooltip(
                                      FSharpList<string>
                                        .Cons(
                                          text,
                                          FSharpList<string>
                                            .Empty)))
                              : tip0;
                      }
                      else
                      {
                          @out = tip0;
                      }
                      string docText = @out.Item1;
                      string documentation =
                        @out.Item2;
                      if (string.IsNullOrWhiteSpace(
                            docText))
                      {
                          return null;
                      }

                      string[] idents =
                        text.Split(
                          '.',
                          StringSplitOptions.None);
                      // The start is measured back from identStart by the last dotted segment
                      // only. For List.map at column 0, identStart is 8 and map has length 3, so
                      // the range is 5 to 8, covering just map. Math.Max keeps the start from
                      // going negative.
                      int start =
                        identStart
                        - idents[idents.Length - 1]
                            .Length;
                      return new
                        QuickInfoResult(
                          docText,
                          documentation,
                          Math.Max(0, start),
                          identStart);
                  }));
            }

            /// <summary>
            /// The type-check diagnostics already hold the parse diagnostics, after line endings are
            /// normalized the same way Complete and QuickInfo do it.
            /// </summary>
            internal Task<Diagnostic[]> Check(TextPosition position)
            {
                return onService(FuncConvert.FromFunc<Diagnostic[]>(() =>
                {
                    var pair =
                      session
                        .ParseAndCheckInteraction(
                          position.code.Replace("\r\n", "\n")
                              .Replace('\r', '\n'),
                          null);
                    return
                      Session.diagnostics(
                        pair.Item2.Diagnostics);
                }));
            }

            /// <summary>
            /// Lists the children of a registered value. A handle missing from the registry gives
            /// an empty array. An expansion that runs past 5000 ms gives a single timedOutRow
            /// instead.
            /// </summary>
            internal Task<ValueInfo[]> Expand(int handle)
            {
                return Session.runUserCode(5000,
                    FuncConvert.FromFunc<ValueInfo[]>(() => new[] { Session.timedOutRow }),
                    FuncConvert.FromFunc<ValueInfo[]>(() =>
                    {
                        var found = registry.TryGet(handle);
                        if (found.IsNone) return Array.Empty<ValueInfo>();
                        var x = found.Value;
                        return Values.children(registry, x.Item1, x.Item2);
                    }));
            }

            /// <summary>
            /// A timeout gives one Value column holding the timed-out row's text and -1 as the last
            /// field. A missing handle gives an empty table with 0 there, so callers can tell the
            /// two cases apart. Otherwise Values.table is called with 1000.
            /// </summary>
            internal Task<TableResult> Table(int handle)
            {
                return Session.runUserCode(5000,
                    FuncConvert.FromFunc<TableResult>(() =>
                        new TableResult(new[] { "Value" }, new[] { new[] { Session.timedOutRow.text } }, -1)),
                    FuncConvert.FromFunc<TableResult>(() =>
                    {
                        var found = registry.TryGet(handle);
                        if (found.IsNone) return new TableResult(Array.Empty<string>(), Array.Empty<string[]>(), 0);
                        var x = found.Value;
                        return Values.table(x.Item1, x.Item2, 1000);
                    }));
            }

            /// <summary>
            /// Follows the same pattern as Table: -1 in the last field marks a timeout, 0 marks an
            /// unknown handle, and Values.chart is called with 10000.
            /// </summary>
            internal Task<ChartResult> Chart(int handle)
            {
                return Session.runUserCode(5000,
                    FuncConvert.FromFunc<ChartResult>(() =>
                        new ChartResult(Array.Empty<double>(), (double[])null, -1)),
                    FuncConvert.FromFunc<ChartResult>(() =>
                    {
                        var found = registry.TryGet(handle);
                        if (found.IsNone) return new ChartResult(Array.Empty<double>(), (double[])null, 0);
                        var x = found.Value;
                        return Values.chart(x.Item1, x.Item2, 10000);
                    }));
            }

            /// <summary>
            /// Unlike the other inspections, this runs on the thread pool with no timeout, and an
            /// unknown handle yields a null result.
            /// </summary>
            internal Task<ImageResult> Image(int handle)
            {
                return Task.Run<ImageResult>(() =>
                {
                    var found = registry.TryGet(handle);
                    if (found.IsNone) return null;
                    var x = found.Value;
                    return Values.image(x.Item1);
                });
            }

            /// <summary>
            /// Waits for startup, then describes every bound value on a runUserCode thread. The
            /// described array is shared with the fallback, so a timeout keeps the rows finished so
            /// far, drops any earlier timed-out rows, and appends one timedOutRow. Rows named it
            /// end up last in both outcomes.
            /// </summary>
            internal async Task<ValueInfo[]> Variables()
            {
                await this.ready;
                var bound = ListModule.ToArray(this.session.GetBoundValues());
                var described = new ValueInfo[bound.Length];
                var result = await Session.runUserCode(5000,
                    FuncConvert.FromFunc<ValueInfo[]>(() =>
                    {
                        var kept = described.Where(d => d != null && !Session.isTimedOut(d));
                        return Session.sortInteractiveRowsFirst(kept.Append(Session.timedOutRow));
                    }),
                    FuncConvert.FromFunc<ValueInfo[]>(() =>
                    {
                        for (var i = 0; i < bound.Length; i++)
                        {
                            var b = bound[i];
                            var value = b.Value;
                            // An empty display context is passed because no check results are at
                            // hand; formatType falls back to the reflection type name if
                            // formatting throws.
                            var typeText = this.formatType(value.FSharpType, FSharpDisplayContext.Empty, value.ReflectionType);
                            described[i] = Values.describe(this.registry, b.Name, value.ReflectionValue, value.ReflectionType, typeText);
                        }
                        return Session.sortInteractiveRowsFirst(described);
                    }));
                return result;
            }

            internal string StartupErrors
            {
                get { return echoErrors.Take(); }
            }

            /// <summary>
            /// Only a member, function or value marked compiler-generated is excluded. Any other
            /// symbol kind counts as a user binding.
            /// </summary>
            internal bool isUserBinding(EvaluationEventArgs evaluation)
            {
                var a = evaluation.Symbol;
                var b = a as FSharpMemberOrFunctionOrValue;
                if (b != null)
                {
                    var m = b;
                    return !m.IsCompilerGenerated;
                }
                return true;
            }

            /// FormatType can throw; fall back to the reflection name rather than losing the row.
            internal string formatType(FSharpType fsharpType, FSharpDisplayContext context, Type fallback)
            {
                string result;
                try
                {
                    result = fsharpType.Format(context.WithShortTypeNames(true));
                }
                catch (Exception)
                {
                    result = TypeNames.format(fallback);
                }
                return result;
            }

            /// <summary>
            /// Runs f on the single service thread after blocking that thread on ready. Requests
            /// that arrive during startup queue up in order. If startup faults, Wait throws an
            /// AggregateException, which becomes that job's failure after unwrapException.
            /// </summary>
            internal Task<T> onService<T>(FSharpFunc<Unit, T> f)
            {
                return service.Run(FuncConvert.FromFunc<T>(() =>
                {
                    ready.Wait();
                    return f.Invoke(null);
                }));
            }

            /// <summary>
            /// Compares full paths ordinally, ignoring case and trailing separators. On Windows,
            /// C:\a\ and c:/A are therefore equal.
            /// </summary>
            internal bool samePath(string a, string b)
            {
                return string.Equals(
                    Path.GetFullPath(a).TrimEnd('\\', '/'),
                    Path.GetFullPath(b).TrimEnd('\\', '/'),
                    StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// CRLF and lone CR both become LF before splitting, so an empty string gives one empty
            /// line.
            /// </summary>
            internal string[] lines(string code)
            {
                return code.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n', StringSplitOptions.None);
            }

            /// <summary>
            /// Takes a 0-based line index. Any index outside the text returns an empty string
            /// instead of throwing.
            /// </summary>
            internal string lineAt(string code, int line)
            {
                var lines = this.lines(code);
                return line >= 0 && line < lines.Length ? lines[line] : "";
            }

        }

        // ---------- XML documentation, read from .xml files beside assemblies ----------
        internal static partial class XmlDocs
        {
            internal static ConcurrentDictionary<string, Dictionary<string, string>> files
            {
                get { return SessionStartup.xmlDocFiles; }
            }

            /// <summary>
            /// The member elements of a documentation file by name, read once per path; a missing
            /// or broken file gives an empty map.
            /// </summary>
            internal static Dictionary<string, string> load(string path)
            {
                return files.GetOrAdd(path, p =>
                {
                    var members = new Dictionary<string, string>();
                    try
                    {
                        if (File.Exists(p))
                        {
                            foreach (var member in XDocument.Load(p).Descendants(XName.Get("member")))
                            {
                                var name = firstAttribute(member, FSharpList<string>.Cons("name", FSharpList<string>.Empty));
                                if (name != null) members[name.Value] = member.ToString();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Log.exn("xml doc " + p, e);
                    }
                    return members;
                });
            }

            /// <summary>
            /// The text of a child element with whitespace runs collapsed; a see, paramref or
            /// typeparamref tag gives the last part of its name. A missing child gives "".
            /// </summary>
            internal static string elementText(XElement element, string name)
            {
                var child = element.Element(XName.Get(name));
                if (child == null) return "";
                var parts = child.DescendantNodes().Select(n =>
                {
                    if (n is XText text) return text.Value;
                    var reference = n is XElement e && e.IsEmpty
                        ? firstAttribute(e, ListModule.OfArray(new[] { "cref", "name", "langword" }))
                        : null;
                    return reference == null ? "" : reference.Value.Split(':', '.').Last();
                });
                return Regex.Replace(string.Concat(parts), @"\s+", " ").Trim();
            }

            /// <summary>
            /// Combines summary and returns text. Summary only gives the summary, returns only
            /// gives Returns: followed by that text, and both give the summary, a newline, then the
            /// returns line. Neither gives an empty string.
            /// </summary>
            internal static string summaryOf(XElement element)
            {
                string summary = elementText(element, "summary");
                string returns = elementText(element, "returns");
                if (summary == "")
                {
                    return returns == "" ? "" : "Returns: " + returns;
                }
                if (returns == "")
                {
                    return summary;
                }
                return summary + "\nReturns: " + returns;
            }

            /// <summary>
            /// Wraps the lines in a doc root so several top-level tags can parse together. Text
            /// with no summary element, or text that is not valid XML, is returned as the lines
            /// joined by spaces, so Adds one. stays Adds one.
            /// </summary>
            internal static string ofText(string[] lines)
            {
                try
                {
                    var element =
                      XElement.Parse(
                        "<doc>"
                          + string.Join("\n", lines)
                          + "</doc>");
                    return element
                             .Element(XName.Get(
                                        "summary"))
                           == null
                        ? string.Join(" ", lines)
                            .Trim()
                        : summaryOf(element);
                }
                catch (Exception)
                {
                    return string.Join(" ", lines)
                             .Trim();
                }
            }

            /// <summary>
            /// Looks for documentation first at the same path with an .xml extension, then in a ref
            /// subfolder. For C:\lib\A.dll those are C:\lib\A.xml and C:\lib\ref\A.xml. No match in
            /// either gives an empty string.
            /// </summary>
            internal static string ofFile(string dll, string signature)
            {
                var paths =
                  FSharpList<string>
                    .Cons(Path.ChangeExtension(
                            dll,
                            ".xml"),
                          FSharpList<string>
                            .Cons(
                              Path.Combine(
                                Path.GetDirectoryName(dll),
                                "ref",
                                Path.GetFileNameWithoutExtension(
                                  dll)
                                  + ".xml"),
                              FSharpList<string>
                                .Empty));
                FSharpOption<string> data =
                  lookup(signature, paths);
                return data == null ? "" : data.Value;
            }

            /// <summary>
            /// Returns the value of the first attribute present, checking names in the order given;
            /// it returns None, represented as null, if none is present.
            /// </summary>
            internal static FSharpOption<string> firstAttribute(XElement e, FSharpList<string> names)
            {
                foreach (var name in names)
                {
                    XAttribute attribute = e.Attribute(XName.Get(name));
                    if (attribute != null)
                        return FSharpOption<string>.Some(attribute.Value);
                }
                return null;
            }

            /// <summary>
            /// The first path whose loaded map contains the signature wins, even when its XML fails
            /// to parse. In that case it returns Some of an empty string and does not try later
            /// paths.
            /// </summary>
            internal static FSharpOption<string> lookup(string signature, FSharpList<string> paths)
            {
                foreach (var path in paths)
                {
                    if (load(path).TryGetValue(signature, out var xml))
                    {
                        string text;
                        try
                        {
                            text = summaryOf(XElement.Parse(xml, LoadOptions.PreserveWhitespace));
                        }
                        catch (Exception)
                        {
                            text = "";
                        }
                        return FSharpOption<string>.Some(text);
                    }
                }
                return null;
            }
        }
    }
}
