/*
 * Gives equality, ordering, hashing and text formatting to two payload-free F# union types nested
 * in AsciiParser, tokenId and nonTerminalId, and defines the 26 case values of nonTerminalId. A
 * value of either type carries nothing but an integer tag. Equality and hashing read only that
 * tag, so two objects with the same tag act as the same key in dictionaries and sets. Ordering
 * follows tag order, found by subtracting tags. ToString and the debugger text go through F#
 * structured printf formatting, which finds the case names through the CompilationMapping metadata
 * on the union.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

namespace FSharp.Compiler.AbstractIL {
  internal static partial class AsciiParser {
    internal sealed partial class tokenId : IEquatable<tokenId>, IComparable, IComparable<tokenId>, IStructuralComparable, IStructuralEquatable
    {
        /// <summary>
        /// Builds the text a debugger shows for the value, using the same F# structured printing as
        /// ToString but with a different format string.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<tokenId, string>>(new PrintfFormat<FSharpFunc<tokenId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Uses F# "%A" structured printing with the "+" flag, so the case name is printed even
        /// though the union's representation is not public.
        /// </summary>
        public override string ToString() {
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<tokenId, string>>(new PrintfFormat<FSharpFunc<tokenId, string>, Unit, string, string, tokenId>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by tag alone; a null argument sorts before any value, and two nulls compare
        /// equal.
        /// </summary>
        public int CompareTo(tokenId obj) {
          var _this = this;
          if ((object)_this != null)
          {
              if ((object)obj != null)
              {
                  var x = _this._tag;
                  int num = obj._tag;
                  if (x == num)
                    return 0;
                  // Only the sign matters: with tags 2 and 16 this returns -14, so the tag-2 value
                  // sorts first, and the small non-negative tags cannot overflow the subtraction.
                  return x - num;
              }
              return 1;
          }
          if ((object)obj != null)
          {
              return -1;
          }
          return 0;
        }
        /// <summary>
        /// A null argument passes the cast and returns 1; an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object obj) {
          return this.CompareTo((tokenId)obj);
        }
        /// <summary>
        /// The comparer argument is never used, because the cases hold no fields to compare with
        /// it.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
          tokenId tokenId = (tokenId)obj;
          var _this = this;
          if ((object)_this != null)
          {
              if ((object)tokenId != null)
              {
                  var x = _this._tag;
                  int num = tokenId._tag;
                  if (x == num)
                    return 0;
                  return x - num;
              }
              return 1;
          }
          if ((object)tokenId != null)
          {
              return -1;
          }
          return 0;
        }
        /// <summary>
        /// The comparer is ignored and the hash is the tag itself, so values that are equal by tag
        /// always hash alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
          tokenId obj = this;
          if ((object)obj != null)
            return obj._tag;
          return 0;
        }
        /// <summary>
        /// Routes the plain hash through the structural overload so both give the same number.
        /// </summary>
        public sealed override int GetHashCode() {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Two values are equal exactly when their tags match; the comparer plays no part.
        /// </summary>
        internal bool Equals(tokenId obj, IEqualityComparer comp) {
          if (obj == null)
            return false;

          var _this = this;
          if ((object)_this != null)
          {
              if ((object)obj != null)
              {
                  var x = _this._tag;
                  int num = obj._tag;
                  return x == num;
              }
              return false;
          }
          return (object)obj == null;
        }
        /// <summary>
        /// Returns false for null or for an object that is not a tokenId, and never throws.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
          tokenId other = obj as tokenId;
          if (other != null)
            return this.Equals(other, comp);
          return false;
        }
        /// <summary>
        /// Same tag test as the comparer overload, used by IEquatable and by the object override.
        /// </summary>
        public bool Equals(tokenId obj) {
          if (obj == null)
            return false;

          var _this = this;
          if ((object)_this != null)
          {
              if ((object)obj != null)
              {
                  var x = _this._tag;
                  int num = obj._tag;
                  return x == num;
              }
              return false;
          }
          return (object)obj == null;
        }
        /// <summary>
        /// The "as" cast lets a non-tokenId argument fall through to false instead of throwing.
        /// </summary>
        public sealed override bool Equals(object obj) {
          tokenId other = obj as tokenId;
          if (other != null)
            return Equals(other);
          return false;
        }
      }

      [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      internal sealed partial class nonTerminalId : IEquatable<nonTerminalId>, IComparable, IComparable<nonTerminalId>, IStructuralComparable, IStructuralEquatable
      {
        /// <summary>
        /// The case number that decides every comparison, hash and equality test; it is fixed at
        /// construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Each case is a single shared instance made once during type initialization; tags run 0
        /// to 25 without gaps, and this numbering is also the sort order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startilInstrs = new nonTerminalId(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startilType = new nonTerminalId(1);

        /// <summary>
        /// The numbers given to the constructor here must match those in the UnionCase attributes
        /// and the Is tests below, or case tests and printing would name the wrong case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_ilType = new nonTerminalId(2);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_ilInstrs = new nonTerminalId(3);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_compQstring = new nonTerminalId(4);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_methodName = new nonTerminalId(5);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_instrs2 = new nonTerminalId(6);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_instr = new nonTerminalId(7);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_name1 = new nonTerminalId(8);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_className = new nonTerminalId(9);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_slashedName = new nonTerminalId(10);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_typeNameInst = new nonTerminalId(11);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_typeName = new nonTerminalId(12);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_typSpec = new nonTerminalId(13);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_callConv = new nonTerminalId(14);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_callKind = new nonTerminalId(15);

        /// <summary>
        /// Tags 15 through 25 are reachable only through these fields and Tag; only tags 0 to 14
        /// have an Is test in this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_typ = new nonTerminalId(16);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_bounds1 = new nonTerminalId(17);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_bound = new nonTerminalId(18);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_id = new nonTerminalId(19);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_int32 = new nonTerminalId(20);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_int64 = new nonTerminalId(21);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_float64 = new nonTerminalId(22);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_opt_actual_tyargs = new nonTerminalId(23);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_actual_tyargs = new nonTerminalId(24);

        /// <summary>
        /// Highest tag, 25.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_actualTypSpecs = new nonTerminalId(25);

        /// <summary>
        /// DynamicDependency keeps this type's fields, properties and nested types from being
        /// removed by trimming, so reflection-based code such as F# printing can still find the
        /// cases. A value built here with an existing tag, say 3, equals NONTERM_ilInstrs and
        /// hashes alike even though it is a different object.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(nonTerminalId))]
        [DebuggerNonUserCode]
        internal nonTerminalId(int _tag) {
          this._tag = _tag;
        }

        /// <summary>
        /// Returns the shared instance; the UnionCase attribute tells F# reflection that this
        /// getter is case 0.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM__startilInstrs { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_NONTERM__startilInstrs; }

        /// <summary>
        /// Compares tags, not references, so it is true for any value with tag 0, including one
        /// that is not the shared instance.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM__startilInstrs => Tag == 0;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM__startilType { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_NONTERM__startilType; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM__startilType => Tag == 1;

        /// <summary>
        /// Case 2 getter; the same pattern repeats for each case, each getter returning the static
        /// field with the matching tag.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_ilType { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_NONTERM_ilType; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_ilType => Tag == 2;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_ilInstrs { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_NONTERM_ilInstrs; }

        /// <summary>
        /// Each Is test checks one fixed tag; adding or renumbering a case means changing the
        /// field, the UnionCase number and this test together.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_ilInstrs => Tag == 3;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_compQstring { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get => _unique_NONTERM_compQstring; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_compQstring => Tag == 4;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_methodName { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get => _unique_NONTERM_methodName; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_methodName => Tag == 5;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_instrs2 { [CompilationMapping(SourceConstructFlags.UnionCase, 6)] get => _unique_NONTERM_instrs2; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_instrs2 => Tag == 6;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_instr { [CompilationMapping(SourceConstructFlags.UnionCase, 7)] get => _unique_NONTERM_instr; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_instr => Tag == 7;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_name1 { [CompilationMapping(SourceConstructFlags.UnionCase, 8)] get => _unique_NONTERM_name1; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_name1 => Tag == 8;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_className { [CompilationMapping(SourceConstructFlags.UnionCase, 9)] get => _unique_NONTERM_className; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_className => Tag == 9;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_slashedName { [CompilationMapping(SourceConstructFlags.UnionCase, 10)] get => _unique_NONTERM_slashedName; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_slashedName => Tag == 10;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_typeNameInst { [CompilationMapping(SourceConstructFlags.UnionCase, 11)] get => _unique_NONTERM_typeNameInst; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_typeNameInst => Tag == 11;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_typeName { [CompilationMapping(SourceConstructFlags.UnionCase, 12)] get => _unique_NONTERM_typeName; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_typeName => Tag == 12;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_typSpec { [CompilationMapping(SourceConstructFlags.UnionCase, 13)] get => _unique_NONTERM_typSpec; }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_typSpec => Tag == 13;

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static nonTerminalId NONTERM_callConv { [CompilationMapping(SourceConstructFlags.UnionCase, 14)] get => _unique_NONTERM_callConv; }

        /// <summary>
        /// Last Is test, for tag 14.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool IsNONTERM_callConv => Tag == 14;

        /// <summary>
        /// The case number; every Is test, CompareTo, Equals and GetHashCode reads it.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int Tag => _tag;

        /// <summary>
        /// Debugger text for the DebuggerDisplay attribute on the type; "nq" shows the string
        /// without surrounding quotes.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<nonTerminalId, string>>(new PrintfFormat<FSharpFunc<nonTerminalId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Prints the case name through F# structured formatting; the "+" flag lets it show a
        /// representation that is not public.
        /// </summary>
        public override string ToString() {
          return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<nonTerminalId, string>>(new PrintfFormat<FSharpFunc<nonTerminalId, string>, Unit, string, string, nonTerminalId>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag alone, as tokenId does: null sorts first, two nulls are equal, and only
        /// the sign of the result means anything.
        /// </summary>
        public int CompareTo(nonTerminalId obj) {
          // The this-is-null branch can only be taken when the method is reached without a normal
          // instance call; it keeps the null-sorts-first rule symmetric.
          if ((object)this != null) {
            if ((object)obj != null) {
              int x = _tag;
              int num = obj._tag;
              if (x == num)
                return 0;
              // For NONTERM_ilType (2) against NONTERM_typ (16) this gives 2 - 16 = -14, so ilType
              // sorts first; tags stay within 0 to 25, so the subtraction cannot overflow.
              return x - num;
            }
            // A non-null value always sorts after null.
            return 1;
          }
          if ((object)obj != null)
            return -1;
          return 0;
        }

        /// <summary>
        /// A null object casts to null and returns 1; an object of any other type throws
        /// InvalidCastException rather than returning a result.
        /// </summary>
        public int CompareTo(object obj) {
          return CompareTo((nonTerminalId)obj);
        }

        /// <summary>
        /// The comparer is never consulted: the cases carry no payload.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
          // Gives the same ordering as the one-argument overloads, so structural and plain
          // comparison never disagree.
          return CompareTo((nonTerminalId)obj);
        }

        /// <summary>
        /// The hash is the tag, so values equal by tag hash alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
          // For example, NONTERM_typ has tag 16 and so hashes to 16, whichever comparer is passed.
          if ((object)this != null)
            return _tag;
          return 0;
        }

        /// <summary>
        /// Routes through the structural overload so both hash paths agree with Equals.
        /// </summary>
        public sealed override int GetHashCode() {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// The comparer is not used; the tag alone decides equality, matching the hash.
        /// </summary>
        internal bool Equals(nonTerminalId obj, IEqualityComparer comp) {
          if ((object)obj == null)
            return false;
          // Two distinct objects with the same tag count as equal, so callers must not rely on
          // reference identity between cases.
          return _tag == obj._tag;
        }

        /// <summary>
        /// Returns false rather than throwing when the argument is null or of another type.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
          nonTerminalId other = obj as nonTerminalId;
          if (other != null)
            return Equals(other, comp);
          return false;
        }

        /// <summary>
        /// Same tag test as the comparer overload; this is the overload used by IEquatable-aware
        /// collections.
        /// </summary>
        public bool Equals(nonTerminalId obj) {
          if ((object)obj == null)
            return false;
          return _tag == obj._tag;
        }

        /// <summary>
        /// The "as" cast sends null and foreign types to false, keeping Equals total over any
        /// object.
        /// </summary>
        public sealed override bool Equals(object obj) {
          nonTerminalId other = obj as nonTerminalId;
          if (other != null)
            return Equals(other);
          return false;
        }
      }
  }
}
