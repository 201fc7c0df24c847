/*
 * Holds an immutable notice of kind, text and detail, set only by the constructor, and gives it
 * structural equality, hashing and ordering. Ordering walks the fields in declaration order (kind,
 * then text, then detail) and stops at the first difference. The kind is compared, hashed and
 * tested through its own members, while the two strings use ordinal, culture-independent rules.
 * ToString hands the whole record to the FSharp.Core "%+A" printer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive;

/// <summary>
/// A notice made of a kind, a text and a detail. Equality and ordering are structural, by field order.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class Notice
    : IEquatable<Notice>,
        IStructuralEquatable,
        IComparable<Notice>,
        IComparable,
        IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal NoticeKind kind;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string text;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string detail;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public NoticeKind Kind {
        [DebuggerNonUserCode]
        get => kind;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string Text {
        [DebuggerNonUserCode]
        get => text;
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string Detail {
        [DebuggerNonUserCode]
        get => detail;
    }

    [DynamicDependency(
        DynamicallyAccessedMemberTypes.NonPublicProperties
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicFields,
        typeof(Notice)
    )]
    public Notice(NoticeKind kind, string text, string detail) {
        // Arguments are stored as given, with no null checks. A null text or detail hashes as 0,
        // equals only another null, and sorts before any string under ordinal comparison.
        this.kind = kind;
        this.text = text;
        this.detail = detail;
    }

    public override string ToString() =>
        ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<Notice, string>, Unit, string, string, Notice>("%+A")
        ).Invoke(this);

    public int CompareTo(Notice obj) {
        if (this is not null) {
            if (obj is not null) {
                int cmp;

                // The kind goes through its own two-argument CompareTo with FSharp.Core's generic
                // comparer, so its order is whatever NoticeKind defines.
                cmp = kind.CompareTo(obj.kind, LanguagePrimitives.GenericComparer);

                // A nonzero result is returned unchanged, so callers must test its sign, not its
                // size.
                if (cmp < 0) {
                    return cmp;
                }
                if (cmp > 0) {
                    return cmp;
                }
                // Ordinal comparison compares character codes: "B" (66) sorts before "a" (97),
                // whatever the current culture.
                cmp = string.CompareOrdinal(text, obj.text);

                if (cmp < 0) {
                    return cmp;
                }
                if (cmp > 0) {
                    return cmp;
                }
                return string.CompareOrdinal(detail, obj.detail);
            }

            // A non-null notice compared with null returns 1, so null sorts first.
            return 1;
        }
        return obj is not null ? -1 : 0;
    }

    /// <summary>
    /// The cast throws InvalidCastException for a non-Notice argument. A null argument passes the
    /// cast and yields 1.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((Notice)obj);

    public int CompareTo(object obj, IComparer comp) {
        // The supplied comparer reaches only the kind comparison. The strings are still compared
        // ordinally.
        Notice notice = (Notice)obj;

        if (this is not null) {
            if ((Notice)obj is not null) {
                int cmp;

                cmp = kind.CompareTo(notice.kind, comp);

                if (cmp < 0) {
                    return cmp;
                }
                if (cmp > 0) {
                    return cmp;
                }
                cmp = string.CompareOrdinal(text, notice.text);

                if (cmp < 0) {
                    return cmp;
                }
                if (cmp > 0) {
                    return cmp;
                }
                return string.CompareOrdinal(detail, notice.detail);
            }

            return 1;
        }
        return (Notice)obj is not null ? -1 : 0;
    }

    public int GetHashCode(IEqualityComparer comp) {
        if (this is not null) {
            // The hash folds detail first, then text, then kind, each step computing C + (h + (tmp
            // << 6) + (tmp >> 2)). With a null detail, the first step gives tmp = -1640531527 + 0
            // + 0. Reordering the steps changes every hash value.
            int tmp = 0;

            tmp =
                -1640531527
                + ((
                    (detail is null
                        ? 0
                        : detail.GetHashCode())
                        + ((tmp << 6) + (tmp >> 2))
                ));

            tmp =
                -1640531527
                + ((
                    (text is null
                        ? 0
                        : text.GetHashCode())
                        + ((tmp << 6) + (tmp >> 2))
                ));

            return -1640531527 + (kind.GetHashCode(comp) + ((tmp << 6) + (tmp >> 2)));
        }
        return 0;
    }

    /// <summary>
    /// Routes through the generic equality comparer so the plain hash agrees with the plain Equals.
    /// </summary>
    public sealed override int GetHashCode() =>
        GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// All three fields must match. Only the kind uses the supplied comparer, and the strings use
    /// ordinal string.Equals, which keeps this consistent with the hash.
    /// </summary>
    public bool Equals(Notice obj, IEqualityComparer comp) =>
        this is not null
            ? obj is not null
                ? kind.Equals(obj.kind, comp)
                    ? string.Equals(text, obj.text)
                        ? string.Equals(detail, obj.detail)
                        : false
                    : false
                : false
            : obj is not null
                ? false
                : true;

    /// <summary>
    /// Returns false for null or for any object that is not a Notice.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) =>
        obj is Notice notice && Equals(notice, comp);

    /// <summary>
    /// Same field-by-field test as above, but the kind is checked with its own parameterless
    /// Equals.
    /// </summary>
    public bool Equals(Notice obj) =>
        this is not null
            ? obj is not null
                ? kind.Equals(obj.kind)
                    ? string.Equals(text, obj.text)
                        ? string.Equals(detail, obj.detail)
                        : false
                    : false
                : false
            : obj is not null
                ? false
                : true;

    public sealed override bool Equals(object obj) => obj is Notice notice && Equals(notice);
}
