/*
 * Keeps the log folder, log file path, a lock object and a started flag in an internal class, and
 * exposes them through the public FSharp.Interactive.Log properties.
 */
using FSharp.Interactive;
using System;
using System.IO;


namespace g.l.Interactive
{
    internal static class Log
    {
        internal static readonly string FolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FSharpInteractive");
        /// <summary>
        /// Reads FolderPath back through FSharp.Interactive.Log.folder; this works because
        /// FolderPath is declared first and so is initialized first.
        /// </summary>
        internal static readonly string LogFilePath = Path.Combine(FSharp.Interactive.Log.folder, "vsix.log");
        internal static readonly object GateLock = new object();
        internal static bool IsStarted = false;
    }
}

namespace FSharp.Interactive
{
    public static class Log
    {
        public static string folder => g.l.Interactive.Log.FolderPath;

        public static string path => g.l.Interactive.Log.LogFilePath;

        internal static object gate => g.l.Interactive.Log.GateLock;

        internal static bool started
        {
            get => g.l.Interactive.Log.IsStarted;
            set => g.l.Interactive.Log.IsStarted = value;
        }
    }
}
