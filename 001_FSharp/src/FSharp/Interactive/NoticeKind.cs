/*
 * Names the severity of a user notice as one of three shared instances: Info, Warning and Error,
 * with tags 0, 1 and 2. As with CellState, these instances are created once, and nothing outside
 * the assembly can create others. Equality, hashing and ordering therefore use the tag alone,
 * which sorts the severities Info before Warning before Error. Text for the debugger and for
 * ToString comes from FSharp.Core's %A formatting of the value.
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
public sealed class NoticeKind : IEquatable<NoticeKind>, IStructuralEquatable, IComparable<NoticeKind>, IComparable, IStructuralComparable
{

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static NoticeKind Info { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return NoticeKind._unique_Info; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsInfo { [DebuggerNonUserCode] get { return this.Tag == 0; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static NoticeKind Warning { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return NoticeKind._unique_Warning; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsWarning { [DebuggerNonUserCode] get { return this.Tag == 1; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static NoticeKind Error { [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return NoticeKind._unique_Error; } }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsError { [DebuggerNonUserCode] get { return this.Tag == 2; } }

  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly int _tag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public int Tag { [DebuggerNonUserCode] get { return this._tag; } }

  [DebuggerNonUserCode]
  [SpecialName]
  internal object __DebugDisplay()
  {
    // The debugger display attribute calls this with the %+0.8A format.
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NoticeKind, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<NoticeKind, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
  }

  public override string ToString()
  {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NoticeKind, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<NoticeKind, string>, Microsoft.FSharp.Core.Unit, string, string, global::FSharp.Interactive.NoticeKind>("%+A")).Invoke(this);
  }

  public int CompareTo(NoticeKind obj)
  {
    // A null argument always orders below every kind.
    if (obj == null)
    {
      return 1;
    }
    // With tags from 0 to 2, the difference always lies between -2 and 2.
    return this._tag - obj._tag;
  }

  public int CompareTo(object obj)
  {
    // The cast throws InvalidCastException for an object of any other type.
    return this.CompareTo((NoticeKind)obj);
  }

  public int CompareTo(object obj, IComparer comp)
  {
    // The comparer argument is ignored.
    return this.CompareTo((NoticeKind)obj);
  }

  public int GetHashCode(IEqualityComparer comp)
  {
    // The hash is the tag, so only the values 0, 1 and 2 occur.
    return this._tag;
  }

  public override int GetHashCode()
  {
    return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }

  public bool Equals(NoticeKind obj, IEqualityComparer comp)
  {
    // Two kinds are equal exactly when their tags match; null never is.
    return obj != null && this._tag == obj._tag;
  }

  public bool Equals(object obj, IEqualityComparer comp)
  {
    // "as" yields null for other types, so those give false instead of throwing.
    var other = obj as NoticeKind;
    return other != null && this.Equals(other, comp);
  }

  public bool Equals(NoticeKind obj)
  {
    return obj != null && this._tag == obj._tag;
  }

  public override bool Equals(object obj)
  {
    var other = obj as NoticeKind;
    return other != null && this.Equals(other);
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.NoticeKind _unique_Info = new global::FSharp.Interactive.NoticeKind(0);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.NoticeKind _unique_Warning = new global::FSharp.Interactive.NoticeKind(1);

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly global::FSharp.Interactive.NoticeKind _unique_Error = new global::FSharp.Interactive.NoticeKind(2);

  [DebuggerNonUserCode]
  internal NoticeKind(int _tag)
  {
    this._tag = _tag;
  }
}
}
