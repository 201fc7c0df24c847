/*
 * Defines a lazily evaluated list as a two-case union: a shared empty case, and a Cons cell that
 * holds a head value and a Lazy that yields the rest of the list. Callers build cells with NewCons
 * and the Nil singleton, then test the case with IsNil, IsCons or Tag and read Item1 and Item2
 * from a Cons. Equality and hashing look at each cell's head and at the Lazy tail object it holds.
 * Nested proxy classes shape how the debugger shows each case.
 */
namespace FSharp.CompilerBinding
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The class is abstract and its constructor is internal, so instances come from the nested
    /// _Nil and Cons cases or from other derived types in this assembly.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), DebuggerDisplay("{__DebugDisplay(),nq}"), CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class LazyList<T> : IEquatable<LazyList<T>>, IStructuralEquatable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LazyList<T> _unique_Nil = new _Nil();

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static LazyList<T> Nil
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_Nil;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsNil
        {
            [DebuggerNonUserCode]
            get
            {
                // A type test rather than a reference check against _unique_Nil, so any _Nil
                // instance counts as empty.
                return (this is _Nil);
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static LazyList<T> NewCons(T item1, Lazy<LazyList<T>> item2)
        {
            return new Cons(item1, item2);
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsCons
        {
            [DebuggerNonUserCode]
            get
            {
                return (this is Cons);
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                LazyList<T> list = this;
                // Any instance that is not a Cons yields 0, so Nil is 0 and Cons is 1; both Equals
                // overloads rely on this to reject mixed cases before casting.
                return ((!(list is Cons) ? 0 : 1));
            }
        }

        [DebuggerNonUserCode, SpecialName]
        internal object __DebugDisplay()
        {
            // Used by the DebuggerDisplay attributes; renders the list with F# %A structured
            // formatting.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LazyList<T>, string>>(new PrintfFormat<FSharpFunc<LazyList<T>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // An empty list always hashes to 0.
            if (this is _Nil)
            {
                return 0;
            }
            Cons cons = (Cons)this;
            int hash = 1;
            // Mixes the tail hash first, then the head. Starting from hash = 1, the shift term is
            // (1 << 6) + (1 >> 2) = 64 + 0 = 64, so this step gives -1640531527 + tailHash + 64.
            // The head step repeats this with the new hash. The additions wrap around rather than
            // throw unless checked arithmetic is enabled.
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Lazy<LazyList<T>>>(comp, cons.item2) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, cons.item1) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public sealed override int GetHashCode()
        {
            // Routes the plain override through F#'s generic equality comparer, so it matches the
            // comparer-based overload.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            LazyList<T> other = obj as LazyList<T>;
            if (other == null)
            {
                return false;
            }
            // Tags are compared first, so the cast to Cons below only runs when both sides are
            // Cons.
            if (this.Tag != other.Tag)
            {
                return false;
            }
            Cons thisCons = this as Cons;
            if (thisCons == null)
            {
                // Equal tags and a receiver that is not a Cons mean both lists are empty.
                return true;
            }
            Cons otherCons = (Cons)other;
            // Head and tail both go through the supplied comparer. The tail compared is the Lazy
            // object itself, and this method does not read its Value.
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(comp, thisCons.item1, otherCons.item1)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Lazy<LazyList<T>>>(comp, thisCons.item2, otherCons.item2);
        }

        public bool Equals(LazyList<T> obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this.Tag != obj.Tag)
            {
                return false;
            }
            Cons thisCons = this as Cons;
            if (thisCons == null)
            {
                return true;
            }
            Cons otherCons = (Cons)obj;
            // Same shape as the comparer overload, but it uses F#'s ER generic equality instead of
            // a comparer from the caller.
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(thisCons.item1, otherCons.item1)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Lazy<LazyList<T>>>(thisCons.item2, otherCons.item2);
        }

        public sealed override bool Equals(object obj)
        {
            LazyList<T> other = obj as LazyList<T>;
            if (other == null)
            {
                return false;
            }
            // Funnels object equality into the typed overload, so both give the same result.
            return this.Equals(other);
        }

        /// <summary>
        /// Internal, so code outside this assembly cannot add cases.
        /// </summary>
        [DebuggerNonUserCode]
        internal LazyList()
        {
        }

        [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}"), DebuggerTypeProxy(typeof(LazyList<>._NilDebugTypeProxy))]
        internal class _Nil : LazyList<T>
        {
            [DebuggerNonUserCode]
            internal _Nil()
            {
            }
        }

        [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}"), DebuggerTypeProxy(typeof(LazyList<>.ConsDebugTypeProxy))]
        public class Cons : LazyList<T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly T item1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Lazy<LazyList<T>> item2;

            [DebuggerNonUserCode]
            internal Cons(T item1, Lazy<LazyList<T>> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
            public T Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 1), DebuggerNonUserCode]
            public Lazy<LazyList<T>> Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item2;
                }
            }
        }

        [SpecialName]
        internal class _NilDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LazyList<T>._Nil _obj;

            [DebuggerNonUserCode]
            public _NilDebugTypeProxy(LazyList<T>._Nil obj)
            {
                this._obj = obj;
            }
        }

        [SpecialName]
        internal class ConsDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LazyList<T>.Cons _obj;

            [DebuggerNonUserCode]
            public ConsDebugTypeProxy(LazyList<T>.Cons obj)
            {
                this._obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
            public T Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 1), DebuggerNonUserCode]
            public Lazy<LazyList<T>> Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item2;
                }
            }
        }
    }

}
