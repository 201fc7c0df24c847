/*
 * Decides whether typed console text is ready to send, how far to indent the next line, and
 * whether the input is a local #clear, #quit or #exit command. isComplete handles blank input and
 * a trailing ;; directly. A multi-line entry ending in a blank line finishes once the lexer
 * reports nothing unclosed; any other input goes to ShouldContinue, which checks brackets, the
 * last line's indentation and the last non-comment token. indentAfter tokenizes one line and
 * passes its non-comment tokens to ComputeIndent. The small FSharpFunc classes are shared
 * predicate instances for the list, array and sequence functions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class Submission
    {
        /// <summary>
        /// Set of keywords, read from the static holder, that ShouldContinue treats as leaving a
        /// submission open when one of them is the last token.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static FSharpSet<string> continuing
        {
            get
            {
                return global::g.l.Interactive.Logic.Submission.ReservedWords;
            }
        }

        /// <summary>
        /// Returns true when op contains at least one character other than '&gt;'. So "=", "|&gt;"
        /// and "-&gt;" give true, while "&gt;" and "&gt;&gt;" give false; ShouldContinue treats
        /// true as leaving the input incomplete.
        /// </summary>
        internal static bool continuingOperator(string op)
        {
            FSharpFunc<char, bool> ch = NotGreaterThanCharPredicate.Instance;
            return SeqModule.Exists(ch, op);
        }

        /// <summary>
        /// Counts unclosed openers with a stack of begin keywords and (, [, { punctuation. A closer
        /// pops whatever is on top without checking its kind, and a closer on an empty stack is
        /// ignored, so the count never goes negative. Example: opener tokens ( and [ with no
        /// closers give 2.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        internal static int openBrackets(string text, Lexer.Token[] tokens)
        {
            var stack = new Stack<string>();
            for (int i = 0; i < tokens.Length; i += 1)
            {
                var tok = tokens[i];

                switch (tok.KindValue)
                {
                    // The keyword text is cut from the source by offset and length, and only begin
                    // and end change the stack.
                    case Lexer.TokenKind.Keyword when (text.Substring(tok.StartOffset, tok.LengthValue) is var str):
                        if (str == "begin")
                        {
                            stack.Push("begin");
                        }
                        else if (str == "end")
                        {
                            if (stack.Count > 0)
                            {
                                var removed = stack.Pop();
                            }
                        }
                        break;

                    case Lexer.TokenKind.Punctuation:
                        // Only the first character of a punctuation token is examined.
                        switch (text[tok.StartOffset])
                        {
                            case '(':
                            case '[':
                            case '{':
                                stack.Push(text[tok.StartOffset].ToString());
                                break;
                            case ')':
                            case ']':
                            case '}':
                                if (stack.Count > 0)
                                {
                                    stack.Pop();
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }
            return stack.Count;
        }

        /// <summary>
        /// Returns true when the text is ready to send. Null or whitespace-only text is never
        /// complete.
        /// </summary>
        public static bool isComplete(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            // Passing an empty char array makes TrimEnd strip all trailing whitespace, so text
            // ending in ";;" followed by spaces or newlines still counts.
            var trim = text.TrimEnd(new char[] { });
            if (trim.EndsWith(";;", StringComparison.Ordinal))
            {
                return true;
            }
            // CRLF is normalised before splitting so that a stray \r does not stay in the last
            // line.
            var lines = text.Replace("\r\n", "\n").Split('\n');
            var last = lines[lines.Length - 1];
            // flag2 is true when more than one line has content.
            var flag2 = ArrayModule.Filter(NonBlankLinePredicate.Instance, lines).Length > 1;
            // A multi-line entry whose last line is blank, meaning the text ends with a newline,
            // is complete once the lexer's end state is Unclosed.Nothing. Brackets and trailing
            // operators are not checked on this path.
            if (flag2 && string.IsNullOrWhiteSpace(last))
            {
                var result = Lexer.tokenizeWithState(text);
                return result.Item2 == Lexer.Unclosed.Nothing;
            }
            else
            {
                // In every other case the answer comes from ShouldContinue, where true means
                // complete.
                return ShouldContinue(text, last, flag2, null);
            }
        }

        /// <summary>
        /// Returns the column for the line after lineText. This is its count of leading spaces and
        /// tabs, each counted as one column, plus 4 when ComputeIndent finds an opening token at
        /// the end.
        /// </summary>
        public static int indentAfter(string lineText)
        {
            int num = lineText.Length - lineText.TrimStart(new char[]
            {
               ' ',
               '\t'
            }).Length;
            // Only the end is trimmed, so token offsets still index into the line with its leading
            // whitespace.
            string input = lineText.TrimEnd(new char[0]);
            var intetokens = ArrayModule.Filter(NonCommentTokenPredicate.Instance, Lexer.tokenizeWithState(input).Item1);
            {
                // A line with no non-comment tokens keeps its current indent.
                if (intetokens.Length == 0)
                {
                    return num;
                }
                else
                {
                    return ComputeIndent(num, input, intetokens, null);
                }
            }
        }

        /// <summary>
        /// Maps input to a console-side command after stripDoubleSemicolon and Trim. Exactly
        /// "#clear" gives Clear, "#quit" or "#exit" give Quit, and anything else gives None (null).
        /// The comparison is ordinal and case-sensitive, so "#Clear" or "#clear x" give None.
        /// </summary>
        public static FSharpOption<LocalDirective> localDirective(string text)
        {
            string input = stripDoubleSemicolon(text).Trim();
            if (string.Equals(input, "#clear"))
            {
                return FSharpOption<LocalDirective>.Some(LocalDirective.Clear);
            }
            if (string.Equals(input, "#quit") || string.Equals(input, "#exit"))
            {
                return FSharpOption<LocalDirective>.Some(LocalDirective.Quit);
            }
            return null;
        }

        /// <summary>
        /// Drops one ";;" that ends the text, with the whitespace after it: "let x = 1;;\n" gives
        /// "let x = 1". Text without it is returned as it is.
        /// </summary>
        public static string stripDoubleSemicolon(string text)
        {
            var trim = text.TrimEnd(new char[] { });
            return trim.EndsWith(";;", StringComparison.Ordinal) ? trim.Substring(0, trim.Length - 2) : text;
        }

        /// <summary>
        /// Whether Enter runs the input: the text before the caret ends in ";;" and only
        /// whitespace follows the caret.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        public static bool endsWithRun(string head, string tail)
        {
            return string.IsNullOrWhiteSpace(tail) && head.TrimEnd(new char[] { }).EndsWith(";;", StringComparison.Ordinal);
        }

        /// <summary>
        /// Code that starts with "|&gt;" is a step of a pipeline and runs on the last result, so
        /// "|&gt; List.sum" gives "it |&gt; List.sum". Other code is returned as it is.
        /// </summary>
        public static string pipelineStep(string code)
        {
            var start = code.TrimStart(new char[] { });
            return start.StartsWith("|>", StringComparison.Ordinal) ? "it " + start : code;
        }

        /// <summary>
        /// A true result means the text is complete, and isComplete returns it unchanged. The unit
        /// argument is not read.
        /// </summary>
        internal static bool ShouldContinue(string text, string last, bool multiLine, Unit unitVar)
        {
            var result = Lexer.tokenizeWithState(text);
            var state = result.Item2;
            var tokens = result.Item1;
            // Any lexer end state other than Unclosed.Nothing keeps the input incomplete.
            if (state != Lexer.Unclosed.Nothing)
            {
                return false;
            }
            // An unmatched (, [, { or begin also keeps the input incomplete.
            if (openBrackets(text, tokens) > 0)
            {
                return false;
            }
            // In multi-line input an indented last line keeps the input open. For example "let f x
            // =\n    x + 1" stays incomplete until a trailing blank line or ;; ends it.
            if (multiLine && last.Length - last.TrimStart(new char[] { ' ', '\t' }).Length > 0)
            {
                return false;
            }
            // Comments are dropped so that a trailing comment cannot become the last token. Input
            // made only of comments is not complete.
            var significant = ArrayModule.Filter(SignificantTokenFilter.Instance, tokens);
            if (significant.Length == 0)
            {
                return false;
            }
            var lastToken = significant[significant.Length - 1];
            var lastText = text.Substring(lastToken.StartOffset, lastToken.LengthValue);
            // A trailing keyword from continuing, an operator with any non-'>' character, or a
            // comma or semicolon keeps the input open, and any other final token completes it.
            // Example: "let x =" ends with the operator =, continuingOperator gives true, and the
            // result is false.
            switch (lastToken.KindValue)
            {
                case Lexer.TokenKind.Keyword:
                    return !continuing.Contains(lastText);
                case Lexer.TokenKind.Operator:
                    return !continuingOperator(lastText);
                case Lexer.TokenKind.Punctuation:
                    return !string.Equals(lastText, ",") && !string.Equals(lastText, ";");
                default:
                    return true;
            }
        }

        /// <summary>
        /// Linear membership test over an F# list. Only the empty list node has a null TailOrNull,
        /// so every element is checked and an empty list gives false. The e argument is not read.
        /// </summary>
        internal static bool ContainsLastText<T>(string lastText, T e, FSharpList<string> xs1)
        {
            while (xs1.TailOrNull != null)
            {
                if (string.Equals(lastText, xs1.HeadOrDefault))
                {
                    return true;
                }
                xs1 = xs1.TailOrNull;
            }
            return false;
        }

        /// <summary>
        /// Adds 4 columns when the last non-comment token matches one of the cases below, and
        /// otherwise returns indent unchanged. Example: "    if ok then" has indent 4 and ends with
        /// the keyword then, so it returns 8.
        /// </summary>
        internal static int ComputeIndent(int indent, string trimmed, Lexer.Token[] tokens, Unit unitVar)
        {
            var lastToken = tokens[tokens.Length - 1];
            var lastText = trimmed.Substring(lastToken.StartOffset, lastToken.LengthValue);
            bool indents;
            switch (lastToken.KindValue)
            {
                case Lexer.TokenKind.Keyword:
                    // Keywords after which the next line is indented. The match is exact and
                    // case-sensitive.
                    var indenters = FSharpList<string>.Cons("then", FSharpList<string>.Cons("else", FSharpList<string>.Cons("do", FSharpList<string>.Cons("with", FSharpList<string>.Cons("try", FSharpList<string>.Cons("finally", FSharpList<string>.Cons("function", FSharpList<string>.Cons("begin", FSharpList<string>.Cons("struct", FSharpList<string>.Cons("class", FSharpList<string>.Cons("interface", FSharpList<string>.Cons("sig", FSharpList<string>.Cons("lazy", FSharpList<string>.Empty)))))))))))));
                    indents = ContainsLastText(lastText, lastText, indenters);
                    break;
                case Lexer.TokenKind.Operator:
                    // withPrevious includes the one character before the operator, so a lone | or
                    // < after [ or { is read as [|, {| or [<. At offset 0 it is just the operator
                    // text.
                    var withPrevious = lastToken.StartOffset > 0
                        ? trimmed.Substring(lastToken.StartOffset - 1, lastToken.LengthValue + 1)
                        : lastText;
                    // Example: "let xs = [|" ends with the operator | preceded by [, so
                    // withPrevious is "[|" and 4 is added. Any operator ending in -> counts, while
                    // =, <- and |> must match exactly.
                    indents = string.Equals(lastText, "=") || lastText.EndsWith("->") || string.Equals(lastText, "<-") || string.Equals(lastText, "|>")
                        || string.Equals(withPrevious, "[|") || string.Equals(withPrevious, "{|") || string.Equals(withPrevious, "[<");
                    break;
                case Lexer.TokenKind.Punctuation:
                    // Only a trailing (, [ or { indents; a trailing ) or , does not.
                    indents = string.Equals(lastText, "(") || string.Equals(lastText, "[") || string.Equals(lastText, "{");
                    break;
                default:
                    indents = false;
                    break;
            }
            return indents ? indent + 4 : indent;
        }

        /// <summary>
        /// Shared predicate for continuingOperator that is true for any character other than
        /// '&gt;'.
        /// </summary>
        [Serializable]
        internal sealed class NotGreaterThanCharPredicate : FSharpFunc<char, bool>
        {
            internal NotGreaterThanCharPredicate()
            {
            }

            public override bool Invoke(char c)
            {
                return c != '>';
            }

            internal static readonly NotGreaterThanCharPredicate Instance = new NotGreaterThanCharPredicate();
        }

        /// <summary>
        /// Used by isComplete to count lines that have content.
        /// </summary>
        [Serializable]
        internal sealed class NonBlankLinePredicate : FSharpFunc<string, bool>
        {
            internal NonBlankLinePredicate()
            {
            }

            public override bool Invoke(string x)
            {
                return !string.IsNullOrWhiteSpace(x);
            }

            internal static readonly NonBlankLinePredicate Instance = new NonBlankLinePredicate();
        }

        /// <summary>
        /// Keeps every non-comment token, and ShouldContinue uses it to find the last meaningful
        /// token.
        /// </summary>
        [Serializable]
        internal sealed class SignificantTokenFilter : FSharpFunc<Lexer.Token, bool>
        {
            internal SignificantTokenFilter()
            {
            }

            public override bool Invoke(Lexer.Token t)
            {
                return t.KindValue != Lexer.TokenKind.Comment;
            }

            internal static readonly SignificantTokenFilter Instance = new SignificantTokenFilter();
        }

        /// <summary>
        /// Applies the same test as SignificantTokenFilter, and indentAfter uses it before
        /// ComputeIndent.
        /// </summary>
        [Serializable]
        internal sealed class NonCommentTokenPredicate : FSharpFunc<Lexer.Token, bool>
        {
            internal NonCommentTokenPredicate()
            {
            }

            public override bool Invoke(Lexer.Token t)
            {
                return t.KindValue != Lexer.TokenKind.Comment;
            }

            internal static readonly NonCommentTokenPredicate Instance = new NonCommentTokenPredicate();
        }

        /// <summary>
        /// Two-case union of console-side commands. Each case is one shared instance told apart by
        /// _tag, 0 for Clear and 1 for Quit, and equality, hashing and ordering all use the tag
        /// alone.
        /// </summary>
        [Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public sealed class LocalDirective : IEquatable<LocalDirective>, IStructuralEquatable, IComparable<LocalDirective>, IComparable, IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LocalDirective _unique_Clear = new LocalDirective(0);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LocalDirective _unique_Quit = new LocalDirective(1);

            internal LocalDirective(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static LocalDirective Clear
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_Clear;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsClear
            {
                get
                {
                    return Tag == 0;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static LocalDirective Quit
            {
                [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
                get
                {
                    return _unique_Quit;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsQuit
            {
                get
                {
                    return Tag == 1;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                get
                {
                    return _tag;
                }
            }

            /// <summary>
            /// Debugger display text, produced with F# %A formatting.
            /// </summary>
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LocalDirective, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LocalDirective, string>, Unit, string, string, LocalDirective>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag, so Clear sorts before Quit, and any instance sorts after null.
            /// </summary>
            public int CompareTo(LocalDirective obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return _tag - obj._tag;
            }

            /// <summary>
            /// Casts the argument, so an object of another type throws InvalidCastException, while
            /// null still compares as 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LocalDirective)obj);
            }

            /// <summary>
            /// The comparer argument is ignored.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((LocalDirective)obj);
            }

            /// <summary>
            /// The hash is the tag itself: 0 for Clear and 1 for Quit.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return _tag;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(LocalDirective obj, IEqualityComparer comp)
            {
                return obj != null && _tag == obj._tag;
            }

            /// <summary>
            /// Null and objects of other types are unequal.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as LocalDirective;
                return other != null && Equals(other, comp);
            }

            public bool Equals(LocalDirective obj)
            {
                return obj != null && _tag == obj._tag;
            }

            public override bool Equals(object obj)
            {
                var other = obj as LocalDirective;
                return other != null && Equals(other);
            }
        }
    }
}
