/*
 * Turns a (name, format) pair into a curried F# function that takes its arguments one call at a
 * time. Each wrapper class holds the next function in a public Function field, and its Invoke
 * applies one argument and usually wraps the result in the next class of its chain.
 * PrintfTupleFormatter starts a chain for string, int, int, int, string arguments; PrintfPartialA
 * and PrintfPartialB start chains for string, int, int, string. The tuple must be applied first,
 * then the arguments in order. The formatter classes without fields pass the pair to
 * FSComp.SR.GetStringFunc and return its result unwrapped.
 */
namespace App.Formatting
{
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;

    internal static partial class PrintfClosures
    {
        /// <summary>
        /// Holds the function that still needs the first of three ints in the PrintfTupleFormatter
        /// chain. StringArgWrapper creates it once the leading string has been applied.
        /// </summary>
        [Serializable]
        internal class CurriedIntWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// The attribute hides this field in the debugger's variable views. It is public and
            /// writable, so replacing it after construction changes what later Invoke calls apply,
            /// and a null stored here makes Invoke throw NullReferenceException.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Function;
            /// <summary>
            /// Stores the function as given, without checking it for null.
            /// </summary>
            internal CurriedIntWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the first int to the held function and wraps the int, int, string remainder,
            /// so the second int also goes through a wrapper. Each call invokes the inner function
            /// again and returns a new wrapper, even when the int repeats.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(int arg20) {
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> inner= this.Function.Invoke(arg20);
                return new PrintfClosures.IntIntStringFuncWrapper(inner);
            }
        }

        /// <summary>
        /// Takes the second of three ints and returns what is left of the function.
        /// </summary>
        [Serializable]
        internal class IntIntStringFuncWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Function;
            internal IntIntStringFuncWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Unlike the other steps, this returns the inner result without a wrapper. The third
            /// int and the final string go straight to whatever function the underlying curried
            /// function produced.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int arg30) {
                return this.Function.Invoke(arg30);
            }
        }

        /// <summary>
        /// First wrapped step of the five-argument chain, which PrintfTupleFormatter returns. It
        /// takes the leading string argument.
        /// </summary>
        [Serializable]
        internal class StringArgWrapper : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> Function;
            internal StringArgWrapper(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// For example, Invoke("x") calls Function once with "x" and returns a new
            /// CurriedIntWrapper that expects the first int.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(string arg10) {
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> inner= this.Function.Invoke(arg10);
                return new PrintfClosures.CurriedIntWrapper(inner);
            }
        }

        /// <summary>
        /// Converts the tuple form (name, format) into a curried function from string, int, int,
        /// int, string to string. Its format type also names Tuple&lt;string, int, int, int,
        /// string&gt; as the argument tuple.
        /// </summary>
        [Serializable]
        internal class PrintfTupleFormatter : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>>
        {
            /// <summary>
            /// Expects the pair typed with the four-parameter PrintfFormat, which lacks the
            /// argument-tuple parameter that Invoke's input carries.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>> Function;
            internal PrintfTupleFormatter(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Worked trace: with f = Function((name, format)), this returns StringArgWrapper(f).
            /// Calling .Invoke("a").Invoke(1).Invoke(2) then calls f("a"), applies 1 to that result
            /// and 2 to the next, and leaves the raw remainder for the third int and the final
            /// string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> Invoke(Tuple<string, 
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>> format= tupledArg.Item2;
                // Passing format here relies on FSharp.Core's five-parameter PrintfFormat deriving
                // from the four-parameter one. The same format object is handed on as its base
                // type inside a new tuple.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> partial= this.Function.Invoke(
                    new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string>>(name, format));
                // The wrapper sees every later argument, so the first step after the tuple also
                // goes through this file's classes.
                return new PrintfClosures.StringArgWrapper(partial);
            }
        }

        /// <summary>
        /// Has no fields, so every call depends only on the tuple it receives. It takes a (name,
        /// format) pair whose printer takes string, int, int, string and returns string.
        /// </summary>
        [Serializable]
        internal class ResourceFormatter2 : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
        {
            internal ResourceFormatter2() {
            }
            /// <summary>
            /// No wrapping happens here. The function from FSComp.SR.GetStringFunc, whose type
            /// argument is the format's printer type, is returned as it is, so its arguments never
            /// pass through a class in this file.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string,
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> format= tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(name, format);
            }
        }

        /// <summary>
        /// Last step of the PrintfPartialA chain: passes the final string argument through and
        /// returns the finished string.
        /// </summary>
        [Serializable]
        internal class StringMapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Function;
            internal StringMapper(FSharpFunc<string, string> function) {
                this.Function = function;
            }
            /// <summary>
            /// Pure forwarding: the result and any exception come straight from the held function.
            /// </summary>
            public override string Invoke(string arg40) {
                return this.Function.Invoke(arg40);
            }
        }

        /// <summary>
        /// Third step of the PrintfPartialA chain, taking the second int.
        /// </summary>
        [Serializable]
        internal class IntStringPartial : FSharpFunc<int, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Function;
            internal IntStringPartial(FSharpFunc<int, FSharpFunc<string, string>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the int and wraps the string-to-string remainder, so the final argument is
            /// still forwarded through StringMapper.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(int arg30) {
                FSharpFunc<string, string> inner= this.Function.Invoke(arg30);
                return new PrintfClosures.StringMapper(inner);
            }
        }

        /// <summary>
        /// Second step of the PrintfPartialA chain, taking the first int.
        /// </summary>
        [Serializable]
        internal class IntIntPartial : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Function;
            internal IntIntPartial(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the first int and wraps what remains in IntStringPartial.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int arg20) {
                FSharpFunc<int, FSharpFunc<string, string>> inner= this.Function.Invoke(arg20);
                return new PrintfClosures.IntStringPartial(inner);
            }
        }

        /// <summary>
        /// First wrapped step of the PrintfPartialA chain, taking the leading string.
        /// </summary>
        [Serializable]
        internal class StringIntPartial : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Function;
            internal StringIntPartial(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the string and hands the int, int, string remainder to IntIntPartial.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(string arg10) {
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> inner= this.Function.Invoke(arg10);
                return new PrintfClosures.IntIntPartial(inner);
            }
        }

        /// <summary>
        /// Turns a (name, format) pair for string, int, int, string arguments into a curried
        /// function in which all four later arguments pass through a wrapper. The order is
        /// StringIntPartial, IntIntPartial, IntStringPartial, then StringMapper.
        /// </summary>
        [Serializable]
        internal class PrintfPartialA : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> Function;
            internal PrintfPartialA(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Worked trace: with f = Function((name, format)), this returns StringIntPartial(f).
            /// Then .Invoke("a").Invoke(1).Invoke(2).Invoke("b") calls f with "a", applies 1, 2 and
            /// "b" to the successive results once each, creates three more wrappers and returns the
            /// last call's string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string, 
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>> format= tupledArg.Item2;
                // As in PrintfTupleFormatter, the format goes into a new tuple as its
                // four-parameter base type.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> partial= this.Function.Invoke(
                    new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>(name, format));
                // Unlike StringArgWrapper's chain, this chain wraps down to the final string.
                return new PrintfClosures.StringIntPartial(partial);
            }
        }

        /// <summary>
        /// Has the same body as ResourceFormatter2. Both call GetStringFunc with the same type
        /// argument and take the same pair type.
        /// </summary>
        [Serializable]
        internal class ResourceFormatterAlt : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
        {
            internal ResourceFormatterAlt() {
            }
            /// <summary>
            /// Returns the function from FSComp.SR.GetStringFunc directly, with no wrapper around
            /// it.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string,
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> format= tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(name, format);
            }
        }

        /// <summary>
        /// Final step of the PrintfPartialB chain; forwards the last string and returns the result.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper9 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Function;
            internal StringFuncWrapper9(FSharpFunc<string, string> function) {
                this.Function = function;
            }
            /// <summary>
            /// Forwards the string unchanged; nothing more is wrapped after this step.
            /// </summary>
            public override string Invoke(string arg40) {
                return this.Function.Invoke(arg40);
            }
        }

        /// <summary>
        /// Third step of the PrintfPartialB chain, taking the second int.
        /// </summary>
        [Serializable]
        internal class IntToStringWrapper2 : FSharpFunc<int, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Function;
            internal IntToStringWrapper2(FSharpFunc<int, FSharpFunc<string, string>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the int and wraps the remainder in StringFuncWrapper9.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(int arg30) {
                FSharpFunc<string, string> inner= this.Function.Invoke(arg30);
                return new PrintfClosures.StringFuncWrapper9(inner);
            }
        }

        /// <summary>
        /// Second step of the PrintfPartialB chain, taking the first int.
        /// </summary>
        [Serializable]
        internal class IntIntToStringWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Function;
            internal IntIntToStringWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the first int and wraps what remains in IntToStringWrapper2.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int arg20) {
                FSharpFunc<int, FSharpFunc<string, string>> inner= this.Function.Invoke(arg20);
                return new PrintfClosures.IntToStringWrapper2(inner);
            }
        }

        /// <summary>
        /// First wrapped step of the PrintfPartialB chain, taking the leading string.
        /// </summary>
        [Serializable]
        internal class StringToIntWrapper2 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Function;
            internal StringToIntWrapper2(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Applies the string and hands the int, int, string remainder to
            /// IntIntToStringWrapper.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(string arg10) {
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> inner= this.Function.Invoke(arg10);
                return new PrintfClosures.IntIntToStringWrapper(inner);
            }
        }

        /// <summary>
        /// Has the same types and steps as PrintfPartialA but is built from its own wrapper
        /// classes: StringToIntWrapper2, IntIntToStringWrapper, IntToStringWrapper2, then
        /// StringFuncWrapper9.
        /// </summary>
        [Serializable]
        internal class PrintfPartialB : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> Function;
            internal PrintfPartialB(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>,
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> function) {
                this.Function = function;
            }
            /// <summary>
            /// Splits the pair, calls Function once with the rebuilt tuple and wraps the result.
            /// Each call yields a new chain, and chains share no state beyond the functions they
            /// hold.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string, 
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>> format= tupledArg.Item2;
                // The format is passed on as its four-parameter base type, as in PrintfPartialA.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> partial= this.Function.Invoke(
                    new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>>(name, format));
                return new PrintfClosures.StringToIntWrapper2(partial);
            }
        }

        [Serializable]
        internal partial class LocalizedFormatStringIntStringInt : 
            FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string>>, 
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>>
        {
            /// <summary>
            /// Has no fields; all input arrives through the tuple.
            /// </summary>
            internal LocalizedFormatStringIntStringInt() {
            }
            /// <summary>
            /// The printer type takes its arguments in the order string, int, string, int, so ints
            /// and strings alternate. The result from GetStringFunc is returned without any
            /// wrapper.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>> Invoke(Tuple<string,
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string>> tupledArg) {
                string name= tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string> format= tupledArg.Item2;
                // The same lookup as ResourceFormatterAlt, for arguments string, int, string, int.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>>(name, format);
            }
        }
    }
}
