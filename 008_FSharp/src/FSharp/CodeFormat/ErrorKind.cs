/*
 * Represents a two-case severity, Error or Warning, as a sealed class whose cases differ only by
 * an integer tag, 0 for Error and 1 for Warning. Each case is one shared static instance returned
 * by the static properties, and the constructor is internal, so callers outside the assembly
 * cannot build others. Equality, hashing and ordering all read only the tag, so Error sorts before
 * Warning. The untyped and comparer-taking overloads cast their argument and then apply the same
 * tag logic, and text output goes through F# printf-style formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace FSharp.CodeFormat
{
  /// <summary>
  /// The severity of a reported problem.
  /// </summary>
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
  [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute()]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  public sealed class ErrorKind : IEquatable<global::FSharp.CodeFormat.ErrorKind>, IStructuralEquatable, IComparable<global::FSharp.CodeFormat.ErrorKind>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Returns the same cached instance on every call, so all Error values are reference-equal as
    /// well as tag-equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static global::FSharp.CodeFormat.ErrorKind Error
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get
      {
        return global::FSharp.CodeFormat.ErrorKind._unique_Error;
      }
    }

    /// <summary>
    /// Returns the same cached Warning instance on every call, just as Error does.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static global::FSharp.CodeFormat.ErrorKind Warning
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      get
      {
        return global::FSharp.CodeFormat.ErrorKind._unique_Warning;
      }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal ErrorKind(int _tag)
    {
      this._tag = _tag;
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::FSharp.CodeFormat.ErrorKind _unique_Error = new global::FSharp.CodeFormat.ErrorKind(0);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::FSharp.CodeFormat.ErrorKind _unique_Warning = new global::FSharp.CodeFormat.ErrorKind(1);

    ///<summary>
    ///Gets whether this is an error.
    ///</summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsError
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      get
      {
        return this.Tag == 0;
      }
    }

    ///<summary>
    ///Gets whether this is a warning.
    ///</summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsWarning
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      get
      {
        return this.Tag == 1;
      }
    }

    ///<summary>
    ///Gets the tag of the case.
    ///</summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      get
      {
        return this._tag;
      }
    }
    [global::System.Runtime.CompilerServices.SpecialName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal object __DebugDisplay()
    {
      // Formats this value with F# structured printing for debugger windows, as the
      // DebuggerDisplay attribute on the class directs.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::FSharp.CodeFormat.ErrorKind, string>>(new PrintfFormat<FSharpFunc<global::FSharp.CodeFormat.ErrorKind, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    ///<summary>
    ///Returns a string that represents the current object.
    ///</summary>
    ///<returns>A string that represents the current object.</returns>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::FSharp.CodeFormat.ErrorKind, string>>(new PrintfFormat<FSharpFunc<global::FSharp.CodeFormat.ErrorKind, string>, Unit, string, string, global::FSharp.CodeFormat.ErrorKind>("%+A")).Invoke(this);
    }
    public int CompareTo(global::FSharp.CodeFormat.ErrorKind obj)
    {
      if (this == null)
      {
        return obj == null ? 0 : -1;
      }
      else
        if (obj == null)
        {
          // A null argument sorts before any instance, so a non-null value compared with null
          // returns 1.
          return 1;
        }
        else
        {
          int thisTag = this._tag;
          int otherTag = obj._tag;
          if (thisTag == otherTag)
          {
            return 0;
          }
          else
          {
            // Subtracts tags, so Error against Warning gives 0 - 1 = -1 and Warning against Error
            // gives 1; with tags of only 0 and 1 this cannot overflow.
            return thisTag - otherTag;
          }
        }
    }
    public int CompareTo(object obj)
    {
      // A direct cast, so a non-null object of another type throws InvalidCastException, while
      // null passes through and yields 1.
      return this.CompareTo((global::FSharp.CodeFormat.ErrorKind)obj);
    }
    public int CompareTo(object obj, IComparer comp)
    {
      // The comparer argument is ignored, so ordering is by tag alone, with the same casting rule
      // as CompareTo(object).
      global::FSharp.CodeFormat.ErrorKind other = (global::FSharp.CodeFormat.ErrorKind)obj;
      if (this == null)
      {
        return other == null ? 0 : -1;
      }
      else
        if (other == null)
        {
          return 1;
        }
        else
        {
          int thisTag = this._tag;
          int otherTag = other._tag;
          if (thisTag == otherTag)
          {
            return 0;
          }
          else
          {
            return thisTag - otherTag;
          }
        }
    }
    public int GetHashCode(IEqualityComparer comp)
    {
      // The hash is the tag itself, Error 0 and Warning 1, and the comparer is unused, so it
      // matches the tag-based equality.
      return this == null ? 0 : this._tag;
    }
    public override sealed int GetHashCode()
    {
      // Passes the F# generic equality comparer, which the overload above ignores, so the result
      // is simply the tag.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        // Uses an as-cast, so an object of another type gives false instead of throwing as
        // CompareTo(object) does.
        global::FSharp.CodeFormat.ErrorKind other = obj as global::FSharp.CodeFormat.ErrorKind;
        if (other == null)
        {
          return false;
        }
        else
        {
          int thisTag = this._tag;
          int otherTag = other._tag;
          return thisTag == otherTag;
        }
      }
    }
    public bool Equals(global::FSharp.CodeFormat.ErrorKind obj)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
        if (obj == null)
        {
          // An instance never equals null, which matches CompareTo returning 1 for a null
          // argument.
          return false;
        }
        else
        {
          int thisTag = this._tag;
          int otherTag = obj._tag;
          return thisTag == otherTag;
        }
    }
    ///<summary>
    ///Determines whether the specified object is equal to the current object.
    ///</summary>
    ///<param name="obj">The object to compare with the current object.</param>
    ///<returns>true if the specified object is equal to the current object; otherwise, false.</returns>
    public override sealed bool Equals(object obj)
    {
      // An object of another type becomes null through the as-cast, so the typed overload returns
      // false for it.
      return this.Equals(obj as global::FSharp.CodeFormat.ErrorKind);
    }
  }
}
