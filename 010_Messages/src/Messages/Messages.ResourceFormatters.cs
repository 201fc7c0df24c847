/*
 * Exposes static methods that pass a string and a typed F# PrintfFormat straight to
 * SR.GetStringFunc and return what it gives back as a curried FSharpFunc. In every method, the
 * PrintfFormat's first type parameter, its printer type, is the same type the method returns. That
 * type fixes how many arguments the returned function takes, their types and their order. The
 * other three PrintfFormat parameters are always Unit, string and string. No state is kept, no
 * method calls another, and the only shared dependency is SR.GetStringFunc.
 */
using FSComp;
using Microsoft.FSharp.Core;

namespace Messages
{
  internal static partial class ResourceFormatters
  {
    /// <summary>
    /// Returns a one-step function: result.Invoke("x") yields the final string. Both arguments are
    /// forwarded unchanged with no null check here, so null input reaches SR.GetStringFunc as is.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain01(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Its signature and body match FormatTextPlain01 exactly, so any difference in output between
    /// the two comes only from the tupledArg0 and tupledArg1 that callers pass.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain02(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// The type argument is not written out, so C# infers it from the arguments. The declared
    /// return type still requires the result to be FSharpFunc&lt;string, string&gt;, the same as
    /// the explicitly typed neighbours.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain03(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc(tupledArg0, tupledArg1);

    /// <summary>
    /// Same inferred-type form as FormatTextPlain03. If the type of tupledArg1 changed, the
    /// inferred type argument would change with it and the return type would no longer match.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain04(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain05(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc(tupledArg0, tupledArg1);

    /// <summary>
    /// Explicit type argument again. It must equal the PrintfFormat printer type, or the call would
    /// not compile against tupledArg1.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain06(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Returns a two-string curried function. result.Invoke("a") gives an FSharpFunc&lt;string,
    /// string&gt; that can be stored and applied later. Its Invoke("b") then yields the string, so
    /// the arguments are supplied in the order the type nests, outermost first.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTextCurried01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain07(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain08(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain09(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain10(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain11(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same two-string shape as FormatTextCurried01. Stopping after one Invoke leaves a function,
    /// not text.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTextCurried02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Also two strings. A caller that treats the first Invoke's result as a string will not
    /// compile, because that result is FSharpFunc&lt;string, string&gt;.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTextCurried03(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain12(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain13(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Three strings in sequence: result.Invoke("a").Invoke("b").Invoke("c") gives the string. Each
    /// of the first two Invoke calls returns a further FSharpFunc.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTextCurried3Strings01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same three-string shape as FormatTextCurried3Strings01, with the same three-Invoke chain to
    /// reach a string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTextCurried3Strings02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// One-string shape again, like FormatTextPlain01.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain14(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Takes string, then int, then string: result.Invoke("a").Invoke(3).Invoke("b"). The middle
    /// slot is typed as int, so passing a string there fails at compile time rather than at run
    /// time.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> FormatTextMixed01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same string, int, string order as FormatTextMixed01. Swapping the int to another position
    /// would change both the PrintfFormat and the return type together.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> FormatTextMixed02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Four arguments: string, int, string, string. For example,
    /// Invoke("a").Invoke(2).Invoke("b").Invoke("c") yields the text.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> FormatTextMixed03(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same four-argument shape as FormatTextMixed03.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> FormatTextMixed04(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// The longest chain in this class, five arguments: string, int, int, int, string. Trace:
    /// Invoke("a").Invoke(1).Invoke(2).Invoke(3).Invoke("b"), where the first four calls each
    /// return a narrower FSharpFunc.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> FormatTextInts01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, int, int, string. For example, Invoke("a").Invoke(5).Invoke(6).Invoke("b") yields
    /// the string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> FormatTextMixed05(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same string, int, int, string shape as FormatTextMixed05.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> FormatTextMixed06(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same four-argument shape again; the two int slots are distinct and taken in order.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> FormatTextMixed07(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same shape as FormatTextMixed05 through FormatTextMixed07.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> FormatTextMixed08(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, int, string, int. This is the only four-argument shape here that ends on an int, so
    /// the last call is Invoke(4) and it returns the string.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>> FormatTextMixed09(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, string, int: Invoke("a").Invoke("b").Invoke(7) yields the text.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> FormatTextMixed10(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, int, int: for example Invoke("a").Invoke(1).Invoke(2).
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> FormatTextMixed11(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Same string, string, int shape as FormatTextMixed10.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> FormatTextMixed12(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, string, int, int, so the two ints come last:
    /// Invoke("a").Invoke("b").Invoke(1).Invoke(2).
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>> FormatTextMixed13(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// String, string, int, string. The int sits third, so a caller must supply two strings before
    /// it.
    /// </summary>
    internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> FormatTextMixed14(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>>(tupledArg0, tupledArg1);

    /// <summary>
    /// FormatTextPlain15 through FormatTextPlain25 all share the one-string shape and the explicit
    /// type argument.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain15(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain16(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain17(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain18(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain19(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// One-string shape. The result is a function and produces text only after its single Invoke.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain20(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain21(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain22(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain23(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain24(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Last of the one-string run before the int-only method.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain25(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// The only method whose single argument is an int: result.Invoke(42) yields the string. A
    /// string argument here would not type-check.
    /// </summary>
    internal static FSharpFunc<int, string> FormatTextInt01(string tupledArg0, PrintfFormat<FSharpFunc<int, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<int, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// Back to the one-string shape for FormatTextPlain26 through FormatTextPlain30.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain26(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain27(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain28(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    internal static FSharpFunc<string, string> FormatTextPlain29(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

    /// <summary>
    /// One-string shape like the rest, forwarding both arguments unchanged to SR.GetStringFunc.
    /// </summary>
    internal static FSharpFunc<string, string> FormatTextPlain30(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) => SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);
  }
}
