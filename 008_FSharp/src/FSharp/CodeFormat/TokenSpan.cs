// FSharp.CodeFormat.TokenSpan, the element type of Line's token list, was
// missing from this folder. FSharp.Formatting's original is a four-case F# union (Token, Error,
// Omitted, Output) over TokenKind, tooltips and nested spans; no served package provides it
// without also providing clashing copies of ErrorKind, Line, Snippet and SourceError. This is the
// plainest form that Line needs: one span of source text with value equality, a hash that agrees
// with it, and an ordering, because Line's equality, ordering and hashing are structural over its
// list and F#'s generic comparer throws on elements that cannot be compared.
using System;

namespace FSharp.CodeFormat
{
    /// <summary>One span of a formatted source line: the text it covers.</summary>
    [Serializable]
    public sealed class TokenSpan : IEquatable<TokenSpan>, IComparable<TokenSpan>, IComparable
    {
        public TokenSpan(string text)
        {
            this.Text = text;
        }

        /// <summary>The source text of the span.</summary>
        public string Text { get; }

        /// <summary>Ordinal, so the order is the same whatever the current culture.</summary>
        public int CompareTo(TokenSpan other)
        {
            if ((object)other == null)
            {
                return 1;
            }
            return string.CompareOrdinal(this.Text, other.Text);
        }

        public int CompareTo(object obj) => this.CompareTo((TokenSpan)obj);

        public bool Equals(TokenSpan other) => (object)other != null && string.Equals(this.Text, other.Text);

        public override bool Equals(object obj) => this.Equals(obj as TokenSpan);

        public override int GetHashCode() => this.Text == null ? 0 : this.Text.GetHashCode();

        public override string ToString() => this.Text;
    }
}
