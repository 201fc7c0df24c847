/*
 * Keeps the shared state of the local diagnostic log in one place: where the file lives, a lock
 * object, whether logging has started, and how many writes succeeded or failed.
 */
using System;
using System.IO;

namespace g.u.Interactive {
  internal static class Log {
    /// <summary>
    /// Under the local application data folder, so each user profile gets its own log.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FSharpInteractive");
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly string LogPath = Path.Combine(Folder, "vsix.log");
    /// <summary>
    /// Readonly, so every caller locks the same instance.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly object Gate = new object();
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static bool Started = false;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int Writes = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int WriteFailures = 0;
  }
}
