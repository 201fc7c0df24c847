/*
 * Forwards a resource name and an F# PrintfFormat to FSComp.SR.GetStringFunc in each of 48
 * internal static methods, and returns the result as a curried F# function that takes one, two,
 * three or four strings and ends in a string. The methods hold no state and do no work of their
 * own: no checks, no caching and no branching, so both arguments reach GetStringFunc unchanged. In
 * every method the explicit type argument, the format's first type parameter and the return type
 * are the same curried type. C# callers apply the result with one Invoke per string, in order.
 */
using Microsoft.FSharp.Core;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Returns a three-level curried function, so f.Invoke("a") gives a function of two
        /// strings, its Invoke("b") gives a function of one string, and a final Invoke("c") gives
        /// the string. Skipping a level leaves a function rather than text, which is easy to miss
        /// from C# because every intermediate value is still an FSharpFunc.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args01(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            // The type argument is written out in full and repeats the return type. Changing the
            // arity means changing it here, in the return type and in the format's first type
            // parameter together.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        /// <summary>
        /// Four strings are needed before a string comes back. From C#, FSharpFunc&lt;string,
        /// ...&gt;.InvokeFast(f, a, b, c, d) applies all four in one call instead of four chained
        /// Invoke calls, and gives the same final value as that chain.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatResource4Args02(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(resourceName, format);
        }
        /// <summary>
        /// Has exactly the same signature as FormatResource4Args02. Only the resourceName and
        /// format a caller passes set the two apart, so the compiler cannot catch a call made to
        /// the wrong one of the pair.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatResource4Args03(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(resourceName, format);
        }
        /// <summary>
        /// Returns a two-level curried function. Partial application is allowed: g = f.Invoke("x")
        /// can be kept and g.Invoke("y") called later, so the first string can be bound once and
        /// the second supplied at each use.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args04(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            // Nothing here checks resourceName or format for null or empty values. Whatever
            // GetStringFunc does with such input, including any exception it throws, reaches the
            // caller directly.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// Takes the same parameter types as the two-string method above it. Most two-string
        /// methods in this class share this signature; their names are all that tells them apart.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args05(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args06(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args07(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args08(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args09(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// Three-string variant that breaks the run of two-string methods before it. Its parameter
        /// and return types match FormatResource3Args01 exactly.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args10(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            // In PrintfFormat<Printer, State, Residue, Result>, the arguments here are Unit for
            // State and string for both Residue and Result. The last application therefore yields
            // a string, and no writer or state object has to be passed in.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args11(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// Begins four three-string methods in a row, through FormatResource3Args15. All four have
        /// identical types, so swapping one call for another still compiles.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args12(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args13(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args14(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args15(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        /// <summary>
        /// The third of three four-string methods in the class, after FormatResource4Args02 and
        /// FormatResource4Args03. It shares their exact signature.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatResource4Args16(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(resourceName, format);
        }
        /// <summary>
        /// Begins the longest run of same-typed methods, FormatResource2Args17 through
        /// FormatResource2Args31, fifteen in all. Each hands back a function that needs two
        /// strings.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args17(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args18(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args19(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args20(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args21(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args22(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args23(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// Like its neighbours, this builds no text itself. The returned function does nothing
        /// until a caller applies it to both strings.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args24(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args25(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args26(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args27(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args28(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args29(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args30(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args31(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// The first one-string method. Its result is FSharpFunc&lt;string, string&gt;, so a single
        /// Invoke("x") gives the final string directly and there is no intermediate function to
        /// hold.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource1Args32(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            // Instantiates GetStringFunc with the shallowest type used anywhere in this class, a
            // function from one string to a string.
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        internal static FSharpFunc<string, string> FormatResource1Args33(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        /// <summary>
        /// Has the same signature as FormatResource1Args32, FormatResource1Args33,
        /// FormatResource1Args35 and FormatResource1Args36. These five form one run of one-string
        /// methods.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource1Args34(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        internal static FSharpFunc<string, string> FormatResource1Args35(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        internal static FSharpFunc<string, string> FormatResource1Args36(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        /// <summary>
        /// Begins a run of five two-string methods, FormatResource2Args37 through
        /// FormatResource2Args41. The types are the same as in the earlier two-string runs.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args37(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args38(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args39(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args40(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args41(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// One of two adjacent three-string methods, with FormatResource3Args43. Like the other
        /// three-string methods, it needs three Invoke calls before a string comes back.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args42(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatResource3Args43(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
        }
        /// <summary>
        /// FormatResource2Args44 and FormatResource2Args45 are the last two-string methods in the
        /// class. They end the mix of arities before the closing one-string group.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args44(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatResource2Args45(string resourceName, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(resourceName, format);
        }
        /// <summary>
        /// Starts the final group of one-string methods, FormatResource1Args46 through
        /// FormatResource1Args48. That brings the one-string methods to eight in total, the same
        /// number as the three-string ones.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource1Args46(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        internal static FSharpFunc<string, string> FormatResource1Args47(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
        /// <summary>
        /// The last method in the class. To add another, copy this shape and keep the type
        /// argument, the format type and the return type identical, choosing the nesting depth of
        /// FSharpFunc that matches the number of strings the format takes.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource1Args48(string resourceName, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format)
        {
            return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, format);
        }
    }
}
