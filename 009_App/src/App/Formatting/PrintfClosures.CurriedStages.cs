/*
 * Turns tupled (name, format) formatting functions into curried closures that take one, two or
 * three string arguments and end in a string. Each adapter that takes a tuple (PartialFormatCurry,
 * PartialFormatWrapper, ChainedPartialFormat, CurriedFormatPartial, TripleCurriedPartial,
 * TripleCurriedPartialWrapper) gets a format with a fifth type argument. It hands the same name
 * and format object to its Step as the four-parameter PrintfFormat base type. It then wraps
 * whatever function Step returns in a chain of forwarders. The Resource* classes have exactly the
 * signature a Step needs and pass both parts to FSComp.SR.GetStringFunc. Each forwarder calls the
 * function it holds only when its own argument arrives, and wraps any further function in the
 * next-stage forwarder.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
  static partial class PrintfClosures
  {
    [Serializable]
    internal partial class StringFuncForwarder6 : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that Invoke delegates to. The constructor sets it, and the debugger's variable
      /// view hides it. If it is null, the first Invoke throws NullReferenceException.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal StringFuncForwarder6(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Hands the one argument to Inner and returns that string unchanged. This type is the last
      /// stage of the chain that PartialFormatCurry builds.
      /// </summary>
      public override string Invoke(string arg10)
      {
        return this.Inner.Invoke(arg10);
      }
    }
    [Serializable]
    internal class PartialFormatCurry : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Tupled function that builds the underlying formatter from a name and a four-parameter
      /// format. ResourceFormatString has this signature.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Step;
      internal PartialFormatCurry(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> step)
      {
        this.Step = step;
      }
      /// <summary>
      /// Step runs once for each call to this method, before any string argument is supplied, so
      /// its work is not repeated for later arguments. Example: Invoke((n, f)) calls Step((n, f)),
      /// which returns g, and the result is StringFuncForwarder6(g). Calling that with "x" returns
      /// g.Invoke("x").
      /// </summary>
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // A new tuple is needed because Step's parameter type names the four-parameter
        // PrintfFormat. The same format object goes in, since the five-parameter type derives from
        // that base. A null tupledArg throws at Item1 before Step is reached.
        FSharpFunc<string, string> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, item2));
        return new PrintfClosures.StringFuncForwarder6(endK);
      }
    }
    /// <summary>
    /// Stateless Step target for one-argument adapters. It passes the name and format to
    /// FSComp.SR.GetStringFunc and types the result as a string-to-string function.
    /// </summary>
    [Serializable]
    internal class ResourceFormatString : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal ResourceFormatString()
      {
      }
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        // Both parts go through untouched, so GetStringFunc alone decides how an unknown, empty or
        // null name is handled.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(item, item2);
      }
    }
    [Serializable]
    internal class StringFuncWrapper4 : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that this final one-argument stage calls. PartialFormatWrapper supplies it from
      /// Step's result.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal StringFuncWrapper4(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns Inner's result for the one argument, with no change.
      /// </summary>
      public override string Invoke(string arg10)
      {
        return this.Inner.Invoke(arg10);
      }
    }
    /// <summary>
    /// Same tupled-to-curried adaptation as PartialFormatCurry. The only difference is that Step's
    /// result is wrapped in StringFuncWrapper4.
    /// </summary>
    [Serializable]
    internal class PartialFormatWrapper : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Step;
      internal PartialFormatWrapper(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> step)
      {
        this.Step = step;
      }
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // Step's result is not returned directly: it is wrapped, so every call made on the
        // returned function passes through StringFuncWrapper4.
        FSharpFunc<string, string> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, item2));
        return new PrintfClosures.StringFuncWrapper4(endK);
      }
    }
    /// <summary>
    /// Body is identical to ResourceFormatString: a stateless Step target that builds a
    /// one-argument string function through FSComp.SR.GetStringFunc.
    /// </summary>
    [Serializable]
    internal class ResourceFormatFallback : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>>
    {
      internal ResourceFormatFallback()
      {
      }
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> item2 = tupledArg.Item2;
        // No defaulting or error handling is done here. Any exception GetStringFunc throws reaches
        // the caller of Invoke.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, string>>(item, item2);
      }
    }
    [Serializable]
    internal class ChainedStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that this single stage calls. ChainedPartialFormat supplies it from Step's
      /// result.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal ChainedStringFunc(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Gives back Inner's string for the argument, unchanged.
      /// </summary>
      public override string Invoke(string arg10)
      {
        return this.Inner.Invoke(arg10);
      }
    }
    /// <summary>
    /// Third one-argument adapter of the same shape. Step's result ends in ChainedStringFunc.
    /// </summary>
    [Serializable]
    internal class ChainedPartialFormat : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> Step;
      internal ChainedPartialFormat(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> step)
      {
        this.Step = step;
      }
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        // Step is invoked right away, so any failure inside it surfaces from this Invoke and not
        // from a later string call.
        FSharpFunc<string, string> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(item, item2));
        return new PrintfClosures.ChainedStringFunc(endK);
      }
    }
    /// <summary>
    /// Two-argument counterpart of ResourceFormatString. The format's first type argument, and so
    /// the result, is a function that takes a string and returns a string-to-string function.
    /// </summary>
    [Serializable]
    internal class CurriedResourceFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      internal CurriedResourceFormatter()
      {
      }
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> item2 = tupledArg.Item2;
        // The generic argument is the nested function type, so the returned value can be applied
        // one string at a time.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, string>>>(item, item2);
      }
    }
    [Serializable]
    internal class SecondStageStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that receives the second argument. CurriedStringForwarder obtains it by applying
      /// the first argument.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal SecondStageStringFunc(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Last stage of the two-argument chain. It returns Inner's string for the second argument.
      /// </summary>
      public override string Invoke(string arg20)
      {
        return this.Inner.Invoke(arg20);
      }
    }
    [Serializable]
    internal class CurriedStringForwarder : FSharpFunc<string, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Two-stage function that Step returns in CurriedFormatPartial. Only its first application
      /// happens here.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;
      internal CurriedStringForwarder(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies the first argument to Inner, which returns a one-argument function. That function
      /// is wrapped rather than returned, so the second argument also passes through a
      /// PrintfClosures type. Calling this twice with different first arguments builds two
      /// independent second stages.
      /// </summary>
      public override FSharpFunc<string, string> Invoke(string arg10)
      {
        FSharpFunc<string, string> endK = this.Inner.Invoke(arg10);
        return new PrintfClosures.SecondStageStringFunc(endK);
      }
    }
    /// <summary>
    /// Two-argument adapter. The format's fifth type argument is Tuple&lt;string, string&gt;, but
    /// Step sees only the four-parameter base type.
    /// </summary>
    [Serializable]
    internal class CurriedFormatPartial : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> Step;
      internal CurriedFormatPartial(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, string>>> step)
      {
        this.Step = step;
      }
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
        // Example: Invoke((n, f)) calls Step to get g and returns CurriedStringForwarder(g).
        // Applying "a" then calls g("a") to get h and returns SecondStageStringFunc(h). Applying
        // "b" then returns h("b").
        FSharpFunc<string, FSharpFunc<string, string>> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>>(item, item2));
        return new PrintfClosures.CurriedStringForwarder(endK);
      }
    }
    /// <summary>
    /// Three-argument counterpart of the resource formatters. GetStringFunc is typed to return a
    /// function that takes three strings one at a time.
    /// </summary>
    [Serializable]
    internal class TripleCurriedResourceFormatter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      internal TripleCurriedResourceFormatter()
      {
      }
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> item2 = tupledArg.Item2;
        // The returned function is used as is. TripleCurriedPartial adds the forwarder chain
        // around it.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, item2);
      }
    }
    [Serializable]
    internal class ThirdStageStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that takes the third argument. SecondStageCurriedFunc gets it by applying the
      /// second argument.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal ThirdStageStringFunc(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// End of the first three-argument chain: returns Inner's string for the third argument.
      /// </summary>
      public override string Invoke(string arg30)
      {
        return this.Inner.Invoke(arg30);
      }
    }
    [Serializable]
    internal class SecondStageCurriedFunc : FSharpFunc<string, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Function still waiting for the second and third arguments.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;
      internal SecondStageCurriedFunc(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies the second argument and wraps the function that comes back in
      /// ThirdStageStringFunc, so the third argument is forwarded too.
      /// </summary>
      public override FSharpFunc<string, string> Invoke(string arg20)
      {
        FSharpFunc<string, string> endK = this.Inner.Invoke(arg20);
        return new PrintfClosures.ThirdStageStringFunc(endK);
      }
    }
    [Serializable]
    internal class CurriedStageFunc : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// Full three-stage function that Step returns in TripleCurriedPartial.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
      internal CurriedStageFunc(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies the first argument only. The other two arguments flow through
      /// SecondStageCurriedFunc and then ThirdStageStringFunc.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
      {
        FSharpFunc<string, FSharpFunc<string, string>> endK = this.Inner.Invoke(arg10);
        return new PrintfClosures.SecondStageCurriedFunc(endK);
      }
    }
    /// <summary>
    /// Three-argument adapter whose format has Tuple&lt;string, string, string&gt; as its fifth
    /// type argument. Its result starts the CurriedStageFunc chain.
    /// </summary>
    [Serializable]
    internal class TripleCurriedPartial : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Step;
      internal TripleCurriedPartial(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> step)
      {
        this.Step = step;
      }
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
        // Example with arguments "a", "b" and "c": Step((n, f)) returns p, and the result is
        // CurriedStageFunc(p). Applying "a" gives SecondStageCurriedFunc(p("a")). Applying "b"
        // gives ThirdStageStringFunc(p("a")("b")). Applying "c" returns p("a")("b")("c"). Step
        // runs only here; each later stage calls only the function it holds.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(item, item2));
        return new PrintfClosures.CurriedStageFunc(endK);
      }
    }
    /// <summary>
    /// Same body as TripleCurriedResourceFormatter: a stateless three-argument Step target backed
    /// by FSComp.SR.GetStringFunc.
    /// </summary>
    [Serializable]
    internal class ResourceFormatterCurried3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      internal ResourceFormatterCurried3()
      {
      }
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> item2 = tupledArg.Item2;
        // The name and format pass through unchanged. Any exception from the lookup surfaces here,
        // when the tuple is applied.
        return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, item2);
      }
    }
    [Serializable]
    internal class FinalStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Function that receives the third argument in the chain that starts at OuterCurriedFunc.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;
      internal FinalStringFunc(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns Inner's string for the third argument, unchanged.
      /// </summary>
      public override string Invoke(string arg30)
      {
        return this.Inner.Invoke(arg30);
      }
    }
    [Serializable]
    internal class FinalCurriedFunc : FSharpFunc<string, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Function still waiting for the second and third arguments in the OuterCurriedFunc chain.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;
      internal FinalCurriedFunc(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies the second argument and wraps the resulting function in FinalStringFunc for the
      /// last argument.
      /// </summary>
      public override FSharpFunc<string, string> Invoke(string arg20)
      {
        FSharpFunc<string, string> endK = this.Inner.Invoke(arg20);
        return new PrintfClosures.FinalStringFunc(endK);
      }
    }
    [Serializable]
    internal class OuterCurriedFunc : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// Three-stage function that Step returns in TripleCurriedPartialWrapper.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
      internal OuterCurriedFunc(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
      {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies the first argument and passes the remaining two stages on through
      /// FinalCurriedFunc.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
      {
        FSharpFunc<string, FSharpFunc<string, string>> endK = this.Inner.Invoke(arg10);
        return new PrintfClosures.FinalCurriedFunc(endK);
      }
    }
    [Serializable]
    internal partial class TripleCurriedPartialWrapper : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// Tupled builder for the three-argument function. It is called once for each Invoke, with
      /// the format recast to its four-parameter base type.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Step;
      internal TripleCurriedPartialWrapper(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> step)
      {
        this.Step = step;
      }
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        // A null tupledArg throws NullReferenceException here, before Step is called.
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
        // As TripleCurriedPartial, but the result goes through the second chain:
        // OuterCurriedFunc, then FinalCurriedFunc, then FinalStringFunc.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> endK = this.Step.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(item, item2));
        return new PrintfClosures.OuterCurriedFunc(endK);
      }
    }
  }
}
