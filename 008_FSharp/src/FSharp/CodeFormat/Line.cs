/*
 * Wraps one immutable F# list of TokenSpan values as a single-case union value with structural
 * equality, ordering, hashing and printf-based text. Every comparison, equality and hash member
 * delegates to that list, passing either the caller's comparer or the FSharp.Core generic one, so
 * two Lines with equal token lists act as equal keys.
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
    public sealed class Line : IEquatable<Line>, IStructuralEquatable, IComparable<Line>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Set once by the constructor and never reassigned; comparison, equality and hashing read
        /// only this list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpList<TokenSpan> item;

        /// <summary>
        /// Public factory over the internal constructor; it stores the given list reference as is,
        /// without checks.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static Line NewLine(FSharpList<TokenSpan> item) => new Line(item);

        [DebuggerNonUserCode]
        internal Line(FSharpList<TokenSpan> item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
        public FSharpList<TokenSpan> Item => this.item;

        /// <summary>
        /// Always 0 because the union has exactly one case.
        /// </summary>
        [DebuggerNonUserCode, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag => 0;

        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Line,string>>(new PrintfFormat<FSharpFunc<Line, string>,Unit,string,string,string>("%+0.8A")).Invoke(this);

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Line,string>>(new PrintfFormat<FSharpFunc<Line, string>, Unit, string, string, Line>("%+A")).Invoke(this);

        /// <summary>
        /// A non-null Line sorts after null; otherwise the two token lists are compared element by
        /// element with the FSharp.Core generic comparer, so the first differing TokenSpan decides.
        /// </summary>
        public int CompareTo(Line obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Line x = this;
                    Line y = obj;
                    return x.item.CompareTo(y.item, LanguagePrimitives.GenericComparer);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is not a Line; a null obj casts fine and
        /// yields 1.
        /// </summary>
        public int CompareTo(object obj) => this.CompareTo((Line) obj);

        /// <summary>
        /// Same ordering as CompareTo(Line), but the caller's comparer is passed down to the
        /// TokenSpan elements.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            Line line = (Line) obj;
            if (this != null)
            {
                if (obj != null)
                {
                    Line x = this;
                    Line y = line;
                    return x.item.CompareTo(y.item, comp);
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
                Line line = this;
                num = 0;
                // Because num starts at 0, this reduces to -1640531527 plus the list hash; a list
                // hash of 5 gives -1640531522, and the addition wraps on overflow in the default
                // unchecked context.
                num = -1640531527 + (line.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Returns false for any obj that is not a Line, null included; otherwise the two lists are
        /// compared with the supplied comparer.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                Line line = obj as Line;
                if (line != null)
                {
                    Line line2 = this;
                    Line y = line;
                    return line2.item.Equals(y.item, comp);
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// Uses FSharp.Core generic equality on the two lists rather than a passed comparer; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(Line obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    Line x = this;
                    Line line2 = obj;
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<TokenSpan>>(x.item, line2.item);
                }
                return false;
            }
            return obj == null;
        }

        public sealed override bool Equals(object obj)
        {
            Line line = obj as Line;
            return ((line != null) && this.Equals(line));
        }
    }
}
