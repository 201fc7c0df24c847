/*
 * Obtains curried F# formatting functions through FSComp.SR.GetStringFunc, one method per function
 * shape. Every method passes its two arguments, the string tupledArg0 and the PrintfFormat
 * tupledArg1, unchanged to GetStringFunc, and returns what that call gives. The type parameter of
 * that call is set to the method's own return type. The methods differ only in that function type:
 * one string, two strings, one or two ints, two ints then a string, or a string, two ints and two
 * strings. No fields are declared, so the methods share no state and may be called in any order.
 */
using Microsoft.FSharp.Core;

//-----------------------------------------------------
// Printf

namespace Messages
{
    internal static partial class ResourceFormatters {
    /// <summary>
    /// Returns a function of two strings taken one at a time. f.Invoke("a") yields an
    /// FSharpFunc&lt;string,string&gt;, and calling Invoke("b") on that yields the final string.
    /// The return type, the first type argument of tupledArg1 and the type argument of
    /// GetStringFunc are the same type. If the arity or argument types change, all three must be
    /// edited together so the format, the call and the declared result keep matching.
    /// </summary>
    internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair01(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            // Unit as the state type and string as residue and result mean the finished format
            // produces a string value rather than writing to an output. Only the last Invoke in
            // the chain returns text; every earlier one returns another function.
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Single-argument shape: one Invoke with a string produces the result string. A caller
        /// holding the returned function can apply it to different values without calling this
        /// method again.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle01(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same signature and body as FormatSingle01; the two differ only in name, so choosing one
        /// over the other changes nothing inside this class.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle02(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle03(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle04(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Partial application works on the result. Invoking it with only the first string gives an
        /// intermediate FSharpFunc&lt;string,string&gt; that still waits for the second string, and
        /// it can be stored and completed later.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair02(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair03(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair04(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Nothing is checked or transformed before the call. Any argument value, null included,
        /// reaches GetStringFunc as given, and what happens then depends on that method alone.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle05(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle06(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle07(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle08(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle09(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// No try block surrounds the call, so any exception thrown by GetStringFunc passes
        /// straight to the caller of this method.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle10(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle11(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle12(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle13(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Another two-string shape, like FormatPair01. The first Invoke fixes the first string and
        /// the second Invoke fixes the second string, in that order; the type gives no way to
        /// supply them the other way round.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair05(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle14(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle15(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle16(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// The method is static and reads no field, so two calls with equal arguments differ only
        /// in whatever GetStringFunc itself does.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle17(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle18(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle19(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Both arguments are int rather than string. For example, invoking with 3 and then 7 walks
        /// FSharpFunc&lt;int,FSharpFunc&lt;int,string&gt;&gt; down to FSharpFunc&lt;int,string&gt;
        /// and then to string in two steps. From C#, FSharpFunc's static InvokeFast overloads can
        /// apply both values in one call instead of chaining Invoke.
        /// </summary>
        internal static FSharpFunc<int,FSharpFunc<int,string>> FormatIndexPair01(string tupledArg0, PrintfFormat<FSharpFunc<int,FSharpFunc<int,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<int,FSharpFunc<int,string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// One int argument: Invoke(4) returns the string directly. A string argument is rejected
        /// at compile time because the function type fixes int.
        /// </summary>
        internal static FSharpFunc<int,string> FormatIndex(string tupledArg0, PrintfFormat<FSharpFunc<int,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<int,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Single-string shape again. The declared return type alone tells the caller that exactly
        /// one Invoke is needed to reach the string.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle20(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle21(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle22(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle23(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Three applications in fixed order: int, int, then string. For 1, 2 and "x" the type
        /// narrows from FSharpFunc&lt;int,FSharpFunc&lt;int,FSharpFunc&lt;string,string&gt;&gt;&gt;
        /// to FSharpFunc&lt;int,FSharpFunc&lt;string,string&gt;&gt;, then to
        /// FSharpFunc&lt;string,string&gt;, and finally to string. Values must be supplied in the
        /// order the type lists them.
        /// </summary>
        internal static FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,string>>> FormatIndexTriple(string tupledArg0, PrintfFormat<FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,string>>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,string>>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle24(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same int-then-int shape as FormatIndexPair01; only the name differs.
        /// </summary>
        internal static FSharpFunc<int,FSharpFunc<int,string>> FormatIndexPair02(string tupledArg0, PrintfFormat<FSharpFunc<int,FSharpFunc<int,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<int,FSharpFunc<int,string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// tupledArg0 is passed first and tupledArg1 second in every method here. Swapping them
        /// would not compile, because one is a string and the other a PrintfFormat.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle25(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle26(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle27(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle28(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Two-string shape, the same as the other Pair methods. The intermediate function returned
        /// after the first Invoke is an ordinary FSharpFunc&lt;string,string&gt; and can be passed
        /// around on its own.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair06(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair07(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle29(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Two-string shape again. Its generic arguments are written out in three places, so a
        /// change of shape is made in all three together.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<string,string>> FormatPair08(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Widest shape here, with five arguments: a string, two ints, then two strings. Tracing
        /// "a", 1, 2, "b", "c", each Invoke strips the outermost FSharpFunc, leaving four, three,
        /// two, one and then no pending arguments. At that point a string comes back. Stopping
        /// early leaves an unfinished function, not text.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>> FormatNested01(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Same five-step shape as FormatNested01, with the same argument order; only the name
        /// differs.
        /// </summary>
        internal static FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>> FormatNested02(string tupledArg0, PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<string,FSharpFunc<string,string>>>>>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// The PrintfFormat is handed over as received, so its format text and its declared types
        /// are not compared here. Any agreement between them rests with whoever built tupledArg1.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle30(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle31(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle32(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle33(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle34(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// One-string shape; the result after a single Invoke is the string produced from the
        /// format with that value applied.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle35(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle36(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle37(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle38(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle39(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// The returned function is not invoked here. The caller decides when, and whether, the
        /// argument is supplied.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle40(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle41(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle42(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle43(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle44(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Single-string shape, identical in body to every other method in this class.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle45(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle46(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle47(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        internal static FSharpFunc<string,string> FormatSingle48(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
        /// <summary>
        /// Last single-string method. Adding another shape means a new method with the same
        /// one-line body, and the new function type written in the return type, the PrintfFormat
        /// and the GetStringFunc type argument.
        /// </summary>
        internal static FSharpFunc<string,string> FormatSingle49(string tupledArg0, PrintfFormat<FSharpFunc<string,string>,Unit,string,string> tupledArg1) {
            return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(tupledArg0, tupledArg1);
        }
    }
}
