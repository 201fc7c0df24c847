/*
 * Exposes static helpers that each pass a string and a typed F# PrintfFormat to
 * FSComp.SR.GetStringFunc and return its result. That result is a curried F# function taking one,
 * two or three arguments and producing a string; the arguments are strings everywhere except in
 * the int variant. The methods keep no fields and never call one another, so they may be used in
 * any order and any number of times. Their bodies are identical apart from the type argument,
 * which in every method equals both the format's first type parameter and the declared return
 * type.
 */
using Microsoft.FSharp.Core;

namespace Messages
{
  internal static partial class ResourceFormatters
  {
    /// <summary>
    /// Returns a three-stage curried function. A caller supplies three strings with three Invoke
    /// calls, as in f.Invoke("a").Invoke("b").Invoke("c"), and only the third call yields the final
    /// string. Both parameters go to FSComp.SR.GetStringFunc unchanged, so any check on them, or
    /// any failure caused by them, happens inside that call.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs012(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      // The type argument must stay equal to the first type parameter of tupledArg1 and to the
      // return type. Changing how many arguments the format takes means editing all three
      // together, or this line stops compiling.
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Single-stage form: one Invoke with a string gives the finished string. The method stores
    /// nothing, so each call runs GetStringFunc again; a caller that formats repeatedly can keep
    /// the returned function rather than calling this method each time.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg02(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// In PrintfFormat the type parameters are, in order, the printer, state, residue and result
    /// types. Here they are Unit, string and string after the printer, as in every method of the
    /// class, so only the printer type differs from one method to another.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg03(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg04(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Its signature is the same as the other one-argument helpers. The compiler cannot tell these
    /// methods apart by type, so only the method name decides which one a caller reaches.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg05(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg06(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg07(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg08(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg09(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Two-stage form. The first Invoke takes the first string and returns an
    /// FSharpFunc&lt;string,string&gt; that waits for the second. From C#,
    /// FSharpFunc&lt;string,string&gt;.InvokeFast(f, a, b) applies both arguments in one call and
    /// gives the same string as f.Invoke(a).Invoke(b).
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs102(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Partial application works on the result. For example, g = f.Invoke("x") fixes the first
    /// argument, and g.Invoke("1") and g.Invoke("2") then produce two strings that share "x" and
    /// differ only in the second argument.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs112(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs122(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// For three string arguments from C#, FSharpFunc&lt;string,string&gt;.InvokeFast(f, a, b, c)
    /// applies all three at once. It has the same effect as chaining three Invoke calls.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs132(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A one-argument helper with the same shape as FormatOneArg02. The type argument and the
    /// format's printer type are both FSharpFunc&lt;string,string&gt;.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg14(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg15(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg16(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Arguments are taken in order. The first Invoke fills the first argument that the format
    /// expects, and the second Invoke fills the next one. Swapping the values at the call site
    /// swaps where they appear in the output.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs172(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg18(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg19(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg20(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Another two-stage string helper. The result string is produced only after both stages have
    /// received their argument.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs212(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg22(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg23(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg24(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg25(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg26(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// After two Invoke calls the caller holds an FSharpFunc&lt;string,string&gt;. That function
    /// can be stored and applied later with different third arguments.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs27(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// Its body and signature are the same as FormatTwoArgs102. Changing the format to a different
    /// printer type also requires changing the return type here.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs28(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs29(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs30(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs31(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs32(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs33(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs34(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs35(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A one-argument helper. tupledArg0 and tupledArg1 are forwarded in that order, and
    /// GetStringFunc receives them positionally.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg36(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg37(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A two-argument string helper. For example, f.Invoke("p") gives a function, and that
    /// function's Invoke("q") gives the final string.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs38(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg39(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg40(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// This is the only helper whose stages take int rather than string. For example,
    /// f.Invoke(3).Invoke(5) or FSharpFunc&lt;int,string&gt;.InvokeFast(f, 3, 5) produces the
    /// string. Passing strings does not compile, and the format must have the printer type
    /// FSharpFunc&lt;int,FSharpFunc&lt;int,string&gt;&gt; to match.
    /// </summary>
    internal static FSharpFunc<int,FSharpFunc<int,string>> FormatTwoIntsArgs41(string tupledArg0, PrintfFormat<FSharpFunc<int,FSharpFunc<int,string>>,Unit,string,string> tupledArg1) {
      // Both the type argument and the return type nest int twice before string. All three types
      // have to change together if the format ever takes a different argument type.
      return FSComp.SR.GetStringFunc<FSharpFunc<int, FSharpFunc<int, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg42(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg43(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A two-stage string helper whose type argument matches its format's printer type exactly.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs44(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs45(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A three-stage string helper. Each Invoke before the last returns a new FSharpFunc one level
    /// shallower, ending with the string.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs46(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs47(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs48(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatTwoArgs49(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// The same shape as FormatThreeArgs46. Only the method name separates them for callers.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs50(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A three-argument helper. A caller that has only two values can still apply them and defer
    /// the third, because every stage is a separate function.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> FormatThreeArgs51(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// A one-argument string helper. Its return type is the format's printer type, so the caller
    /// receives the function, not a formatted string.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg52(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg53(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg54(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg55(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg56(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    internal static FSharpFunc<string,string> FormatOneArg57(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }

    /// <summary>
    /// The last one-argument helper. Like every method here it returns whatever GetStringFunc
    /// produces for this type, adding no checks or fallback of its own.
    /// </summary>
    internal static FSharpFunc<string,string> FormatOneArg58(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
      return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
    }
  }
}
