/*
 * Bridges tupled F# function values between two printf-format shapes and resolves resource-keyed
 * formats through FSComp.SR.GetStringFunc. Each FormatPartialAdapter class takes a key paired with
 * a five-type-argument PrintfFormat and narrows the format to its four-argument base type. It
 * hands that pair to the Resolver it was built with and wraps the returned string-to-string
 * function in its own wrapper class. The FormatFuncResolver classes have exactly the Resolver
 * type, so they can fill that slot; they pass key and format to GetStringFunc asking for a
 * string-to-string function. The FormatStringResolver classes ask GetStringFunc for a finished
 * string instead. Wrappers and adapters keep one public field assigned in the constructor, and
 * resolvers keep no state.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using StringFunc = Microsoft.FSharp.Core.FSharpFunc<string, string>;
using FuncFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>;
using FuncTupleFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>;
using StringFormat = Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>;

namespace App.Formatting {
    internal static partial class PrintfClosures {
        [Serializable]
        internal partial class StringFuncWrapper10 : StringFunc {
            /// <summary>
            /// Function that receives every call; it is set only by the constructor, and the
            /// attribute hides it from debugger variable views. If it is null, Invoke throws
            /// NullReferenceException.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapper10(StringFunc inner) {
                Inner = inner;
            }
            /// <summary>
            /// Pure pass-through: the argument and result are handed on unchanged, so the wrapper
            /// adds a distinct runtime type but no behaviour.
            /// </summary>
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Adapts a resolver that takes a key and a four-argument format so it can be called with a
        /// key and a five-argument format. Its result is wrapped in StringFuncWrapper10.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapter : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            /// <summary>
            /// Downstream resolver, called once per Invoke; a null value makes Invoke throw
            /// NullReferenceException.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapter(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                // A new tuple is needed because Tuple is not covariant. Item2's five-argument
                // PrintfFormat converts implicitly to its four-argument base, which drops the
                // tuple type argument. The key string in Item1 is passed on as is, and a null
                // tupledArg throws here.
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                // A new wrapper is made on every call, even when the same resolved function comes
                // back.
                return new StringFuncWrapper10(resolved);
            }
        }

        /// <summary>
        /// Resolves a key and format to a string-to-string function by calling GetStringFunc with
        /// StringFunc as the requested result type. Its signature matches the Resolver field of the
        /// adapters.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolver2 : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolver2() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Forwards Invoke to Inner like StringFuncWrapper10 does, but has its own type;
        /// FormatPartialAdapterAlt returns it.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperAlt : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperAlt(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Does the same narrowing and delegation as FormatPartialAdapter, but puts the result in
        /// StringFuncWrapperAlt.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterAlt : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterAlt(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                // The same tuple rebuild as the other adapters: the key is kept and the format is
                // narrowed to its four-argument base type.
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperAlt(resolved);
            }
        }

        /// <summary>
        /// Unlike the function resolvers, this one asks GetStringFunc for a string directly. Its
        /// format's printer type is string rather than a string-to-string function.
        /// </summary>
        [Serializable]
        internal class FormatStringResolver2 : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolver2() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Takes the same input and makes the same GetStringFunc call as FormatFuncResolver2, under
        /// a separate type.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolverAlt : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolverAlt() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Pass-through wrapper that FormatPartialAdapterTwo returns; calls go to Inner with no
        /// change to argument or result.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperTwo : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperTwo(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Narrows the five-argument format and calls Resolver, then wraps the result in
        /// StringFuncWrapperTwo.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterTwo : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterTwo(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperTwo(resolved);
            }
        }

        /// <summary>
        /// Another function resolver that passes key and format straight to GetStringFunc and asks
        /// for a StringFunc.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolverTwo : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolverTwo() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Pass-through wrapper that FormatPartialAdapterThree returns.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperThree : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperThree(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// The adapter paired with StringFuncWrapperThree; only the wrapper type tells it apart
        /// from the other adapters.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterThree : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterThree(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperThree(resolved);
            }
        }

        /// <summary>
        /// Resolves a key and string-returning format to a string in one call, with no wrapping and
        /// no state.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverTwo : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverTwo() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Makes the same string-returning GetStringFunc call as FormatStringResolverTwo, under a
        /// separate type.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverThree : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverThree() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Function resolver with the same call as FormatFuncResolver2; any adapter's Resolver
        /// field can take it.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolverThree : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolverThree() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Pass-through wrapper that FormatPartialAdapterFour returns.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperFour : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperFour(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Narrows the format and calls Resolver, then wraps the result in StringFuncWrapperFour.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterFour : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterFour(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperFour(resolved);
            }
        }

        /// <summary>
        /// Function resolver passing key and four-argument format to GetStringFunc with StringFunc
        /// as the result type.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolverFour : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolverFour() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Pass-through wrapper that FormatPartialAdapterFive returns.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperFive : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperFive(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Adapter whose results come back as StringFuncWrapperFive instances.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterFive : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterFive(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperFive(resolved);
            }
        }

        /// <summary>
        /// Function resolver with the same input and output types as the other FormatFuncResolver
        /// classes.
        /// </summary>
        [Serializable]
        internal class FormatFuncResolverFive : FSharpFunc<Tuple<string, FuncFormat>, StringFunc> {
            internal FormatFuncResolverFive() {
            }
            public override StringFunc Invoke(Tuple<string, FuncFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Pass-through wrapper that FormatPartialAdapterSix returns.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapperSix : StringFunc {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc Inner;
            internal StringFuncWrapperSix(StringFunc inner) {
                Inner = inner;
            }
            public override string Invoke(string value) {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// The last adapter kind: it narrows the format and delegates like the others, then wraps
        /// the result in StringFuncWrapperSix.
        /// </summary>
        [Serializable]
        internal class FormatPartialAdapterSix : FSharpFunc<Tuple<string, FuncTupleFormat>, StringFunc> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, FuncFormat>, StringFunc> Resolver;
            internal FormatPartialAdapterSix(FSharpFunc<Tuple<string, FuncFormat>, StringFunc> resolver) {
                Resolver = resolver;
            }
            public override StringFunc Invoke(Tuple<string, FuncTupleFormat> tupledArg) {
                StringFunc resolved = Resolver.Invoke(new Tuple<string, FuncFormat>(tupledArg.Item1, tupledArg.Item2));
                return new StringFuncWrapperSix(resolved);
            }
        }

        /// <summary>
        /// String resolver: one GetStringFunc call that returns the formatted string directly.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverFour : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverFour() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// String resolver with the same body as FormatStringResolverFour, under a separate type.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverFive : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverFive() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// String resolver; Item1 is the key and Item2 the string-returning format, both passed on
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverSix : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverSix() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Final string resolver: it has no fields, so each instance behaves the same and can be
        /// shared.
        /// </summary>
        [Serializable]
        internal class FormatStringResolverSeven : FSharpFunc<Tuple<string, StringFormat>, string> {
            internal FormatStringResolverSeven() {
            }
            public override string Invoke(Tuple<string, StringFormat> tupledArg) {
                return FSComp.SR.GetStringFunc<string>(tupledArg.Item1, tupledArg.Item2);
            }
        }
    }
}
