/*
 * Models a response body as a closed two-case union: a Text case holding a string and a Binary
 * case holding a byte array, each built through NewText or NewBinary. Tag, IsText and IsBinary
 * classify an instance by testing its runtime subclass. Every comparison, equality and hash method
 * first separates the two cases and only then looks at the stored item. Equality and ordering go
 * by value, so two bodies with equal strings or equal array contents count as equal even when they
 * are different objects.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
namespace FSharp.Data
{
    /// Kind of repsonse body
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class ResponseBody : IEquatable<ResponseBody>, IStructuralEquatable, IComparable<ResponseBody>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// The constructor is internal, so the two nested cases are the only subclasses, which
        /// keeps the two-way test in Tag complete.
        /// </summary>
        [DebuggerNonUserCode]
        internal ResponseBody() { }
        /// <summary>
        /// The string is stored as given; a null string is accepted and later hashes as zero.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static ResponseBody NewText(string item) { return new ResponseBody.Text(item); }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsText { [DebuggerNonUserCode] get { return this is ResponseBody.Text; } }
        /// <summary>
        /// Binary keeps a reference to the caller's array, so later writes to that array change
        /// this body's equality and hash.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static ResponseBody NewBinary(byte[] item) { return new ResponseBody.Binary(item); }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBinary { [DebuggerNonUserCode] get { return this is ResponseBody.Binary; } }
        /// <summary>
        /// Text maps to 0 and Binary to 1; the comparison methods subtract these values to order
        /// the two cases.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag { [DebuggerNonUserCode] get { return this is ResponseBody.Binary ? 1 : 0; } }
        /// <summary>
        /// Supplies the debugger display string by formatting this value with the structured
        /// "%+0.8A" print format.
        /// </summary>
        [CompilerGenerated]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ResponseBody, string>>(new PrintfFormat<FSharpFunc<ResponseBody, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this); }
        /// <summary>
        /// Orders by case first, then by item. Text against Binary gives 0 - 1 = -1, so every Text
        /// sorts before every Binary. Two Texts use ordinal comparison, so "B" sorts before "a"
        /// because 66 &lt; 97. Two Binary bodies use structural comparison of the arrays. A null
        /// argument gives 1, placing this instance after it.
        /// </summary>
        public int CompareTo(ResponseBody obj)
        {
            return this == null ? obj == null ? 0 : -1 : obj == null ? 1 : (this is ResponseBody.Binary ? 1 : 0) != (obj is ResponseBody.Binary ? 1 : 0) ? (this is ResponseBody.Binary ? 1 : 0) - (obj is ResponseBody.Binary ? 1 : 0) : this is ResponseBody.Text ? string.CompareOrdinal(((ResponseBody.Text)this).item, ((ResponseBody.Text)obj).item) : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(LanguagePrimitives.GenericComparer, ((ResponseBody.Binary)this).item, ((ResponseBody.Binary)obj).item);
        }
        /// <summary>
        /// The cast throws InvalidCastException when obj is neither a ResponseBody nor null.
        /// </summary>
        public int CompareTo(object obj) { return this.CompareTo((ResponseBody)obj); }
        /// <summary>
        /// Gives the same ordering as the typed overload, except that byte arrays are compared with
        /// the supplied comparer instead of the default generic comparer.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            ResponseBody responseBody = (ResponseBody)obj;
            return this == null ? responseBody == null ? 0 : -1 : (ResponseBody)obj == null ? 1 : (this is ResponseBody.Binary ? 1 : 0) != (responseBody is ResponseBody.Binary ? 1 : 0) ? (this is ResponseBody.Binary ? 1 : 0) - (responseBody is ResponseBody.Binary ? 1 : 0) : this is ResponseBody.Text ? string.CompareOrdinal(((ResponseBody.Text)this).item, ((ResponseBody.Text)responseBody).item) : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, ((ResponseBody.Binary)this).item, ((ResponseBody.Binary)responseBody).item);
        }
        /// <summary>
        /// Adds a fixed constant, the case tag and the item hash. Text adds the string's own hash,
        /// or 0 for a null string. Binary adds 64 from 1 &lt;&lt; 6, plus a content hash of the
        /// array from comp, so arrays with equal bytes hash alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            return this != null ? this is ResponseBody.Text ? -1640531527 + ((0 << 6) + (0 >> 2) + ((object)((ResponseBody.Text)this).item != null ? ((ResponseBody.Text)this).item.GetHashCode() : 0)) : -1640531527 + (1 << 6) + (1 >> 2) + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, ((ResponseBody.Binary)this).item) : 0;
        }
        /// <summary>
        /// Uses the default generic equality comparer, which matches the content-based Equals
        /// below.
        /// </summary>
        public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
        /// <summary>
        /// Returns false for null, for an object of another type, and for bodies of different
        /// cases. Text items compare with string.Equals and Binary items with comp.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            ResponseBody responseBody = obj as ResponseBody;
            return this != null ? responseBody != null && ((this is ResponseBody.Binary ? 1 : 0) == ((object)responseBody is ResponseBody.Binary ? 1 : 0) ? this is ResponseBody.Text ? string.Equals(((ResponseBody.Text)this).item, ((ResponseBody.Text)responseBody).item) : LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, ((ResponseBody.Binary)this).item, ((ResponseBody.Binary)responseBody).item) : false) : obj == null;
        }
        /// <summary>
        /// Binary items compare element by element, so two distinct arrays holding the same bytes
        /// are equal.
        /// </summary>
        public bool Equals(ResponseBody obj)
        {
            return this == null ? obj == null : obj != null && ((this is ResponseBody.Binary ? 1 : 0) == (obj is ResponseBody.Binary ? 1 : 0) ? this is ResponseBody.Text ? string.Equals(((ResponseBody.Text)this).item, ((ResponseBody.Text)obj).item) : LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(((ResponseBody.Binary)this).item, ((ResponseBody.Binary)obj).item) : false);
        }
        /// <summary>
        /// Anything that is not a ResponseBody, including null, gives false before the typed Equals
        /// runs.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            ResponseBody responseBody = obj as ResponseBody;
            return responseBody != null ? this.Equals(responseBody) : false;
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(ResponseBody.TextDebugTypeProxy))]
        [CompilerGenerated]
        public class Text : ResponseBody
        {
            /// <summary>
            /// Backing value for the Text case, which may be null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;
            [DebuggerNonUserCode]
            internal Text(string item) { this.item = item; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item { [DebuggerNonUserCode] get { return this.item; } }
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(ResponseBody.BinaryDebugTypeProxy))]
        [CompilerGenerated]
        public class Binary : ResponseBody
        {
            /// <summary>
            /// Backing array for the Binary case, shared with the caller rather than copied.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly byte[] item;
            [DebuggerNonUserCode]
            internal Binary(byte[] item) { this.item = item; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public byte[] Item { [DebuggerNonUserCode] get { return this.item; } }
        }
        /// <summary>
        /// Each debugger view exposes only Item for its case and reads the item field directly.
        /// </summary>
        [CompilerGenerated]
        internal class TextDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ResponseBody.Text _obj;
            [DebuggerNonUserCode]
            public TextDebugTypeProxy(ResponseBody.Text obj) { this._obj = obj; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item { [DebuggerNonUserCode] get { return this._obj.item; } }
        }
        [CompilerGenerated]
        internal class BinaryDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ResponseBody.Binary _obj;
            [DebuggerNonUserCode]
            public BinaryDebugTypeProxy(ResponseBody.Binary obj) { this._obj = obj; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public byte[] Item { [DebuggerNonUserCode] get { return this._obj.item; } }
        }
    }
}
