/*
 * Turns curried string-formatting functions of two or three string arguments into chains of small
 * serializable closure objects, one object for each step of partial application. A binder class
 * takes a tuple of a string and a format whose last type argument lists the message arguments. It
 * rebuilds that tuple with the four-parameter base format, invokes its captured Binder and wraps
 * the result. Each later string argument passes through one more wrapper, and the last wrapper
 * returns the finished string. The lookup classes produce functions of the needed shape by
 * delegating to FSComp.SR.GetStringFunc. Wrappers never alter arguments or results and hold only
 * one captured field, so a chain yields exactly what its captured function would.
 */
namespace App.Formatting
{
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;
    
    internal static partial class PrintfClosures
    {
        /// <summary>
        /// First-argument step of the two-string chain built by FormatTupleBinder: given the first
        /// string, it returns a StringFuncPassthrough that waits for the second.
        /// </summary>
        [Serializable]
        internal class StringCurryPartialA : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The curried two-string function captured at construction, hidden from debugger
            /// variable windows by the attribute. It is not null-checked, so a null only surfaces
            /// as a NullReferenceException on the first Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal StringCurryPartialA(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Applies the first string at once rather than deferring it, so any work or exception
            /// in Inner's partial application happens on this call, not when the second string
            /// arrives.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> clo = this.Inner.Invoke(arg10);
                // The wrapper gives a distinct closure type, and calling it with a second string
                // yields exactly Inner.Invoke(arg10).Invoke(second).
                return new PrintfClosures.StringFuncPassthrough(clo);
            }
        }
        
        /// <summary>
        /// Last step of StringCurryPartialA's chain: forwards the second string to the captured
        /// closure and returns the finished message.
        /// </summary>
        [Serializable]
        internal class StringFuncPassthrough : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncPassthrough(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            /// <summary>
            /// Result equals Inner.Invoke(arg20); an empty or null string reaches the captured
            /// function unchanged.
            /// </summary>
            public override string Invoke(string arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }
        
        /// <summary>
        /// Entry point of the two-string chain. Example: with ("x", fmt), Binder returns f and this
        /// returns StringCurryPartialA(f). Applying "a" then "b" ends in f.Invoke("a").Invoke("b").
        /// </summary>
        [Serializable]
        internal class FormatTupleBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Maps the string and the four-parameter format to a curried two-string function. A
            /// FormatResourceLookup instance has exactly this signature and can fill it; a null
            /// Binder fails on the first Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> Binder;
            
            /// <summary>
            /// Stores the binder without checks; the same binder may be shared by several
            /// instances, since nothing here mutates it.
            /// </summary>
            internal FormatTupleBinder(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> binder)
            {
                this.Binder = binder;
            }
            
            /// <summary>
            /// The incoming tuple carries the five-parameter format whose last type argument,
            /// Tuple&lt;string, string&gt;, matches the two strings the result takes. A null tuple
            /// fails on Item1.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> arg1 = tupledArg.Item2;
                // arg1 fits the four-parameter slot because in FSharp.Core the five-parameter
                // PrintfFormat derives from the four-parameter one, so the same format object is
                // passed by upcast, not converted.
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.Binder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>(arg0, arg1));
                return new PrintfClosures.StringCurryPartialA(clo);
            }
        }
        
        /// <summary>
        /// Bridges the tupled call shape to FSComp.SR.GetStringFunc and asks for a function curried
        /// over two strings. It captures nothing, so one instance can serve any number of calls.
        /// </summary>
        [Serializable]
        internal class FormatResourceLookup : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            internal FormatResourceLookup()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> arg1 = tupledArg.Item2;
                // Both tuple items pass through unchanged. The generic argument fixes the returned
                // function's shape, which has to agree with the format's first type argument.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(arg0, arg1);
            }
        }
        
        /// <summary>
        /// Final step of the chain from FormatTupleBinderB; it forwards the second string like
        /// StringFuncPassthrough and returns Inner's result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncPassthroughA : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncPassthroughA(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }
        
        /// <summary>
        /// First-argument step for FormatTupleBinderB's chain. It behaves as StringCurryPartialA
        /// does, except that it wraps the partial result in StringFuncPassthroughA.
        /// </summary>
        [Serializable]
        internal class StringCurryPartialB : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal StringCurryPartialB(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                // Inner runs on every call, so reusing this closure with different first strings
                // gives independent StringFuncPassthroughA instances over independent partial
                // results.
                FSharpFunc<string, string> clo = this.Inner.Invoke(arg10);
                return new PrintfClosures.StringFuncPassthroughA(clo);
            }
        }
        
        /// <summary>
        /// Same adaptation as FormatTupleBinder, except that the result is wrapped in
        /// StringCurryPartialB, so its chain ends in StringFuncPassthroughA.
        /// </summary>
        [Serializable]
        internal class FormatTupleBinderB : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> Binder;
            
            internal FormatTupleBinderB(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> binder)
            {
                this.Binder = binder;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> arg1 = tupledArg.Item2;
                // Same upcast of the five-parameter format as in FormatTupleBinder, after which
                // Binder's curried result is captured by the new wrapper.
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.Binder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>(arg0, arg1));
                return new PrintfClosures.StringCurryPartialB(clo);
            }
        }
        
        /// <summary>
        /// Three-string counterpart of FormatResourceLookup: it requests from
        /// FSComp.SR.GetStringFunc a function curried over three strings, matching a format whose
        /// first type argument has that shape.
        /// </summary>
        [Serializable]
        internal class FormatResourceLookupThreeArg : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatResourceLookupThreeArg()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> arg1 = tupledArg.Item2;
                // Only the generic argument differs from the two-string lookup; the tuple items
                // are forwarded as they are.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(arg0, arg1);
            }
        }
        
        /// <summary>
        /// Third and final step of the three-string chain from FormatTupleBinderThreeArg; it
        /// returns Inner applied to the third string.
        /// </summary>
        [Serializable]
        internal class StringFuncPassthroughB : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncPassthroughB(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        
        /// <summary>
        /// Second-argument step of that chain: it applies the second string to the captured
        /// two-string remainder and wraps the result in StringFuncPassthroughB.
        /// </summary>
        [Serializable]
        internal class StringCurryPartialC : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal StringCurryPartialC(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> clo = this.Inner.Invoke(arg20);
                return new PrintfClosures.StringFuncPassthroughB(clo);
            }
        }
        
        /// <summary>
        /// First-argument step for three strings: it holds the full curried function and consumes
        /// only the first string, leaving the other two to later wrappers.
        /// </summary>
        [Serializable]
        internal class FormatCurryPartialThreeArg : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            
            internal FormatCurryPartialThreeArg(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.Inner.Invoke(arg10);
                // Passing strings a, b and c through this chain ends in
                // Inner.Invoke(a).Invoke(b).Invoke(c), with one wrapper allocated per step. The
                // strings can only be supplied in that order.
                return new PrintfClosures.StringCurryPartialC(clo);
            }
        }
        
        /// <summary>
        /// Three-string entry point; the format's Tuple&lt;string, string, string&gt; type argument
        /// matches the three curried strings. Trace: ("x", fmt) → Binder gives g →
        /// FormatCurryPartialThreeArg(g) → StringCurryPartialC(g a) → StringFuncPassthroughB(g a b)
        /// → g a b c.
        /// </summary>
        [Serializable]
        internal class FormatTupleBinderThreeArg : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Binder;
            
            internal FormatTupleBinderThreeArg(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> binder)
            {
                this.Binder = binder;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> arg1 = tupledArg.Item2;
                // The five-parameter format is upcast to the four-parameter base for Binder, as in
                // the two-string binders.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo = this.Binder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(arg0, arg1));
                return new PrintfClosures.FormatCurryPartialThreeArg(clo);
            }
        }
        
        /// <summary>
        /// Same lookup as FormatResourceLookupThreeArg, with an identical signature and body.
        /// Either can fill the Binder of FormatTupleBinderThreeArg or FormatTupleBinderCurried.
        /// </summary>
        [Serializable]
        internal class FormatResourceLookupCurried : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatResourceLookupCurried()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> arg1 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(arg0, arg1);
            }
        }
        
        /// <summary>
        /// Final step of FormatTupleBinderCurried's chain; it forwards the third string to Inner.
        /// </summary>
        [Serializable]
        internal class StringFuncPassthroughC : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncPassthroughC(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        
        /// <summary>
        /// Second step of that chain: it applies the second string and wraps the remainder in
        /// StringFuncPassthroughC.
        /// </summary>
        [Serializable]
        internal class StringCurryPartialD : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal StringCurryPartialD(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> clo = this.Inner.Invoke(arg20);
                return new PrintfClosures.StringFuncPassthroughC(clo);
            }
        }
        
        /// <summary>
        /// First step of that chain: it applies the first string and wraps the result in
        /// StringCurryPartialD.
        /// </summary>
        [Serializable]
        internal class FormatCurryPartialA : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            
            internal FormatCurryPartialA(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.Inner.Invoke(arg10);
                return new PrintfClosures.StringCurryPartialD(clo);
            }
        }
        
        /// <summary>
        /// Same three-string adaptation as FormatTupleBinderThreeArg, but its chain runs
        /// FormatCurryPartialA → StringCurryPartialD → StringFuncPassthroughC.
        /// </summary>
        [Serializable]
        internal class FormatTupleBinderCurried : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Binder;
            
            internal FormatTupleBinderCurried(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> binder)
            {
                this.Binder = binder;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> arg1 = tupledArg.Item2;
                // Binder is invoked once per tuple, and each call builds a fresh three-wrapper
                // chain over its result.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo = this.Binder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(arg0, arg1));
                return new PrintfClosures.FormatCurryPartialA(clo);
            }
        }
        
        /// <summary>
        /// A further lookup with the same three-string shape and body as
        /// FormatResourceLookupCurried.
        /// </summary>
        [Serializable]
        internal class FormatResourceLookupCurriedB : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatResourceLookupCurriedB()
            {
            }
            
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string arg0 = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> arg1 = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(arg0, arg1);
            }
        }
        
        /// <summary>
        /// Final step of the chain headed by FormatCurryPartialB; it returns Inner applied to the
        /// third string.
        /// </summary>
        [Serializable]
        internal class StringFuncPassthroughD : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            
            internal StringFuncPassthroughD(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        
        /// <summary>
        /// Second step of that chain: it applies the second string and wraps the remainder in
        /// StringFuncPassthroughD.
        /// </summary>
        [Serializable]
        internal class StringCurryPartialE : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            
            internal StringCurryPartialE(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> clo = this.Inner.Invoke(arg20);
                return new PrintfClosures.StringFuncPassthroughD(clo);
            }
        }
        
        /// <summary>
        /// First step that takes a curried three-string function directly, with no tuple or format
        /// involved. Constructing it with f and applying a, b and c gives
        /// f.Invoke(a).Invoke(b).Invoke(c).
        /// </summary>
        [Serializable]
        internal class FormatCurryPartialB : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            
            internal FormatCurryPartialB(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> clo = this.Inner.Invoke(arg10);
                return new PrintfClosures.StringCurryPartialE(clo);
            }
        }
    }
}
