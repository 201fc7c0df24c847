/*
 * Colours the input by mapping each lexer token kind to a standard classification type. The whole
 * snapshot is lexed once and its tokens are kept until a different snapshot is asked for; each
 * request returns only the tokens that overlap its span. The provider stores one classifier per
 * buffer, so the cache lasts as long as the buffer.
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

namespace FSharp.Interactive.Editor {

// Colours F# Interactive input by the session's lexer.
internal partial class InputClassifier : IClassifier {
    internal IStandardClassificationService standard;
    /// <summary>
    /// Backs the ClassificationChanged event that editors subscribe to.
    /// </summary>
    internal FSharpEvent<EventHandler<ClassificationChangedEventArgs>, ClassificationChangedEventArgs> changed;
    /// <summary>
    /// Only one snapshot is kept, so asking about an older snapshot lexes it again.
    /// </summary>
    internal FSharpOption<Tuple<ITextSnapshot, Lexer.Token[]>> cache; // the tokens of the last snapshot lexed

    // Each edit reclassifies the whole buffer, since a string or comment opened above changes
    // the lines below.
    internal InputClassifier(IStandardClassificationService standard, ITextBuffer buffer) {
        this.standard = standard;
        changed = new FSharpEvent<EventHandler<ClassificationChangedEventArgs>, ClassificationChangedEventArgs>();
        CommonExtensions.AddToObservable(
            Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<TextContentChangedEventArgs>, TextContentChangedEventArgs>(
                new InlineResultsEditor.TextBufferHandlers.BufferChangedSubscriber(buffer),
                new InlineResultsEditor.TextBufferHandlers.BufferChangedUnsubscriber(buffer),
                InlineResultsEditor.TextBufferHandlers.EventHandlerFactory.Instance),
            new InlineResultsEditor.TextBufferHandlers.ClassificationChangedNotifier { classifier = this });
    }

    event EventHandler<ClassificationChangedEventArgs> IClassifier.ClassificationChanged {
        add => changed.Publish.AddHandler(value);
        remove => changed.Publish.RemoveHandler(value);
    }

    IList<ClassificationSpan> IClassifier.GetClassificationSpans(SnapshotSpan span) {
        var spans = new List<ClassificationSpan>();
        foreach (var token in tokens(span.Snapshot)) {
            // The token must overlap the span and must not run past the snapshot's end: for span
            // 10 to 20, a token at 8 of length 3 is kept and one at 20 is not.
            if (token.StartOffset + token.LengthValue > span.Start.Position
                && token.StartOffset < span.End.Position
                && token.StartOffset + token.LengthValue <= span.Snapshot.Length)
                spans.Add(new ClassificationSpan(
                    new SnapshotSpan(span.Snapshot, token.StartOffset, token.LengthValue),
                    classification(token.KindValue)));
        }
        return spans;
    }

    internal IClassificationType classification(Lexer.TokenKind kind) {
        switch (kind) {
            case Lexer.TokenKind.Keyword: return standard.Keyword;
            case Lexer.TokenKind.String: return standard.StringLiteral;
            case Lexer.TokenKind.Comment: return standard.Comment;
            case Lexer.TokenKind.Number: return standard.NumberLiteral;
            case Lexer.TokenKind.Operator: return standard.Operator;
            // Punctuation takes the same colour as operators.
            case Lexer.TokenKind.Punctuation: return standard.Operator;
            case Lexer.TokenKind.Preprocessor: return standard.PreprocessorKeyword;
            case Lexer.TokenKind.TypeVariable: return standard.SymbolReference;
            // Identifiers and any kind not listed above get the identifier colour.
            default: return standard.Identifier;
        }
    }

    // The snapshot's tokens, lexed once per snapshot.
    internal Lexer.Token[] tokens(ITextSnapshot snapshot) {
        // Snapshots are compared by reference; each edit makes a new snapshot, and so a new lex.
        if (cache != null && ReferenceEquals(cache.Value.Item1, snapshot)) return cache.Value.Item2;
        // Only the tokens are kept; the lexer's closing state is dropped.
        var result = Lexer.tokenizeWithState(snapshot.GetText()).Item1;
        cache = FSharpOption<Tuple<ITextSnapshot, Lexer.Token[]>>.Some(Tuple.Create(snapshot, result));
        return result;
    }
}

[Export(typeof(IClassifierProvider))]
[ContentType("FSharpInteractive")]
internal class InputClassifierProvider : IClassifierProvider {
    /// <summary>
    /// Handed to every classifier this provider creates.
    /// </summary>
    [Import]
    internal IStandardClassificationService standard;

    // One classifier per buffer.
    IClassifier IClassifierProvider.GetClassifier(ITextBuffer buffer) =>
        buffer.Properties.GetOrCreateSingletonProperty(() => new InputClassifier(standard, buffer));
}
}
