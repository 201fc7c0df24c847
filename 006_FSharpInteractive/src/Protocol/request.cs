/*
 * Defines three record-like data classes that cross the boundary between the script host and its
 * clients: a table result, a numbered text notification and an interrupt flag. Each has a
 * parameterless constructor with settable properties, so a serializer can create and fill it, plus
 * a full constructor for code. All three compare and hash field by field in a fixed order, with
 * the first differing field deciding the result. ToString and the non-comparer overloads delegate
 * to the comparer-taking forms or to each other, so the ordering and equality rules in each class
 * live in one place.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Protocol
{
    /// <summary>
    /// Holds a tabular result, where rows is an array of string arrays. Equality and ordering look
    /// at the array contents through FSharp.Core generic operations, not at array references.
    /// </summary>
    [Serializable]
    [CLIMutable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class TableResult : IEquatable<TableResult>, IStructuralEquatable, IComparable<TableResult>, IComparable, IStructuralComparable
    {
        public TableResult()
        {
        }

        /// <summary>
        /// Stores the given arrays as they are, so a later change to an element of the caller's
        /// array shows up in this value and in its hash.
        /// </summary>
        public TableResult(string[] columns, string[][] rows, int total)
        {
            this.columns = columns;
            this.rows = rows;
            this.total = total;
        }

        /// <summary>
        /// The index in this attribute fixes the field order used when FSharp.Core reflects over
        /// the record, for example when printing.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string[] columns { get; set; }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string[][] rows { get; set; }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int total { get; set; }

        /// <summary>
        /// The %+A format prints the record structurally with its field names, so the output
        /// follows the current contents, including nested rows.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<TableResult, string>, Unit, string, string, TableResult>("%+A")).Invoke(this);
        }

        public int CompareTo(TableResult obj)
        {
            return CompareTo(obj, LanguagePrimitives.GenericComparer);
        }

        /// <summary>
        /// A null argument casts to null and then compares as 1. An object of another type throws
        /// InvalidCastException instead of comparing.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((TableResult)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            return CompareTo((TableResult)obj, comp);
        }

        /// <summary>
        /// Compares columns first, then rows, then total, and returns the first nonzero result. A
        /// table with different columns therefore orders by those columns even if its total is
        /// smaller. Any non-null value sorts after null.
        /// </summary>
        private int CompareTo(TableResult other, IComparer comp)
        {
            if (other == null)
            {
                return 1;
            }
            int result = LanguagePrimitives.GenericComparisonWithComparer(comp, columns, other.columns);
            if (result != 0)
            {
                return result;
            }
            result = LanguagePrimitives.GenericComparisonWithComparer(comp, rows, other.rows);
            if (result != 0)
            {
                return result;
            }
            return total.CompareTo(other.total);
        }

        /// <summary>
        /// Folds the fields in reverse declaration order: at each step the running hash is shifted
        /// left by 6 and right by 2, the field hash is added, and the fixed constant is added.
        /// Unchecked lets the sums wrap instead of throwing on overflow.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            unchecked
            {
                int hash = 0;
                hash = -1640531527 + (total + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, rows) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.GenericHashWithComparer(comp, columns) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Uses the supplied comparer for the two arrays, so a structural comparer passed in by
        /// FSharp.Core decides how nested elements match.
        /// </summary>
        public bool Equals(TableResult obj, IEqualityComparer comp)
        {
            return obj != null
                && LanguagePrimitives.GenericEqualityWithComparer(comp, columns, obj.columns)
                && LanguagePrimitives.GenericEqualityWithComparer(comp, rows, obj.rows)
                && total == obj.total;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is TableResult other && Equals(other, comp);
        }

        /// <summary>
        /// Uses FSharp.Core's default generic equality, so two distinct arrays with equal strings
        /// in the same positions count as equal.
        /// </summary>
        public bool Equals(TableResult obj)
        {
            return obj != null
                && LanguagePrimitives.GenericEqualityER(columns, obj.columns)
                && LanguagePrimitives.GenericEqualityER(rows, obj.rows)
                && total == obj.total;
        }

        public override bool Equals(object obj)
        {
            return obj is TableResult other && Equals(other);
        }
    }

    /// <summary>
    /// One piece of output text, tagged with the name of the stream it came from and a sequence
    /// number.
    /// </summary>
    [Serializable]
    [CLIMutable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class OutputNotification : IEquatable<OutputNotification>, IStructuralEquatable, IComparable<OutputNotification>, IComparable, IStructuralComparable
    {
        public OutputNotification()
        {
        }

        public OutputNotification(string stream, string text, long sequence)
        {
            this.stream = stream;
            this.text = text;
            this.sequence = sequence;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string stream { get; set; }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string text { get; set; }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public long sequence { get; set; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<OutputNotification, string>, Unit, string, string, OutputNotification>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by stream, then text, then sequence, using ordinal string comparison. A null
        /// string sorts before any non-null string. Stream "a" sorts before stream "b" whatever the
        /// sequence numbers are.
        /// </summary>
        public int CompareTo(OutputNotification obj)
        {
            if (obj == null)
            {
                return 1;
            }
            int result = string.CompareOrdinal(stream, obj.stream);
            if (result != 0)
            {
                return result;
            }
            result = string.CompareOrdinal(text, obj.text);
            if (result != 0)
            {
                return result;
            }
            return sequence.CompareTo(obj.sequence);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((OutputNotification)obj);
        }

        /// <summary>
        /// Ignores the supplied comparer, so structural comparison gives the same result as the
        /// plain overload.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            return CompareTo((OutputNotification)obj);
        }

        /// <summary>
        /// string.GetHashCode is randomized per process on .NET, so these hashes differ between
        /// runs and must not be stored or sent to a client.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            unchecked
            {
                int hash = 0;
                hash = -1640531527 + (sequence.GetHashCode() + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((text == null ? 0 : text.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((stream == null ? 0 : stream.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Ignores the comparer. Equality is always ordinal string equality plus an equal sequence.
        /// </summary>
        public bool Equals(OutputNotification obj, IEqualityComparer comp)
        {
            return Equals(obj);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is OutputNotification other && Equals(other, comp);
        }

        public bool Equals(OutputNotification obj)
        {
            return obj != null
                && string.Equals(stream, obj.stream)
                && string.Equals(text, obj.text)
                && sequence == obj.sequence;
        }

        public override bool Equals(object obj)
        {
            return obj is OutputNotification other && Equals(other);
        }
    }

    /// <summary>
    /// Reports whether a run was interrupted. The single flag is the only field that takes part in
    /// equality, ordering and hashing.
    /// </summary>
    [Serializable]
    [CLIMutable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class InterruptResult : IEquatable<InterruptResult>, IStructuralEquatable, IComparable<InterruptResult>, IComparable, IStructuralComparable
    {
        public InterruptResult()
        {
        }

        public InterruptResult(bool interrupted)
        {
            this.interrupted = interrupted;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool interrupted { get; set; }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<InterruptResult, string>, Unit, string, string, InterruptResult>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Treats false as 0 and true as 1, so the result is -1, 0 or 1 and false orders before
        /// true.
        /// </summary>
        public int CompareTo(InterruptResult obj)
        {
            if (obj == null)
            {
                return 1;
            }
            return (interrupted ? 1 : 0) - (obj.interrupted ? 1 : 0);
        }

        public int CompareTo(object obj)
        {
            return CompareTo((InterruptResult)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            return CompareTo((InterruptResult)obj);
        }

        /// <summary>
        /// With one field the fold runs once from zero. True yields the constant plus 1
        /// (-1640531526), and false yields the constant itself.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            unchecked
            {
                int hash = 0;
                hash = -1640531527 + ((interrupted ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(InterruptResult obj, IEqualityComparer comp)
        {
            return Equals(obj);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is InterruptResult other && Equals(other, comp);
        }

        /// <summary>
        /// A null argument gives false, so Equals(object) returns false for null or for any other
        /// type without throwing.
        /// </summary>
        public bool Equals(InterruptResult obj)
        {
            return obj != null && interrupted == obj.interrupted;
        }

        public override bool Equals(object obj)
        {
            return obj is InterruptResult other && Equals(other);
        }
    }
}
