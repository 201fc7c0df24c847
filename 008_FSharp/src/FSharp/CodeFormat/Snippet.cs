/*
 * Pairs a string with an immutable F# list of Line values as a single-case union value with
 * structural equality, ordering and hashing over both fields. Ordering and equality look at the
 * string first and reach the lines only when the strings match, while hashing mixes the lines
 * first and the string second. Line's own members handle each element of the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.CodeFormat
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class Snippet : IEquatable<Snippet>, IStructuralEquatable, IComparable<Snippet>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Compared ordinally and tested with string.Equals, so culture never affects ordering or
        /// equality; null is allowed and hashes to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item1;
        /// <summary>
        /// Each Line in the list is compared, hashed and tested through Line's own structural
        /// members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpList<Line> item2;

        /// <summary>
        /// Public factory over the internal constructor; both arguments are stored as given.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static Snippet NewSnippet(string item1, FSharpList<Line> item2) => new Snippet(item1, item2);

        [DebuggerNonUserCode]
        internal Snippet(string item1, FSharpList<Line> item2)
        {
            this.item1 = item1;
            this.item2 = item2;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
        public string Item1 => this.item1;

        [CompilationMapping(SourceConstructFlags.Field, 0, 1), DebuggerNonUserCode]
        public FSharpList<Line> Item2 => this.item2;

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag => 0;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Snippet,string>>(new PrintfFormat<FSharpFunc<Snippet, string>,Unit,string,string,string>("%+0.8A")).Invoke(this);

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Snippet,string>>(new PrintfFormat<FSharpFunc<Snippet, string>, Unit, string, string, Snippet>("%+A")).Invoke(this);

        public int CompareTo(Snippet obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Snippet x = this;
                    Snippet y = obj;
                    // The ordinal string comparison decides first: for "a" against "b" it returns
                    // a negative value at once and the line lists are never examined;
                    // CompareOrdinal also places null before any non-null string.
                    int num = string.CompareOrdinal(x.item1, y.item1);
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    // Reached only when the strings are ordinally equal, so the list comparison
                    // with the generic comparer alone decides the result.
                    return x.item2.CompareTo(y.item2, LanguagePrimitives.GenericComparer);
                }
                // A non-null Snippet sorts after null.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj) => this.CompareTo((Snippet) obj);

        /// <summary>
        /// Same order as CompareTo(Snippet), but the caller's comparer reaches only the line list,
        /// and the string is still compared ordinally. A non-Snippet obj makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            Snippet snippet = (Snippet) obj;
            if (this != null)
            {
                if (obj != null)
                {
                    Snippet x = this;
                    Snippet y = snippet;
                    int num = string.CompareOrdinal(x.item1, y.item1);
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    return x.item2.CompareTo(y.item2, comp);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                Snippet snippet = this;
                num = 0;
                // With num at 0 this is -1640531527 plus the list hash, call it n; the next step
                // adds the string hash to (n << 6) + (n >> 2) and -1640531527, so the order in
                // which the fields are mixed changes the result.
                num = -1640531527 + (snippet.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                string str = snippet.item1;
                // The string hash ignores comp, and a null string contributes 0.
                int num2 = (str != null) ? str.GetHashCode() : 0;
                num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                Snippet snippet = obj as Snippet;
                if (snippet != null)
                {
                    Snippet snippet2 = this;
                    Snippet snippet3 = snippet;
                    // string.Equals is an ordinal test that treats two nulls as equal; the
                    // supplied comparer is used only for the line lists.
                    if (string.Equals(snippet2.item1, snippet3.item1))
                    {
                        return snippet2.item2.Equals(snippet3.item2, comp);
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        public bool Equals(Snippet obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Snippet x = this;
                    Snippet snippet2 = obj;
                    if (string.Equals(x.item1, snippet2.item1))
                    {
                        // Uses FSharp.Core generic equality on the line lists and is reached only
                        // after the strings match.
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Line>>(x.item2, snippet2.item2);
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        public sealed override bool Equals(object obj)
        {
            Snippet snippet = obj as Snippet;
            return ((snippet != null) && this.Equals(snippet));
        }
    }
}
