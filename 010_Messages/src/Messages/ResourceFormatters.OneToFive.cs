/*
 * Each method hands a resource name and a PrintfFormat to FSComp.SR.GetStringFunc and returns what
 * it gets back, typed as a curried FSharpFunc chain. The caller then supplies the format's
 * arguments to that chain one at a time. Every method has the same one-line body and none keeps
 * state. They differ only in the length and argument types of the chain, which runs from one
 * string up to five strings, plus one variant whose third argument is an int. Because the return
 * type equals the PrintfFormat's first type argument, a name can only be paired with a format
 * whose holes match that chain. The final Invoke on the chain yields the string.
 */
namespace Messages
{
    using Microsoft.FSharp.Core;

    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Single-argument shape: the format's printer type is FSharpFunc&lt;string, string&gt;, so
        /// the result takes exactly one string. For example, FormatOne01(name, format).Invoke("x")
        /// produces the string in one call. The Unit state and the string residue and result type
        /// arguments are shared by every signature here, so a format declared with another state or
        /// result type will not compile against any of them.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne01(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            // The explicit type argument is the same type as the PrintfFormat's first type
            // argument and the method's return type. If a maintainer changes one of these three
            // without the others, the call stops compiling, which keeps the arity of the returned
            // function in step with the format's holes.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        /// <summary>
        /// Same signature and body as FormatOne01, so the two are interchangeable at the type
        /// level. Only the method name a caller picks separates them, and the body passes name and
        /// format through unchanged.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne02(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        /// <summary>
        /// Two-argument shape, curried rather than tupled: the result takes the first string and
        /// returns an FSharpFunc&lt;string, string&gt; that waits for the second. For example, with
        /// f = FormatTwo01(name, format), f.Invoke("a") gives g, and g.Invoke("b") gives the
        /// string. Calling only f.Invoke("a") yields a function, not text, so both calls are needed
        /// before anything can be shown.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo01(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            // The nesting order of the type argument fixes the argument order: the outer
            // FSharpFunc's string is supplied first and the inner one second, matching the order
            // of the holes in the format.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne03(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne04(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne05(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        /// <summary>
        /// Same two-string shape as FormatTwo01, so any format with exactly two string holes fits
        /// here and in every other FormatTwo method.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo02(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo03(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne06(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne07(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo04(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Three-argument shape: three nested FSharpFunc levels, each taking a string, so the
        /// string appears only after the third Invoke, as in f.Invoke("a").Invoke("b").Invoke("c").
        /// Each intermediate Invoke returns the next function in the chain.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThree01(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo05(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo06(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne08(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne09(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne10(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo07(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo08(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo09(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo10(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo11(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo12(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Same three-string chain as FormatThree01. A format with two or four holes has a
        /// different printer type and is rejected at compile time rather than failing when called.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThree02(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
        }

        /// <summary>
        /// One-string shape again, identical in signature to FormatOne01 through FormatOne10.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne11(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne12(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo13(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo14(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo15(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Four-argument shape: four nested levels, each taking a string. For example,
        /// f.Invoke("a").Invoke("b").Invoke("c").Invoke("d") yields the string, and stopping after
        /// any earlier Invoke leaves a function still waiting for the remaining arguments.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatFour01(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(name, format);
        }

        /// <summary>
        /// Five-argument shape, the deepest nesting here. Five successive Invoke calls, each with a
        /// string, are needed before the string is produced. A format whose hole count differs from
        /// five has a different printer type and cannot be passed to this method.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> FormatFive01(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo16(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo17(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// This chain takes four arguments, not three, and the third is an int, not a string. For
        /// example, f.Invoke("a").Invoke("b").Invoke(3).Invoke("d") yields the string. A format
        /// whose third hole expects a string, or that has only three holes, has a different printer
        /// type and will not match this signature.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> FormatThree03(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            // The int inside the type argument must sit at the same nesting depth as in the
            // PrintfFormat, third from the outside. Moving it to another position would change
            // which argument the caller must pass as a number.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo18(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// One-string shape, same as the other FormatOne methods.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne13(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo19(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo20(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Same four-string chain as FormatFour01. Arguments are supplied outermost first.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatFour02(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(name, format);
        }

        /// <summary>
        /// One-string shape; the result needs a single Invoke.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne14(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo21(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Four-string chain, identical in type to FormatFour01 and FormatFour02.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatFour03(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(name, format);
        }

        /// <summary>
        /// Four-string chain again. Nothing in the body differs from the other Four methods; only
        /// the name chosen by the caller separates them.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatFour04(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(name, format);
        }

        /// <summary>
        /// One-string shape. Like the others, it hands back the function from GetStringFunc without
        /// invoking it, so any formatting work happens later, when the caller supplies the
        /// argument.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOne15(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne16(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        internal static FSharpFunc<string, string> FormatOne17(string name, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(name, format);
        }

        /// <summary>
        /// Three-string chain, matching FormatThree01 and FormatThree02, and unlike FormatThree03
        /// it takes no int.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThree04(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
        }

        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThree05(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
        }

        /// <summary>
        /// Two-string curried shape. The result must be invoked twice, first and second argument in
        /// format order.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo22(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }

        /// <summary>
        /// Last of the two-string methods. Its signature is identical to FormatTwo01, so the same
        /// two-Invoke calling pattern applies.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwo23(string name, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(name, format);
        }
    }
}
