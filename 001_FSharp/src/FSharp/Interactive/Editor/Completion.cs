/*
 * Decides whether code completion starts at a point and which span it replaces. A session opens
 * only on explicit invocation or on typing a letter, underscore, dot or hash. It also needs the
 * caret to be outside strings and comments and the buffer to have a current connection. The
 * applicable span runs from the start of the word at the caret, including a leading hash, up to
 * the caret. The commit manager declares no commit characters and leaves commits to the editor's
 * default handling.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.VisualStudio.Core.Imaging;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editing;
using Microsoft.VisualStudio.Text.Tagging;
using FSharp.Interactive.Logic;
using Interactive.Startup;
using Session = FSharp.Interactive.Logic.Protocol.Session;

namespace FSharp.Interactive.Editor;

internal partial class CompletionSource : IAsyncCompletionSource
{
    internal static Dictionary<string, ImageElement> icons = new Dictionary<string, ImageElement>();

    CompletionStartData IAsyncCompletionSource.InitializeCompletion(CompletionTrigger trigger, SnapshotPoint triggerLocation, CancellationToken _token)
    {
        char c = trigger.Character;
        bool wanted = trigger.Reason switch
        {
            CompletionTriggerReason.Invoke or CompletionTriggerReason.InvokeAndCommitIfUnique => true,
            CompletionTriggerReason.Insertion =>
                char.IsLetter(c) || c == '_' || c == '.' || c == '#',
            _ => false,
        };
        if (!wanted || !inCode(triggerLocation) || Connection.current(triggerLocation.Snapshot.TextBuffer) == null)
        {
            return CompletionStartData.DoesNotParticipateInCompletion;
        }
        return new CompletionStartData(CompletionParticipation.ProvidesItems,
            new SnapshotSpan(triggerLocation.Snapshot, wordStart(triggerLocation.Snapshot, triggerLocation.Position), triggerLocation.Position - wordStart(triggerLocation.Snapshot, triggerLocation.Position)));
    }

    internal static ImageElement icon(string kind)
    {
        ImageElement? i = null;
        if (icons.TryGetValue(kind, out i))
        {
            return i;
        }
        return FSharpEditor.image(kind, null);
    }

    internal static int wordStart(ITextSnapshot snapshot, int position)
    {
        int s = position;
        // Walks left over identifier characters, then takes one preceding '#' too: for "x #lo"
        // with the caret after 'o', the start lands on the hash, so a directive is replaced whole.
        while (s > 0 && Lexer.isIdentifierChar(snapshot[s - 1]))
        {
            s--;
        }
        if (s > 0 && snapshot[s - 1] == '#')
        {
            return s - 1;
        }
        return s;
    }

    internal static bool inCode(SnapshotPoint point)
    {
        // Lexes only the text before the caret. An unclosed state, such as an open string or
        // comment, means the caret is inside it, so completion is refused.
        var text = point.Snapshot.GetText(0, point.Position);
        var (tokens, unclosed) = Lexer.tokenizeWithState(text);
        if (unclosed == Lexer.Unclosed.No)
        {
            if (tokens.Length > 0)
            {
                var last = tokens[tokens.Length - 1];
                bool ends = last.start + last.length == text.Length;
                // A comment or string token that ends exactly at the caret counts as containing
                // it. The exception is an empty literal whose two quotes end the text, which is
                // taken as closed.
                bool inside = ends && (last.kind == Lexer.TokenKind.Comment ||
                    (last.kind == Lexer.TokenKind.String && ((text).EndsWith("\"\"") ? last.length != 2 : true)));
                return !inside;
            }
            return true;
        }
        return false;
    }
}

internal class CommitManager : IAsyncCompletionCommitManager
{
    /// <summary>
    /// Empty, so no typed character commits a completion; TryCommit returns Unhandled so that the
    /// editor does the commit.
    /// </summary>
    internal static char[] characters = { };

    IEnumerable<char> IAsyncCompletionCommitManager.PotentialCommitCharacters => characters;

    bool IAsyncCompletionCommitManager.ShouldCommitCompletion(IAsyncCompletionSession _session, SnapshotPoint _location, char _typedChar, CancellationToken _token)
    {
        return true;
    }

    CommitResult IAsyncCompletionCommitManager.TryCommit(IAsyncCompletionSession _session, ITextBuffer _buffer, CompletionItem _item, char _typedChar, CancellationToken _token)
    {
        return CommitResult.Unhandled;
    }
}

internal partial class QuickInfoSource : IAsyncQuickInfoSource
{
    internal ITextBuffer buffer;

    void IDisposable.Dispose()
    {
    }
}
