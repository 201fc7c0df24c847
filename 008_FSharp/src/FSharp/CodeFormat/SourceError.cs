/*
 * Holds two integer pairs, an ErrorKind and a string as a single-case union value with structural
 * equality, ordering and hashing. Ordering checks the fields in declared order, each integer pair
 * lexicographically, and stops at the first difference. Equality also goes field by field, while
 * hashing mixes the fields in reverse order. A caller's comparer reaches only the ErrorKind field;
 * the integer pairs are compared by value and the string ordinally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace FSharp.CodeFormat
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class SourceError : IEquatable<SourceError>, IStructuralEquatable, IComparable<SourceError>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Must be non-null for comparison, hashing and Equals(object, IEqualityComparer), which
        /// read Item1 and Item2 of both pairs directly and throw NullReferenceException otherwise.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Tuple<int, int> item1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Tuple<int, int> item2;
        /// <summary>
        /// Compared, tested and hashed through ErrorKind's own members, with the caller's comparer
        /// where one is given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly ErrorKind item3;
        /// <summary>
        /// Compared with string.CompareOrdinal and string.Equals, so results do not depend on
        /// culture; null is allowed and hashes to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item4;

        /// <summary>
        /// Public factory over the internal constructor; the arguments are stored as given, without
        /// validation.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static SourceError NewSourceError(Tuple<int, int> item1, Tuple<int, int> item2, ErrorKind item3, string item4) => new SourceError(item1, item2, item3, item4);

        [DebuggerNonUserCode]
        internal SourceError(Tuple<int, int> item1, Tuple<int, int> item2, ErrorKind item3, string item4)
        {
            this.item1 = item1;
            this.item2 = item2;
            this.item3 = item3;
            this.item4 = item4;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
        public Tuple<int, int> Item1 => this.item1;

        [CompilationMapping(SourceConstructFlags.Field, 0, 1), DebuggerNonUserCode]
        public Tuple<int, int> Item2 => this.item2;

        [CompilationMapping(SourceConstructFlags.Field, 0, 2), DebuggerNonUserCode]
        public ErrorKind Item3 => this.item3;

        [CompilationMapping(SourceConstructFlags.Field, 0, 3), DebuggerNonUserCode]
        public string Item4 => this.item4;

        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag => 0;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SourceError,string>>(new PrintfFormat<FSharpFunc<SourceError, string>,Unit,string,string,string>("%+0.8A")).Invoke(this);

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SourceError,string>>(new PrintfFormat<FSharpFunc<SourceError, string>, Unit, string, string, SourceError>("%+A")).Invoke(this);

        public int CompareTo(SourceError obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    SourceError x = this;
                    SourceError y = obj;
                    Tuple<int, int> tuple = x.item1;
                    Tuple<int, int> tuple2 = y.item1;
                    int num = tuple.Item1;
                    int num2 = tuple.Item2;
                    int num3 = tuple2.Item1;
                    int num4 = tuple2.Item2;
                    // Lexicographic order on the first pair: (3,5) against (3,7) ties on 3, then 5
                    // < 7 yields -1. These steps only ever produce -1, 0 or 1.
                    int num5 = (num < num3) ? -1 : ((num > num3) ? 1 : 0);
                    int num6 = (num5 != 0) ? num5 : ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
                    int num7 = num6;
                    if (num7 < 0)
                        return num7;
                    else if (num7 > 0)
                        return num7;
                    // The locals are reused with shifted roles: num2 and num3 now hold this pair
                    // and num4 and num5 the other, so num2 is compared with num4 and num3 with
                    // num5.
                    tuple = x.item2;
                    tuple2 = y.item2;
                    num2 = tuple.Item1;
                    num3 = tuple.Item2;
                    num4 = tuple2.Item1;
                    num5 = tuple2.Item2;
                    int num8 = (num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0);
                    int num9 = (num8 != 0) ? num8 : ((num3 < num5) ? -1 : ((num3 > num5) ? 1 : 0));
                    num = num9;
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    // ErrorKind and the message matter only when both pairs tie; their comparisons
                    // may return values beyond -1 to 1, which are passed through unchanged.
                    ErrorKind item = x.item3;
                    ErrorKind kind2 = y.item3;
                    num2 = item.CompareTo(kind2, LanguagePrimitives.GenericComparer);
                    if (num2 < 0)
                        return num2;
                    else if (num2 > 0)
                        return num2;
                    // Last tie-breaker; CompareOrdinal orders null before any non-null string.
                    return string.CompareOrdinal(x.item4, y.item4);
                }
                // A non-null SourceError sorts after null.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj) => this.CompareTo((SourceError) obj);

        /// <summary>
        /// Same field order as CompareTo(SourceError); the comparer is passed only to ErrorKind,
        /// and a non-SourceError obj makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            SourceError error = (SourceError) obj;
            if (this != null)
            {
                if (obj != null)
                {
                    SourceError x = this;
                    SourceError y = error;
                    Tuple<int, int> tuple = x.item1;
                    Tuple<int, int> tuple2 = y.item1;
                    int num = tuple.Item1;
                    int num2 = tuple.Item2;
                    int num3 = tuple2.Item1;
                    int num4 = tuple2.Item2;
                    int num7 = (num < num3) ? -1 : ((num > num3) ? 1 : 0);
                    int num8 = (num7 != 0) ? num7 : ((num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0));
                    int num5 = num8;
                    if (num5 < 0)
                        return num5;
                    else if (num5 > 0)
                        return num5;
                    // After the reuse, num2 pairs with num4 and num3 with num7.
                    tuple = x.item2;
                    tuple2 = y.item2;
                    num2 = tuple.Item1;
                    num3 = tuple.Item2;
                    num4 = tuple2.Item1;
                    num7 = tuple2.Item2;
                    int num9 = (num2 < num4) ? -1 : ((num2 > num4) ? 1 : 0);
                    int num10 = (num9 != 0) ? num9 : ((num3 < num7) ? -1 : ((num3 > num7) ? 1 : 0));
                    num = num10;
                    if (num < 0)
                        return num;
                    else if (num > 0)
                        return num;
                    ErrorKind item = x.item3;
                    ErrorKind kind2 = y.item3;
                    num2 = item.CompareTo(kind2, comp);
                    if (num2 < 0)
                        return num2;
                    else if (num2 > 0)
                        return num2;
                    return string.CompareOrdinal(x.item4, y.item4);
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
                SourceError error = this;
                num = 0;
                // Fields are mixed in reverse order, message first, each step computing
                // -1640531527 + value + (num << 6) + (num >> 2); starting from 0, the message step
                // leaves -1640531527 plus the string hash, or exactly -1640531527 for a null
                // message.
                string str = error.item4;
                int num2 = (str != null) ? str.GetHashCode() : 0;
                num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                // The ErrorKind hash is taken with the caller's comparer.
                num = -1640531527 + (error.item3.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                Tuple<int, int> tuple = error.item2;
                num2 = tuple.Item1;
                // Each integer pair folds to (a * 33) ^ b before mixing, since + binds tighter
                // than ^; for (2,3) that is 66 ^ 3 = 65.
                num = -1640531527 + (((num2 << 5) + num2 ^ tuple.Item2) + ((num << 6) + (num >> 2)));
                tuple = error.item1;
                num2 = tuple.Item1;
                num = -1640531527 + (((num2 << 5) + num2 ^ tuple.Item2) + ((num << 6) + (num >> 2)));
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Field-by-field test that stops at the first mismatch: the integer pairs are compared
        /// with ==, only ErrorKind uses comp, and the message uses ordinal string.Equals. A null or
        /// non-SourceError obj gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                SourceError error = obj as SourceError;
                if (error != null)
                {
                    SourceError error2 = this;
                    SourceError error3 = error;
                    Tuple<int, int> tuple = error2.item1;
                    Tuple<int, int> tuple2 = error3.item1;
                    int num = tuple.Item1;
                    int num2 = tuple.Item2;
                    int num3 = tuple2.Item1;
                    int num4 = tuple2.Item2;
                    if ((num == num3) && (num2 == num4))
                    {
                        tuple = error2.item2;
                        tuple2 = error3.item2;
                        num = tuple.Item1;
                        num2 = tuple.Item2;
                        num3 = tuple2.Item1;
                        num4 = tuple2.Item2;
                        if ((num == num3) && (num2 == num4))
                        {
                            ErrorKind item = error2.item3;
                            ErrorKind kind2 = error3.item3;
                            if (item.Equals(kind2, comp))
                            {
                                return string.Equals(error2.item4, error3.item4);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        public bool Equals(SourceError obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    SourceError x = this;
                    SourceError error2 = obj;
                    // The pairs are tested with FSharp.Core generic equality and ErrorKind with
                    // its own Equals, without any external comparer.
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<int, int>>(x.item1, error2.item1) &&
                        LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<int, int>>(x.item2, error2.item2) &&
                        x.item3.Equals(error2.item3))
                    {
                        return string.Equals(x.item4, error2.item4);
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// Returns false for null or any non-SourceError object; otherwise defers to
        /// Equals(SourceError).
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            SourceError error = obj as SourceError;
            return ((error != null) && this.Equals(error));
        }
    }
}
