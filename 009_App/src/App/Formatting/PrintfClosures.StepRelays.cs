/*
 * Turns a resource name and a printf-style format into a curried formatter that takes three
 * strings, one per call, and returns a string. A FormatPartial class passes the name and format to
 * its Inner function, with the format upcast to the four-parameter PrintfFormat. It wraps the
 * returned formatter in a CurryOuter class, whose Invoke wraps its result in a PairStep class,
 * whose Invoke wraps its result in a SingleStep class that yields the final string. Each Inner
 * field is set once in a constructor, and the strings must be applied in order. The Invoker,
 * Forwarder, Relay and Delegate families have the same bodies and differ only in the wrapper types
 * they create. The three FormatLookup classes are stateless and hand the pair to
 * FSComp.SR.GetStringFunc.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace App.Formatting {
    internal static partial class PrintfClosures
    {
        /// <summary>
        /// Innermost stage of the Invoker chain: it holds the function that still needs its last
        /// string and returns the finished string. PairStepInvoker creates it, so normally two
        /// strings have already been applied when it is reached.
        /// </summary>
        [Serializable]
        internal class SingleStepInvoker : FSharpFunc<string, string>
        {
            /// <summary>
            /// Assigned once by the constructor and never reassigned in this class; hidden from
            /// debugger variable windows. Because the class is [Serializable], serializing an
            /// instance also serializes this function, whose runtime type must then be serializable
            /// too.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            /// <summary>
            /// There is no null check: a null inner is stored as is and only fails, with a
            /// NullReferenceException, when Invoke runs.
            /// </summary>
            internal SingleStepInvoker(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Supplies the third string; the result is whatever Inner returns, passed back without
            /// change.
            /// </summary>
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of the Invoker chain: it takes the second string and returns a
        /// SingleStepInvoker around the function Inner yields for it.
        /// </summary>
        [Serializable]
        internal class PairStepInvoker : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal PairStepInvoker(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                // Inner runs right away with the second string, so any work or exception inside it
                // happens at this step and not when the third string arrives.
                FSharpFunc<string, string> next = this.Inner.Invoke(arg20);
                // Rewrapping keeps the next stage inside the Invoker types. A caller may keep this
                // PairStepInvoker and apply it to several second strings; each call runs Inner
                // again and allocates a new wrapper.
                return new SingleStepInvoker(next);
            }
        }
        /// <summary>
        /// Outer stage of the Invoker chain: it takes the first of the three curried strings and
        /// returns a PairStepInvoker.
        /// </summary>
        [Serializable]
        internal class CurryOuterInvoker : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurryOuterInvoker(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Only the one-argument Invoke is overridden in these classes, so a call with all
            /// three strings runs three separate Invoke calls, one per stage, and allocates two
            /// wrappers along the way.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(arg10);
                // Trace with strings "a", "b", "c": this call returns PairStepInvoker(Inner("a")),
                // applying "b" returns SingleStepInvoker(Inner("a")("b")), and applying "c"
                // returns Inner("a")("b")("c").
                return new PairStepInvoker(next);
            }
        }
        /// <summary>
        /// Entry of the Invoker chain: it takes a resource name and a five-parameter format whose
        /// last type argument is a tuple of three strings. It returns the curried three-string
        /// formatter from Inner, wrapped in CurryOuterInvoker.
        /// </summary>
        [Serializable]
        internal class FormatPartialInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Unlike the argument of Invoke, this function takes the four-parameter PrintfFormat
            /// without the tuple type argument, so Invoke has to rebuild the pair before calling
            /// it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal FormatPartialInvoker(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// A null tupledArg throws at the first Item access. A null resource name or format is
            /// passed on to Inner unchecked.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one, so format enters the new tuple by an implicit reference upcast: the same
                // object, with only its static type narrowed.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = this.Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(resourceName, format));
                // Inner runs once here, before any string is applied; all later applications work
                // on the formatter it returned.
                return new CurryOuterInvoker(formatter);
            }
        }
        /// <summary>
        /// Stateless end of the Invoker chain: it has no fields, so one instance can serve any
        /// number of calls. Its base type matches the type of FormatPartialInvoker.Inner.
        /// </summary>
        [Serializable]
        internal class FormatLookupInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatLookupInvoker()
            {
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                // The type argument fixes the result as the three-string curried function.
                // Whatever GetStringFunc returns or throws reaches the caller unchanged.
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
            }
        }
        /// <summary>
        /// Same body as SingleStepInvoker; only the type differs, so a chain started by
        /// CurryOuterForwarder stays within the Forwarder types through its last string.
        /// </summary>
        [Serializable]
        internal class SingleStepForwarder : FSharpFunc<string, string>
        {
            /// <summary>
            /// Assigned once in the constructor; the debugger and serialization rules are the same
            /// as for the Invoker fields.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal SingleStepForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of the Forwarder chain: the second string goes to Inner, and the function
        /// returned is wrapped in SingleStepForwarder.
        /// </summary>
        [Serializable]
        internal class PairStepForwarder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal PairStepForwarder(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                // This runs eagerly, so Inner's work for the second string is done before the
                // wrapper exists.
                FSharpFunc<string, string> next = this.Inner.Invoke(arg20);
                return new SingleStepForwarder(next);
            }
        }
        /// <summary>
        /// Outer stage of the Forwarder chain: the first string goes to Inner, and the result is
        /// wrapped in PairStepForwarder.
        /// </summary>
        [Serializable]
        internal class CurryOuterForwarder : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurryOuterForwarder(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(arg10);
                return new PairStepForwarder(next);
            }
        }
        /// <summary>
        /// Same steps as FormatPartialInvoker, except that the formatter from Inner is wrapped in
        /// CurryOuterForwarder, so all three later stages are Forwarder types.
        /// </summary>
        [Serializable]
        internal class FormatPartialForwarder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal FormatPartialForwarder(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                // The four-parameter tuple is built from the same name and format object; the
                // upcast changes only the static type.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = this.Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(resourceName, format));
                return new CurryOuterForwarder(formatter);
            }
        }
        /// <summary>
        /// Same lookup body as FormatLookupInvoker; its base type matches the type of
        /// FormatPartialForwarder.Inner.
        /// </summary>
        [Serializable]
        internal class FormatLookupForwarder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatLookupForwarder()
            {
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
            }
        }
        /// <summary>
        /// Last stage of the Relay chain: the third string goes straight to Inner, and its string
        /// is returned.
        /// </summary>
        [Serializable]
        internal class SingleStepRelay : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal SingleStepRelay(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of the Relay chain: it applies the second string and wraps the result in
        /// SingleStepRelay.
        /// </summary>
        [Serializable]
        internal class PairStepRelay : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal PairStepRelay(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> next = this.Inner.Invoke(arg20);
                // A caller that stores this PairStepRelay and applies it twice gets two
                // independent SingleStepRelay objects, each holding its own result from Inner.
                return new SingleStepRelay(next);
            }
        }
        /// <summary>
        /// Outer stage of the Relay chain: it applies the first string and wraps the result in
        /// PairStepRelay.
        /// </summary>
        [Serializable]
        internal class CurryOuterRelay : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurryOuterRelay(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(arg10);
                return new PairStepRelay(next);
            }
        }
        /// <summary>
        /// Entry of the Relay chain, with the same steps as FormatPartialInvoker; the formatter
        /// from Inner is wrapped in CurryOuterRelay.
        /// </summary>
        [Serializable]
        internal class FormatPartialRelay2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal FormatPartialRelay2(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                // Inner is called once per call of this Invoke, and the tuple it receives is a new
                // object on each call.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = this.Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(resourceName, format));
                return new CurryOuterRelay(formatter);
            }
        }
        /// <summary>
        /// Stateless lookup with the same body as FormatLookupInvoker; its base type matches the
        /// type of FormatPartialRelay2.Inner.
        /// </summary>
        [Serializable]
        internal class FormatLookupRelay : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal FormatLookupRelay()
            {
            }
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                return FSComp.SR.GetStringFunc<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(resourceName, format);
            }
        }
        /// <summary>
        /// Last stage of the Delegate chain: it applies the third string to Inner and returns its
        /// result as is.
        /// </summary>
        [Serializable]
        internal class SingleStepDelegate : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal SingleStepDelegate(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }
        /// <summary>
        /// Middle stage of the Delegate chain: it applies the second string and wraps the function
        /// Inner returns in SingleStepDelegate.
        /// </summary>
        [Serializable]
        internal class PairStepDelegate : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal PairStepDelegate(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> next = this.Inner.Invoke(arg20);
                return new SingleStepDelegate(next);
            }
        }
        /// <summary>
        /// Outer stage of the Delegate chain, created by FormatPartialHolder: it applies the first
        /// string and wraps the result in PairStepDelegate.
        /// </summary>
        [Serializable]
        internal class CurryOuterDelegate : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal CurryOuterDelegate(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(arg10);
                return new PairStepDelegate(next);
            }
        }
        [Serializable]
        internal partial class FormatPartialHolder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Takes the four-parameter format; it is set only by the constructor shown here and is
            /// hidden from debugger variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal FormatPartialHolder(FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Same steps as the other FormatPartial classes: the pair is unpacked, repacked with
            /// the format upcast, and sent through Inner once.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                // A null tupledArg throws before Inner is reached; any exception from Inner
                // propagates before a wrapper is created.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = this.Inner.Invoke(new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string>>(resourceName, format));
                // The remaining three applications go through CurryOuterDelegate,
                // PairStepDelegate and SingleStepDelegate in that order.
                return new CurryOuterDelegate(formatter);
            }
        }
    }
}
