/*
 * Colours console input by lexing the whole snapshot text and mapping each token kind to a
 * standard classification type. The provider keeps one classifier per buffer in the buffer's
 * property bag. Each classifier caches the token array of the last snapshot it lexed, so repeated
 * span requests for one snapshot lex only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.VisualStudio.Language.StandardClassification;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive.Logic;
using Lexer = FSharp.Interactive.Logic.Lexer;

namespace FSharp.Interactive.Editor;

internal partial class InputClassifier : IClassifier
{
    internal readonly IStandardClassificationService standard;
    internal readonly FSharpEvent<EventHandler<ClassificationChangedEventArgs>, ClassificationChangedEventArgs> changed
        = new FSharpEvent<EventHandler<ClassificationChangedEventArgs>, ClassificationChangedEventArgs>();

    event EventHandler<ClassificationChangedEventArgs>? IClassifier.ClassificationChanged
    {
        add => changed.Publish.AddHandler(value);
        remove => changed.Publish.RemoveHandler(value);
    }

    internal FSharpOption<Tuple<ITextSnapshot, Lexer.Token[]>> cache;

    IList<ClassificationSpan> IClassifier.GetClassificationSpans(SnapshotSpan span)
    {
        var result = new List<ClassificationSpan>();
        var tokens = this.tokens(span.Snapshot);
        for (int i = 0; i < tokens.Length; i++)
        {
            var token = tokens[i];
            // Keeps tokens that overlap the requested span, not only those inside it: for a span
            // from 10 to 20, a token at 18 with length 5 ends at 23 and is returned whole. The
            // last test drops tokens that would run past the snapshot end.
            if (token.start + token.length > span.Start.Position && token.start < span.End.Position
                && token.start + token.length <= span.Snapshot.Length)
            {
                result.Add(new ClassificationSpan(new SnapshotSpan(span.Snapshot, token.start, token.length), classification(token.kind)));
            }
        }
        return result;
    }

    internal IClassificationType classification(Lexer.TokenKind kind)
    {
        switch (kind)
        {
            case Lexer.TokenKind.Keyword: return standard.Keyword;
            case Lexer.TokenKind.String: return standard.StringLiteral;
            case Lexer.TokenKind.Comment: return standard.Comment;
            case Lexer.TokenKind.Number: return standard.NumberLiteral;
            case Lexer.TokenKind.Operator: return standard.Operator;
            case Lexer.TokenKind.PreprocessorKeyword: return standard.PreprocessorKeyword;
            case Lexer.TokenKind.TypeName: return standard.SymbolReference;
            // Punctuation shares the operator colour, and unlisted kinds fall back to identifier.
            case Lexer.TokenKind.Punctuation: return standard.Operator;
            default: return standard.Identifier;
        }
    }

    internal Lexer.Token[] tokens(ITextSnapshot snapshot)
    {
        var c = cache;
        // Snapshots are immutable and each edit makes a new one, so reference equality is enough
        // to tell that the cached tokens still match.
        if (c != null && object.ReferenceEquals(c.Value.Item1, snapshot))
        {
            return c.Value.Item2;
        }
        var text = snapshot.GetText();
        // Only the tokens are kept; the lexer's unclosed state is ignored here.
        var (toks, _) = Lexer.tokenizeWithState(text);
        cache = FSharpOption<Tuple<ITextSnapshot, Lexer.Token[]>>.Some(Tuple.Create(snapshot, toks));
        return toks;
    }
}

[Export(typeof(IClassifierProvider))]
[ContentType("FSharpInteractive")]
internal partial class InputClassifierProvider : IClassifierProvider
{
    internal readonly IStandardClassificationService standard;

    IClassifier IClassifierProvider.GetClassifier(ITextBuffer buffer)
    {
        // The singleton property returns the same InputClassifier, and so the same cache, for
        // every request on a buffer.
        return buffer.Properties.GetOrCreateSingletonProperty(() => new InputClassifier(standard, buffer));
    }
}
