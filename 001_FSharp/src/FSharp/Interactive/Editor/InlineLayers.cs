/*
 * Gives the inline result and flash layers shared name constants, and defines the two layers.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor
{
    static class InlineLayers
    {
        internal const string Results = "FSharpInteractiveResults";
        internal const string Flash = "FSharpInteractiveFlash";

        // The results sit over the text; the flash under it, so the sent code stays readable.
        [Export(typeof(AdornmentLayerDefinition)), Name(Results), Order(After = PredefinedAdornmentLayers.Text)]
        internal static AdornmentLayerDefinition resultsLayer;

        [Export(typeof(AdornmentLayerDefinition)), Name(Flash), Order(After = PredefinedAdornmentLayers.Selection, Before = PredefinedAdornmentLayers.Text)]
        internal static AdornmentLayerDefinition flashLayer;
    }
}
