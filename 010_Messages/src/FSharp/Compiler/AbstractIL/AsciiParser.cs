/*
 * Gives each token kind numbered 38 to 65 one shared tokenId object, reached through a static
 * property, and a matching IsTOKEN_* test. A kind is only an integer tag: the constructor stores
 * it in _tag, Tag returns it, and each test compares Tag with a fixed number instead of comparing
 * references. Because of that, an instance built directly through the internal constructor with
 * the same number passes the same test as the shared one. For every kind the number appears three
 * times: in the field initializer, in the CompilationMapping case index on the getter, and in the
 * Is test. All three must stay equal.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FSharp.Compiler.AbstractIL
{
  internal static partial class AsciiParser
  {
    internal sealed partial class tokenId : IEquatable<tokenId>, IComparable, IComparable<tokenId>, IStructuralEquatable, IStructuralComparable
    {
      /// <summary>
      /// The case number. Tag, every IsTOKEN_* test, CompareTo, Equals and GetHashCode read it.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// One shared instance per token kind held in this file, numbered as its UnionCase index.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_DCOLON = new tokenId(38);
      /// <summary>
      /// Tag 39. TOKEN_COMMA hands out this object, and IsTOKEN_COMMA is true for it because it
      /// compares against the same 39.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_COMMA = new tokenId(39);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_CLASS = new tokenId(40);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_CHAR = new tokenId(41);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_BYTEARRAY = new tokenId(42);
      /// <summary>
      /// Tag 43. As with every field here, the number is fixed when the static fields are
      /// initialized and cannot change, since _tag is readonly.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_BOOL = new tokenId(43);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_BANG = new tokenId(44);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_AMP = new tokenId(45);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_SQSTRING = new tokenId(46);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_QSTRING = new tokenId(47);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_DOTTEDNAME = new tokenId(48);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_ID = new tokenId(49);
      /// <summary>
      /// Tag 50. It sits between VAL_ID (49) and INSTR_VALUETYPE (51), so the numbers in this file
      /// run without gaps from 38 to 65.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_HEXBYTE = new tokenId(50);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_VALUETYPE = new tokenId(51);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_INT_TYPE = new tokenId(52);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_TYPE = new tokenId(53);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_TOK = new tokenId(54);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_STRING = new tokenId(55);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_NONE = new tokenId(56);
      /// <summary>
      /// Tag 57. If this number is changed, the 57 in the CompilationMapping index and in
      /// IsTOKEN_INSTR_R must change with it, or the shared object would fail its own test.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_R = new tokenId(57);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_I8 = new tokenId(58);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_I32_I32 = new tokenId(59);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_INSTR_I = new tokenId(60);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_FLOAT64 = new tokenId(61);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_INT32_ELLIPSES = new tokenId(62);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_VAL_INT64 = new tokenId(63);
      /// <summary>
      /// Tag 64, the second highest number in this file.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_end_of_input = new tokenId(64);
      /// <summary>
      /// Tag 65, the highest number here. Any instance with a larger tag matches none of the Is
      /// tests in this file.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly tokenId _unique_TOKEN_error = new tokenId(65);

      /// <summary>
      /// Stores the tag without any check, so any int is accepted. For a value outside 38 to 65,
      /// for example 5, every IsTOKEN_* test shown here returns false. Static initialization calls
      /// it once per shared field, in declaration order, and does so before any static property of
      /// the type can be read.
      /// </summary>
      [DebuggerNonUserCode]
      internal tokenId(int _tag)
      {
        // This is the only assignment of the readonly _tag, so an instance's kind is fixed for its
        // lifetime. That is what allows one object per kind to be handed to every caller.
        this._tag = _tag;
      }

      /// <summary>
      /// Returns the shared tag-38 instance. Repeated calls return the same object, because the
      /// getter only reads a static readonly field and allocates nothing.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static tokenId TOKEN_DCOLON
      {
        // The FSharp.Core CompilationMapping attribute marks this getter as union case 38. That
        // index must match the 38 passed to _unique_TOKEN_DCOLON and the 38 tested by
        // IsTOKEN_DCOLON.
        [CompilationMapping(SourceConstructFlags.UnionCase, 38)]
        get => AsciiParser.tokenId._unique_TOKEN_DCOLON;
      }

      /// <summary>
      /// Example: TOKEN_DCOLON.IsTOKEN_DCOLON is true because its Tag is 38, while
      /// TOKEN_COMMA.IsTOKEN_DCOLON is false because 39 is not 38.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_DCOLON => this.Tag == 38;

      /// <summary>
      /// DebuggerBrowsable(Never) hides this member from debugger variable windows, and
      /// DebuggerNonUserCode lets the debugger step over it. Neither attribute changes what the
      /// getter returns.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_COMMA
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 39)]
        get => AsciiParser.tokenId._unique_TOKEN_COMMA;
      }

      /// <summary>
      /// Reads Tag rather than _tag directly. Both give the same value, because Tag simply returns
      /// _tag.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_COMMA => this.Tag == 39;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_CLASS
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 40)]
        get => AsciiParser.tokenId._unique_TOKEN_CLASS;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_CLASS => this.Tag == 40;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_CHAR
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 41)]
        get => AsciiParser.tokenId._unique_TOKEN_CHAR;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_CHAR => this.Tag == 41;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_BYTEARRAY
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 42)]
        get => AsciiParser.tokenId._unique_TOKEN_BYTEARRAY;
      }

      /// <summary>
      /// True only for tag 42. A freshly constructed tokenId(42) also passes, since no reference
      /// comparison is made.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_BYTEARRAY => this.Tag == 42;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_BOOL
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 43)]
        get => AsciiParser.tokenId._unique_TOKEN_BOOL;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_BOOL => this.Tag == 43;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_BANG
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 44)]
        get => AsciiParser.tokenId._unique_TOKEN_BANG;
      }

      /// <summary>
      /// Tag 44. Exactly one Is test in this file is true for any tag from 38 to 65, because each
      /// test checks a different number.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_BANG => this.Tag == 44;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_AMP
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 45)]
        get => AsciiParser.tokenId._unique_TOKEN_AMP;
      }

      /// <summary>
      /// Example: for TOKEN_AMP, Tag is 45, so this test is true and IsTOKEN_BANG, which checks 44,
      /// is false.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_AMP => this.Tag == 45;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_SQSTRING
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 46)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_SQSTRING;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_SQSTRING => this.Tag == 46;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_QSTRING
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 47)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_QSTRING;
      }

      /// <summary>
      /// Tag 47. This differs from IsTOKEN_VAL_SQSTRING only in the number compared (47 against
      /// 46).
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_QSTRING => this.Tag == 47;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_DOTTEDNAME
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 48)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_DOTTEDNAME;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_DOTTEDNAME => this.Tag == 48;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_ID
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 49)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_ID;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_ID => this.Tag == 49;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_HEXBYTE
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 50)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_HEXBYTE;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_HEXBYTE => this.Tag == 50;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_VALUETYPE
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 51)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_VALUETYPE;
      }

      /// <summary>
      /// Tag 51, the lowest of the INSTR-named cases here, which run from 51 to 60.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_VALUETYPE => this.Tag == 51;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_INT_TYPE
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 52)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_INT_TYPE;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_INT_TYPE => this.Tag == 52;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_TYPE
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 53)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_TYPE;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_TYPE => this.Tag == 53;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_TOK
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 54)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_TOK;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_TOK => this.Tag == 54;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_STRING
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 55)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_STRING;
      }

      /// <summary>
      /// Tag 55. The getter above and this test agree only while both use 55.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_STRING => this.Tag == 55;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_NONE
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 56)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_NONE;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_NONE => this.Tag == 56;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_R
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 57)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_R;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_R => this.Tag == 57;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_I8
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 58)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_I8;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_I8 => this.Tag == 58;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_I32_I32
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 59)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_I32_I32;
      }

      /// <summary>
      /// Tag 59. The two I32 parts of the name describe a single kind with a single tag, not two.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_I32_I32 => this.Tag == 59;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_INSTR_I
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 60)]
        get => AsciiParser.tokenId._unique_TOKEN_INSTR_I;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_INSTR_I => this.Tag == 60;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_FLOAT64
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 61)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_FLOAT64;
      }

      /// <summary>
      /// Tag 61, the first of the VAL-named cases numbered after the INSTR-named run.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_FLOAT64 => this.Tag == 61;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_INT32_ELLIPSES
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 62)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_INT32_ELLIPSES;
      }

      /// <summary>
      /// Tag 62. This compares the integer tag only and reads nothing else from the instance.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_INT32_ELLIPSES => this.Tag == 62;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_VAL_INT64
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 63)]
        get => AsciiParser.tokenId._unique_TOKEN_VAL_INT64;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_VAL_INT64 => this.Tag == 63;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_end_of_input
      {
        // Case index 64, matching the 64 passed to _unique_TOKEN_end_of_input.
        [CompilationMapping(SourceConstructFlags.UnionCase, 64)]
        get => AsciiParser.tokenId._unique_TOKEN_end_of_input;
      }

      /// <summary>
      /// True only when Tag is 64. Example: TOKEN_error has Tag 65, so this test is false for it.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_end_of_input => this.Tag == 64;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static tokenId TOKEN_error
      {
        // Case index 65, the last one in this file. The getter returns the object created with
        // tokenId(65).
        [CompilationMapping(SourceConstructFlags.UnionCase, 65)]
        get => AsciiParser.tokenId._unique_TOKEN_error;
      }

      /// <summary>
      /// Tag 65. Like every other test here, it is a plain integer comparison, so it costs the same
      /// for every instance.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal bool IsTOKEN_error => this.Tag == 65;

      /// <summary>
      /// The single read point for the case number. Every IsTOKEN_* test goes through this
      /// property, so each test returns the stored _tag compared with its own fixed value.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal int Tag => this._tag;
    }
  }
}
