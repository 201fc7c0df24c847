/*
 * Locates code blocks in an array of editor lines and classifies single lines for that search.
 * find checks that the caret index is in range and not blank, then FindBlockRange walks upward to
 * a starting line and downward to the last line that belongs with it, returning inclusive start
 * and end indices. nextCodeLine gives the index of the next non-blank line, clamped to the array.
 * isContinuation tests whether a line opens with a closing bracket, an operator character or one
 * of the continuation words held by the second Blocks class.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using static Microsoft.FSharp.Core.Operators;

namespace FSharp.Interactive.Logic
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class Blocks
    {
        internal static bool isBlank(string line)
        {
            return string.IsNullOrWhiteSpace(line);
        }

        /// <summary>
        /// Returns false for the empty string as well as for a line whose first character is a
        /// space, tab or other whitespace.
        /// </summary>
        internal static bool startsAtColumnZero(string line)
        {
            if (line.Length > 0)
            {
                return !char.IsWhiteSpace(line[0]);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Exposes the list held by the static class below: and, with, elif, else, then, finally,
        /// end, in, done.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static FSharpList<string> continuationWords
        {
            get
            {
                return global::g.l.Interactive.Logic.Blocks.ContinuationKeywords;
            }
        }

        /// <summary>
        /// A line that can begin a block: it starts at column zero and does not continue the line
        /// before it.
        /// </summary>
        internal static bool isStart(string line)
        {
            return startsAtColumnZero(line) && !isContinuation(line);
        }

        /// <summary>
        /// An attribute or comment line, which belongs with the declaration below it.
        /// </summary>
        internal static bool isPrefix(string line)
        {
            return line.StartsWith("[<") || line.StartsWith("//") || line.StartsWith("(*");
        }

        /// <summary>
        /// True when line begins with word as a whole word, so "end" matches "end" and "end)" but
        /// not "ending".
        /// </summary>
        internal static bool startsWithWord(string line, string word)
        {
            return line.StartsWith(word, StringComparison.Ordinal) && (line.Length == word.Length || !Lexer.isIdentifierChar(line[word.Length]));
        }

        /// <summary>
        /// Reads line[0] before any other check, so callers must pass a non-empty line.
        /// </summary>
        internal static bool isContinuation(string line)
        {
            switch (line[0])
            {
                // A leading $ or @ followed by a quote, after any further $ and @, is an
                // interpolated or verbatim string and is not a continuation. Otherwise the break
                // falls through to the operator test, which accepts $ and @.
                case '$':
                    if (!(line.TrimStart('$', '@').StartsWith("\"")))
                    {
                        break;
                    }
                    return false;
                // "(*" opens a block comment and is not a continuation. A plain ( drops to the
                // keyword test, since ( is not in the operator set.
                case '(':
                    if (!(line.StartsWith("(*")))
                    {
                        break;
                    }
                    return false;
                // Lines opening with ), ] or } always count as continuations.
                case ')':
                    return true;
                case ']':
                    return true;
                case '}':
                    return true;
                case '@':
                    if (!(line.TrimStart('$', '@').StartsWith("\"")))
                    {
                        break;
                    }
                    return false;
            }

            var c = line[0];

            // Any other leading operator character counts, except "//", which is a line comment.
            // For example "|> f" gives true, while "// note" goes on to the keyword test.
            if ("!%&*+-./<=>?@^|~:$".IndexOf(c) >= 0 && !line.StartsWith("//"))
            {
                return true;
            }
            // As a last step, the result is true if startsWithWord accepts the line for any of the
            // continuation words.
            FSharpFunc<string, bool> predicate = new StartsWithWordPredicate(line);
            return ListModule.Exists(predicate, continuationWords);
        }

        /// <summary>
        /// Returns None (null) when caretLine is outside the array or points at a blank line.
        /// Otherwise it returns the result of FindBlockRange, which is always Some.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        public static FSharpOption<Tuple<int, int>> find(string[] lines, int caretLine)
        {
            if (caretLine < 0 || caretLine >= lines.Length || string.IsNullOrWhiteSpace(lines[caretLine]))
            {
                return null;
            }
            else
            {
                return FindBlockRange(lines, caretLine, null);
            }
        }

        [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        public static int nextCodeLine(string[] lines, int line)
        {
            var i = line + 1;
            while (i < lines.Length && string.IsNullOrWhiteSpace(lines[i]))
            {
                i = i + 1;
            }

            var rhs = Operators.Max(lines.Length - 1, 0);

            return Operators.Min(i, rhs);
        }

        /// <summary>
        /// Runs three passes using isStart and isPrefix. It moves up to a start line, then further
        /// up through adjacent non-blank lines that are both starts and prefixes, then down to the
        /// last line of the block. The unit argument is not read, and find passes null.
        /// </summary>
        internal static FSharpOption<Tuple<int, int>> FindBlockRange(string[] lines, int caretLine, Unit unitVar)
        {
            // Stops at index 0 even if that line is not a start, so the walk never goes below
            // zero.
            while (true)
            {
                var flag = caretLine > 0;

                if (flag)
                {
                    flag = !isStart(lines[caretLine]);
                }

                if (flag)
                {
                    caretLine = caretLine - 1;
                    continue;
                }

                break;
            }

            // Pulls in directly adjacent lines above that are both starts and prefixes. A blank
            // line ends the run.
            while (true)
            {
                var flag = caretLine > 0;

                if (flag)
                {
                    flag = !string.IsNullOrWhiteSpace(lines[caretLine - 1]);
                }

                if (flag)
                {
                    flag = isStart(lines[caretLine - 1]);
                }

                if (flag)
                {
                    flag = isPrefix(lines[caretLine - 1]);
                }

                if (flag)
                {
                    caretLine = caretLine - 1;
                    continue;
                }

                break;
            }

            // is2ndLineIndented begins true when the first line is not a prefix, and from then on
            // the next start line ends the scan. num holds the last non-blank line included, and
            // num2 is the line being examined.
            var is2ndLineIndented = !isPrefix(lines[caretLine]);
            var num = caretLine;
            int num2 = caretLine + 1;
            var flag2 = false;

            while (!flag2 && num2 < lines.Length)
            {
                var text = lines[num2];

                // Blank lines are stepped over without moving num, so trailing blank lines never
                // widen the range.
                if (string.IsNullOrWhiteSpace(text))
                {
                    num2 = num2 + 1;
                }
                else if (isStart(text) && is2ndLineIndented)
                {
                    flag2 = true;
                }
                else if (isPrefix(text) && isStart(text))
                {
                    // A start line that is also a prefix joins the block without setting the flag,
                    // so a following start line can still join as well.
                    num = num2;
                    num2 = num2 + 1;
                }
                else
                {
                    // Any other non-blank line joins the block and sets the flag, including a
                    // start line met while the flag is still false. The next start line after it
                    // then stops the scan.
                    is2ndLineIndented = true;
                    num = num2;
                    num2 = num2 + 1;
                }
            }

            // Both indices are inclusive. When no later line joins, start and end are equal.
            return FSharpOption<Tuple<int, int>>.Some(new Tuple<int, int>(caretLine, num));
        }

        /// <summary>
        /// Closure for ListModule.Exists in isContinuation. It captures the line and tests it
        /// against each continuation word in turn.
        /// </summary>
        [Serializable]
        internal sealed class StartsWithWordPredicate : FSharpFunc<string, bool>
        {
            public string line;

            internal StartsWithWordPredicate(string line)
            {
                this.line = line;
            }

            public override bool Invoke(string word)
            {
                return Blocks.startsWithWord(line, word);
            }
        }
    }
}

namespace g.l.Interactive.Logic
{
    /// <summary>
    /// Holds the static list behind Blocks.continuationWords, built once by the static constructor.
    /// </summary>
    internal static class Blocks
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpList<string> ContinuationKeywords;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int ContinuationKeywordCount;

        static Blocks()
        {
            // The words are kept in the order and, with, elif, else, then, finally, end, in, done,
            // and Exists stops at the first word that matches.
            ContinuationKeywords = FSharpList<string>.Cons("and", FSharpList<string>.Cons("with", FSharpList<string>.Cons("elif", FSharpList<string>.Cons("else", FSharpList<string>.Cons("then", FSharpList<string>.Cons("finally", FSharpList<string>.Cons("end", FSharpList<string>.Cons("in", FSharpList<string>.Cons("done", FSharpList<string>.Empty)))))))));
        }
    }
}
