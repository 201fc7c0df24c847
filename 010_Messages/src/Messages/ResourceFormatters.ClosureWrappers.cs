/*
 * Turns tupled (resource name, format) calls into curried string formatters that take one string
 * argument per call. Each adapter's Invoke splits its tuple and passes both parts to a matching
 * ResourceFormatters.FormatResource method. The four- and two-argument adapters then wrap the
 * returned function in the first link of a chain of wrapper classes. Each link's Invoke passes its
 * one argument to the function it holds and wraps the partial result in the next link, until the
 * last link returns the finished string. Applying a wrapped formatter to a set of strings yields
 * what the inner formatter yields for them, with one wrapper object allocated per argument.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using StringFunc1 = Microsoft.FSharp.Core.FSharpFunc<string, string>;
using StringFunc2 = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>;
using StringFunc3 = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>;
using StringFunc4 = Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>;
using Format2 = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>;
using Format3 = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>;
using Format4 = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string, string>>;

namespace Messages
{
    internal static partial class ResourceFormatters
    {
        internal sealed partial class PrintfArgsAdapter1 : FSharpFunc<Tuple<string, Format3>, StringFunc3>
        {
            /// <summary>
            /// Asks FormatResource3Args01 for a three-argument curried formatter and hands it back
            /// inside a TripleCurryWrapper; the tuple parts go through unchanged.
            /// </summary>
            public override StringFunc3 Invoke(Tuple<string, Format3> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                // The format's printer type is StringFunc3, the same shape as the returned
                // formatter, so the type system ties the number of format arguments to the three
                // calls the caller must make.
                Format3 format = tupledArg.Item2;
                StringFunc3 formatter = ResourceFormatters.FormatResource3Args01(resourceName, format);
                return new TripleCurryWrapper(formatter);
            }

            /// <summary>
            /// Invoke keeps nothing between calls, so this one shared instance can serve every
            /// caller instead of allocating an adapter each time.
            /// </summary>
            internal static readonly PrintfArgsAdapter1 Instance = new PrintfArgsAdapter1();
        }

        /// <summary>
        /// Last link of the chain started by PrintfArgs4Adapter: by the time it exists, three
        /// strings have been applied, and its Invoke returns the formatted string itself.
        /// </summary>
        [Serializable]
        internal sealed class Closure4StringWrapper : StringFunc1
        {
            /// <summary>
            /// The field is public and writable, so reassigning it after construction changes what
            /// every later Invoke forwards to; the attribute only hides it from debugger variable
            /// views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            /// <summary>
            /// No null check: a null innerFunc is stored as given, and the NullReferenceException
            /// appears at the first Invoke, not here.
            /// </summary>
            [DebuggerNonUserCode]
            internal Closure4StringWrapper(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                // Nothing is wrapped here because the result is a string, not a further function,
                // which is why this link adds no allocation.
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Third link of the four-argument chain; it takes the third string and yields the final
        /// link.
        /// </summary>
        [Serializable]
        internal sealed class Closure3CurryWrapper : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure3CurryWrapper(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                // The inner call runs before the next wrapper is built, so an exception from the
                // inner formatter leaves no half-built link behind.
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure4StringWrapper(rest);
            }
        }

        /// <summary>
        /// Second link of the four-argument chain: it receives the second string and returns a
        /// function still awaiting two more.
        /// </summary>
        [Serializable]
        internal sealed class Closure2CurryWrapper : StringFunc3
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc3 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2CurryWrapper(StringFunc3 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc2 Invoke(string arg)
            {
                StringFunc2 rest = InnerFunc.Invoke(arg);
                return new Closure3CurryWrapper(rest);
            }
        }

        /// <summary>
        /// First link of the four-argument chain, created by PrintfArgs4Adapter around the
        /// formatter from FormatResource4Args02.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapper : StringFunc4
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc4 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapper(StringFunc4 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc3 Invoke(string arg)
            {
                // The inner function consumes this argument and returns the remaining three-stage
                // function, which is rewrapped so the caller keeps seeing wrapper types at every
                // stage.
                StringFunc3 rest = InnerFunc.Invoke(arg);
                return new Closure2CurryWrapper(rest);
            }
        }

        /// <summary>
        /// Has no fields, so the one static Instance below is the only object needed.
        /// </summary>
        [Serializable]
        internal sealed class PrintfArgs4Adapter : FSharpFunc<Tuple<string, Format4>, StringFunc4>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs4Adapter()
            {
            }

            /// <summary>
            /// Worked trace: Invoke(("name", fmt)) builds f = FormatResource4Args02("name", fmt)
            /// and returns Closure1CurryWrapper(f); calling that with "a", "b", "c", "d" gives
            /// Closure2CurryWrapper, Closure3CurryWrapper, Closure4StringWrapper, and finally
            /// f("a")("b")("c")("d").
            /// </summary>
            public override StringFunc4 Invoke(Tuple<string, Format4> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format4 format = tupledArg.Item2;
                StringFunc4 formatter = ResourceFormatters.FormatResource4Args02(resourceName, format);
                return new Closure1CurryWrapper(formatter);
            }

            internal static readonly PrintfArgs4Adapter Instance = new PrintfArgs4Adapter();
        }

        /// <summary>
        /// Final link of the chain from PrintfArgs4AdapterB; it has the same shape as
        /// Closure4StringWrapper but a separate type, so each chain's objects are distinct in stack
        /// traces and under the debugger.
        /// </summary>
        [Serializable]
        internal sealed class Closure4StringWrapperB : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure4StringWrapperB(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Third link of the PrintfArgs4AdapterB chain; it hands the third string inward and
        /// returns the final B link.
        /// </summary>
        [Serializable]
        internal sealed class Closure3CurryWrapperB : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure3CurryWrapperB(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure4StringWrapperB(rest);
            }
        }

        /// <summary>
        /// Second link of the B chain; it takes the second string and returns a two-stage function
        /// still awaiting two arguments.
        /// </summary>
        [Serializable]
        internal sealed class Closure2CurryWrapperB : StringFunc3
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc3 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2CurryWrapperB(StringFunc3 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc2 Invoke(string arg)
            {
                StringFunc2 rest = InnerFunc.Invoke(arg);
                return new Closure3CurryWrapperB(rest);
            }
        }

        /// <summary>
        /// Head of the B chain: it wraps the formatter from FormatResource4Args03 and yields the
        /// next link after the first string.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapperB : StringFunc4
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc4 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapperB(StringFunc4 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc3 Invoke(string arg)
            {
                StringFunc3 rest = InnerFunc.Invoke(arg);
                return new Closure2CurryWrapperB(rest);
            }
        }

        [Serializable]
        internal sealed class PrintfArgs4AdapterB : FSharpFunc<Tuple<string, Format4>, StringFunc4>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs4AdapterB()
            {
            }

            /// <summary>
            /// Same steps as PrintfArgs4Adapter.Invoke except that the formatter comes from
            /// FormatResource4Args03 and the wrapping uses the B wrapper types.
            /// </summary>
            public override StringFunc4 Invoke(Tuple<string, Format4> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format4 format = tupledArg.Item2;
                StringFunc4 formatter = ResourceFormatters.FormatResource4Args03(resourceName, format);
                return new Closure1CurryWrapperB(formatter);
            }

            /// <summary>
            /// Shared singleton; the class has no state, so reuse across calls and threads changes
            /// nothing in the result.
            /// </summary>
            internal static readonly PrintfArgs4AdapterB Instance = new PrintfArgs4AdapterB();
        }

        /// <summary>
        /// Last link of the two-argument chain from PrintfArgs2Adapter; its Invoke returns the
        /// string once the second argument arrives.
        /// </summary>
        [Serializable]
        internal sealed class Closure2StringWrapper : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2StringWrapper(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Head of the two-argument chain: after the first string it returns Closure2StringWrapper
        /// around the one-argument remainder.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapperC : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapperC(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure2StringWrapper(rest);
            }
        }

        [Serializable]
        internal sealed class PrintfArgs2Adapter : FSharpFunc<Tuple<string, Format2>, StringFunc2>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs2Adapter()
            {
            }

            /// <summary>
            /// For Format2, the printer type is StringFunc2, so the caller makes exactly two
            /// further calls: for example Invoke(("name", fmt)) then "x" then "y" returns
            /// FormatResource2Args04("name", fmt)("x")("y").
            /// </summary>
            public override StringFunc2 Invoke(Tuple<string, Format2> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format2 format = tupledArg.Item2;
                StringFunc2 formatter = ResourceFormatters.FormatResource2Args04(resourceName, format);
                return new Closure1CurryWrapperC(formatter);
            }

            /// <summary>
            /// Stateless adapter exposed as one shared instance.
            /// </summary>
            internal static readonly PrintfArgs2Adapter Instance = new PrintfArgs2Adapter();
        }

        /// <summary>
        /// End of the chain built by PrintfArgs2AdapterB; its Invoke just returns the inner
        /// function's string.
        /// </summary>
        [Serializable]
        internal sealed class Closure2StringWrapperB : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2StringWrapperB(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Head of the PrintfArgs2AdapterB chain; the first string produces a
        /// Closure2StringWrapperB.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapperD : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapperD(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure2StringWrapperB(rest);
            }
        }

        [Serializable]
        internal sealed class PrintfArgs2AdapterB : FSharpFunc<Tuple<string, Format2>, StringFunc2>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs2AdapterB()
            {
            }

            /// <summary>
            /// Differs from PrintfArgs2Adapter.Invoke only in calling FormatResource2Args05 and in
            /// the wrapper types it returns.
            /// </summary>
            public override StringFunc2 Invoke(Tuple<string, Format2> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format2 format = tupledArg.Item2;
                StringFunc2 formatter = ResourceFormatters.FormatResource2Args05(resourceName, format);
                return new Closure1CurryWrapperD(formatter);
            }

            internal static readonly PrintfArgs2AdapterB Instance = new PrintfArgs2AdapterB();
        }

        /// <summary>
        /// End link for the PrintfArgs2AdapterC chain.
        /// </summary>
        [Serializable]
        internal sealed class Closure2StringWrapperC : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2StringWrapperC(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Head link for the PrintfArgs2AdapterC chain, applying the first of its two strings.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapperE : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapperE(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure2StringWrapperC(rest);
            }
        }

        [Serializable]
        internal sealed class PrintfArgs2AdapterC : FSharpFunc<Tuple<string, Format2>, StringFunc2>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs2AdapterC()
            {
            }

            /// <summary>
            /// Builds the two-argument formatter through FormatResource2Args06 and wraps it in
            /// Closure1CurryWrapperE; resourceName and format pass through unchanged.
            /// </summary>
            public override StringFunc2 Invoke(Tuple<string, Format2> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format2 format = tupledArg.Item2;
                StringFunc2 formatter = ResourceFormatters.FormatResource2Args06(resourceName, format);
                return new Closure1CurryWrapperE(formatter);
            }

            internal static readonly PrintfArgs2AdapterC Instance = new PrintfArgs2AdapterC();
        }

        /// <summary>
        /// End link for the PrintfArgs2AdapterD chain; the second string completes the call.
        /// </summary>
        [Serializable]
        internal sealed class Closure2StringWrapperD : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2StringWrapperD(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Head link for the PrintfArgs2AdapterD chain.
        /// </summary>
        [Serializable]
        internal sealed class Closure1CurryWrapperF : StringFunc2
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc2 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure1CurryWrapperF(StringFunc2 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override StringFunc1 Invoke(string arg)
            {
                StringFunc1 rest = InnerFunc.Invoke(arg);
                return new Closure2StringWrapperD(rest);
            }
        }

        [Serializable]
        internal sealed class PrintfArgs2AdapterD : FSharpFunc<Tuple<string, Format2>, StringFunc2>
        {
            [DebuggerNonUserCode]
            internal PrintfArgs2AdapterD()
            {
            }

            /// <summary>
            /// Uses FormatResource2Args07 for the formatter, and Closure1CurryWrapperF with
            /// Closure2StringWrapperD as the two links the caller sees.
            /// </summary>
            public override StringFunc2 Invoke(Tuple<string, Format2> tupledArg)
            {
                string resourceName = tupledArg.Item1;
                Format2 format = tupledArg.Item2;
                StringFunc2 formatter = ResourceFormatters.FormatResource2Args07(resourceName, format);
                return new Closure1CurryWrapperF(formatter);
            }

            internal static readonly PrintfArgs2AdapterD Instance = new PrintfArgs2AdapterD();
        }

        /// <summary>
        /// One-argument wrapper that forwards its string to InnerFunc and returns the result
        /// unchanged, giving the same output as calling InnerFunc directly.
        /// </summary>
        [Serializable]
        internal sealed class Closure2StringWrapperE : StringFunc1
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc1 InnerFunc;

            [DebuggerNonUserCode]
            internal Closure2StringWrapperE(StringFunc1 innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            /// <summary>
            /// No allocation and no change to the value: whatever InnerFunc returns, including
            /// null, is returned as is.
            /// </summary>
            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }
    }
}
