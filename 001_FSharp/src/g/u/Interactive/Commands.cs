/*
 * Holds shared static state for the interactive commands: fixed GUIDs for the command set and
 * output panes, the hosting package, editor event sources, window bookkeeping, a readiness signal
 * and a pending counter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.VisualStudio.Shell;

namespace g.u.Interactive
{
    internal static class Commands
    {
        internal static readonly Guid CommandSet = new Guid("3f0c9a6e-7d2b-4c1e-9b8a-5e4d3c2b1a09");
        internal static readonly Guid PromotedOutputPanefGuid = new Guid("D63DB1F0-404E-4B21-9648-CA8D99245EC3");
        internal static readonly Guid FSharpInteractiveOutputPanefGuid = new Guid("0be3b0d7-4fc2-45bf-a168-957e8a8834d0");
        internal static readonly Guid OutputWindowPanefGuid = new Guid("8B9BF77B-AF94-4588-8847-2EB2BFFD29EB");
        internal static AsyncPackage Package = null;
        /// <summary>
        /// Starts at DateTime.MinValue, earlier than any real timestamp.
        /// </summary>
        internal static DateTime lastScan = DateTime.MinValue;
        /// <summary>
        /// An immutable F# set, so adding an id yields a new set that must be stored back here.
        /// </summary>
        internal static FSharpSet<int> windowIds = SetModule.Empty<int>();
        internal static EnvDTE.DebuggerEvents debuggerEvents = null;
        /// <summary>
        /// Keys ignore letter case, so "Main" and "main" share one entry.
        /// </summary>
        internal static readonly Dictionary<string, ValueTuple<string, int>> windowsByName = new Dictionary<string, ValueTuple<string, int>>(StringComparer.OrdinalIgnoreCase);
        internal static readonly HashSet<ValueTuple<string, int>> knownWindows = new HashSet<ValueTuple<string, int>>();
        internal static bool handlersAttached = false;
        internal static TaskCompletionSource<bool> readySignal = null;
        internal static EnvDTE.BuildEvents buildEvents = null;
        /// <summary>
        /// Points to windows.txt in a FSharpInteractive folder under local application data, fixed
        /// once at type initialization.
        /// </summary>
        internal static readonly string windowsListPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "FSharpInteractive", "windows.txt");
        internal static int pendingCount = 0;
    }
}
