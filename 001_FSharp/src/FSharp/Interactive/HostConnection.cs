/*
 * Locates the script host library and a dotnet.exe runtime, builds quoted Windows command-line
 * arguments, and wraps a running host behind a JSON-RPC client. Path lookup returns the first
 * candidate file that exists, and quote turns each argument into a token that Windows argument
 * parsing reads back unchanged. Connection forwards each call to an "fsi/" method on its rpc field
 * and returns the resulting task. Both teardown paths dispose the transport before killing the
 * process, and Connection remembers it was torn down so a later Kill or Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using FSharp.Interactive.Protocol;
using StreamJsonRpc;

namespace FSharp.Interactive
{
    /// Launches the F# Interactive host (`dotnet <host-dll>`) and connects to it over a pipe.
    public static class HostConnection
    {
        /// Host dll location: `FSHARP_INTERACTIVE_HOST` override, else Host/ beside this assembly.
        public static string hostPath()
        {
            // The override is used only when it names a file that exists; an unset, empty or stale
            // value falls through to the bundled copy.
            string p = Environment.GetEnvironmentVariable("FSHARP_INTERACTIVE_HOST");
            if (!string.IsNullOrEmpty(p) && File.Exists(p))
            {
                return p;
            }

            // WindowTarget is nested in this class, so this is the directory of this extension's
            // own assembly.
            string dir = Path.GetDirectoryName(typeof(WindowTarget).Assembly.Location);
            return Path.Combine(dir, "Host", "FSharp.Interactive.Host.dll");
        }

        /// `dotnet` on PATH, plus the conventional install locations.
        public static FSharpOption<string> findDotnet()
        {
            // Candidates are tried in the order they are yielded, and the first existing file
            // wins; empty strings from unusable PATH entries are skipped here.
            foreach (string p in PathCandidates())
            {
                if (!string.IsNullOrEmpty(p) && File.Exists(p))
                {
                    return FSharpOption<string>.Some(p);
                }
            }

            return FSharpOption<string>.None;
        }

        /// <summary>
        /// Yields lazily in priority order: DOTNET_ROOT, then Program Files, then each PATH entry
        /// left to right, so later candidates are never built once one matches.
        /// </summary>
        private static IEnumerable<string> PathCandidates()
        {
            string root = Environment.GetEnvironmentVariable("DOTNET_ROOT");
            if (!string.IsNullOrEmpty(root))
            {
                yield return Path.Combine(root, "dotnet.exe");
            }

            yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "dotnet", "dotnet.exe");

            string path = Environment.GetEnvironmentVariable("PATH");
            if (path != null)
            {
                // PATH entries are separated by ';' on Windows, and an entry may be wrapped in
                // quotes, which DotnetIn strips.
                foreach (string dir in path.Split(';'))
                {
                    if (!string.IsNullOrWhiteSpace(dir))
                    {
                        yield return DotnetIn(dir);
                    }
                }
            }
        }

        private static string DotnetIn(string dir)
        {
            try
            {
                // Path.Combine throws on characters that are invalid in a path; such an entry
                // yields "" and is then skipped by findDotnet.
                return Path.Combine(dir.Trim('"'), "dotnet.exe");
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// Quote one argument for a Windows command line.
        public static string quote(string arg)
        {
            // An empty argument is not returned as is, because it would vanish from the command
            // line; it falls through and becomes a pair of quotes.
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                return arg;
            }

            var sb = new StringBuilder("\"");
            // Counts a pending run of backslashes, since their meaning depends on the character
            // that follows them.
            int backslashes = 0;

            foreach (char ch in arg)
            {
                switch (ch)
                {
                    case '\\':
                        backslashes = backslashes + 1;
                        break;
                    case '"':
                        // Backslashes before a quote are doubled, and one more escapes the quote,
                        // e.g. a\"b gives "a\\\"b".
                        sb.Append('\\', backslashes * 2 + 1).Append('"');
                        backslashes = 0;
                        break;
                    default:
                        // Backslashes that are not followed by a quote are literal and are written
                        // unchanged.
                        sb.Append('\\', backslashes).Append(ch);
                        backslashes = 0;
                        break;
                }
            }

            // Trailing backslashes are doubled so they do not escape the closing quote, e.g. C:\my
            // dir\ gives "C:\my dir\\".
            return sb.Append('\\', backslashes * 2).Append('"').ToString();
        }

        internal static void KillHostProcess(Process proc, NamedPipeClientStream pipe)
        {
            // The pipe is disposed before the kill, and the process is disposed even if the kill
            // throws.
            pipe.Dispose();

            try
            {
                if (!proc.HasExited)
                {
                    proc.Kill();
                }
            }
            catch (Exception ex)
            {
                Log.exn("kill host", ex);
            }

            proc.Dispose();
        }

        /// <summary>
        /// Starts `dotnet <host> --pipe:<name> --parent:<pid> -- <args>` in directory and connects
        /// to it; output and read-line requests from the host go to the two callbacks. A host that
        /// exits before it connects fails the task with its stderr.
        /// </summary>
        public static async Task<Connection> start(string[] args, string directory, FSharpFunc<OutputNotification, Unit> onOutput, FSharpFunc<Unit, Task<string>> onReadLine)
        {
            FSharpOption<string> dotnet = findDotnet();
            if (dotnet == null)
            {
                throw new FileNotFoundException("dotnet.exe was not found in DOTNET_ROOT, Program Files or PATH.");
            }

            string pipeName = "fsi-" + Guid.NewGuid().ToString("N");
            var arguments = new List<string> { hostPath(), "--pipe:" + pipeName, "--parent:" + Process.GetCurrentProcess().Id.ToString(System.Globalization.CultureInfo.InvariantCulture), "--" };
            arguments.AddRange(args);
            var info = new ProcessStartInfo(dotnet.Value, string.Join(" ", arguments.ConvertAll(quote)))
            {
                WorkingDirectory = directory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardError = true
            };
            var proc = new Process { StartInfo = info, EnableRaisingEvents = true };
            var stderr = new StringBuilder();
            var exited = new TaskCompletionSource<int>();
            proc.ErrorDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (stderr) stderr.AppendLine(e.Data);
                }
            };
            // WaitForExit also waits for the end of stderr, so it is complete when exited is.
            proc.Exited += (sender, e) => Task.Run(() =>
            {
                proc.WaitForExit();
                exited.TrySetResult(proc.ExitCode);
            });
            proc.Start();
            proc.BeginErrorReadLine();
            var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            try
            {
                Task connected = pipe.ConnectAsync();
                if (await Task.WhenAny(connected, exited.Task) != connected)
                {
                    string text;
                    lock (stderr) text = stderr.ToString();
                    throw new InvalidOperationException("The F# Interactive host exited with code " + exited.Task.Result.ToString(System.Globalization.CultureInfo.InvariantCulture) + " before it connected. " + text.Trim());
                }
                await connected;
                var target = new WindowTarget { onOutput = onOutput, onReadLine = onReadLine };
                JsonRpc rpc = JsonRpc.Attach(pipe, target);
                Log.write("host " + proc.Id.ToString(System.Globalization.CultureInfo.InvariantCulture) + " started: " + info.FileName + " " + info.Arguments);
                return new Connection { stderr = stderr, rpc = rpc, proc = proc, exited = exited.Task, processId = proc.Id };
            }
            catch (Exception)
            {
                KillHostProcess(proc, pipe);
                throw;
            }
        }

        public sealed class WindowTarget
        {
            /// <summary>
            /// Callbacks a host window supplies: one returns a task yielding a line of input, the
            /// other receives each OutputNotification.
            /// </summary>
            internal FSharpFunc<Unit, Task<string>> onReadLine;
            internal FSharpFunc<OutputNotification, Unit> onOutput;

            [JsonRpcMethod("fsi/output", UseSingleObjectParameterDeserialization = true)]
            public void Output(OutputNotification notification)
            {
                onOutput.Invoke(notification);
            }

            [JsonRpcMethod("fsi/readLine")]
            public Task<string> ReadLine()
            {
                return onReadLine.Invoke(null);
            }
        }

        public sealed class Connection : IDisposable
        {
            /// <summary>
            /// Fields are internal and public members expose only processId and exited; every RPC
            /// method assumes rpc is already set.
            /// </summary>
            internal StringBuilder stderr;
            internal JsonRpc rpc;
            internal Process proc;
            internal Task<int> exited;
            internal bool disposed;
            internal int processId;

            public int ProcessId => processId;

            public Task<int> Exited => exited;

            /// <summary>
            /// What the host has written to stderr so far.
            /// </summary>
            public string StandardError
            {
                get
                {
                    lock (stderr) return stderr.ToString();
                }
            }

            public Task<InitializeResult> Initialize()
            {
                return rpc.InvokeAsync<InitializeResult>("fsi/initialize");
            }

            public Task<ExecuteResult> Execute(ExecuteRequest request)
            {
                // The request goes as a single parameter object, and no cancellation token is
                // passed.
                return rpc.InvokeWithParameterObjectAsync<ExecuteResult>("fsi/execute", request, default(CancellationToken));
            }

            public Task<InterruptResult> Interrupt()
            {
                return rpc.InvokeAsync<InterruptResult>("fsi/interrupt");
            }

            public Task SetPrintWidth(int width)
            {
                // The width is sent as a positional argument rather than as a parameter object.
                return rpc.InvokeAsync("fsi/setPrintWidth", width);
            }

            public Task<CompletionList> Complete(TextPosition position, CancellationToken token)
            {
                return rpc.InvokeWithParameterObjectAsync<CompletionList>("fsi/complete", position, token);
            }

            public Task<QuickInfoResult> CompletionDetail(CompletionDetailRequest request, CancellationToken token)
            {
                return rpc.InvokeWithParameterObjectAsync<QuickInfoResult>("fsi/completionDetail", request, token);
            }

            public Task<QuickInfoResult> QuickInfo(TextPosition position, CancellationToken token)
            {
                return rpc.InvokeWithParameterObjectAsync<QuickInfoResult>("fsi/quickInfo", position, token);
            }

            public Task<Diagnostic[]> Check(TextPosition position, CancellationToken token)
            {
                return rpc.InvokeWithParameterObjectAsync<Diagnostic[]>("fsi/check", position, token);
            }

            public Task<ValueInfo[]> Expand(int handle)
            {
                // The handle is wrapped in a HandleRequest so it is sent as a parameter object.
                return rpc.InvokeWithParameterObjectAsync<ValueInfo[]>("fsi/expand", new HandleRequest(handle), default(CancellationToken));
            }

            public Task<TableResult> Table(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<TableResult>("fsi/table", new HandleRequest(handle), default(CancellationToken));
            }

            public Task<ImageResult> Image(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<ImageResult>("fsi/image", new HandleRequest(handle), default(CancellationToken));
            }

            public Task<ChartResult> Chart(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<ChartResult>("fsi/chart", new HandleRequest(handle), default(CancellationToken));
            }

            public Task<ValueInfo[]> Variables()
            {
                return rpc.InvokeAsync<ValueInfo[]>("fsi/variables");
            }

            /// Kill the host, disposing the RPC first.
            public void Kill()
            {
                // The flag makes Kill run once; later calls, including Dispose, do nothing.
                if (!disposed)
                {
                    disposed = true;

                    try
                    {
                        // Failures here are swallowed so the process kill below is still
                        // attempted.
                        rpc.Dispose();
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // A completed exited task means the process is gone; an exception from
                        // Kill, such as one from a race with the process exiting, is logged and
                        // not rethrown.
                        if (!exited.IsCompleted)
                        {
                            proc.Kill();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.exn("kill host", ex);
                    }
                }
            }

            /// <summary>
            /// Explicit implementation, so a using block ends the host through Kill.
            /// </summary>
            void IDisposable.Dispose()
            {
                Kill();
            }
        }
    }
}
