/*
 * Converts a tuple of a key string and an F# printf format that takes three strings into a curried
 * three-string function whose final application returns a string. Each of six adapter classes
 * hands the tuple to its own FormatTwoArgs helper and wraps the returned function in a chain of
 * single-argument stages. Each stage applies the function it holds to one string and wraps the
 * partial result in the next stage, ending in a result class that returns the string itself. No
 * stage changes its fields when invoked, so applying the chain's arguments in order gives the same
 * string as applying them to the helper's function directly.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        internal sealed partial class StringTernaryWrapperD : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Applies the held Inner function to the first of the three strings and wraps the
            /// two-string function it returns. Inner is declared elsewhere in this partial class;
            /// if it is null, this call throws NullReferenceException.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.Inner.Invoke(arg10);
                // Unlike the other three-argument stages below, the next step here is
                // StringBinaryWrapperD rather than one of the FormatStage classes, so the second
                // and third arguments are handled by that wrapper.
                return new ResourceFormatters.StringBinaryWrapperD(item1);
            }
        }

        /// <summary>
        /// Stateless adapter from the tupled (key, format) argument to a curried three-string
        /// function, built on FormatTwoArgs06 and StringTernaryWrapperD. Being an FSharpFunc, it
        /// can be passed wherever F# code expects a function of that tuple.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterOne : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Internal and empty, because the adapter holds no fields. Callers normally use the
            /// shared Instance rather than creating new objects.
            /// </summary>
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterOne() { }

            /// <summary>
            /// Performs only the first step of formatting: it returns a function still waiting for
            /// three strings, and nothing is formatted until all three have been supplied.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                // A null tupledArg throws NullReferenceException here, before any formatting
                // helper runs. A null Item1 or Item2 is passed on unchecked.
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // The format's type parameters state that its printer takes three strings and
                // produces a string, which is why the helper's result has the matching curried
                // type.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs06(item, item2);

                // Wrapping adds one indirection per argument but does not change the results. For
                // example, adapter.Invoke(t).Invoke("a").Invoke("b").Invoke("c") ends by calling
                // func.Invoke("a"), then its result with "b", then with "c".
                return new ResourceFormatters.StringTernaryWrapperD(func);
            }

            /// <summary>
            /// A single shared instance is enough because Invoke reads no instance state, so
            /// concurrent callers can share it.
            /// </summary>
            internal static readonly FormatAdapterOne Instance = new FormatAdapterOne();
        }

        /// <summary>
        /// Last stage of the chain started by FormatAdapterTwo, reached through FormatStageThree
        /// and FormatStageFour. It receives the third string and returns the finished text.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultOne : FSharpFunc<string, string>
        {
            /// <summary>
            /// The held function already has the first two strings applied. It is hidden from
            /// debugger views, and being public and mutable, any reassignment affects every later
            /// Invoke on this object.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultOne(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            /// <summary>
            /// Returns exactly what the held function returns for arg30, with no added processing,
            /// so any exception it throws reaches the caller unchanged.
            /// </summary>
            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Second stage of the FormatAdapterTwo chain. It takes the second string and produces
        /// FormatResultOne.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageFour : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageFour(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            /// <summary>
            /// Because a new FormatResultOne is created on every call, invoking the same stage with
            /// "x" and then "y" yields two independent one-argument functions. Neither affects the
            /// other.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultOne(item1);
            }
        }

        /// <summary>
        /// First stage of the FormatAdapterTwo chain. It holds the three-string function returned
        /// by FormatTwoArgs07.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageThree : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageThree(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// The first string is applied immediately, not deferred: any work or exception in
            /// InnerFunction for arg10 happens during this call.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.InnerFunction.Invoke(arg10);
                return new ResourceFormatters.FormatStageFour(item1);
            }
        }

        /// <summary>
        /// Same shape as FormatAdapterOne, but it calls FormatTwoArgs07 and starts the
        /// FormatStageThree, FormatStageFour, FormatResultOne chain.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterTwo() { }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // The key and format are passed on unchanged; this adapter adds no checks of its
                // own.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs07(item, item2);

                // Only the outer three-argument layer is built here. The later stages are created
                // one at a time as each argument arrives.
                return new ResourceFormatters.FormatStageThree(func);
            }

            /// <summary>
            /// Shared stateless instance, like FormatAdapterOne.Instance.
            /// </summary>
            internal static readonly FormatAdapterTwo Instance = new FormatAdapterTwo();
        }

        /// <summary>
        /// Final stage of the FormatAdapterThree chain, created by FormatStageSix. It holds a
        /// function that needs only the third string.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultTwo : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultTwo(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            /// <summary>
            /// Passes arg30 through and returns the resulting string unchanged.
            /// </summary>
            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the FormatAdapterThree chain. It applies the second string and wraps the
        /// rest in FormatResultTwo.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageSix : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageSix(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            /// <summary>
            /// A null InnerCurried throws here, at the second argument, rather than when the chain
            /// was built.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultTwo(item1);
            }
        }

        /// <summary>
        /// Entry stage of the FormatAdapterThree chain, holding the result of FormatTwoArgs08.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageFive : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageFive(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// Returns FormatStageSix wrapping the partially applied function, so the caller
            /// continues with the second string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.InnerFunction.Invoke(arg10);
                return new ResourceFormatters.FormatStageSix(item1);
            }
        }

        /// <summary>
        /// Adapter for FormatTwoArgs08. Its chain is FormatStageFive, then FormatStageSix, then
        /// FormatResultTwo.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterThree : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterThree() { }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // The tuple is unpacked so the helper receives two separate arguments instead of
                // one tuple.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs08(item, item2);

                // FormatStageFive accepts the first of the three strings next.
                return new ResourceFormatters.FormatStageFive(func);
            }

            /// <summary>
            /// Shared stateless instance; no per-call setup is needed before Invoke.
            /// </summary>
            internal static readonly FormatAdapterThree Instance = new FormatAdapterThree();
        }

        /// <summary>
        /// Final stage of the FormatAdapterFour chain, created by FormatStageEight.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultThree : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultThree(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            /// <summary>
            /// Applies the last string, so at this point all three strings have reached the
            /// helper's function.
            /// </summary>
            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the FormatAdapterFour chain. It turns the second string into a
        /// FormatResultThree.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageEight : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageEight(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultThree(item1);
            }
        }

        /// <summary>
        /// Entry stage of the FormatAdapterFour chain. It holds the function returned by
        /// FormatTwoArgs09.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageSeven : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageSeven(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// Applying the first string and wrapping the result keeps the curried order: first,
            /// second and third arguments are consumed by FormatStageSeven, FormatStageEight and
            /// FormatResultThree in that order.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.InnerFunction.Invoke(arg10);
                return new ResourceFormatters.FormatStageEight(item1);
            }
        }

        /// <summary>
        /// Adapter for FormatTwoArgs09, with the same input and output types as the other adapters.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterFour : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterFour() { }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // Because the helper differs from one adapter to the next, two adapters given the
                // same tuple can produce different functions.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs09(item, item2);

                // The returned stage has not yet applied any string arguments.
                return new ResourceFormatters.FormatStageSeven(func);
            }

            /// <summary>
            /// Shared stateless instance.
            /// </summary>
            internal static readonly FormatAdapterFour Instance = new FormatAdapterFour();
        }

        /// <summary>
        /// Final stage of the FormatAdapterFive chain, reached through FormatStageNine and
        /// FormatStageTen.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultFour : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultFour(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the FormatAdapterFive chain. It applies the second string and yields
        /// FormatResultFour.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageTen : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageTen(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            /// <summary>
            /// Each call allocates a new FormatResultFour, so partial applications can be stored
            /// and reused without affecting one another.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultFour(item1);
            }
        }

        /// <summary>
        /// Entry stage of the FormatAdapterFive chain. It holds the result of FormatTwoArgs10.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageNine : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageNine(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.InnerFunction.Invoke(arg10);
                return new ResourceFormatters.FormatStageTen(item1);
            }
        }

        /// <summary>
        /// Adapter for FormatTwoArgs10. Its stages are FormatStageNine, FormatStageTen and
        /// FormatResultFour.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterFive : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterFive() { }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // As in the other adapters, the key and format go to the helper exactly as they
                // appear in the tuple.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs10(item, item2);

                // Hands back the first stage; formatting happens only after the third string is
                // applied.
                return new ResourceFormatters.FormatStageNine(func);
            }

            /// <summary>
            /// Shared stateless instance.
            /// </summary>
            internal static readonly FormatAdapterFive Instance = new FormatAdapterFive();
        }

        /// <summary>
        /// Final stage of the FormatAdapterSix chain, created by FormatStageTwelve.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultFive : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultFive(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the FormatAdapterSix chain. It applies the second string and yields
        /// FormatResultFive.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageTwelve : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageTwelve(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultFive(item1);
            }
        }

        /// <summary>
        /// Entry stage of the FormatAdapterSix chain, holding the function from FormatTwoArgs11.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageEleven : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageEleven(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// Applies the first string and passes the remaining two-string function to
            /// FormatStageTwelve.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> item1 = this.InnerFunction.Invoke(arg10);
                return new ResourceFormatters.FormatStageTwelve(item1);
            }
        }

        /// <summary>
        /// Adapter for FormatTwoArgs11. Its stages are FormatStageEleven, FormatStageTwelve and
        /// FormatResultFive.
        /// </summary>
        [Serializable]
        internal sealed class FormatAdapterSix : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCodeAttribute]
            internal FormatAdapterSix() { }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
                Invoke(
                    Tuple<
                        string,
                        PrintfFormat<
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                            Unit,
                            string,
                            string,
                            Tuple<string, string, string>
                        >
                    > tupledArg
                )
            {
                string item = tupledArg.Item1;
                PrintfFormat<
                    FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                    Unit,
                    string,
                    string,
                    Tuple<string, string, string>
                > item2 = tupledArg.Item2;

                // A null tupledArg would already have thrown while reading Item1, so the helper
                // always receives the tuple's own items.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func =
                    ResourceFormatters.FormatTwoArgs11(item, item2);

                // The numbers in the stage names do not follow the adapter order, so trace the
                // chain through these constructor calls rather than by name.
                return new ResourceFormatters.FormatStageEleven(func);
            }

            /// <summary>
            /// Shared stateless instance.
            /// </summary>
            internal static readonly FormatAdapterSix Instance = new FormatAdapterSix();
        }

        /// <summary>
        /// One-string stage created by FormatStageThirteen. It returns whatever its held function
        /// produces.
        /// </summary>
        [Serializable]
        internal sealed class FormatResultSix : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, string> InnerString;

            [DebuggerNonUserCodeAttribute]
            internal FormatResultSix(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }

            public override string Invoke(string arg30)
            {
                return this.InnerString.Invoke(arg30);
            }
        }

        /// <summary>
        /// Two-string stage whose result is a FormatResultSix. It is built the same way as the
        /// other middle stages.
        /// </summary>
        [Serializable]
        internal sealed class FormatStageThirteen : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [DebuggerNonUserCodeAttribute]
            internal FormatStageThirteen(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }

            /// <summary>
            /// Applies arg20, then wraps the one-string function that remains so the last argument
            /// can be supplied separately.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> item1 = this.InnerCurried.Invoke(arg20);
                return new ResourceFormatters.FormatResultSix(item1);
            }
        }
    }
}
