/*
 * Function objects that F# code can pass around as tupled or curried values. Most of them take a
 * (string, PrintfFormat) pair, hand both parts unchanged to SR.GetStringFunc, and return its
 * result. Depending on the format's printer type, that result is a finished string, a function of
 * one string, or a curried function of two strings. The PartialFormatFactory classes sit in front
 * of a producer function stored in a field: they accept the five-parameter PrintfFormat, pass it
 * on in its four-parameter form, and wrap the function they get back in a matching
 * WrappedStringFunc. No Invoke here changes a field, so an instance can be called repeatedly, and
 * its results depend only on SR.GetStringFunc and the producer.
 */
using System;
using System.Diagnostics;
using FSComp;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
  internal static partial class PrintfClosures
  {
    internal partial class PrintfStringFormatter01 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      /// <summary>
      /// Splits the tuple and forwards both halves. A null tuple throws NullReferenceException at
      /// the Item1 read, before SR.GetStringFunc is ever reached.
      /// </summary>
      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        // The printer type is string, so the lookup's result is already the text and no further
        // argument is applied; there is no caching, so every Invoke calls SR.GetStringFunc again.
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Marked for binary serialization; the class stores no fields, so an instance carries no state
    /// beyond its type.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter02 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      /// <summary>
      /// Captures nothing: the key string and format both arrive per call through Invoke, not
      /// through the constructor.
      /// </summary>
      internal PrintfStringFormatter02()
      {
      }

      /// <summary>
      /// Same flow as PrintfStringFormatter01: read Item1 and Item2, look them up together, and
      /// return the string as is.
      /// </summary>
      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        // A null key or format is passed through here unchecked, so how those cases behave is
        // decided by SR.GetStringFunc.
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// The tupled input has the same shape as the string formatters, but the format's printer type
    /// is FSharpFunc&lt;string, string&gt;, so the result is a function still waiting for one
    /// string rather than finished text.
    /// </summary>
    [Serializable]
    internal class PrintfFuncFormatter01 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal PrintfFuncFormatter01()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        // Nothing is applied yet; the caller gets text only by calling Invoke on the returned
        // function with a string.
        FSharpFunc<string, string> stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// A delegating function object: it holds another string-to-string function and forwards every
    /// call to it, which lets PartialFormatFactory01 hand out its own object in place of the
    /// producer's result.
    /// </summary>
    [Serializable]
    internal class WrappedStringFunc01 : FSharpFunc<string, string>
    {
      /// <summary>
      /// Hidden from debugger variable windows. Because the field is public and not readonly, any
      /// code that can reach it may replace it, and later Invoke calls then use the new function.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Wrapped;

      internal WrappedStringFunc01(FSharpFunc<string, string> wrapped)
      {
        // Stored as given; a null is not rejected here and only surfaces as NullReferenceException
        // on the first Invoke.
        this.Wrapped = wrapped;
      }

      public override string Invoke(string arg10)
      {
        // The inner result is returned untouched, so for input "x" this returns exactly what
        // Wrapped returns for "x".
        return Wrapped.Invoke(arg10);
      }
    }

    /// <summary>
    /// An adapter from the five-parameter PrintfFormat to a producer that accepts only the
    /// four-parameter form; it formats nothing itself.
    /// </summary>
    [Serializable]
    internal class PartialFormatFactory01 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Its type is the one the PrintfFuncFormatter classes in this file derive from, so any of
      /// them can fill this slot. It is hidden from the debugger and replaceable like Wrapped.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Producer;

      internal PartialFormatFactory01(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> producer)
      {
        // Not checked for null; a null producer fails with NullReferenceException on the first
        // Invoke.
        this.Producer = producer;
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter one, so
        // this cast is a reference conversion and the same format object reaches the producer. The
        // string travels on unchanged in a new tuple.
        FSharpFunc<string, string> fSharpFunc = Producer.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, ((PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)item2)));
        // A new wrapper is allocated on every call, so two calls with equal input return distinct
        // objects, each forwarding to what the producer returned that time.
        return new WrappedStringFunc01(fSharpFunc);
      }
    }

    /// <summary>
    /// One of several string formatters here whose Invoke bodies match line for line; they differ
    /// only as separate types.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter03 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter03()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        // The format's printer type is string, so the returned value is the final text.
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same tuple-in, string-out contract as PrintfStringFormatter03.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter04 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter04()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        // The key and format are passed together, so the lookup sees the exact pair the caller
        // tupled.
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Stateless and serializable; one instance can serve any number of calls.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter05 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter05()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        // Exceptions thrown by SR.GetStringFunc are not caught and reach the caller of Invoke.
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// A string-producing formatter with the same body as PrintfStringFormatter05.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter06 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter06()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Another string formatter; its constructor captures nothing.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter07 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter07()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same contract: (key, format) in, string out.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter08 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter08()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same body as PrintfStringFormatter08; only the type differs.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter09 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter09()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Stateless string formatter; all input comes through the tuple.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter10 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter10()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same flow as the other string formatters: split, look up, return.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter11 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter11()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// No per-instance data, so every instance of this type behaves alike.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter12 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter12()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// String formatter; Item2's printer type fixes the result as text.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter13 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter13()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same tuple-to-string lookup as PrintfStringFormatter13.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter14 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter14()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Another string formatter with no captured state.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter15 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter15()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same contract as PrintfStringFormatter15.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter16 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter16()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// The last of this run of string formatters before the second function-returning group.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter17 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter17()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// A second function-returning formatter, the producer type expected by PartialFormatFactory02.
    /// </summary>
    [Serializable]
    internal class PrintfFuncFormatter02 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal PrintfFuncFormatter02()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        // As with PrintfFuncFormatter01, the result still needs one string before it yields text.
        FSharpFunc<string, string> stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same forwarding wrapper as WrappedStringFunc01; it is the type that PartialFormatFactory02
    /// returns.
    /// </summary>
    [Serializable]
    internal class WrappedStringFunc02 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Wrapped;

      internal WrappedStringFunc02(FSharpFunc<string, string> wrapped)
      {
        this.Wrapped = wrapped;
      }

      public override string Invoke(string arg10)
      {
        // A null Wrapped throws NullReferenceException here, not at construction.
        return Wrapped.Invoke(arg10);
      }
    }

    /// <summary>
    /// Works like PartialFormatFactory01, but wraps the producer's result in WrappedStringFunc02.
    /// </summary>
    [Serializable]
    internal class PartialFormatFactory02 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Producer;

      internal PartialFormatFactory02(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> producer)
      {
        this.Producer = producer;
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // A null tuple fails at the Item1 read, so the producer is never called in that case.
        FSharpFunc<string, string> fSharpFunc = Producer.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, ((PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)item2)));
        // The caller sees a WrappedStringFunc02, and invoking it gives the same string as invoking
        // the producer's function directly.
        return new WrappedStringFunc02(fSharpFunc);
      }
    }

    /// <summary>
    /// String formatter; the tuple is split and passed to the lookup unchanged.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter18 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter18()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Same contract as PrintfStringFormatter18.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter19 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter19()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// String formatter with no fields.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter20 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter20()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// The last string formatter in the file; same body as the others.
    /// </summary>
    [Serializable]
    internal class PrintfStringFormatter21 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PrintfStringFormatter21()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> item2 = tupledArg.Item2;
        string stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Third function-returning formatter; its result expects one more string.
    /// </summary>
    [Serializable]
    internal class PrintfFuncFormatter03 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal PrintfFuncFormatter03()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        FSharpFunc<string, string> stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Forwarding wrapper returned by PartialFormatFactory03.
    /// </summary>
    [Serializable]
    internal class WrappedStringFunc03 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Wrapped;

      internal WrappedStringFunc03(FSharpFunc<string, string> wrapped)
      {
        this.Wrapped = wrapped;
      }

      public override string Invoke(string arg10)
      {
        // Pure delegation: no checks, no caching.
        return Wrapped.Invoke(arg10);
      }
    }

    /// <summary>
    /// Adapter for the third group; the producer comes in through the constructor.
    /// </summary>
    [Serializable]
    internal class PartialFormatFactory03 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Producer;

      internal PartialFormatFactory03(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> producer)
      {
        this.Producer = producer;
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // The same format object is handed on, viewed through its four-parameter base type.
        FSharpFunc<string, string> fSharpFunc = Producer.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, ((PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)item2)));
        // A new WrappedStringFunc03 is created on each call.
        return new WrappedStringFunc03(fSharpFunc);
      }
    }

    /// <summary>
    /// Fourth function-returning formatter, with the same one-string-pending result type as the
    /// others in that group.
    /// </summary>
    [Serializable]
    internal class PrintfFuncFormatter04 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal PrintfFuncFormatter04()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        FSharpFunc<string, string> stringFunc = SR.GetStringFunc(item, item2);
        return stringFunc;
      }
    }

    /// <summary>
    /// Forwarding wrapper returned by PartialFormatFactory04.
    /// </summary>
    [Serializable]
    internal class WrappedStringFunc04 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Wrapped;

      internal WrappedStringFunc04(FSharpFunc<string, string> wrapped)
      {
        this.Wrapped = wrapped;
      }

      public override string Invoke(string arg10)
      {
        // Returns whatever Wrapped produces for arg10.
        return Wrapped.Invoke(arg10);
      }
    }

    /// <summary>
    /// Adapter for the fourth group, built the same way as PartialFormatFactory01.
    /// </summary>
    [Serializable]
    internal class PartialFormatFactory04 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Producer;

      internal PartialFormatFactory04(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> producer)
      {
        this.Producer = producer;
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // The cast does not copy the format; the producer receives the caller's object.
        FSharpFunc<string, string> fSharpFunc = Producer.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, ((PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)item2)));
        // The wrapper keeps a reference to the producer's function for its later calls.
        return new WrappedStringFunc04(fSharpFunc);
      }
    }

    [Serializable]
    internal partial class PrintfNestedFuncFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// The printer type is a function that returns a function, so the result takes two strings
      /// one at a time.
      /// </summary>
      internal PrintfNestedFuncFormatter()
      {
      }

      /// <summary>
      /// result.Invoke(a) returns an FSharpFunc&lt;string, string&gt;, and only calling Invoke(b)
      /// on that yields the final string.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> item2 = tupledArg.Item2;
        // The same lookup as PrintfFuncFormatter04, one curried string deeper.
        FSharpFunc<string, FSharpFunc<string, string>> stringFunc = SR.GetStringFunc(item, item2);
        // The curried function is returned without applying either string.
        return stringFunc;
      }
    }
  }
}
