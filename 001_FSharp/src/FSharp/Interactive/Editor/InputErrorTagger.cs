/*
 * Holds error tags for an input buffer as tracking spans paired with tags, so the marks follow
 * edits, with one tagger per buffer.
 */
using System;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor;

public sealed partial class InputErrorTagger : ITagger<IErrorTag>
{
    internal readonly ITextBuffer buffer;
    internal readonly FSharpEvent<EventHandler<SnapshotSpanEventArgs>, SnapshotSpanEventArgs> changed
        = new FSharpEvent<EventHandler<SnapshotSpanEventArgs>, SnapshotSpanEventArgs>();
    internal FSharpList<Tuple<ITrackingSpan, ErrorTag>> tags = FSharpList<Tuple<ITrackingSpan, ErrorTag>>.Empty;

    public static InputErrorTagger For(ITextBuffer buffer)
    {
        // Keyed by the tagger type, so every caller on a buffer gets the same instance and the
        // same tag list.
        return buffer.Properties.GetOrCreateSingletonProperty(typeof(InputErrorTagger), () => new InputErrorTagger(buffer));
    }
}
