/*
 * Represents an HTML attribute as an immutable name/value pair with value-based equality, ordering
 * and hashing. New lowercases the name with the invariant culture before storing it, while
 * NewHtmlAttribute and the constructor keep both strings as given. Ordering, equality and hashing
 * all read the same two fields, so attributes that compare equal also hash alike. Text forms come
 * from F# structured formatting.
 */
namespace FSharp.Data
{
  using System;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Collections;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;

  [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public sealed class HtmlAttribute : IEquatable<HtmlAttribute>, IComparable<HtmlAttribute>, IStructuralEquatable, IStructuralComparable, IComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string _name;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string _value;
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    internal string name {
      [DebuggerNonUserCode]
      get {
        return _name;
      }
    }
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
    internal string value {
      [DebuggerNonUserCode]
      get {
        return _value;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal int Tag {
      [DebuggerNonUserCode]
      get {
        return 0;
      }
    }
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    internal static HtmlAttribute NewHtmlAttribute(string _name, string _value) {
      return new HtmlAttribute(_name, _value);
    }
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HtmlAttribute))]
    [DebuggerNonUserCode]
    internal HtmlAttribute(string _name, string _value) {
      this._name = _name;
      this._value = _value;
    }
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HtmlAttribute, string>>(new PrintfFormat<FSharpFunc<HtmlAttribute, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }
    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HtmlAttribute, string>>(new PrintfFormat<FSharpFunc<HtmlAttribute, string>, Unit, string, string, HtmlAttribute>("%+A")).Invoke(this);
    }
    /// <summary>
    /// A null receiver sorts before a non-null argument, and a null argument sorts after. The name
    /// decides first, and the value only breaks ties. The comparison is ordinal, so ("Id","x")
    /// sorts before ("id","x") because 'I' (0x49) is below 'i' (0x69).
    /// </summary>
    public int CompareTo(HtmlAttribute obj) {
      if ((object)this == null)
        return ((object)obj) != null ? -1 : 0;
      if ((object)obj == null)
        return 1;
      HtmlAttribute htmlAttribute = this;
      HtmlAttribute other = obj;
      int num = string.CompareOrdinal(htmlAttribute._name, other._name);
      if (num < 0)
        return num;
      if (num > 0)
        return num;
      return string.CompareOrdinal(htmlAttribute._value, other._value);
    }
    public int CompareTo(object obj) {
      // The cast throws InvalidCastException for a non-HtmlAttribute, while a null argument passes
      // through and yields 1.
      return this.CompareTo((HtmlAttribute) obj);
    }
    /// <summary>
    /// The comparer argument is ignored, so the result matches CompareTo(HtmlAttribute).
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      HtmlAttribute htmlAttribute = (HtmlAttribute) obj;
      if ((object)this == null)
        return (HtmlAttribute) obj != null ? -1 : 0;
      if ((HtmlAttribute) obj == null)
        return 1;
      HtmlAttribute htmlAttribute1 = this;
      HtmlAttribute htmlAttribute2 = htmlAttribute;
      int num = string.CompareOrdinal(htmlAttribute1._name, htmlAttribute2._name);
      if (num < 0)
        return num;
      if (num > 0)
        return num;
      return string.CompareOrdinal(htmlAttribute1._value, htmlAttribute2._value);
    }
    public int GetHashCode(IEqualityComparer comp) {
      if ((object)this == null)
        return 0;
      HtmlAttribute htmlAttribute = this;
      int num1 = 0;
      // The seed num1 is 0, so the first step mixes only the value hash. That result is shifted
      // and folded into the name hash. A null field contributes 0, and the comparer argument is
      // not consulted.
      int num3 = -1640531527 + ((htmlAttribute._value != null ? htmlAttribute._value.GetHashCode() : 0) + ((num1 << 6) + (num1 >> 2)));
      int num4 = -1640531527 + ((htmlAttribute._name != null ? htmlAttribute._name.GetHashCode() : 0) + ((num3 << 6) + (num3 >> 2)));
      return num4;
    }
    public sealed override int GetHashCode() {
      // The comparer passed here is ignored by the overload, so the hash depends only on the two
      // strings.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(HtmlAttribute obj, IEqualityComparer comp) {
      if ((object)this == null)
        return (object)obj == null;
      if ((object)obj == null)
        return false;
      HtmlAttribute htmlAttribute1 = this;
      HtmlAttribute htmlAttribute2 = obj;
      // Both fields must match exactly and case-sensitively. Two null names, or two null values,
      // count as equal.
      return string.Equals(htmlAttribute1._name, htmlAttribute2._name) && string.Equals(htmlAttribute1._value, htmlAttribute2._value);
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      HtmlAttribute htm2 = this;
      // Returns false for null or for any other type instead of throwing.
      if (obj is HtmlAttribute) {
        HtmlAttribute htmlAttribute = (HtmlAttribute)obj;
        return htm2.Equals(htmlAttribute, comp);
      }
      return false;
    }
    public static HtmlAttribute New(string name, string value)
    {
      // A null name throws here, while the value is kept as is. For example, New("ID","x") equals
      // New("id","x") but not NewHtmlAttribute("ID","x"), because only New lowercases the name.
      return NewHtmlAttribute(name.ToLowerInvariant(), value);
    }
    public bool Equals(HtmlAttribute obj) {
      if ((object)this == null)
        return (object)obj == null;
      if ((object)obj == null)
        return false;
      HtmlAttribute htmlAttribute1 = this;
      HtmlAttribute htmlAttribute2 = obj;
      // Uses the same field-by-field rule as the comparer overload, so both Equals paths agree.
      return string.Equals(htmlAttribute1._name, htmlAttribute2._name) && string.Equals(htmlAttribute1._value, htmlAttribute2._value);
    }
    public sealed override bool Equals(object obj)
    {
      HtmlAttribute htm2 = this;
      if (obj is HtmlAttribute) {
        HtmlAttribute htmlAttribute = (HtmlAttribute)obj;
        // Returns false when obj is null or of another type.
        return htm2.Equals(htmlAttribute);
      }
      return false;
    }
  }
}
