/*
 * Defines two mutable record types that carry evaluation results between host and client.
 * ErrorInfo holds an error's type name, message and text. ValueInfo describes one evaluated value:
 * its name, type, text, integer handle, kind, count and three display flags. Each type builds
 * equality, ordering and hashing from its fields, reading strings ordinally, and routes its
 * object, structural and typed overloads into the same checks. Instances can be built with the
 * full constructor, or created empty and filled through property setters, so any field may be null
 * or default until it is set.
 */
using Microsoft.FSharp.Core;
namespace FSharp.Interactive.Protocol
{
  /// <summary>
  /// The parameterless constructor and public setters let a serializer create an empty instance and
  /// fill each property. Equality, ordering and hashing read the backing fields directly, so they
  /// always see what the setters last stored.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CLIMutableAttribute]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  public sealed class ErrorInfo : global::System.IEquatable<ErrorInfo>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ErrorInfo>, global::System.IComparable, global::System.Collections.IStructuralComparable
  {
    /// <summary>
    /// Backing fields are hidden from debugger views, and the properties below expose them under
    /// the record's field names.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _typeName;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _message;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _text;
    /// <summary>
    /// The CompilationMapping index gives this field's position in the record (0, 1, 2), and F#
    /// record reflection orders the fields by it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string typeName {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._typeName;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._typeName = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string message {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._message;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._message = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public string text {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._text;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._text = value;
      }
    }
    /// <summary>
    /// DynamicDependency keeps every field and property of ErrorInfo when trimming keeps this
    /// constructor, because serializers and %A printing reach them by reflection.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.ErrorInfo))]
    public ErrorInfo(string typeName, string message, string text)
    {
      _typeName=typeName;
      _message=message;
      _text=text;
    }
    /// <summary>
    /// Leaves all three strings null until a deserializer or caller sets the properties one by one.
    /// Two empty instances are equal and compare as 0.
    /// </summary>
    public ErrorInfo()
    {
    }
    public override string ToString()
    {
      // Uses F#'s %+A structured printer, which writes every field with its name, in field-index
      // order.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::FSharp.Interactive.Protocol.ErrorInfo,string>>(new PrintfFormat<FSharpFunc<global::FSharp.Interactive.Protocol.ErrorInfo,string>,Unit,string,string, global::FSharp.Interactive.Protocol.ErrorInfo>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by typeName, then message, then text, each with String.CompareOrdinal, so neither
    /// case nor culture is folded. A later field is read only when every earlier one ties: typeName
    /// "A" against "B" gives a negative result at once, and message is never examined. A null
    /// string sorts before any non-null one, and a null argument returns 1, so this instance counts
    /// as the greater.
    /// </summary>
    public int CompareTo(global::FSharp.Interactive.Protocol.ErrorInfo obj)
    {
      if(this != null)
      {
        if(obj != null)
        {
          int num;
          global::System.Collections.IComparer gn = LanguagePrimitives.GenericComparer;
          num = global::System.String.CompareOrdinal(this._typeName, obj._typeName);
          if (num < 0) return num;
          if (num > 0) return num;
          gn = LanguagePrimitives.GenericComparer;
          int num2 = global::System.String.CompareOrdinal(this._message, obj._message);
          if (num2 < 0) return num2;
          if (num2 > 0) return num2;
          gn = LanguagePrimitives.GenericComparer;
          // With typeName and message equal, the text comparison decides, and its raw value is
          // returned rather than just its sign.
          return global::System.String.CompareOrdinal(this._text, obj._text);
        }
        return 1;
      }
      else
      {
        if(obj != null)
        {
          return -1;
        }
        return 0;
      }
    }
    /// <summary>
    /// Casts directly, so an argument of another type throws InvalidCastException. A null argument
    /// becomes a null ErrorInfo and yields 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((global::FSharp.Interactive.Protocol.ErrorInfo)obj);
    }
    /// <summary>
    /// Uses the same field order and ordinal string comparison whatever comparer is passed in, so
    /// the result always matches CompareTo(ErrorInfo).
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
      global::FSharp.Interactive.Protocol.ErrorInfo es = (global::FSharp.Interactive.Protocol.ErrorInfo)obj;
      if(this != null)
      {
        if((global::FSharp.Interactive.Protocol.ErrorInfo)obj != null)
        {
          int num = global::System.String.CompareOrdinal(this._typeName, es._typeName);
          if (num < 0) return num;
          if (num > 0) return num;
          int num2 = global::System.String.CompareOrdinal(this._message, es._message);
          if (num2 < 0) return num2;
          if (num2 > 0) return num2;
          return global::System.String.CompareOrdinal(this._text, es._text);
        }
        return 1;
      }
      else
      {
        if((global::FSharp.Interactive.Protocol.ErrorInfo)obj != null)
        {
          return -1;
        }
        return 0;
      }
    }
    /// <summary>
    /// Folds the strings into a running value in reverse order: text, then message, then typeName.
    /// Each step shifts the previous value left by 6 and right by 2, adds both shifts and the
    /// string's hash, then adds -1640531527. A null field contributes 0, so an all-null record
    /// still goes through all three steps. String hashes match the ordinal String.Equals used by
    /// Equals, so equal records hash alike, but .NET randomizes string hashes per process, so this
    /// value must not be sent to the other side.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
      if(this != null)
      {
        int num;
        num = 0;
        num = -1640531527 + ((this._text!=null?this._text.GetHashCode():0) + (((num << 6) + (num >> 2))));
        num = -1640531527 + ((this._message!=null?this._message.GetHashCode():0) + (((num << 6) + (num >> 2))));
        return -1640531527 + ((this._typeName!=null?this._typeName.GetHashCode():0) + (((num << 6) + (num >> 2))));
      }
      return 0;
    }
    /// <summary>
    /// Because the setters are public, changing a field after the record is stored as a dictionary
    /// or set key changes this value, and that entry can then no longer be found.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Compares typeName, message and text with ordinal String.Equals in that order and stops at
    /// the first mismatch. Two null strings count as equal, and a null argument gives false.
    /// </summary>
    public bool Equals(global::FSharp.Interactive.Protocol.ErrorInfo obj, global::System.Collections.IEqualityComparer comp)
    {
      if(this == null)
      {
        return obj == null;
      }
      if(obj != null)
      {
        if(global::System.String.Equals(this._typeName, obj._typeName))
        {
          if(global::System.String.Equals(this._message, obj._message))
          {
            return global::System.String.Equals(this._text, obj._text);
          }
          return false;
        }
        return false;
      }
      return false;
    }
    /// <summary>
    /// Any argument that is not an ErrorInfo, including null, is unequal.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
      global::FSharp.Interactive.Protocol.ErrorInfo tmp = this;
      global::FSharp.Interactive.Protocol.ErrorInfo tmp2;
      tmp2 = obj as global::FSharp.Interactive.Protocol.ErrorInfo;
      if(tmp2 != null)
      {
        return tmp.Equals(tmp2, comp);
      }
      return false;
    }
    /// <summary>
    /// Generic collections reach this check through IEquatable. It applies the same field checks as
    /// the comparer overload, so both overloads agree.
    /// </summary>
    public bool Equals(global::FSharp.Interactive.Protocol.ErrorInfo obj)
    {
      if(this != null)
      {
        if(obj != null)
        {
          if(global::System.String.Equals(this._typeName, obj._typeName))
          {
            if(global::System.String.Equals(this._message, obj._message))
            {
              return global::System.String.Equals(this._text, obj._text);
            }
            return false;
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }
    /// <summary>
    /// Routes object equality into the typed check, which keeps Equals consistent with GetHashCode.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      global::FSharp.Interactive.Protocol.ErrorInfo tmp;
      tmp = obj as global::FSharp.Interactive.Protocol.ErrorInfo;
      if(tmp != null)
      {
        return this.Equals(tmp);
      }
      return false;
    }
  }
  /// <summary>
  /// Summary of one evaluated value. handle and count are plain ints with no range checks, and kind
  /// is free text, so the code that fills the record decides what each value means.
  /// </summary>
  [global::System.Serializable]
  [global::Microsoft.FSharp.Core.CLIMutableAttribute]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  public sealed class ValueInfo : global::System.IEquatable<ValueInfo>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ValueInfo>, global::System.IComparable, global::System.Collections.IStructuralComparable
  {
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _name;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _typeName;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _text;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _handle;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string _kind;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal int _count;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool _tabular;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool _chartable;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool _image;
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string name {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._name;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._name = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public string typeName {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._typeName;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._typeName = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public string text {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._text;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._text = value;
      }
    }
    /// <summary>
    /// Index 3 places handle after the three strings, and the later indices follow the
    /// constructor's parameter order.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public int handle {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._handle;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._handle = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    public string kind {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._kind;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._kind = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    public int count {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._count;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._count = value;
      }
    }
    /// <summary>
    /// tabular and chartable are set independently, and nothing here ties either flag to kind or
    /// count.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    public bool tabular {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._tabular;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._tabular = value;
      }
    }
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    public bool chartable {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._chartable;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._chartable = value;
      }
    }
    /// <summary>
    /// Whether the value is a picture that fsi/image can return.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
    public bool image {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get{
        return this._image;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      set{
        this._image = value;
      }
    }
    /// <summary>
    /// Keeps every field and property of ValueInfo from trimming, for the same reflection-based
    /// serializers and printing.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.ValueInfo))]
    public ValueInfo(string name, string typeName, string text, int handle, string kind, int count, bool tabular, bool chartable, bool image)
    {
      _name=name;
      _typeName=typeName;
      _text=text;
      _handle=handle;
      _kind=kind;
      _count=count;
      _tabular=tabular;
      _chartable=chartable;
      _image=image;
    }
    /// <summary>
    /// Leaves the strings null, handle and count at 0 and the flags false until properties are
    /// set.
    /// </summary>
    public ValueInfo()
    {
    }
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::FSharp.Interactive.Protocol.ValueInfo,string>>(new PrintfFormat<FSharpFunc<global::FSharp.Interactive.Protocol.ValueInfo,string>,Unit,string,string, global::FSharp.Interactive.Protocol.ValueInfo>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by name, then typeName, then text, each ordinally, as ErrorInfo does. Names "a" and
    /// "b" return a negative value before typeName is read. When all three strings tie, the result
    /// comes from compareRest.
    /// </summary>
    public int CompareTo(global::FSharp.Interactive.Protocol.ValueInfo obj)
    {
      if(this != null)
      {
        if(obj != null)
        {
          int num;
          global::System.Collections.IComparer gn = LanguagePrimitives.GenericComparer;
          num = global::System.String.CompareOrdinal(this._name, obj._name);
          if (num < 0) return num;
          if (num > 0) return num;
          gn = LanguagePrimitives.GenericComparer;
          int num2 = global::System.String.CompareOrdinal(this._typeName, obj._typeName);
          if (num2 < 0) return num2;
          if (num2 > 0) return num2;
          gn = LanguagePrimitives.GenericComparer;
          int num3 = global::System.String.CompareOrdinal(this._text, obj._text);
          if (num3 < 0) return num3;
          if (num3 > 0) return num3;
          return compareRest(obj);
        }
        return 1;
      }
      else
      {
        if(obj != null)
        {
          return -1;
        }
        return 0;
      }
    }
    /// <summary>
    /// Orders the fields after the three strings: handle, kind (ordinally), count, tabular,
    /// chartable and image, stopping at the first difference.
    /// </summary>
    private int compareRest(global::FSharp.Interactive.Protocol.ValueInfo obj)
    {
      int num = (this._handle > obj._handle ? 1 : 0) - (this._handle < obj._handle ? 1 : 0);
      if (num != 0) return num;
      num = global::System.String.CompareOrdinal(this._kind, obj._kind);
      if (num != 0) return num;
      num = (this._count > obj._count ? 1 : 0) - (this._count < obj._count ? 1 : 0);
      if (num != 0) return num;
      num = this._tabular.CompareTo(obj._tabular);
      if (num != 0) return num;
      num = this._chartable.CompareTo(obj._chartable);
      if (num != 0) return num;
      return this._image.CompareTo(obj._image);
    }
    /// <summary>
    /// Casts directly, so an argument of another type throws InvalidCastException, and null leads
    /// to a result of 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((global::FSharp.Interactive.Protocol.ValueInfo)obj);
    }
    /// <summary>
    /// Uses the same three ordinal string steps as the typed overload and hands ties to compareRest.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
      global::FSharp.Interactive.Protocol.ValueInfo it = (global::FSharp.Interactive.Protocol.ValueInfo)obj;
      if(this != null)
      {
        if((global::FSharp.Interactive.Protocol.ValueInfo)obj != null)
        {
          int num = global::System.String.CompareOrdinal(this._name, it._name);
          if (num < 0) return num;
          if (num > 0) return num;
          int num2 = global::System.String.CompareOrdinal(this._typeName, it._typeName);
          if (num2 < 0) return num2;
          if (num2 > 0) return num2;
          int num3 = global::System.String.CompareOrdinal(this._text, it._text);
          if (num3 < 0) return num3;
          if (num3 > 0) return num3;
          return compareRest(it);
        }
        return 1;
      }
      else
      {
        if((global::FSharp.Interactive.Protocol.ValueInfo)obj != null)
        {
          return -1;
        }
        return 0;
      }
    }
    /// <summary>
    /// Mixes every field, last to first, as the other records do.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
      if(this != null)
      {
        int num = 0;
        num = -1640531527 + ((this._image ? 1 : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((this._chartable ? 1 : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((this._tabular ? 1 : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (this._count + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((this._kind != null ? this._kind.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (this._handle + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((this._text != null ? this._text.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
        num = -1640531527 + ((this._typeName != null ? this._typeName.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
        return -1640531527 + ((this._name != null ? this._name.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
      }
      return 0;
    }
    /// <summary>
    /// Routed through the structural overload with the generic equality comparer. As with
    /// ErrorInfo, mutating a record that serves as a key changes the hash it was stored under.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Compares all nine fields in declared order and returns false at the first difference: name,
    /// typeName and text ordinally, then handle, kind, count, tabular, chartable and image. Two values
    /// with the same name, type and text but handles 1 and 2 are unequal. A null argument gives
    /// false.
    /// </summary>
    public bool Equals(global::FSharp.Interactive.Protocol.ValueInfo obj, global::System.Collections.IEqualityComparer comp)
    {
      if(this == null)
      {
        return obj == null;
      }
      if(obj != null)
      {
        if(global::System.String.Equals(this._name, obj._name))
        {
          if(global::System.String.Equals(this._typeName, obj._typeName))
          {
            if(global::System.String.Equals(this._text, obj._text))
            {
              if(this._handle == obj._handle)
              {
                if(global::System.String.Equals(this._kind, obj._kind))
                {
                  if(this._count == obj._count)
                  {
                    if(this._tabular == obj._tabular)
                    {
                      return this._chartable == obj._chartable && this._image == obj._image;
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
    /// <summary>
    /// Any argument that is not a ValueInfo, including null, is unequal.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
      global::FSharp.Interactive.Protocol.ValueInfo tmp = this;
      global::FSharp.Interactive.Protocol.ValueInfo tmp2;
      tmp2 = obj as global::FSharp.Interactive.Protocol.ValueInfo;
      if(tmp2 != null)
      {
        return tmp.Equals(tmp2, comp);
      }
      return false;
    }
    /// <summary>
    /// Mirrors the comparer overload field for field, so typed and structural equality give the
    /// same answer.
    /// </summary>
    public bool Equals(global::FSharp.Interactive.Protocol.ValueInfo obj)
    {
      if(this != null)
      {
        if(obj != null)
        {
          if(global::System.String.Equals(this._name, obj._name))
          {
            if(global::System.String.Equals(this._typeName, obj._typeName))
            {
              if(global::System.String.Equals(this._text, obj._text))
              {
                if(this._handle == obj._handle)
                {
                  if(global::System.String.Equals(this._kind, obj._kind))
                  {
                    if(this._count == obj._count)
                    {
                      if(this._tabular == obj._tabular)
                      {
                        return this._chartable == obj._chartable && this._image == obj._image;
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
      return obj == null;
    }
    /// <summary>
    /// Routes object equality into the typed check, so a non-ValueInfo argument is never equal.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      global::FSharp.Interactive.Protocol.ValueInfo tmp;
      tmp = obj as global::FSharp.Interactive.Protocol.ValueInfo;
      if(tmp != null)
      {
        return this.Equals(tmp);
      }
      return false;
    }
  }
}
