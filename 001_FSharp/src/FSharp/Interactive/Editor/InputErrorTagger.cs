/*
 * Holds error tags for an input buffer as tracking spans paired with tags, so the marks follow
 * edits, with one tagger per buffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Adornments;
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

    internal InputErrorTagger(ITextBuffer buffer) { this.buffer = buffer; }

    public event EventHandler<SnapshotSpanEventArgs> TagsChanged
    {
        add => changed.Publish.AddHandler(value);
        remove => changed.Publish.RemoveHandler(value);
    }

    /// <summary>
    /// Replaces every mark with the given ones: start and end offsets in the snapshot, whether it
    /// is an error (else a warning), and its message.
    /// </summary>
    public void Set(ITextSnapshot snapshot, FSharpList<Tuple<int, int, bool, string>> marks)
    {
        tags = ListModule.OfSeq(marks.Select(m => Tuple.Create(
            snapshot.CreateTrackingSpan(m.Item1, m.Item2 - m.Item1, SpanTrackingMode.EdgeExclusive),
            new ErrorTag(m.Item3 ? PredefinedErrorTypeNames.SyntaxError : PredefinedErrorTypeNames.Warning, m.Item4))));
        var current = buffer.CurrentSnapshot;
        changed.Trigger(this, new SnapshotSpanEventArgs(new SnapshotSpan(current, 0, current.Length)));
    }

    public IEnumerable<ITagSpan<IErrorTag>> GetTags(NormalizedSnapshotSpanCollection spans)
    {
        if (spans.Count == 0) yield break;
        foreach (var tag in tags)
        {
            var span = tag.Item1.GetSpan(spans[0].Snapshot);
            if (spans.IntersectsWith(span)) yield return new TagSpan<IErrorTag>(span, tag.Item2);
        }
    }

    public static InputErrorTagger For(ITextBuffer buffer)
    {
        // Keyed by the tagger type, so every caller on a buffer gets the same instance and the
        // same tag list.
        return buffer.Properties.GetOrCreateSingletonProperty(typeof(InputErrorTagger), () => new InputErrorTagger(buffer));
    }
}

[Export(typeof(ITaggerProvider))]
[ContentType("FSharpInteractive")]
[TagType(typeof(IErrorTag))]
internal sealed class InputErrorTaggerProvider : ITaggerProvider
{
    // The input box's own tagger, so the marks it sets are the ones drawn.
    public ITagger<T> CreateTagger<T>(ITextBuffer buffer) where T : ITag => InputErrorTagger.For(buffer) as ITagger<T>;
}
