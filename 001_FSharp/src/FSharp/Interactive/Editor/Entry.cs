/*
 * Holds one row of the cell table, pairing a tracked text span with its cell and output
 * subscription, and compares rows by value over all three parts.
 */
namespace FSharp.Interactive.Editor;

using System;
using Microsoft.VisualStudio.Text;

/// <summary>One row of the cell table: the span, its cell and output subscription.</summary>
sealed class Entry : IEquatable<Entry>
{
    internal ITrackingSpan trackingSpan;
    internal Cell cellHandle;
    internal IDisposable subscriptionHandle;

    internal Entry(ITrackingSpan span, Cell cell, IDisposable subscription)
    {
        trackingSpan = span;
        cellHandle = cell;
        subscriptionHandle = subscription;
    }

    internal ITrackingSpan Span => trackingSpan;
    internal Cell Cell => cellHandle;
    internal IDisposable Subscription => subscriptionHandle;

    /// <summary>
    /// Each part is compared with object.Equals, so two null parts match. Rows that share a span
    /// and a cell but have different subscriptions are unequal.
    /// </summary>
    public bool Equals(Entry other) =>
        other is not null &&
        Equals(trackingSpan, other.trackingSpan) &&
        Equals(cellHandle, other.cellHandle) &&
        Equals(subscriptionHandle, other.subscriptionHandle);

    public override bool Equals(object obj) => obj is Entry other && Equals(other);

    /// <summary>
    /// Folds the parts in the order subscription, cell, span, with null counting as 0. The first
    /// step gives the constant plus the subscription's hash.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = 0;
        foreach (var part in new object[] { subscriptionHandle, cellHandle, trackingSpan })
            hash = -1640531527 + (part?.GetHashCode() ?? 0) + (hash << 6) + (hash >> 2);
        return hash;
    }
}
