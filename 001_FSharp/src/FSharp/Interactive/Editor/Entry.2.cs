/*
 * Pairs a tracking span in a text buffer with a Cell value as an immutable entry with structural
 * equality. Equality compares the span first and compares the cell only if the spans match. The
 * overloads that take a comparer delegate to the supplied IEqualityComparer, while the plain
 * overloads use the default comparer for each field type. GetHashCode without a comparer uses F#'s
 * generic equality comparer, so entries can serve as keys in hashed collections.
 */
using System;
using System.Collections;

using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Text;

namespace FSharp.Interactive.Editor
{
    [Serializable]
    internal sealed class Entry : IEquatable<Entry>, IStructuralEquatable
    {
        /// <summary>
        /// Set once at construction, and it follows its text as the buffer is edited.
        /// </summary>
        internal readonly ITrackingSpan trackingSpan;
        internal ITrackingSpan Span { get { return trackingSpan; } }
        internal readonly Cell cellValue;
        internal Cell Cell { get { return cellValue; } }

        internal Entry(ITrackingSpan span, Cell cell)
        {
            trackingSpan = span; cellValue = cell;
        }
        public override string ToString()
        {
            // Formats the entry with F# structured "%+A" printing.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Entry, string>>(
                new PrintfFormat<FSharpFunc<Entry, string>,
                    Unit, string, string, Entry>("%+A")).Invoke(this);
        }
        // The hash runs over cell before span.
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            // Each step shifts the running hash left by 6 and right by 2, then adds the field hash
            // and the fixed constant. For example, a cell hash of 5 makes the first step
            // -1640531527 + (5 + 0) = -1640531522.
            int hash = 0;
            hash = -1640531527 + (comp.GetHashCode(cellValue) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (comp.GetHashCode(trackingSpan) + ((hash << 6) + (hash >> 2)));
            return hash;
        }
        public sealed override int GetHashCode()
        {
            return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        internal bool Equals(Entry obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // A span mismatch returns at once, and the cell is never compared.
                    bool local = comp.Equals(trackingSpan, obj.trackingSpan);
                    if (local)
                    {
                        return comp.Equals(cellValue, obj.cellValue);
                    }
                    else
                    {
                        return local;
                    }
                }
                else
                {
                    // A non-null entry never equals null.
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any object that is not an Entry, including null, compares unequal.
            Entry entry = obj as Entry;
            if (entry != null)
            {
                Entry entry2 = entry;
                return Equals(entry2, comp);
            }
            return false;
        }
        public bool Equals(Entry obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Uses the default comparers for ITrackingSpan and Cell rather than a supplied
                    // one.
                    bool local = System.Collections.Generic.EqualityComparer<ITrackingSpan>.Default
                        .Equals(trackingSpan, obj.trackingSpan);
                    if (local)
                    {
                        return System.Collections.Generic.EqualityComparer<Cell>.Default.Equals(cellValue, obj.cellValue);
                    }
                    else
                    {
                        return local;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        public sealed override bool Equals(object obj)
        {
            Entry entry = obj as Entry;
            if (entry != null)
            {
                Entry entry2 = entry;
                return Equals(entry2);
            }
            return false;
        }
    }
}
