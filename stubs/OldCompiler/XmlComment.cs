// Stand-in for Microsoft.FSharp.Compiler.SourceCodeServices.XmlComment, the old
// FSharp.Compiler.Service union for the documentation of a tooltip entry
// (XmlCommentNone | XmlCommentText of string | XmlCommentSignature of string * string).
// No served package holds it publicly (today's FCS has FSharpXmlDoc instead). 009_App's
// dog_FSharp.Compiler.XmlDoc.cs compares, hashes and equates it structurally; this does that.
namespace Microsoft.FSharp.Compiler.SourceCodeServices
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Core;

    [Serializable]
    internal sealed class XmlComment : IEquatable<XmlComment>, IStructuralEquatable, IComparable<XmlComment>, IComparable, IStructuralComparable
    {
        private XmlComment(int tag, string item1, string item2)
        {
            Tag = tag;
            Item1 = item1;
            Item2 = item2;
        }

        internal static XmlComment XmlCommentNone { get; } = new XmlComment(0, null, null);

        internal static XmlComment NewXmlCommentText(string text) => new XmlComment(1, text, null);

        /// <summary>File and signature whose documentation is to be looked up.</summary>
        internal static XmlComment NewXmlCommentSignature(string file, string signature) => new XmlComment(2, file, signature);

        /// <summary>0 XmlCommentNone, 1 XmlCommentText, 2 XmlCommentSignature.</summary>
        internal int Tag { get; }

        internal string Item1 { get; }

        internal string Item2 { get; }

        public int CompareTo(object obj, IComparer comp)
        {
            XmlComment other = (XmlComment)obj;
            if ((object)other == null) return 1;
            if (Tag != other.Tag) return Tag - other.Tag;
            int c = string.CompareOrdinal(Item1, other.Item1);
            return c != 0 ? c : string.CompareOrdinal(Item2, other.Item2);
        }

        public int CompareTo(object obj) => CompareTo(obj, LanguagePrimitives.GenericComparer);

        public int CompareTo(XmlComment other) => CompareTo((object)other, LanguagePrimitives.GenericComparer);

        public bool Equals(XmlComment other) =>
            (object)other != null && Tag == other.Tag
            && string.Equals(Item1, other.Item1, StringComparison.Ordinal)
            && string.Equals(Item2, other.Item2, StringComparison.Ordinal);

        public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as XmlComment);

        public override bool Equals(object obj) => Equals(obj as XmlComment);

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = Tag;
            hash = hash * 31 + (Item1 == null ? 0 : StringComparer.Ordinal.GetHashCode(Item1));
            return hash * 31 + (Item2 == null ? 0 : StringComparer.Ordinal.GetHashCode(Item2));
        }

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public override string ToString() =>
            Tag == 0 ? "XmlCommentNone" : Tag == 1 ? $"XmlCommentText {Item1}" : $"XmlCommentSignature ({Item1}, {Item2})";
    }
}
