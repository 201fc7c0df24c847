/*
 * Provides static forwarders that each pass a string and an F# PrintfFormat value to
 * SR.GetStringFunc and return its result unchanged, typed as the curried function named by the
 * format's first type argument. A caller picks the member whose argument count and types fit its
 * message. It supplies the string and a format whose printer type equals that member's return
 * type. It then applies the returned function to its arguments one at a time and gets a string. No
 * member holds state or calls another, so they can be called in any order, and members with
 * identical signatures differ only in name.
 */
using FSComp;
using Microsoft.FSharp.Core;
using Messages;

#nullable disable

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Every member shares this shape: PrintfFormat's State is Unit and its Residue and Result
        /// are string, so the finished call yields a string. Its first type argument, the printer,
        /// fixes the return type. Here the printer is FSharpFunc&lt;string,string&gt;, so the
        /// caller invokes the result once with one string. For example, f.Invoke("x") returns the
        /// completed message.
        /// </summary>
        internal static FSharpFunc<string, string> FormatMessageOneArg01(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// The printer type is read left to right: int, then string, then string, then the string
        /// result. A caller must therefore apply an int first, as in
        /// f.Invoke(3).Invoke("a").Invoke("b"). Supplying them in another order does not compile,
        /// because each layer's input type is fixed by the format.
        /// </summary>
        internal static FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> FormatMessageThreeArgs02(string tupledArg0, PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg03(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// Same arity as the three-argument member above but with a different order: string first,
        /// then two ints. A format whose printer expects int first cannot be passed here, since the
        /// PrintfFormat type argument must match the return type exactly. The type decides which
        /// member fits.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> FormatMessageThreeArgs04(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg05(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// Applying the first string yields an FSharpFunc&lt;string,string&gt; that still awaits
        /// the second string. That intermediate function can be held and applied later, and the
        /// message is complete only after both applications.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs06(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs07(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg08(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs09(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs10(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg11(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg12(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg13(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg14(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// No try or catch wraps the call in this member or any other here. Any exception raised by
        /// SR.GetStringFunc reaches the caller unchanged.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs15(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg16(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs17(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs18(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg19(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg20(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg21(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg22(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs23(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs24(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs25(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs26(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// Three string parameters. Because all three share a type, the compiler cannot catch
        /// swapped arguments. The order of application must follow the order of the placeholders in
        /// the format.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatMessageThreeArgs27(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// The widest printer in the class, with four string stages. Besides chaining Invoke four
        /// times, a caller can apply all four at once through FSharpFunc's static InvokeFast
        /// overload that takes the function and four arguments. That avoids handling each
        /// intermediate function by hand.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> FormatMessageFourArgs28(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg29(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// Returns the function without applying it. No message argument is given here; the caller
        /// provides every one when it invokes the result.
        /// </summary>
        internal static FSharpFunc<string, string> FormatMessageOneArg30(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg31(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg32(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg33(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg34(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg35(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg36(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg37(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg38(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs39(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg40(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg41(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// Same printer type as the three-string member earlier. Either member accepts the same
        /// format values and returns the same function type.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatMessageThreeArgs42(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs43(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg44(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// The string parameter and the format are forwarded as a pair in their original order.
        /// Swapping them would not compile, because the second parameter must be a PrintfFormat.
        /// </summary>
        internal static FSharpFunc<string, string> FormatMessageOneArg45(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs46(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg47(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg48(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs49(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// A three-string printer like the others of that shape. The returned function must be
        /// applied three times before a string is produced, and an earlier stop leaves a function
        /// value, not text.
        /// </summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> FormatMessageThreeArgs50(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg51(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg52(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs53(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg54(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, FSharpFunc<string, string>> FormatMessageTwoArgs55(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg56(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        internal static FSharpFunc<string, string> FormatMessageOneArg57(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
        /// <summary>
        /// The last forwarder behaves like every one-argument member above. It returns
        /// FSharpFunc&lt;string,string&gt;, which a single Invoke with one string completes.
        /// </summary>
        internal static FSharpFunc<string, string> FormatMessageOneArg58(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            SR.GetStringFunc(tupledArg0, tupledArg1);
    }
}
