/*
 * Adapts string-formatting functions between two shapes of the F# PrintfFormat type and wraps each
 * resulting function in a forwarding object. Each FormatPartialApply class and
 * StringIntTupleFormatPartial receives a key and a format that carries an extra tuple type
 * argument, narrows the format to the four-argument PrintfFormat base, hands both to its Inner
 * function, and wraps the function it gets back. The ResourceStringFormatter classes and
 * IntFormatResourceFormatter hold no state and pass the key and format straight to
 * FSComp.SR.GetStringFunc. The thunk classes only forward each argument to the function they hold,
 * so a final string comes from a chain of Invoke calls that ends in the innermost function. No
 * state is shared: each object keeps just the one Inner reference set by its constructor, and no
 * code here changes that reference later.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
    internal static partial class PrintfClosures
    {
        /// <summary>
        /// Turns a function that takes the four-argument format into one that takes the
        /// five-argument format with a string tuple type, and wraps its result in
        /// FormatWrapperEighth rather than in one of the string thunks below.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply1 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Receives the key and the narrowed format; it is a public field that the constructor
            /// fills and that is hidden from debugger views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            /// <summary>
            /// No null check here: a null inner is stored as given and only fails, with a
            /// NullReferenceException, when Invoke first calls it.
            /// </summary>
            internal FormatPartialApply1(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// A null tupledArg throws at the first Item1 read, before Inner is reached; the key
            /// goes through unchanged, so any key checks happen inside Inner.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // In FSharp.Core the five-argument PrintfFormat derives from the four-argument
                // one, so routing the cast through object still succeeds at run time and always
                // yields the same instance; a null format passes through as null instead of
                // throwing.
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                // The function Inner returns is handed as-is to the FormatWrapperEighth
                // constructor, so calling the result reaches it only through that object.
                return new FormatWrapperEighth(func);
            }
        }
        /// <summary>
        /// Has no fields, so one instance can be reused for any number of keys; it matches the
        /// Inner type of the FormatPartialApply classes and can be supplied to their constructors.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter1 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter1()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                // Both parts of the tuple go to GetStringFunc untouched, and whatever it returns
                // or throws reaches the caller directly, with no wrapping.
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Adds one forwarding step in front of a string-to-string function; it neither caches nor
        /// checks, so each call runs Inner again.
        /// </summary>
        [Serializable]
        internal class StringArgThunk1 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk1(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                // The argument and the result pass through unchanged, so the output is whatever
                // the held function produces for this string; a null Inner throws here.
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Same narrowing as FormatPartialApply1, but the function Inner returns is wrapped in
        /// StringArgThunk1 instead.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply2(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                // The thunk's number here is one below the class's own; the same offset holds for
                // the classes numbered three to seven further down.
                return new StringArgThunk1(func);
            }
        }
        /// <summary>
        /// Stateless and identical in behaviour to ResourceStringFormatter1: the key and format go
        /// straight to GetStringFunc.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter2()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Forwards every string to Inner and returns its result unchanged; FormatPartialApply3
        /// creates it.
        /// </summary>
        [Serializable]
        internal class StringArgThunk2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk2(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes the key and five-argument format, passes the key and the same format object typed
        /// as its four-argument base to Inner, and returns the result inside StringArgThunk2.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply3(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                // Calling the returned object with "x" runs StringArgThunk2.Invoke("x"), which
                // calls the function from Inner with "x" and returns its string.
                return new StringArgThunk2(func);
            }
        }
        /// <summary>
        /// Has no state and matches the Inner type of the FormatPartialApply classes, so it can be
        /// given to any of their constructors.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter3()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Created by FormatPartialApply4; it forwards each string to Inner and returns what Inner
        /// returns.
        /// </summary>
        [Serializable]
        internal class StringArgThunk3 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk3(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Same adapter again; the format keeps its identity through the upcast, only its static
        /// type changes, and the result goes into StringArgThunk3.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply4(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                return new StringArgThunk3(func);
            }
        }
        /// <summary>
        /// Same stateless call to GetStringFunc, with both tuple parts used unchanged.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter4()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Plain forwarder created by FormatPartialApply5; a failure in Inner reaches the caller
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class StringArgThunk4 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk4(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Narrows the format in the same way and wraps whatever Inner returns in StringArgThunk4.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply5(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                return new StringArgThunk4(func);
            }
        }
        /// <summary>
        /// Curried variant for formats that take a string and then an int: it returns a function
        /// from string to a function from int to string, and obtains it from GetStringFunc with the
        /// key and format unchanged.
        /// </summary>
        [Serializable]
        internal class IntFormatResourceFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            internal IntFormatResourceFormatter()
            {
            }
            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Last link in the string-then-int chain: it holds the function already applied to the
        /// string and forwards the int to it.
        /// </summary>
        [Serializable]
        internal class IntArgThunk : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;
            internal IntArgThunk(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(int arg)
            {
                // For Inner built from the string "a", Invoke(3) returns Inner.Invoke(3), the
                // final formatted string.
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Applies the first, string argument and wraps the resulting int function, so each step of
        /// the curried call goes through one of these forwarders.
        /// </summary>
        [Serializable]
        internal class StringToIntFuncWrapper : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, string>> Inner;
            internal StringToIntFuncWrapper(FSharpFunc<string, FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int, string> Invoke(string arg)
            {
                // Inner runs as soon as the string arrives, not when the int arrives; an error
                // raised at this step surfaces before any int is supplied.
                FSharpFunc<int, string> func = Inner.Invoke(arg);
                // A fresh IntArgThunk is built on every call, so applying the wrapper to "a" twice
                // gives two separate objects.
                return new IntArgThunk(func);
            }
        }
        /// <summary>
        /// The two-argument counterpart of the FormatPartialApply classes: its format carries a
        /// string and int tuple type, and its Inner works on the four-argument format whose printer
        /// takes a string, then an int.
        /// </summary>
        [Serializable]
        internal class StringIntTupleFormatPartial : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<int, string>>> Inner;
            internal StringIntTupleFormatPartial(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<int, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>> format = tupledArg.Item2;
                // Same object-routed upcast as in the single-string adapters; the printer type
                // stays a function of string then int, only the tuple type argument is removed.
                FSharpFunc<string, FSharpFunc<int, string>> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string>)((object)format)));
                // A full call then runs as result.Invoke("a").Invoke(3): the wrapper applies
                // Inner's function to "a", wraps the answer in IntArgThunk, and that thunk applies
                // it to 3.
                return new StringToIntFuncWrapper(func);
            }
        }
        /// <summary>
        /// Stateless; it passes the key and format straight to GetStringFunc, like the other
        /// resource formatters.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter5()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Created by FormatPartialApply6; it forwards each string to Inner and returns Inner's
        /// result unchanged.
        /// </summary>
        [Serializable]
        internal class StringArgThunk5 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk5(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Same adapter pattern: the key passes through, the format is narrowed for Inner, and the
        /// returned function is wrapped in StringArgThunk5.
        /// </summary>
        [Serializable]
        internal class FormatPartialApply6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply6(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)((object)format)));
                return new StringArgThunk5(func);
            }
        }
        /// <summary>
        /// Has no fields; it returns the result of GetStringFunc for the given key and format.
        /// </summary>
        [Serializable]
        internal class ResourceStringFormatter6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
        {
            internal ResourceStringFormatter6()
            {
            }
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(key, format);
            }
        }
        /// <summary>
        /// Forwarder used by FormatPartialApply7; calling it with a string yields exactly Inner's
        /// string for it.
        /// </summary>
        [Serializable]
        internal class StringArgThunk6 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringArgThunk6(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
        [Serializable]
        internal partial class FormatPartialApply7 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Receives the key and the four-argument format; like the fields above, it is public
            /// and is set once by the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Inner;
            internal FormatPartialApply7(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Unlike the other adapters, this one gives the format to Inner without a cast through
            /// object; because the five-argument type derives from the four-argument one, the
            /// conversion is an implicit upcast with the same outcome.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // The tuple is built with the format under its base type, so Inner sees the same
                // object as in the casting adapters.
                FSharpFunc<string, string> func = Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(key, format));
                // The result is wrapped in StringArgThunk6, which keeps the class-to-thunk
                // numbering offset of one.
                return new StringArgThunk6(func);
            }
        }
    }
}
