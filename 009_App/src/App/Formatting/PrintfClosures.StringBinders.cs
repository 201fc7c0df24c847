/*
 * Builds curried string-formatting functions in layers. A tuple binder takes a pair of a string
 * and a typed printf format, narrows the format to its four-argument PrintfFormat base, and hands
 * the pair to a stored builder. It then wraps the curried function it gets back in a chain of
 * one-argument adapters. Each adapter applies one string to the function it holds and wraps the
 * partial result in the next, smaller adapter, so the last call returns exactly the string the
 * wrapped function produces. The resource formatter classes have the builder signature and
 * delegate to FSComp.SR.GetStringFunc, and three parallel sets of types (unsuffixed, Alt/Triple,
 * Third/Quad) repeat the same three-string chain.
 */
namespace App.Formatting
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal static partial class PrintfClosures
    {
        internal partial class PrintfTupleBinder7 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>, Unit, string, string, Tuple<string, string, string, string, string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>>
        {
            /// <summary>
            /// Splits the pair, passes the string and the format to FormatBuilder, and wraps the
            /// seven-string curried function it returns. The format's static type has a fifth type
            /// argument, the tuple of seven strings. It can be passed where the four-argument
            /// PrintfFormat is expected because in FSharp.Core the five-argument type derives from
            /// it, so FormatBuilder receives the same object.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>, Unit, string, string, Tuple<string, string, string, string, string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>, Unit, string, string, Tuple<string, string, string, string, string, string, string>> pattern = tupledArg.Item2;
                // FormatBuilder runs once here, when the tuple is applied and before any of the
                // seven strings are supplied; every later application of the returned adapter
                // shares this one result.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>> func = this.FormatBuilder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>>>, Unit, string, string>>(item, pattern));
                // StringCurry7Adapter receives func as built, with no string applied to it yet.
                return new StringCurry7Adapter(func);
            }
        }
        /// <summary>
        /// Builder with the three-string curried signature; it holds no state, so one instance can
        /// serve any number of calls.
        /// </summary>
        [Serializable]
        internal class StringResourceFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal StringResourceFormatter()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> pattern = tupledArg.Item2;
                // The string and the format go unchanged to FSComp.SR.GetStringFunc, and its
                // curried result is returned directly with no adapter around it.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, pattern);
            }
        }
        /// <summary>
        /// Last link of the unsuffixed chain; it holds a function that still waits for its third
        /// string.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder5 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger views by DebuggerBrowsable(Never); it is the only state this
            /// wrapper carries and is set only in the constructor here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Target;

            internal StringFuncForwarder5(FSharpFunc<string, string> target)
            {
                this.Target = target;
            }

            /// <summary>
            /// Applies the third string; the result is whatever Target returns, unchanged.
            /// </summary>
            public override string Invoke(string arg30)
            {
                return this.Target.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle link of the unsuffixed chain; it holds a function that takes the second string
        /// and returns the one-string function for the third.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Binder;

            internal CurriedStringBinder(FSharpFunc<string, FSharpFunc<string, string>> binder)
            {
                this.Binder = binder;
            }

            /// <summary>
            /// Applies the second string at once, then wraps the partial result so the third string
            /// goes through StringFuncForwarder5. Example: with Binder = g("a"), Invoke("b")
            /// computes g("a")("b") now and returns a forwarder whose Invoke("c") gives
            /// g("a")("b")("c").
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> func = this.Binder.Invoke(arg20);
                return new StringFuncForwarder5(func);
            }
        }
        /// <summary>
        /// Outermost link of the unsuffixed chain, returned by TupleFormatPartialWide.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinderOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> OuterBinder;

            internal CurriedStringBinderOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> outerBinder)
            {
                this.OuterBinder = outerBinder;
            }

            /// <summary>
            /// Each call invokes OuterBinder again, so applying one outer adapter to two different
            /// first strings yields two independent partial functions.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> func = this.OuterBinder.Invoke(arg10);
                return new CurriedStringBinder(func);
            }
        }
        /// <summary>
        /// Entry point of the unsuffixed three-string chain; it turns a (string, format) pair into
        /// a curried function of three strings.
        /// </summary>
        [Serializable]
        internal class TupleFormatPartialWide : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Takes the pair with the format typed as its four-argument base;
            /// StringResourceFormatter and StringResourceFormatterWide both have this signature.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> WideFormatBuilder;

            internal TupleFormatPartialWide(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> wideFormatBuilder)
            {
                this.WideFormatBuilder = wideFormatBuilder;
            }

            /// <summary>
            /// Splits the pair and rebuilds it with the same string and the same format object, now
            /// typed as the four-argument PrintfFormat base. The rebuild is required because
            /// WideFormatBuilder takes that tuple type, not the five-argument one received here.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> pattern = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = this.WideFormatBuilder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(item, pattern));
                // Trace: with builder f and pair (s, fmt), this returns an outer adapter over g =
                // f((s, fmt)). Applying "a", "b" and "c" in turn yields g("a")("b")("c"), the same
                // string g gives when called directly.
                return new CurriedStringBinderOuter(func);
            }
        }
        /// <summary>
        /// Same body and signature as StringResourceFormatter, so either one fits wherever this
        /// function type is expected.
        /// </summary>
        [Serializable]
        internal class StringResourceFormatterWide : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal StringResourceFormatterWide()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> pattern = tupledArg.Item2;
                // Delegates straight to FSComp.SR.GetStringFunc. When this class serves as a tuple
                // binder's builder, any exception from that call reaches the caller as the tuple
                // is applied, before any string argument.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, pattern);
            }
        }
        /// <summary>
        /// Final link of the Alt chain; Invoke returns AltTarget's result for the third string
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarderAlt : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> AltTarget;

            internal StringFuncForwarderAlt(FSharpFunc<string, string> altTarget)
            {
                this.AltTarget = altTarget;
            }

            public override string Invoke(string arg30)
            {
                return this.AltTarget.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle link of the Alt chain; it applies the second string to AltBinder and wraps the
        /// result in StringFuncForwarderAlt.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinderAlt : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> AltBinder;

            internal CurriedStringBinderAlt(FSharpFunc<string, FSharpFunc<string, string>> altBinder)
            {
                this.AltBinder = altBinder;
            }

            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> func = this.AltBinder.Invoke(arg20);
                return new StringFuncForwarderAlt(func);
            }
        }
        /// <summary>
        /// Outermost Alt link, created by TupleFormatPartialTriple; each Invoke applies the first
        /// string and returns a new CurriedStringBinderAlt.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinderAltOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> AltOuterBinder;

            internal CurriedStringBinderAltOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> altOuterBinder)
            {
                this.AltOuterBinder = altOuterBinder;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> func = this.AltOuterBinder.Invoke(arg10);
                return new CurriedStringBinderAlt(func);
            }
        }
        /// <summary>
        /// Takes the same steps as TupleFormatPartialWide, but wraps the curried result in the Alt
        /// chain of adapters.
        /// </summary>
        [Serializable]
        internal class TupleFormatPartialTriple : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> TripleFormatBuilder;

            internal TupleFormatPartialTriple(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> tripleFormatBuilder)
            {
                this.TripleFormatBuilder = tripleFormatBuilder;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> pattern = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = this.TripleFormatBuilder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(item, pattern));
                // The Alt chain applies the strings in order, first to third, so the final value
                // is TripleFormatBuilder's function applied to all three.
                return new CurriedStringBinderAltOuter(func);
            }
        }
        /// <summary>
        /// Stateless builder with the same body as StringResourceFormatter.
        /// </summary>
        [Serializable]
        internal class StringResourceFormatterTriple : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal StringResourceFormatterTriple()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> pattern = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, pattern);
            }
        }
        /// <summary>
        /// Final link of the Third chain; it returns ThirdTarget's result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarderThird : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ThirdTarget;

            internal StringFuncForwarderThird(FSharpFunc<string, string> thirdTarget)
            {
                this.ThirdTarget = thirdTarget;
            }

            public override string Invoke(string arg30)
            {
                return this.ThirdTarget.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle link of the Third chain; its Invoke applies the second string and leaves the
        /// third to StringFuncForwarderThird.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinderThird : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> ThirdBinder;

            internal CurriedStringBinderThird(FSharpFunc<string, FSharpFunc<string, string>> thirdBinder)
            {
                this.ThirdBinder = thirdBinder;
            }

            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> func = this.ThirdBinder.Invoke(arg20);
                return new StringFuncForwarderThird(func);
            }
        }
        /// <summary>
        /// Outermost Third link, produced by TupleFormatPartialQuad.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinderThirdOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> ThirdOuterBinder;

            internal CurriedStringBinderThirdOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> thirdOuterBinder)
            {
                this.ThirdOuterBinder = thirdOuterBinder;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> func = this.ThirdOuterBinder.Invoke(arg10);
                return new CurriedStringBinderThird(func);
            }
        }
        /// <summary>
        /// Tuple binder that wraps its builder's result in the Third chain; the bound function
        /// takes three strings, as the Tuple&lt;string, string, string&gt; type argument records.
        /// </summary>
        [Serializable]
        internal class TupleFormatPartialQuad : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> QuadFormatBuilder;

            internal TupleFormatPartialQuad(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> quadFormatBuilder)
            {
                this.QuadFormatBuilder = quadFormatBuilder;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> pattern = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = this.QuadFormatBuilder.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(item, pattern));
                // The builder runs here, once per tuple application; the three strings are applied
                // later through the Third adapters.
                return new CurriedStringBinderThirdOuter(func);
            }
        }
        /// <summary>
        /// Stateless builder with the same body as StringResourceFormatter.
        /// </summary>
        [Serializable]
        internal class StringResourceFormatterQuad : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal StringResourceFormatterQuad()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> pattern = tupledArg.Item2;
                // Returns GetStringFunc's curried function as it is, without the adapter chain
                // that the tuple binders add.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, pattern);
            }
        }
    }
}
