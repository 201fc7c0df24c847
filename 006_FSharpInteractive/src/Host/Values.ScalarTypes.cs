/*
 * Holds the shared read-only set of scalar types, so a runtime type can be classed as a scalar;
 * numericTypes and the invariant culture are in Values.cs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Host;

internal static partial class Values
{
    /// <summary>
    /// Membership is by exact Type, with no base or generic matching. decimal and BigInteger appear
    /// in both this set and numericTypes.
    /// </summary>
    internal static readonly HashSet<Type> scalarTypes = new HashSet<Type>
    {
        typeof(string),
        typeof(decimal),
        typeof(DateTime),
        typeof(DateTimeOffset),
        typeof(TimeSpan),
        typeof(Guid),
        typeof(BigInteger),
        typeof(Uri),
        typeof(Unit),
        typeof(Version),
        typeof(DateOnly),
        typeof(TimeOnly),
        typeof(Rune),
        typeof(Half),
        typeof(Int128),
        typeof(UInt128)
    };
}
