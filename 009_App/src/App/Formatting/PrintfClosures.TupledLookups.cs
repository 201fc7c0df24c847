/*
 * Wraps curried F# string functions so that each partial application returns another closure
 * object from this class, until a final string-to-string step yields the result. The three
 * formatter types take a (name, format) tuple whose format also carries a three-string tuple type.
 * They re-pack it as a pair, call their Inner function with it, and wrap the curried function that
 * comes back. The lookup types pass the same kind of pair to FSComp.SR.GetStringFunc and return
 * its result. No wrapper holds state besides its Inner function, so one instance can be applied
 * any number of times, and each application allocates a new wrapper.
 */
namespace App.Formatting {
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;
    internal static partial class PrintfClosures {
        /// <summary>
        /// Three-string curried function that hands the rest of its work to CurriedStringApplier
        /// after the first argument; TupledPrintfFormatter is the type that builds it.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            /// <summary>
            /// Hidden from debugger variable views; serializing an instance also needs this
            /// function to be serializable, because it is the only field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurriedStringFuncWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Applies only the first string; the remaining two-string function is not run here, so
            /// any work Inner defers to later arguments waits until the caller supplies them.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, string>> rest = Inner.Invoke(value);
                // The partial result is wrapped rather than returned bare, so the next application
                // also goes through a type from this class.
                return new CurriedStringApplier(rest);
            }
        }
        /// <summary>
        /// Turns a call on a five-parameter PrintfFormat pair into a call on Inner, which expects
        /// the four-parameter form, and wraps the curried result in CurriedStringFuncWrapper.
        /// </summary>
        [Serializable]
        internal class TupledPrintfFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            /// <summary>
            /// Takes the name and the format with the extra tuple type parameter dropped;
            /// TupledSRStringLookup has exactly this type.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal TupledPrintfFormatter(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> args) {
                string name = args.Item1;
                // PrintfFormat with a tuple type parameter derives from the four-parameter
                // PrintfFormat, so this value can be stored in the new pair without conversion.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = args.Item2;
                // A new pair is built because the incoming tuple's type differs from the one Inner
                // takes, even though both items are passed through unchanged.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(name, format));
                // Inner runs once per formatter call; the string arguments are applied later, one
                // at a time, through the wrapper.
                return new CurriedStringFuncWrapper(func);
            }
        }
        /// <summary>
        /// Adapter with no fields: it unpacks the pair and forwards both parts to
        /// FSComp.SR.GetStringFunc, typed for a three-string curried function.
        /// </summary>
        [Serializable]
        internal class TupledSRStringLookup : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            internal TupledSRStringLookup() {
            }
            /// <summary>
            /// Reads Item1 and Item2 directly, so a null tuple raises NullReferenceException before
            /// the lookup is reached.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> args) {
                string name = args.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = args.Item2;
                // Whatever GetStringFunc returns, including its exceptions, goes back to the
                // caller unchanged.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
            }
        }
        /// <summary>
        /// Last link of the B chain: its Invoke forwards the third string to Inner and returns
        /// Inner's string, with no further wrapping.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper3 : FSharpFunc<string, string> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncWrapper3(FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Middle link of the B chain, reached after the first string; it applies the second string
        /// and wraps what remains in StringFuncWrapper3.
        /// </summary>
        [Serializable]
        internal class CurriedStringPairWrapper : FSharpFunc<string, FSharpFunc<string, string>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal CurriedStringPairWrapper(FSharpFunc<string, FSharpFunc<string, string>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// For example, with f applied to "a" to give g, this is called with "b": g.Invoke("b")
            /// gives h, and the caller gets StringFuncWrapper3(h), which returns h.Invoke("c") for
            /// "c".
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string value) {
                FSharpFunc<string, string> rest = Inner.Invoke(value);
                return new StringFuncWrapper3(rest);
            }
        }
        /// <summary>
        /// Head of the B chain; it differs from CurriedStringFuncWrapper only in the wrapper it
        /// returns, so these three-string functions end in StringFuncWrapper3.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncWrapperB : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurriedStringFuncWrapperB(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// First step of the trace: Invoke("a") calls Inner.Invoke("a"), and the resulting
            /// two-string function goes into CurriedStringPairWrapper.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, string>> rest = Inner.Invoke(value);
                return new CurriedStringPairWrapper(rest);
            }
        }
        /// <summary>
        /// Same re-packing as TupledPrintfFormatter, but the curried result goes into
        /// CurriedStringFuncWrapperB, so it ends in StringFuncWrapper3.
        /// </summary>
        [Serializable]
        internal class TupledPrintfFormatterB : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal TupledPrintfFormatterB(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> args) {
                string name = args.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = args.Item2;
                // The format keeps the same object identity; only the static tuple type changes
                // from the five-parameter to the four-parameter form.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(name, format));
                // Returns before any string argument is applied, so how many times Inner runs
                // depends on the caller, not on how many strings follow.
                return new CurriedStringFuncWrapperB(func);
            }
        }
        /// <summary>
        /// Same body as TupledSRStringLookup; it is a separate type, so the B formatter can hold an
        /// Inner of its own kind.
        /// </summary>
        [Serializable]
        internal class TupledSRStringLookupB : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            internal TupledSRStringLookupB() {
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> args) {
                string name = args.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = args.Item2;
                // The explicit type argument must match the three-string curried function in the
                // format, or the call would not compile.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(name, format);
            }
        }
        /// <summary>
        /// Last link of the C chain, matching StringFuncWrapper3: it returns Inner's string for the
        /// third argument unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperB : FSharpFunc<string, string> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncWrapperB(FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Second link of the C chain: it applies one string and passes the remaining one-string
        /// function to StringFuncWrapperB.
        /// </summary>
        [Serializable]
        internal class CurriedStringPairWrapperB : FSharpFunc<string, FSharpFunc<string, string>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal CurriedStringPairWrapperB(FSharpFunc<string, FSharpFunc<string, string>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Inner is applied at once; if it throws, no wrapper is created and the exception
            /// reaches the caller of this application.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string value) {
                FSharpFunc<string, string> rest = Inner.Invoke(value);
                return new StringFuncWrapperB(rest);
            }
        }
        /// <summary>
        /// Head of the C chain, built by TupledPrintfFormatterC; its Invoke applies the first
        /// string and hands the rest to CurriedStringPairWrapperB.
        /// </summary>
        [Serializable]
        internal class CurriedStringTripleWrapperC : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurriedStringTripleWrapperC(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, string>> rest = Inner.Invoke(value);
                return new CurriedStringPairWrapperB(rest);
            }
        }
        /// <summary>
        /// Third formatter of the same shape; its curried result goes into
        /// CurriedStringTripleWrapperC, so the C chain ends in StringFuncWrapperB.
        /// </summary>
        [Serializable]
        internal class TupledPrintfFormatterC : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal TupledPrintfFormatterC(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> args) {
                string name = args.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = args.Item2;
                // Both items are passed through as they are; no check is made on the name or the
                // format before Inner receives them.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(name, format));
                return new CurriedStringTripleWrapperC(func);
            }
        }
        /// <summary>
        /// Five-string version of the lookup: the format and the return type describe a function
        /// curried over five strings instead of three.
        /// </summary>
        [Serializable]
        internal class TupledSRStringLookupC : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>> {
            internal TupledSRStringLookupC() {
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string>> args) {
                string name = args.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>, Unit, string, string> format = args.Item2;
                // Its result has the same type as CurriedStringQuintWrapper's Inner, so it can be
                // placed at the head of the five-string chain below.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>(name, format);
            }
        }
        /// <summary>
        /// Last link of the five-string chain; it returns the string that Inner produces for the
        /// fifth argument.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperC : FSharpFunc<string, string> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncWrapperC(FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies the fourth string and wraps the one-string remainder in StringFuncWrapperC.
        /// </summary>
        [Serializable]
        internal class CurriedStringPairWrapperC : FSharpFunc<string, FSharpFunc<string, string>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal CurriedStringPairWrapperC(FSharpFunc<string, FSharpFunc<string, string>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string value) {
                FSharpFunc<string, string> rest = Inner.Invoke(value);
                return new StringFuncWrapperC(rest);
            }
        }
        /// <summary>
        /// Applies the third string; its two-string remainder continues in
        /// CurriedStringPairWrapperC.
        /// </summary>
        [Serializable]
        internal class CurriedStringTripleWrapperD : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurriedStringTripleWrapperD(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, string>> rest = Inner.Invoke(value);
                return new CurriedStringPairWrapperC(rest);
            }
        }
        /// <summary>
        /// Applies the second string; its three-string remainder continues in
        /// CurriedStringTripleWrapperD.
        /// </summary>
        [Serializable]
        internal class CurriedStringQuadWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal CurriedStringQuadWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner) {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> rest = Inner.Invoke(value);
                return new CurriedStringTripleWrapperD(rest);
            }
        }
        /// <summary>
        /// Entry to the five-string chain: each Invoke uses one argument and drops one nesting
        /// level, and the final string comes only from StringFuncWrapperC.
        /// </summary>
        [Serializable]
        internal class CurriedStringQuintWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> Inner;
            internal CurriedStringQuintWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// With "a" to "e" applied in turn, the wrapper types go Quint, Quad, TripleD, PairC
            /// and StringFuncWrapperC, and the last one returns Inner's string for "e".
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Invoke(string value) {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> rest = Inner.Invoke(value);
                return new CurriedStringQuadWrapper(rest);
            }
        }
    }
}
