/*
 * Turns editor positions and host quick-info results into tooltip content. Connection reads the
 * live host connection and converts a SnapshotPoint into a protocol position made of the full
 * snapshot text, the line number and the column. Rich lexes the signature text into classified
 * runs so the tooltip is colour-highlighted. It then stacks those lines above the plain-text
 * documentation.
 */
namespace FSharp.Interactive.Editor {
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.VisualStudio.Core.Imaging;
    using Microsoft.VisualStudio.Imaging;
    using Microsoft.VisualStudio.Imaging.Interop;
    using Microsoft.VisualStudio.Text;
    using Microsoft.VisualStudio.Text.Adornments;
    using Microsoft.VisualStudio.Text.Editor;
    using Microsoft.VisualStudio.Text.Editor.OptionsExtensionMethods;
    using Microsoft.VisualStudio.Text.Formatting;
    using Microsoft.VisualStudio.Text.Operations;
    using System;
    using System.ComponentModel.Composition;
    using System.Windows.Controls;
    using FSharpTask = Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>;

    static class Connection {

        /// <summary>
        /// The connection of the session that the buffer's input box belongs to: null, which is
        /// the F# None value, for a buffer with no session or a session with no connection.
        /// </summary>
        internal static FSharpOption<HostConnection.Connection> current(ITextBuffer buffer) =>
            buffer.Properties.TryGetProperty(typeof(SessionManager), out SessionManager session) ? session.connection : null;

        /// <summary>
        /// The column is the offset from the start of the line. A point at position 12 on a line
        /// that starts at 10 gets column 2, with the line number as the snapshot reports it.
        /// </summary>
        internal static Protocol.TextPosition position(SnapshotPoint point) {
            var snapshot = point.Snapshot;
            var line = snapshot.GetLineFromPosition(point.Position);
            return new Protocol.TextPosition(
                snapshot.GetText(),
                line.LineNumber,
                point.Position - line.Start.Position);
        }
    }

    static class Rich {

        /// <summary>
        /// Operators and punctuation share one classification name, and every kind not listed falls
        /// back to identifier.
        /// </summary>
        internal static string classification(Logic.Lexer.TokenKind kind) {
            switch (kind) {
                case Logic.Lexer.TokenKind.Keyword:        return "keyword";
                case Logic.Lexer.TokenKind.String:         return "string";
                case Logic.Lexer.TokenKind.Comment:        return "comment";
                case Logic.Lexer.TokenKind.Number:         return "number";
                case Logic.Lexer.TokenKind.Operator:
                case Logic.Lexer.TokenKind.Punctuation:    return "operator";
                case Logic.Lexer.TokenKind.Preprocessor:   return "preprocessor keyword";
                default:                                   return "identifier";
            }
        }

        internal static ClassifiedTextElement CodeElement(string text) {
            var runs = new System.Collections.Generic.List<ClassifiedTextRun>();
            var cursor = 0;
            var tokens = Logic.Lexer.tokenizeWithState(text).Item1;
            for (var i = 0; i < tokens.Length; i++) {
                var token = tokens[i];
                // Gaps between tokens become whitespace runs, so the runs joined together
                // reproduce the text exactly. For "let x", with tokens at 0 (length 3) and 4
                // (length 1), this gives let, a space, then x. Tokens must be in order and lie
                // inside the text.
                if (token.StartOffset > cursor)
                    runs.Add(new ClassifiedTextRun("whitespace", text.Substring(cursor, token.StartOffset - cursor)));
                runs.Add(new ClassifiedTextRun(classification(token.KindValue), text.Substring(token.StartOffset, token.LengthValue)));
                cursor = token.StartOffset + token.LengthValue;
            }
            if (cursor < text.Length)
                runs.Add(new ClassifiedTextRun("whitespace", text.Substring(cursor)));
            return new ClassifiedTextElement(runs);
        }

        internal static object BuildTip(Protocol.QuickInfoResult info) {
            var segments = new System.Collections.Generic.List<object>();
            // CRLF is normalised first so that splitting on LF leaves no stray CR. Each line is
            // then lexed separately, so lexer state never carries from one line to the next.
            var signature = info.signature.Replace("\r\n", "\n").Split('\n');
            for (var i = 0; i < signature.Length; i++) {
                var line = signature[i];
                segments.Add(CodeElement(line));
            }
            // Documentation is added only when it has visible characters, and it is trimmed before
            // display.
            if (!string.IsNullOrWhiteSpace(info.documentation))
                segments.Add(new ClassifiedTextElement(
                    new ClassifiedTextRun("natural language", info.documentation.Trim())));
            return new ContainerElement(ContainerElementStyle.Stacked, segments);
        }
    }
}
