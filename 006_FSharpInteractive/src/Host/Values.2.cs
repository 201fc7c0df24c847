/*
 * Holds shared read-only type sets and the invariant culture, so a runtime type can be classed as
 * a scalar or as a number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Host;

internal static class Values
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

    internal static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

    /// <summary>
    /// bool and char are absent from this set, so they do not count as numeric here.
    /// </summary>
    internal static readonly HashSet<Type> numericTypes = new HashSet<Type>
    {
        typeof(int),
        typeof(long),
        typeof(short),
        typeof(sbyte),
        typeof(byte),
        typeof(ushort),
        typeof(uint),
        typeof(ulong),
        typeof(double),
        typeof(float),
        typeof(decimal),
        typeof(BigInteger)
    };
}
