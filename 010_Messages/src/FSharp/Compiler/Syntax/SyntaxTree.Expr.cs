/*
 * Two syntax-tree types that record debug points as union-shaped classes. DebugPointAtTry has a
 * case that carries a Range and a case with no data: an abstract base with nested case subclasses,
 * where the no-data case is a shared singleton. DebugPointAtLeafExpr has a single case, so one
 * sealed class holds its Range directly. Both format themselves through F# printf "%A", and both
 * give structural equality and hashing through F# generic equality and hash intrinsics applied to
 * the range. Equality checks Tag first, then compares ranges only when the case carries one.
 */
namespace FSharp.Compiler.Syntax {
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using FSharp.Compiler.Text;
    using Range = FSharp.Compiler.Text.Range;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Values come only from NewYes or the No property; the internal constructor keeps other code
    /// from adding subclasses outside this assembly.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class DebugPointAtTry : IEquatable<DebugPointAtTry>, IStructuralEquatable {
        // This type is logically equivalent to the following discriminated union.
        //
        // type DebugPointAtTry =
        //    | Yes of range: Range
        //    | No

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly DebugPointAtTry _unique_No = new _No();

        /// <summary>
        /// DynamicDependency tells the trimmer to keep this type's fields, nested types and
        /// properties, which printf "%A" formatting reads through reflection.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtTry))]
        [DebuggerNonUserCode]
        internal DebugPointAtTry() {
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DebugPointAtTry NewYes(Range _range) => new Yes(_range);

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsYes {
            [DebuggerNonUserCode]
            get { return this is Yes; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DebugPointAtTry No {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_No; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNo {
            [DebuggerNonUserCode]
            get { return this is _No; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag {
            [DebuggerNonUserCode]
            get { return this is _No ? 1 : 0; }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            // The DebuggerDisplay attribute calls this. It uses the "%+0.8A" format, whereas
            // ToString uses plain "%+A".
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DebugPointAtTry, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DebugPointAtTry, string>, Unit, string, string, DebugPointAtTry>("%+A")).Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp) {
            if (this is Yes yes) {
                int hash = 0;
                // hash starts at 0, so the shift terms add nothing, and the result is the constant
                // plus the range hash, wrapping on overflow. For example, a range hash of 5 gives
                // -1640531522.
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, yes._range) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            // Every No value hashes to 1, the value of Tag for that case.
            return Tag;
        }

        /// <summary>
        /// Uses the F# generic equality comparer, so this agrees with Equals(object) for values
        /// that are equal.
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(DebugPointAtTry obj, IEqualityComparer comp) {
            if (obj == null) {
                return false;
            }
            // This check makes the cast below safe. With only the nested cases shown, a matching
            // Tag of 0 means obj is also a Yes.
            if (Tag != obj.Tag) {
                return false;
            }
            if (this is Yes thisYes) {
                Yes otherYes = (Yes)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, thisYes._range, otherYes._range);
            }
            // Both values are No, which carries no data, so they are equal.
            return true;
        }

        /// <summary>
        /// A null argument, or one of another type, gives false instead of throwing.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            DebugPointAtTry other = obj as DebugPointAtTry;
            return other != null && Equals(other, comp);
        }

        public bool Equals(DebugPointAtTry obj) {
            if (obj == null) {
                return false;
            }
            if (Tag != obj.Tag) {
                return false;
            }
            if (this is Yes thisYes) {
                Yes otherYes = (Yes)obj;
                // Unlike the comparer overload, this uses the F# equivalence-relation form of
                // generic equality on the two ranges.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(thisYes._range, otherYes._range);
            }
            return true;
        }

        public sealed override bool Equals(object obj) {
            DebugPointAtTry other = obj as DebugPointAtTry;
            // Sealed, so the Yes and No subclasses cannot override equality and break its
            // agreement with GetHashCode.
            return other != null && Equals(other);
        }

        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(YesDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Yes : DebugPointAtTry {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Range _range;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtTry))]
            [DebuggerNonUserCode]
            internal Yes(Range _range) => this._range = _range;

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public Range range {
                [DebuggerNonUserCode]
                get { return this._range; }
            }
        }

        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(NoDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _No : DebugPointAtTry {
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtTry))]
            [DebuggerNonUserCode]
            internal _No() {
            }
        }

        [SpecialName]
        internal class YesDebugProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Yes _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtTry))]
            [DebuggerNonUserCode]
            public YesDebugProxy(Yes obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public Range range {
                [DebuggerNonUserCode]
                get { return _obj._range; }
            }
        }

        [SpecialName]
        internal class NoDebugProxy {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _No _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtTry))]
            [DebuggerNonUserCode]
            public NoDebugProxy(_No obj) => _obj = obj;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class DebugPointAtLeafExpr : IEquatable<DebugPointAtLeafExpr>, IStructuralEquatable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly Range item;

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DebugPointAtLeafExpr NewYes(Range item) => new DebugPointAtLeafExpr(item);

        [DebuggerNonUserCode]
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DebugPointAtLeafExpr))]
        internal DebugPointAtLeafExpr(Range item) => this.item = item;

        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public Range Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag {
            [DebuggerNonUserCode]
            get { return 0; }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DebugPointAtLeafExpr, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<DebugPointAtLeafExpr, string>, Unit, string, string, DebugPointAtLeafExpr>("%+A")).Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp) {
            int hash = 0;
            // The formula matches the Yes case of DebugPointAtTry. A leaf point and a try point
            // with the same range therefore hash alike, yet they never compare Equal, because the
            // equality methods test the type first.
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.item) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(DebugPointAtLeafExpr obj, IEqualityComparer comp) {
            if (obj == null) {
                return false;
            }
            // No Tag comparison is needed, since every instance is the same single case; only the
            // ranges decide equality.
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.item, obj.item);
        }

        public bool Equals(object obj, IEqualityComparer comp) {
            DebugPointAtLeafExpr other = obj as DebugPointAtLeafExpr;
            return other != null && Equals(other, comp);
        }

        public bool Equals(DebugPointAtLeafExpr obj) {
            if (obj == null) {
                return false;
            }
            // Equality here ignores any comparer and uses the equivalence-relation intrinsic, as
            // Equals(DebugPointAtTry) does.
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.item, obj.item);
        }

        public override bool Equals(object obj) {
            DebugPointAtLeafExpr other = obj as DebugPointAtLeafExpr;
            // A null argument, or one of another type, gives false, so mixing the two debug-point
            // types never throws.
            return other != null && Equals(other);
        }
    }
}
