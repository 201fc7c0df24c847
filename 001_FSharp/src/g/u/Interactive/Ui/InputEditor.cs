/*
 * Holds where the interactive window's input history file lives, as history.txt in the log folder,
 * along with a shared mutable count.
 */
using System.Diagnostics;
using System.IO;
using FSharp.Interactive;

namespace g.u.Interactive.Ui;

static class InputEditor
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly string HistoryPath = Path.Combine(FSharp.Interactive.Log.folder, "history.txt");

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int HistoryCount;
}
