/*
 * Locates the interactive host and the dotnet runtime that runs it, and talks to a running host
 * over JSON-RPC. hostPath and findDotnet resolve file paths from environment variables and fixed
 * install locations, and quote escapes each argument for a Windows command line. A Connection
 * holds the JSON-RPC channel and the host Process, sends named requests through the channel, and
 * Kill tears down both at most once. Value handles returned by execution are passed back to
 * expand, table and chart requests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using StreamJsonRpc;
using FSharp.Interactive.Protocol;

namespace FSharp.Interactive
{
    /// The VSIX-side connection to the .NET interactive host.
    ///
    /// The host is spoken to with JSON-RPC over a Named Pipe, using StreamJsonRpc.
    public static partial class HostConnection
    {
        /// Path to the host executable: either the explicit override, or the bundled
        /// Host/FSharp.Interactive.Host.dll next to the extension assembly.
        public static string hostPath()
        {
            // The override wins only when it is non-empty and names an existing file; otherwise
            // the bundled path is returned without checking that it exists.
            string overridden = Environment.GetEnvironmentVariable("FSHARP_INTERACTIVE_HOST");
            if (!string.IsNullOrEmpty(overridden) && File.Exists(overridden))
            {
                return overridden;
            }
            // Resolved from the location of the assembly that defines WindowTarget, so the host
            // must sit in a Host folder beside it.
            string here = Path.GetDirectoryName(typeof(WindowTarget).Assembly.Location);
            return Path.Combine(here, "Host", "FSharp.Interactive.Host.dll");
        }

        /// <summary>
        /// Returns the first candidate that exists, in enumerator order, or None. Enumeration is
        /// lazy, so PATH is not read when an earlier candidate is found.
        /// </summary>
        public static FSharpOption<string> findDotnet()
        {
            foreach (string p in DotnetPathEnumerator())
            {
                if (!string.IsNullOrEmpty(p) && File.Exists(p))
                {
                    return FSharpOption<string>.Some(p);
                }
            }
            return FSharpOption<string>.None;
        }

        private static IEnumerable<string> DotnetPathEnumerator()
        {
            // Spawning `dotnet` requires an explicit path: Process.Start (CreateProcess)
            // is not PATHEXT/shim aware, and even when PATH carries a dotnet.cmd shim
            // CreateProcess fails trying to execute the shim content as a PE. So try
            // DOTNET_ROOT, then the Program Files installation, then search PATH only
            // for the real dotnet.exe binary.
            string dotnetRoot = Environment.GetEnvironmentVariable("DOTNET_ROOT");
            if (!string.IsNullOrEmpty(dotnetRoot))
            {
                yield return Path.Combine(dotnetRoot, "dotnet.exe");
            }
            yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "dotnet", "dotnet.exe");
            string path = Environment.GetEnvironmentVariable("PATH");
            if (path == null)
            {
                yield break;
            }
            // PATH entries may be wrapped in double quotes, so these are trimmed before combining.
            foreach (string candidate in path.Split(';'))
            {
                if (!string.IsNullOrWhiteSpace(candidate))
                {
                    string combined;
                    // Path.Combine throws on illegal path characters; an empty string is yielded
                    // instead, which findDotnet skips through its IsNullOrEmpty check.
                    try
                    {
                        combined = Path.Combine(candidate.Trim('"'), "dotnet.exe");
                    }
                    catch (Exception)
                    {
                        combined = "";
                    }
                    yield return combined;
                }
            }
        }

        /// A connection to one host process.
        [Serializable]
        public sealed partial class Connection : IDisposable
        {
            internal StringBuilder stderr;
            internal JsonRpc rpc;
            internal Process proc;
            internal Task<int> exited;
            /// <summary>
            /// Set by Kill before any cleanup, so repeated calls do nothing.
            /// </summary>
            internal bool disposed;

            public Task<ExecuteResult> Execute(ExecuteRequest request)
            {
                // Each request goes out as a single named-parameter object; the method strings
                // must match what the host registers.
                return rpc.InvokeWithParameterObjectAsync<ExecuteResult>("fsi/execute", request);
            }

            public Task<ValueInfo[]> Expand(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<ValueInfo[]>("fsi/expand", new HandleRequest(handle));
            }

            public Task<TableResult> Table(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<TableResult>("fsi/table", new HandleRequest(handle));
            }

            public Task<ChartResult> Chart(int handle)
            {
                return rpc.InvokeWithParameterObjectAsync<ChartResult>("fsi/chart", new HandleRequest(handle));
            }

            /// <summary>
            /// Disposes the RPC channel first, ignoring its errors, then kills the process only if
            /// it is still running. Errors from the process step are logged and not rethrown.
            /// </summary>
            public void Kill()
            {
                if (!disposed)
                {
                    disposed = true;
                    try
                    {
                        rpc.Dispose();
                    }
                    catch (Exception)
                    {
                    }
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
                }
            }
        }

        [Serializable]
        public sealed class WindowTarget
        {
            /// <summary>
            /// Callback types: a read-line request answered asynchronously with a string, and a
            /// sink for OutputNotification values.
            /// </summary>
            internal FSharpFunc<Unit, Task<string>> onReadLine;
            internal FSharpFunc<OutputNotification, Unit> onOutput;
        }

        /// <summary>
        /// Leaves a non-empty argument untouched when it has no space, tab or quote. Otherwise it
        /// wraps the argument in quotes and counts runs of backslashes. A run before a quote is
        /// doubled plus one; a run before any other character is copied as is. An empty argument
        /// becomes two quotes.
        /// </summary>
        public static string quote(string arg)
        {
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                return arg;
            }
            StringBuilder b = new StringBuilder("\"");
            int slashes = 0;
            foreach (char ch in arg)
            {
                switch (ch)
                {
                    case '"':
                        // For input a\"b, one pending slash gives three backslashes, then the
                        // quote, so the output is "a\\\"b".
                        b.Append('\\', slashes * 2 + 1).Append('"');
                        slashes = 0;
                        break;
                    case '\\':
                        slashes = slashes + 1;
                        break;
                    default:
                        b.Append('\\', slashes).Append(ch);
                        slashes = 0;
                        break;
                }
            }
            // A trailing run is doubled so the closing quote is not escaped: C:\my dir\ becomes
            // "C:\my dir\\".
            return b.Append('\\', slashes * 2).Append('"').ToString();
        }
    }
}
