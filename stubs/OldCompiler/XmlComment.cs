// Stand-in for Microsoft.FSharp.Compiler.SourceCodeServices.XmlComment, the old
// FSharp.Compiler.Service union for the documentation of a tooltip entry
// (XmlCommentNone | XmlCommentText of string | XmlCommentSignature of string * string).
// No served package holds it publicly (today's FCS has FSharpXmlDoc instead). 009_App's
// dog_FSharp.Compiler.XmlDoc.cs compares, hashes and equates it structurally; this does that on
// the case and its fields.
namespace Microsoft.FSharp.Compiler.SourceCodeServices
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Core;

    [Serializable]
    internal sealed class XmlComment : IEquatable<XmlComment>, IStructuralEquatable, IComparable<XmlComment>, IComparable, IStructuralComparable
    {
        /// <summary>0 XmlCommentNone, 1 XmlCommentText, 2 XmlCommentSignature.</summary>
        private readonly int tag;

        private readonly string item1;

        private readonly string item2;

        private XmlComment(int tag, string item1, string item2)
        {
            this.tag = tag;
            this.item1 = item1;
            this.item2 = item2;
        }

        public int CompareTo(object obj, IComparer comp)
        {
            XmlComment other = (XmlComment)obj;
            if ((object)other == null) return 1;
            if (tag != other.tag) return tag - other.tag;
            int c = string.CompareOrdinal(item1, other.item1);
            return c != 0 ? c : string.CompareOrdinal(item2, other.item2);
        }

        public int CompareTo(object obj) => CompareTo(obj, LanguagePrimitives.GenericComparer);

        public int CompareTo(XmlComment other) => CompareTo((object)other, LanguagePrimitives.GenericComparer);

        public bool Equals(XmlComment other) =>
            (object)other != null && tag == other.tag
            && string.Equals(item1, other.item1, StringComparison.Ordinal)
            && string.Equals(item2, other.item2, StringComparison.Ordinal);

        public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as XmlComment);

        public override bool Equals(object obj) => Equals(obj as XmlComment);

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = tag;
            hash = hash * 31 + (item1 == null ? 0 : StringComparer.Ordinal.GetHashCode(item1));
            return hash * 31 + (item2 == null ? 0 : StringComparer.Ordinal.GetHashCode(item2));
        }

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
}
