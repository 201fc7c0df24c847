// Stand-in for Microsoft.FSharp.Compiler.IncrementalBuild.Id and IncrementalBuild.ScalarExpr,
// types of the old F# compiler's incremental build graph (IncrementalBuild.fs): Id = Id of int,
// ScalarExpr = ScalarInput | ScalarDemultiplex | ScalarMap. No served package holds them
// publicly. This adds them as nested types to 009_App's IncrementalBuild class (a partial class,
// compiled into the same assembly), with the cases of the original union.
namespace Microsoft.FSharp.Compiler
{
    using System;
    using Microsoft.FSharp.Compiler.AbstractIL.Internal.Library;
    using Microsoft.FSharp.Core;

    internal static partial class IncrementalBuild
    {
        /// <summary>Identifies one node of the build graph. Equal numbers are the same node.</summary>
        [Serializable]
        internal sealed class Id : IEquatable<Id>, IComparable<Id>, IComparable
        {
            internal Id(int item) { Item = item; }

            internal int Item { get; }

            internal static Id NewId(int item) => new Id(item);

            public bool Equals(Id other) => (object)other != null && Item == other.Item;

            public override bool Equals(object obj) => Equals(obj as Id);

            public override int GetHashCode() => Item;

            public int CompareTo(Id other) => (object)other == null ? 1 : Item.CompareTo(other.Item);

            public int CompareTo(object obj) => CompareTo((Id)obj);

            public override string ToString() => "Id " + Item;
        }

        /// <summary>A build-graph expression that yields one value.</summary>
        [Serializable]
        internal abstract class ScalarExpr
        {
            private ScalarExpr(int tag, Id id, string name)
            {
                Tag = tag;
                Id = id;
                Name = name;
            }

            /// <summary>0 ScalarInput, 1 ScalarDemultiplex, 2 ScalarMap.</summary>
            internal int Tag { get; }

            /// <summary>Item1 of every case.</summary>
            internal Id Id { get; }

            /// <summary>Item2 of every case.</summary>
            internal string Name { get; }

            [Serializable]
            internal sealed class ScalarInput : ScalarExpr
            {
                internal ScalarInput(Id item1, string item2) : base(0, item1, item2) { }
            }

            [Serializable]
            internal sealed class ScalarDemultiplex : ScalarExpr
            {
                internal ScalarDemultiplex(Id item1, string item2, VectorExpr item3, FSharpFunc<object[], Eventually<object>> item4)
                    : base(1, item1, item2)
                {
                    Item3 = item3;
                    Item4 = item4;
                }

                internal VectorExpr Item3 { get; }
                internal FSharpFunc<object[], Eventually<object>> Item4 { get; }
            }

            [Serializable]
            internal sealed class ScalarMap : ScalarExpr
            {
                internal ScalarMap(Id item1, string item2, ScalarExpr item3, FSharpFunc<object, Eventually<object>> item4)
                    : base(2, item1, item2)
                {
                    Item3 = item3;
                    Item4 = item4;
                }

                internal ScalarExpr Item3 { get; }
                internal FSharpFunc<object, Eventually<object>> Item4 { get; }
            }
        }
    }
}
