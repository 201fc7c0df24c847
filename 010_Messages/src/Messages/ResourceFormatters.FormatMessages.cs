/*
 * Hands a resource key string and an F# PrintfFormat value to FSComp.SR.GetStringFunc and returns
 * its result as a curried F# function. Every method in this part of the static partial class has
 * the same one-line body. They differ only in name and in the Printer type argument of the
 * PrintfFormat, which is also the method's return type. That type fixes how many arguments the
 * caller supplies and in what order, from a single string or int up to four strings. No state is
 * kept here, so calls are independent of each other and can come in any order.
 */
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Printf = Microsoft.FSharp.Core.PrintfModule;

namespace Messages {
  /// <summary>
  /// Represents the string formatting literals from the compiler
  /// </summary>
  internal static partial class ResourceFormatters {
    /// <summary>
    /// The return type repeats the first type argument of the PrintfFormat, so the format passed in
    /// must be typed with exactly two nested string parameters. The caller then fills them one at a
    /// time: FormatPairMessage01(key, fmt).Invoke("a").Invoke("b") gives the finished string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      // There is no null check here: a null key or format goes to GetStringFunc unchanged. The two
      // arguments have different types, so swapping them would not compile.
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This has the same signature as FormatPairMessage01 but is a separate method, so changing the
    /// format type here leaves callers of the other pair methods untouched.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      // The FSharpFunc from GetStringFunc is returned as is, with no wrapping, so the caller holds
      // the same instance GetStringFunc produced.
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage03(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Both curried parameters are int. For example, .Invoke(3).Invoke(7) supplies 3 to the first
    /// placeholder and 7 to the second, in the order they appear in the format.
    /// </summary>
    internal static FSharpFunc<int, FSharpFunc<int, string>>
      FormatIntPairMessage04(string tupledArg0, PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is the one-argument form: a single Invoke with a string gives the final text. The
    /// returned function can be kept and invoked again with other strings.
    /// </summary>
    internal static FSharpFunc<string, string>
      FormatMessage05(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Four FSharpFunc levels are nested here, so a complete call needs four Invoke steps. Stopping
    /// after three leaves an FSharpFunc&lt;string, string&gt; rather than text.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
      FormatQuadMessage06(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is a two-string form again. The PrintfFormat's Unit state and string residue and result
    /// types are the same for every method in this class, so only the Printer type argument changes
    /// between methods.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage07(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage08(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage09(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage10(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage11(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This method has the same four-string signature as FormatQuadMessage06. A format literal
    /// written for one fits the other's parameter type, because they match only by type and not by
    /// name.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
      FormatQuadMessage12(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage13(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage14(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage15(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage16(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage17(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage18(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage19(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// The declared type must match the caller's PrintfFormat exactly. A format typed for
    /// FSharpFunc&lt;string, string&gt; will not bind to this two-string signature.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage20(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is the three-string form. Two Invokes give an FSharpFunc&lt;string, string&gt;, and
    /// only the third Invoke produces the string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
      FormatTripleMessage21(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
      FormatTripleMessage22(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage23(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage24(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage25(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage26(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// The argument types are mixed and fixed by position: a string first, then two ints, for
    /// example .Invoke("x").Invoke(1).Invoke(2). Passing an int first would not compile.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>
      FormatStringIntMessage27(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage28(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This has the same string, int, int order as FormatStringIntMessage27. Reordering the type
    /// arguments here would need a matching change in the PrintfFormat given by every caller.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>
      FormatStringIntMessage29(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage30(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage31(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage32(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage33(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage34(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage35(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This takes a single int argument. .Invoke(5) gives the string at once, with no further
    /// functions to apply.
    /// </summary>
    internal static FSharpFunc<int, string>
      FormatIntMessage36(string tupledArg0, PrintfFormat<FSharpFunc<int, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Three int parameters are nested here. For example, .Invoke(1).Invoke(2).Invoke(3) fills the
    /// placeholders from left to right with 1, 2 and 3.
    /// </summary>
    internal static FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
      FormatIntTripleMessage37(string tupledArg0, PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage38(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage39(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This has the same single-int shape as FormatIntMessage36. Both take the int in C# as a plain
    /// int, so no boxing is needed at the call site.
    /// </summary>
    internal static FSharpFunc<int, string>
      FormatIntMessage40(string tupledArg0, PrintfFormat<FSharpFunc<int, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage41(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage42(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is a two-step form: a string, then an int. After .Invoke("name") the caller holds an
    /// FSharpFunc&lt;int, string&gt;, which .Invoke(2) completes.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, string>>
      FormatStringIntMessage43(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage44(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage45(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// The three string arguments arrive in format order. Each intermediate FSharpFunc can be
    /// passed around before it is finished, which lets callers fix leading arguments early.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
      FormatTripleMessage46(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage47(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage48(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Pair methods such as this one need two Invoke calls. Only the second call returns a string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>>
      FormatPairMessage49(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage50(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage51(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage52(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage53(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage54(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string, string>
      FormatMessage55(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is the last one-string method. Adding a new message of this shape means copying this
    /// pattern with the same one-line body and a Printer type that matches the format's
    /// placeholders.
    /// </summary>
    internal static FSharpFunc<string, string>
      FormatMessage56(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) {
      // The key and the format are forwarded in the same order as in every other method here.
      return FSComp.SR.GetStringFunc(tupledArg0, tupledArg1);
    }
  }
}
