/*
 * Each FormatResourceNN method passes its two arguments, a string index0 and a PrintfFormat
 * index1, straight to FSComp.SR.GetStringFunc and returns that call's result as a curried F#
 * function. Callers invoke that function one argument at a time until a string comes out. The
 * methods share no state and need no call order. They differ only in the printer type carried by
 * index1, which is also their return type, so each signature fixes at compile time which arguments
 * a caller must supply. The Unit state and string residue and result in the PrintfFormat are the
 * shape F# gives sprintf-style formats, so index1 must be built with exactly that shape.
 */
using Microsoft.FSharp.Core;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Returns FSharpFunc&lt;string,string&gt;, which the caller finishes with one Invoke, as
        /// in FormatResource01(index0, index1).Invoke("abc"), to get the string. The method adds no
        /// check of its own, so null or empty arguments reach GetStringFunc unchanged. This
        /// one-string shape is by far the most common in this class.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource01(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource02(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource03(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// Here the return type has three curried string layers, so a caller needs three Invoke
        /// calls, or FSharpFunc's InvokeFast with three arguments, before any string appears.
        /// Stopping after one or two calls leaves a partly applied function, not text.
        /// FormatResource05, 12, 51 and 62 share this shape.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> FormatResource04(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> FormatResource05(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// Two string layers: FormatResource06(...).Invoke(a) yields an
        /// FSharpFunc&lt;string,string&gt;, and a second Invoke(b) on that yields the string.
        /// FormatResource32, 60 and 61 have the same shape.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> FormatResource06(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource07(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource08(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource09(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource10(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource11(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> FormatResource12(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource13(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// Argument order matters here. The outer layer takes an int and the inner one a string, so
        /// Invoke(3).Invoke("x") type-checks, while passing the string first does not compile. If
        /// the placeholders in the format change order, the int and string in both this return type
        /// and index1's first type argument must change with them.
        /// </summary>
        internal static FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> FormatResource14(string index0, PrintfFormat<FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource15(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource16(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource17(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource18(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource19(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource20(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource21(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource22(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource23(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource24(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource25(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource26(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource27(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource28(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource29(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource30(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource31(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// FormatResource32 has the two-string shape. The body is the same expression in every
        /// method, so only the declared types set these methods apart. Editing a signature here
        /// changes what callers must pass without any change to the body.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> FormatResource32(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource33(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource34(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource35(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource36(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource37(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource38(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource39(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource40(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// Takes a single int, so Invoke(42) gives the string directly. The int in the type binds
        /// only the C# types of the format object and of the returned function. The format text
        /// inside index1 is not inspected by this method, which only forwards it.
        /// </summary>
        internal static FSharpFunc<int, string> FormatResource41(string index0, PrintfFormat<FSharpFunc<int, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource42(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource43(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource44(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource45(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource46(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// FormatResource47 has the same int-only type as FormatResource41, so the two can be
        /// swapped wherever only the type is checked. A caller chooses between them only by name,
        /// and the index0 passed along picks the text.
        /// </summary>
        internal static FSharpFunc<int, string> FormatResource47(string index0, PrintfFormat<FSharpFunc<int, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource48(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource49(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource50(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// This is the three-string shape again, traced step by step. FormatResource51(index0,
        /// index1).Invoke("a") returns a function of two more strings. .Invoke("b") returns a
        /// function of one string, and .Invoke("c") returns the final string, each Invoke peeling
        /// off one FSharpFunc layer.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> FormatResource51(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource52(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource53(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource54(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource55(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource56(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource57(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource58(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource59(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// FormatResource60 and the next method, 61, both use the two-string shape of
        /// FormatResource06. Each needs two Invoke calls, and only the index0 and index1 a caller
        /// passes tell their output apart.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> FormatResource60(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> FormatResource61(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// Three-string shape, the last of its kind here. FSharpFunc.InvokeFast(f, a, b, c) gives
        /// the same result as chaining Invoke three times on the returned f.
        /// </summary>
        internal static FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> FormatResource62(string index0, PrintfFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource63(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        internal static FSharpFunc<string, string> FormatResource64(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
        /// <summary>
        /// This is the last one-string formatter. A new numbered method can copy any line, but its
        /// return type and index1's first type argument must name the same curried function type.
        /// Otherwise the forwarded GetStringFunc result no longer matches the declared return type
        /// and the line does not compile.
        /// </summary>
        internal static FSharpFunc<string, string> FormatResource65(string index0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> index1) => FSComp.SR.GetStringFunc(index0, index1);
    }
}
