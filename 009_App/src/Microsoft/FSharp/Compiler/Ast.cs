/*
 * Defines two tagged-union hierarchies: SequencePointInfoForForLoop and
 * SequencePointInfoForWhileLoop. Each has one case that carries a Range.range and one case that
 * carries nothing. Callers build values through the static factory, or for the while-loop empty
 * case through a shared static property. They then tell the cases apart with the Is* properties or
 * Tag. Equality, hashing and ordering all check Tag first and compare the stored range only when
 * both sides are the range-carrying case. Nested debug-view classes and __DebugDisplay control how
 * instances look in a debugger.
 */
namespace Microsoft.FSharp.Compiler {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Text;
    using Microsoft.FSharp.Compiler;
    
    internal static partial class Ast {
    #region SequencePointInfoForForLoop Node classes
        
        internal abstract partial class SequencePointInfoForForLoop : IEquatable<SequencePointInfoForForLoop>, IStructuralEquatable, IComparable<SequencePointInfoForForLoop>, IComparable, IStructuralComparable {

            /// <summary>
            /// True only when this instance is the field-less _NoSequencePointAtForLoop case; it is
            /// a plain runtime type test.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal bool IsNoSequencePointAtForLoop {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForForLoop _unionEqualityObj = this;
                    return _unionEqualityObj is _NoSequencePointAtForLoop;
                }
            }
            
            /// <summary>
            /// Each call allocates a new SequencePointAtForLoop. Two calls with equal ranges give
            /// distinct objects, which still compare equal through Equals and CompareTo because
            /// those compare the stored ranges.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            internal static SequencePointInfoForForLoop NewSequencePointAtForLoop(Range.range item) {
                return new SequencePointAtForLoop(item);
            }
            
            /// <summary>
            /// True only for the range-carrying case, so for any instance exactly one of the two
            /// Is* properties is true.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal bool IsSequencePointAtForLoop {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForForLoop _unionEqualityObj = this;
                    return _unionEqualityObj is SequencePointAtForLoop;
                }
            }
            /// <summary>
            /// Returns 1 for _NoSequencePointAtForLoop and 0 for everything else. CompareTo
            /// subtracts tags, so a range case sorts before an empty case: comparing a range case
            /// (0) with an empty case (1) gives 0 - 1 = -1.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal int Tag {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForForLoop _unionEqualityObj = this;
                    bool _match;
                    if (_unionEqualityObj is _NoSequencePointAtForLoop) {
                        _match = true;
                    }
                    else {
                        _match = false;
                    }
                    if (_match) {
                        return 1;
                    }
                    else {
                        return 0;
                    }
                }
            }
            
            /// <summary>
            /// Formats the instance with the F# structured "%+0.8A" printf format. The
            /// DebuggerDisplay attribute on the case classes calls this to build the debugger text.
            /// </summary>
            [DebuggerNonUserCode()]
            [SpecialName()]
            internal object __DebugDisplay() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SequencePointInfoForForLoop, string>>(new PrintfFormat<FSharpFunc<SequencePointInfoForForLoop, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Routes into the structural overload with LanguagePrimitives.GenericComparer, so
            /// ranges are ordered by F# generic comparison. A null argument reaches the null check
            /// there and yields 1.
            /// </summary>
            public int CompareTo(SequencePointInfoForForLoop obj) {
                return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type, while a null
            /// argument passes the cast and compares as 1.
            /// </summary>
            public int CompareTo(object obj) {
                return this.CompareTo((SequencePointInfoForForLoop)obj);
            }

            /// <summary>
            /// Ordering steps: null sorts below everything (returns 1), then different tags decide
            /// by subtraction, then equal tags fall through to the payload.
            /// </summary>
            public int CompareTo(object obj, IComparer comp) {
                SequencePointInfoForForLoop other = (SequencePointInfoForForLoop)obj;
                if (other == null) {
                    return 1;
                }
                int thisTag = this.Tag;
                int otherTag = other.Tag;
                if (thisTag != otherTag) {
                    return thisTag - otherTag;
                }
                // Tags are equal here, so if this is not the range case both sides are empty and
                // are equal.
                SequencePointAtForLoop thisCase = this as SequencePointAtForLoop;
                if (thisCase == null) {
                    return 0;
                }
                // The cast cannot fail, because the equal tags guarantee other is also the range
                // case; only the ranges are compared, using the supplied comparer.
                SequencePointAtForLoop otherCase = (SequencePointAtForLoop)other;
                return thisCase.item.CompareTo((object)otherCase.item, comp);
            }

            /// <summary>
            /// The range case hashes to -1640531527 plus the range's hash under comp. The empty
            /// case always hashes to 1, so every empty instance shares one hash, which matches
            /// Equals treating them all as equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) {
                SequencePointAtForLoop thisCase = this as SequencePointAtForLoop;
                if (thisCase != null) {
                    return -1640531527 + thisCase.item.GetHashCode(comp);
                }
                return 1;
            }

            /// <summary>
            /// Sealed so that no case class can override it; uses GenericEqualityComparer for the
            /// range hash.
            /// </summary>
            public sealed override int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Unlike CompareTo, an argument of another type or null gives false instead of
            /// throwing, because of the 'as' cast.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) {
                SequencePointInfoForForLoop other = obj as SequencePointInfoForForLoop;
                if (other == null) {
                    return false;
                }
                if (this.Tag != other.Tag) {
                    return false;
                }
                // Matching tags plus no range payload means both are empty cases, which are always
                // equal.
                SequencePointAtForLoop thisCase = this as SequencePointAtForLoop;
                if (thisCase == null) {
                    return true;
                }
                // Tags matched, so this cast to the range case is valid; the ranges are compared
                // with the caller's comparer.
                SequencePointAtForLoop otherCase = (SequencePointAtForLoop)other;
                return thisCase.item.Equals((object)otherCase.item, comp);
            }

            /// <summary>
            /// The typed overload compares ranges with F#'s ER generic equality intrinsic rather
            /// than a supplied comparer.
            /// </summary>
            public bool Equals(SequencePointInfoForForLoop obj) {
                if (obj == null) {
                    return false;
                }
                if (this.Tag != obj.Tag) {
                    return false;
                }
                SequencePointAtForLoop thisCase = this as SequencePointAtForLoop;
                if (thisCase == null) {
                    return true;
                }
                SequencePointAtForLoop otherCase = (SequencePointAtForLoop)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Range.range>(thisCase.item, otherCase.item);
            }

            /// <summary>
            /// Sealed; filters out non-matching types, then defers to the typed Equals, so object
            /// and typed equality agree.
            /// </summary>
            public sealed override bool Equals(object obj) {
                SequencePointInfoForForLoop other = obj as SequencePointInfoForForLoop;
                if (other == null) {
                    return false;
                }
                return this.Equals(other);
            }
            
            /// <summary>
            /// Range-carrying case. Its single readonly field fixes the range at construction, so a
            /// value can be shared without being changed.
            /// </summary>
            [Serializable()]
            [SpecialName()]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(SequencePointAtForLoopDebugView))]
            internal class SequencePointAtForLoop : SequencePointInfoForForLoop {
                
                [DebuggerNonUserCode()]
                internal SequencePointAtForLoop(Range.range item) {
                    this.item = item;
                }
                
                /// <summary>
                /// Hidden from the debugger; the Item property and SequencePointAtForLoopDebugView
                /// expose the same value instead.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Range.range item;
                
                /// <summary>
                /// CompilationMapping marks this as field 0 of union case 0, matching the factory's
                /// UnionCase 0 tag.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode()]
                internal Range.range Item {
                    [DebuggerNonUserCode()]
                    get {
                        return this.item;
                    }
                }
            }
            
            /// <summary>
            /// Case with no payload. All its instances are equal to each other, hash to 1 and get
            /// Tag 1.
            /// </summary>
            [Serializable()]
            [SpecialName()]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(NoSequencePointAtForLoopDebugView))]
            internal class _NoSequencePointAtForLoop : SequencePointInfoForForLoop {
                
                [DebuggerNonUserCode()]
                internal _NoSequencePointAtForLoop() {
                }
            }
            
            /// <summary>
            /// Used by the DebuggerTypeProxy on SequencePointAtForLoop, so the debugger shows only
            /// Item rather than the raw field.
            /// </summary>
            [SpecialName()]
            internal class SequencePointAtForLoopDebugView {
                
                [DebuggerNonUserCode()]
                public SequencePointAtForLoopDebugView(SequencePointInfoForForLoop.SequencePointAtForLoop obj) {
                    this._obj = obj;
                }
                
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode()]
                public Range.range Item {
                    [DebuggerNonUserCode()]
                    get {
                        return this._obj.item;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal SequencePointInfoForForLoop.SequencePointAtForLoop _obj;
            }
            
            /// <summary>
            /// Proxy for the empty case; its only field is hidden from the debugger, so no members
            /// are shown for that case.
            /// </summary>
            [SpecialName()]
            internal class NoSequencePointAtForLoopDebugView {
                
                [DebuggerNonUserCode()]
                public NoSequencePointAtForLoopDebugView(SequencePointInfoForForLoop._NoSequencePointAtForLoop obj) {
                    this._obj = obj;
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal SequencePointInfoForForLoop._NoSequencePointAtForLoop _obj;
            }
        }
    #endregion    
    #region SequencePointInfoForWhileLoop Node classes
        
        [Serializable()]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
        internal abstract partial class SequencePointInfoForWhileLoop : IEquatable<SequencePointInfoForWhileLoop>, IStructuralEquatable, IComparable<SequencePointInfoForWhileLoop>, IComparable, IStructuralComparable {
            
            /// <summary>
            /// Single shared empty-case instance returned by NoSequencePointAtWhileLoop, so callers
            /// do not need to allocate new empty values.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SequencePointInfoForWhileLoop _unique_NoSequencePointAtWhileLoop = new SequencePointInfoForWhileLoop._NoSequencePointAtWhileLoop();

            /// <summary>
            /// Internal constructor; values are created through the factory, the singleton property
            /// or the nested case classes.
            /// </summary>
            [DebuggerNonUserCode()]
            internal SequencePointInfoForWhileLoop() {
            }

            /// <summary>
            /// Returns the same cached object on every read, so reference checks against it work
            /// for values obtained here. Equality does not rely on that, because it goes by Tag.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal static SequencePointInfoForWhileLoop NoSequencePointAtWhileLoop {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                get {
                    return _unique_NoSequencePointAtWhileLoop;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal bool IsNoSequencePointAtWhileLoop {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForWhileLoop _unionEqualityObj = this;
                    return _unionEqualityObj is _NoSequencePointAtWhileLoop;
                }
            }
            
            /// <summary>
            /// Allocates a new range case on each call; the UnionCase 0 mapping agrees with Tag
            /// returning 0 for this case.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            internal static SequencePointInfoForWhileLoop NewSequencePointAtWhileLoop(Range.range item) {
                return new SequencePointAtWhileLoop(item);
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal bool IsSequencePointAtWhileLoop {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForWhileLoop _unionEqualityObj = this;
                    return _unionEqualityObj is SequencePointAtWhileLoop;
                }
            }
            /// <summary>
            /// Same scheme as the for-loop union: 1 for the empty case and 0 for the range case, so
            /// range cases sort first.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode()]
            internal int Tag {
                [DebuggerNonUserCode()]
                get {
                    SequencePointInfoForWhileLoop _unionEqualityObj = this;
                    bool _match;
                    if (_unionEqualityObj is _NoSequencePointAtWhileLoop) {
                        _match = true;
                    }
                    else {
                        _match = false;
                    }
                    if (_match) {
                        return 1;
                    }
                    else {
                        return 0;
                    }
                }
            }
            
            /// <summary>
            /// Feeds the "%+0.8A" structured formatter for the DebuggerDisplay attributes on the
            /// while-loop case classes.
            /// </summary>
            [DebuggerNonUserCode()]
            [SpecialName()]
            internal object __DebugDisplay() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SequencePointInfoForWhileLoop, string>>(new PrintfFormat<FSharpFunc<SequencePointInfoForWhileLoop, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Goes through GenericComparer; null compares as 1 in the structural overload.
            /// </summary>
            public int CompareTo(SequencePointInfoForWhileLoop obj) {
                return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
            }

            /// <summary>
            /// A value of another type makes the cast throw; null passes through.
            /// </summary>
            public int CompareTo(object obj) {
                return this.CompareTo((SequencePointInfoForWhileLoop)obj);
            }

            /// <summary>
            /// Null gives 1, a tag difference decides next, and the ranges are compared only when
            /// both are range cases.
            /// </summary>
            public int CompareTo(object obj, IComparer comp) {
                SequencePointInfoForWhileLoop other = (SequencePointInfoForWhileLoop)obj;
                if (other == null) {
                    return 1;
                }
                int thisTag = this.Tag;
                int otherTag = other.Tag;
                if (thisTag != otherTag) {
                    return thisTag - otherTag;
                }
                SequencePointAtWhileLoop thisCase = this as SequencePointAtWhileLoop;
                if (thisCase == null) {
                    return 0;
                }
                // Equal tags guarantee that other is the range case, so this cast is valid.
                SequencePointAtWhileLoop otherCase = (SequencePointAtWhileLoop)other;
                return thisCase.item.CompareTo((object)otherCase.item, comp);
            }

            /// <summary>
            /// -1640531527 plus the range hash for the range case, and a constant 1 for every empty
            /// instance, whether it is the singleton or a separately constructed one.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) {
                SequencePointAtWhileLoop thisCase = this as SequencePointAtWhileLoop;
                if (thisCase != null) {
                    return -1640531527 + thisCase.item.GetHashCode(comp);
                }
                return 1;
            }

            public sealed override int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns false for null or a foreign type instead of throwing, then checks the tag,
            /// then compares ranges with comp.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) {
                SequencePointInfoForWhileLoop other = obj as SequencePointInfoForWhileLoop;
                if (other == null) {
                    return false;
                }
                if (this.Tag != other.Tag) {
                    return false;
                }
                SequencePointAtWhileLoop thisCase = this as SequencePointAtWhileLoop;
                if (thisCase == null) {
                    return true;
                }
                SequencePointAtWhileLoop otherCase = (SequencePointAtWhileLoop)other;
                return thisCase.item.Equals((object)otherCase.item, comp);
            }

            /// <summary>
            /// Uses the ER generic equality intrinsic for ranges; two empty cases are equal even
            /// when they are different objects.
            /// </summary>
            public bool Equals(SequencePointInfoForWhileLoop obj) {
                if (obj == null) {
                    return false;
                }
                if (this.Tag != obj.Tag) {
                    return false;
                }
                SequencePointAtWhileLoop thisCase = this as SequencePointAtWhileLoop;
                if (thisCase == null) {
                    return true;
                }
                SequencePointAtWhileLoop otherCase = (SequencePointAtWhileLoop)obj;
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Range.range>(thisCase.item, otherCase.item);
            }

            /// <summary>
            /// Sealed; checks the type and then delegates to the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj) {
                SequencePointInfoForWhileLoop other = obj as SequencePointInfoForWhileLoop;
                if (other == null) {
                    return false;
                }
                return this.Equals(other);
            }
            
            /// <summary>
            /// Range-carrying while-loop case; the readonly field makes the stored range fixed once
            /// it is built.
            /// </summary>
            [Serializable()]
            [SpecialName()]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(SequencePointAtWhileLoopDebugView))]
            internal class SequencePointAtWhileLoop : SequencePointInfoForWhileLoop {

                /// <summary>
                /// Hidden from the debugger in favour of Item and the debug-view proxy.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Range.range item;
                
                [DebuggerNonUserCode()]
                internal SequencePointAtWhileLoop(Range.range item) {
                    this.item = item;
                }
 
                /// <summary>
                /// Mapped as field 0 of union case 0.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode()]
                internal Range.range Item {
                    [DebuggerNonUserCode()]
                    get {
                        return this.item;
                    }
                }
            }
            
            [Serializable()]
            [SpecialName()]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(NoSequencePointAtWhileLoopDebugView))]
            internal class _NoSequencePointAtWhileLoop : SequencePointInfoForWhileLoop {
                
                /// <summary>
                /// Has no fields, so every instance compares equal to every other one; the shared
                /// _unique_NoSequencePointAtWhileLoop is the one normally used.
                /// </summary>
                [DebuggerNonUserCode()]
                internal _NoSequencePointAtWhileLoop() {
                }
            }
            
            /// <summary>
            /// DebuggerTypeProxy target that shows only Item for the range case.
            /// </summary>
            [SpecialName()]
            internal class SequencePointAtWhileLoopDebugView {
                
                [DebuggerNonUserCode()]
                public SequencePointAtWhileLoopDebugView(SequencePointInfoForWhileLoop.SequencePointAtWhileLoop obj) {
                    this._obj = obj;
                }
                
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode()]
                public Range.range Item {
                    [DebuggerNonUserCode()]
                    get {
                        return this._obj.item;
                    }
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal SequencePointInfoForWhileLoop.SequencePointAtWhileLoop _obj;
            }
            
            /// <summary>
            /// Proxy for the empty while-loop case; its single field is hidden, so the debugger
            /// shows nothing beneath it.
            /// </summary>
            [SpecialName()]
            internal class NoSequencePointAtWhileLoopDebugView {
                
                [DebuggerNonUserCode()]
                public NoSequencePointAtWhileLoopDebugView(SequencePointInfoForWhileLoop._NoSequencePointAtWhileLoop obj) {
                    this._obj = obj;
                }
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal SequencePointInfoForWhileLoop._NoSequencePointAtWhileLoop _obj;
            }
        }
    #endregion
    }
}
