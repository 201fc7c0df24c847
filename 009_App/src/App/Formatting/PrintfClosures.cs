using StringFunc = Microsoft.FSharp.Core.FSharpFunc<string, string>;
using ShortFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>;
using LongFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>;
using ShortRequest = System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>;
using LongRequest = System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>;
using ShortFactory = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>;
using LongFactory = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>;

namespace App.Formatting
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;

    internal static partial class PrintfClosures
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int LoadState;

        /// <summary>
        /// Sets the FSComp.SR statics in a fixed order before any closure below can call
        /// GetStringFunc. An exception here makes this type unusable for the rest of the AppDomain.
        /// </summary>
        static PrintfClosures()
        {
            // Only the lazy wrapper is built here. The ResourceManager is not created until the
            // first Force, so a missing resource set does not fail in this type initializer.
            FSComp.SR.resources = LazyExtensions.Create<ResourceManager>(new ResourceManagerFactory());
            // tjg is stepped after each field is set, to 1, then 4, then 12, so its value shows
            // how far this constructor got. Keep each step right after the assignment it follows,
            // and keep the values in this order.
            FSComp.SR.tjg = 1;
            // Takes the open generic definition FSharpFunc<,> from a closed instance, because C#
            // cannot write typeof(FSharpFunc<,>) for the F# type here. Code comparing against
            // funTyC must compare generic type definitions, not closed types.
            FSComp.SR.funTyC = typeof(FSharpFunc<object, object>).GetGenericTypeDefinition();
            FSComp.SR.tjg = 4;
            // With this false, resource text is kept in formatted messages. The field starts out
            // false on every load because it is reset here.
            FSComp.SR.swallowResourceText = false;
            FSComp.SR.tjg = 12;
        }

        /// <summary>
        /// F# function object that supplies the ResourceManager for the lazy resources field. It is
        /// marked Serializable like the other closures, so it must stay free of state that cannot
        /// be serialized.
        /// </summary>
        [Serializable]
        internal class ResourceManagerFactory : FSharpFunc<Unit, ResourceManager>
        {
            internal ResourceManagerFactory()
            {
            }

            /// <summary>
            /// Runs at most once through the lazy value created in the static constructor. The unit
            /// argument carries nothing.
            /// </summary>
            public override ResourceManager Invoke(Unit unitVar)
            {
                // "FSComp" is the base name of the embedded resource set. It is looked up in the
                // assembly that contains this code, so renaming the resource or moving this class
                // to another assembly breaks every lookup.
                return new ResourceManager("FSComp", Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// Turns a (key, format) pair into a one-argument string function. The Second through
        /// Eighth factories have the same body and must stay in step with this one.
        /// </summary>
        [Serializable]
        internal class FormatFactoryFirst : ShortFactory
        {
            internal FormatFactoryFirst()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                // Item1 is the resource key and Item2 the printf pattern. GetStringFunc returns a
                // function waiting for the format's string argument, so nothing is formatted until
                // that function is invoked.
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        /// <summary>
        /// Holds an inner string function and forwards each call to it unchanged. A null InnerFunc
        /// fails only when Invoke is first called, not when the wrapper is built.
        /// </summary>
        [Serializable]
        internal class FormatWrapperFirst : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperFirst(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            /// <summary>
            /// Returns the inner result unchanged. Exceptions from the inner function pass straight
            /// through.
            /// </summary>
            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        /// <summary>
        /// Adapts the longer (key, format) request to the shorter factory in PartialFormat.
        /// PartialFormat must be set before Invoke, because the constructor does not check it for
        /// null.
        /// </summary>
        [Serializable]
        internal class FormatClosureFirst : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureFirst(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            /// <summary>
            /// Splits the key from a format that expects one more string argument and passes it to
            /// PartialFormat as the shorter request. The returned function then takes a single
            /// string.
            /// </summary>
            public override StringFunc Invoke(LongRequest tupledArg)
            {
                // The format object is handed on as it is; only the tuple around it changes.
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                // The wrapper only forwards to inner. Code that type-tests the result sees
                // FormatWrapperFirst rather than the type GetStringFunc returned.
                return new FormatWrapperFirst(inner);
            }
        }

        [Serializable]
        internal class FormatFactorySecond : ShortFactory
        {
            internal FormatFactorySecond()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperSecond : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperSecond(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureSecond : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureSecond(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperSecond(inner);
            }
        }

        [Serializable]
        internal class FormatFactoryThird : ShortFactory
        {
            internal FormatFactoryThird()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperThird : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperThird(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureThird : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureThird(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperThird(inner);
            }
        }

        [Serializable]
        internal class FormatFactoryFourth : ShortFactory
        {
            internal FormatFactoryFourth()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperFourth : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperFourth(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureFourth : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureFourth(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperFourth(inner);
            }
        }

        [Serializable]
        internal class FormatFactoryFifth : ShortFactory
        {
            internal FormatFactoryFifth()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperFifth : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperFifth(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureFifth : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureFifth(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperFifth(inner);
            }
        }

        [Serializable]
        internal class FormatFactorySixth : ShortFactory
        {
            internal FormatFactorySixth()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperSixth : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperSixth(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureSixth : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureSixth(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperSixth(inner);
            }
        }

        [Serializable]
        internal class FormatFactorySeventh : ShortFactory
        {
            internal FormatFactorySeventh()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperSeventh : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperSeventh(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }

        [Serializable]
        internal class FormatClosureSeventh : LongFactory
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ShortFactory PartialFormat;

            internal FormatClosureSeventh(ShortFactory partialFormat)
            {
                this.PartialFormat = partialFormat;
            }

            public override StringFunc Invoke(LongRequest tupledArg)
            {
                ShortFormat format = tupledArg.Item2;
                StringFunc inner = PartialFormat.Invoke(new ShortRequest(tupledArg.Item1, format));
                return new FormatWrapperSeventh(inner);
            }
        }

        [Serializable]
        internal class FormatFactoryEighth : ShortFactory
        {
            internal FormatFactoryEighth()
            {
            }

            public override StringFunc Invoke(ShortRequest tupledArg)
            {
                return FSComp.SR.GetStringFunc<StringFunc>(tupledArg.Item1, tupledArg.Item2);
            }
        }

        [Serializable]
        internal class FormatWrapperEighth : StringFunc
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringFunc InnerFunc;

            internal FormatWrapperEighth(StringFunc innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override string Invoke(string arg)
            {
                return InnerFunc.Invoke(arg);
            }
        }
    }
}
