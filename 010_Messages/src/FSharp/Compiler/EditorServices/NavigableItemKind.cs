/*
 * Models an eleven-case enumeration of navigable item kinds as an F#-style union class whose cases
 * carry no data. Each case is a preallocated instance holding an integer tag from 0 to 10. Callers
 * get a case through its static property and test it with the matching Is property or with Tag.
 * Equality, hashing and ordering look only at the tag, so two distinct objects with the same tag
 * act as the same case, and cases sort in declaration order. ToString and the debugger display
 * both go through F# printf formatting with the %A family of formats.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FSharp.Compiler.EditorServices
{
  /// <summary>
  /// RequireQualifiedAccess and the SumType mapping make F# treat this class as a union, so F#
  /// callers must write NavigableItemKind.Type rather than a bare Type.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.SumType)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [RequireQualifiedAccess]
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public sealed class NavigableItemKind : IEquatable<NavigableItemKind>, IStructuralEquatable, IComparable<NavigableItemKind>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Case number and the only instance state; the comparison, hash, equality and Is members all
    /// derive their results from it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One shared instance per case, built once when the type initializes; the tags follow
    /// declaration order, which is also the order CompareTo produces.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Module = new NavigableItemKind(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_ModuleAbbreviation = new NavigableItemKind(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Exception = new NavigableItemKind(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Type = new NavigableItemKind(3);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_ModuleValue = new NavigableItemKind(4);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Field = new NavigableItemKind(5);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Property = new NavigableItemKind(6);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Constructor = new NavigableItemKind(7);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_Member = new NavigableItemKind(8);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_EnumCase = new NavigableItemKind(9);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly NavigableItemKind _unique_UnionCase = new NavigableItemKind(10);

    /// <summary>
    /// The constructor is internal, so only code in this assembly can create cases.
    /// DynamicDependency keeps this type's fields, properties and nested types from being trimmed
    /// away, since %A formatting inspects the type through reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicNestedTypes |
      DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
      DynamicallyAccessedMemberTypes.PublicFields |
      DynamicallyAccessedMemberTypes.NonPublicFields |
      DynamicallyAccessedMemberTypes.PublicProperties |
      DynamicallyAccessedMemberTypes.NonPublicProperties,
      typeof(NavigableItemKind))]
    [DebuggerNonUserCode]
    internal NavigableItemKind(int _tag)
    {
      this._tag = _tag;
    }

    /// <summary>
    /// Returns the cached instance instead of allocating, so repeated reads give the same object;
    /// CompilationMapping records case index 0 for F# reflection.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Module
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get
      {
        return _unique_Module;
      }
    }

    /// <summary>
    /// Tests the tag, not reference identity, so this is true for any instance whose tag is 0.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsModule
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 0;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind ModuleAbbreviation
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get
      {
        return _unique_ModuleAbbreviation;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsModuleAbbreviation
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 1;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Exception
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get
      {
        return _unique_Exception;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsException
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 2;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Type
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get
      {
        return _unique_Type;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsType
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 3;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind ModuleValue
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      get
      {
        return _unique_ModuleValue;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsModuleValue
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 4;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Field
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
      get
      {
        return _unique_Field;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsField
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 5;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Property
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
      get
      {
        return _unique_Property;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsProperty
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 6;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Constructor
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
      get
      {
        return _unique_Constructor;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsConstructor
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 7;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind Member
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
      get
      {
        return _unique_Member;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsMember
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 8;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind EnumCase
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
      get
      {
        return _unique_EnumCase;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsEnumCase
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 9;
      }
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static NavigableItemKind UnionCase
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
      get
      {
        return _unique_UnionCase;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsUnionCase
    {
      [DebuggerNonUserCode]
      get
      {
        return Tag == 10;
      }
    }
    /// <summary>
    /// Exposes the raw tag for switching over cases; its values match the CompilationMapping
    /// indexes on the case getters, e.g. Property is 6.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag;
      }
    }

    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class; the %+0.8A format prints the case by name,
    /// and nq in the attribute drops the surrounding quotes.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<NavigableItemKind, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag alone. Property (6) against Member (8) gives -1, Member against Property gives
    /// 1, and equal tags give 0.
    /// </summary>
    public int CompareTo(NavigableItemKind? obj)
    {
      // A null left side equals a null right side and sorts before any instance.
      if ((object)this == null)
        return (object?)obj == null ? 0 : -1;
      // Any instance sorts after null.
      if ((object?)obj == null)
        return 1;
      NavigableItemKind navigableItemKind = this;
      var thiOther = obj;
      // The tags are compared explicitly rather than subtracted, so the result is only ever -1, 0
      // or 1.
      int objA = navigableItemKind._tag;
      int objB = thiOther!._tag;
      if (objA == objB) return 0;
      else return (objA < objB) ? -1 : 1;
    }

    /// <summary>
    /// Casts and hands off to the typed overload; a null argument gives 1, and a non-null object of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object? obj)
    {
      NavigableItemKind navigableItemKind = this;
      return navigableItemKind.CompareTo((NavigableItemKind?)obj);
    }

    /// <summary>
    /// Uses the same tag ordering as the typed overload. The comparer argument is never read, and a
    /// non-null object of another type also makes the cast throw.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      if ((object)this == null)
        return ((object?)((NavigableItemKind?)obj) == null) ? 0 : -1;
      if ((object?)((NavigableItemKind?)obj) == null)
        return 1;
      NavigableItemKind navigableItemKind = this;
      NavigableItemKind objTyped = (NavigableItemKind)obj;
      int objA = navigableItemKind._tag;
      int objB = objTyped._tag;
      if (objA == objB) return 0;
      else return (objA < objB) ? -1 : 1;
    }

    /// <summary>
    /// The hash is the tag itself, e.g. Field hashes to 5, so equal cases always hash alike; the
    /// comparer argument is not used.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if ((object)this == null)
        return 0;
      else
      {
        NavigableItemKind _unionEqualityThis = (NavigableItemKind)this;
        return _unionEqualityThis._tag;
      }
    }

    /// <summary>
    /// Routes through the comparer overload with F#'s generic equality comparer, which gives the
    /// same tag-valued hash.
    /// </summary>
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equal exactly when both tags match; null equals only null.
    /// </summary>
    public bool Equals(NavigableItemKind obj, IEqualityComparer comp)
    {
      if ((object)this == null)
        return (object?)obj == null;
      if ((object?)obj == null)
        return false;
      NavigableItemKind navigableItemKind = this;
      NavigableItemKind _unionEqualityThat = obj;
      int objA = navigableItemKind._tag;
      int objB = _unionEqualityThat._tag;
      return objA == objB;
    }

    /// <summary>
    /// Returns false for objects of other types instead of throwing, unlike CompareTo(object).
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      NavigableItemKind navigableItemKind = this;
      return obj is NavigableItemKind other ? navigableItemKind.Equals(other, comp) : false;
    }

    /// <summary>
    /// Formats with %+A through the F# printf module, the same formatting as the debugger display
    /// but without its 0.8 width and precision settings.
    /// </summary>
    public override string ToString() =>
      PrintfModule.PrintFormatToStringThen(new PrintfFormat<FSharpFunc<NavigableItemKind, string>, Unit, string, string, NavigableItemKind>("%+A")).Invoke(this);

    /// <summary>
    /// Typed IEquatable equality; it matches the comparer overload, so both paths agree on equality
    /// by tag.
    /// </summary>
    public bool Equals(NavigableItemKind? obj)
    {
      if ((object)this == null)
        return (object?)obj == null;
      if ((object?)obj == null)
        return false;
      NavigableItemKind navigableItemKind = this;
      NavigableItemKind _unionEqualityThat = obj;
      int objA = navigableItemKind._tag;
      int objB = _unionEqualityThat._tag;
      return objA == objB;
    }

    /// <summary>
    /// The type test comes first, so null or an object of another type gives false; a matching
    /// object goes on to the typed tag comparison.
    /// </summary>
    public sealed override bool Equals(object? obj) => obj is NavigableItemKind other ? this.Equals(other) : false;
  }
}
