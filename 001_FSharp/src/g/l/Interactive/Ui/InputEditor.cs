/*
 * Static values for the input area: a history file path fixed once at type initialization, and one
 * counter shared by every caller.
 */
using System.IO;

#nullable enable

namespace g.l.Interactive.Ui
{
    /// <summary>
    /// The input area of FSI.
    /// </summary>
    internal static class InputEditor
    {
        // history

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly string HistoryPath = System.IO.Path.Combine(FSharp.Interactive.Log.folder, "history.txt");
        /// <summary>
        /// Counter starts at zero by static default and, like HistoryPath, is hidden from debugger
        /// views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter;
    }
}
