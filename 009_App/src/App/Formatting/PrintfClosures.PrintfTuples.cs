/*
 * Builds F# function objects that turn a resource key and a printf format for three strings into a
 * function that takes those strings one at a time. The lookup classes pass the key and default
 * format to FSComp.SR.GetStringFunc and return its function unchanged. Each tuple binder feeds its
 * tupled argument to a stored lookup-shaped function and wraps the result in a forwarder. Each
 * forwarder layer applies one string to the function it holds and, in the three-layer chains,
 * wraps what remains in the next layer down, so the final string comes from the innermost function
 * after three calls. The only state is the InnerFunction field set at construction, and any lookup
 * classes have none.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
    internal static partial class PrintfClosures
    {
        [System.Serializable]
        internal partial class PrintfTupleBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Hidden from debugger variable windows. Holds the function that takes the key and the
            /// four-parameter format, and it is called once per Invoke. As a public mutable field,
            /// reassigning it after construction changes which function later calls reach.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> InnerFunction;
            
            /// <summary>
            /// Stores the function as given, with no null check; a null here only shows up as a
            /// NullReferenceException when Invoke runs.
            /// </summary>
            internal PrintfTupleBinder(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Unpacks the tuple, repacks the key and format in the tuple shape InnerFunction
            /// expects, calls it once and wraps the returned curried function in TripleArgHop. None
            /// of the three strings is applied yet; the caller supplies them afterwards.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>> tupledArg)
            {
                string message = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>> format = tupledArg.Item2;
                // A five-parameter format goes where a four-parameter one is expected. This
                // compiles because FSharp.Core's five-parameter PrintfFormat inherits from the
                // four-parameter one, so the same object reference passes through and only its
                // static type loses the trailing Tuple<string,string,string> argument.
                FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> x = this.InnerFunction.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>(message, format));
                // Example: if InnerFunction returns f, calling the result with "a" yields
                // f.Invoke("a"), a two-string function that is not wrapped again, so the next two
                // calls go straight to f's own results.
                return new TripleArgHop(x);
            }
        }
        
        /// <summary>
        /// Applies the first of the three strings to the function PrintfTupleBinder's inner
        /// function returned, and hands back what is left of it.
        /// </summary>
        [System.Serializable]
        internal class TripleArgHop : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The full three-string function produced by PrintfTupleBinder's inner call, held
            /// without further wrapping.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;
            
            /// <summary>
            /// No null check; a null function fails only on the first Invoke.
            /// </summary>
            internal TripleArgHop(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                // Returns the inner result directly, so only this first step passes through a
                // wrapper; the Adapter, Wrapper and Forwarder chains below add a second and third
                // layer instead.
                return this.InnerFunction.Invoke(value);
            }
        }
        
        [System.Serializable]
        internal class ResourceFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Has no fields, so every instance behaves the same and serializing one stores no
            /// state.
            /// </summary>
            internal ResourceFormatter()
            {
            }
            
            /// <summary>
            /// Splits the tuple and hands the key and default format to FSComp.SR.GetStringFunc,
            /// instantiated with the curried three-string function type, and returns its result
            /// without wrapping.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> defaultFormat = tupledArg.Item2;
                // Any exception from the lookup reaches the caller; nothing here catches it.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>>>(key, defaultFormat);
            }
        }
        
        [System.Serializable]
        internal class StringFuncAdapter2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Last layer of the Adapter chain: holds the one-string function left after two
            /// strings have already been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            
            internal StringFuncAdapter2(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override string Invoke(string value)
            {
                // Produces the finished string. For example, after "a" and "b" went to the earlier
                // layers, Invoke("c") returns the inner function's result for "c".
                return this.InnerFunction.Invoke(value);
            }
        }
        
        [System.Serializable]
        internal class StringCurryAdapter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Holds the two-string function left after the first string of the three was applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            
            internal StringCurryAdapter(FSharpFunc<string, FSharpFunc<string, string>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Applies the second string and wraps the one-string remainder in StringFuncAdapter2,
            /// so the last call also passes through a forwarder.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> x = this.InnerFunction.Invoke(value);
                return new StringFuncAdapter2(x);
            }
        }
        
        [System.Serializable]
        internal class StringCurry3Adapter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The full three-string function returned by PrintfTupleRebinder's call to its
            /// InnerFunction.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;
            
            internal StringCurry3Adapter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Applies the first string and wraps the rest in StringCurryAdapter. Trace with f and
            /// "a", "b", "c": Invoke("a") gives StringCurryAdapter(f("a")), its Invoke("b") gives
            /// StringFuncAdapter2(f("a")("b")), and that object's Invoke("c") returns
            /// f("a")("b")("c").
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> x = this.InnerFunction.Invoke(value);
                return new StringCurryAdapter(x);
            }
        }
        
        [System.Serializable]
        internal class PrintfTupleRebinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Function taking the key and four-parameter format; called once per Invoke, with no
            /// caching between calls.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> InnerFunction;
            
            internal PrintfTupleRebinder(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Same unpacking and single inner call as PrintfTupleBinder, but the result starts the
            /// three-layer Adapter chain instead of TripleArgHop.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>> tupledArg)
            {
                string message = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>> format = tupledArg.Item2;
                // A fresh Tuple is built and InnerFunction is called on every Invoke, so repeated
                // calls with the same key repeat the inner call rather than reuse an earlier
                // result.
                FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> x = this.InnerFunction.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>(message, format));
                return new StringCurry3Adapter(x);
            }
        }
        
        [System.Serializable]
        internal class ResourceFormatLookup : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Stateless like ResourceFormatter; instances carry nothing to configure or serialize.
            /// </summary>
            internal ResourceFormatLookup()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> defaultFormat = tupledArg.Item2;
                // Returns the looked-up function unchanged; any wrapping is left to whichever
                // binder holds this object as its InnerFunction.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>>>(key, defaultFormat);
            }
        }
        
        [System.Serializable]
        internal class StringFuncWrapper2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Last layer of the Wrapper chain; holds the one-string function left after two
            /// strings were applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            
            internal StringFuncWrapper2(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override string Invoke(string value)
            {
                // Returns the inner function's string directly; this is where the Wrapper chain
                // finally yields its value.
                return this.InnerFunction.Invoke(value);
            }
        }
        
        [System.Serializable]
        internal class StringCurryWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Holds the two-string function that remains after the first string.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            
            internal StringCurryWrapper(FSharpFunc<string, FSharpFunc<string, string>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> x = this.InnerFunction.Invoke(value);
                // Wraps the one-string remainder in StringFuncWrapper2 so the third call also goes
                // through a layer.
                return new StringFuncWrapper2(x);
            }
        }
        
        [System.Serializable]
        internal class StringCurry3Wrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The full three-string function returned by PrintfTupleWrapper's inner call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;
            
            internal StringCurry3Wrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> x = this.InnerFunction.Invoke(value);
                // The chain runs StringCurry3Wrapper, then StringCurryWrapper, then
                // StringFuncWrapper2, matching the Adapter chain type for type; three Invoke calls
                // are needed before a string results.
                return new StringCurryWrapper(x);
            }
        }
        
        [System.Serializable]
        internal class PrintfTupleWrapper : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Function taking the key and the four-parameter format; set once by the constructor
            /// and not checked for null.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> InnerFunction;
            
            internal PrintfTupleWrapper(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Unpacks and repacks the tuple as PrintfTupleBinder does, calls InnerFunction once
            /// and starts the Wrapper chain with StringCurry3Wrapper.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>> tupledArg)
            {
                string message = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> x = this.InnerFunction.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>(message, format));
                return new StringCurry3Wrapper(x);
            }
        }
        
        [System.Serializable]
        internal class ResourceStringLookup2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Stateless; its Invoke body matches ResourceFormatter's step for step.
            /// </summary>
            internal ResourceStringLookup2()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> defaultFormat = tupledArg.Item2;
                // The key and format go through unchanged; nothing here checks them for null
                // before the lookup.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>>>(key, defaultFormat);
            }
        }
        
        [System.Serializable]
        internal class StringFuncForwarder4 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Last layer of the Forwarder chain; holds the one-string function left after two
            /// applications.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            
            internal StringFuncForwarder4(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override string Invoke(string value)
            {
                // Yields the finished string for the third argument.
                return this.InnerFunction.Invoke(value);
            }
        }
        
        [System.Serializable]
        internal class StringCurryForwarder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Holds the two-string function that remains after the first string.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            
            internal StringCurryForwarder(FSharpFunc<string, FSharpFunc<string, string>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> x = this.InnerFunction.Invoke(value);
                // Second step: the one-string remainder is wrapped in StringFuncForwarder4 rather
                // than returned bare.
                return new StringFuncForwarder4(x);
            }
        }
        
        [System.Serializable]
        internal class StringCurry3Forwarder : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The full three-string function returned by PrintfTupleDispatcher's inner call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;
            
            internal StringCurry3Forwarder(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> x = this.InnerFunction.Invoke(value);
                // First step: the two-string remainder is wrapped in StringCurryForwarder, giving
                // the Forwarder chain its three layers.
                return new StringCurryForwarder(x);
            }
        }
        
        [System.Serializable]
        internal class PrintfTupleDispatcher : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Function taking the key and the four-parameter format; called once per Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> InnerFunction;
            
            internal PrintfTupleDispatcher(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            /// <summary>
            /// Builds the four-parameter tuple, calls InnerFunction once and returns a
            /// StringCurry3Forwarder, so three further Invoke calls are needed before a string
            /// results.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>>> tupledArg)
            {
                string message = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string,Tuple<string,string,string>> format = tupledArg.Item2;
                // The same base-type conversion of the format as in PrintfTupleBinder; the object
                // itself is passed on, not rebuilt.
                FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> x = this.InnerFunction.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>(message, format));
                return new StringCurry3Forwarder(x);
            }
        }
        
        [System.Serializable]
        internal class ResourceFormatResolver : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string,string>>>>
        {
            /// <summary>
            /// Has no fields, so every instance behaves the same and serializing one stores no
            /// state.
            /// </summary>
            internal ResourceFormatResolver()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string> defaultFormat = tupledArg.Item2;
                // Returns the lookup's function as is; an exception thrown by the lookup
                // propagates to the caller.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string,FSharpFunc<string,string>>>>(key, defaultFormat);
            }
        }
        
        [System.Serializable]
        internal class StringFuncDelegator : FSharpFunc<string, string>
        {
            /// <summary>
            /// Holds the one-string function left after CurriedStringApplier applied its argument.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            
            internal StringFuncDelegator(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override string Invoke(string value)
            {
                // Returns the inner string result directly, adding nothing to it.
                return this.InnerFunction.Invoke(value);
            }
        }
        
        [System.Serializable]
        internal class CurriedStringApplier : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Holds a two-string function; unlike the three-layer chains, this pair starts at the
            /// second-to-last argument.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            
            internal CurriedStringApplier(FSharpFunc<string, FSharpFunc<string, string>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }
            
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> x = this.InnerFunction.Invoke(value);
                // Trace with f: Invoke("b") gives StringFuncDelegator(f("b")), whose Invoke("c")
                // returns f("b")("c").
                return new StringFuncDelegator(x);
            }
        }
    }
}
