// Stand-in for FSharp.Formatting.CodeFormat.CodeFormatHelper.defaultTokenMap of FSharp.Formatting
// 21.0.0, which is internal to that package. 012_CodeFormatting's TokenMapping delegates to it.
// It maps each TokenKind to the CSS class name that FSharp.Formatting's HTML output gives tokens
// of that kind; the names were read off the package's own function, case by case.
namespace FSharp.Formatting.CodeFormat
{
    using System;

    internal static class CodeFormatHelper
    {
        internal static string defaultTokenMap(TokenKind kind)
        {
            switch (kind.Tag)
            {
                case TokenKind.Tags.Keyword: return "k";
                case TokenKind.Tags.String: return "s";
                case TokenKind.Tags.Comment: return "c";
                case TokenKind.Tags.Identifier: return "id";
                case TokenKind.Tags.Inactive: return "inactive";
                case TokenKind.Tags.Number: return "n";
                case TokenKind.Tags.Operator: return "o";
                case TokenKind.Tags.Punctuation: return "pn";
                case TokenKind.Tags.Preprocessor: return "pp";
                case TokenKind.Tags.Module: return "m";
                case TokenKind.Tags.ReferenceType: return "rt";
                case TokenKind.Tags.ValueType: return "vt";
                case TokenKind.Tags.Interface: return "if";
                case TokenKind.Tags.TypeArgument: return "ta";
                case TokenKind.Tags.Property: return "prop";
                case TokenKind.Tags.Enumeration: return "en";
                case TokenKind.Tags.UnionCase: return "uc";
                case TokenKind.Tags.Function: return "fn";
                case TokenKind.Tags.Pattern: return "pat";
                case TokenKind.Tags.MutableVar: return "mv";
                case TokenKind.Tags.Disposable: return "d";
                case TokenKind.Tags.Printf: return "pf";
                case TokenKind.Tags.Escaped: return "esc";
                // Plain text gets no class.
                case TokenKind.Tags.Default: return "";
                default: throw new ArgumentOutOfRangeException(nameof(kind), kind.Tag, "Unknown TokenKind tag.");
            }
        }
    }
}
