/*
 * Turns F# functions built from a string and a printf-style format into chains of small closure
 * objects, each taking one argument. The tuple wrappers take a (string, format) pair. They narrow
 * the five-parameter PrintfFormat to the four-parameter base it derives from, pass the rebuilt
 * pair to a captured InnerInvoker, and wrap the function that comes back. The parameterless
 * invokers pass the pair straight to FSComp.SR.GetStringFunc and return its result, and their
 * types match the InnerInvoker fields, so they can fill them. Each forwarding wrapper applies its
 * captured function to one argument and, while arguments remain, wraps the partial result in the
 * next wrapper of its chain. Instances share no state: each holds only the function handed to its
 * constructor.
 */
namespace App.Formatting {
internal static partial class PrintfClosures { 
 [global::System.Serializable] internal partial class FormatCaptureWrapperThree : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 /// <summary>
 /// DebuggerBrowsable(Never) hides this field from debugger variable views. The constructor sets
 /// it, and nothing in this class reassigns it, so every Invoke reuses the same inner function. Its
 /// type takes the four-parameter PrintfFormat, not the five-parameter one that Invoke receives.
 /// </summary>
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerInvoker;
 /// <summary>
 /// There is no null check, so a null innerInvoker only surfaces as a NullReferenceException on the
 /// first Invoke, not here.
 /// </summary>
 internal FormatCaptureWrapperThree(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerInvoker) { 
this.InnerInvoker = innerInvoker;
 }
 /// <summary>
 /// Unpacks the pair, forwards it with the format narrowed, and wraps the returned function, so the
 /// caller still gets a FSharpFunc&lt;string,string&gt; whatever concrete type InnerInvoker
 /// produced.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
 // The five-parameter PrintfFormat derives from the four-parameter PrintfFormat with the same
 // first four type arguments, so b converts by reference with no new format object. The tuple must
 // be rebuilt because Tuple items are not covariant.
 global::Microsoft.FSharp.Core.FSharpFunc<string,string> c = this.InnerInvoker.Invoke(new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>(a, ( b )));
 // The wrapper adds one forwarding layer: calling the result with "s" returns exactly
 // c.Invoke("s"), and any exception thrown by c passes through unchanged.
 return new global::App.Formatting.PrintfClosures.ForwardToFourthCapture( ( c ) );
 } 
 } ; 
 /// <summary>
 /// Forwards one string to the function FormatCaptureWrapperThree's InnerInvoker produced.
 /// </summary>
 [global::System.Serializable] internal class ForwardToFourthCapture : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 /// <summary>
 /// Holds the function that FormatCaptureWrapperThree got back from its InnerInvoker; it is the
 /// only state this closure has.
 /// </summary>
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerFunc;
 internal ForwardToFourthCapture(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Calls InnerFunc on every invocation with no caching, so two calls with the same argument run
 /// the inner function twice.
 /// </summary>
 public override string Invoke(string arg10) { 
string b = this.InnerFunc.Invoke(arg10);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Has no fields. Its type matches the InnerInvoker field of FormatCaptureWrapperThree,
 /// PartialFormatWrapperAlt and PartialFormatWrapperB, so an instance can be passed to any of their
 /// constructors.
 /// </summary>
 [global::System.Serializable] internal class FormatStringInvoker : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 internal FormatStringInvoker() { 

 }
 /// <summary>
 /// Takes a pair whose format already has four type parameters, so unlike the tuple wrappers it
 /// needs no narrowing step.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
 // The string and the format go to FSComp.SR.GetStringFunc, instantiated at the format's printer
 // type, and its result is returned as is; any exception from that call reaches the caller.
 global::Microsoft.FSharp.Core.FSharpFunc<string,string> c = global::FSComp.SR.GetStringFunc<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(a, b); 
 return c ;
 } 
 } ; 
 /// <summary>
 /// Built only by PartialFormatWrapperAlt in this file; its behavior is the same as
 /// ForwardToFourthCapture.
 /// </summary>
 [global::System.Serializable] internal class IdentityStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerFunc;
 internal IdentityStringWrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Returns the inner result unchanged, null included, and adds no processing of its own.
 /// </summary>
 public override string Invoke(string arg10) { 
string b = this.InnerFunc.Invoke(arg10);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Follows the same steps as FormatCaptureWrapperThree: split the pair, narrow the format, call
 /// InnerInvoker, wrap the result. Only the wrapper type it returns differs.
 /// </summary>
 [global::System.Serializable] internal class PartialFormatWrapperAlt : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 /// <summary>
 /// Hidden from debugger views and set once by the constructor; a null value fails only when Invoke
 /// first runs.
 /// </summary>
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerInvoker;
 internal PartialFormatWrapperAlt(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerInvoker) { 
this.InnerInvoker = innerInvoker;
 }
 /// <summary>
 /// Accepts the five-parameter format even though InnerInvoker needs the four-parameter one; the
 /// conversion happens when the pair is rebuilt below.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
 // b is passed through the implicit base-class conversion, so InnerInvoker sees the same format
 // object the caller supplied.
 global::Microsoft.FSharp.Core.FSharpFunc<string,string> c = this.InnerInvoker.Invoke(new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>(a, ( b )));
 // Wrapping c in IdentityStringWrapper leaves results unchanged: for any s, the returned function
 // gives c.Invoke(s).
 return new global::App.Formatting.PrintfClosures.IdentityStringWrapper( ( c ) );
 } 
 } ; 
 /// <summary>
 /// Its type matches TupleFormatWrapper3's InnerInvoker field, so it can be the function that
 /// wrapper calls after narrowing its format.
 /// </summary>
 [global::System.Serializable] internal class CurriedFormatInvoker : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> { 
 internal CurriedFormatInvoker() { 

 }
 /// <summary>
 /// Returns a curried function of three strings rather than one, matching the printer type in the
 /// format's first type parameter.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
 // GetStringFunc is instantiated at string -> string -> string -> string, so the returned value
 // takes three strings one at a time before it yields a string.
 global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> c = global::FSComp.SR.GetStringFunc<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(a, b); 
 return c ;
 } 
 } ; 
 /// <summary>
 /// Last link of the three-string chain started by StringCurried3Wrapper and continued by
 /// StringCurried2Wrapper; its Invoke yields the final string.
 /// </summary>
 [global::System.Serializable] internal class StringWrapperThree : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerStringFunc;
 internal StringWrapperThree(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerStringFunc) { 
this.InnerStringFunc = innerStringFunc;
 }
 /// <summary>
 /// Applies the third and last string; the result is the value of the full three-argument
 /// application.
 /// </summary>
 public override string Invoke(string arg30) { 
string b = this.InnerStringFunc.Invoke(arg30);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Middle link of the three-string chain: it receives the second string and hands back a
 /// StringWrapperThree for the third.
 /// </summary>
 [global::System.Serializable] internal class StringCurried2Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerCurried;
 internal StringCurried2Wrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerCurried) { 
this.InnerCurried = innerCurried;
 }
 /// <summary>
 /// Applies the second string right away, not when the third arrives, so any work or exception in
 /// InnerCurried happens at this step.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string arg20) { 
global::Microsoft.FSharp.Core.FSharpFunc<string,string> b = this.InnerCurried.Invoke(arg20);
 // Each call creates a new StringWrapperThree, so applying the same second string twice gives two
 // separate wrapper objects.
 return new global::App.Formatting.PrintfClosures.StringWrapperThree( ( b ) );
 } 
 } ; 
 /// <summary>
 /// First link of the three-string chain produced by TupleFormatWrapper3.
 /// </summary>
 [global::System.Serializable] internal class StringCurried3Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> InnerFunc;
 internal StringCurried3Wrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Trace with inner function f: Invoke("a") computes g = f("a") now and returns
 /// StringCurried2Wrapper(g). Calling that with "b" computes h = g("b") and returns
 /// StringWrapperThree(h). Calling that with "c" returns h("c"), the same value as
 /// f("a")("b")("c").
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string arg10) { 
global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> b = this.InnerFunc.Invoke(arg10);
 return new global::App.Formatting.PrintfClosures.StringCurried2Wrapper( ( b ) );
 } 
 } ; 
 /// <summary>
 /// The format's fifth type parameter is Tuple&lt;string,string,string&gt;. The four-parameter base
 /// has no such parameter, so narrowing drops it before InnerInvoker is called.
 /// </summary>
 [global::System.Serializable] internal class TupleFormatWrapper3 : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> InnerInvoker;
 internal TupleFormatWrapper3(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> innerInvoker) { 
this.InnerInvoker = innerInvoker;
 }
 /// <summary>
 /// The returned function's type is the same as InnerInvoker's result type; only the concrete
 /// closure type changes.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string,string>> b = tupledArg.Item2;
 // The implicit conversion of b to its four-parameter base lets the pair fit InnerInvoker's
 // parameter type; the string a passes through unchanged.
 global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> c = this.InnerInvoker.Invoke(new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>(a, ( b )));
 // Wraps the three-argument function so that each later string is applied by one link of the
 // StringCurried3Wrapper chain.
 return new global::App.Formatting.PrintfClosures.StringCurried3Wrapper( ( c ) );
 } 
 } ; 
 /// <summary>
 /// Behaves the same as FormatStringInvoker and has the same type, so either one can fill the same
 /// InnerInvoker fields.
 /// </summary>
 [global::System.Serializable] internal class FormatStringInvokerAlt : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 internal FormatStringInvokerAlt() { 

 }
 /// <summary>
 /// Like FormatStringInvoker, it receives the four-parameter format and passes it on without
 /// conversion.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
 // Result and exceptions of GetStringFunc reach the caller unchanged; nothing here checks a or b
 // for null.
 global::Microsoft.FSharp.Core.FSharpFunc<string,string> c = global::FSComp.SR.GetStringFunc<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(a, b); 
 return c ;
 } 
 } ; 
 /// <summary>
 /// Built only by PartialFormatWrapperB in this file; it forwards one string to the captured
 /// function.
 /// </summary>
 [global::System.Serializable] internal class StringWrapperOne : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerFunc;
 internal StringWrapperOne(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Returns whatever InnerFunc returns for arg10, with no caching between calls.
 /// </summary>
 public override string Invoke(string arg10) { 
string b = this.InnerFunc.Invoke(arg10);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Same steps as PartialFormatWrapperAlt and FormatCaptureWrapperThree; the only difference is
 /// that it wraps its result in StringWrapperOne.
 /// </summary>
 [global::System.Serializable] internal class PartialFormatWrapperB : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 /// <summary>
 /// Set once by the constructor; the same inner invoker serves every pair passed to Invoke.
 /// </summary>
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerInvoker;
 internal PartialFormatWrapperB(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerInvoker) { 
this.InnerInvoker = innerInvoker;
 }
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> b = tupledArg.Item2;
 // The format is narrowed to its four-parameter base so the rebuilt pair matches InnerInvoker's
 // parameter type.
 global::Microsoft.FSharp.Core.FSharpFunc<string,string> c = this.InnerInvoker.Invoke(new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string>>(a, ( b )));
 // For any s, the returned StringWrapperOne gives c.Invoke(s), so wrapping does not change
 // results.
 return new global::App.Formatting.PrintfClosures.StringWrapperOne( ( c ) );
 } 
 } ; 
 /// <summary>
 /// Its type matches IntFormatTupleWrapper's InnerInvoker field, so an instance can be passed to
 /// that wrapper's constructor.
 /// </summary>
 [global::System.Serializable] internal class IntFormatInvoker : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> { 
 internal IntFormatInvoker() { 

 }
 /// <summary>
 /// The returned function takes a string, then an int, then a string, as the format's printer type
 /// states.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
 // GetStringFunc is instantiated at string -> int -> string -> string, so its result accepts those
 // three arguments one at a time.
 global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> c = global::FSComp.SR.GetStringFunc<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(a, b); 
 return c ;
 } 
 } ; 
 /// <summary>
 /// Last link of the string-int-string chain started by StringToIntWrapper and continued by
 /// IntToStringWrapper.
 /// </summary>
 [global::System.Serializable] internal class IntStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerStringFunc;
 internal IntStringWrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerStringFunc) { 
this.InnerStringFunc = innerStringFunc;
 }
 /// <summary>
 /// Applies the trailing string and returns the final result of the whole three-argument
 /// application.
 /// </summary>
 public override string Invoke(string arg30) { 
string b = this.InnerStringFunc.Invoke(arg30);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Middle link of the string-int-string chain: it receives the int and returns an IntStringWrapper
 /// for the trailing string.
 /// </summary>
 [global::System.Serializable] internal class IntToStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerCurried;
 internal IntToStringWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerCurried) { 
this.InnerCurried = innerCurried;
 }
 /// <summary>
 /// Every int value, including negatives and Int32.MinValue, is forwarded unchanged; this wrapper
 /// does no range check.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(int arg20) { 
global::Microsoft.FSharp.Core.FSharpFunc<string,string> b = this.InnerCurried.Invoke(arg20);
 // A new IntStringWrapper is created on each call, so one IntToStringWrapper can serve several
 // ints independently.
 return new global::App.Formatting.PrintfClosures.IntStringWrapper( ( b ) );
 } 
 } ; 
 /// <summary>
 /// First link of the string-int-string chain; IntFormatTupleWrapper creates it around the function
 /// its InnerInvoker returns.
 /// </summary>
 [global::System.Serializable] internal class StringToIntWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> InnerFunc;
 internal StringToIntWrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Trace with inner function f: Invoke("n") returns IntToStringWrapper(f("n")). Calling that with
 /// 3 returns IntStringWrapper(f("n")(3)). Calling that with "x" returns f("n")(3)("x").
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string arg10) { 
global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> b = this.InnerFunc.Invoke(arg10);
 return new global::App.Formatting.PrintfClosures.IntToStringWrapper( ( b ) );
 } 
 } ; 
 /// <summary>
 /// The format's fifth type parameter is Tuple&lt;string,int,string&gt;, which the narrowing drops,
 /// since InnerInvoker takes the four-parameter base.
 /// </summary>
 [global::System.Serializable] internal class IntFormatTupleWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,int,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> InnerInvoker;
 internal IntFormatTupleWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> innerInvoker) { 
this.InnerInvoker = innerInvoker;
 }
 /// <summary>
 /// Accepts the five-parameter format; the string a is passed on as given.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,int,string>>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,int,string>> b = tupledArg.Item2;
 // Reference conversion of b to the four-parameter base, then a rebuilt pair, because Tuple does
 // not convert its item types.
 global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> c = this.InnerInvoker.Invoke(new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>(a, ( b )));
 // Wraps the result so that the string, the int and the trailing string are each applied by a
 // separate link.
 return new global::App.Formatting.PrintfClosures.StringToIntWrapper( ( c ) );
 } 
 } ; 
 /// <summary>
 /// Behaves the same as IntFormatInvoker and has the same type, so it can also fill
 /// IntFormatTupleWrapper's InnerInvoker field.
 /// </summary>
 [global::System.Serializable] internal class IntFormatInvokerAlt : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>> { 
 internal IntFormatInvokerAlt() { 

 }
 /// <summary>
 /// Receives the four-parameter format, so it passes b on without conversion.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> Invoke(global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string>> tupledArg) { 
string a = tupledArg.Item1;
 global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>,global::Microsoft.FSharp.Core.Unit,string,string> b = tupledArg.Item2;
 // The same string -> int -> string -> string instantiation as IntFormatInvoker; exceptions from
 // GetStringFunc are not caught.
 global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> c = global::FSComp.SR.GetStringFunc<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>>(a, b); 
 return c ;
 } 
 } ; 
 /// <summary>
 /// Last link of the chain that FormatCurry starts and IntCurriedWrapper2 continues.
 /// </summary>
 [global::System.Serializable] internal class StringWrapperTwo : global::Microsoft.FSharp.Core.FSharpFunc<string,string> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,string> InnerStringFunc;
 internal StringWrapperTwo(global::Microsoft.FSharp.Core.FSharpFunc<string,string> innerStringFunc) { 
this.InnerStringFunc = innerStringFunc;
 }
 /// <summary>
 /// Applies the trailing string and returns the final result unchanged.
 /// </summary>
 public override string Invoke(string arg30) { 
string b = this.InnerStringFunc.Invoke(arg30);
 return b ;
 } 
 } ; 
 /// <summary>
 /// Middle link of the FormatCurry chain: it takes the int and returns a StringWrapperTwo.
 /// </summary>
 [global::System.Serializable] internal class IntCurriedWrapper2 : global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> InnerCurried;
 internal IntCurriedWrapper2(global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> innerCurried) { 
this.InnerCurried = innerCurried;
 }
 /// <summary>
 /// Applies the int at once, so any failure inside InnerCurried shows up here rather than when the
 /// trailing string arrives.
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(int arg20) { 
global::Microsoft.FSharp.Core.FSharpFunc<string,string> b = this.InnerCurried.Invoke(arg20);
 return new global::App.Formatting.PrintfClosures.StringWrapperTwo( ( b ) );
 } 
 } ; 
 /// <summary>
 /// Has the same type and steps as StringToIntWrapper, but it builds its chain through
 /// IntCurriedWrapper2 and StringWrapperTwo.
 /// </summary>
 [global::System.Serializable] internal class FormatCurry : global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> { 
 [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
 public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> InnerFunc;
 internal FormatCurry(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> innerFunc) { 
this.InnerFunc = innerFunc;
 }
 /// <summary>
 /// Trace with inner function f: Invoke("k") computes f("k") now and returns IntCurriedWrapper2
 /// around it. Applying 7 and then "v" yields f("k")(7)("v").
 /// </summary>
 public override global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(string arg10) { 
global::Microsoft.FSharp.Core.FSharpFunc<int,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> b = this.InnerFunc.Invoke(arg10);
 return new global::App.Formatting.PrintfClosures.IntCurriedWrapper2( ( b ) );
 } 
 } ; 
 } 
}
