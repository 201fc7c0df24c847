/*
 * Closure objects that adapt F# functions over strings and format values: some take a (string,
 * format) pair, and others feed string arguments in one at a time until a final string comes out.
 * The tupled adapters narrow a five-parameter PrintfFormat to its four-parameter base type, pass
 * the rebuilt pair to their stored InnerTupled function, and wrap the returned function in one of
 * the curried adapters. Each curried adapter applies its stored function to one string at once and
 * returns either the next adapter in the chain or the plain result, so every intermediate step
 * allocates a new wrapper. The Resource* classes hold no state and pass the pair's two items to
 * FSComp.SR.GetStringFunc, typed by how many string arguments the returned value still expects.
 * Which function fills each InnerTupled slot is decided by the code that constructs the adapter.
 */
namespace App.Formatting
{
    using System;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;

    internal static partial class PrintfClosures
    {

        /// <summary>
        /// Adapter for the first of three string arguments: it applies one string to the held
        /// curried function and wraps the two-argument remainder in tfy. With f = a =&gt; b =&gt; c
        /// =&gt; a + b + c, Invoke("x") returns tfy(f "x"), that object's Invoke("y") returns f "x"
        /// "y", and applying "z" to the result yields "xyz". The Serializable mark lets it go
        /// through .NET binary serialization, which serializes the held function along with it.
        /// </summary>
        [System.Serializable()]
        internal class CurriedStringFunc22 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Read on every Invoke, so assigning a different function changes later calls but not
            /// wrappers already handed out; the attribute hides it from the debugger's variable
            /// windows.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;
            /// <summary>
            /// The function is stored as given; a null is not rejected here and only fails when
            /// Invoke dereferences it.
            /// </summary>
            internal CurriedStringFunc22(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// The held function runs eagerly, so any work or exception in the first step happens
            /// now rather than when the last string arrives.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                var key = arg10;
                FSharpFunc<string, FSharpFunc<string, string>> func =
                    this.InnerFunc.Invoke(key);

                // tfy's Invoke does not wrap again, so this chain ends one wrapper earlier than
                // the CurriedFormatOuter chain.
                return new PrintfClosures.tfy(func);
            }
        }
        /// <summary>
        /// The middle step of CurriedStringFunc22's chain: applies the second value and hands back
        /// the function that takes the last one.
        /// </summary>
        [System.Serializable()]
        internal class tfy : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The two-argument function left after the first string has been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;
            internal tfy(FSharpFunc<string, FSharpFunc<string, string>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// The inner result is returned unchanged, so the caller receives the
            /// FSharpFunc&lt;string, string&gt; that the stored function produced, not a wrapper
            /// from this file.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                return this.InnerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Adapter from a (string, format) pair to a three-string curried function. The incoming
        /// format carries an extra type parameter, Tuple&lt;string, string, string&gt;, that
        /// InnerTupled does not accept, so Invoke narrows it before the call and then wraps the
        /// result in CurriedStringFunc22.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatWithArgs : FSharpFunc<Tuple<string,
                       PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                           Unit, string, string, Tuple<string, string, string>>>,
                       FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Consumes the narrowed pair; its result must take the three strings one at a time.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                 Unit, string, string>>,
                 FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> InnerTupled;
            internal TupledFormatWithArgs(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
            Unit, string, string>>,
            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                                   Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                // A null pair throws NullReferenceException here, before InnerTupled is reached.
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one, so this cast is a reference conversion to the base type: it succeeds for
                // any value, passes null through, and places the same format object in the new
                // tuple.
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit,
                                                       string, string>) b);
                // InnerTupled runs once per Invoke; calling this adapter twice with the same pair
                // calls it twice.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = this.InnerTupled.Invoke(key);

                // Wrapping routes the first two strings through CurriedStringFunc22 and tfy before
                // the third reaches the returned function directly.
                return new PrintfClosures.CurriedStringFunc22(func);
            }
        }
        /// <summary>
        /// Stateless adapter that passes a (string, format) pair to FSComp.SR.GetStringFunc and
        /// returns the result typed as a curried three-string function; its input type matches
        /// TupledFormatWithArgs.InnerTupled.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatString3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                               Unit, string, string>>,
                      FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal ResourceFormatString3() { }
            public override
            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string,
                                                                                              PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                // The pair is rebuilt from its own items, so GetStringFunc receives the same two
                // references that tupledArg holds; the only effect is one extra Tuple allocation.
                var key =
                    new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                             Unit, string, string>>(arg_00, b);
                // The type argument equals the format's first type parameter, here the
                // three-string function type, which fixes the shape of the returned value.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Last link of the CurriedFormatOuter chain: forwards the third string to the held
        /// function and returns its string result.
        /// </summary>
        [System.Serializable()]
        internal class StringFuncWrapper13 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerString;
            internal StringFuncWrapper13(FSharpFunc<string, string> innerString)
            {
                this.InnerString = innerString;
            }
            /// <summary>
            /// No conversion is applied: the output is exactly what InnerString returns, including
            /// null.
            /// </summary>
            public override string Invoke(string arg30)
            {
                var key = arg30;


                string func =
                    this.InnerString.Invoke(key);

                return func;
            }
        }
        /// <summary>
        /// Middle link of the CurriedFormatOuter chain: applies the second string and wraps the
        /// remaining one-string function in StringFuncWrapper13.
        /// </summary>
        [System.Serializable()]
        internal class CurriedStringFunc1 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;
            internal CurriedStringFunc1(FSharpFunc<string, FSharpFunc<string, string>> innerCurried)
            {
                this.InnerCurried = innerCurried;
            }
            /// <summary>
            /// The held function runs now for this string; only the final application is deferred
            /// to StringFuncWrapper13.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                var key = arg20;


                FSharpFunc<string, string> func =
                    this.InnerCurried.Invoke(key);

                return new PrintfClosures.StringFuncWrapper13(func);
            }
        }
        /// <summary>
        /// First link of a chain that wraps every step. With f = a =&gt; b =&gt; c =&gt; a + "-" +
        /// b + "-" + c, Invoke("1") gives CurriedStringFunc1(f "1"), its Invoke("2") gives
        /// StringFuncWrapper13(f "1" "2"), and that object's Invoke("3") returns "1-2-3".
        /// </summary>
        [System.Serializable()]
        internal class CurriedFormatOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;
            internal CurriedFormatOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// Each call builds a fresh CurriedStringFunc1, so one instance can be applied to
            /// several first strings and the resulting chains stay independent.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                var key = arg10;


                FSharpFunc<string, FSharpFunc<string, string>> func =
                    this.InnerFunc.Invoke(key);

                return new PrintfClosures.CurriedStringFunc1(func);
            }
        }
        /// <summary>
        /// Same narrowing and forwarding as TupledFormatWithArgs, but the result is wrapped in
        /// CurriedFormatOuter, so the third string also passes through a wrapper,
        /// StringFuncWrapper13, instead of going straight to the returned function.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatWithArgs2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                       Unit, string, string, Tuple<string, string, string>>>,
                      FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                           Unit, string, string>>,
                       FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> InnerTupled;
            /// <summary>
            /// The function is stored without checks; it must accept the four-parameter format type
            /// that Invoke produces.
            /// </summary>
            internal TupledFormatWithArgs2(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                         Unit, string, string>>,
                            FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                                                                                                                Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                // Narrows to the base PrintfFormat type as in TupledFormatWithArgs; the format
                // object itself is unchanged.
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit,
                                                       string, string>) b);
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> func = this.InnerTupled.Invoke(key);

                // A new CurriedFormatOuter per call, holding the function InnerTupled just
                // returned.
                return new PrintfClosures.CurriedFormatOuter(func);
            }
        }
        /// <summary>
        /// Stateless adapter for formats that need no further string arguments: GetStringFunc is
        /// asked for a plain string, matching the format's first type parameter.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatString2 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
        {
            internal ResourceFormatString2() { }
            public override string Invoke(Tuple<string,
                                                                                              PrintfFormat<string,
                                                                                              Unit, string, string>> tupledArg)
            {


                // Reading Item1 dereferences the pair, so a null pair throws here.
                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<string,
                             Unit, string, string>>(arg_00, b);
                // The returned string comes straight from GetStringFunc with no further
                // processing.
                return FSComp.SR.GetStringFunc<string>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Stateless adapter whose result still expects one string; its input type matches
        /// InnerTupled of TupledFormatFunc3 through TupledFormatFunc6.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatFunc3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceFormatFunc3() { }
            public override FSharpFunc<string, string> Invoke(Tuple<string,
                                                                                              PrintfFormat<FSharpFunc<string, string>,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                // Rebuilds the pair from the same two references, as the other Resource* classes
                // do.
                var key =
                    new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00, b);
                // The FSharpFunc<string, string> type argument matches the format's first type
                // parameter, so the caller gets a function awaiting exactly one string.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Forwards one string to the held function and returns the result unchanged;
        /// TupledFormatFunc3 wraps its inner result in this type.
        /// </summary>
        [System.Serializable()]
        internal class StringFuncUnwrap : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            internal StringFuncUnwrap(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// The held function is invoked on each call, so results are not cached between calls.
            /// </summary>
            public override string Invoke(string arg10)
            {
                var key = arg10;


                string func =
                    this.InnerFunc.Invoke(key);

                return func;
            }
        }
        /// <summary>
        /// Adapter from a (string, format) pair to a one-string function. The format's extra type
        /// parameter here is string, not a tuple; the cast drops it from the static type before
        /// InnerTupled sees the pair, and the returned function is wrapped in StringFuncUnwrap.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatFunc3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                       Unit, string, string, string>>,
                      FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                           Unit, string, string>>,
                       FSharpFunc<string, string>> InnerTupled;
            internal TupledFormatFunc3(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                         Unit, string, string>>,
                            FSharpFunc<string, string>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                                                                                                Unit, string, string, string>> tupledArg)
            {
                // A null pair fails here before any cast or call.
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                // Reference conversion to the base PrintfFormat type, so it cannot fail for a
                // value of the declared type.
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, string>, Unit,
                                                       string, string>) b);
                // InnerTupled is called once per Invoke; the one-string function it returns is not
                // applied until the wrapper is invoked.
                FSharpFunc<string, string> func = this.InnerTupled.Invoke(key);

                return new PrintfClosures.StringFuncUnwrap(func);
            }
        }
        /// <summary>
        /// Same types and behaviour as ResourceFormatFunc3: passes the pair's key and format to
        /// GetStringFunc and returns a function awaiting one string.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatFunc22 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceFormatFunc22() { }
            public override FSharpFunc<string, string> Invoke(Tuple<string,
                                                                                              PrintfFormat<FSharpFunc<string, string>,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00, b);
                // The result is passed back without being applied, so no string argument is
                // consumed here.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Forwarding wrapper with the same behaviour as StringFuncUnwrap; TupledFormatFunc4
        /// returns it.
        /// </summary>
        [System.Serializable()]
        internal class StringFuncUnwrap2 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            internal StringFuncUnwrap2(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// Passes the string to InnerFunc and returns whatever it produces.
            /// </summary>
            public override string Invoke(string arg10)
            {
                var key = arg10;


                string func =
                    this.InnerFunc.Invoke(key);

                return func;
            }
        }
        /// <summary>
        /// Same steps as TupledFormatFunc3: pair narrowed, InnerTupled called, result wrapped, here
        /// in StringFuncUnwrap2.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatFunc4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                       Unit, string, string, string>>,
                      FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                           Unit, string, string>>,
                       FSharpFunc<string, string>> InnerTupled;
            internal TupledFormatFunc4(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                         Unit, string, string>>,
                            FSharpFunc<string, string>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                                                                                                Unit, string, string, string>> tupledArg)
            {
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                // Only the static type changes; the same format object reaches InnerTupled.
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, string>, Unit,
                                                       string, string>) b);
                FSharpFunc<string, string> func = this.InnerTupled.Invoke(key);

                // The wrapper adds one indirection; applying a string to it calls the function
                // just returned.
                return new PrintfClosures.StringFuncUnwrap2(func);
            }
        }
        /// <summary>
        /// Same as ResourceFormatString2: GetStringFunc is called for a finished string, so the
        /// format's first type parameter is string.
        /// </summary>
        [System.Serializable()]
        internal class ResourceStringLookup4 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
        {
            internal ResourceStringLookup4() { }
            public override string Invoke(Tuple<string,
                                                                                              PrintfFormat<string,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<string,
                             Unit, string, string>>(arg_00, b);
                // Item1 and Item2 are the same references that tupledArg held.
                return FSComp.SR.GetStringFunc<string>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Same types and steps as ResourceFormatFunc3, returning a function that still expects one
        /// string.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatFunc32 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceFormatFunc32() { }
            public override FSharpFunc<string, string> Invoke(Tuple<string,
                                                                                              PrintfFormat<FSharpFunc<string, string>,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00, b);
                return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Forwarding wrapper with the same behaviour as StringFuncUnwrap; TupledFormatFunc5
        /// returns it.
        /// </summary>
        [System.Serializable()]
        internal class StringFuncUnwrap3 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            internal StringFuncUnwrap3(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// The held function is read and invoked on every call.
            /// </summary>
            public override string Invoke(string arg10)
            {
                var key = arg10;


                string func =
                    this.InnerFunc.Invoke(key);

                return func;
            }
        }
        /// <summary>
        /// Same steps as TupledFormatFunc3, with the result wrapped in StringFuncUnwrap3.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatFunc5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                       Unit, string, string, string>>,
                      FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                           Unit, string, string>>,
                       FSharpFunc<string, string>> InnerTupled;
            internal TupledFormatFunc5(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                         Unit, string, string>>,
                            FSharpFunc<string, string>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                                                                                                Unit, string, string, string>> tupledArg)
            {
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                // The cast narrows to the base PrintfFormat type without copying the format.
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, string>, Unit,
                                                       string, string>) b);
                FSharpFunc<string, string> func = this.InnerTupled.Invoke(key);

                // One StringFuncUnwrap3 is allocated per Invoke.
                return new PrintfClosures.StringFuncUnwrap3(func);
            }
        }
        /// <summary>
        /// Same types and steps as ResourceFormatFunc3; it holds no fields, so a single instance
        /// can serve any number of calls.
        /// </summary>
        [System.Serializable()]
        internal class ResourceFormatFunc4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceFormatFunc4() { }
            public override FSharpFunc<string, string> Invoke(Tuple<string,
                                                                                              PrintfFormat<FSharpFunc<string, string>,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00, b);
                // The result is typed as a one-string function, matching the format's first type
                // parameter.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(key.Item1, key.Item2);
            }
        }
        /// <summary>
        /// Forwarding wrapper with the same behaviour as StringFuncUnwrap; TupledFormatFunc6
        /// returns it.
        /// </summary>
        [System.Serializable()]
        internal class StringFuncUnwrap4 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            internal StringFuncUnwrap4(FSharpFunc<string, string> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// Returns the held function's result unchanged, including null.
            /// </summary>
            public override string Invoke(string arg10)
            {
                var key = arg10;


                string func =
                    this.InnerFunc.Invoke(key);

                return func;
            }
        }
        /// <summary>
        /// Same steps as TupledFormatFunc3, with the result wrapped in StringFuncUnwrap4.
        /// </summary>
        [System.Serializable()]
        internal class TupledFormatFunc6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                       Unit, string, string, string>>,
                      FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                           Unit, string, string>>,
                       FSharpFunc<string, string>> InnerTupled;
            internal TupledFormatFunc6(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                         Unit, string, string>>,
                            FSharpFunc<string, string>> innerTupled)
            {
                this.InnerTupled = innerTupled;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                                                                                                                Unit, string, string, string>> tupledArg)
            {
                // A null pair throws here, before the cast and before InnerTupled runs.
                string arg_00 = tupledArg.Item1;

                var b =
                    tupledArg.Item2;
                var key = new Tuple<string, PrintfFormat<FSharpFunc<string, string>,
                             Unit, string, string>>(arg_00,
                                                      (PrintfFormat<FSharpFunc<string, string>, Unit,
                                                       string, string>) b);
                // InnerTupled receives the narrowed pair and runs once per Invoke.
                FSharpFunc<string, string> func = this.InnerTupled.Invoke(key);

                return new PrintfClosures.StringFuncUnwrap4(func);
            }
        }
        /// <summary>
        /// Same as ResourceFormatString2: stateless, and asks GetStringFunc for a finished string.
        /// </summary>
        [System.Serializable()]
        internal class ResourceStringLookup22 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
        {
            internal ResourceStringLookup22() { }
            public override string Invoke(Tuple<string,
                                                                                              PrintfFormat<string,
                                                                                              Unit, string, string>> tupledArg)
            {


                string arg_00 = tupledArg.Item1;
                var b = tupledArg.Item2;
                var key =
                    new Tuple<string, PrintfFormat<string,
                             Unit, string, string>>(arg_00, b);
                // The string comes back from GetStringFunc as is, with no extra arguments applied.
                return FSComp.SR.GetStringFunc<string>(key.Item1, key.Item2);
            }
        }
    }
}
