/*
 * Defines two serializable record types for the evaluation protocol: a position in submitted code,
 * and the outcome of one evaluation. Each exposes mutable properties over internal fields and has
 * both a full constructor and a parameterless one, so either calling code or a serializer can fill
 * an instance. Ordering, equality and hashing all walk the same fields, so instances that are
 * equal always hash alike, and a null instance sorts before any non-null one. The overloads that
 * take a comparer pass it down to nested arrays and to the error object, while the plain overloads
 * use the FSharp.Core generic comparer or F# equality.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Protocol
{
  /// <summary>
  /// Marked as an F# record, so F# code sees structural equality and comparison. CLIMutable adds
  /// the parameterless constructor and the setters that serializers use to fill an instance one
  /// property at a time.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.RecordType)]
  [Serializable]
  [CLIMutable]
  public sealed class TextPosition :
    IEquatable<TextPosition>,
    IStructuralEquatable,
    IComparable<TextPosition>,
    IComparable,
    IStructuralComparable
  {
    /// <summary>
    /// Backing store for the code property. It may be null, and every comparison, equality and hash
    /// below handles that case explicitly.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _code;
    /// <summary>
    /// One-based
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _line;
    /// <summary>
    /// Zero-based
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int _column;
    [CompilationMapping(SourceConstructFlags.Field)]
    public string code
    {
      [DebuggerNonUserCode]
      get
      {
        return _code;
      }
      [DebuggerNonUserCode]
      set
      {
        _code = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public int line
    {
      [DebuggerNonUserCode]
      get
      {
        return _line;
      }
      [DebuggerNonUserCode]
      set
      {
        _line = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public int column
    {
      [DebuggerNonUserCode]
      get
      {
        return _column;
      }
      [DebuggerNonUserCode]
      set
      {
        _column = value;
      }
    }
/// <summary>
/// DynamicDependency keeps this type's fields and properties when trimming keeps the constructor,
/// so reflection-based serializers still find them.
/// </summary>
[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(TextPosition))]
    public TextPosition(string code, int line, int column)
    {
      this._code = code;
      this._line = line;
      this._column = column;
    }
    public TextPosition()
    {
    }
    /// <summary>
    /// Uses F#'s structured %A formatting, so the text lists every field of the record.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<TextPosition, string>, Unit, string, string>("%+A")).Invoke(this);
    }
    public int CompareTo(TextPosition obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int num;
          IComparer gcomp = LanguagePrimitives.GenericComparer;
          // Ordinal comparison goes by UTF-16 code units and ignores culture. A null code sorts
          // before any string, and the result can be any negative or positive number, not only -1
          // or 1.
          num = string.CompareOrdinal(this._code, obj._code);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          gcomp = LanguagePrimitives.GenericComparer;
          int num2;
          int num3 = this._line;
          int num4 = obj._line;
          // Builds -1, 0 or 1 from two tests instead of subtracting. Plain subtraction such as
          // int.MinValue minus 1 would overflow and flip the sign of the result.
          num2 = ((num3 > num4) ? 1 : 0) - ((num3 < num4) ? 1 : 0);
          if (num2 < 0)
          {
            return num2;
          }
          if (num2 > 0)
          {
            return num2;
          }
          gcomp = LanguagePrimitives.GenericComparer;
          num3 = this._column;
          num4 = obj._column;
          return ((num3 > num4) ? 1 : 0) - ((num3 < num4) ? 1 : 0);
        }
        // A non-null instance sorts after null. The branch below gives the mirror rule, and two
        // nulls compare equal.
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }
    /// <summary>
    /// The cast throws InvalidCastException for any object that is not a TextPosition. A null
    /// argument passes through and sorts first.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((TextPosition)obj);
    }
    /// <summary>
    /// Follows the same field order and rules as CompareTo(TextPosition). None of the fields is
    /// structured, so the comparer argument is never used.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      TextPosition textPosition = (TextPosition)obj;
      if (this != null)
      {
        if ((TextPosition)obj != null)
        {
          int num = string.CompareOrdinal(this._code, textPosition._code);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          int num2;
          int num3 = this._line;
          int num4 = textPosition._line;
          num2 = ((num3 > num4) ? 1 : 0) - ((num3 < num4) ? 1 : 0);
          if (num2 < 0)
          {
            return num2;
          }
          if (num2 > 0)
          {
            return num2;
          }
          num3 = this._column;
          num4 = textPosition._column;
          return ((num3 > num4) ? 1 : 0) - ((num3 < num4) ? 1 : 0);
        }
        return 1;
      }
      if ((TextPosition)obj != null)
      {
        return -1;
      }
      return 0;
    }
    /// <summary>
    /// Folds the fields in reverse declaration order (column, then line, then code). Each step adds
    /// a fixed constant, the field's hash, and the running value shifted left by 6 plus the running
    /// value shifted right by 2.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        int num = 0;
        // The running value starts at 0, so this first step is just the constant plus the column.
        // For column 3 it gives -1640531524.
        num = -1640531527 + (this._column + ((num << 6) + (num >> 2)));
        num = -1640531527 + (this._line + ((num << 6) + (num >> 2)));
        int num2 = -1640531527;
        string obj = this._code;
        int hashCode;
        // A null code contributes 0. A non-null string hash can differ between processes in .NET,
        // so the result of this method should not be stored or sent over the protocol.
        if (obj == null)
        {
          hashCode = 0;
        }
        else
        {
          hashCode = ((object)obj).GetHashCode();
        }
        num = num2 + (hashCode + ((num << 6) + (num >> 2)));
        return num;
      }
      return 0;
    }
    /// <summary>
    /// Uses the generic equality comparer, so the hash stays in agreement with the Equals overloads
    /// below.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Requires exact matches on code, line and column. String equality here is ordinal and
    /// case-sensitive.
    /// </summary>
    public bool Equals(TextPosition obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (string.Equals(this._code, obj._code))
          {
            if (this._line == obj._line)
            {
              return this._column == obj._column;
            }
            return false;
          }
          return false;
        }
        return false;
      }
      if (obj == null)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Returns false when obj is null or of another type, without comparing any fields.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      TextPosition textPosition = this;
      TextPosition obj2 = obj as TextPosition;
      if (obj2 != null)
      {
        return textPosition.Equals(obj2, comp);
      }
      return false;
    }
    public bool Equals(TextPosition obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (string.Equals(this._code, obj._code))
          {
            if (this._line == obj._line)
            {
              return this._column == obj._column;
            }
            return false;
          }
          return false;
        }
        return false;
      }
      if (obj == null)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Delegates to the typed Equals, so a Dictionary or HashSet lookup of a TextPosition gets the
    /// same field-by-field result.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      TextPosition obj2 = obj as TextPosition;
      if (obj2 != null)
      {
        return Equals(obj2);
      }
      return false;
    }
  }

  /// <summary>
  /// The record returned for each evaluation. Ordering, equality and hashing here call into
  /// Diagnostic, ErrorInfo and ValueInfo, so changes to those types change how results compare.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.RecordType)]
  [Serializable]
  [CLIMutable]
  public sealed class ExecuteResult :
    IEquatable<ExecuteResult>,
    IStructuralEquatable,
    IComparable<ExecuteResult>,
    IComparable,
    IStructuralComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool _success;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool _cancelled;
    /// <summary>
    /// The diagnostics array may be null. F# generic comparison and equality handle a null array as
    /// well as an empty one.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Diagnostic[] _diagnostics;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ErrorInfo _error;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _echo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ValueInfo[] _values;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal double _elapsedMilliseconds;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string _workingDirectory;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal long _outputSequence;
    /// <summary>
    /// True if all new code executed to completion without error, or if no
    /// new code was submitted (in which case the other fields are empty).
    /// False if the submitted code failed to compile, threw an exception,
    /// or was cancelled (the <c>cancelled</c> field disambiguates these).
    /// Diagnostics (warnings) may still be present when success is true.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field)]
    public bool success
    {
      [DebuggerNonUserCode]
      get
      {
        return _success;
      }
      [DebuggerNonUserCode]
      set
      {
        _success = value;
      }
    }
    /// <summary>
    /// Only meaningful together with success, as the success documentation explains.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public bool cancelled
    {
      [DebuggerNonUserCode]
      get
      {
        return _cancelled;
      }
      [DebuggerNonUserCode]
      set
      {
        _cancelled = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public Diagnostic[] diagnostics
    {
      [DebuggerNonUserCode]
      get
      {
        return _diagnostics;
      }
      [DebuggerNonUserCode]
      set
      {
        _diagnostics = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public ErrorInfo error
    {
      [DebuggerNonUserCode]
      get
      {
        return _error;
      }
      [DebuggerNonUserCode]
      set
      {
        _error = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public string echo
    {
      [DebuggerNonUserCode]
      get
      {
        return _echo;
      }
      [DebuggerNonUserCode]
      set
      {
        _echo = value;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public ValueInfo[] values
    {
      [DebuggerNonUserCode]
      get
      {
        return _values;
      }
      [DebuggerNonUserCode]
      set
      {
        _values = value;
      }
    }
    /// <summary>
    /// A double, so NaN is possible. The typed Equals below treats two NaN values as equal.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public double elapsedMilliseconds
    {
      [DebuggerNonUserCode]
      get
      {
        return _elapsedMilliseconds;
      }
      [DebuggerNonUserCode]
      set
      {
        _elapsedMilliseconds = value;
      }
    }
    /// <summary>
    /// The host's working directory (Directory.GetCurrentDirectory()) after
    /// this invocation.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 7)]
    public string workingDirectory
    {
      [DebuggerNonUserCode]
      get
      {
        return _workingDirectory;
      }
      [DebuggerNonUserCode]
      set
      {
        _workingDirectory = value;
      }
    }
    /// <summary>
    /// Monotonic sequence number of the host's output-history record for
    /// this invocation.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 8)]
    public long outputSequence
    {
      [DebuggerNonUserCode]
      get
      {
        return _outputSequence;
      }
      [DebuggerNonUserCode]
      set
      {
        _outputSequence = value;
      }
    }
/// <summary>
/// DynamicDependency keeps this type's fields and properties when trimming, so serializers can
/// still reach all nine of them.
/// </summary>
[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExecuteResult))]
    public ExecuteResult(bool success, bool cancelled, Diagnostic[] diagnostics, ErrorInfo error, string echo, ValueInfo[] values, double elapsedMilliseconds, string workingDirectory, long outputSequence)
    {
      this._success = success;
      this._cancelled = cancelled;
      this._diagnostics = diagnostics;
      this._error = error;
      this._echo = echo;
      this._values = values;
      this._elapsedMilliseconds = elapsedMilliseconds;
      this._workingDirectory = workingDirectory;
      this._outputSequence = outputSequence;
    }
    /// <summary>
    /// Leaves both flags false, the arrays, error and strings null, and the numbers 0, until a
    /// serializer or caller sets them.
    /// </summary>
    public ExecuteResult()
    {
    }
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ExecuteResult, string>, Unit, string, string>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Compares fields in declaration order and returns at the first one that differs. The first
    /// five fields are handled here, and CompareRemaining handles the rest.
    /// </summary>
    public int CompareTo(ExecuteResult obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int num;
          IComparer gcomp = LanguagePrimitives.GenericComparer;
          // Booleans compare as 0 or 1, so an unsuccessful result sorts before a successful one.
          num = (_success ? 1 : 0) - (obj._success ? 1 : 0);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          gcomp = LanguagePrimitives.GenericComparer;
          num = (_cancelled ? 1 : 0) - (obj._cancelled ? 1 : 0);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          // F# generic comparison orders the arrays element by element, and a shorter array sorts
          // before a longer one.
          int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, _diagnostics, obj._diagnostics);
          if (num2 < 0)
          {
            return num2;
          }
          if (num2 > 0)
          {
            return num2;
          }
          gcomp = LanguagePrimitives.GenericComparer;
          int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(gcomp, _error, obj._error);
          if (num3 < 0)
          {
            return num3;
          }
          if (num3 > 0)
          {
            return num3;
          }
          gcomp = LanguagePrimitives.GenericComparer;
          int num4 = string.CompareOrdinal(_echo, obj._echo);
          if (num4 < 0)
          {
            return num4;
          }
          if (num4 > 0)
          {
            return num4;
          }
          // The plain overload hands CompareRemaining the generic comparer, which keeps both
          // CompareTo paths using the same ordering for the remaining fields.
          return CompareRemaining(gcomp, obj);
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
      return CompareTo((ExecuteResult)obj);
    }
    /// <summary>
    /// Mirrors CompareTo(ExecuteResult) step by step, but passes the caller's comparer to the
    /// diagnostics, the error and CompareRemaining.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      ExecuteResult other = (ExecuteResult)obj;
      if (this != null)
      {
        if ((ExecuteResult)obj != null)
        {
          int num = (_success ? 1 : 0) - (other._success ? 1 : 0);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          num = (_cancelled ? 1 : 0) - (other._cancelled ? 1 : 0);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, _diagnostics, other._diagnostics);
          if (num2 < 0)
          {
            return num2;
          }
          if (num2 > 0)
          {
            return num2;
          }
          int num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, _error, other._error);
          if (num3 < 0)
          {
            return num3;
          }
          if (num3 > 0)
          {
            return num3;
          }
          int num4 = string.CompareOrdinal(_echo, other._echo);
          if (num4 < 0)
          {
            return num4;
          }
          if (num4 > 0)
          {
            return num4;
          }
          return CompareRemaining(comp, other);
        }
        return 1;
      }
      if ((ExecuteResult)obj != null)
      {
        return -1;
      }
      return 0;
    }
    /// <summary>
    /// Finishes the ordering with values, elapsedMilliseconds, workingDirectory and outputSequence.
    /// Both CompareTo paths call it, so any change here affects both.
    /// </summary>
    private int CompareRemaining(IComparer comp, ExecuteResult other)
    {
      int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, _values, other._values);
      if (num != 0)
      {
        return num;
      }
      // Generic comparison of doubles through the comparer, so NaN ordering follows whatever the
      // comparer decides.
      num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, _elapsedMilliseconds, other._elapsedMilliseconds);
      if (num != 0)
      {
        return num;
      }
      num = string.CompareOrdinal(_workingDirectory, other._workingDirectory);
      if (num != 0)
      {
        return num;
      }
      long num2 = _outputSequence;
      long num3 = other._outputSequence;
      // Uses the same two-test pattern as TextPosition to get -1, 0 or 1 without the overflow a
      // long subtraction could cause.
      return ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
    }
    /// <summary>
    /// Folds all nine fields in reverse declaration order with the same step as
    /// TextPosition.GetHashCode, so success and cancelled are mixed in last.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        int num = 0;
        long num2 = _outputSequence;
        // Reduces the long to an int by XOR-ing its low and high 32 bits. For example, 4294967297
        // has a low half of 1 and a high half of 1, so it contributes 0.
        num = -1640531527 + (((int)num2 ^ (int)(num2 >> 32)) + ((num << 6) + (num >> 2)));
        int num3 = -1640531527;
        string obj = _workingDirectory;
        int hashCode;
        if (obj == null)
        {
          hashCode = 0;
        }
        else
        {
          hashCode = ((object)obj).GetHashCode();
        }
        num = num3 + (hashCode + ((num << 6) + (num >> 2)));
        // Hashes the double and the values array through the comparer, which keeps the hash
        // consistent with comparer-based equality.
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _elapsedMilliseconds) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _values) + ((num << 6) + (num >> 2)));
        int num4 = -1640531527;
        obj = _echo;
        int hashCode2;
        if (obj == null)
        {
          hashCode2 = 0;
        }
        else
        {
          hashCode2 = ((object)obj).GetHashCode();
        }
        num = num4 + (hashCode2 + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _error) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _diagnostics) + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((_cancelled ? 1 : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((_success ? 1 : 0) + ((num << 6) + (num >> 2)));
        return num;
      }
      return 0;
    }
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Checks fields in declaration order and returns false at the first mismatch. Nested arrays
    /// and the error are compared through comp.
    /// </summary>
    public bool Equals(ExecuteResult obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (_success == obj._success)
          {
            if (_cancelled == obj._cancelled)
            {
              if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _diagnostics, obj._diagnostics))
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _error, obj._error))
                {
                  if (string.Equals(_echo, obj._echo))
                  {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _values, obj._values))
                    {
                      if (_elapsedMilliseconds == obj._elapsedMilliseconds)
                      {
                        if (string.Equals(_workingDirectory, obj._workingDirectory))
                        {
                          return _outputSequence == obj._outputSequence;
                        }
                        return false;
                      }
                      return false;
                    }
                    return false;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return false;
      }
      if (obj == null)
      {
        return true;
      }
      return false;
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      ExecuteResult obj2 = this;
      ExecuteResult executeResult = obj as ExecuteResult;
      if (executeResult != null)
      {
        return obj2.Equals(executeResult, comp);
      }
      return false;
    }
    /// <summary>
    /// Unlike the comparer overload, this uses F# equality-relation semantics for the arrays and
    /// the double. That makes a NaN equal to itself, so the equality is reflexive.
    /// </summary>
    public bool Equals(ExecuteResult obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (_success == obj._success)
          {
            if (_cancelled == obj._cancelled)
            {
              if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_diagnostics, obj._diagnostics))
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_error, obj._error))
                {
                  if (string.Equals(_echo, obj._echo))
                  {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_values, obj._values))
                    {
                      // A NaN is the only value that differs from itself. The test num != num
                      // therefore detects a NaN, and the result is true only when the other value
                      // is also NaN.
                      double num = _elapsedMilliseconds;
                      double num2 = obj._elapsedMilliseconds;
                      bool flag;
                      if (num == num2)
                      {
                        flag = true;
                      }
                      else if (num != num)
                      {
                        flag = num2 != num2;
                      }
                      else
                      {
                        flag = false;
                      }
                      if (flag)
                      {
                        if (string.Equals(_workingDirectory, obj._workingDirectory))
                        {
                          return _outputSequence == obj._outputSequence;
                        }
                        return false;
                      }
                      return false;
                    }
                    return false;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return false;
      }
      if (obj == null)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Returns false for null or any other type. Otherwise it uses the NaN-tolerant typed Equals.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      ExecuteResult executeResult = obj as ExecuteResult;
      if (executeResult != null)
      {
        return Equals(executeResult);
      }
      return false;
    }
  }
}
