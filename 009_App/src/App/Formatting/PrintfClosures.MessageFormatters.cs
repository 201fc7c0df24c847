/*
 * Closure objects in F# function form that turn a resource name plus a printf-style format into
 * message text or into functions that build it. Most classes unpack a (resource name, format)
 * tuple and hand both parts to FSComp.SR.GetStringFunc, returning either a finished string or a
 * string-to-string function, depending on the format's first type argument. The currier and
 * wrapper classes hold an inner function that expects the four-type-argument PrintfFormat. They
 * upcast the five-type-argument format they receive, call that inner function and wrap its result
 * in another closure, so the caller still gets a chain of single-argument functions. No state is
 * shared between classes; each wrapper's only state is the inner function given to its
 * constructor.
 */
using System;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
  internal static partial class PrintfClosures
  {
    /// <summary>
    /// Curried three-string function: each Invoke takes one string and returns an object that waits
    /// for the next, until a string comes back.
    /// </summary>
    [Serializable]
    internal class StringCurrier : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// Hidden from debugger variable windows. Because the class is Serializable, this field is
      /// serialized with it, so that only succeeds if the wrapped closure's runtime type can be
      /// serialized too.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunction;

      /// <summary>
      /// Stores the function without a null check; a null argument shows up only later, as a
      /// NullReferenceException on the first Invoke.
      /// </summary>
      internal StringCurrier(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      /// <summary>
      /// Applies just the first argument. Example: for f.Invoke("a").Invoke("b").Invoke("c"), this
      /// call runs InnerFunction.Invoke("a") and returns a new object built around the two-argument
      /// remainder; "b" and "c" go to that object, not to this one.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string first)
      {
        // The inner function is partly applied here, so any work it does on its first argument
        // happens now, before the other two strings arrive.
        FSharpFunc<string, FSharpFunc<string, string>> rest = this.InnerFunction.Invoke(first);
        // The remainder is wrapped rather than returned directly, so the caller's next call goes
        // through an ApplyStringFuncPairD instance built around rest.
        return new PrintfClosures.ApplyStringFuncPairD(rest);
      }
    }

    /// <summary>
    /// Adapter from a tupled (resource name, five-type-argument format) input to the three-string
    /// curried result. The heavy lifting is done by InnerCurried; this class only reshapes the
    /// format argument and wraps the result in StringCurrier.
    /// </summary>
    [Serializable]
    internal class TupledFormatCurrier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// Its parameter takes the four-type-argument PrintfFormat, not the five-type-argument one
      /// this class accepts, which is why Invoke must convert before calling it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> InnerCurried;

      /// <summary>
      /// No null check; the function is first used inside Invoke.
      /// </summary>
      internal TupledFormatCurrier(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> innerCurried)
      {
        this.InnerCurried = innerCurried;
      }

      /// <summary>
      /// Example trace: Invoke(("R", fmt)) splits the tuple, calls InnerCurried.Invoke(("R", fmt
      /// viewed as the four-argument type)), gets a curried function g, and returns
      /// StringCurrier(g).
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        // A null tupledArg throws NullReferenceException here, before InnerCurried is touched.
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> newFormat = tupledArg.Item2;
        // In FSharp.Core the five-type-argument PrintfFormat derives from the four-type-argument
        // one, so this cast is an upcast: a non-null format always converts, and a null one passes
        // through as null. A new tuple is built because Tuple types with different type arguments
        // do not convert into each other.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerFunction = this.InnerCurried.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(resourceName, (PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>) newFormat));
        // Wrapping in StringCurrier keeps the result curried one string at a time instead of
        // handing back the raw inner function.
        return new PrintfClosures.StringCurrier(innerFunction);
      }
    }

    /// <summary>
    /// Stateless lookup closure: the only way to build one is the parameterless constructor, and
    /// every call depends only on its argument.
    /// </summary>
    [Serializable]
    internal class ErrorMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ErrorMessageFormatter()
      {
      }

      /// <summary>
      /// The format's first type argument is string, so F# printf rules make it take no further
      /// values; the result is already the finished text.
      /// </summary>
      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        // Item1 must be the resource name and Item2 the format; swapping their roles in the tuple
        // would not compile, since the types differ.
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        // Both parts go to GetStringFunc with the result type fixed to string; whatever it returns
        // or throws passes straight back to the caller.
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Body matches ErrorMessageFormatter line for line. The classes share no code, so a change to
    /// how the lookup is called has to be made in each of them separately.
    /// </summary>
    [Serializable]
    internal class WarningMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal WarningMessageFormatter()
      {
      }

      /// <summary>
      /// A null tupledArg throws NullReferenceException when Item1 is read.
      /// </summary>
      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same tuple-in, string-out lookup as the classes above.
    /// </summary>
    [Serializable]
    internal class NoteMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal NoteMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup as ErrorMessageFormatter; only the class identity differs.
    /// </summary>
    [Serializable]
    internal class HintMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal HintMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; holds no fields, so a single instance can be reused freely.
    /// </summary>
    [Serializable]
    internal class TokenMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal TokenMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern as the string-returning formatters above.
    /// </summary>
    [Serializable]
    internal class TypeMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal TypeMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; the result type is string because the format needs no further values.
    /// </summary>
    [Serializable]
    internal class ValueMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ValueMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern as ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class ModuleMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ModuleMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class MemberMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal MemberMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class ParameterMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ParameterMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class LocalMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal LocalMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class EventMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal EventMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class FieldMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal FieldMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class PropertyMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal PropertyMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class IndexMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal IndexMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class MethodMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal MethodMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class NamespaceMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal NamespaceMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class AssemblyMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal AssemblyMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same lookup pattern; identical body.
    /// </summary>
    [Serializable]
    internal class ResultMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ResultMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Unlike the string formatters, the format's first type argument here is FSharpFunc&lt;string,
    /// string&gt;. Under F# printf rules that means one string is still missing, so the result is a
    /// function that takes that string and returns the text.
    /// </summary>
    [Serializable]
    internal class FunctionMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal FunctionMessageFormatter()
      {
      }

      /// <summary>
      /// Example: Invoke(("R", fmt)).Invoke("x") first does the lookup, then supplies "x" to the
      /// returned function to get the final string.
      /// </summary>
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = tupledArg.Item2;
        // The generic argument to GetStringFunc must match the format's first type argument; here
        // both are FSharpFunc<string, string>.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Pass-through closure: it adds no behaviour of its own and exists so a string-to-string
    /// result can be handed out as an instance of this class.
    /// </summary>
    [Serializable]
    internal class DelegatingStringFunction : FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFunction;

      /// <summary>
      /// A null innerFunction is stored as-is and fails only when Invoke runs.
      /// </summary>
      internal DelegatingStringFunction(FSharpFunc<string, string> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      /// <summary>
      /// The argument goes to InnerFunction unchanged, and its result or exception comes back
      /// unchanged.
      /// </summary>
      public override string Invoke(string value)
      {
        return this.InnerFunction.Invoke(value);
      }
    }

    /// <summary>
    /// One-string counterpart of TupledFormatCurrier: it upcasts the five-type-argument format,
    /// calls InnerCurried and wraps the resulting function in DelegatingStringFunction.
    /// </summary>
    [Serializable]
    internal class FunctionFormatCurrier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Its parameter uses the four-type-argument PrintfFormat, so Invoke has to convert before
      /// calling it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> InnerCurried;

      internal FunctionFormatCurrier(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> innerCurried)
      {
        this.InnerCurried = innerCurried;
      }

      /// <summary>
      /// Example trace: Invoke(("R", fmt)) gives h = InnerCurried.Invoke(("R", fmt)), then
      /// DelegatingStringFunction(h), whose Invoke("x") returns h.Invoke("x").
      /// </summary>
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> newFormat = tupledArg.Item2;
        // Upcast to the base PrintfFormat type; it cannot fail for a non-null format. The tuple is
        // rebuilt because the tuple type's arguments change.
        FSharpFunc<string, string> innerFunction = this.InnerCurried.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(resourceName, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>) newFormat));
        // Each call returns a fresh wrapper; two calls with the same tuple give distinct objects
        // around possibly distinct inner functions.
        return new PrintfClosures.DelegatingStringFunction(innerFunction);
      }
    }

    /// <summary>
    /// String-returning lookup, identical to ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class ContextMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal ContextMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// String-returning lookup, identical to ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class DetailMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal DetailMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// String-returning lookup, identical to ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class SummaryMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal SummaryMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// String-returning lookup, identical to ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class OutputMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal OutputMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same one-string-hole lookup as FunctionMessageFormatter; it returns a function still waiting
    /// for its string.
    /// </summary>
    [Serializable]
    internal class FunctionDetailFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal FunctionDetailFormatter()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = tupledArg.Item2;
        // The returned function does nothing with a string until the caller invokes it.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Same shape as DelegatingStringFunction: it holds one function and forwards every call to it.
    /// </summary>
    [Serializable]
    internal class ForwardingStringFunction : FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFunction;

      internal ForwardingStringFunction(FSharpFunc<string, string> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      /// <summary>
      /// No extra work or checks; the result is whatever InnerFunction returns for the same value.
      /// </summary>
      public override string Invoke(string value)
      {
        return this.InnerFunction.Invoke(value);
      }
    }

    /// <summary>
    /// Same steps as FunctionFormatCurrier, except that the result is wrapped in
    /// ForwardingStringFunction.
    /// </summary>
    [Serializable]
    internal class FunctionFormatWrapper : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Expects the four-type-argument format, so Invoke converts the incoming one first.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> InnerCurried;

      internal FunctionFormatWrapper(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> innerCurried)
      {
        this.InnerCurried = innerCurried;
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> newFormat = tupledArg.Item2;
        // Same upcast and tuple rebuild as in FunctionFormatCurrier; a null Item2 passes through
        // as null.
        FSharpFunc<string, string> innerFunction = this.InnerCurried.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(resourceName, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>) newFormat));
        // The wrapper type is the only difference from FunctionFormatCurrier; both forward to the
        // inner function unchanged.
        return new PrintfClosures.ForwardingStringFunction(innerFunction);
      }
    }

    /// <summary>
    /// String-returning lookup, identical to ErrorMessageFormatter.
    /// </summary>
    [Serializable]
    internal class InputMessageFormatter : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string>
    {
      internal InputMessageFormatter()
      {
      }

      public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<string, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<string>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// One-string-hole lookup, identical in body to FunctionMessageFormatter and
    /// FunctionDetailFormatter.
    /// </summary>
    [Serializable]
    internal class FunctionSummaryFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal FunctionSummaryFormatter()
      {
      }

      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string resourceName = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = tupledArg.Item2;
        return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(resourceName, newFormat);
      }
    }

    /// <summary>
    /// Third pass-through wrapper with the same body as DelegatingStringFunction and
    /// ForwardingStringFunction.
    /// </summary>
    [Serializable]
    internal class RelayStringFunction : FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFunction;

      internal RelayStringFunction(FSharpFunc<string, string> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }

      /// <summary>
      /// Returns InnerFunction's result for the same value; exceptions from it are not caught here.
      /// </summary>
      public override string Invoke(string value)
      {
        return this.InnerFunction.Invoke(value);
      }
    }
  }
}
