/*
 * Supplies F# function values typed string -> T for seven result types, none of which ever returns
 * a value. Invoking any of them throws a System.Exception whose message is the passed string. The
 * classes share no state and need no call order. Each is built with its internal parameterless
 * constructor and then called through FSharpFunc.Invoke, so F# code expecting a function with that
 * result type can be given one that always fails.
 */
using System;
using Microsoft.FSharp.Core;

namespace Faults
{
    internal static class ThrowingFunctions
    {
        /// <summary>
        /// The class has no fields, so a serialized instance carries no state; the other six
        /// classes repeat this pattern with only the result type changed.
        /// </summary>
        [Serializable]
        internal class ThrowingIntFunction : FSharpFunc<string, int>
        {
            internal ThrowingIntFunction()
            {
            }

            public override int Invoke(string message)
            {
                // Throwing satisfies the declared int return type without producing a value.
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingLongFunction : FSharpFunc<string, long>
        {
            internal ThrowingLongFunction()
            {
            }

            public override long Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingDecimalFunction : FSharpFunc<string, decimal>
        {
            internal ThrowingDecimalFunction()
            {
            }

            public override decimal Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingDoubleFunction : FSharpFunc<string, double>
        {
            internal ThrowingDoubleFunction()
            {
            }

            public override double Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingBoolFunction : FSharpFunc<string, bool>
        {
            internal ThrowingBoolFunction()
            {
            }

            public override bool Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingDateTimeFunction : FSharpFunc<string, DateTime>
        {
            internal ThrowingDateTimeFunction()
            {
            }

            public override DateTime Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        [Serializable]
        internal class ThrowingGuidFunction : FSharpFunc<string, Guid>
        {
            internal ThrowingGuidFunction()
            {
            }

            public override Guid Invoke(string message)
            {
                // As in every other Invoke here, control never reaches a return, so the caller
                // gets the exception instead of a Guid.
                throw new Exception(message);
            }
        }
    }
}
