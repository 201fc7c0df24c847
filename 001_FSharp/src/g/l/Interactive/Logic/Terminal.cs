/*
 * Holds one shared default Style, built once by the static constructor with Color.Default for both
 * colour arguments and all four boolean arguments false, plus a static int, ActiveDepth, that
 * starts at zero.
 */
namespace g.l.Interactive.Logic
{
    internal static class Terminal
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::FSharp.Interactive.Logic.Terminal.Style DefaultStyle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int ActiveDepth;

        static Terminal()
        {
            DefaultStyle = new global::FSharp.Interactive.Logic.Terminal.Style(global::FSharp.Interactive.Logic.Terminal.Color.Default, global::FSharp.Interactive.Logic.Terminal.Color.Default, false, false, false, false);
        }
    }
}
