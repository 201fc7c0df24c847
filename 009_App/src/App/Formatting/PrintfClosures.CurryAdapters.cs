/*
 * Turns a resource key plus an F# printf format into a curried function of strings, then rewraps
 * every partial application of that function so each step returns one of the closures declared
 * here. Binders (PrintfBinderWithTuple, PrintfTupleBinder3, PrintfTupleBinder7) hold a function
 * field, give it the key and format, and wrap what it returns. Formatters
 * (ResourceStringFormatter, ResourceStringTupleFormatter) hold nothing and hand the key and format
 * straight to FSComp.SR.GetStringFunc. Curry adapters form chains, such as StringCurry7Adapter
 * down to StringFuncAdapter22, where each Invoke applies one string to its Target and wraps the
 * function left over in the adapter one size smaller.
 */
using System;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
using Operators = Microsoft.FSharp.Core.Operators;

namespace App.Formatting
{
  internal static partial class PrintfClosures
  {
    /// <summary>
    /// Binds a five-argument format. It accepts the key together with a format whose last type
    /// parameter records its five string arguments as a tuple, and returns a curried function of
    /// five strings.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfBinderWithTuple : FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string,string,string>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> 
    {
      /// <summary>
      /// The hidden attribute keeps this field out of debugger variable windows. The field holds
      /// the function that does the real work and receives the format typed without its tuple
      /// parameter. It must be non-null before Invoke runs, because Invoke dereferences it without
      /// a check.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> Transform;
      /// <summary>
      /// Only stores the function. Nothing is called until Invoke runs, so a null argument is not
      /// detected here.
      /// </summary>
      internal PrintfBinderWithTuple(FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> transform) : base()
      {
        this.Transform = transform;
      }
      /// <summary>
      /// Splits the tuple, hands key and format on to Transform, and wraps the curried result. The
      /// wrapped function therefore receives exactly the same key and format object that came in.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> Invoke(Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string,string,string>>> tupledArg)
      {
        string key = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string,string,string>> format = tupledArg.Item2;
        // PrintfFormat with five type parameters derives from the four-parameter PrintfFormat in
        // FSharp.Core, so this cast is an upcast. It always succeeds and passes the same format
        // object, now typed as Transform expects.
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> func = this.Transform.Invoke(new Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string>>(key, (global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>,Microsoft.FSharp.Core.Unit,string,string>)format));
        // The function from Transform is not returned directly. CurriedStringQuintWrapper receives
        // it, and callers get that wrapper as the five-string curried function.
        return new CurriedStringQuintWrapper(func);
      }
    }

    /// <summary>
    /// A stateless closure for three-argument formats. Because it captures nothing, one instance
    /// can serve any number of calls.
    /// </summary>
    [global::System.Serializable]
    internal class ResourceStringFormatter : FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> 
    {
      /// <summary>
      /// No fields to set. All behaviour comes from the key and format passed to Invoke.
      /// </summary>
      internal ResourceStringFormatter() : base()
      {
      }
      /// <summary>
      /// The format here already has four type parameters, with no tuple one, so it matches what
      /// GetStringFunc is given without any cast.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
      {
        string key = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string> format = tupledArg.Item2;
        // The key and format go unchanged to FSComp.SR.GetStringFunc, and its curried three-string
        // function is returned as is, without an adapter around it.
        return FSComp.SR.GetStringFunc(key, format);
      }
    }

    /// <summary>
    /// The final link of the three-string chain. At this point two arguments have already been
    /// applied, and only the last one is missing.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncAdapter3 : FSharpFunc<string,string> 
    {
      /// <summary>
      /// The remaining one-argument function, produced by StringFuncCurryAdapter after it applied
      /// the second string.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,string> Target;
      internal StringFuncAdapter3(FSharpFunc<string,string> target) : base()
      {
        this.Target = target;
      }
      /// <summary>
      /// Forwards the third string and returns the target's result unchanged. A null target causes
      /// a NullReferenceException here.
      /// </summary>
      public override string Invoke(string arg)
      {
        return this.Target.Invoke(arg);
      }
    }

    /// <summary>
    /// The middle link of the three-string chain. It applies one argument and hands on an adapter
    /// that waits for the last one.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncCurryAdapter : FSharpFunc<string,FSharpFunc<string,string>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,string>> Target;
      internal StringFuncCurryAdapter(FSharpFunc<string,FSharpFunc<string,string>> target) : base()
      {
        this.Target = target;
      }
      /// <summary>
      /// For example, with Target g, Invoke("b") computes g.Invoke("b") = h and returns
      /// StringFuncAdapter3(h). A later call of Invoke("c") on that adapter then yields
      /// h.Invoke("c").
      /// </summary>
      public override FSharpFunc<string,string> Invoke(string arg)
      {
        // The argument is applied to the target at once, not kept for later, so any work or
        // exception inside the target happens at this step.
        FSharpFunc<string,string> next = this.Target.Invoke(arg);
        // A new adapter is created on each call and Target is never changed. A partial application
        // can therefore be reused with different following arguments.
        return new StringFuncAdapter3(next);
      }
    }

    /// <summary>
    /// The outer link of the three-string chain that PrintfTupleBinder3 returns.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry3Adapter2 : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Target;
      internal StringCurry3Adapter2(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> target) : base()
      {
        this.Target = target;
      }
      /// <summary>
      /// Applies the first string. The chain runs StringCurry3Adapter2 to StringFuncCurryAdapter to
      /// StringFuncAdapter3, one layer for each argument still to come.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,string>> next = this.Target.Invoke(arg);
        // The two-argument remainder is wrapped so that the next call also passes through an
        // adapter.
        return new StringFuncCurryAdapter(next);
      }
    }

    /// <summary>
    /// The three-argument version of PrintfBinderWithTuple. The format carries a
    /// Tuple&lt;string,string,string&gt; type parameter, and the result is wrapped in
    /// StringCurry3Adapter2.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfTupleBinder3 : FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> 
    {
      /// <summary>
      /// Receives the key and the format already upcast, and returns the curried three-string
      /// function that gets wrapped. Like the other function fields, it must be set before Invoke
      /// is called.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> Transform;
      internal PrintfTupleBinder3(FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> transform) : base()
      {
        this.Transform = transform;
      }
      /// <summary>
      /// Takes the key and the three-argument format as one tuple argument and returns a curried
      /// function of three strings.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Invoke(Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string>>> tupledArg)
      {
        string key = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string>> format = tupledArg.Item2;
        // Upcast from the five-parameter PrintfFormat to its four-parameter base class. The object
        // is the same, so Transform sees the format the caller supplied.
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> func = this.Transform.Invoke(new Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>>(key, (global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>,Microsoft.FSharp.Core.Unit,string,string>)format));
        // The caller gets the adapter chain, not the raw function. Supplying "a", "b" and "c" in
        // turn still applies each string to the function from Transform as it arrives.
        return new StringCurry3Adapter2(func);
      }
    }

    /// <summary>
    /// The seven-argument counterpart of ResourceStringFormatter. It holds no state and also
    /// delegates to FSComp.SR.GetStringFunc.
    /// </summary>
    [global::System.Serializable]
    internal class ResourceStringTupleFormatter : FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>>> 
    {
      internal ResourceStringTupleFormatter() : base()
      {
      }
      /// <summary>
      /// The format is typed with seven nested string functions, so the function returned expects
      /// seven strings, applied one at a time.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>> Invoke(Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string>> tupledArg)
      {
        string key = tupledArg.Item1;
        global::Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string> format = tupledArg.Item2;
        // The result from GetStringFunc is returned without wrapping. Only the adapter chain below
        // adds layers around seven-string functions.
        return FSComp.SR.GetStringFunc(key, format);
      }
    }

    /// <summary>
    /// The last link of the seven-string chain. It does the same as StringFuncAdapter3 and forwards
    /// a single argument.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncAdapter22 : FSharpFunc<string,string> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,string> Target;
      internal StringFuncAdapter22(FSharpFunc<string,string> target) : base()
      {
        this.Target = target;
      }
      /// <summary>
      /// Applies the seventh string and returns the formatted result of the target unchanged.
      /// </summary>
      public override string Invoke(string arg)
      {
        return this.Target.Invoke(arg);
      }
    }

    /// <summary>
    /// The sixth link of the seven-string chain. It applies one string and wraps the
    /// single-argument remainder in StringFuncAdapter22.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry2Adapter : FSharpFunc<string,FSharpFunc<string,string>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,string>> Target;
      internal StringCurry2Adapter(FSharpFunc<string,FSharpFunc<string,string>> target) : base()
      {
        this.Target = target;
      }
      public override FSharpFunc<string,string> Invoke(string arg)
      {
        FSharpFunc<string,string> next = this.Target.Invoke(arg);
        // Ends the chain. The next call on the returned adapter supplies the final argument.
        return new StringFuncAdapter22(next);
      }
    }

    /// <summary>
    /// The fifth link. It applies one string and passes the two-argument remainder to
    /// StringCurry2Adapter.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry3Adapter22 : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Target;
      internal StringCurry3Adapter22(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> target) : base()
      {
        this.Target = target;
      }
      public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,string>> next = this.Target.Invoke(arg);
        // Each adapter only knows the one smaller than itself, so the order of the chain is fixed
        // by these constructor calls.
        return new StringCurry2Adapter(next);
      }
    }

    /// <summary>
    /// The fourth link, with four strings still missing when Invoke is called.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry4Adapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> Target;
      internal StringCurry4Adapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> target) : base()
      {
        this.Target = target;
      }
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>> next = this.Target.Invoke(arg);
        // Moves to the three-argument adapter of the seven-string chain, StringCurry3Adapter22. It
        // does not use StringCurry3Adapter2, which belongs to the three-string chain.
        return new StringCurry3Adapter22(next);
      }
    }

    /// <summary>
    /// The third link, waiting for five strings.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry5Adapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> Target;
      internal StringCurry5Adapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> target) : base()
      {
        this.Target = target;
      }
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>> next = this.Target.Invoke(arg);
        // Applies one string and wraps the four-argument remainder, so the adapter returned wants
        // four more.
        return new StringCurry4Adapter(next);
      }
    }

    /// <summary>
    /// The second link, waiting for six strings.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry6Adapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> Target;
      internal StringCurry6Adapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> target) : base()
      {
        this.Target = target;
      }
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>> next = this.Target.Invoke(arg);
        // Each call to Invoke adds exactly one new object for the next step. A full seven-argument
        // application therefore allocates seven adapters besides whatever the target creates.
        return new StringCurry5Adapter(next);
      }
    }

    /// <summary>
    /// The outer link of the seven-string chain. For example, applying s1 to s7 in turn goes
    /// 7→6→5→4→3→2→1 and returns the target's result for all seven strings.
    /// </summary>
    [global::System.Serializable]
    internal class StringCurry7Adapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>> 
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>> Target;
      internal StringCurry7Adapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>> target) : base()
      {
        this.Target = target;
      }
      /// <summary>
      /// Applies the first of seven strings to the target immediately and hands back the
      /// six-argument adapter.
      /// </summary>
      public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> Invoke(string arg)
      {
        FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>> next = this.Target.Invoke(arg);
        // Only one argument is consumed per layer. A caller that applies all seven arguments at
        // once still passes through every Invoke in order.
        return new StringCurry6Adapter(next);
      }
    }

    [global::System.Serializable]
    internal partial class PrintfTupleBinder7 : FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string,Tuple<string,string,string,string,string,string,string>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>>> 
    {
      /// <summary>
      /// Plays the part that Transform plays in the other binders. It receives the key and a
      /// seven-argument format without the tuple parameter, and builds the curried seven-string
      /// function. The hidden attribute keeps it out of debugger views.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>>> FormatBuilder;
      /// <summary>
      /// The seven-argument binder. Its format carries a Tuple of seven strings, and its output is
      /// a curried function of seven strings.
      /// </summary>
      internal PrintfTupleBinder7(FSharpFunc<Tuple<string,Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>>>>>>,Microsoft.FSharp.Core.Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,FSharpFunc<string,string>>>>>>>> formatBuilder) : base()
      {
        // Only stores the builder. It must be non-null before anything calls it.
        this.FormatBuilder = formatBuilder;
      }
    }
  }
}
