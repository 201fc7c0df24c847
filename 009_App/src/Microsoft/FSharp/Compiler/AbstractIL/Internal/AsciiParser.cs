namespace Microsoft.FSharp.Compiler.AbstractIL.Internal
{
  using System;
  using System.Collections;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;

  internal static partial class AsciiParser
  {
    internal partial class nonTerminalId : IEquatable<nonTerminalId>, IComparable, IComparable<nonTerminalId>, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// These debugger attributes only hide the member from variable views and make the debugger
      /// step over it; runtime behaviour is the same without them.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_int64 {
        [DebuggerNonUserCode]
        get { 
          // Compares the tag only, not reference identity, so any instance carrying tag 28 answers
          // true, not just a shared one.
          return (this._tag == 28);
        }
      }
      /// <summary>
      /// Returns the same cached instance on every call, so two reads of this property are
      /// reference-equal. The FSharp.Core CompilationMapping index, 27, must equal the tag that
      /// IsNONTERM_int32 tests; a mismatch would make a symbol fail its own check.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_int32 { [CompilationMapping(SourceConstructFlags.Field, 27)]get { return _unique_NONTERM_int32; } }
      /// <summary>
      /// Tags fall by one per symbol through this class, from 28 for int64 down to 0 for
      /// _starttop_instrs. Each symbol's accessor and check share one number.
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
      /// Index 26 here pairs with the tag 26 test in IsNONTERM_id below.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_id { [CompilationMapping(SourceConstructFlags.Field, 26)]get { return _unique_NONTERM_id; } }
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
      /// <summary>
      /// Index 23 matches IsNONTERM_typ; typ is a separate symbol from typSpec (20) and typeName
      /// (19), each with its own tag.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_typ { [CompilationMapping(SourceConstructFlags.Field, 23)]get { return _unique_NONTERM_typ; } }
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
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_sigArg {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 13);
        }
      }
      /// <summary>
      /// sigArgs1a (12), sigArgs1 (11) and sigArgs0 (10) are three distinct symbols despite the
      /// shared stem; their Is checks must not be merged.
      /// </summary>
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
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_instr {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 9);
        }
      }
      /// <summary>
      /// instr_r_head (8) and instr (9) are separate symbols with adjacent tags.
      /// </summary>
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
      /// <summary>
      /// top_typ takes tag 2 and top_instrs tag 3, directly above the two _start symbols.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM_top_typ { [CompilationMapping(SourceConstructFlags.Field, 2)]get { return _unique_NONTERM_top_typ; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM_top_typ {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 2);
        }
      }
      /// <summary>
      /// The _start symbols hold the two lowest tags, 1 here and 0 for _starttop_instrs below.
      /// </summary>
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
      /// Tag 0 is the lowest case. A default-initialised tag field would read as this symbol, so a
      /// fresh object is only trustworthy through these shared accessors.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static nonTerminalId NONTERM__starttop_instrs { [CompilationMapping(SourceConstructFlags.Field, 0)]get { return _unique_NONTERM__starttop_instrs; } }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsNONTERM__starttop_instrs {
        [DebuggerNonUserCode]
        get { 
          return (this._tag == 0);
        }
      }
      /// <summary>
      /// Tag is the raw case number, 0 through 28 for the symbols here. Anything that switches on
      /// it or orders by it depends on each symbol keeping its number. Renumbering a case therefore
      /// means changing its CompilationMapping index and its Is check together.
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
