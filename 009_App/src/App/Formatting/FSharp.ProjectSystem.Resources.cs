/*
 * Adapts calls that take a tupled name and printf-style format into FSharpFunc objects, then
 * passes them to FSComp.SR.GetStringFunc or to an injected Inner function. Formatters with an
 * empty constructor hand the pair straight to GetStringFunc, with a type argument that matches the
 * format's first type parameter: a string, a one-string function, or a curried two-string
 * function. Appliers hold an Inner of the four-parameter format type. They upcast an incoming
 * five-parameter format, call Inner with the same name, and wrap the function that comes back.
 * Wrappers forward each string argument to their Inner unchanged. The only state is each object's
 * Inner field, which is set by its constructor and never shared between instances.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
namespace App.Formatting { internal static partial class PrintfClosures {
  /// <summary>
  /// Accepts the five-parameter format and delegates to an Inner that accepts only the
  /// four-parameter format, converting between the two.
  /// </summary>
  [Serializable]
  internal class PartialFormatApplier : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
   /// <summary>
   /// Inner is stored without a null check, so a null Inner only fails, with a
   /// NullReferenceException, at the first Invoke.
   /// </summary>
   internal PartialFormatApplier(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   /// <summary>
   /// Splits the tuple, passes the same name and the converted format to Inner, and returns the
   /// resulting one-string function in a wrapper.
   /// </summary>
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter one, so this
    // cast is a reference upcast of the same object and cannot throw; a null tupledArg throws when
    // Item1 is read.
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> format=tupledArg.Item2;FSharpFunc<string,string> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,string>,Unit,string,string>)format));
    // A new RelayStringFunction is built on every call, so two calls never return the same
    // instance even when Inner returns the same function.
    return new RelayStringFunction(func);
   }
  }
  /// <summary>
  /// The format's first type parameter is string, so applying it needs no further arguments and
  /// GetStringFunc returns the finished text.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter7 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter7() {
   }
   /// <summary>
   /// The string type argument must match the format's first type parameter, or the call would not
   /// compile against this format type.
   /// </summary>
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// Behaves the same as ResourceStringFormatter7; only the runtime type differs.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter22 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter22() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// Same body as ResourceStringFormatter7: the name and format go to GetStringFunc&lt;string&gt;
  /// unchanged.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter32 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter32() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// The format's first type parameter is a curried function of two strings, so the result still
  /// needs two string arguments, supplied one at a time, before it yields text.
  /// </summary>
  [Serializable]
  internal class CurriedResourceFormatter2 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> {
   internal CurriedResourceFormatter2() {
   }
   /// <summary>
   /// Both tuple parts are passed on unchanged; the type argument repeats the format's printer type
   /// so that the returned value is the curried function.
   /// </summary>
   public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(name,format);
   }
  }
  /// <summary>
  /// Adds one level of delegation around a one-string function and a distinct serializable type;
  /// each call returns whatever Inner returns.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper6 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper6(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   /// <summary>
   /// No argument or result is altered, and a null Inner only fails here.
   /// </summary>
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
  /// <summary>
  /// Wraps a curried two-string function so that the partial application it produces is also
  /// wrapped.
  /// </summary>
  [Serializable]
  internal class CurriedStringWrapper : FSharpFunc<string,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,FSharpFunc<string,string>> Inner;
   internal CurriedStringWrapper(FSharpFunc<string,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   /// <summary>
   /// Example: if Inner joins "a" and "b", Invoke("a") calls Inner.Invoke("a") and wraps the
   /// one-string remainder in StringFuncWrapper6; invoking that with "b" reaches the remainder,
   /// which produces the final string.
   /// </summary>
   public override FSharpFunc<string,string> Invoke(string arg) {
    FSharpFunc<string,string> func=Inner.Invoke(arg);return new StringFuncWrapper6(func);
   }
  }
  /// <summary>
  /// The fifth type parameter, Tuple&lt;string,string&gt;, is the tupled form of the two arguments;
  /// Inner's format type lacks it, and the upcast drops it.
  /// </summary>
  [Serializable]
  internal class CurriedTupleFormatter : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,FSharpFunc<string,FSharpFunc<string,string>>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> Inner;
   internal CurriedTupleFormatter(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> inner) {
    this.Inner=inner;
   }
   /// <summary>
   /// Same steps as PartialFormatApplier, but for a curried two-string printer, and the result is
   /// wrapped so that both applications pass through wrappers.
   /// </summary>
   public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>> tupledArg) {
    // The upcast keeps the same format object, so Inner sees the same format, now typed as its
    // base class.
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>> format=tupledArg.Item2;FSharpFunc<string,FSharpFunc<string,string>> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>)format));
    return new CurriedStringWrapper(func);
   }
  }
  /// <summary>
  /// Returns a function that still needs one string argument; GetStringFunc gets the printer type
  /// FSharpFunc&lt;string,string&gt; to match the format.
  /// </summary>
  [Serializable]
  internal class FunctionResourceFormatter : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {internal FunctionResourceFormatter() {
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(name,format);
   }
  }
  /// <summary>
  /// Passes each call straight through to Inner, unchanged.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper22 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper22(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
  /// <summary>
  /// Same conversion as PartialFormatApplier, but the returned function is wrapped in
  /// StringFuncWrapper22, a plain forwarder, instead of RelayStringFunction.
  /// </summary>
  [Serializable]
  internal class PartialFormatApplier2 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
   internal PartialFormatApplier2(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    // Name and format reach Inner unchanged apart from the static type of the format.
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> format=tupledArg.Item2;FSharpFunc<string,string> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,string>,Unit,string,string>)format));
    return new StringFuncWrapper22(func);
   }
  }
  /// <summary>
  /// Identical in behaviour to ResourceStringFormatter7; it yields a finished string.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter42 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter42() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// Another copy of the no-argument formatter; its result comes only from
  /// GetStringFunc&lt;string&gt;.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter52 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter52() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// Same no-argument formatter body; keep the type argument string in step with the format's first
  /// type parameter.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter62 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter62() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// Same body as FunctionResourceFormatter: the result needs one more string argument.
  /// </summary>
  [Serializable]
  internal class FunctionResourceFormatter2 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {
   internal FunctionResourceFormatter2() {
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(name,format);
   }
  }
  /// <summary>
  /// Forwarding wrapper used by PartialFormatApplier3; it does not change the argument or the
  /// result.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper32 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper32(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
  /// <summary>
  /// Same conversion as PartialFormatApplier2, paired with StringFuncWrapper32 for the returned
  /// function.
  /// </summary>
  [Serializable]
  internal class PartialFormatApplier3 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
   internal PartialFormatApplier3(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    // The cast is an upcast and never fails; a null format stays null and goes on to Inner.
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> format=tupledArg.Item2;FSharpFunc<string,string> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,string>,Unit,string,string>)format));
    return new StringFuncWrapper32(func);
   }
  }
  /// <summary>
  /// One-argument formatter again; GetStringFunc receives the printer type
  /// FSharpFunc&lt;string,string&gt;.
  /// </summary>
  [Serializable]
  internal class FunctionResourceFormatter3 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {internal FunctionResourceFormatter3() {
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(name,format);
   }
  }
  /// <summary>
  /// Forwarding wrapper for PartialFormatApplier4's result.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper42 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper42(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
  /// <summary>
  /// Converts the five-parameter format for Inner and wraps the returned function in
  /// StringFuncWrapper42.
  /// </summary>
  [Serializable]
  internal class PartialFormatApplier4 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
   internal PartialFormatApplier4(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> format=tupledArg.Item2;FSharpFunc<string,string> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,string>,Unit,string,string>)format));
    return new StringFuncWrapper42(func);
   }
  }
  /// <summary>
  /// Same no-argument formatter body as ResourceStringFormatter7.
  /// </summary>
  [Serializable]
  internal class ResourceStringFormatter72 : FSharpFunc<Tuple<string,PrintfFormat<string,Unit,string,string>>,string> {internal ResourceStringFormatter72() {
   }
   public override string Invoke(Tuple<string,PrintfFormat<string,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<string,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<string>(name,format);
   }
  }
  /// <summary>
  /// One-argument formatter identical to FunctionResourceFormatter.
  /// </summary>
  [Serializable]
  internal class FunctionResourceFormatter4 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> {internal FunctionResourceFormatter4() {
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,string>>(name,format);
   }
  }
  /// <summary>
  /// Forwarding wrapper for PartialFormatApplier5's result.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper52 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper52(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
  /// <summary>
  /// Converts the five-parameter format for Inner and wraps the returned function in
  /// StringFuncWrapper52; each call creates a new wrapper.
  /// </summary>
  [Serializable]
  internal class PartialFormatApplier5 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,FSharpFunc<string,string>> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> Inner;
   internal PartialFormatApplier5(FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>,FSharpFunc<string,string>> inner) {
    this.Inner=inner;
   }
   public override FSharpFunc<string,string> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string> format=tupledArg.Item2;FSharpFunc<string,string> func=Inner.Invoke(new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string>>(name,(PrintfFormat<FSharpFunc<string,string>,Unit,string,string>)format));
    return new StringFuncWrapper52(func);
   }
  }
  /// <summary>
  /// Two-argument curried formatter identical to CurriedResourceFormatter2.
  /// </summary>
  [Serializable]
  internal class CurriedResourceFormatter22 : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>>,FSharpFunc<string,FSharpFunc<string,string>>> {
   internal CurriedResourceFormatter22() {
   }
   public override FSharpFunc<string,FSharpFunc<string,string>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string>> tupledArg) {
    string name=tupledArg.Item1;PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string> format=tupledArg.Item2;return FSComp.SR.GetStringFunc<FSharpFunc<string,FSharpFunc<string,string>>>(name,format);
   }
  }
  /// <summary>
  /// Forwarding one-string wrapper. No type shown here constructs it, but it behaves the same as
  /// StringFuncWrapper6.
  /// </summary>
  [Serializable]
  internal class StringFuncWrapper62 : FSharpFunc<string,string> {[DebuggerBrowsable(DebuggerBrowsableState.Never)]public FSharpFunc<string,string> Inner;
   internal StringFuncWrapper62(FSharpFunc<string,string> inner) {
    this.Inner=inner;
   }
   /// <summary>
   /// Returns exactly what Inner returns for the same argument.
   /// </summary>
   public override string Invoke(string arg) {
    return Inner.Invoke(arg);
   }
  }
}}
