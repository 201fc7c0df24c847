/*
 * Turns one piece of F# source text into a flat list of kind-tagged spans for colouring.
 * tokenizeWithState walks the text left to right and picks a branch from the current character and
 * the one after it. Strings and block comments go through scanString and scanComment, which return
 * an end index and whether the literal or comment was closed. Tokens never overlap and come out in
 * order of their start offset. An unclosed string or comment always runs to the end of the text,
 * so the returned Unclosed value reports only the state at the end of the text.
 */
namespace FSharp.Interactive.Logic
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.FSharp.Core;

    /// Inline F# lexer that produces token spans for syntax classification.
    /// Handles: comments, strings (regular, triple-quote, verbatim), numbers,
    /// keywords, identifiers, operators, and preprocessor directives.
    public static partial class Lexer
    {
        /// <summary>
        /// The explicit numbers matter because Token.CompareTo orders by them, so Keyword tokens
        /// sort before Identifier tokens and so on.
        /// </summary>
        [Serializable]
        public enum TokenKind
        {
            Keyword = 0,
            Identifier = 1,
            String = 2,
            Comment = 3,
            Number = 4,
            Operator = 5,
            Punctuation = 6,
            Preprocessor = 7,
            TypeVariable = 8,
        }

        /// <summary>
        /// What the text leaves open at its end: nothing, a string literal or a block comment.
        /// </summary>
        [Serializable]
        public enum Unclosed
        {
            Nothing = 0,
            String = 1,
            Comment = 2,
        }

        /// <summary>
        /// Adds the span from start up to the exclusive end as one token of the given kind.
        /// </summary>
        internal static void AddToken(List<Token> tokens, TokenKind kind, int start, int end)
        {
            tokens.Add(new Token(kind, start, end - start));
        }

        /// <summary>
        /// A value-type span of text: Start is an offset into the tokenized string, and End is the
        /// exclusive offset just past the span.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public struct Token : IEquatable<Token>, IStructuralEquatable, IComparable<Token>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The three fields are the whole identity of a token, and equality, hashing and
            /// ordering all read exactly these fields.
            /// </summary>
            internal TokenKind KindValue;
            internal int StartOffset;
            internal int LengthValue;

            public Token(TokenKind kind, int start, int length)
            {
                KindValue = kind;
                StartOffset = start;
                LengthValue = length;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public TokenKind Kind
            {
                get { return KindValue; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int Start
            {
                get { return StartOffset; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int Length
            {
                get { return LengthValue; }
            }

            /// <summary>
            /// This is exclusive, so a token with start 4 and length 3 has End 7, the index of the
            /// first character after it.
            /// </summary>
            public int End
            {
                get { return StartOffset + LengthValue; }
            }

            /// <summary>
            /// The F# "%+A" structured formatter prints the token's fields, which helps in
            /// debugging.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Token, string>>(
                    new PrintfFormat<FSharpFunc<Token, string>, Unit, string, string, Token>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Tokens are ordered by kind first, then start, then length, so sorting a token array
            /// groups tokens by kind rather than by position in the text.
            /// </summary>
            public int CompareTo(Token obj)
            {
                int byKind = ((int)KindValue).CompareTo((int)obj.KindValue);
                if (byKind != 0)
                {
                    return byKind;
                }

                int byStart = StartOffset.CompareTo(obj.StartOffset);
                if (byStart != 0)
                {
                    return byStart;
                }

                return LengthValue.CompareTo(obj.LengthValue);
            }

            public int CompareTo(object obj)
            {
                // The unboxing cast throws when obj is not a Token; there is no null or type check
                // here.
                return CompareTo((Token)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((Token)obj);
            }

            /// <summary>
            /// The comparer argument is ignored, and length, start and kind are folded in with the
            /// same shift-and-add mix, so equal tokens always give equal hashes.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                unchecked
                {
                    int hash = 0;
                    hash = -1640531527 + (LengthValue + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + (StartOffset + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((int)KindValue + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
            }

            public override int GetHashCode()
            {
                // Both hash overloads share one computation, which keeps them consistent with the
                // Equals overloads.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(Token obj, IEqualityComparer comp)
            {
                // The comparer is ignored here as well, and equality is field by field, matching
                // CompareTo returning 0.
                return KindValue == obj.KindValue && StartOffset == obj.StartOffset && LengthValue == obj.LengthValue;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (obj is Token)
                {
                    return Equals((Token)obj, comp);
                }

                return false;
            }

            public bool Equals(Token obj)
            {
                return KindValue == obj.KindValue && StartOffset == obj.StartOffset && LengthValue == obj.LengthValue;
            }

            public override bool Equals(object obj)
            {
                if (obj is Token)
                {
                    return Equals((Token)obj);
                }

                return false;
            }
        }

        /// <summary>
        /// Ordinal comparison makes keyword matching case-sensitive, so "Let" is an identifier. The
        /// bang forms such as "let!" are stored as separate entries.
        /// </summary>
        private static readonly HashSet<string> keywordSet =
            new HashSet<string>(
                new[]
                {
                    "in", "then", "else", "elif", "do", "with", "of", "when", "try", "finally",
                    "function", "fun", "match", "match!", "if", "begin", "struct", "sig", "class", "interface",
                    "inherit", "and", "or", "lazy", "assert", "yield", "yield!", "return", "return!", "use",
                    "use!", "let", "let!", "do!", "rec", "mutable", "type", "new", "to", "downto",
                    "while", "for", "module", "namespace", "open", "member", "override", "default", "abstract", "static",
                    "val", "inline", "private", "internal", "public", "exception", "upcast", "downcast", "not", "and!",
                    "end"
                },
                StringComparer.Ordinal);

        /// <summary>
        /// This returns the shared set instance itself, so anything added to it changes how later
        /// text is tokenized.
        /// </summary>
        public static HashSet<string> keywords
        {
            get { return keywordSet; }
        }

        /// <summary>
        /// Digits are excluded because a leading digit sends the tokenizer to the number branch
        /// instead.
        /// </summary>
        public static bool isIdentifierStart(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        /// <summary>
        /// The apostrophe is allowed so that primed names such as x' and x'' scan as one
        /// identifier.
        /// </summary>
        public static bool isIdentifierChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '\'';
        }

        /// Scan a string body (regular, verbatim or triple-quote). Returns end index (exclusive) and whether it was closed.
        internal static Tuple<int, bool> scanString(string text, int i, bool verbatim, bool triple)
        {
            // Here i is the index just past the opening quote or quotes, and the loop advances i
            // until a closing delimiter or the end of the text.
            int len = text.Length;
            bool closed = false;

            while (!closed && i < len)
            {
                char c = text[i];

                if (triple)
                {
                    // In a triple-quoted string only three consecutive quotes close it, and
                    // backslashes and single quotes are plain content.
                    if (c == '"' && i + 2 < len && text[i + 1] == '"' && text[i + 2] == '"')
                    {
                        i = i + 3;
                        closed = true;
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
                else if (verbatim)
                {
                    // In a verbatim string a doubled quote is an escaped quote and is skipped as a
                    // pair, and a single quote closes the string.
                    if (c == '"')
                    {
                        if (i + 1 < len && text[i + 1] == '"')
                        {
                            i = i + 2;
                        }
                        else
                        {
                            i = i + 1;
                            closed = true;
                        }
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
                else if (c == '\\')
                {
                    // In a regular string a backslash skips the next character, so "a\"b" closes
                    // only at its last quote. A trailing backslash can push i past the end, which
                    // the Math.Min below clamps.
                    i = i + 2;
                }
                else if (c == '"')
                {
                    i = i + 1;
                    closed = true;
                }
                else
                {
                    i = i + 1;
                }
            }

            // A B right after the closing quote is the byte-string suffix and is counted as part
            // of the token.
            if (closed && i < len && text[i] == 'B')
            {
                i = i + 1;
            }

            // The boolean is false only when the loop ran out of text, so an unclosed string
            // always ends at the text length.
            return new Tuple<int, bool>(Math.Min(i, len), closed);
        }

        /// Scan a block comment (* ... *). Handles nesting.
        internal static Tuple<int, bool> scanComment(string text, int i)
        {
            int len = text.Length;
            int depth = 1;
            // Here i points at the opening "(*", and depth counts how many nested comments are
            // still open.
            int j = i + 2; // skip (*

            while (depth > 0 && j < len)
            {
                // "(*)" is not treated as an opening, because it is the multiplication operator in
                // parentheses. A real nested "(*" does raise the depth, so "(* a (* b *) c *)"
                // closes only at the last "*)".
                if (text[j] == '(' && j + 1 < len && text[j + 1] == '*' && (j + 2 >= len || text[j + 2] != ')'))
                {
                    depth = depth + 1;
                    j = j + 2;
                }
                else if (text[j] == '(' && j + 2 < len && text[j + 1] == '*' && text[j + 2] == ')')
                {
                    j = j + 3;
                }
                else if (text[j] == '*' && j + 1 < len && text[j + 1] == ')')
                {
                    depth = depth - 1;
                    j = j + 2;
                }
                else if (text[j] == '"')
                {
                    // String literals inside a comment are skipped whole, so a "*)" inside quotes
                    // does not close the comment.
                    j = scanString(text, j + 1, false, false).Item1;
                }
                else
                {
                    j = j + 1;
                }
            }

            // The boolean is true only when every nested opening was matched.
            return new Tuple<int, bool>(Math.Min(j, len), depth == 0);
        }

        /// Check if position is at the start of a line (preceded by newline or only whitespace).
        internal static bool isLineStart(string text, int i)
        {
            // This walks back over spaces and tabs only, so "  #if" counts as a line start but "x
            // #if" does not.
            int j = i - 1;

            while (j >= 0 && (text[j] == ' ' || text[j] == '\t'))
            {
                j = j - 1;
            }

            return j < 0 || text[j] == '\n' || text[j] == '\r';
        }

        /// Tokenize F# source text into an array of token spans.
        /// Returns (tokens, Unclosed) to track string/comment state across lines.
        public static Tuple<Token[], Unclosed> tokenizeWithState(string text)
        {
            List<Token> tokens = new List<Token>();
            // A null text is treated as empty, which returns an empty token array with
            // Unclosed.Nothing.
            int len = text == null ? 0 : text.Length;
            int i = 0;
            // This is set only when a string or comment runs off the end. Since that token must be
            // the last one, the value describes the state at the end of the text.
            Unclosed unclosed = Unclosed.Nothing;

            while (i < len)
            {
                char c = text[i];
                char next = i + 1 < len ? text[i + 1] : '\0';

                if (char.IsWhiteSpace(c))
                {
                    i = i + 1;
                }
                // Line comment
                else if (c == '/' && next == '/')
                {
                    // The comment stops before the '\n', which is then skipped as whitespace. In
                    // CRLF text the '\r' becomes part of the comment span.
                    int eol = text.IndexOf('\n', i);
                    if (eol < 0)
                    {
                        eol = len;
                    }

                    AddToken(tokens, TokenKind.Comment, i, eol);

                    i = eol;
                }
                // Block comment
                else if (c == '(' && next == '*' && (i + 2 >= len || text[i + 2] != ')'))
                {
                    // This uses the same "(*)" exclusion as scanComment, so "(*)" falls through to
                    // punctuation and operator tokens.
                    Tuple<int, bool> scanned = scanComment(text, i);
                    int endIdx = scanned.Item1;

                    AddToken(tokens, TokenKind.Comment, i, endIdx);

                    if (!scanned.Item2)
                    {
                        unclosed = Unclosed.Comment;
                    }

                    i = endIdx;
                }
                // String literals (all variants: regular, verbatim, interpolated, byte, byte-array)
                else if (c == '"'
                         || ((c == '@' || c == '$') && next == '"')
                         || ((c == '@' || c == '$') && (next == '@' || next == '$') && i + 2 < len && text[i + 2] == '"'))
                {
                    // The entry condition guarantees a quote within the next three characters, so
                    // this loop always stops. It walks over any @ or $ prefix, and an @ anywhere
                    // in the prefix makes the string verbatim.
                    int j = i;
                    bool isVerbatim = false;

                    while (text[j] != '"')
                    {
                        if (text[j] == '@')
                        {
                            isVerbatim = true;
                        }

                        j = j + 1;
                    }

                    // triple-quote detection
                    bool isTriple = j + 2 < len && text[j + 1] == '"' && text[j + 2] == '"';
                    // For """abc""" the body starts at j + 3. The token itself still starts at i,
                    // so prefixes and opening quotes are inside the String span.
                    int strStart = isTriple ? j + 3 : j + 1;

                    Tuple<int, bool> scanned = scanString(text, strStart, isVerbatim, isTriple);
                    int endIdx = scanned.Item1;

                    AddToken(tokens, TokenKind.String, i, endIdx);

                    // An interpolated string is one String token, and its holes are not tokenized
                    // separately.
                    if (!scanned.Item2)
                    {
                        unclosed = Unclosed.String;
                    }

                    i = endIdx;
                }
                // Character literal
                else if (c == '\'')
                {
                    // Handle escaped chars: '\n' is 4 chars but tokenizer sees '\'
                    int quoteEnd;
                    // For '\n', the closing quote is searched for from three characters after the
                    // opening quote and is accepted only within ten characters, so the span is
                    // four characters long.
                    if (next == '\\')
                    {
                        int j = i + 3 <= len ? text.IndexOf('\'', i + 3) : -1;
                        quoteEnd = j > 0 && j - i <= 10 ? j + 1 : -1;
                    }
                    else if (i + 2 < len && text[i + 2] == '\'')
                    {
                        // Simple char literal: 'x'
                        quoteEnd = i + 3;
                    }
                    else
                    {
                        quoteEnd = -1;
                    }

                    if (quoteEnd > 0)
                    {
                        // A B suffix after the closing quote, as in 'a'B, is taken into the string
                        // token.
                        int endIdx = quoteEnd < len && text[quoteEnd] == 'B' ? quoteEnd + 1 : quoteEnd;

                        AddToken(tokens, TokenKind.String, i, endIdx);

                        i = endIdx;
                    }
                    else
                    {
                        // If no character literal matched, the apostrophe begins a type variable
                        // such as 'T, made of it and the identifier characters that follow. A lone
                        // apostrophe becomes a one-character operator.
                        int j = i + 1;

                        while (j < len && isIdentifierChar(text[j]))
                        {
                            j = j + 1;
                        }

                        AddToken(tokens, j > i + 1 ? TokenKind.TypeVariable : TokenKind.Operator, i, Math.Max(j, i + 1));

                        i = Math.Max(j, i + 1);
                    }
                }
                // Backtick identifier
                else if (c == '`' && next == '`')
                {
                    // The closing `` is used only if it is on the same line. Otherwise the
                    // identifier runs to the end of the line, or to the end of the text when there
                    // is no newline.
                    int endIdx = text.IndexOf("``", i + 2, StringComparison.Ordinal);
                    int eol = text.IndexOf('\n', i);

                    if (endIdx < 0 || (eol >= 0 && endIdx > eol))
                    {
                        endIdx = eol < 0 ? len : eol;
                    }
                    else
                    {
                        endIdx = endIdx + 2;
                    }

                    AddToken(tokens, TokenKind.Identifier, i, endIdx);

                    i = endIdx;
                }
                // Preprocessor directive (# at line start)
                else if (c == '#' && isLineStart(text, i) && i + 1 < len && char.IsLetter(next))
                {
                    // The directive name is scanned with the identifier rules, so "#if DEBUG"
                    // yields a Preprocessor token for "#if" only, and DEBUG is tokenized normally.
                    int j = i + 1;

                    while (j < len && isIdentifierChar(text[j]))
                    {
                        j = j + 1;
                    }

                    AddToken(tokens, TokenKind.Preprocessor, i, j);

                    i = j;
                }
                // Number
                else if (char.IsDigit(c))
                {
                    int j = i + 1;

                    // Identifier characters take in hex digits, underscores and suffixes such as L
                    // or uy. A dot is taken only before a digit, so in "1..2" the "1" stops at the
                    // range operator. A sign is taken after e or E, as in "1e-5", unless the
                    // literal starts with 0x or 0X.
                    while (j < len
                           && (isIdentifierChar(text[j])
                               || (text[j] == '.' && j + 1 < len && char.IsDigit(text[j + 1]))
                               || ((text[j] == '+' || text[j] == '-')
                                   && (text[j - 1] == 'e' || text[j - 1] == 'E')
                                   && (text.Length <= i + 1 || (text[i + 1] != 'x' && text[i + 1] != 'X')))))
                    {
                        j = j + 1;
                    }

                    AddToken(tokens, TokenKind.Number, i, j);

                    i = j;
                }
                // Identifier or keyword
                else if (isIdentifierStart(c))
                {
                    int j = i + 1;

                    while (j < len && isIdentifierChar(text[j]))
                    {
                        j = j + 1;
                    }

                    // Include trailing ! for keywords like match!, let!, do!, use!, yield!, return!, and!
                    if (j < len && text[j] == '!' && keywords.Contains(text.Substring(i, j - i) + "!"))
                    {
                        // The bang is taken only when the bang form is a keyword, so "let!"
                        // becomes one keyword but in "x!" the bang is left for the operator
                        // branch.
                        j = j + 1;
                    }

                    string word = text.Substring(i, j - i);

                    // The word is looked up again with any bang attached, so "let!" is classified
                    // through its own set entry.
                    AddToken(tokens, keywords.Contains(word) ? TokenKind.Keyword : TokenKind.Identifier, i, j);

                    i = j;
                }
                // Operators
                else if ("!%&*+-./<=>?@^|~:$".IndexOf(c) >= 0)
                {
                    int j = i + 1;

                    // An operator run stops before "//" so that a line comment right after an
                    // operator, as in "|>// note", still becomes a Comment token.
                    while (j < len && "!%&*+-./<=>?@^|~:$".IndexOf(text[j]) >= 0 && !(text[j] == '/' && j + 1 < len && text[j + 1] == '/'))
                    {
                        j = j + 1;
                    }

                    AddToken(tokens, TokenKind.Operator, i, j);

                    i = j;
                }
                // Punctuation
                else if ("()[]{},;`".IndexOf(c) >= 0)
                {
                    // A single backtick lands here, because only a doubled backtick starts a
                    // quoted identifier.
                    AddToken(tokens, TokenKind.Punctuation, i, i + 1);

                    i = i + 1;
                }
                else
                {
                    // Any other character, such as a backslash or a # that is not at a line start,
                    // becomes a one-character operator so that no text is skipped.
                    AddToken(tokens, TokenKind.Operator, i, i + 1);

                    i = i + 1;
                }
            }

            // The tokens are in order of their offsets, because each branch starts its token at i
            // and moves i to the token's end.
            return new Tuple<Token[], Unclosed>(tokens.ToArray(), unclosed);
        }
    }
}
