// Stand-in for FSharp.Compiler.Text.Joint, which FSharp.Compiler.Service 43.13.404 keeps internal.
// 010_Messages/src/FSharp/Compiler/Text/Layout.cs stores one in each Node case; the cases
// (Unbreakable, Breakable of an indentation, Broken of an indentation) are the ones its callers name.
using System;
using Microsoft.FSharp.Core;

namespace FSharp.Compiler.Text
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    internal abstract class Joint : IEquatable<Joint>
    {
        internal static class Tags
        {
            internal const int Unbreakable = 0;
            internal const int Breakable = 1;
            internal const int Broken = 2;
        }

        private static readonly Joint _unique_Unbreakable = new _Unbreakable();

        private Joint() { }

        internal abstract int Tag { get; }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        internal static Joint Unbreakable => _unique_Unbreakable;

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        internal static Joint NewBreakable(int indentation) => new Breakable(indentation);

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        internal static Joint NewBroken(int indentation) => new Broken(indentation);

        internal bool IsUnbreakable => Tag == Tags.Unbreakable;
        internal bool IsBreakable => Tag == Tags.Breakable;
        internal bool IsBroken => Tag == Tags.Broken;

        /// <summary>The case's indentation; 0 for Unbreakable, which has none.</summary>
        internal abstract int IndentationOrZero { get; }

        public bool Equals(Joint other) =>
            (object)other != null && Tag == other.Tag && IndentationOrZero == other.IndentationOrZero;

        public override bool Equals(object obj) => Equals(obj as Joint);

        public override int GetHashCode() => (Tag * 397) ^ IndentationOrZero;

        public override string ToString() =>
            Tag == Tags.Unbreakable ? "Unbreakable" : (Tag == Tags.Breakable ? "Breakable " : "Broken ") + IndentationOrZero;

        private sealed class _Unbreakable : Joint
        {
            internal override int Tag => Tags.Unbreakable;
            internal override int IndentationOrZero => 0;
        }

        internal sealed class Breakable : Joint
        {
            internal readonly int _indentation;
            internal Breakable(int indentation) { _indentation = indentation; }
            internal override int Tag => Tags.Breakable;
            internal override int IndentationOrZero => _indentation;
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            internal int indentation => _indentation;
        }

        internal sealed class Broken : Joint
        {
            internal readonly int _indentation;
            internal Broken(int indentation) { _indentation = indentation; }
            internal override int Tag => Tags.Broken;
            internal override int IndentationOrZero => _indentation;
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            internal int indentation => _indentation;
        }
    }
}
