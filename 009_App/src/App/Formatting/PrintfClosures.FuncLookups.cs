/*
 * Turns a (string, PrintfFormat) pair into an F# function object. Its Invoke passes the pair to
 * FSComp.SR.GetStringFunc and returns that call's result, typed by the format's printer type: a
 * finished string, a one-string function, or a curried two-string function. The lookup classes
 * hold no fields and call GetStringFunc directly. The partial-applier classes hold another such
 * function in a field and accept a five-parameter PrintfFormat. They pass it on as the
 * four-parameter base type and wrap the returned function in a forwarder. The forwarders hold one
 * function and relay each string to it, so the final string appears only once every curried
 * argument has been supplied.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
    internal static partial class PrintfClosures {
        internal partial class ResourceCurriedFormatFunc : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String>>, FSharpFunc<System.String,FSharpFunc<System.String,System.String>>> {
            /// <summary>
            /// Splits the pair and calls GetStringFunc with the printer type set to a curried
            /// function of two strings, so the caller gets back a function that still needs both
            /// strings. Its signature matches the AppliedFunc field of CurriedFormatPartialApplier,
            /// so an instance can be handed to that constructor.
            /// </summary>
            public override FSharpFunc<System.String,FSharpFunc<System.String,System.String>> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String>> tupledArg) {
                // A null tupledArg throws NullReferenceException on this read, before any lookup,
                // and the same holds for every Invoke below that reads Item1.
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String> b = tupledArg.Item2;
                // The type argument is the format's first type parameter, so the value returned
                // has this override's return type without any cast.
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to WrappedFunc. CurriedFuncWrapper creates one of these for each first
        /// string it receives, so this is the last link of the two-string chain.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder2 : FSharpFunc<System.String,System.String> {
            /// <summary>
            /// Returns WrappedFunc's result unchanged. If WrappedFunc is null this throws
            /// NullReferenceException, because the constructor stores it without a check.
            /// </summary>
            public override String Invoke(String arg20) {
                return WrappedFunc.Invoke(arg20);
            }
            /// <summary>
            /// Public and hidden from debugger variable windows. It can be reassigned after
            /// construction, and Invoke reads its current value on every call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncForwarder2(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Takes a curried two-string function and applies it one string at a time, wrapping the
        /// intermediate one-string function in a StringFuncForwarder2.
        /// </summary>
        [Serializable]
        internal class CurriedFuncWrapper : FSharpFunc<System.String,FSharpFunc<System.String,System.String>> {
            /// <summary>
            /// Example: if WrappedFunc given "x" returns g, this returns StringFuncForwarder2(g),
            /// and calling that with "y" returns g.Invoke("y"). A new forwarder is built on each
            /// call, so one wrapper can be applied to different first strings without the results
            /// sharing state.
            /// </summary>
            public override FSharpFunc<System.String,System.String> Invoke(String arg10) {
                FSharpFunc<System.String,System.String> builderValue = WrappedFunc.Invoke(arg10);
                return new StringFuncForwarder2(builderValue);
            }
            /// <summary>
            /// Holds the curried function; it is read on every Invoke, so a null value fails there,
            /// not at construction.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,FSharpFunc<System.String,System.String>> WrappedFunc;
            internal CurriedFuncWrapper(FSharpFunc<System.String,FSharpFunc<System.String,System.String>> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Lets a function that expects the four-parameter PrintfFormat be called with a
        /// five-parameter format whose last type parameter is a pair of strings. The result comes
        /// back wrapped in a CurriedFuncWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedFormatPartialApplier : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String,Tuple<System.String,System.String>>>, FSharpFunc<System.String,FSharpFunc<System.String,System.String>>> {
            public override FSharpFunc<System.String,FSharpFunc<System.String,System.String>> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String,Tuple<System.String,System.String>>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String,Tuple<System.String,System.String>> b = tupledArg.Item2;
                // A new tuple is needed because Tuple<T1,T2> is a class and cannot be variant, so
                // tupledArg cannot be passed as the base-format tuple. b converts implicitly
                // because the five-parameter PrintfFormat derives from the four-parameter one.
                // Trace: with AppliedFunc a ResourceCurriedFormatFunc, the input ("k", fmt)
                // reaches GetStringFunc as ("k", fmt), and its result f is returned as
                // CurriedFuncWrapper(f).
                FSharpFunc<System.String,FSharpFunc<System.String,System.String>> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String>>(a, b));
                // The wrapper leaves the values unchanged, and each later string reaches
                // builderValue as given.
                return new CurriedFuncWrapper(builderValue);
            }
            /// <summary>
            /// Set by the constructor. A null value shows up as NullReferenceException on the first
            /// Invoke, not when the object is built.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String>>,FSharpFunc<System.String,FSharpFunc<System.String,System.String>>> AppliedFunc;
            internal CurriedFormatPartialApplier(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,FSharpFunc<System.String,System.String>>,Unit,System.String,System.String>>,FSharpFunc<System.String,FSharpFunc<System.String,System.String>>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Lookup with no state for a format whose printer takes one string. Invoke returns the
        /// one-string function that GetStringFunc produces, and the class type fits the AppliedFunc
        /// field of PartialFormatThreeArgs.
        /// </summary>
        [Serializable]
        internal class ResourceFormatToFunc : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            /// <summary>
            /// Nothing to set up. The class has no fields, so one instance can serve any number of
            /// calls.
            /// </summary>
            internal ResourceFormatToFunc() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                // The printer type here is FSharpFunc<string,string>, so the caller must apply one
                // more string to get text.
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to the function that PartialFormatThreeArgs obtained and returns that
        /// function's result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncPassThrough2 : FSharpFunc<System.String,System.String> {
            /// <summary>
            /// Throws NullReferenceException if WrappedFunc is null, since no check is made on
            /// construction.
            /// </summary>
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncPassThrough2(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// The same adapter as CurriedFormatPartialApplier, for the one-string printer: the
        /// five-parameter format's last type parameter is a single string, and the result is
        /// wrapped in a StringFuncPassThrough2.
        /// </summary>
        [Serializable]
        internal class PartialFormatThreeArgs : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String> b = tupledArg.Item2;
                // Pairs a again with b, typed as the four-parameter base format, so that
                // AppliedFunc accepts it. The one-string function it returns is wrapped, and text
                // is produced only when the wrapper is invoked.
                FSharpFunc<System.String,System.String> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>(a, b));
                return new StringFuncPassThrough2(builderValue);
            }
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc;
            internal PartialFormatThreeArgs(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Lookup for a format whose printer type is string, so GetStringFunc's result is finished
        /// text rather than a function still waiting for arguments.
        /// </summary>
        [Serializable]
        internal class ResourceStringLookup : FSharpFunc<Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>>, System.String> {
            internal ResourceStringLookup() {
            }
            public override String Invoke(Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<System.String,Unit,System.String,System.String> b = tupledArg.Item2;
                // Returns whatever GetStringFunc yields for the pair; no further processing
                // happens here.
                return FSComp.SR.GetStringFunc<System.String>(a,b);
            }
        }
        /// <summary>
        /// Same signature and body as ResourceStringLookup: it calls GetStringFunc&lt;string&gt;
        /// with the pair and returns the string.
        /// </summary>
        [Serializable]
        internal class ResourceTextLookupOne : FSharpFunc<Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>>, System.String> {
            internal ResourceTextLookupOne() {
            }
            public override String Invoke(Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<System.String,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(a,b);
            }
        }
        /// <summary>
        /// Same signature and body as ResourceStringLookup, returning the string from
        /// GetStringFunc&lt;string&gt;.
        /// </summary>
        [Serializable]
        internal class ResourceTextLookupTwo : FSharpFunc<Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>>, System.String> {
            internal ResourceTextLookupTwo() {
            }
            public override String Invoke(Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<System.String,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(a,b);
            }
        }
        /// <summary>
        /// Same signature and body as ResourceStringLookup. It has no fields, so any instance
        /// behaves the same.
        /// </summary>
        [Serializable]
        internal class ResourceTextLookupThree : FSharpFunc<Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>>, System.String> {
            internal ResourceTextLookupThree() {
            }
            public override String Invoke(Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<System.String,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(a,b);
            }
        }
        /// <summary>
        /// Same signature and body as ResourceStringLookup; the string comes straight from
        /// GetStringFunc&lt;string&gt;.
        /// </summary>
        [Serializable]
        internal class ResourceTextLookupFour : FSharpFunc<Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>>, System.String> {
            internal ResourceTextLookupFour() {
            }
            public override String Invoke(Tuple<String,PrintfFormat<System.String,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<System.String,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(a,b);
            }
        }
        /// <summary>
        /// Same body as ResourceFormatToFunc: it returns a one-string function from GetStringFunc.
        /// Its type fits the AppliedFunc field of FormatPartialRelay and of the numbered
        /// FormatPartialRelay classes below.
        /// </summary>
        [Serializable]
        internal class ResourceFuncLookup : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            internal ResourceFuncLookup() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to the function that FormatPartialRelay obtained; the result passes
        /// through unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncRelay2 : FSharpFunc<System.String,System.String> {
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncRelay2(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Adapter like PartialFormatThreeArgs. It accepts the five-parameter format with a
        /// single-string last type parameter, calls AppliedFunc with the base format, and wraps the
        /// result in StringFuncRelay2.
        /// </summary>
        [Serializable]
        internal class FormatPartialRelay : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String> b = tupledArg.Item2;
                // Example: with AppliedFunc a ResourceFuncLookup and input ("k", fmt),
                // GetStringFunc returns f. The caller gets StringFuncRelay2(f), and calling that
                // with "x" returns f.Invoke("x").
                FSharpFunc<System.String,System.String> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>(a, b));
                return new StringFuncRelay2(builderValue);
            }
            /// <summary>
            /// Read on every Invoke, so it must be non-null by the first call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc;
            internal FormatPartialRelay(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Same body as ResourceFuncLookup, returning the one-string function from GetStringFunc.
        /// </summary>
        [Serializable]
        internal class ResourceFuncLookupTwo : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            internal ResourceFuncLookupTwo() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to the function that FormatPartialRelayTwo obtained.
        /// </summary>
        [Serializable]
        internal class StringFuncRelayTwo : FSharpFunc<System.String,System.String> {
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncRelayTwo(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Same steps as FormatPartialRelay: it passes the format on as its four-parameter base and
        /// wraps the returned function in StringFuncRelayTwo.
        /// </summary>
        [Serializable]
        internal class FormatPartialRelayTwo : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String> b = tupledArg.Item2;
                // The tuple is built again so that b travels as the base format type that
                // AppliedFunc's signature requires.
                FSharpFunc<System.String,System.String> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>(a, b));
                return new StringFuncRelayTwo(builderValue);
            }
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc;
            internal FormatPartialRelayTwo(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Same body as ResourceFuncLookup, returning a one-string function from GetStringFunc.
        /// </summary>
        [Serializable]
        internal class ResourceFuncLookupThree : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            internal ResourceFuncLookupThree() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to the function that FormatPartialRelayThree obtained.
        /// </summary>
        [Serializable]
        internal class StringFuncRelayThree : FSharpFunc<System.String,System.String> {
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncRelayThree(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Same steps as FormatPartialRelay, with the returned function wrapped in
        /// StringFuncRelayThree.
        /// </summary>
        [Serializable]
        internal class FormatPartialRelayThree : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String> b = tupledArg.Item2;
                FSharpFunc<System.String,System.String> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>(a, b));
                return new StringFuncRelayThree(builderValue);
            }
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc;
            internal FormatPartialRelayThree(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Same body as ResourceFuncLookup; it has no fields and returns GetStringFunc's one-string
        /// function.
        /// </summary>
        [Serializable]
        internal class ResourceFuncLookupFour : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            internal ResourceFuncLookupFour() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to the function that FormatPartialRelayFour obtained.
        /// </summary>
        [Serializable]
        internal class StringFuncRelayFour : FSharpFunc<System.String,System.String> {
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncRelayFour(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
        /// <summary>
        /// Same steps as FormatPartialRelay, with the returned function wrapped in
        /// StringFuncRelayFour.
        /// </summary>
        [Serializable]
        internal class FormatPartialRelayFour : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String,System.String> b = tupledArg.Item2;
                FSharpFunc<System.String,System.String> builderValue = AppliedFunc.Invoke(new Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>(a, b));
                return new StringFuncRelayFour(builderValue);
            }
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc;
            internal FormatPartialRelayFour(FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>,FSharpFunc<System.String,System.String>> AppliedFunc) {
                this.AppliedFunc = AppliedFunc;
            }
        }
        /// <summary>
        /// Same body as ResourceFuncLookup, returning GetStringFunc's one-string function.
        /// </summary>
        [Serializable]
        internal class ResourceFuncLookupFive : FSharpFunc<Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>>, FSharpFunc<System.String,System.String>> {
            internal ResourceFuncLookupFive() {
            }
            public override FSharpFunc<System.String,System.String> Invoke(Tuple<String,PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String>> tupledArg) {
                String a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<System.String,System.String>,Unit,System.String,System.String> b = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<System.String,System.String>>(a,b);
            }
        }
        /// <summary>
        /// Relays one string to WrappedFunc and returns its result. A null WrappedFunc fails on
        /// Invoke with NullReferenceException.
        /// </summary>
        [Serializable]
        internal class StringFuncRelayFive : FSharpFunc<System.String,System.String> {
            public override String Invoke(String arg10) {
                return WrappedFunc.Invoke(arg10);
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<System.String,System.String> WrappedFunc;
            internal StringFuncRelayFive(FSharpFunc<System.String,System.String> WrappedFunc) {
                this.WrappedFunc = WrappedFunc;
            }
        }
    }
}
