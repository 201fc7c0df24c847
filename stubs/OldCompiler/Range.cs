// Stand-in for Microsoft.FSharp.Compiler.Range.range, the source-range type of the old F#
// compiler (module Range in range.fs). FSharp.Compiler.Service 2.0.0.6, which 009_App references,
// holds a public range, but without the structural comparison, hashing and equality taking a
// comparer that 009_App's Ast.cs calls; today's FSharp.Compiler.Service has
// FSharp.Compiler.Text.Range instead. This holds what Ast.cs uses: a value with structural
// equality, hashing and ordering.
namespace Microsoft.FSharp.Compiler
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Core;

    internal static partial class Range
    {
        /// <summary>A file name plus start and end line/column, compared field by field.</summary>
        [Serializable]
        internal sealed class range : IEquatable<range>, IStructuralEquatable, IComparable<range>, IComparable, IStructuralComparable
        {
            internal range(string fileName, int startLine, int startColumn, int endLine, int endColumn)
            {
                FileName = fileName;
                StartLine = startLine;
                StartColumn = startColumn;
                EndLine = endLine;
                EndColumn = endColumn;
            }

            internal string FileName { get; }
            internal int StartLine { get; }
            internal int StartColumn { get; }
            internal int EndLine { get; }
            internal int EndColumn { get; }

            public int CompareTo(object obj, IComparer comp)
            {
                range other = (range)obj;
                if ((object)other == null) return 1;
                int c = string.CompareOrdinal(FileName, other.FileName);
                if (c != 0) return c;
                if ((c = StartLine.CompareTo(other.StartLine)) != 0) return c;
                if ((c = StartColumn.CompareTo(other.StartColumn)) != 0) return c;
                if ((c = EndLine.CompareTo(other.EndLine)) != 0) return c;
                return EndColumn.CompareTo(other.EndColumn);
            }

            public int CompareTo(object obj) => CompareTo(obj, LanguagePrimitives.GenericComparer);

            public int CompareTo(range other) => CompareTo((object)other, LanguagePrimitives.GenericComparer);

            public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as range);

            public bool Equals(range other) =>
                (object)other != null
                && string.Equals(FileName, other.FileName, StringComparison.Ordinal)
                && StartLine == other.StartLine && StartColumn == other.StartColumn
                && EndLine == other.EndLine && EndColumn == other.EndColumn;

            public override bool Equals(object obj) => Equals(obj as range);

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = FileName == null ? 0 : StringComparer.Ordinal.GetHashCode(FileName);
                hash = hash * 31 + StartLine;
                hash = hash * 31 + StartColumn;
                hash = hash * 31 + EndLine;
                return hash * 31 + EndColumn;
            }

            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
