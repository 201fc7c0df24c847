/*
 * Gives the inline result and flash layers shared name constants.
 */
using Microsoft.VisualStudio.Text.Formatting;

namespace FSharp.Interactive.Editor
{
    static class InlineLayers
    {
        internal const string Results = "FSharpInteractiveResults";
        internal const string Flash = "FSharpInteractiveFlash";
    }
}
