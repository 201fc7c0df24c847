/*
 * Works out the host's log location once, on first use, and keeps a lock object and the current
 * process id alongside it.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace FSharp.Interactive.Host;

internal static class Log
{
    internal static readonly string path;

    internal static readonly string logPath;

    internal static readonly object gate;

    internal static readonly int pid;

    static Log()
    {
        logPath = Environment.GetEnvironmentVariable("FSHARP_INTERACTIVE_LOG");
        // An unset or empty variable falls back to FSharpInteractive/host.log under the local
        // application data folder.
        path = logPath is null || logPath.Length == 0
            ? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "FSharpInteractive",
                "host.log")
            : logPath;
        gate = new();
        pid = Process.GetCurrentProcess().Id;
    }

    /// <summary>
    /// Appends one time-stamped line with the process id; a log that can't be written is skipped.
    /// </summary>
    internal static void write(string message)
    {
        try
        {
            lock (gate)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.AppendAllText(path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{pid}] {message}{Environment.NewLine}");
            }
        }
        catch (Exception)
        {
        }
    }

    internal static void exn(string context, Exception e) => write(context + ": " + e);
}
