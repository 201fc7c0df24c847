/*
 * Wraps curried F# functions that turn strings, and in one family a trailing int, into formatted
 * text, so that each argument is applied in its own stage. Tupled entry points, each reached
 * through a shared Instance, take a key string and a printf-style format, pass both to one of the
 * static helpers at the end of the class, and wrap the curried function that helper returns in the
 * first stage of a matching chain. Each stage's Invoke passes its one argument to the function it
 * holds and wraps the returned function in the next stage; a last stage returns its held
 * function's string unchanged. The wrappers keep only the function their constructor received and
 * cache nothing, so every partial application builds a new object.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        /// <summary>
        /// Last stage of the chain TupledFormatThunk starts (StringCurry3Thunk, then
        /// StringCurryThunk, then this one). Because the class is Serializable, serializing an
        /// instance also serializes Inner, which works only when the held function's runtime type
        /// can itself be serialized; this holds for every wrapper in this class.
        /// </summary>
        [Serializable]
        internal sealed class StringThunk : FSharpFunc<string, string>
        {
            /// <summary>
            /// The function left after the first two strings were applied. The attribute hides it
            /// from debugger variable windows, so inspect it through the object's fields in code
            /// rather than expanding the wrapper in a watch window.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            /// <summary>
            /// Stores the function without checking it, so a null passed here surfaces only when
            /// Invoke runs. DebuggerNonUserCode makes the debugger step over this constructor, as
            /// it does for every constructor here that carries the attribute.
            /// </summary>
            [DebuggerNonUserCode]
            internal StringThunk(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Adds no behaviour of its own: after the earlier stages took "a" and "b", Invoke("c")
            /// here returns whatever string the held function gives for "c".
            /// </summary>
            public override string Invoke(string arg30)
            {
                return Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the TupledFormatThunk chain: it receives the second of the three
        /// strings.
        /// </summary>
        [Serializable]
        internal sealed class StringCurryThunk : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [DebuggerNonUserCode]
            internal StringCurryThunk(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Each call wraps the returned function in a fresh StringThunk, so applying this stage
            /// once to "x" and once to "y" yields two independent wrappers that share nothing but
            /// the original Inner.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> tmp3 = Inner.Invoke(arg20);
                return new ResourceFormatters.StringThunk(tmp3);
            }
        }

        /// <summary>
        /// First stage of the TupledFormatThunk chain: it receives the first of the three strings
        /// and hands the remaining two-string function on to StringCurryThunk.
        /// </summary>
        [Serializable]
        internal sealed class StringCurry3Thunk : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [DebuggerNonUserCode]
            internal StringCurry3Thunk(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Applies only the first string; the held three-string function is left untouched, so
            /// the same StringCurry3Thunk can be invoked again with another first string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> tmp2 =
                    Inner.Invoke(arg10);
                return new ResourceFormatters.StringCurryThunk(tmp2);
            }
        }

        /// <summary>
        /// Entry point for a three-string format: the tuple holds a key string and a format whose
        /// printer takes three strings in turn, and the result is the curried chain described on
        /// StringCurry3Thunk.
        /// </summary>
        [Serializable]
        internal sealed class TupledFormatThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCode]
            internal TupledFormatThunk() { }
            /// <summary>
            /// The class holds no fields, so one object created during type initialization serves
            /// every call; the constructor is internal, so other code in the assembly can still
            /// create more, which behave identically.
            /// </summary>
            internal static readonly TupledFormatThunk Instance = new TupledFormatThunk();
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                // The key string goes to ases unchanged, with no check for null or empty.
                string item = tupledArg.Item1;
                // The format's fifth type parameter, Tuple<string, string, string>, lists the
                // printer's three argument types, so it has to change together with the printer
                // type.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
                // ases takes the four-parameter PrintfFormat while the tuple carries the
                // five-parameter one; the call compiles because in FSharp.Core the five-parameter
                // format derives from the four-parameter one, so only printer, state, residue and
                // result types must match.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> item3 = ResourceFormatters.ases(item, item2);
                // Trace: Instance.Invoke(("key", fmt)) returns this StringCurry3Thunk; Invoke("a")
                // gives a StringCurryThunk, Invoke("b") a StringThunk, and Invoke("c") the
                // finished string.
                return new ResourceFormatters.StringCurry3Thunk(item3);
            }
        }
        /// <summary>
        /// Sole stage for TupledStringFormatThunk: its one-string printer needs no intermediate
        /// wrappers, so this wrapper goes straight from the string argument to the text.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapThunk : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapThunk(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Returns the held function's result for the single string, unaltered.
            /// </summary>
            public override string Invoke(string arg10)
            {
                return Inner.Invoke(arg10);
            }
        }

        /// <summary>
        /// Entry point for a one-string format; the format's last type parameter is plain string
        /// rather than a tuple because the printer takes only one argument.
        /// </summary>
        [Serializable]
        internal sealed class TupledStringFormatThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerNonUserCode]
            internal TupledStringFormatThunk() { }
            internal static readonly TupledStringFormatThunk Instance = new TupledStringFormatThunk();
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                // The function aset returns is wrapped in a new StringWrapThunk on each call, even
                // when the same key and format are passed again.
                FSharpFunc<string, string> item3 = ResourceFormatters.aset(item, item2);
                return new ResourceFormatters.StringWrapThunk(item3);
            }
        }
        /// <summary>
        /// Sole stage for TupledStringFormatTwo, with the same shape as StringWrapThunk; keeping
        /// the classes separate lets each entry point name its own result type.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapTwo : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapTwo(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg10)
            {
                return Inner.Invoke(arg10);
            }
        }

        /// <summary>
        /// Has the same tuple and result types as TupledStringFormatThunk, so either can stand
        /// where the other's FSharpFunc type is expected; only the helper (aseu) and the wrapper
        /// differ.
        /// </summary>
        [Serializable]
        internal sealed class TupledStringFormatTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerNonUserCode]
            internal TupledStringFormatTwo() { }
            internal static readonly TupledStringFormatTwo Instance = new TupledStringFormatTwo();
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                // Item1 and Item2 are read straight from the tuple, so a null tuple fails here
                // before aseu is reached.
                FSharpFunc<string, string> item3 = ResourceFormatters.aseu(item, item2);
                return new ResourceFormatters.StringWrapTwo(item3);
            }
        }
        /// <summary>
        /// Last stage of the four-stage chain TupledFormatIntThunk starts: after three strings it
        /// takes an int and yields the text.
        /// </summary>
        [Serializable]
        internal sealed class IntResultThunk : FSharpFunc<int, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;
            [DebuggerNonUserCode]
            internal IntResultThunk(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Example: with "a", "b" and "c" already applied by the earlier stages, Invoke(5)
            /// returns the held function's string for 5; the chain returns text only at this int
            /// stage.
            /// </summary>
            public override string Invoke(int arg40)
            {
                return Inner.Invoke(arg40);
            }
        }

        /// <summary>
        /// Third stage of the int chain: it takes the third string and wraps the remaining
        /// int-to-string function in IntResultThunk.
        /// </summary>
        [Serializable]
        internal sealed class StringIntCurryThunk : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, string>> Inner;
            [DebuggerNonUserCode]
            internal StringIntCurryThunk(FSharpFunc<string, FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Applies one string and wraps what comes back, without inspecting either value.
            /// </summary>
            public override FSharpFunc<int, string> Invoke(string arg30)
            {
                FSharpFunc<int, string> tmp3 =
                    Inner.Invoke(arg30);
                return new ResourceFormatters.IntResultThunk(tmp3);
            }
        }

        /// <summary>
        /// Second stage of the int chain: takes the second string and passes the rest to
        /// StringIntCurryThunk.
        /// </summary>
        [Serializable]
        internal sealed class StringStringIntCurryThunk : FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> Inner;
            [DebuggerNonUserCode]
            internal StringStringIntCurryThunk(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(string arg20)
            {
                FSharpFunc<string, FSharpFunc<int, string>> tmp3 =
                    Inner.Invoke(arg20);
                return new ResourceFormatters.StringIntCurryThunk(tmp3);
            }
        }

        /// <summary>
        /// First stage of the int chain: takes the first of three strings, leaving two strings and
        /// an int still to come.
        /// </summary>
        [Serializable]
        internal sealed class StringCurry4IntThunk : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> Inner;
            [DebuggerNonUserCode]
            internal StringCurry4IntThunk(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// The wrapped result expects a string next, not the int; the int is accepted only
            /// after all three strings.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> tmp3 =
                    Inner.Invoke(arg10);
                return new ResourceFormatters.StringStringIntCurryThunk(tmp3);
            }
        }

        /// <summary>
        /// Entry point for a format whose printer takes three strings and then an int, matching the
        /// format's Tuple&lt;string, string, string, int&gt; type parameter.
        /// </summary>
        [Serializable]
        internal sealed class TupledFormatIntThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, string, int>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>>
        {
            [DebuggerNonUserCode]
            internal TupledFormatIntThunk() { }
            internal static readonly TupledFormatIntThunk Instance = new TupledFormatIntThunk();
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, string, int>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, string, int>> item2 = tupledArg.Item2;
                // Trace: asev yields the four-argument function; wrapping it below gives
                // StringCurry4IntThunk, and "a", "b", "c", 5 applied in order pass through
                // StringStringIntCurryThunk, StringIntCurryThunk and IntResultThunk to reach the
                // text.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> item3 = ResourceFormatters.asev(item, item2);
                return new ResourceFormatters.StringCurry4IntThunk(item3);
            }
        }
        /// <summary>
        /// Sole stage for TupledStringFormatThree, shaped like StringWrapThunk and StringWrapTwo.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapThree : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapThree(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg10)
            {
                return Inner.Invoke(arg10);
            }
        }

        /// <summary>
        /// Third one-string entry point; it differs from the other two only in calling asew and
        /// wrapping the result in StringWrapThree.
        /// </summary>
        [Serializable]
        internal sealed class TupledStringFormatThree : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerNonUserCode]
            internal TupledStringFormatThree() { }
            internal static readonly TupledStringFormatThree Instance = new TupledStringFormatThree();
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                FSharpFunc<string, string> item3 = ResourceFormatters.asew(item, item2);
                return new ResourceFormatters.StringWrapThree(item3);
            }
        }
        /// <summary>
        /// Last stage of the chain TupledFormatCurryThunk starts (StringCurryThreeThunk, then
        /// StringCurryTwoThunk, then this one), taking the third string.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapFour : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapFour(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg30)
            {
                return Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle stage of the TupledFormatCurryThunk chain: takes the second string and wraps the
        /// rest in StringWrapFour.
        /// </summary>
        [Serializable]
        internal sealed class StringCurryTwoThunk : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [DebuggerNonUserCode]
            internal StringCurryTwoThunk(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> tmp3 = Inner.Invoke(arg20);
                return new ResourceFormatters.StringWrapFour(tmp3);
            }
        }

        /// <summary>
        /// First stage of the TupledFormatCurryThunk chain, parallel to StringCurry3Thunk but
        /// leading into its own wrapper classes.
        /// </summary>
        [Serializable]
        internal sealed class StringCurryThreeThunk : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [DebuggerNonUserCode]
            internal StringCurryThreeThunk(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> tmp2 =
                    Inner.Invoke(arg10);
                return new ResourceFormatters.StringCurryTwoThunk(tmp2);
            }
        }

        /// <summary>
        /// Has exactly the tuple and result types of TupledFormatThunk, so the two are
        /// interchangeable by type; they differ in calling asex and in which three wrapper classes
        /// the chain is built from.
        /// </summary>
        [Serializable]
        internal sealed class TupledFormatCurryThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerNonUserCode]
            internal TupledFormatCurryThunk() { }
            internal static readonly TupledFormatCurryThunk Instance = new TupledFormatCurryThunk();
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
                // Trace: after this call, Invoke("a"), Invoke("b") and Invoke("c") on the returned
                // chain pass through StringCurryTwoThunk and StringWrapFour and return the text.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> item3 = ResourceFormatters.asex(item, item2);
                return new ResourceFormatters.StringCurryThreeThunk(item3);
            }
        }
        /// <summary>
        /// Last stage of the two-string chain TupledFormatPairThunk starts: takes the second string
        /// and returns the text.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapFive : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapFive(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// First stage of the two-string chain: takes the first string and wraps the remaining
        /// one-string function in StringWrapFive.
        /// </summary>
        [Serializable]
        internal sealed class StringCurryFourThunk : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [DebuggerNonUserCode]
            internal StringCurryFourThunk(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> tmp3 =
                    Inner.Invoke(arg10);
                return new ResourceFormatters.StringWrapFive(tmp3);
            }
        }

        /// <summary>
        /// Entry point for a format whose printer takes two strings, matching its Tuple&lt;string,
        /// string&gt; type parameter.
        /// </summary>
        [Serializable]
        internal sealed class TupledFormatPairThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerNonUserCode]
            internal TupledFormatPairThunk() { }
            internal static readonly TupledFormatPairThunk Instance = new TupledFormatPairThunk();
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                // Trace: Invoke(("key", fmt)) returns a StringCurryFourThunk; Invoke("a") gives a
                // StringWrapFive, and Invoke("b") on that returns the string.
                FSharpFunc<string, FSharpFunc<string, string>> item3 = ResourceFormatters.asey(item, item2);
                return new ResourceFormatters.StringCurryFourThunk(item3);
            }
        }
        /// <summary>
        /// Last stage of the two-string chain TupledFormatSixThunk starts, taking the second
        /// string.
        /// </summary>
        [Serializable]
        internal sealed class StringWrapSix : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [DebuggerNonUserCode]
            internal StringWrapSix(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg20)
            {
                return Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// First stage of that two-string chain; it differs from StringCurryFourThunk only in
        /// wrapping the rest in StringWrapSix.
        /// </summary>
        [Serializable]
        internal sealed class StringCurrySixThunk : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [DebuggerNonUserCode]
            internal StringCurrySixThunk(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> tmp2 =
                    Inner.Invoke(arg10);
                return new ResourceFormatters.StringWrapSix(tmp2);
            }
        }

        /// <summary>
        /// Same tuple and result types as TupledFormatPairThunk, so either fits where a two-string
        /// formatter of this type is expected; this one calls asez.
        /// </summary>
        [Serializable]
        internal sealed class TupledFormatSixThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerNonUserCode]
            internal TupledFormatSixThunk() { }
            internal static readonly TupledFormatSixThunk Instance = new TupledFormatSixThunk();
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, string>> item3 = ResourceFormatters.asez(item, item2);
                return new ResourceFormatters.StringCurrySixThunk(item3);
            }
        }
        [Serializable]
        internal sealed partial class StringWrapSeven : FSharpFunc<string, string>
        {
            /// <summary>
            /// Receives the function StringBinaryWrapperD gets back after applying the second
            /// string, so only the third string remains to be given.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            /// <summary>
            /// Stores the function as given; like the other wrappers it performs no validation.
            /// </summary>
            [DebuggerNonUserCode]
            internal StringWrapSeven(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Last stage of the StringTernaryWrapperD chain: the third string yields the text.
            /// </summary>
            public override string Invoke(string arg30)
            {
                // Passes the string straight through, so any exception the held function throws
                // reaches the caller unchanged.
                return Inner.Invoke(arg30);
            }
        }

        [Serializable]
        internal sealed partial class StringTernaryWrapperD
        {
            /// <summary>
            /// The three-string formatter FormatAdapterOne got from FormatTwoArgs06; Invoke in
            /// the other half of this class applies the first string to it.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

            /// <summary>
            /// Stores the three-string function unchanged; no argument has been applied to it yet.
            /// </summary>
            [DebuggerNonUserCode]
            internal StringTernaryWrapperD(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
        }

        /// <summary>
        /// Middle stage of the StringTernaryWrapperD chain: takes the second string and hands the
        /// rest to StringWrapSeven.
        /// </summary>
        [Serializable]
        internal sealed class StringBinaryWrapperD : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The function left after the first string was applied; applying the second string to
            /// it gives the one-string function that StringWrapSeven holds.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringBinaryWrapperD(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Each call creates a new StringWrapSeven, so separate second strings lead to separate
            /// last stages.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> tmp3 = Inner.Invoke(arg20);
                return new ResourceFormatters.StringWrapSeven(tmp3);
            }
        }

        /// <summary>
        /// First stage of the chain PrintfArgsAdapter1 builds over FormatResource3Args01: takes
        /// the first of three strings; Closure3CurryWrapper and Closure4StringWrapper take the
        /// other two.
        /// </summary>
        [Serializable]
        internal sealed class TripleCurryWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Named InnerFunc rather than Inner, unlike the other wrappers; code that reads the
            /// field by name must use this name.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            /// <summary>
            /// Stores the three-string function without applying anything to it.
            /// </summary>
            [DebuggerNonUserCode]
            internal TripleCurryWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg)
            {
                // Applies only the first string; the held function stays as it was, so the wrapper
                // can be invoked again with another first string.
                FSharpFunc<string, FSharpFunc<string, string>> rest = InnerFunc.Invoke(arg);
                // The remaining two-string function is wrapped in a new Closure3CurryWrapper on
                // each call.
                return new ResourceFormatters.Closure3CurryWrapper(rest);
            }
        }

        // The helpers the tupled thunks above call: like every formatter in this class, each is
        // a one-line forward to SR.GetStringFunc, and its printer type fixes the arguments.

        /// <summary>Formatter taking three strings, for TupledFormatThunk.</summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> ases(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking one string, for TupledStringFormatThunk.</summary>
        internal static FSharpFunc<string, string> aset(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking one string, for TupledStringFormatTwo.</summary>
        internal static FSharpFunc<string, string> aseu(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking three strings then an int, for TupledFormatIntThunk.</summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> asev(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking one string, for TupledStringFormatThree.</summary>
        internal static FSharpFunc<string, string> asew(string tupledArg0, PrintfFormat<FSharpFunc<string, string>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking three strings, for TupledFormatCurryThunk.</summary>
        internal static FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> asex(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking two strings, for TupledFormatPairThunk.</summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> asey(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);

        /// <summary>Formatter taking two strings, for TupledFormatSixThunk.</summary>
        internal static FSharpFunc<string, FSharpFunc<string, string>> asez(string tupledArg0, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> tupledArg1) =>
            FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg0, tupledArg1);
    }
}
