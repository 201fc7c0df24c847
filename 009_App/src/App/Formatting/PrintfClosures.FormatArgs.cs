/*
 * Adapts F# format-string functions between closely related PrintfFormat shapes, as FSharpFunc
 * subclasses nested in PrintfClosures. Stateless closures take a (string, PrintfFormat) pair and
 * hand both to FSComp.SR.GetStringFunc, choosing its generic result type: a string, a one-string
 * function or a two-string curried function. Closures holding a Partial function accept the
 * five-parameter PrintfFormat, pass it as its four-parameter base to Partial, and wrap the
 * function Partial returns in a forwarder that passes each string through. Each object's only
 * state is the function given to its constructor, and no call result is cached.
 */
using System;
namespace App.Formatting {
    static partial class PrintfClosures {
    /// <summary>
    /// Lets code that holds a five-parameter PrintfFormat reuse a function written for the
    /// four-parameter form. Partial is called as soon as the pair arrives, not when the later
    /// string does, so an exception inside Partial surfaces at this first application. The
    /// [Serializable] mark covers the Partial field, so for a serializer that honours the attribute
    /// the function stored there must itself be serializable.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsPartial : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        /// <summary>
        /// Called on every Invoke with the rebuilt four-parameter pair. The field is public and
        /// read at call time, so reassigning it changes what later calls on the same instance
        /// return.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        /// <summary>
        /// Stores the function without a null check; a null argument fails only later, with a
        /// NullReferenceException at the first Invoke.
        /// </summary>
        internal FormatArgsPartial(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
        this.Partial = partial;
        }

        /// <summary>
        /// Worked case: given ("k", fmt), Partial receives a new tuple ("k", fmt) whose second item
        /// is the same object typed as its base class and returns some function f. The caller gets
        /// a qkx around f, so calling the result with "x" yields f.Invoke("x"). Every call builds a
        /// new tuple and a new qkx and calls Partial again.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            // A null tupledArg throws NullReferenceException here, before Partial runs.
            System.String t159 = tupledArg.Item1;
            // Item2 already has this exact type, so the cast cannot fail, and a null format stays
            // null rather than throwing.
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f159 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            // The second cast is an upcast: the five-parameter PrintfFormat derives from the
            // four-parameter one with the same first four type arguments. It therefore always
            // succeeds and keeps the same object, format text included.
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t159, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f159))));
            // The wrapper is built even when tf is null; the failure then appears only when the
            // caller supplies the final string.
            return new PrintfClosures.qkx(tf);
        }
    }
    /// <summary>
    /// Wraps the function FormatArgsPartial's Partial returned and forwards each string to it.
    /// </summary>
    [Serializable]
      internal
      class qkx : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        /// <summary>
        /// Public and read on each call, so replacing it redirects every later Invoke on this
        /// instance.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal qkx(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        /// <summary>
        /// Returns exactly what Inner returns for the same string and lets any exception from Inner
        /// propagate; a null Inner throws NullReferenceException here.
        /// </summary>
        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Stateless closure: Invoke neither reads nor writes fields, so one instance can serve any
    /// number of calls, and FSComp.SR.GetStringFunc alone decides the result.
    /// </summary>
    [Serializable]
      internal
      class FormatStringFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal FormatStringFunc()
        {
        }

        /// <summary>
        /// Unpacks the pair and passes its string and four-parameter format to GetStringFunc. The
        /// explicit type argument equals this method's return type, so the function GetStringFunc
        /// yields is returned as is, with no forwarding wrapper around it.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t162 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f162 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            // An exception from GetStringFunc propagates directly, since nothing here catches it.
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t162, f162);
        }
    }
    /// <summary>
    /// Forwarder returned by FormatArgsWrapper; it adds no behaviour, so its output for any string
    /// equals Inner's output.
    /// </summary>
    [Serializable]
      internal
      class StringFuncAdapter : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncAdapter(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Same steps as FormatArgsPartial, differing only in the wrapper type it returns,
    /// StringFuncAdapter, so the runtime type of the result shows which adapter built it while
    /// calls behave the same.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsWrapper : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        /// <summary>
        /// Not called until Invoke, and called again on every Invoke; it must accept the
        /// four-parameter format because the pair it receives is rebuilt with that type.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsWrapper(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
            this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t160 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f160 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            // Example: a pair ("msg", fmt5) is repacked as ("msg", fmt5 seen as its four-parameter
            // base); the string is passed unchanged, so Partial sees the same key text the caller
            // supplied.
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t160, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f160))));
            return new PrintfClosures.StringFuncAdapter(tf);
        }
    }
    /// <summary>
    /// Stateless closure with the same body as FormatStringFunc; it passes the pair to
    /// GetStringFunc and returns the one-string function it yields.
    /// </summary>
    [Serializable]
      internal
      class PlainStringFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal PlainStringFunc()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            // Reading Item1 from a null tuple throws NullReferenceException before GetStringFunc
            // is reached.
            System.String t176 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f176 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t176, f176);
        }
    }
    /// <summary>
    /// Forwarder returned by FormatArgsAdapter; calling it with a string returns Inner's result for
    /// that string.
    /// </summary>
    [Serializable]
      internal
      class StringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        /// <summary>
        /// Each call reaches Inner afresh; nothing is remembered between calls, so a stateful Inner
        /// may answer differently each time.
        /// </summary>
        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Partial-based adapter matching FormatArgsPartial step for step, but wrapping its result in
    /// StringFuncWrapper.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsAdapter : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
        this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t163 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f163 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            // Partial runs synchronously; if it throws, no wrapper is made and the exception
            // reaches the caller of this Invoke.
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t163, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f163))));
            return new PrintfClosures.StringFuncWrapper(tf);
        }
    }
    /// <summary>
    /// Stateless closure identical in body to FormatStringFunc; its Invoke builds nothing and
    /// delegates wholly to GetStringFunc.
    /// </summary>
    [Serializable]
      internal
      class StringFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal StringFormatFunc()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t164 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f164 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t164, f164);
        }
    }
    /// <summary>
    /// Forwarder produced by FormatArgsRewrap; output and exceptions for a string are exactly those
    /// of Inner.
    /// </summary>
    [Serializable]
      internal
      class StringFuncForwarder : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncForwarder(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Repeats the FormatArgsPartial pattern, returning StringFuncForwarder; Partial runs once per
    /// Invoke and its result is wrapped, not called.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsRewrap : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsRewrap(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
        this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t165 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f165 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            // Partial gets a fresh tuple built from the original items, so the caller's tuple
            // object itself is never handed on.
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t165, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f165))));
            return new PrintfClosures.StringFuncForwarder(tf);
        }
    }
    /// <summary>
    /// Stateless closure whose format has string as its printer type, so GetStringFunc is asked for
    /// a string and Invoke returns text directly instead of a function awaiting another argument.
    /// </summary>
    [Serializable]
      internal
      class ObjectFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>>,System.String> {
        internal ObjectFormatFunc()
        {
        }

        /// <summary>
        /// Example: ("k", fmt) yields whatever string GetStringFunc&lt;string&gt;("k", fmt)
        /// returns; no later call is needed to get the text.
        /// </summary>
        public override System.String Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t167 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String> f167 = ((Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<System.String>(t167, f167);
        }
    }
    /// <summary>
    /// Stateless closure with the same pass-through body as FormatStringFunc.
    /// </summary>
    [Serializable]
      internal
      class FormatFuncPlain : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal FormatFuncPlain()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            // The key string goes to GetStringFunc exactly as received, with no checks here; a
            // null key is passed on as null.
            System.String t168 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f168 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t168, f168);
        }
    }
    /// <summary>
    /// Forwarder returned by FormatArgsRebind; its result for a string is Inner's result.
    /// </summary>
    [Serializable]
      internal
      class StringFuncPassThrough : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncPassThrough(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Same adapter shape as FormatArgsPartial, returning StringFuncPassThrough around Partial's
    /// result.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsRebind : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsRebind(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
        this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t161 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f161 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            // Only the static type of the format changes between incoming and outgoing tuple; the
            // object is shared, so anything Partial reads from it matches what the caller built.
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t161, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f161))));
            return new PrintfClosures.StringFuncPassThrough(tf);
        }
    }
    /// <summary>
    /// Stateless closure, body the same as FormatStringFunc.
    /// </summary>
    [Serializable]
      internal
      class FormatFuncSimple : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal FormatFuncSimple()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t170 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f170 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t170, f170);
        }
    }
    /// <summary>
    /// Forwarder returned by FormatArgsDeferred, holding the function Partial already produced.
    /// </summary>
    [Serializable]
      internal
      class StringFuncDelegate : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncDelegate(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Partial is called inside Invoke as soon as the pair arrives; only the final string is left
    /// for the returned StringFuncDelegate.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsDeferred : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsDeferred(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
            this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t171 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f171 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t171, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f171))));
            return new PrintfClosures.StringFuncDelegate(tf);
        }
    }
    /// <summary>
    /// Stateless closure, body the same as FormatStringFunc.
    /// </summary>
    [Serializable]
      internal
      class FormatFuncBasic : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        internal FormatFuncBasic()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t172 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String> f172 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>(t172, f172);
        }
    }
    /// <summary>
    /// Forwarder returned by FormatArgsCurried; passes each string to Inner and returns its result.
    /// </summary>
    [Serializable]
      internal
      class StringFuncRelay : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Inner;

        internal StringFuncRelay(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> inner)
        {
        this.Inner = inner;
        }

        public override System.String Invoke(System.String arg10)
        {
        return this.Inner.Invoke(arg10);
        }
    }
    /// <summary>
    /// Same pattern as FormatArgsPartial, returning StringFuncRelay; splitting the call into pair
    /// then string lets a caller fix key and format once and apply the result to many strings.
    /// </summary>
    [Serializable]
      internal
      class FormatArgsCurried : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Partial;

        internal FormatArgsCurried(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> partial)
        {
        this.Partial = partial;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>> tupledArg)
        {
            System.String t173 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String> f173 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String,System.String>)(tupledArg.Item2));
            Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> tf = Partial.Invoke(new System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>>(t173, ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(f173))));
            return new PrintfClosures.StringFuncRelay(tf);
        }
    }
    /// <summary>
    /// Stateless closure with the same body as ObjectFormatFunc: a format whose printer type is
    /// string yields the text at once.
    /// </summary>
    [Serializable]
      internal
      class StringOnlyFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>>,System.String> {
        internal StringOnlyFormatFunc()
        {
        }

        public override System.String Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t174 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String> f174 = ((Microsoft.FSharp.Core.PrintfFormat<System.String,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            return FSComp.SR.GetStringFunc<System.String>(t174, f174);
        }
    }
    /// <summary>
    /// Stateless closure for formats whose printer takes two strings in turn; GetStringFunc is
    /// asked for a curried function, string to (string to string), which is returned unwrapped.
    /// </summary>
    [Serializable]
      internal
      class NestedFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>,Microsoft.FSharp.Core.Unit,System.String,System.String>>,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>> {
        internal NestedFormatFunc()
        {
        }

        public override Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Invoke(System.Tuple<System.String,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>,Microsoft.FSharp.Core.Unit,System.String,System.String>> tupledArg)
        {
            System.String t175 = tupledArg.Item1;
            Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>,Microsoft.FSharp.Core.Unit,System.String,System.String> f175 = ((Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>,Microsoft.FSharp.Core.Unit,System.String,System.String>)(tupledArg.Item2));
            // Example: ("k", fmt) returns g; g.Invoke(a) gives a function h and h.Invoke(b) gives
            // the text, so both strings must be supplied, one call each.
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>>>(t175, f175);
        }
    }
    /// <summary>
    /// Holds a function already applied to its first string; Invoke supplies the second and returns
    /// the text.
    /// </summary>
    [Serializable]
      internal
      class CurriedStringFunc : Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Outer;

        internal CurriedStringFunc(Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> outer)
        {
        this.Outer = outer;
        }

        /// <summary>
        /// Returns Outer's output for the second string; a null Outer throws NullReferenceException
        /// here.
        /// </summary>
        public override System.String Invoke(System.String arg20)
        {
        return this.Outer.Invoke(arg20);
        }
    }
    /// <summary>
    /// Wraps a curried two-string function so that each stage of application passes through this
    /// assembly's own closure types.
    /// </summary>
    [Serializable]
      internal
      class CurriedFormatAdapter : Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> {
        public Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> Inner;

        internal CurriedFormatAdapter(Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.String,System.String>> inner)
        {
        this.Inner = inner;
        }

        /// <summary>
        /// Example: with Inner = g, Invoke("a") calls g.Invoke("a") at once to get h and returns
        /// CurriedStringFunc(h); calling that with "b" gives h.Invoke("b") without calling g again.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> Invoke(System.String arg10)
        {
        Microsoft.FSharp.Core.FSharpFunc<System.String,System.String> va = this.Inner.Invoke(arg10);
            // A new wrapper is built per first string, so two calls with the same string still
            // call Inner twice and return distinct objects.
            return new PrintfClosures.CurriedStringFunc(va);
        }
    }
    }
}
