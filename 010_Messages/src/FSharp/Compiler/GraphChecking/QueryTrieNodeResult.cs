/*
 * Represents the result of looking up a trie node as one of three cases: no such node, a node that
 * exposes no data, or a node that exposes a set of ints. The two cases without data come from
 * shared static instances. NodeExposesData wraps the FSharpSet<int> passed to NewNodeExposesData.
 * Case tests and Tag use runtime type checks. Equality, hashing and ordering first compare case
 * numbers 0, 1 and 2, and only look at the sets when both sides are NodeExposesData. Nested
 * debugger proxies and F# %A formatting give the debugger and ToString views.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace FSharp.Compiler.GraphChecking
{
    /// <summary>
    /// Callers get values through NodeDoesNotExist, NodeDoesNotExposeData and NewNodeExposesData.
    /// Tag, equality, hashing and ordering count any instance that is neither NodeExposesData nor
    /// _NodeDoesNotExposeData as case 0.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess]
    [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
    internal abstract class QueryTrieNodeResult
        : global::System.IEquatable<QueryTrieNodeResult>, global::System.IComparable, global::System.Collections.IStructuralEquatable, global::System.IComparable<QueryTrieNodeResult>, global::System.Collections.IStructuralComparable
    {
        /// <summary>
        /// One shared instance serves every NodeDoesNotExist request. The case carries no data, so
        /// reusing the object costs nothing and still compares equal to any other instance of the
        /// same case.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharp.Compiler.GraphChecking.QueryTrieNodeResult _unique_NodeDoesNotExist = new FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExist();

        /// <summary>
        /// The shared instance returned by NodeDoesNotExposeData, kept for the same reason as the
        /// field above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharp.Compiler.GraphChecking.QueryTrieNodeResult _unique_NodeDoesNotExposeData = new FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExposeData();

        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the nested case
        /// classes, can derive from the type.
        /// </summary>
        [DebuggerNonUserCode]
        internal QueryTrieNodeResult() { }

        /// <summary>
        /// Every read returns the same object, so two values taken from this property are also
        /// reference-equal.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static FSharp.Compiler.GraphChecking.QueryTrieNodeResult NodeDoesNotExist
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_NodeDoesNotExist;
            }
        }

        /// <summary>
        /// Uses a type test rather than a reference check against the singleton, so it is also true
        /// for any separately constructed _NodeDoesNotExist.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNodeDoesNotExist
        {
            [DebuggerNonUserCode]
            get { return this is QueryTrieNodeResult._NodeDoesNotExist; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static FSharp.Compiler.GraphChecking.QueryTrieNodeResult NodeDoesNotExposeData
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_NodeDoesNotExposeData;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNodeDoesNotExposeData
        {
            [DebuggerNonUserCode]
            get { return this is QueryTrieNodeResult._NodeDoesNotExposeData; }
        }

        /// <summary>
        /// Allocates a new case object on each call and stores the set as given, with no checks.
        /// Two calls with equal sets give distinct objects that still compare equal.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        internal static FSharp.Compiler.GraphChecking.QueryTrieNodeResult NewNodeExposesData(FSharpSet<int> item)
        {
            return new FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeExposesData(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNodeExposesData
        {
            [DebuggerNonUserCode]
            get { return this is QueryTrieNodeResult.NodeExposesData; }
        }

        /// <summary>
        /// Case numbers are NodeExposesData 2, _NodeDoesNotExposeData 1 and anything else 0. This
        /// matches the UnionCase indexes on the case members, and the same numbering drives
        /// ordering and hashing below.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return
                  this is QueryTrieNodeResult.NodeExposesData ? (2) :
                  this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
                  (0);
            }
        }

        /// <summary>
        /// Supplies the text for the DebuggerDisplay attributes on this class and on each nested
        /// case class, formatted with F# structured %A printing.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<FSharp.Compiler.GraphChecking.QueryTrieNodeResult, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Produces F# structured text naming the case and, for NodeExposesData, the contained set.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<FSharp.Compiler.GraphChecking.QueryTrieNodeResult, string>, Unit, string, string, FSharp.Compiler.GraphChecking.QueryTrieNodeResult>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by case number first, then by set contents with the generic F# comparer when both
        /// sides are NodeExposesData. A null argument gives 1, so null sorts before every instance.
        /// </summary>
        public int CompareTo(FSharp.Compiler.GraphChecking.QueryTrieNodeResult obj)
        {
            if (this is null)
            {
                return obj is null ? 0 : -1;
            }

            if (obj is null)
            {
                return 1;
            }

            // The case number is recomputed inline with the same mapping as Tag.
            int index1 =
              this is QueryTrieNodeResult.NodeExposesData ? (2) :
              this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            int index2 =
              obj is QueryTrieNodeResult.NodeExposesData ? (2) :
              obj is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            // Equal case numbers mean either both sides are NodeExposesData, so their sets decide,
            // or both are the same case without data, so they tie at 0.
            if (index1 == index2)
            {
                if (this is QueryTrieNodeResult.NodeExposesData)
                {
                    QueryTrieNodeResult.NodeExposesData tupledArg = (QueryTrieNodeResult.NodeExposesData)this;
                    QueryTrieNodeResult.NodeExposesData tupledArg_ = (QueryTrieNodeResult.NodeExposesData)obj;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpSet<int>>(LanguagePrimitives.GenericComparer, tupledArg.item, tupledArg_.item);
                }
                else
                {
                    return 0;
                }
            }
            // Only the sign is meant to be used. For example, NodeDoesNotExist (0) against
            // NodeExposesData (2) gives 0 - 2 = -2, so the missing-node case sorts first.
            return index1 - index2;
        }

        /// <summary>
        /// The object is cast directly. A non-null object of another type therefore throws
        /// InvalidCastException, while null follows the typed overload's rule and returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((FSharp.Compiler.GraphChecking.QueryTrieNodeResult)obj);
        }

        /// <summary>
        /// Gives the same ordering as the typed CompareTo, but hands the caller's comparer to the
        /// set comparison. Structural comparison through IStructuralComparable reaches the set
        /// elements this way.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            // The cast runs before any other check, so an argument of the wrong type throws here.
            QueryTrieNodeResult objTyped = (QueryTrieNodeResult)obj;
            if (this is null)
            {
                return objTyped is null ? 0 : -1;
            }

            if ((object)obj == null)
            {
                return 1;
            }

            int index1 =
              this is QueryTrieNodeResult.NodeExposesData ? (2) :
              this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            int index2 =
              objTyped is QueryTrieNodeResult.NodeExposesData ? (2) :
              objTyped is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            // Same case decision as the typed overload. Only the comparer used for the sets
            // differs.
            if (index1 == index2)
            {
                if (this is QueryTrieNodeResult.NodeExposesData)
                {
                    QueryTrieNodeResult.NodeExposesData tupledArg = (QueryTrieNodeResult.NodeExposesData)this;
                    QueryTrieNodeResult.NodeExposesData tupledArg_ = (QueryTrieNodeResult.NodeExposesData)objTyped;
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpSet<int>>(comp, tupledArg.item, tupledArg_.item);
                }
                else
                {
                    return 0;
                }
            }
            return index1 - index2;
        }

        /// <summary>
        /// A case without data hashes to its case number, 0 or 1. NodeExposesData combines the
        /// set's hash from comp with a fixed constant and a term derived from its tag.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            if (this is null)
            {
                return 0;
            }
            else
            {
                // tag1 only changes on the NodeExposesData path. It feeds the mixing term and
                // nothing else.
                int tag1 = 0;
                int h;
                if (this is QueryTrieNodeResult.NodeExposesData)
                {
                    QueryTrieNodeResult.NodeExposesData tupledArg = (QueryTrieNodeResult.NodeExposesData)this;
                    tag1 = 2;
                    // With tag1 = 2 the term is (2 << 6) + (2 >> 2) = 128 + 0 = 128, so h =
                    // -1640531527 + setHash + 128. Overflow wraps around in the default unchecked
                    // context.
                    h = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpSet<int>>(comp, tupledArg.item) + ((tag1 << 6) + (tag1 >> 2));
                }
                else
                {
                    // Only the two cases without data reach this branch, so index1 is 0 or 1 and
                    // serves directly as the hash.
                    int index1 =
                      this is QueryTrieNodeResult.NodeExposesData ? (2) :
                      this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
                      (0);

                    h = index1;
                }
                return h;
            }
        }

        /// <summary>
        /// Routes through the F# generic equality comparer, so equal sets produce equal hashes, in
        /// line with Equals. The method is sealed, so the case classes cannot change it.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Comparer-based equality. Different case numbers give false. The same case without data
        /// gives true. Two NodeExposesData values defer to comp for their sets.
        /// </summary>
        internal bool Equals(FSharp.Compiler.GraphChecking.QueryTrieNodeResult obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this is null)
            {
                return obj is null;
            }

            if ((object)obj == null)
            {
                return false;
            }

            int index1 =
              this is QueryTrieNodeResult.NodeExposesData ? (2) :
              this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            int index2 =
              obj is QueryTrieNodeResult.NodeExposesData ? (2) :
              obj is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            if (index1 == index2)
            {
                if (this is QueryTrieNodeResult.NodeExposesData)
                {
                    QueryTrieNodeResult.NodeExposesData tupledArg = (QueryTrieNodeResult.NodeExposesData)this;
                    QueryTrieNodeResult.NodeExposesData tupledArg_ = (QueryTrieNodeResult.NodeExposesData)obj;
                    // Set equality goes through the supplied comparer, which is how
                    // IStructuralEquatable callers control element comparison.
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, tupledArg.item, tupledArg_.item);
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses as, so an object of another type becomes null and yields false instead of throwing,
        /// unlike CompareTo(object).
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            FSharp.Compiler.GraphChecking.QueryTrieNodeResult objTyped = obj as FSharp.Compiler.GraphChecking.QueryTrieNodeResult;
            return this.Equals(objTyped, comp);
        }

        /// <summary>
        /// IEquatable equality. It follows the same case rules as the comparer overload but
        /// compares sets with F# generic equality, which compares elements. For example, sets built
        /// from [1; 2] and from [2; 1] are equal.
        /// </summary>
        public bool Equals(FSharp.Compiler.GraphChecking.QueryTrieNodeResult obj)
        {
            if (this is null)
            {
                return obj is null;
            }

            if ((object)obj == null)
            {
                return false;
            }

            int index1 =
              this is QueryTrieNodeResult.NodeExposesData ? (2) :
              this is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            int index2 =
              obj is QueryTrieNodeResult.NodeExposesData ? (2) :
              obj is QueryTrieNodeResult._NodeDoesNotExposeData ? (1) :
              (0);

            if (index1 == index2)
            {
                if (this is QueryTrieNodeResult.NodeExposesData)
                {
                    QueryTrieNodeResult.NodeExposesData tupledArg = (QueryTrieNodeResult.NodeExposesData)this;
                    QueryTrieNodeResult.NodeExposesData tupledArg_ = (QueryTrieNodeResult.NodeExposesData)obj;
                    // Only reached when both sides are NodeExposesData, so both casts succeed.
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpSet<int>>(tupledArg.item, tupledArg_.item);
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sealed override that funnels every object comparison into the typed Equals. A
        /// non-matching type or null gives false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            FSharp.Compiler.GraphChecking.QueryTrieNodeResult objTyped = obj as FSharp.Compiler.GraphChecking.QueryTrieNodeResult;
            return this.Equals(objTyped);
        }

        /// <summary>
        /// The case for a lookup that found no node. It has no fields, and the debugger shows it
        /// through its proxy.
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeDoesNotExistDebugProxy))]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class _NodeDoesNotExist : global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal _NodeDoesNotExist() : base() { }
        }
        /// <summary>
        /// The case for a node that was found but exposes no data. It has no fields either.
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeDoesNotExposeDataDebugProxy))]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class _NodeDoesNotExposeData : global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal _NodeDoesNotExposeData() : base() { }
        }
        /// <summary>
        /// The only case that carries data: the int set that the node exposes.
        /// </summary>
        [global::System.Serializable]
        [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [global::System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeExposesDataDebugProxy))]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class NodeExposesData : global::FSharp.Compiler.GraphChecking.QueryTrieNodeResult
        {
            /// <summary>
            /// Assigned only by the constructor. Item, equality, hashing, ordering and the debug
            /// proxy all read it.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpSet<int> item;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal NodeExposesData(FSharpSet<int> item) : base()
            {
                this.item = item;
            }

            /// <summary>
            /// The Field mapping marks this as field 0 of union case 2, the same index used by Tag.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            internal FSharpSet<int> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
        /// <summary>
        /// Debugger view of NodeDoesNotExist. It holds the instance but shows no members, since the
        /// case has no data.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class NodeDoesNotExistDebugProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExist _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            public NodeDoesNotExistDebugProxy(FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExist obj)
            {
                this._obj = obj;
            }
        }
        /// <summary>
        /// Debugger view of NodeDoesNotExposeData. Like the proxy above, it shows nothing beyond
        /// the case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class NodeDoesNotExposeDataDebugProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExposeData _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            public NodeDoesNotExposeDataDebugProxy(FSharp.Compiler.GraphChecking.QueryTrieNodeResult._NodeDoesNotExposeData obj)
            {
                this._obj = obj;
            }
        }
        /// <summary>
        /// Debugger view of NodeExposesData. It surfaces the set through Item so the hidden field
        /// shows in watch windows.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class NodeExposesDataDebugProxy
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeExposesData _obj;

            [global::System.Diagnostics.DebuggerNonUserCode]
            public NodeExposesDataDebugProxy(FSharp.Compiler.GraphChecking.QueryTrieNodeResult.NodeExposesData obj)
            {
                this._obj = obj;
            }

            /// <summary>
            /// Reads the wrapped instance's field directly, so the debugger always shows the set
            /// that equality and ordering use.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public FSharpSet<int> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._obj.item;
                }
            }
        }
    }
}
