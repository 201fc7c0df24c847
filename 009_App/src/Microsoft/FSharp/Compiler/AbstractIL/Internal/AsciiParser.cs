/*
 * Defines the nonTerminalId symbol set used by AsciiParser as one class whose 29 static instances
 * each carry a distinct integer tag from 0 to 28. Callers get a symbol through a static property
 * such as NONTERM_typ. They can then check which symbol they hold through the matching Is
 * property, or read Tag to branch on the number. Equality, hashing and ordering all reduce to
 * comparing tags, so the symbols work as keys in hashed or sorted collections. Because equality
 * compares tags rather than references, a separately built or deserialized instance still equals
 * the shared one with the same tag.
 */
namespace Microsoft.FSharp.Compiler.AbstractIL.Internal
{
  using System;
  using System.Collections;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;

  internal static partial class AsciiParser
  {
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    internal partial class nonTerminalId : IEquatable<nonTerminalId>, IComparable, IComparable<nonTerminalId>, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// The case number, 0 through 28. Every symbol is one shared instance below, built with its
      /// own tag, and equality, hashing and ordering look at the tag alone.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// The fields are built once, in declaration order, when the class is first used. Tags run
      /// from 0 to 28 in that order, so sorting with CompareTo follows this list. For example,
      /// _starttop_instrs (0) sorts before top_typ (2).
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM__starttop_instrs = new nonTerminalId(0);
      /// <summary>
      /// Tag 1 is the second start symbol. It pairs with top_typ (2) in the same way that tag 0
      /// pairs with top_instrs (3).
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM__starttop_typ = new nonTerminalId(1);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_top_typ = new nonTerminalId(2);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_top_instrs = new nonTerminalId(3);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_compQstring = new nonTerminalId(4);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_methodName = new nonTerminalId(5);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_instrs2 = new nonTerminalId(6);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_methodSpecMaybeArrayMethod = new nonTerminalId(7);
      /// <summary>
      /// Tags 8 and 9 are adjacent, so instr_r_head sorts directly before instr.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_instr_r_head = new nonTerminalId(8);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_instr = new nonTerminalId(9);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_sigArgs0 = new nonTerminalId(10);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_sigArgs1 = new nonTerminalId(11);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_sigArgs1a = new nonTerminalId(12);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_sigArg = new nonTerminalId(13);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_opt_id = new nonTerminalId(14);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_name1 = new nonTerminalId(15);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_className = new nonTerminalId(16);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_slashedName = new nonTerminalId(17);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_typeNameInst = new nonTerminalId(18);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_typeName = new nonTerminalId(19);
      /// <summary>
      /// typSpec (20) sorts before typ (23), with callConv (21) and callKind (22) between them,
      /// even though typ and typSpec share a name prefix.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_typSpec = new nonTerminalId(20);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_callConv = new nonTerminalId(21);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_callKind = new nonTerminalId(22);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_typ = new nonTerminalId(23);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_bounds1 = new nonTerminalId(24);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_bound = new nonTerminalId(25);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_id = new nonTerminalId(26);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_int32 = new nonTerminalId(27);
      /// <summary>
      /// int64 has tag 28, the last tag assigned. No instance here is built with a higher number.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly nonTerminalId _unique_NONTERM_int64 = new nonTerminalId(28);

      /// <summary>
      /// Every static field above passes a distinct literal here, and each tag becomes the
      /// instance's identity for equality, hashing and ordering.
      /// </summary>
      [DebuggerNonUserCode]
      internal nonTerminalId(int _tag)
      {
        // There is no range check. A tag outside 0 to 28 gives an instance for which every Is
        // property is false, but Equals, CompareTo and GetHashCode still work on the raw number.
        this._tag = _tag;
      }

      /// <summary>
      /// Backs the DebuggerDisplay attribute on the class, where nq drops the surrounding quotes
      /// from the shown text.
      /// </summary>
      [DebuggerNonUserCode]
      [System.Runtime.CompilerServices.SpecialName]
      internal object __DebugDisplay()
      {
        // PrintFormatToString turns the F# %A structured format into a function from nonTerminalId
        // to string. That function is then invoked on this instance to produce the debugger text.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<nonTerminalId, string>>(new PrintfFormat<FSharpFunc<nonTerminalId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Symbols order by tag; null sorts before any symbol.
      /// </summary>
      public int CompareTo(nonTerminalId obj)
      {
        // The cast to object forces a reference test, so no equality overload is consulted when
        // checking for null.
        if ((object)obj == null) return 1;
        // Int32.CompareTo gives the sign of the tag difference. Comparing NONTERM_id (26) with
        // NONTERM_int32 (27) is negative, and any symbol compared with itself is 0.
        return this._tag.CompareTo(obj._tag);
      }

      /// <summary>
      /// A non-null argument of another type throws InvalidCastException, as in F#.
      /// </summary>
      public int CompareTo(object obj)
      {
        // A null object casts to a null nonTerminalId, which takes the null branch in the typed
        // overload and returns 1.
        return this.CompareTo((nonTerminalId)obj);
      }

      /// <summary>
      /// The comparer is ignored. The tag is a plain int, so structural comparison gives the same
      /// tag order as the typed overload, with the same cast behaviour for foreign objects.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        return this.CompareTo((nonTerminalId)obj);
      }

      /// <summary>
      /// The comparer is ignored here as well. The hash is the tag itself, so the 29 shared symbols
      /// hash to the distinct values 0 to 28, and equal symbols hash alike as Equals requires.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        return this._tag;
      }

      /// <summary>
      /// Returns the same value as the comparer overload. Sealing it keeps a derived type from
      /// breaking the agreement between this hash and the sealed Equals below.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this._tag;
      }

      /// <summary>
      /// Uses as rather than a cast, so an object of another type gives false instead of the
      /// InvalidCastException that the comparison methods throw.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        return this.Equals(obj as nonTerminalId);
      }

      /// <summary>
      /// Two distinct objects are equal when their tags match. For example, a freshly built
      /// nonTerminalId(23) equals NONTERM_typ. A null argument is never equal.
      /// </summary>
      public bool Equals(nonTerminalId obj)
      {
        return (object)obj != null && this._tag == obj._tag;
      }

      /// <summary>
      /// Routes through the typed overload, so object-based callers such as Hashtable or Dictionary
      /// see the same tag rule as typed callers.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        return this.Equals(obj as nonTerminalId);
      }

      /// <summary>
      /// The int64 symbol, tag 28, the highest; IsNONTERM_int64 tests the same number.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_int64 { [CompilationMapping(SourceConstructFlags.Field, 28)]get { return _unique_NONTERM_int64; } }

      /// <summary>
      /// True only for tag 28. Because equality is by tag, this agrees with Equals(NONTERM_int64)
      /// for any instance.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_int64 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 28);
        }
      }
      /// <summary>
      /// Each getter's CompilationMapping number matches the tag passed to the constructor of the
      /// field it returns, here 27 for int32.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_int32 { [CompilationMapping(SourceConstructFlags.Field, 27)]get { return _unique_NONTERM_int32; } }
      /// <summary>
      /// True only for tag 27. An instance built with any other number, including 28, answers false
      /// here.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_int32 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 27);
        }
      }
      /// <summary>
      /// Each getter returns the same shared field on every call, so reference comparison also
      /// works for values taken from these properties.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_id { [CompilationMapping(SourceConstructFlags.Field, 26)]get { return _unique_NONTERM_id; } }
      /// <summary>
      /// True only for tag 26, one below int32. The Is properties run down from 28 to 0 in the same
      /// order as the getters beside them.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_id {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 26);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_bound { [CompilationMapping(SourceConstructFlags.Field, 25)]get { return _unique_NONTERM_bound; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_bound {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 25);
        }
      }
      /// <summary>
      /// bounds1 is tag 24 and bound is tag 25, so in sorted order the plural form comes first.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_bounds1 { [CompilationMapping(SourceConstructFlags.Field, 24)]get { return _unique_NONTERM_bounds1; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_bounds1 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 24);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_typ { [CompilationMapping(SourceConstructFlags.Field, 23)]get { return _unique_NONTERM_typ; } }
      /// <summary>
      /// True only for tag 23. Tags 20 to 23 all share the typ name prefix but are told apart only
      /// by this number.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_typ {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 23);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_callKind { [CompilationMapping(SourceConstructFlags.Field, 22)]get { return _unique_NONTERM_callKind; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_callKind {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 22);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_callConv { [CompilationMapping(SourceConstructFlags.Field, 21)]get { return _unique_NONTERM_callConv; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_callConv {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 21);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_typSpec { [CompilationMapping(SourceConstructFlags.Field, 20)]get { return _unique_NONTERM_typSpec; } }
      /// <summary>
      /// Tests against 20, the same number in the CompilationMapping attribute of the
      /// NONTERM_typSpec getter just above.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_typSpec {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 20);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_typeName { [CompilationMapping(SourceConstructFlags.Field, 19)]get { return _unique_NONTERM_typeName; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_typeName {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 19);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_typeNameInst { [CompilationMapping(SourceConstructFlags.Field, 18)]get { return _unique_NONTERM_typeNameInst; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_typeNameInst {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 18);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_slashedName { [CompilationMapping(SourceConstructFlags.Field, 17)]get { return _unique_NONTERM_slashedName; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_slashedName {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 17);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_className { [CompilationMapping(SourceConstructFlags.Field, 16)]get { return _unique_NONTERM_className; } }
      /// <summary>
      /// True only for tag 16. className sits between name1 (15) and slashedName (17), which is
      /// also its place in sorted order.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_className {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 16);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_name1 { [CompilationMapping(SourceConstructFlags.Field, 15)]get { return _unique_NONTERM_name1; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_name1 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 15);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_opt_id { [CompilationMapping(SourceConstructFlags.Field, 14)]get { return _unique_NONTERM_opt_id; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_opt_id {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 14);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_sigArg { [CompilationMapping(SourceConstructFlags.Field, 13)]get { return _unique_NONTERM_sigArg; } }
      /// <summary>
      /// sigArg (13) is the highest of the four signature symbols. sigArgs0, sigArgs1 and sigArgs1a
      /// take tags 10, 11 and 12.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_sigArg {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 13);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_sigArgs1a { [CompilationMapping(SourceConstructFlags.Field, 12)]get { return _unique_NONTERM_sigArgs1a; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_sigArgs1a {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 12);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_sigArgs1 { [CompilationMapping(SourceConstructFlags.Field, 11)]get { return _unique_NONTERM_sigArgs1; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_sigArgs1 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 11);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_sigArgs0 { [CompilationMapping(SourceConstructFlags.Field, 10)]get { return _unique_NONTERM_sigArgs0; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_sigArgs0 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 10);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_instr { [CompilationMapping(SourceConstructFlags.Field, 9)]get { return _unique_NONTERM_instr; } }
      /// <summary>
      /// True only for tag 9, while instrs2 is tag 6. Checking one of these never matches the
      /// other.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_instr {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 9);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_instr_r_head { [CompilationMapping(SourceConstructFlags.Field, 8)]get { return _unique_NONTERM_instr_r_head; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_instr_r_head {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 8);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_methodSpecMaybeArrayMethod { [CompilationMapping(SourceConstructFlags.Field, 7)]get { return _unique_NONTERM_methodSpecMaybeArrayMethod; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_methodSpecMaybeArrayMethod {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 7);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_instrs2 { [CompilationMapping(SourceConstructFlags.Field, 6)]get { return _unique_NONTERM_instrs2; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_instrs2 {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 6);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_methodName { [CompilationMapping(SourceConstructFlags.Field, 5)]get { return _unique_NONTERM_methodName; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_methodName {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 5);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_compQstring { [CompilationMapping(SourceConstructFlags.Field, 4)]get { return _unique_NONTERM_compQstring; } }
      /// <summary>
      /// Tag 4 comes directly after the four top-level and start symbols, which hold tags 0 to 3.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_compQstring {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 4);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_top_instrs { [CompilationMapping(SourceConstructFlags.Field, 3)]get { return _unique_NONTERM_top_instrs; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_top_instrs {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 3);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_top_typ { [CompilationMapping(SourceConstructFlags.Field, 2)]get { return _unique_NONTERM_top_typ; } }
      /// <summary>
      /// Tests against 2. The start symbol _starttop_typ uses 1, so these two differ by one tag.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_top_typ {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 2);
        }
      }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM__starttop_typ { [CompilationMapping(SourceConstructFlags.Field, 1)]get { return _unique_NONTERM__starttop_typ; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM__starttop_typ {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 1);
        }
      }
      /// <summary>
      /// Tag 0 makes this the lowest symbol. It sorts before every other symbol, and only null
      /// sorts lower.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM__starttop_instrs { [CompilationMapping(SourceConstructFlags.Field, 0)]get { return _unique_NONTERM__starttop_instrs; } }
      /// <summary>
      /// True only for tag 0. A default-valued int tag would also land here.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM__starttop_instrs {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 0);
        }
      }
      /// <summary>
      /// Exposes the tag read-only. Branching on this value covers the same cases as the 29 Is
      /// properties, with values 0 to 28 matching the CompilationMapping numbers above.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Int32 Tag
      {
        [DebuggerNonUserCode]
        get { return this._tag; }
      }
    }
  }
}
