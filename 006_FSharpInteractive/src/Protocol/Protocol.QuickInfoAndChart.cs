/*
 * Defines the three mutable records that the host and its editor client exchange: a hover result
 * with a column span, a request carrying one integer handle, and chart data made of two double
 * arrays plus a count. Each record can be built through its full constructor, or through the empty
 * constructor followed by the property setters, which suits serializers that fill objects field by
 * field. Equality, ordering and hashing all read the same backing fields. Ordering walks the
 * fields in declared order and stops at the first difference. ToString relies on FSharp.Core's %+A
 * formatting, and ChartResult compares its arrays by content through FSharp.Core's generic
 * comparison and equality helpers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Protocol;

/// <summary>
/// Hover help for a span of code: the signature text, its documentation, and the start and end
/// columns. Instances order by signature, then documentation, then startColumn, then endColumn, and
/// are equal only when all four match exactly.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CLIMutable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed class QuickInfoResult : IEquatable<QuickInfoResult>, System.Collections.IStructuralEquatable, IComparable<QuickInfoResult>, IComparable, System.Collections.IStructuralComparable
{
    /// <summary>
    /// The backing fields are read directly by the comparison, equality and hash methods. The
    /// setters store values without any check, so a null string or an endColumn below startColumn
    /// is kept as given.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _signature;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _documentation;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _startColumn;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _endColumn;

    /// <summary>
    /// The CompilationMapping index gives this property's position among the record's fields;
    /// FSharp.Core reflection and %+A printing list fields in that order.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string signature
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._signature;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._signature = value;
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string documentation
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._documentation;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._documentation = value;
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public int startColumn
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._startColumn;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._startColumn = value;
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public int endColumn
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._endColumn;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._endColumn = value;
        }
    }
    /// <summary>
    /// DynamicDependency keeps every field and property of the type when the app is trimmed, so
    /// reflection-based serializers and the %+A printer still find them. The constructor stores
    /// each argument unchanged, nulls included.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(QuickInfoResult))]
    public QuickInfoResult(string signature, string documentation, int startColumn, int endColumn)
    {
        this._signature = signature;
        this._documentation = documentation;
        this._startColumn = startColumn;
        this._endColumn = endColumn;
    }
    /// <summary>
    /// Leaves both strings null and both columns 0 until the setters run; a record built this way
    /// equals one built with (null, null, 0, 0).
    /// </summary>
    public QuickInfoResult()
    {
    }
    /// <summary>
    /// Prints the record with each field name next to its value, using FSharp.Core's %+A structured
    /// formatting.
    /// </summary>
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<QuickInfoResult, string>>(new PrintfFormat<FSharpFunc<QuickInfoResult, string>, Unit, string, string, QuickInfoResult>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Ordering is lexicographic over the four fields: the first field that differs decides the
    /// result, and later fields are never read. A null instance sorts before any non-null instance.
    /// For example, two results with the same text but startColumn 5 and 9 compare as -1.
    /// </summary>
    public int CompareTo(QuickInfoResult obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num3;
                global::System.Collections.IComparer genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // string.CompareOrdinal compares by character code and is case-sensitive, so "Z"
                // sorts before "a", and a null string sorts before any non-null one. The value it
                // returns can be any negative or positive number, so callers should test only its
                // sign.
                int num = string.CompareOrdinal(_signature, obj._signature);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int num2 = string.CompareOrdinal(_documentation, obj._documentation);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // (a > b) - (a < b) always yields -1, 0 or 1, and unlike a - b it cannot overflow.
                // For example, with int.MinValue and 1, plain subtraction would wrap to a positive
                // number; here the result is -1.
                num3 = ((_startColumn > obj._startColumn) ? 1 : 0) - ((_startColumn < obj._startColumn) ? 1 : 0);
                if (num3 < 0)
                {
                    return num3;
                }
                if (num3 > 0) {
                    return num3;
                }
                genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                return ((_endColumn > obj._endColumn) ? 1 : 0) - ((_endColumn < obj._endColumn) ? 1 : 0);
            }
            // A non-null instance compared with null returns 1, so null always sorts first.
            return 1;
        }
        if (obj != null)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Casts the argument and then uses the typed comparison. An object of another type throws
    /// InvalidCastException, and null casts to a null QuickInfoResult, giving 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return this.CompareTo((QuickInfoResult)obj);
    }
    /// <summary>
    /// Produces the same field-by-field order as CompareTo(QuickInfoResult): ordinal string
    /// comparison first, then the two columns.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        QuickInfoResult other = (QuickInfoResult)obj;
        if (this != null)
        {
            if ((QuickInfoResult)obj != null)
            {
                int num3;
                int num = string.CompareOrdinal(_signature, other._signature);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                int num2 = string.CompareOrdinal(_documentation, other._documentation);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                num3 = ((_startColumn > other._startColumn) ? 1 : 0) - ((_startColumn < other._startColumn) ? 1 : 0);
                if (num3 < 0)
                {
                    return num3;
                }
                if (num3 > 0)
                {
                    return num3;
                }
                return ((_endColumn > other._endColumn) ? 1 : 0) - ((_endColumn < other._endColumn) ? 1 : 0);
            }
            return 1;
        }
        if ((QuickInfoResult)obj != null)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Hashes the four fields in reverse declared order: endColumn, startColumn, documentation,
    /// signature. Each step sets num to the constant plus (field hash + (num &lt;&lt; 6) + (num
    /// &gt;&gt; 2)), and arithmetic wraps on overflow. A null string contributes 0. Equal records
    /// get equal hashes because Equals checks the same four fields. string.GetHashCode is
    /// randomized per process in .NET, so these hashes must not be stored or sent between
    /// processes.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            // With num starting at 0, the first step is just the constant plus endColumn; for
            // endColumn 3 that is the constant plus 3.
            num = -1640531527 + (_endColumn + ((num << 6) + (num >> 2)));
            num = -1640531527 + (_startColumn + ((num << 6) + (num >> 2)));
            int num2 = -1640531527;
            string obj = _documentation;
            int num3;
            if (obj == null)
            {
                num3 = 0;
            }
            else
            {
                num3 = obj.GetHashCode();
            }
            num = num2 + (num3 + ((num << 6) + (num >> 2)));
            int num4 = -1640531527;
            obj = _signature;
            int num5;
            if (obj == null)
            {
                num5 = 0;
            }
            else
            {
                num5 = obj.GetHashCode();
            }
            num = num4 + (num5 + ((num << 6) + (num >> 2)));
            return num;
        }
        return 0;
    }
    /// <summary>
    /// Calls the comparer-taking overload with FSharp.Core's generic equality comparer; the four
    /// fields hash the same way whichever comparer is passed.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Compares fields in declared order and returns false at the first mismatch. Strings are
    /// compared ordinally and case-sensitively, two null strings count as equal, and a null string
    /// never equals a non-null one.
    /// </summary>
    public bool Equals(QuickInfoResult obj, global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (string.Equals(this._signature, obj._signature))
                {
                    if (string.Equals(this._documentation, obj._documentation))
                    {
                        if (this._startColumn == obj._startColumn)
                        {
                            return this._endColumn == obj._endColumn;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// An argument that is null or not a QuickInfoResult gives false before any field is read.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
        QuickInfoResult x = this;
        QuickInfoResult quickInfoResult = obj as QuickInfoResult;
        if (quickInfoResult != null)
        {
            return x.Equals(quickInfoResult, comp);
        }
        return false;
    }
    /// <summary>
    /// Applies the same four-field test as the comparer-taking overload, so both equality routes
    /// agree.
    /// </summary>
    public bool Equals(QuickInfoResult obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (string.Equals(this._signature, obj._signature))
                {
                    if (string.Equals(this._documentation, obj._documentation))
                    {
                        if (this._startColumn == obj._startColumn)
                        {
                            return this._endColumn == obj._endColumn;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// Hash-based collections call this override together with GetHashCode. A non-QuickInfoResult
    /// or null argument gives false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        QuickInfoResult quickInfoResult = obj as QuickInfoResult;
        if (quickInfoResult != null)
        {
            return this.Equals(quickInfoResult);
        }
        return false;
    }
}
/// <summary>
/// A request that carries one integer handle. Equality, ordering and hashing all depend on that
/// single value.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CLIMutable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed class HandleRequest : IEquatable<HandleRequest>, System.Collections.IStructuralEquatable, IComparable<HandleRequest>, IComparable, System.Collections.IStructuralComparable
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _handle;

    /// <summary>
    /// Index 0 marks handle as the record's only field for FSharp.Core reflection and printing.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public int handle
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._handle;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._handle = value;
        }
    }

    /// <summary>
    /// DynamicDependency keeps the members reachable by reflection after trimming. Any int,
    /// negative or zero, is stored as given.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HandleRequest))]
    public HandleRequest(int handle)
    {
        this._handle = handle;
    }
    /// <summary>
    /// Leaves handle at 0, so the result cannot be told apart from new HandleRequest(0).
    /// </summary>
    public HandleRequest()
    {
    }
    /// <summary>
    /// Prints the record with its field name and value through %+A.
    /// </summary>
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HandleRequest, string>>(new PrintfFormat<FSharpFunc<HandleRequest, string>, Unit, string, string, HandleRequest>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by handle with the overflow-free sign formula; for example, handle 2 against 7 gives
    /// 0 - 1 = -1. A null instance sorts first.
    /// </summary>
    public int CompareTo(HandleRequest obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                global::System.Collections.IComparer genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int num = this._handle;
                int num2 = obj._handle;
                return (num > num2 ? 1 : 0) - (num < num2 ? 1 : 0);
            }
            return 1;
        }
        if (obj != null)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// The cast throws InvalidCastException for other types; null casts through and gives 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo((HandleRequest)obj);
    }
    /// <summary>
    /// Gives the same result as the typed CompareTo, since only the integer handle is compared.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        HandleRequest other = (HandleRequest)obj;
        if (this != null)
        {
            if ((HandleRequest)obj != null)
            {
                int num = this._handle;
                int num2 = other._handle;
                return (num > num2 ? 1 : 0) - (num < num2 ? 1 : 0);
            }
            return 1;
        }
        if ((HandleRequest)obj != null)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// A single mixing step starting from num 0 gives the constant plus the handle. For example,
    /// handle 5 hashes to the constant plus 5, so different handles always get different hashes.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            num = -1640531527 + (_handle + ((num << 6) + (num >> 2)));
            return num;
        }
        return 0;
    }
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Equal exactly when the handles match; a null instance equals only null.
    /// </summary>
    public bool Equals(HandleRequest obj, global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                return this._handle == obj._handle;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// Returns false for null or for any object that is not a HandleRequest.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
        HandleRequest y = this;
        HandleRequest handleRequest = obj as HandleRequest;
        if (handleRequest != null)
        {
            return y.Equals(handleRequest, comp);
        }
        return false;
    }
    /// <summary>
    /// Same single-field test as the comparer-taking overload.
    /// </summary>
    public bool Equals(HandleRequest obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                return this._handle == obj._handle;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// Used by dictionaries and sets keyed by requests; it delegates to the typed Equals.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        HandleRequest handleRequest = obj as HandleRequest;
        if (handleRequest != null)
        {
            return this.Equals(handleRequest);
        }
        return false;
    }
}
/// <summary>
/// Chart data: y values, x values and a total count. Both arrays are compared and hashed by their
/// contents through FSharp.Core, not by reference, so two results holding separate but identical
/// arrays are equal.
/// </summary>
[Serializable]
[global::Microsoft.FSharp.Core.CLIMutable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed class ChartResult : IEquatable<ChartResult>, System.Collections.IStructuralEquatable, IComparable<ChartResult>, IComparable, System.Collections.IStructuralComparable
{
    /// <summary>
    /// The constructor and setters keep a reference to the caller's array. Changing its elements
    /// later changes this record's equality, order and hash, which breaks lookups if the record
    /// already sits in a hashed collection.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal double[] _ys;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal double[] _xs;

    /// <summary>
    /// Nothing in this type ties total to the length of either array.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _total;

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public double[] ys
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._ys;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._ys = value;
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public double[] xs
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._xs;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._xs = value;
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public int total
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
            return this._total;
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        set
        {
            this._total = value;
        }
    }
    /// <summary>
    /// Stores both array references and the count as given. Null arrays and arrays of different
    /// lengths are accepted.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ChartResult))]
    public ChartResult(double[] ys, double[] xs, int total)
    {
        this._ys = ys;
        this._xs = xs;
        this._total = total;
    }
    /// <summary>
    /// Leaves both arrays null and total 0 until the setters run.
    /// </summary>
    public ChartResult()
    {
    }
    /// <summary>
    /// %+A prints the array contents, not just the array type, under each field name.
    /// </summary>
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ChartResult, string>>(new PrintfFormat<FSharpFunc<ChartResult, string>, Unit, string, string, ChartResult>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by ys, then xs, then total, stopping at the first nonzero result. FSharp.Core's
    /// generic comparison orders arrays by length first and then element by element. For example,
    /// [|9.0|] sorts before [|1.0; 2.0|] because it is shorter.
    /// </summary>
    public int CompareTo(ChartResult obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num3;
                int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double[]>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this._ys, obj._ys);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                int num2 = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double[]>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, _xs, obj._xs);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                global::System.Collections.IComparer genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                num3 = ((_total > obj._total) ? 1 : 0) - ((_total < obj._total) ? 1 : 0);
                return num3;
            }
            return 1;
        }
        if (obj != null)
        {
            return -1;
        }
        return 0;
    }
    public int CompareTo(object obj)
    {
        return CompareTo((ChartResult)obj);
    }
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        ChartResult other = (ChartResult)obj;
        if (this != null)
        {
            if ((ChartResult)obj != null)
            {
                int num3;
                // The supplied comparer is handed to the array comparison, so it governs how the
                // elements of ys and xs are compared.
                int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double[]>(comp, _ys, other._ys);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                int num2 = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double[]>(comp, _xs, other._xs);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                // total uses the same overflow-free sign formula as the integer fields of the
                // other records, giving -1, 0 or 1.
                num3 = ((_total > other._total) ? 1 : 0) - ((_total < other._total) ? 1 : 0);
                return num3;
            }
            return 1;
        }
        if ((ChartResult)obj != null)
        {
            return -1;
        }
        return 0;
    }
    /// <summary>
    /// Combines total, then xs, then ys, using the same shift-and-add step as the other records.
    /// The array hashes come from FSharp.Core's structural hashing with the given comparer, so
    /// arrays with equal contents hash alike.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            num = -1640531527 + (_total + ((num << 6) + (num >> 2)));
            num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double[]>(comp, _xs) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double[]>(comp, _ys) + ((num << 6) + (num >> 2)));
            return num;
        }
        return 0;
    }
    /// <summary>
    /// Hashes with FSharp.Core's generic equality comparer, the same comparer a default-constructed
    /// dictionary reaches through this override.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Checks ys, then xs, then total, and returns false at the first mismatch. The arrays are
    /// compared element by element through the supplied comparer.
    /// </summary>
    public bool Equals(ChartResult obj, System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<double[]>(comp, _ys, obj._ys))
                {
                    if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<double[]>(comp, _xs, obj._xs))
                    {
                        return this._total == obj._total;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// Returns false for null or for any object that is not a ChartResult.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
        ChartResult x = this;
        ChartResult chartResult = obj as ChartResult;
        if (chartResult != null)
        {
            return x.Equals(chartResult, comp);
        }
        return false;
    }
    /// <summary>
    /// Uses FSharp.Core's equivalence-relation array equality, under which a NaN element equals a
    /// NaN in the same position. A record holding NaN therefore still equals itself, which keeps
    /// dictionary lookups working.
    /// </summary>
    public bool Equals(ChartResult obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<double[]>(_ys, obj._ys))
                {
                    if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<double[]>(_xs, obj._xs))
                    {
                        return this._total == obj._total;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        return !(obj != null);
    }
    /// <summary>
    /// Delegates to the typed Equals, so NaN-bearing arrays compare as equal here too.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        ChartResult chartResult = obj as ChartResult;
        if (chartResult != null)
        {
            return this.Equals(chartResult);
        }
        return false;
    }
}
