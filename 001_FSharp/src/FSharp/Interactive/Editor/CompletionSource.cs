/*
 * Decides whether a keystroke or an explicit invocation opens a completion list in the input, and
 * which span it replaces. A list starts only in code, not inside a string or comment, and only
 * while a connection exists; the span runs from the start of the word back from the caret to the
 * caret. Icons come from a per-kind dictionary, with a library lookup as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel.Composition;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using CompletionItem = Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data.CompletionItem;

namespace FSharp.Interactive.Editor {
/// <summary>
/// Completions in F# Interactive input as you type, while a session is there to
/// answer.
/// </summary>
partial class CompletionSource : IAsyncCompletionSource {

    internal static Dictionary<string, ImageElement> icons; // the glyph of every kind of candidate
    internal static int iconInitStage; // 2 once CompletionBootstrap has made icons

    static CompletionSource() { InlineResultsEditor.CompletionBootstrap.InitCount = 0; }

    // Does this start open a list: an invocation, or a letter, underscore, dot or
    // '#' typed, in code, with a session to answer.
    CompletionStartData IAsyncCompletionSource.InitializeCompletion(CompletionTrigger trigger, SnapshotPoint triggerLocation, CancellationToken _token) {
        var c = trigger.Character;
        bool typed;
        switch (trigger.Reason) {
            case CompletionTriggerReason.Invoke:
            case CompletionTriggerReason.InvokeAndCommitIfUnique:
                typed = true; break;
            case CompletionTriggerReason.Insertion:
                // Only letters, '_', '.' and '#' start a list as you type; digits and other
                // characters don't.
                typed = char.IsLetter(c) || c == '_' || c == '.' || c == '#'; break;
            default:
                typed = false; break;
        }
        if (!typed || !inCode(triggerLocation) || Connection.current(triggerLocation.Snapshot.TextBuffer) == null)
            return CompletionStartData.DoesNotParticipateInCompletion;
        // Typing "#lo" gives a start at the '#', so the span is "#lo" with length 3.
        var start = wordStart(triggerLocation.Snapshot, triggerLocation.Position);
        return new CompletionStartData(
            CompletionParticipation.ProvidesItems, new Microsoft.VisualStudio.Text.SnapshotSpan(
                triggerLocation.Snapshot, start, triggerLocation.Position - start));
    }

    // The host's candidates at the point, each with its kind's icon; the list id and index
    // are kept on the item for its description.
    async Task<CompletionContext> IAsyncCompletionSource.GetCompletionContextAsync(IAsyncCompletionSession session, CompletionTrigger trigger, SnapshotPoint triggerLocation, Microsoft.VisualStudio.Text.SnapshotSpan applicableToSpan, CancellationToken token) {
        var connection = Connection.current(triggerLocation.Snapshot.TextBuffer);
        if (connection == null) return CompletionContext.Empty;
        var list = await connection.Value.Complete(Connection.position(triggerLocation), token);
        var items = ImmutableArray.CreateBuilder<CompletionItem>();
        foreach (var candidate in list.items) {
            var item = new CompletionItem(candidate.label, this, icon(candidate.kind), ImmutableArray<CompletionFilter>.Empty, "", candidate.insertText, candidate.label, candidate.label, ImmutableArray<ImageElement>.Empty);
            item.Properties.AddProperty(typeof(CompletionDetailRequest), new CompletionDetailRequest(list.listId, candidate.index));
            items.Add(item);
        }
        return new CompletionContext(items.ToImmutable());
    }

    // The item's signature and documentation, from the host.
    async Task<object> IAsyncCompletionSource.GetDescriptionAsync(IAsyncCompletionSession session, CompletionItem item, CancellationToken token) {
        var connection = Connection.current(session.TextView.TextBuffer);
        if (connection == null || !item.Properties.TryGetProperty(typeof(CompletionDetailRequest), out CompletionDetailRequest request)) return null;
        return Rich.BuildTip(await connection.Value.CompletionDetail(request, token));
    }

    /// <summary>
    /// A kind missing from the dictionary falls back to the library's icon for that kind.
    /// </summary>
    internal static ImageElement icon(string kind) =>
        icons.TryGetValue(kind, out var image) ? image : global::Completion.CompletionIcons.GetIcon(kind, null);

    // The word's start: back over the identifier characters, and the '#' kept
    // before the names it makes.
    internal static int wordStart(ITextSnapshot snapshot, int position) {
        var start = position;
        while (start > 0 && Lexer.isIdentifierChar(snapshot[start - 1])) start -= 1;
        // Only one '#' directly before the word is taken in.
        if (start > 0 && snapshot[start - 1] == '#') return start - 1;
        return start;
    }

    // Whether the point is in code: nothing under it is a string or comment.
    internal static bool inCode(SnapshotPoint point) {
        // Everything from the start of the buffer to the point is lexed on every call.
        var text = point.Snapshot.GetText(0, point.Position);
        var (tokens, state) = Lexer.tokenizeWithState(text);
        // An unclosed string or comment at the point means the point is inside it.
        if (state != Lexer.Unclosed.Nothing) return false;
        if (tokens.Length > 0) {
            var last = tokens[tokens.Length - 1];
            // A comment or string that ends exactly at the point counts as not code, except a
            // two-character string when the text ends in two quotes: for x = "" the empty literal
            // is closed and the point is in code, while for x = "ab" it is not.
            if (last.StartOffset + last.LengthValue == text.Length
                && (last.KindValue == Lexer.TokenKind.Comment
                    || (last.KindValue == Lexer.TokenKind.String
                        && (text.EndsWith("\"\"")
                            ? last.LengthValue != 2 : true))))
                return false;
        }
        return true;
    }
}

[Export(typeof(IAsyncCompletionSourceProvider))]
[Name("FSharpInteractive completion")]
[ContentType("FSharpInteractive")]
internal class CompletionSourceProvider : IAsyncCompletionSourceProvider {
    // One source per view.
    IAsyncCompletionSource IAsyncCompletionSourceProvider.GetOrCreate(ITextView textView) =>
        textView.Properties.GetOrCreateSingletonProperty(InlineResultsEditor.CompletionBootstrap.CompletionSourceFactory.Invoke);
}
}
