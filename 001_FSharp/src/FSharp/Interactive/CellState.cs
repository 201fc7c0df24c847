/*
 * Represents a cell's run state as one of five shared instances: Queued, Running, Succeeded,
 * Failed and Cancelled, with integer tags 0 to 4. Each static property returns the same cached
 * object, and the constructor is internal, so every state is identified by its tag alone.
 * Equality, hashing and ordering all read only the tag, which makes states sort in declaration
 * order. IsFinished groups the last three as terminal. Text for display and the debugger comes
 * from FSharp.Core's %A formatting.
 */
namespace FSharp.Interactive {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using FSharp.Interactive;
using static FSharp.Interactive.Logic.Terminal;
using FSharp.Interactive.Protocol;

[Serializable()]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class CellState : IEquatable<CellState>, IStructuralEquatable, IComparable<CellState>, IComparable, IStructuralComparable
{
  /// The case tags, for switching on Tag.
  public static class Tags
  {
    public const int Queued = 0;
    public const int Running = 1;
    public const int Succeeded = 2;
    public const int Failed = 3;
    public const int Cancelled = 4;
  }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static CellState Queued { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return CellState._unique_Queued; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsQueued { [DebuggerNonUserCode] get { return this.Tag == 0; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static CellState Running { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return CellState._unique_Running; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsRunning { [DebuggerNonUserCode] get { return this.Tag == 1; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static CellState Succeeded { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return CellState._unique_Succeeded; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsSucceeded { [DebuggerNonUserCode] get { return this.Tag == 2; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static CellState Failed { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return CellState._unique_Failed; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsFailed { [DebuggerNonUserCode] get { return this.Tag == 3; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static CellState Cancelled { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get { return CellState._unique_Cancelled; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsCancelled { [DebuggerNonUserCode] get { return this.Tag == 4; } }

  /// <summary>
  /// The only data in an instance; every Is property, comparison, hash and equality check reads it.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly int _tag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public int Tag { [DebuggerNonUserCode] get { return this._tag; } }

  /// <summary>
  /// True for Succeeded, Failed and Cancelled (tags 2 to 4); for example, Running (tag 1) gives
  /// false. Because this is written as "neither Queued nor Running", any further tag would count as
  /// finished.
  /// </summary>
  public bool IsFinished { get { return !(this.IsQueued || this.IsRunning); } }

  [DebuggerNonUserCode]
  [SpecialName]
  internal object __DebugDisplay()
  {
    // The debugger display attribute calls this, using the %+0.8A format.
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CellState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CellState, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
  }

  public override string ToString()
  {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CellState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CellState, string>, Microsoft.FSharp.Core.Unit, string, string, global::FSharp.Interactive.CellState>("%+A")).Invoke(this);
  }

  public int CompareTo(CellState obj)
  {
    // A null argument always orders below every state.
    if (obj == null)
    {
      return 1;
    }
    // Tags are 0 to 4, so the subtraction cannot overflow; for example, Failed (3) against Running
    // (1) gives 2, placing Failed after Running.
    return this._tag - obj._tag;
  }

  public int CompareTo(object obj)
  {
    // The cast throws InvalidCastException for any non-CellState object; a null cast yields 1
    // through the overload above.
    return this.CompareTo((CellState)obj);
  }

  public int CompareTo(object obj, IComparer comp)
  {
    // The comparer argument is ignored; ordering is always by tag.
    return this.CompareTo((CellState)obj);
  }

  public int GetHashCode(IEqualityComparer comp)
  {
    // The hash is the tag itself, so equal states always hash alike.
    return this._tag;
  }

  public override int GetHashCode()
  {
    return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }

  public bool Equals(CellState obj, IEqualityComparer comp)
  {
    // Equality depends on the tag only; null is never equal.
    return obj != null && this._tag == obj._tag;
  }

  public bool Equals(object obj, IEqualityComparer comp)
  {
    // "as" turns a foreign type into null, so here a mismatch gives false rather than throwing as
    // CompareTo does.
    var other = obj as CellState;
    return other != null && this.Equals(other, comp);
  }

  public bool Equals(CellState obj)
  {
    return obj != null && this._tag == obj._tag;
  }

  public override bool Equals(object obj)
  {
    var other = obj as CellState;
    return other != null && this.Equals(other);
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.CellState _unique_Queued = new global::FSharp.Interactive.CellState(0);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.CellState _unique_Running = new global::FSharp.Interactive.CellState(1);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.CellState _unique_Succeeded = new global::FSharp.Interactive.CellState(2);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.CellState _unique_Failed = new global::FSharp.Interactive.CellState(3);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.CellState _unique_Cancelled = new global::FSharp.Interactive.CellState(4);

  [DebuggerNonUserCode]
  internal CellState(int _tag)
  {
    this._tag = _tag;
  }
}
}
