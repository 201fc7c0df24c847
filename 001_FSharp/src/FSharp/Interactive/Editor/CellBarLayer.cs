/*
 * Supplies one string constant, marked as an F# literal so F# code can use it in attributes and
 * patterns, and defines the adornment layer of that name.
 */
using System.ComponentModel.Composition;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor
{
    /// <summary>Shared name constant for the cell-bar adornment layer.</summary>
    internal static class CellBarLayer
    {
        [LiteralAttribute] internal const string Name = "FSharpInteractiveCellBar";

        [Export(typeof(AdornmentLayerDefinition)), Name(Name), Order(After = PredefinedAdornmentLayers.Text)]
        internal static AdornmentLayerDefinition layer;
    }
}
