/*
 * Defines F# function objects (FSharpFunc subclasses) that pass a string and a PrintfFormat to
 * FSComp.SR.GetStringFunc, plus wrapper classes that chain and forward those calls. The curried
 * kinds take a format whose printer type is FSharpFunc<string,string>, so their result is itself a
 * function still waiting for one string argument. The PlainResourceLookup kinds take a format
 * whose printer type is string, and they return a string directly. ResourceFormatTupleChain and
 * ResourceFormatTupleChainNext accept a five-parameter PrintfFormat and upcast it to the
 * four-parameter base. They pass the pair to a stored factory of the type ResourceFormatCurried2
 * and ResourceFormatCurriedDefault implement, then wrap the returned function in
 * ResourceFormatApplied or ResourceFormatAppliedNext.
 */
using System;
using Microsoft.FSharp.Core;

namespace App.Formatting {
    internal static partial class PrintfClosures {
        internal partial class ResourceFormatCurried2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> {
            /// <summary>
            /// Splits the pair and passes the string and the format unchanged to
            /// FSComp.SR.GetStringFunc. The caller applies the returned
            /// FSharpFunc&lt;string,string&gt; to the one string argument that the format's printer
            /// type expects. A null tupledArg throws NullReferenceException when Item1 is read,
            /// before GetStringFunc is reached.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                // Nothing is cached. Every Invoke makes a fresh GetStringFunc call, even when it
                // gets the same pair twice.
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// Forwarding wrapper. It holds one string-to-string function and returns exactly what that
        /// function returns, so wrapping changes the object's type but not the result for any
        /// argument.
        /// </summary>
        [Serializable]
        internal class ResourceFormatApplied : FSharpFunc<string, string> {
            /// <summary>
            /// DebuggerBrowsable Never hides the field from debugger variable windows. It is still
            /// a public, mutable field, so any code that holds the instance can replace the
            /// function that Invoke forwards to.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores the function as given. A null argument is accepted here and only fails later,
            /// as a NullReferenceException, when Invoke runs.
            /// </summary>
            internal ResourceFormatApplied(FSharpFunc<string, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// Example: if InnerFunc maps "a" to "A: a", then Invoke("a") returns "A: a". The field
            /// is read on every call, so a later assignment to InnerFunc changes what later calls
            /// return.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.InnerFunc.Invoke(arg10);
            }
        }
        /// <summary>
        /// Adapts a pair that carries the five-parameter PrintfFormat to a factory that accepts the
        /// four-parameter form, then wraps the factory's result in ResourceFormatApplied.
        /// </summary>
        [Serializable]
        internal class ResourceFormatTupleChain : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            /// <summary>
            /// The factory that every Invoke delegates to. It is read on each call, and this class
            /// never reassigns it after construction.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> FormatFactory;
            /// <summary>
            /// No null check: a null factory makes each later Invoke throw NullReferenceException
            /// at the delegation step.
            /// </summary>
            internal ResourceFormatTupleChain(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> formatFactory) {
                this.FormatFactory = formatFactory;
            }
            /// <summary>
            /// Builds a base-typed pair, calls the factory once, and returns a new wrapper around
            /// what the factory gave back.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // The cast always succeeds. In FSharp.Core the five-parameter PrintfFormat derives
                // from the four-parameter one with the same first four type arguments, and a null
                // format passes through as null. A new Tuple is needed because the factory's
                // parameter names the base format type, and Tuple<T1,T2> is not covariant.
                FSharpFunc<string, string> either = this.FormatFactory.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(x, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format));
                // Example: Invoke(("k", f5)) calls FormatFactory with ("k", f5 seen as the base
                // type) and gets back some function g. It returns a ResourceFormatApplied whose
                // Invoke(s) yields g.Invoke(s). A new wrapper is allocated on every call, even for
                // a repeated pair.
                return new PrintfClosures.ResourceFormatApplied(either);
            }
        }
        /// <summary>
        /// Same pair-in, function-out shape and the same Invoke body as ResourceFormatCurried2,
        /// with an explicit parameterless constructor. It stores nothing, so every instance behaves
        /// alike.
        /// </summary>
        [Serializable]
        internal class ResourceFormatCurriedDefault : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> {
            /// <summary>
            /// Internal, so only code inside this assembly can create instances.
            /// </summary>
            internal ResourceFormatCurriedDefault() {
            }
            /// <summary>
            /// No check is made on the string, so an empty or null key reaches GetStringFunc
            /// unchanged along with the format.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// Behaves exactly like ResourceFormatApplied; only the type differs. This is the type
        /// ResourceFormatTupleChainNext produces, so a type test can tell which chain built a given
        /// wrapper.
        /// </summary>
        [Serializable]
        internal class ResourceFormatAppliedNext : FSharpFunc<string, string> {
            /// <summary>
            /// Hidden from debugger windows in the same way as ResourceFormatApplied.InnerFunc, and
            /// just as open to reassignment.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Accepts null without complaint; the failure surfaces only at Invoke.
            /// </summary>
            internal ResourceFormatAppliedNext(FSharpFunc<string, string> innerFunc) {
                this.InnerFunc = innerFunc;
            }
            /// <summary>
            /// Forwards the single argument and returns the inner result unchanged.
            /// </summary>
            public override string Invoke(string arg10) {
                return this.InnerFunc.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same adaptation as ResourceFormatTupleChain, except that the factory result is wrapped
        /// in ResourceFormatAppliedNext. A change to how one chain builds its tuple must be
        /// mirrored in the other to keep the two equivalent.
        /// </summary>
        [Serializable]
        internal class ResourceFormatTupleChainNext : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            /// <summary>
            /// Holds the factory reference for the lifetime of the instance; nothing in this class
            /// replaces it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> FormatFactory;
            internal ResourceFormatTupleChainNext(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>, FSharpFunc<string, string>> formatFactory) {
                this.FormatFactory = formatFactory;
            }
            /// <summary>
            /// Same steps as ResourceFormatTupleChain.Invoke. The factory runs exactly once per
            /// call, and its result is never stored on this object.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // The same always-succeeding upcast as in ResourceFormatTupleChain, needed for the
                // same reason: Tuple is not covariant.
                FSharpFunc<string, string> either = this.FormatFactory.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string>>(x, (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format));
                return new PrintfClosures.ResourceFormatAppliedNext(either);
            }
        }
        /// <summary>
        /// The format type PrintfFormat&lt;string, Unit, string, string&gt; is what FSharp.Core
        /// calls StringFormat&lt;string&gt;, a format whose printer type is already string, so it
        /// consumes no further arguments. Unlike the curried classes, there is no second
        /// application step: Invoke returns the final string.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup1 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup1() {
            }
            /// <summary>
            /// Item1 and Item2 are passed on without inspection. A null tupledArg fails here with
            /// NullReferenceException, while null items are handed to GetStringFunc as they are.
            /// </summary>
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// PlainResourceLookup2 through PlainResourceLookup34 repeat this class member for member
        /// and differ only in name. Any one of them produces the same result as another for the
        /// same pair.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup2 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup2() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup3 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup3() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup4 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup4() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup5 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup5() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup6 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup6() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup7 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup7() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// Serializable covers only the closure object itself. These classes have no fields, so no
        /// captured state travels with an instance beyond its type.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup8 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup8() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup9 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup9() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup10 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup10() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup11 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup11() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup12 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup12() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup13 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup13() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup14 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup14() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// The constructor is empty and stores nothing, so what Invoke returns depends only on the
        /// pair passed in and on GetStringFunc.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup15 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup15() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup16 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup16() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup17 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup17() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup18 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup18() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup19 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup19() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup20 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup20() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup21 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup21() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup22 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup22() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// The Unit state type in the format matches the string-building printf family, so these
        /// formats produce a string rather than writing to a writer or buffer.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup23 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup23() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup24 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup24() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup25 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup25() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup26 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup26() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup27 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup27() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup28 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup28() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// The returned string is whatever GetStringFunc yields, null included if it ever returns
        /// one; nothing here substitutes a default.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup29 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup29() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup30 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup30() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup31 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup31() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup32 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup32() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        [Serializable]
        internal class PlainResourceLookup33 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup33() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
        /// <summary>
        /// Last of the 34 plain lookup classes that share this Invoke body. None of them delegates
        /// to another, so a change to how the pair is split or passed must be made in every one of
        /// them.
        /// </summary>
        [Serializable]
        internal class PlainResourceLookup34 : FSharpFunc<Tuple<string, PrintfFormat<string, Unit, string, string>>, string> {
            internal PlainResourceLookup34() {
            }
            public override string Invoke(Tuple<string, PrintfFormat<string, Unit, string, string>> tupledArg) {
                string x = tupledArg.Item1;
                PrintfFormat<string, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc(x, format);
            }
        }
    }
}
