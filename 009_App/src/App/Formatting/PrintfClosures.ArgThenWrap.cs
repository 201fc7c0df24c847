/*
 * Adapts tupled calls, each a string paired with an F# PrintfFormat, into curried F# functions
 * that take one, two or three string arguments. The invoker classes have no fields and pass the
 * pair straight to FSComp.SR.GetStringFunc, typed to the function shape wanted. The ArgThenWrap
 * classes take a pair whose format has an extra tuple type parameter. They upcast that format to
 * the four-parameter base their stored inner function accepts, call the function once, and wrap
 * what it returns. The Apply classes supply one string at a time and wrap each partly applied
 * function in a Forward class, whose Invoke hands its string to the stored function and returns
 * that function's result unchanged. Each wrapper's inner function is set by its constructor and is
 * only read afterwards within these classes.
 */
namespace App.Formatting
{
    using System;

    internal static partial class PrintfClosures
    {
        internal partial class FormatArgThenWrap : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // The pair is unpacked first, so a null tupledArg throws NullReferenceException
                // here, before the inner function is reached.
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> item2 = tupledArg.Item2;
                // The five-parameter PrintfFormat derives from the four-parameter one, so this
                // cast is an upcast of the same format object. The inner function's result is
                // wrapped in a new ForwardFuncFive on every call rather than returned directly.
                return new PrintfClosures.ForwardFuncFive(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// Stateless adapter that turns a (string, format) pair into the result of
        /// FSComp.SR.GetStringFunc. The format's printer type is string, so the caller gets final
        /// text with no further arguments to supply.
        /// </summary>
        [Serializable]
        internal class StringFormatInvoker2 : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>>, string>
        {
            /// <summary>
            /// The constructor is internal and the class has no fields, so a single instance can
            /// serve any number of calls.
            /// </summary>
            internal StringFormatInvoker2()
            {
            }

            public override string Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                // GetStringFunc gets the format's printer type, string, as its type argument, and
                // its result is returned as is.
                return FSComp.SR.GetStringFunc<string>(item1, item2);
            }
        }

        /// <summary>
        /// Same adapter as StringFormatInvoker2, but for formats whose printer type is
        /// FSharpFunc&lt;string, string&gt;. The result is a function that still waits for one
        /// string argument, as with a format that has one string hole.
        /// </summary>
        [Serializable]
        internal class FormatFuncInvoker : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            internal FormatFuncInvoker()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                // Nothing is wrapped here: the function that GetStringFunc returns goes straight
                // back to the caller, whereas the ArgThenWrap classes add a Forward wrapper.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, string>>(item1, item2);
            }
        }

        /// <summary>
        /// Forwarding wrapper around a one-string function: invoking it with "x" returns exactly
        /// what InnerFunc.Invoke("x") returns.
        /// </summary>
        [Serializable]
        internal class ForwardStringFunc2 : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// DebuggerBrowsable Never hides this field from debugger variable windows, although it
            /// holds the only state the wrapper has.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            /// <summary>
            /// No null check is made, so a null innerFunc shows up only later, as a
            /// NullReferenceException from Invoke.
            /// </summary>
            internal ForwardStringFunc2(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                // The argument passes through untouched, and any exception the inner function
                // throws propagates out of this call.
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Turns a call made with a five-parameter format into a call on an inner function that
        /// takes the four-parameter form. It then wraps the resulting one-string function in a
        /// ForwardStringFunc2.
        /// </summary>
        [Serializable]
        internal class FormatArgThenWrapAlt : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal FormatArgThenWrapAlt(Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Both tuple items are read before anything else runs, so a null pair fails here
                // and the inner function is never called.
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> item2 = tupledArg.Item2;
                // Example: given ("k", fmt), the inner function receives ("k", fmt) typed as a
                // four-parameter format and returns some f. The caller gets ForwardStringFunc2(f),
                // and invoking that with "v" yields f.Invoke("v").
                return new PrintfClosures.ForwardStringFunc2(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// Behaves the same as FormatFuncInvoker: a stateless pair-to-function adapter over
        /// GetStringFunc whose result takes one more string.
        /// </summary>
        [Serializable]
        internal class FormatFuncInvokerAlt : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            internal FormatFuncInvokerAlt()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                // The result is whatever GetStringFunc yields on this call; the class caches
                // nothing between calls.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, string>>(item1, item2);
            }
        }

        /// <summary>
        /// Another one-string forwarding wrapper; FormatArgThenWrapB builds it around its inner
        /// function's result.
        /// </summary>
        [Serializable]
        internal class ForwardStringFuncAlt : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            /// <summary>
            /// The stored function is the only thing Invoke uses, so two wrappers around the same
            /// function give the same results.
            /// </summary>
            internal ForwardStringFuncAlt(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Same flow as FormatArgThenWrapAlt, except that the result is wrapped in
        /// ForwardStringFuncAlt. The upcast and the single inner call work the same way.
        /// </summary>
        [Serializable]
        internal class FormatArgThenWrapB : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal FormatArgThenWrapB(Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> item2 = tupledArg.Item2;
                // The inner function runs once per Invoke and its result is wrapped at once. The
                // wrapper itself is not invoked here, so no string argument is used up yet.
                return new PrintfClosures.ForwardStringFuncAlt(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// Stateless adapter for formats whose printer type is a curried function of two strings,
        /// as with a format that has two string holes. The caller must supply two strings, one per
        /// call, to get text.
        /// </summary>
        [Serializable]
        internal class NestedFormatInvoker2 : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            internal NestedFormatInvoker2()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                // The type argument spells out the whole curried shape, string to string to
                // string, and GetStringFunc returns a value of that type.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(item1, item2);
            }
        }

        /// <summary>
        /// Wraps the one-string function left over once ApplyStringFuncPair has supplied the first
        /// string; its Invoke supplies the second.
        /// </summary>
        [Serializable]
        internal class ForwardStringFuncB : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            internal ForwardStringFuncB(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Takes a two-string curried function and feeds it one string at a time. It wraps the
        /// partial result, so the second string also passes through a wrapper.
        /// </summary>
        [Serializable]
        internal class ApplyStringFuncPair : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal ApplyStringFuncPair(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // Applying the first string gives a function that still waits for the second. The
                // inner function is called now, not when the second string arrives.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                // Example: with InnerFunc = g, Invoke("a") returns
                // ForwardStringFuncB(g.Invoke("a")), and a later Invoke("b") on that returns
                // g.Invoke("a").Invoke("b").
                return new PrintfClosures.ForwardStringFuncB(next);
            }
        }

        /// <summary>
        /// Handles the two-string case. Its format's extra type parameter is Tuple&lt;string,
        /// string&gt;, and it returns a two-string curried function wrapped in ApplyStringFuncPair.
        /// </summary>
        [Serializable]
        internal class FormatPairArgThenWrap : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;

            internal FormatPairArgThenWrap(Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                // Trace: Invoke(("s", fmt)) upcasts fmt, calls InnerFunc once and returns an
                // ApplyStringFuncPair around the result. Two more string calls then reach that
                // result through ApplyStringFuncPair and then ForwardStringFuncB.
                return new PrintfClosures.ApplyStringFuncPair(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// Same as NestedFormatInvoker2: it passes the pair to GetStringFunc typed for a two-string
        /// curried result, with no state and no wrapping.
        /// </summary>
        [Serializable]
        internal class NestedFormatInvokerB : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            internal NestedFormatInvokerB()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(item1, item2);
            }
        }

        /// <summary>
        /// One-string forwarding wrapper that ApplyStringFuncPairB produces for the last argument
        /// of a two-string chain.
        /// </summary>
        [Serializable]
        internal class ForwardStringFuncC : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            internal ForwardStringFuncC(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Same as ApplyStringFuncPair, except that the partial result is wrapped in
        /// ForwardStringFuncC.
        /// </summary>
        [Serializable]
        internal class ApplyStringFuncPairB : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal ApplyStringFuncPairB(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // If the inner function throws on the first string, no wrapper is created and the
                // exception reaches the caller.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                return new PrintfClosures.ForwardStringFuncC(next);
            }
        }

        /// <summary>
        /// Same flow as FormatPairArgThenWrap, ending in ApplyStringFuncPairB, so a two-string call
        /// passes through FormatPairArgThenWrapB, then ApplyStringFuncPairB, then
        /// ForwardStringFuncC.
        /// </summary>
        [Serializable]
        internal class FormatPairArgThenWrapB : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;

            internal FormatPairArgThenWrapB(Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                // A new ApplyStringFuncPairB is built around the inner result on every call, so
                // two calls with the same pair give two distinct wrapper objects.
                return new PrintfClosures.ApplyStringFuncPairB(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// A third stateless copy of the two-string adapter; it behaves like NestedFormatInvoker2
        /// and NestedFormatInvokerB.
        /// </summary>
        [Serializable]
        internal class NestedFormatInvokerC : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            internal NestedFormatInvokerC()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(item1, item2);
            }
        }

        /// <summary>
        /// One-string forwarding wrapper that ApplyStringFuncPairC uses for the final string.
        /// </summary>
        [Serializable]
        internal class ForwardStringFuncD : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            internal ForwardStringFuncD(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Two-string currying wrapper whose partial results are wrapped in ForwardStringFuncD.
        /// </summary>
        [Serializable]
        internal class ApplyStringFuncPairC : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal ApplyStringFuncPairC(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // The first string is applied at once; only the step that takes the second string
                // is deferred to the returned wrapper.
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                return new PrintfClosures.ForwardStringFuncD(next);
            }
        }

        /// <summary>
        /// Same flow as FormatPairArgThenWrap, ending in ApplyStringFuncPairC and then
        /// ForwardStringFuncD.
        /// </summary>
        [Serializable]
        internal class FormatPairArgThenWrapC : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;

            internal FormatPairArgThenWrapC(Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                // The cast removes only the Tuple<string, string> type parameter from the format's
                // static type; the inner function receives the same object the caller passed.
                return new PrintfClosures.ApplyStringFuncPairC(this.InnerFunc.Invoke(Tuple.Create(item1, (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>)item2)));
            }
        }

        /// <summary>
        /// Adapter for formats whose printer is a curried function of three strings. The caller
        /// supplies three strings, one per call, to reach the text.
        /// </summary>
        [Serializable]
        internal class NestedFormatInvokerD : Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            internal NestedFormatInvokerD()
            {
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                string item1 = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> item2 = tupledArg.Item2;
                // Only the type argument differs from the two-string invokers; the call and its
                // arguments are the same.
                return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(item1, item2);
            }
        }

        /// <summary>
        /// One-string forwarding wrapper that ApplyStringFuncPairD builds.
        /// </summary>
        [Serializable]
        internal class ForwardStringFuncE : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;

            internal ForwardStringFuncE(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Two-string currying wrapper like ApplyStringFuncPair, which wraps its partial results in
        /// ForwardStringFuncE.
        /// </summary>
        [Serializable]
        internal class ApplyStringFuncPairD : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;

            internal ApplyStringFuncPairD(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerFunc.Invoke(arg);
                // Example: with InnerFunc = h, Invoke("x").Invoke("y") returns
                // h.Invoke("x").Invoke("y"), and the second step passes through
                // ForwardStringFuncE.
                return new PrintfClosures.ForwardStringFuncE(next);
            }
        }
    }
}
