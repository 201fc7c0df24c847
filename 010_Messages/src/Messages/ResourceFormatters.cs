/*
 * Gives C# callers typed, curried message formatters. Each static method takes a string key and an
 * F# PrintfFormat and passes both, unchanged, to FSComp.SR.GetStringFunc. That call is made with
 * the same curried FSharpFunc type the method returns. Because the generic argument, the format's
 * printer type and the return type always match, the number of nested FSharpFunc layers fixes how
 * many strings a caller must supply before a string comes out. The methods hold no fields and need
 * no call order; they differ only in name and arity, which is one, two, three, five or seven
 * strings.
 */
using Microsoft.FSharp.Core;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Returns a function of two strings, used as FormatTwoArgs01(key,
        /// fmt).Invoke(a).Invoke(b). The first Invoke yields an FSharpFunc&lt;string, string&gt;,
        /// and the second yields the finished string. Neither the key nor the format is checked
        /// here, so whatever the caller passes, including null, reaches GetStringFunc as is.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            // The type argument must equal the format's first type parameter, which in F# core is
            // the printer function type. A format value built for a different number of string
            // holes therefore has a different type and is rejected at compile time, not at run
            // time.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same two-string shape and forwarding as FormatTwoArgs01; only the key and format chosen
        /// by the caller change the result.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Single-layer case: one Invoke with a string gives the final string. The Unit state and
        /// string residue and result are the sprintf-style format shape in F# core, so the format
        /// builds a string rather than writing to a TextWriter.
        /// </summary>
        internal static FSharpFunc<string, string> FormatOneArg01(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Two strings again, the same as FormatTwoArgs01 and FormatTwoArgs02.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs03(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Returns a function of three strings. Tracing FormatThreeArgs01(key,
        /// fmt).Invoke("a").Invoke("b").Invoke("c"), each Invoke removes one layer: it gives
        /// FSharpFunc&lt;string, FSharpFunc&lt;string, string&gt;&gt;, then FSharpFunc&lt;string,
        /// string&gt;, then a string.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            // The three-layer type appears both in the format parameter and here, so the format's
            // holes and the returned function's arity cannot drift apart without a compile error.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs02(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Identical in body and signature to the other ThreeArgs methods; callers choose among
        /// them by name only.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs03(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs04(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs05(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Three strings, applied in the order the format's holes expect, because each Invoke feeds
        /// the next pending hole.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs06(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs07(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs08(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same three-string forwarding. Supplying fewer than three Invokes leaves a partly applied
        /// function, not a string.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs09(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs10(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs11(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Last of the consecutive ThreeArgs methods; its shape matches FormatThreeArgs01.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs12(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Returns a function of five strings, so five successive Invoke calls are needed. After
        /// two Invokes, for example, the value is still an FSharpFunc of three more strings.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> FormatFiveArgs01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string> tupledArg1)
        {
            // The five-layer type is repeated as GetStringFunc's type argument, keeping it equal
            // to the format's printer type as in the smaller methods.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// The return type nests three FSharpFunc layers, so this method takes three strings in
        /// turn, the same as the ThreeArgs methods. A format whose printer type has two string
        /// holes does not fit this parameter.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs04(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Returns a function of seven strings, the largest arity in the class. A full call chains
        /// seven Invokes: after the first, the value is an FSharpFunc of six more strings, and each
        /// later Invoke removes one layer until a string remains.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>> FormatSevenArgs01(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>, Unit, string, string> tupledArg1)
        {
            // As with every method here, the only work is choosing GetStringFunc's type argument.
            // Any lookup or formatting comes from GetStringFunc and the format passed in.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Also three layers deep, so three strings are applied, as in FormatTwoArgs04.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs05(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs06(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Three strings in turn, matching the signature shared with FormatTwoArgs05 and
        /// FormatTwoArgs06.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs07(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs08(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Three-layer return type again: callers apply three strings, not two.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs09(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs10(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same three-string shape as the neighbouring methods through FormatTwoArgs14.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs11(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs12(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs13(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Last of the run of three-layer methods that starts at FormatTwoArgs05.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatTwoArgs14(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Back to two layers: two Invokes produce the string, unlike the three needed by
        /// FormatTwoArgs05 through FormatTwoArgs14.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs15(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs16(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Three strings, the same shape as FormatThreeArgs01.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatThreeArgs13(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Two-string function, the same signature as FormatTwoArgs15 and FormatTwoArgs16.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs17(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs18(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs19(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Two strings applied in order. For example, FormatTwoArgs20(key, fmt).Invoke(x) is still
        /// a function awaiting one string.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs20(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs21(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs22(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same two-layer forwarding as the methods from FormatTwoArgs17 onward.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs23(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs24(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Final two-string formatter; its key and format pass straight through to GetStringFunc
        /// like every other method in the class.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatTwoArgs25(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1)
        {
            // Returns whatever GetStringFunc produces for the two-layer type, without wrapping or
            // caching it, so repeated calls ask GetStringFunc again each time.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
        }
    }
}
