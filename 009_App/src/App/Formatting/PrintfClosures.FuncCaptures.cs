/*
 * Turns a pair of a string and an F# printf format into F# function objects, where the format's
 * printer type decides the result: a plain string, a string-to-string function, or a curried
 * two-string function. The field-less factory classes hand the pair to FSComp.SR.GetStringFunc and
 * return its result. The binder classes hold a Source function and call it on each Invoke, then
 * wrap the function it returns in a forwarding class. Each forwarding class keeps one Inner
 * function and passes every argument to it unchanged. Instances share no state; a binder's Source
 * and a wrapper's Inner are set once by the constructor.
 */
namespace App.Formatting {
    internal static partial class PrintfClosures {
        /// <summary>
        /// Forwarding closure around a string-to-string function; its only job is to give the
        /// function returned by FormatBinder2 a class of its own while behaving exactly like the
        /// wrapped function.
        /// </summary>
        [System.Serializable]
        internal class StringFuncCapture : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            /// <summary>
            /// Hidden from the debugger's variable windows, but still public and writable;
            /// assigning it later changes what every later Invoke calls.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// The argument is stored as given with no null check, so a null inner is only noticed
            /// when Invoke runs and throws NullReferenceException.
            /// </summary>
            internal StringFuncCapture(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Calls Inner once per call and adds nothing: if Inner maps "a" to "x=a", this returns
            /// "x=a" for "a", and any exception from Inner passes straight through.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Adapts Source, which takes a pair whose format has four type arguments, to callers that
        /// pass a pair whose format also carries a fifth, tuple-type argument, and wraps each
        /// result in a StringFuncCapture.
        /// </summary>
        [System.Serializable]
        internal class FormatBinder2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Set only by the constructor; every Invoke calls it again.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            /// <summary>
            /// No null check; a null source makes Invoke throw NullReferenceException after the
            /// tuple is unpacked.
            /// </summary>
            internal FormatBinder2(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Trace: for ("k", pf) a new pair ("k", pf) goes to Source, which returns some f; the
            /// result is a StringFuncCapture around f, so calling it with "a" gives f("a"). A null
            /// tupledArg throws on Item1 before Source is reached.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // A new tuple is needed because System.Tuple is invariant, so a pair typed with
                // the five-argument format cannot be passed where the four-argument pair is
                // expected; pf itself goes through unchanged as its four-argument PrintfFormat
                // base.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                // Nothing is cached: two calls with the same pair call Source twice and give two
                // distinct wrapper objects.
                return new PrintfClosures.StringFuncCapture(func);
            }
        }
        /// <summary>
        /// Stateless factory whose result is a string-to-string function; with no fields, every
        /// instance behaves the same.
        /// </summary>
        [System.Serializable]
        internal class FormatResourceFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Nothing to initialise; the class has no fields.
            /// </summary>
            internal FormatResourceFactory() {
            }
            /// <summary>
            /// Unpacks the pair only to pass both parts on; the format's printer type fixes the
            /// type argument given to GetStringFunc.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // Whatever GetStringFunc returns, including any exception it throws, reaches the
                // caller unchanged.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
        /// <summary>
        /// Same forwarding behaviour as StringFuncCapture, kept as a separate class so
        /// FormatBinderAlt's results have their own type.
        /// </summary>
        [System.Serializable]
        internal class StringFuncRecapture : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// Stored without a null check; a null inner fails only at the first Invoke.
            /// </summary>
            internal StringFuncRecapture(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Returns exactly what Inner returns for arg10, one call per call.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same steps as FormatBinder2: unpack the pair, re-pack it with the four-argument format,
        /// call Source, wrap the result; only the wrapper class differs, StringFuncRecapture here.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderAlt : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// The only state; set by the constructor and read on every Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            internal FormatBinderAlt(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Each call builds a new pair and a new wrapper; nothing is remembered between calls.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // Re-packing is needed because the incoming tuple type is not assignable to the
                // one Source accepts, even though the string and format are the same objects.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                // The wrapper forwards to func, so callers get Source's function behind another
                // class.
                return new PrintfClosures.StringFuncRecapture(func);
            }
        }
        /// <summary>
        /// Factory for a format whose printer type is string, so no further argument is taken and
        /// GetStringFunc&lt;string&gt; gives the finished string rather than a function.
        /// </summary>
        [System.Serializable]
        internal class ResourceStringFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string> {
            /// <summary>
            /// Stateless; any instance works the same.
            /// </summary>
            internal ResourceStringFactory() {
            }
            /// <summary>
            /// Returns a string directly; unlike the other factories there is nothing left to
            /// apply.
            /// </summary>
            public override string Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // The string type argument matches the format's printer type; changing one without
                // the other no longer compiles.
                return FSComp.SR.GetStringFunc<string>(x, pf);
            }
        }
        /// <summary>
        /// Stateless factory giving a string-to-string function from GetStringFunc; it behaves like
        /// FormatResourceFactory.
        /// </summary>
        [System.Serializable]
        internal class ResourceFuncFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            internal ResourceFuncFactory() {
            }
            /// <summary>
            /// Unpacks the pair and forwards both parts; a null tupledArg throws on Item1.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // The result is returned as is, with no wrapper around it.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
        /// <summary>
        /// Forwarding closure used by FormatBinderWrapper; calling it is the same as calling Inner.
        /// </summary>
        [System.Serializable]
        internal class StringFuncCaptureAlt : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// No validation of inner; a null value makes Invoke throw NullReferenceException.
            /// </summary>
            internal StringFuncCaptureAlt(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Example: if Inner returns s + "!" then Invoke("a") returns "a!".
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Adapter from five-argument-format pairs to a four-argument-format Source, wrapping
        /// results in StringFuncCaptureAlt.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderWrapper : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Fixed at construction; each Invoke calls it once.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            internal FormatBinderWrapper(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Source is called before any wrapper exists, so if it throws, no wrapper is created.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // pf is the same object, passed as its four-argument base type inside a new tuple.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                // A fresh wrapper on every call, so results cannot be compared by reference.
                return new PrintfClosures.StringFuncCaptureAlt(func);
            }
        }
        /// <summary>
        /// Stateless factory returning GetStringFunc's string-to-string function; it behaves like
        /// ResourceFuncFactory.
        /// </summary>
        [System.Serializable]
        internal class ResourceFuncFactoryAlt : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            internal ResourceFuncFactoryAlt() {
            }
            /// <summary>
            /// Unpacks and forwards; the pair's parts are not checked.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // Result and exceptions from GetStringFunc pass through unchanged.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
        /// <summary>
        /// Forwarding closure used by FormatBinderChain; it holds only Inner.
        /// </summary>
        [System.Serializable]
        internal class StringFuncCaptureThird : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// inner is kept as given, null included.
            /// </summary>
            internal StringFuncCaptureThird(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// One call to Inner per call; the argument and result are passed on unchanged.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same adapter pattern as FormatBinder2, wrapping results in StringFuncCaptureThird.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderChain : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Read on every Invoke; replacing it changes later results but not wrappers already
            /// returned.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            internal FormatBinderChain(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Trace: ("k", pf) becomes a new ("k", pf), Source gives f, and the caller gets
            /// StringFuncCaptureThird(f).
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // The re-packed tuple is needed because the tuple types differ in the format's
                // type arguments.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                return new PrintfClosures.StringFuncCaptureThird(func);
            }
        }
        /// <summary>
        /// Stateless factory for a string-to-string function, the same as the other
        /// ResourceFuncFactory classes.
        /// </summary>
        [System.Serializable]
        internal class ResourceFuncFactoryThird : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            internal ResourceFuncFactoryThird() {
            }
            /// <summary>
            /// The printer type FSharpFunc&lt;string,string&gt; fixes the type argument passed on
            /// to GetStringFunc.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // Returns GetStringFunc's result directly.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
        /// <summary>
        /// Forwarding closure used by FormatBinderFifth.
        /// </summary>
        [System.Serializable]
        internal class StringFuncCaptureFourth : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// Stores inner without checks; Invoke is the first place a null fails.
            /// </summary>
            internal StringFuncCaptureFourth(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Passes arg10 to Inner and returns its result unchanged.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same adapter pattern as FormatBinder2, wrapping results in StringFuncCaptureFourth.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderFifth : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            /// <summary>
            /// Source is not checked for null here.
            /// </summary>
            internal FormatBinderFifth(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Unpack, re-pack, call Source, wrap: four steps per call, with no caching.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // Source sees the same string and format objects the caller passed in.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                // The wrapper holds func, so calling it runs func.
                return new PrintfClosures.StringFuncCaptureFourth(func);
            }
        }
        /// <summary>
        /// Stateless string-to-string factory, the same as the other ResourceFuncFactory classes.
        /// </summary>
        [System.Serializable]
        internal class ResourceFuncFactoryFourth : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            internal ResourceFuncFactoryFourth() {
            }
            /// <summary>
            /// A null tupledArg throws on Item1 before GetStringFunc is reached.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // The result goes back without a wrapper.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
        /// <summary>
        /// Forwarding closure used by FormatBinderSixth.
        /// </summary>
        [System.Serializable]
        internal class StringFuncCaptureFifth : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// Keeps inner as given.
            /// </summary>
            internal StringFuncCaptureFifth(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Returns Inner's result for arg10; there are no side effects of its own.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.Inner.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same adapter pattern as FormatBinder2, wrapping results in StringFuncCaptureFifth.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderSixth : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> Source;
            /// <summary>
            /// The only state, set here and read on every Invoke.
            /// </summary>
            internal FormatBinderSixth(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Each call allocates a new tuple and a new wrapper.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string> pf = tupledArg.Item2;
                // The tuple is rebuilt because Tuple generic types are invariant; pf passes as its
                // four-argument base.
                Microsoft.FSharp.Core.FSharpFunc<string,string> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                return new PrintfClosures.StringFuncCaptureFifth(func);
            }
        }
        /// <summary>
        /// Stateless factory for a format whose printer type is a curried two-string function;
        /// GetStringFunc's result takes one string and returns a string-to-string function.
        /// </summary>
        [System.Serializable]
        internal class NestedFormatFactory2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
            internal NestedFormatFactory2() {
            }
            /// <summary>
            /// Unpacks the pair and forwards it; the nested printer type sets GetStringFunc's type
            /// argument.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // The curried function is returned unwrapped; NestedFormatBinderAlt is what adds
                // wrappers around such a function.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>(x, pf);
            }
        }
        /// <summary>
        /// Innermost forwarding closure of the curried chain: it runs the function
        /// NestedFormatBinder got by applying the first string.
        /// </summary>
        [System.Serializable]
        internal class NestedStringFuncCapture : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
            /// <summary>
            /// No null check; a null inner throws only when the second argument is applied.
            /// </summary>
            internal NestedStringFuncCapture(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Applies the second string: for f a b, this receives b and returns Inner(b), where
            /// Inner is the result of f(a).
            /// </summary>
            public override string Invoke(string arg20) {
                return this.Inner.Invoke(arg20);
            }
        }
        /// <summary>
        /// First stage of the curried chain: it applies the first string to Inner and wraps the
        /// resulting one-argument function.
        /// </summary>
        [System.Serializable]
        internal class NestedFormatBinder : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
            /// <summary>
            /// Stores the curried function; every first-stage call goes through it.
            /// </summary>
            internal NestedFormatBinder(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Trace: Invoke("a") calls Inner("a") to get g and returns NestedStringFuncCapture(g);
            /// calling that with "b" gives g("b").
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg10) {
                // Inner runs on each first-stage call, so applying "a" twice calls Inner twice and
                // gives two wrappers.
                Microsoft.FSharp.Core.FSharpFunc<string, string> func = this.Inner.Invoke(arg10);
                return new PrintfClosures.NestedStringFuncCapture(func);
            }
        }
        /// <summary>
        /// Adapter for curried formats: the incoming format has a fifth type argument of a string
        /// pair, and Source expects the four-argument form; the result is wrapped so that each
        /// argument stage has its own class.
        /// </summary>
        [System.Serializable]
        internal class NestedFormatBinderAlt : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>>,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> Source;
            /// <summary>
            /// Source is kept without checks and read on every Invoke.
            /// </summary>
            internal NestedFormatBinderAlt(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>> source) {
                this.Source = source;
            }
            /// <summary>
            /// Two wrapper layers result: NestedFormatBinder around Source's result, and later a
            /// NestedStringFuncCapture when the first string is applied.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>> pf = tupledArg.Item2;
                // The new tuple carries the same string and format; only its static type changes
                // to what Source accepts.
                Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>> func = this.Source.Invoke(new System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string>>(x, pf));
                // Only the outer stage is wrapped here; the inner stage is wrapped on each
                // first-argument call.
                return new PrintfClosures.NestedFormatBinder(func);
            }
        }
        /// <summary>
        /// Stateless factory for a format with printer type string; it returns the finished string,
        /// as ResourceStringFactory does.
        /// </summary>
        [System.Serializable]
        internal class ResourceStringFactoryAlt : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string> {
            internal ResourceStringFactoryAlt() {
            }
            /// <summary>
            /// A null tupledArg throws on Item1.
            /// </summary>
            public override string Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // GetStringFunc<string> gives a string, not a function, because the printer type
                // is string.
                return FSComp.SR.GetStringFunc<string>(x, pf);
            }
        }
        /// <summary>
        /// Another stateless string factory, the same as ResourceStringFactory.
        /// </summary>
        [System.Serializable]
        internal class ResourceStringFactoryThird : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string> {
            internal ResourceStringFactoryThird() {
            }
            /// <summary>
            /// Unpacks and forwards both parts unchanged.
            /// </summary>
            public override string Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // Returns GetStringFunc's string as is.
                return FSComp.SR.GetStringFunc<string>(x, pf);
            }
        }
        [System.Serializable]
        internal partial class FormatFactoryEmpty : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Stateless string-to-string factory; the constructor sets nothing, and instances
            /// differ only by identity.
            /// </summary>
            internal FormatFactoryEmpty() {
            }
            /// <summary>
            /// The pair is unpacked only to pass its string and format on separately.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(System.Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg) {
                string x = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string> pf = tupledArg.Item2;
                // Result and exceptions come straight from GetStringFunc, with no wrapper added.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string,string>>(x, pf);
            }
        }
    }
}
