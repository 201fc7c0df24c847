/*
 * Wraps F# format-string lookups in F# function objects so they can be called from C# as curried
 * functions. Classes with no fields take a (prefix, PrintfFormat) pair and return whatever
 * FSComp.SR.GetStringFunc builds from it, which is either a string or a curried function of string
 * arguments. Tuple adapters hold an inner function that expects a four-parameter PrintfFormat.
 * They pass on a five-parameter format and wrap the curried result in forwarder objects. Each
 * forwarder calls its inner function for one string argument, then wraps the next curried stage
 * until the final string comes back.
 */
using System;

namespace App.Formatting
{
    internal static partial class PrintfClosures
    {
        /// <summary>
        /// Leaf function that turns a prefix and a format with no arguments straight into a string.
        /// </summary>
        [System.Serializable]
        internal class StringFormatterTuple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>>, string>
        {
            /// <summary>
            /// No fields are set, so an instance keeps no state between calls and one instance can
            /// serve any number of calls.
            /// </summary>
            internal StringFormatterTuple() { }
            /// <summary>
            /// Splits the pair and hands both parts to GetStringFunc unchanged. The result is
            /// returned as is, with no caching, so every call repeats the lookup.
            /// </summary>
            public override string Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix, format);
            }
        }
        /// <summary>
        /// Leaf function for formats that take two string arguments. The printer type is string
        /// -&gt; string -&gt; string, so the result is returned still curried and nothing is
        /// formatted until both strings are supplied.
        /// </summary>
        [System.Serializable]
        internal class CurriedFormatterTuple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            internal CurriedFormatterTuple() { }
            /// <summary>
            /// Only the lookup happens here. The two string arguments are applied later by whoever
            /// calls the returned function.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Forwarder for the last curried stage. Invoking it gives exactly the string the wrapped
        /// function gives for the same argument.
        /// </summary>
        [System.Serializable]
        internal class ForwardStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger variable windows. Being a serializable field, the wrapped
            /// function must itself be serializable for this object to serialize.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// The constructor does not check for null. A null innerFunc is stored as given and
            /// causes a NullReferenceException on the first Invoke.
            /// </summary>
            internal ForwardStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                // A straight delegation, so any exception thrown by the inner function passes
                // through unchanged.
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Forwarder for the first of two curried string arguments. It keeps the chain wrapped so
        /// the second call also goes through a forwarder object.
        /// </summary>
        [System.Serializable]
        internal class PartialStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal PartialStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // Applies the first argument now. Any work the inner function does at this stage
                // happens before the second argument is known.
                var inner = this.InnerFunc.Invoke(arg);
                // Wraps the partly applied function instead of returning it bare. The caller still
                // sees FSharpFunc<string, string>, but gets a new ForwardStringFunc on each call.
                return new PrintfClosures.ForwardStringFunc(inner);
            }
        }
        /// <summary>
        /// Adapter for a two-argument format whose fifth type parameter, Tuple&lt;string,
        /// string&gt;, matches the two curried string arguments. It converts the call to the
        /// four-parameter form that InnerFunc accepts.
        /// </summary>
        [System.Serializable]
        internal class PartialFormatTuple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The inner function is typed on the four-parameter PrintfFormat, which carries no
            /// tuple type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;
            internal PartialFormatTuple(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>> tupledArg)
            {
                // The prefix is passed on untouched. Only the type of the format changes between
                // the outer and the inner call.
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                // Rebuilds the pair with a new Tuple. The five-parameter format can be stored
                // where the four-parameter type is expected because in FSharp.Core the
                // five-parameter PrintfFormat derives from the four-parameter one, so the same
                // format object goes through.
                var inner = this.InnerFunc.Invoke(new System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string>>(prefix, format));
                // Example: with an inner function g, Invoke((p, f)) gives PartialStringFunc(g(p,
                // f)). Applying it to "a" gives ForwardStringFunc(g(p, f)("a")), and applying that
                // to "b" gives the same string as g(p, f)("a")("b").
                return new PrintfClosures.PartialStringFunc(inner);
            }
        }
        /// <summary>
        /// Leaf function for formats taking one string argument. It returns the function
        /// GetStringFunc builds, leaving that argument unapplied.
        /// </summary>
        [System.Serializable]
        internal class FunctionFormatTuple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Stateless, like the other leaf functions, so an instance can be reused for any
            /// number of calls.
            /// </summary>
            internal FunctionFormatTuple() { }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Final-stage forwarder used by ForwardFuncNested. Its result for any argument is the
        /// inner function's result for that argument.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncChain : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from the debugger. The inner function must be serializable for this object to
            /// serialize.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the reference without a null check, so a null shows up only when Invoke runs.
            /// </summary>
            internal ForwardFuncChain(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Adapter for a one-argument format whose fifth type parameter is string, matching its
        /// single string argument. It narrows the format to four parameters for the inner call and
        /// wraps the result in ForwardFuncChain.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncNested : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Takes the four-parameter pair and returns a one-argument string function.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal ForwardFuncNested(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                // The format reaches the inner function as the base four-parameter PrintfFormat
                // type, which works because the five-parameter type derives from it.
                var inner = this.InnerFunc.Invoke(new System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>(prefix, format));
                // The wrapper adds one object per call but changes no result:
                // ForwardFuncChain(h).Invoke(x) equals h.Invoke(x).
                return new PrintfClosures.ForwardFuncChain(inner);
            }
        }
        /// <summary>
        /// Leaf function for one-argument formats. It returns the curried function GetStringFunc
        /// builds for the given prefix and format.
        /// </summary>
        [System.Serializable]
        internal class ResourceFormatFunc2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Has no fields, so instances are interchangeable.
            /// </summary>
            internal ResourceFormatFunc2() { }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Final-stage forwarder used by ForwardFuncTriple. It applies the wrapped function to the
        /// single argument and returns that string.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncPair : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the reference without a null check, so a null fails only when Invoke runs.
            /// </summary>
            internal ForwardFuncPair(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Adapter with the same shape as ForwardFuncNested: a one-argument format with a string
        /// fifth type parameter, narrowed for the inner call and wrapped in ForwardFuncPair.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncTriple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal ForwardFuncTriple(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                // The prefix and format are passed on in a new four-parameter pair, so the inner
                // function never sees the fifth type parameter.
                var inner = this.InnerFunc.Invoke(new System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>(prefix, format));
                // Example: if InnerFunc returns h for (p, f), then Invoke((p, f)).Invoke("x")
                // returns h.Invoke("x").
                return new PrintfClosures.ForwardFuncPair(inner);
            }
        }
        /// <summary>
        /// Leaf function for one-argument formats. The string argument is supplied later to the
        /// function it returns.
        /// </summary>
        [System.Serializable]
        internal class FunctionFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Stateless, so an instance can be reused for any number of calls.
            /// </summary>
            internal FunctionFormatFunc() { }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Final-stage forwarder used by ForwardFuncDeep. It returns the inner function's string
        /// for the given argument.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncSingle : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// A null innerFunc is accepted here and leads to a NullReferenceException on Invoke.
            /// </summary>
            internal ForwardFuncSingle(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// One-argument format adapter that narrows the format to four parameters for InnerFunc and
        /// wraps the returned function in ForwardFuncSingle.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncDeep : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal ForwardFuncDeep(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                // Builds a fresh pair rather than reusing tupledArg, because the tuple's second
                // type argument must be the four-parameter format type.
                var inner = this.InnerFunc.Invoke(new System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>(prefix, format));
                // Each Invoke allocates a new ForwardFuncSingle around the function the inner call
                // returned.
                return new PrintfClosures.ForwardFuncSingle(inner);
            }
        }
        /// <summary>
        /// Leaf function for formats that take three string arguments. It returns the result of
        /// GetStringFunc still curried as string -&gt; string -&gt; string -&gt; string.
        /// </summary>
        [System.Serializable]
        internal class CurriedFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Has no fields, so instances carry no state.
            /// </summary>
            internal CurriedFormatFunc() { }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Final-stage forwarder in the three-argument chain. It receives the third string and
        /// returns the inner function's result for it.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncQuad : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the reference without a null check, so a null fails only when Invoke runs.
            /// </summary>
            internal ForwardFuncQuad(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }
        /// <summary>
        /// Second stage of the three-argument chain. It applies the second string and wraps the
        /// remaining one-argument function in ForwardFuncQuad.
        /// </summary>
        [System.Serializable]
        internal class PartialCurriedFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            internal PartialCurriedFunc(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // At this point the first string has already been applied by
                // PartialCurriedFuncTuple, so InnerFunc expects the second.
                var inner = this.InnerFunc.Invoke(arg);
                // Wrapping keeps the last stage behind a forwarder, matching how the earlier
                // stages are handled.
                return new PrintfClosures.ForwardFuncQuad(inner);
            }
        }
        /// <summary>
        /// First stage of the three-argument chain. It applies the first string and wraps the
        /// remaining two-argument function in PartialCurriedFunc.
        /// </summary>
        [System.Serializable]
        internal class PartialCurriedFuncTuple : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;
            internal PartialCurriedFuncTuple(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg)
            {
                // Any work the inner function does for the first argument runs here, before the
                // second and third arguments exist.
                var inner = this.InnerFunc.Invoke(arg);
                // Returns a new PartialCurriedFunc on each call, so applying the same first
                // argument twice gives two separate wrapper objects.
                return new PrintfClosures.PartialCurriedFunc(inner);
            }
        }
        /// <summary>
        /// Adapter for a three-argument format whose fifth type parameter, Tuple&lt;string, string,
        /// string&gt;, matches its three string arguments. It narrows the format for InnerFunc and
        /// wraps the result at three levels.
        /// </summary>
        [System.Serializable]
        internal class PartialCurriedFormat : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Expects the four-parameter pair and returns a function taking three curried strings.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> InnerFunc;
            internal PartialCurriedFormat(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> innerFunc) { this.InnerFunc = innerFunc; }
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                // The five-parameter format can be passed as the four-parameter one because the
                // first derives from the second in FSharp.Core.
                var inner = this.InnerFunc.Invoke(new System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string>>(prefix, format));
                // Example: if InnerFunc returns g for (p, f), then applying "a", "b" and "c" in
                // turn goes through PartialCurriedFuncTuple, PartialCurriedFunc and
                // ForwardFuncQuad. The final string equals g("a")("b")("c"), after three wrapper
                // allocations.
                return new PrintfClosures.PartialCurriedFuncTuple(inner);
            }
        }
        /// <summary>
        /// Leaf function for a format with no arguments. It returns the string that GetStringFunc
        /// gives for the prefix and format.
        /// </summary>
        [System.Serializable]
        internal class StringFormatFunc2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>>, string>
        {
            /// <summary>
            /// Stateless, so an instance can be reused for any number of calls.
            /// </summary>
            internal StringFormatFunc2() { }
            public override string Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix, format);
            }
        }
        /// <summary>
        /// Leaf function for one-argument formats. It returns the curried function, with its string
        /// argument still unapplied.
        /// </summary>
        [System.Serializable]
        internal class FunctionFormatFunc2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Has no fields, so instances are interchangeable.
            /// </summary>
            internal FunctionFormatFunc2() { }
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>> tupledArg)
            {
                var prefix2 = tupledArg.Item1;
                var format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(prefix2, format);
            }
        }
        /// <summary>
        /// Single-argument forwarder. Invoking it gives the same string the wrapped function gives
        /// for that argument.
        /// </summary>
        [System.Serializable]
        internal class ForwardFuncFive : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the reference without a null check, so a null fails only when Invoke runs.
            /// </summary>
            internal ForwardFuncFive(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunc) { this.InnerFunc = innerFunc; }
            public override string Invoke(string arg)
            {
                return this.InnerFunc.Invoke(arg);
            }
        }
        [System.Serializable]
        internal partial class FormatArgThenWrap : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Inner function for a one-argument format adapter, typed on the four-parameter
            /// PrintfFormat pair while the class itself accepts the five-parameter form with a
            /// string fifth type parameter. Hidden from the debugger, and it must be serializable
            /// for this object to serialize.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
            /// <summary>
            /// Stores the function without a null check. The class is declared partial, so other
            /// parts of the type can use this field.
            /// </summary>
            internal FormatArgThenWrap(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunc) { this.InnerFunc = innerFunc; }
        }
    }
}
