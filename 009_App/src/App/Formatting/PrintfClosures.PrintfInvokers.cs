/*
 * Turns a pair of a string and a PrintfFormat into formatted output by passing both to
 * FSComp.SR.GetStringFunc. The format's printer type decides what comes back: a finished string
 * for the StringPrintfInvoker classes, or a function that still needs one string or int argument
 * for the function and int variants. The Partial classes take a format with one extra tuple type
 * parameter, pass the same pair to a stored continuation typed like the matching invoker, and wrap
 * the function it returns in a forwarding wrapper. The order is fixed: the continuation runs
 * inside the partial's Invoke, and the wrapper only forwards later calls to the stored function.
 * All classes are serializable FSharpFunc subclasses with internal constructors; the invokers have
 * no fields, and each wrapper and partial holds one public field set at construction.
 */
namespace App.Formatting;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System.Runtime.CompilerServices;
using System.Diagnostics;


using System;

internal static partial class PrintfClosures
{
    /// <summary>
    /// Unpacks a tupled (string, format) argument and makes one call to FSComp.SR.GetStringFunc.
    /// The format's first type parameter is string, so the call uses string as its type argument
    /// and returns a finished string, not a function waiting for more arguments. The class has no
    /// fields, so every instance behaves the same and one instance can be reused across calls.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker01 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        /// <summary>
        /// Internal, so instances are created only inside this assembly; there is nothing to set up
        /// because the class holds no state.
        /// </summary>
        internal StringPrintfInvoker01() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            // Reading Item1 throws NullReferenceException when tupledArg is null, before
            // GetStringFunc is reached.
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // Both tuple items are passed on unchanged and in their original order: the string
            // first, then the format.
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// Same body as StringPrintfInvoker01 but a separate type. Changing the body here changes only
    /// this type's behaviour, not that of the other invokers with identical code.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker02 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker02() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // Any exception thrown by GetStringFunc reaches the caller unchanged, because nothing
            // here catches it.
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// Another stateless form of the same adapter; with no fields, its serialized form carries only
    /// the type.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker03 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker03() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            // b has the static type PrintfFormat<string,Unit,string,string>. A format object of a
            // derived type, such as the five-parameter PrintfFormat that adds a tuple type, also
            // fits in Item2.
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// Worked trace: for tupledArg = ("key", fmt), a becomes "key", b becomes fmt, and the call
    /// made is GetStringFunc&lt;string&gt;("key", fmt). The same trace holds for every
    /// StringPrintfInvoker class in this file.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker04 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker04() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // The type argument string matches the format's first type parameter, which is what
            // makes Invoke's declared result a string.
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// The constructor takes no arguments, so nothing can be invalid before Invoke runs; only
    /// tupledArg itself can fail.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker05 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker05() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// There are no fields, so concurrent Invoke calls on one instance share no state held by this
    /// object.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker06 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker06() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // GetStringFunc receives the same objects read from the tuple; neither is wrapped or
            // rebuilt before the call.
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker07 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker07() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker08 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker08() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker09 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker09() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker10 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker10() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker11 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker11() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker12 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker12() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker13 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker13() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker14 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker14() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker15 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker15() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker16 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker16() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker17 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker17() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker18 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker18() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker19 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker19() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal class StringPrintfInvoker20 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker20() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// Handles formats whose printer type is FSharpFunc&lt;string,string&gt;, so GetStringFunc is
    /// called with that type argument and the result is a function that still needs one string. Its
    /// input and output types are the same as the Continuation field of FunctionFormatPartial1 to
    /// 3, so an instance of this class fits that field.
    /// </summary>
    [Serializable]
    internal class FunctionFormatInvoker1 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string, string>>
    {
        internal FunctionFormatInvoker1() { }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // The returned function has not been applied yet. For ("k", fmt), the caller gets f,
            // and a later f.Invoke("x") is what supplies the missing string argument.
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, b);
        }
    }

    /// <summary>
    /// Forwards each call to the function held in Inner, so for any argument its result is whatever
    /// Inner returns. FunctionFormatPartial1 uses it to wrap the function returned by its
    /// continuation.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper1 : FSharpFunc<string, string>
    {
        /// <summary>
        /// The attribute hides this field from debugger variable views. The field is public and
        /// writable, so assigning it after construction changes the target of every later Invoke.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
        internal StringFuncWrapper1(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
        {
            // Stored as given, with no null check. A null value causes NullReferenceException on
            // the first Invoke, not here at construction.
            this.Inner = inner;
        }
        /// <summary>
        /// arg10 is passed through unchanged: with Inner = f, wrapper.Invoke("x") returns
        /// f.Invoke("x").
        /// </summary>
        public override string Invoke(string arg10) { return this.Inner.Invoke(arg10); }
    }

    /// <summary>
    /// Takes a format that has an extra tuple type parameter (string), passes the same pair to
    /// Continuation typed for the four-parameter format, and returns the resulting function inside
    /// a new StringFuncWrapper1.
    /// </summary>
    [Serializable]
    internal class FunctionFormatPartial1 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>>,FSharpFunc<string, string>>
    {
        /// <summary>
        /// Set once by the constructor. Its input type lacks the tuple parameter, which is why
        /// Invoke has to build a new tuple before calling it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> Continuation;
        internal FunctionFormatPartial1(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> continuation)
        {
            // Not checked for null; a null continuation fails only when Invoke runs.
            this.Continuation = continuation;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
            // The five-parameter PrintfFormat derives from the four-parameter one, so b converts
            // implicitly and the same format object is passed on; the only new object is the
            // Tuple. The continuation runs here, inside Invoke, so its side effects and exceptions
            // happen now, not when the returned function is applied.
            Microsoft.FSharp.Core.FSharpFunc<string, string> c = this.Continuation.Invoke(new System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>(a, b));
            // Each Invoke creates a new wrapper around c, so two calls return two distinct wrapper
            // objects even when c is the same.
            return new StringFuncWrapper1(c);
        }
    }

    /// <summary>
    /// Same body as FunctionFormatInvoker1 but a separate type. Its Invoke signature matches the
    /// Continuation type of FunctionFormatPartial2.
    /// </summary>
    [Serializable]
    internal class FunctionFormatInvoker2 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string, string>>
    {
        internal FunctionFormatInvoker2() { }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, b);
        }
    }

    /// <summary>
    /// Forwarding wrapper that FunctionFormatPartial2 returns; it behaves like StringFuncWrapper1
    /// but is a different type.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper24 : FSharpFunc<string, string>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
        internal StringFuncWrapper24(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
        {
            // Keeps a reference to inner, so every later call reaches that same function object.
            this.Inner = inner;
        }
        public override string Invoke(string arg10) { return this.Inner.Invoke(arg10); }
    }

    /// <summary>
    /// Follows the same steps as FunctionFormatPartial1, continuation first and wrapper second, but
    /// returns a StringFuncWrapper24.
    /// </summary>
    [Serializable]
    internal class FunctionFormatPartial2 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>>,FSharpFunc<string, string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> Continuation;
        internal FunctionFormatPartial2(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> continuation)
        {
            this.Continuation = continuation;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
            // Worked trace: for ("k", fmt5), the continuation gets a Tuple holding "k" and fmt5
            // typed as the four-parameter format. If it returns f, the caller gets w with w.Inner
            // == f, and w.Invoke("x") yields f.Invoke("x").
            Microsoft.FSharp.Core.FSharpFunc<string, string> c = this.Continuation.Invoke(new System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>(a, b));
            return new StringFuncWrapper24(c);
        }
    }

    /// <summary>
    /// Int variant. The format's printer type is FSharpFunc&lt;int,string&gt;, so the function
    /// returned by GetStringFunc expects an int argument. Its type equals IntFormatPartial's
    /// Continuation type.
    /// </summary>
    [Serializable]
    internal class IntFormatInvoker2 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<int, string>>
    {
        internal IntFormatInvoker2() { }
        public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<int, string>>(a, b);
        }
    }

    /// <summary>
    /// Forwards an int argument to Inner and returns Inner's string. IntFormatPartial is the shown
    /// class that constructs it.
    /// </summary>
    [Serializable]
    internal class IntFuncWrapper2 : FSharpFunc<int, string>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
        internal IntFuncWrapper2(Microsoft.FSharp.Core.FSharpFunc<int, string> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// No conversion or range check is applied; every int value, negatives and zero included,
        /// reaches Inner unchanged.
        /// </summary>
        public override string Invoke(int arg10) { return this.Inner.Invoke(arg10); }
    }

    /// <summary>
    /// Int counterpart of the Partial classes: the incoming format's tuple type parameter is int,
    /// and the continuation's result is wrapped in a new IntFuncWrapper2.
    /// </summary>
    [Serializable]
    internal class IntFormatPartial : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string,int>>,FSharpFunc<int, string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<int, string>> Continuation;
        internal IntFormatPartial(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<int, string>> continuation)
        {
            this.Continuation = continuation;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string,int>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string,int> b = tupledArg.Item2;
            // The implicit upcast removes only the static tuple parameter from b's type; the
            // continuation receives the same format object that came in tupledArg.
            Microsoft.FSharp.Core.FSharpFunc<int, string> c = this.Continuation.Invoke(new System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>,Microsoft.FSharp.Core.Unit,string,string>>(a, b));
            return new IntFuncWrapper2(c);
        }
    }

    /// <summary>
    /// Third form of the string-function invoker; its type fits the Continuation field of
    /// FunctionFormatPartial3.
    /// </summary>
    [Serializable]
    internal class FunctionFormatInvoker3 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string, string>>
    {
        internal FunctionFormatInvoker3() { }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, b);
        }
    }

    /// <summary>
    /// Wrapper that FunctionFormatPartial3 returns; it forwards each string argument to Inner
    /// unchanged.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper34 : FSharpFunc<string, string>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
        internal StringFuncWrapper34(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
        {
            this.Inner = inner;
        }
        public override string Invoke(string arg10) { return this.Inner.Invoke(arg10); }
    }

    /// <summary>
    /// Same continuation-then-wrap order as the other Partial classes, producing a
    /// StringFuncWrapper34.
    /// </summary>
    [Serializable]
    internal class FunctionFormatPartial3 : FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>>,FSharpFunc<string, string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> Continuation;
        internal FunctionFormatPartial3(Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>,Microsoft.FSharp.Core.FSharpFunc<string, string>> continuation)
        {
            this.Continuation = continuation;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
            // If the continuation throws, no wrapper is built and the exception leaves Invoke
            // directly.
            Microsoft.FSharp.Core.FSharpFunc<string, string> c = this.Continuation.Invoke(new System.Tuple<string,PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>,Microsoft.FSharp.Core.Unit,string,string>>(a, b));
            return new StringFuncWrapper34(c);
        }
    }

    /// <summary>
    /// String-returning form again: same as StringPrintfInvoker01, with GetStringFunc&lt;string&gt;
    /// producing the finished string.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker21 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker21() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    /// <summary>
    /// Same unpack-and-forward body; the class has no fields, so it keeps no state between calls.
    /// </summary>
    [Serializable]
    internal class StringPrintfInvoker22 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        internal StringPrintfInvoker22() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }

    [Serializable]
    internal partial class StringPrintfInvoker23 : FSharpFunc<System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>>,string>
    {
        /// <summary>
        /// The class is declared partial, unlike the other invokers here; the constructor and
        /// Invoke shown behave exactly like StringPrintfInvoker01's.
        /// </summary>
        internal StringPrintfInvoker23() { }
        public override string Invoke(System.Tuple<string,PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
        {
            string a = tupledArg.Item1;
            PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> b = tupledArg.Item2;
            // For ("key", fmt), the call is GetStringFunc<string>("key", fmt), the same as in
            // every other string invoker above.
            return FSComp.SR.GetStringFunc<string>(a, b);
        }
    }
}
