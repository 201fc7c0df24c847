/*
 * Defines stateless or single-field F# function objects that turn a (string, format) pair into
 * either a finished string or a function still waiting for string arguments. The ResourceString,
 * ResourceFunc and ResourceCurried classes unpack the tuple and pass both parts to
 * FSComp.SR.GetStringFunc; they differ only in the result type they request: a string, a
 * one-argument function, or a curried chain of two or three arguments. PrintfFormatClosure and the
 * PartialFormatApplier classes take a five-type-argument format and hand it, retyped as the
 * four-type-argument form, to the function in their Inner field. Whatever that returns is wrapped
 * in a forwarding object, and each wrapper level passes one string argument on to the function it
 * holds. No class keeps state beyond the Inner reference set in its constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace App.Formatting {
    internal static partial class PrintfClosures {
        
        /// <summary>
        /// Adapts a five-type-argument format to the four-type-argument lookup in Inner, like
        /// PartialFormatApplierOne, and wraps the result in PrintfFormatWrapper.
        /// </summary>
        [Serializable]
        internal partial class PrintfFormatClosure : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
            
            /// <summary>
            /// The attribute hides this field from debugger variable windows. It holds the function
            /// that accepts the four-type-argument format, and the constructor sets it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
            
            /// <summary>
            /// There is no null check, so a null inner is stored as given and only fails, with a
            /// NullReferenceException, when Invoke calls it.
            /// </summary>
            internal PrintfFormatClosure(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            /// <summary>
            /// For example, given ("k", fmt), this calls Inner with ("k", fmt), gets a one-argument
            /// function back and returns it wrapped. The caller must still apply the result to one
            /// more string to get the final text.
            /// </summary>
            public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // In FSharp.Core the five-argument PrintfFormat derives from the four-argument
                // one, so p0 fits the new tuple by an implicit reference upcast; the same format
                // object is passed along.
                var next = this.Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(p, p0));
                // The wrapper adds no behavior: for every input it returns exactly what next
                // returns, and any exception from next propagates unchanged.
                return new PrintfFormatWrapper(next);
            }
        }
        
        /// <summary>
        /// Forwards a single text argument to the function PrintfFormatClosure's Inner produced.
        /// </summary>
        [Serializable]
        internal class PrintfFormatWrapper : FSharpFunc<string,string> {
            
            /// <summary>
            /// Holds the one-argument function produced by PrintfFormatClosure.Invoke; every call
            /// is delegated to it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            /// <summary>
            /// Stores the reference without a null check; a null inner surfaces only on the first
            /// Invoke.
            /// </summary>
            internal PrintfFormatWrapper(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Nothing is cached, so calling twice with the same text calls Inner twice and returns
            /// whatever Inner returns each time.
            /// </summary>
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Stateless closure whose format's first type argument is string, so the result is final
        /// text and no further arguments are expected. ResourceStringFormatterTwo through Nine have
        /// exactly this body.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterOne : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            /// <summary>
            /// The class has no fields, so every instance behaves the same.
            /// </summary>
            internal ResourceStringFormatterOne() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // The type argument string fixes GetStringFunc's result type to match the format's
                // first type argument. Both tuple items are passed in their original order.
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Same body as ResourceStringFormatterOne: the tuple's string and format go to
        /// GetStringFunc, and its string result is returned directly.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterTwo : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterTwo() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Same unpack-and-forward body as ResourceStringFormatterOne, with string as the requested
        /// result type.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterThree : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterThree() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Identical in behavior to ResourceStringFormatterOne; only the type identity differs.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterFour : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterFour() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Another string-returning adapter with the same body as ResourceStringFormatterOne.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterFive : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterFive() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Same unpack-and-forward body as ResourceStringFormatterOne; returns final text.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterSix : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterSix() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Same behavior as ResourceStringFormatterOne: a (string, format) tuple in,
        /// GetStringFunc's string out.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterSeven : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterSeven() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// Like the string formatters, but the format's first type argument is a string-to-string
        /// function, so the caller receives a function that needs one more string.
        /// </summary>
        [Serializable]
        internal class ResourceFuncFormatterOne : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {
            internal ResourceFuncFormatterOne() {
            }
            public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // GetStringFunc is instantiated with FSharpFunc<string,string> so its result
                // matches the format's first type argument. The returned function is passed back
                // unwrapped.
                return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(p, p0);
            }
        }
        
        /// <summary>
        /// Forwarding wrapper returned by PartialFormatApplierOne; invoking it with text yields
        /// whatever its Inner yields for that text.
        /// </summary>
        [Serializable]
        internal class FunctionWrapperOne : FSharpFunc<string,string> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            /// <summary>
            /// Stores inner without validation; a null value fails only when Invoke runs.
            /// </summary>
            internal FunctionWrapperOne(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Same shape as PrintfFormatClosure: it narrows the five-type-argument format to four,
        /// calls Inner, and wraps the resulting one-argument function in FunctionWrapperOne.
        /// </summary>
        [Serializable]
        internal class PartialFormatApplierOne : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
            
            internal PartialFormatApplierOne(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // Relies on the same implicit upcast as PrintfFormatClosure.Invoke; p and p0 are
                // repacked into a new tuple because Inner's parameter type names the four-argument
                // format.
                var next = this.Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(p, p0));
                return new FunctionWrapperOne(next);
            }
        }
        
        /// <summary>
        /// Same body as ResourceFuncFormatterOne: returns the one-argument function from
        /// GetStringFunc for the given string and format.
        /// </summary>
        [Serializable]
        internal class ResourceFuncFormatterTwo : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {
            internal ResourceFuncFormatterTwo() {
            }
            public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(p, p0);
            }
        }
        
        /// <summary>
        /// Forwarding wrapper created by PartialFormatApplierTwo around the function that Inner
        /// returned.
        /// </summary>
        [Serializable]
        internal class FunctionWrapperTwo : FSharpFunc<string,string> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            internal FunctionWrapperTwo(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Same shape as PartialFormatApplierOne, but its result is wrapped in FunctionWrapperTwo.
        /// </summary>
        [Serializable]
        internal class PartialFormatApplierTwo : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
            
            internal PartialFormatApplierTwo(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // The format object is upcast, not rebuilt, so the format passed to Inner is the
                // same instance the caller supplied.
                var next = this.Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(p, p0));
                return new FunctionWrapperTwo(next);
            }
        }
        
        /// <summary>
        /// Same body as ResourceStringFormatterOne; returns final text from GetStringFunc.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterEight : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterEight() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// The format's first type argument is a two-level curried function, so the result takes
        /// two strings one at a time. For example, f("a") gives a function g, and g("b") gives the
        /// text.
        /// </summary>
        [Serializable]
        internal class ResourceCurriedFormatterOne : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> {
            internal ResourceCurriedFormatterOne() {
            }
            public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // The type argument mirrors the format's curried function type, so GetStringFunc's
                // result needs no cast before it is returned.
                return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(p, p0);
            }
        }
        
        /// <summary>
        /// Innermost level of the chain built by CurriedFormatWrapperOne2; it receives the second
        /// string and returns the final text from its Inner.
        /// </summary>
        [Serializable]
        internal class FunctionWrapperThree : FSharpFunc<string,string> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            internal FunctionWrapperThree(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Outer level of a two-argument curried chain: it takes the first string and returns a
        /// function that waits for the second.
        /// </summary>
        [Serializable]
        internal class CurriedFormatWrapperOne2 : FSharpFunc<string,FSharpFunc<string,string>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,FSharpFunc<string,string>> Inner;
            
            internal CurriedFormatWrapperOne2(FSharpFunc<string,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Trace: Invoke("a") calls Inner("a") to get g and returns FunctionWrapperThree(g).
            /// Calling that with "b" returns g("b"), which equals Inner("a")("b").
            /// </summary>
            public override FSharpFunc<string,string> Invoke(string text) {
                // Inner is applied as soon as the first string arrives, so any work or exception
                // from that step happens before the second string is supplied.
                var next = this.Inner.Invoke(text);
                return new FunctionWrapperThree(next);
            }
        }
        
        /// <summary>
        /// Variant of PartialFormatApplierOne for two-argument formats: the fifth type argument is
        /// Tuple&lt;string,string&gt;, and the result is a curried string-to-string-to-string
        /// function.
        /// </summary>
        [Serializable]
        internal class PartialFormatApplierThree : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
            
            /// <summary>
            /// The function that accepts the four-type-argument form of the same format and returns
            /// the two-level curried function.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> Inner;
            
            internal PartialFormatApplierThree(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> inner) {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // Upcast as in PrintfFormatClosure.Invoke: the five-argument format is accepted
                // where the four-argument type is declared.
                var next = this.Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>(p, p0));
                // Wrapping in CurriedFormatWrapperOne2 means each level of the returned chain is a
                // distinct forwarding object, and the final text equals next applied to both
                // strings in order.
                return new CurriedFormatWrapperOne2(next);
            }
        }
        
        /// <summary>
        /// Same body as ResourceCurriedFormatterOne: returns GetStringFunc's two-level curried
        /// function for the given string and format.
        /// </summary>
        [Serializable]
        internal class ResourceCurriedFormatterTwo : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> {
            internal ResourceCurriedFormatterTwo() {
            }
            public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(p, p0);
            }
        }
        
        /// <summary>
        /// Innermost forwarding level created by CurriedFormatWrapperTwo2; it takes the second
        /// string.
        /// </summary>
        [Serializable]
        internal class FunctionWrapperFour : FSharpFunc<string,string> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            internal FunctionWrapperFour(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Two-argument curried wrapper of the same shape as CurriedFormatWrapperOne2, except that
        /// its inner level is FunctionWrapperFour.
        /// </summary>
        [Serializable]
        internal class CurriedFormatWrapperTwo2 : FSharpFunc<string,FSharpFunc<string,string>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,FSharpFunc<string,string>> Inner;
            
            internal CurriedFormatWrapperTwo2(FSharpFunc<string,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string,string> Invoke(string text) {
                // The first string goes to Inner immediately, and the one-argument function it
                // returns is kept inside the new FunctionWrapperFour.
                var next = this.Inner.Invoke(text);
                return new FunctionWrapperFour(next);
            }
        }
        
        /// <summary>
        /// Same shape as PartialFormatApplierThree, but the result is wrapped in
        /// CurriedFormatWrapperTwo2.
        /// </summary>
        [Serializable]
        internal class PartialFormatApplierFour : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> Inner;
            
            internal PartialFormatApplierFour(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> inner) {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // The tuple is rebuilt with the four-argument format type that Inner expects; p0
                // is the same object, reached by implicit upcast.
                var next = this.Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>(p, p0));
                return new CurriedFormatWrapperTwo2(next);
            }
        }
        
        /// <summary>
        /// Same body as ResourceStringFormatterOne; the format yields text directly, so no further
        /// arguments are taken.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatterNine : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {
            internal ResourceStringFormatterNine() {
            }
            public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<string>(p, p0);
            }
        }
        
        /// <summary>
        /// The format's first type argument is a three-level curried function, so the result takes
        /// three strings one at a time. For example, f("a")("b")("c") gives the text.
        /// </summary>
        [Serializable]
        internal class ResourceCurriedFormatterThree : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> {
            internal ResourceCurriedFormatterThree() {
            }
            public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>,Unit,string,string>> tupledArg) {
                var p = tupledArg.Item1;
                var p0 = tupledArg.Item2;
                // GetStringFunc is instantiated with the full three-level function type so its
                // result matches this closure's return type exactly.
                return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>(p, p0);
            }
        }
        
        /// <summary>
        /// Innermost forwarding level created by CurriedFormatWrapperThree2; calling it with a
        /// string returns its Inner's result for that string.
        /// </summary>
        [Serializable]
        internal class FunctionWrapperFive : FSharpFunc<string,string> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,string> Inner;
            
            internal FunctionWrapperFive(FSharpFunc<string,string> inner) {
                this.Inner = inner;
            }
            
            public override string Invoke(string text) {
                return this.Inner.Invoke(text);
            }
        }
        
        /// <summary>
        /// Two-argument curried wrapper holding a string-to-string-to-string function, like
        /// CurriedFormatWrapperOne2 but with FunctionWrapperFive at the inner level.
        /// </summary>
        [Serializable]
        internal class CurriedFormatWrapperThree2 : FSharpFunc<string,FSharpFunc<string,string>> {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string,FSharpFunc<string,string>> Inner;
            
            internal CurriedFormatWrapperThree2(FSharpFunc<string,FSharpFunc<string,string>> inner) {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Trace: Invoke("x") evaluates Inner("x") to a function h and returns
            /// FunctionWrapperFive(h). A later call with "y" yields h("y"), which equals
            /// Inner("x")("y").
            /// </summary>
            public override FSharpFunc<string,string> Invoke(string text) {
                var next = this.Inner.Invoke(text);
                return new FunctionWrapperFive(next);
            }
        }
    }
}
