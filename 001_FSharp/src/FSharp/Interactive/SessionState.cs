/*
 * Models the session's four states as a single integer tag. Each case exists as one shared
 * instance created during type initialization and handed out by the static properties. Equality,
 * hashing and ordering all reduce to the tag, so the states order Stopped (0) < Starting (1) <
 * Ready (2) < Busy (3). The debugger view and ToString both print through the FSharp.Core
 * formatter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive;

/// <summary>
/// The host session's coarse lifecycle.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class SessionState
    : IEquatable<SessionState>,
        IStructuralEquatable,
        IComparable<SessionState>,
        IComparable,
        IStructuralComparable {
    /// <summary>
    /// The tag is the whole identity of a value. Tags 0 to 3 name the four cases, and the Is*
    /// tests, comparisons and hash all read this field.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// These singletons are built when the type initializes. An instance made elsewhere with the
    /// internal constructor still equals the singleton with the same tag, because equality looks at
    /// the tag, not the reference.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly SessionState _unique_Stopped = new SessionState(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly SessionState _unique_Starting = new SessionState(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly SessionState _unique_Ready = new SessionState(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly SessionState _unique_Busy = new SessionState(3);

    [DynamicDependency(
        DynamicallyAccessedMemberTypes.NonPublicProperties
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.PublicNestedTypes
            | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicFields,
        typeof(SessionState)
    )]
    [DebuggerNonUserCode]
    internal SessionState(int tag) {
        // The tag is stored without a range check.
        _tag = tag;
    }

    /// <summary>
    /// Each case property returns its shared instance without allocating, so repeated reads are
    /// reference-equal.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static SessionState Stopped {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        get => _unique_Stopped;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static SessionState Starting {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        get => _unique_Starting;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static SessionState Ready {
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        get => _unique_Ready;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static SessionState Busy {
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        get => _unique_Busy;
    }

    /// <summary>
    /// Each Is* test compares Tag with a case number, which must match that case's UnionCase index
    /// and singleton tag.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsStopped => Tag == 0;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsStarting => Tag == 1;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsReady => Tag == 2;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsBusy => Tag == 3;

    /// <summary>
    /// The case numbers as constants, for switch labels over Tag.
    /// </summary>
    public static class Tags {
        public const int Stopped = 0;
        public const int Starting = 1;
        public const int Ready = 2;
        public const int Busy = 3;
    }

    /// <summary>
    /// Exposes the raw case number, for example 2 for Ready, for use in switches.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
        [DebuggerNonUserCode]
        get => _tag;
    }

    /// <summary>
    /// The DebuggerDisplay attribute on the class calls this method to show the value in the
    /// debugger.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() =>
        ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<SessionState, string>, Unit, string, string, string>(
                "%+0.8A"
            )
        ).Invoke(this);

    public override string ToString() =>
        ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<SessionState, string>, Unit, string, string, SessionState>(
                "%+A"
            )
        ).Invoke(this);

    public int CompareTo(SessionState obj) {
        if (this is not null) {
            if (obj is not null) {
                // Subtracting tags gives a signed distance: Busy (3) against Starting (1) returns
                // 2. The tags are small, so the subtraction cannot overflow.
                return _tag == obj._tag ? 0 : _tag - obj._tag;
            }

            // A null argument sorts before every state.
            return 1;
        }
        return obj is not null ? -1 : 0;
    }

    /// <summary>
    /// The cast throws for any argument that is not a SessionState.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((SessionState)obj);

    public int CompareTo(object obj, IComparer comp) {
        // The comparer is ignored, so the result is the same tag order as the one-argument
        // overload.
        SessionState self = (SessionState)obj;

        if (this is not null) {
            if ((SessionState)obj is not null) {
                return _tag == self._tag ? 0 : _tag - self._tag;
            }

            return 1;
        }
        return (SessionState)obj is not null ? -1 : 0;
    }

    /// <summary>
    /// The hash is the tag itself, so Ready hashes to 2. The comparer is unused.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) => this is not null ? _tag : 0;

    public sealed override int GetHashCode() =>
        GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Two states are equal exactly when their tags match. The comparer plays no part.
    /// </summary>
    public bool Equals(SessionState obj, IEqualityComparer comp) =>
        this is not null
            ? obj is not null
                ? _tag == obj._tag
                : false
            : obj is not null
                ? false
                : true;

    /// <summary>
    /// Returns false for null or for a different type.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) =>
        obj is SessionState source && Equals(source, comp);

    public bool Equals(SessionState obj) =>
        this is not null
            ? obj is not null
                ? _tag == obj._tag
                : false
            : obj is not null
                ? false
                : true;

    /// <summary>
    /// Delegates to the typed overload, so it agrees with GetHashCode, which also depends only on
    /// the tag.
    /// </summary>
    public sealed override bool Equals(object obj) => obj is SessionState source && Equals(source);
}
