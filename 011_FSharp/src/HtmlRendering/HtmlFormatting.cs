/*
 * Exposes MarkupEncoder.Encode as one shared F# string-to-string function, built once by the
 * static constructor.
 */
using System.Diagnostics;
using Microsoft.FSharp.Core;
using ProviderImplementation.HtmlGenerator;

namespace HtmlRendering {
    internal static class HtmlFormatting {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, string> Formatter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Counter;

        static HtmlFormatting() {
            // This runs before any first access to Formatter, so code reading the field never sees
            // it null.
            Formatter = FSharpFunc<string, string>.FromConverter(MarkupEncoder.Encode);
        }
    }
}
