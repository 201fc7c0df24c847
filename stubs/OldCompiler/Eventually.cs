// Stand-in for Microsoft.FSharp.Compiler.AbstractIL.Internal.Library.Eventually<'T>, the old F#
// compiler's resumable-computation union (Done of 'T | NotYetDone of (unit -> Eventually<'T>)).
// No served package holds it publicly. 009_App's IncrementalBuild.cs names it as a type only;
// this gives it its two cases and a way to run it to the end.
namespace Microsoft.FSharp.Compiler.AbstractIL.Internal.Library
{
    using System;
    using Microsoft.FSharp.Core;

    [Serializable]
    internal abstract class Eventually<T>
    {
        private Eventually(int tag) { Tag = tag; }

        /// <summary>0 for Done, 1 for NotYetDone.</summary>
        internal int Tag { get; }

        internal bool IsDone => Tag == 0;

        internal static Eventually<T> NewDone(T item) => new Done(item);

        internal static Eventually<T> NewNotYetDone(FSharpFunc<Unit, Eventually<T>> item) => new NotYetDone(item);

        /// <summary>Runs the remaining steps until a value is reached.</summary>
        internal T Force()
        {
            Eventually<T> current = this;
            while (current is NotYetDone step)
            {
                current = step.Item.Invoke(null);
            }
            return ((Done)current).Item;
        }

        [Serializable]
        internal sealed class Done : Eventually<T>
        {
            internal Done(T item) : base(0) { Item = item; }
            internal T Item { get; }
        }

        [Serializable]
        internal sealed class NotYetDone : Eventually<T>
        {
            internal NotYetDone(FSharpFunc<Unit, Eventually<T>> item) : base(1) { Item = item; }
            internal FSharpFunc<Unit, Eventually<T>> Item { get; }
        }
    }
}
