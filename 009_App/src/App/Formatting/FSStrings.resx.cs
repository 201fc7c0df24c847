/*
 * Adapts F# printf-style formats into chains of FSharpFunc closures that take string arguments one
 * at a time. The classes without an Inner field hand a (name, format) tuple straight to
 * FSComp.SR.GetStringFunc, with the format's Printer type as the type argument; that type sets how
 * many strings the result takes, from none (a plain String) up to three. Binder classes hold an
 * inner tupled function, call it with the same name and the format viewed as the four-parameter
 * PrintfFormat, and wrap what comes back in a forwarder. Each curried forwarder, given one string,
 * calls its inner function and wraps the returned next stage in the next smaller forwarder, ending
 * at a string-to-string forwarder that returns the final string. Instances share no state; each
 * closure holds only the Inner reference its constructor was given.
 */
namespace App.Formatting {
    using System;
    
    
    static partial class PrintfClosures {
        /// <summary>
        /// Last stage of the one-argument chain built by FormatBinder: a string-to-string closure
        /// that only delegates to the function it holds. Because it derives from FSharpFunc, F#
        /// code can apply it like any other function, and [Serializable] means its Inner field is
        /// serialized along with it.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarder3: Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> {
            /// <summary>
            /// The wrapped function; DebuggerBrowsable(Never) hides it from debugger variable
            /// windows, so it does not show as an expandable member while stepping through the
            /// chain. It is public, and in the shown code only the constructor assigns it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> Inner;
            /// <summary>
            /// Stores inner without checking it; a null inner is accepted here and only shows up as
            /// a NullReferenceException on the first Invoke.
            /// </summary>
            internal StringFuncForwarder3(Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> inner) {
                this.Inner = inner;
            }
            /// <summary>
            /// Returns exactly what Inner returns for the same value and lets any exception from
            /// Inner pass through unchanged; if Inner maps "x" to "[x]", this maps "x" to "[x]"
            /// too.
            /// </summary>
            public override System.String
            Invoke (System.String value) {
                return this.Inner.Invoke(value);
            }
        }
        
        /// <summary>
        /// Adapts an inner function that takes (name, four-parameter format) for callers that hold
        /// the five-parameter format of a one-argument printer, whose last type parameter is plain
        /// String because a single argument needs no tuple. The inner result is wrapped in a
        /// StringFuncForwarder3, so the caller gets a string-to-string closure of this file's own
        /// type.
        /// </summary>
        [System.Serializable]
        internal class FormatBinder: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> {
            /// <summary>
            /// Expects the four-parameter PrintfFormat in its tuple, unlike Invoke's parameter;
            /// Invoke bridges the two by building a new tuple.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> Inner;
            internal FormatBinder(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.String>> tupledArg) {
                // The tuple is unpacked into name and format because System.Tuple is invariant: a
                // Tuple with the five-parameter format type cannot be passed where a Tuple with
                // the four-parameter type is expected, even though the format object itself fits.
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.String> format = tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one, so format converts implicitly here and the same object goes into the new
                // tuple. The inner function runs now, once for each Invoke of this binder, and its
                // result is not cached.
                Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> func = this.Inner.Invoke(new System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>, Microsoft.FSharp.Core.Unit, System.String, System.String>>(name, format));
                // Each call allocates a fresh forwarder around the returned function, so two calls
                // with the same name and format give two distinct closures.
                return new PrintfClosures.StringFuncForwarder3(func);
            }
        }
        
        /// <summary>
        /// Looks up a two-argument printer. It passes the name and format to
        /// FSComp.SR.GetStringFunc with FSharpFunc&lt;String, FSharpFunc&lt;String, String&gt;&gt;
        /// as the type argument and returns the result without wrapping. Its type matches the Inner
        /// field of CurriedForwarderBinder, so it can be passed to that binder's constructor. It
        /// has no state, so one instance can serve any number of calls.
        /// </summary>
        [System.Serializable]
        internal class FormatStringFactory: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> {
            internal FormatStringFactory() {
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                // Whatever GetStringFunc returns, including any exception it throws, reaches the
                // caller unchanged; the two strings are still to be applied by the caller.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>(name, format);
            }
        }
        
        /// <summary>
        /// Final stage of the two-argument chain. CurriedForwarder creates one of these around the
        /// function it gets after the first string, and its Invoke applies the second string to
        /// Inner and returns the finished result.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderWrapped: Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> Inner;
            internal StringFuncForwarderWrapped(Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> inner) {
                this.Inner = inner;
            }
            public override System.String
            Invoke (System.String value) {
                // Receives the second string of a two-argument format; the value returned is the
                // completed output of the whole chain.
                return this.Inner.Invoke(value);
            }
        }
        
        /// <summary>
        /// Middle stage of the two-argument chain built by CurriedForwarderBinder. Each Invoke
        /// consumes one string, gets from Inner the function that takes the next string, and hands
        /// that function back wrapped in a StringFuncForwarderWrapped.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarder: Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> Inner;
            internal CurriedForwarder(Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>
            Invoke (System.String value) {
                // Inner is applied to the first argument immediately, so any work or exception in
                // that stage happens at this call, not when the second string arrives.
                Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> func = this.Inner.Invoke(value);
                // Partial application is reusable: calling this Invoke once with "a" and once with
                // "b" calls Inner twice and returns two independent wrappers, each carrying its
                // own next-stage function.
                return new PrintfClosures.StringFuncForwarderWrapped(func);
            }
        }
        
        /// <summary>
        /// Entry point of the two-argument chain, for callers holding a format whose tuple type is
        /// Tuple&lt;String, String&gt;. Trace: Invoke(("key", fmt)) calls Inner with ("key", fmt),
        /// gets h, and returns CurriedForwarder(h). Applying that to "a" gives
        /// StringFuncForwarderWrapped(h.Invoke("a")), and applying that to "b" returns
        /// h.Invoke("a").Invoke("b"), so the strings reach Inner's result in the order they are
        /// given.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarderBinder: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String>>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> Inner;
            internal CurriedForwarderBinder(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String>>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String>> format = tupledArg.Item2;
                // Same re-tupling as in FormatBinder, here at the two-argument printer type; only
                // the static type of format changes, not the object.
                Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> func = this.Inner.Invoke(new System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>(name, format));
                // Wrapping the curried result keeps every stage of the returned chain one of this
                // file's closure types, not just the first.
                return new PrintfClosures.CurriedForwarder(func);
            }
        }
        
        /// <summary>
        /// Handles formats whose Printer type is String itself, meaning formats that take no
        /// arguments. The value GetStringFunc returns is already the final string, so there is
        /// nothing to curry or wrap.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerFirst: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerFirst() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                // String is both the type argument given to GetStringFunc and this closure's
                // return type, so the value passes straight out as the result.
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Same body and types as PlainFormatInvokerFirst: a zero-argument lookup of name and
        /// format whose result is returned unchanged.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerSecond: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerSecond() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Another zero-argument invoker whose body is the same as PlainFormatInvokerFirst; it
        /// keeps no state between calls.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerThird: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerThird() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Zero-argument invoker with the same body as PlainFormatInvokerFirst; a null tuple throws
        /// NullReferenceException when Item1 is read.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerFourth: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerFourth() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Zero-argument invoker with the same body as PlainFormatInvokerFirst, producing a String
        /// straight from the lookup.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerFifth: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerFifth() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Zero-argument invoker with the same body as PlainFormatInvokerFirst; as a separate
        /// class, it does not match a type test against any of the other five.
        /// </summary>
        [System.Serializable]
        internal class PlainFormatInvokerSixth: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>>, System.String> {
            internal PlainFormatInvokerSixth() {
            }
            public override System.String
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<System.String, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<System.String>(name, format);
            }
        }
        
        /// <summary>
        /// Three-argument counterpart of FormatStringFactory. It forwards name and format to
        /// GetStringFunc, typed as a function that takes three strings in turn, and returns that
        /// function without adding forwarders.
        /// </summary>
        [System.Serializable]
        internal class NestedFormatFactory: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> {
            internal NestedFormatFactory() {
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                // No string is applied yet; the caller must still supply three strings, one after
                // another, to get the final String.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>>(name, format);
            }
        }
        
        /// <summary>
        /// Final stage of the three-argument chain from FormatBinderNested, reached after two
        /// strings have been applied. It passes the third string to Inner and returns the result.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderThree: Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> Inner;
            internal StringFuncForwarderThree(Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> inner) {
                this.Inner = inner;
            }
            public override System.String
            Invoke (System.String value) {
                // Any exception from the innermost stage surfaces here, on the call that supplies
                // the last string.
                return this.Inner.Invoke(value);
            }
        }
        
        /// <summary>
        /// Second stage of that chain: it applies one string to Inner and wraps the resulting
        /// string-to-string function in a StringFuncForwarderThree.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarderTwo: Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> Inner;
            internal CurriedForwarderTwo(Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>
            Invoke (System.String value) {
                Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> func = this.Inner.Invoke(value);
                return new PrintfClosures.StringFuncForwarderThree(func);
            }
        }
        
        /// <summary>
        /// First stage of the three-argument chain. It applies one string to Inner and wraps the
        /// two-argument function that comes back in a CurriedForwarderTwo, so the nesting of
        /// wrappers mirrors the nesting of the function type.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarderThree: Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> Inner;
            internal CurriedForwarderThree(Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>
            Invoke (System.String value) {
                // Each stage applies its argument as soon as it is called, so the three Invoke
                // calls, on this object and on the two returned after it, run the inner stages in
                // argument order.
                Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> func = this.Inner.Invoke(value);
                return new PrintfClosures.CurriedForwarderTwo(func);
            }
        }
        
        /// <summary>
        /// Entry point of the three-argument chain, for formats whose tuple type is
        /// Tuple&lt;String, String, String&gt;. Trace: Invoke(("key", fmt)) returns
        /// CurriedForwarderThree(f), where f = Inner(("key", fmt)). Applying "a" returns
        /// CurriedForwarderTwo(f.Invoke("a")). Applying "b" returns
        /// StringFuncForwarderThree(f.Invoke("a").Invoke("b")). Applying "c" returns
        /// f.Invoke("a").Invoke("b").Invoke("c").
        /// </summary>
        [System.Serializable]
        internal class FormatBinderNested: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> Inner;
            internal FormatBinderNested(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>> format = tupledArg.Item2;
                // Inner gets the same format object, seen through its four-parameter base type, so
                // the tuple-of-arguments type parameter is no longer part of what Inner sees.
                Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> func = this.Inner.Invoke(new System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>(name, format));
                // f is wrapped in the outermost forwarder; the function Inner returned is never
                // handed back directly.
                return new PrintfClosures.CurriedForwarderThree(func);
            }
        }
        
        /// <summary>
        /// Same three-argument lookup as NestedFormatFactory, with identical types and body. Its
        /// type matches the Inner field of FormatBinderNested and FormatBinderTriple, so it can be
        /// passed to either constructor.
        /// </summary>
        [System.Serializable]
        internal class NestedFormatInvoker: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> {
            internal NestedFormatInvoker() {
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>>(name, format);
            }
        }
        
        /// <summary>
        /// Final stage of the three-argument chain built by FormatBinderTriple. It delegates the
        /// same way as StringFuncForwarderThree but is a distinct type, so a type test against
        /// StringFuncForwarderThree does not match it.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderFour: Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> Inner;
            internal StringFuncForwarderFour(Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> inner) {
                this.Inner = inner;
            }
            public override System.String
            Invoke (System.String value) {
                // Returns Inner's result for the third string unchanged, ending the
                // FormatBinderTriple chain.
                return this.Inner.Invoke(value);
            }
        }
        
        /// <summary>
        /// Second stage of the FormatBinderTriple chain: it applies one string and wraps the
        /// returned function in a StringFuncForwarderFour.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarderFour: Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> Inner;
            internal CurriedForwarderFour(Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>
            Invoke (System.String value) {
                Microsoft.FSharp.Core.FSharpFunc<System.String, System.String> func = this.Inner.Invoke(value);
                return new PrintfClosures.StringFuncForwarderFour(func);
            }
        }
        
        /// <summary>
        /// First stage of the FormatBinderTriple chain: it applies the first string and wraps the
        /// two-argument remainder in a CurriedForwarderFour.
        /// </summary>
        [System.Serializable]
        internal class CurriedForwarderFive: Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> Inner;
            internal CurriedForwarderFive(Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>
            Invoke (System.String value) {
                Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>> func = this.Inner.Invoke(value);
                return new PrintfClosures.CurriedForwarderFour(func);
            }
        }
        
        /// <summary>
        /// Has the same parameter and Inner types as FormatBinderNested, but builds its chain from
        /// CurriedForwarderFive, CurriedForwarderFour and StringFuncForwarderFour. Calling
        /// Invoke(("key", fmt)) and then applying "a", "b" and "c" returns Inner(("key",
        /// fmt)).Invoke("a").Invoke("b").Invoke("c"), the same value FormatBinderNested gives for
        /// the same Inner.
        /// </summary>
        [System.Serializable]
        internal class FormatBinderTriple: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> Inner;
            internal FormatBinderTriple(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> inner) {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>>> tupledArg) {
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String, System.Tuple<System.String, System.String, System.String>> format = tupledArg.Item2;
                // Inner runs once for each Invoke on this binder, so a caller that applies the
                // same name and format repeatedly repeats the lookup each time.
                Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>> func = this.Inner.Invoke(new System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>(name, format));
                // The wrapper allocated here is the only object returned; later stages are
                // allocated lazily as each string is applied.
                return new PrintfClosures.CurriedForwarderFive(func);
            }
        }
        
        [System.Serializable]
        internal partial class FormatClosureMarker: Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>>, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>> {
            /// <summary>
            /// Takes no arguments and holds no state; all inputs arrive through Invoke's tuple.
            /// </summary>
            internal FormatClosureMarker() {
            }
            /// <summary>
            /// Returns a three-stage function, and its type matches the Inner field of
            /// FormatBinderNested and FormatBinderTriple, so it can serve as either one's inner
            /// lookup.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>
            Invoke (System.Tuple<System.String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String>> tupledArg) {
                // Item1 and Item2 are read without checks, so a null tuple throws
                // NullReferenceException here before any lookup happens.
                System.String name = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>, Microsoft.FSharp.Core.Unit, System.String, System.String> format = tupledArg.Item2;
                // The same three-argument lookup as NestedFormatFactory and NestedFormatInvoker.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.FSharpFunc<System.String, System.String>>>>(name, format);
            }
        }
    }
}
