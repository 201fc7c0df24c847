/*
 * Defines three mutable record classes whose behaviour is all structural: equality, ordering,
 * hashing and printing each walk the stored fields in a fixed order and never use object identity.
 * CompletionItem holds three strings and an int. CompletionList holds an array of CompletionItem
 * and an int id, and it compares, hashes and equates that array element by element through each
 * item's own members. CompletionDetailRequest holds two ints that pair a list id with a position
 * inside that list. Both constructors may be used: the parameterless one plus the property setters
 * produce the same state as the full constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace FSharp.Interactive.Protocol {
  /// A completion item.
[global::System.Serializable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
[global::Microsoft.FSharp.Core.CLIMutable]
public sealed class CompletionItem : global::System.IEquatable<FSharp.Interactive.Protocol.CompletionItem>, global::System.Collections.IStructuralEquatable, global::System.IComparable<FSharp.Interactive.Protocol.CompletionItem>, global::System.IComparable, global::System.Collections.IStructuralComparable {
  /// <summary>
  /// Backing fields are hidden from the debugger, so watch windows show only the public properties
  /// of the same names; every member below reads these fields directly rather than the properties.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal string _label;
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal string _insertText;
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal string _kind;
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal int _index;
  /// <summary>
  /// The mapping index (0 for label up to 3 for index) marks each property's position as a record
  /// field, and it matches the order in which CompareTo and Equals test the fields.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
  public string label {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _label;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _label = value;
      }
  }
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
  public string insertText {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _insertText;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _insertText = value;
      }
  }
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
  public string kind {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _kind;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _kind = value;
      }
  }
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
  public int index {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _index;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _index = value;
      }
  }
  /// <summary>
  /// DynamicDependency keeps every field and property of this type when trimming, because the "%+A"
  /// printer in ToString finds them by reflection. The constructor stores its arguments without
  /// checks, so null strings and any int, negative included, are accepted.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.CompletionItem))]
  public CompletionItem(string label, string insertText, string kind, int index) {
    _label = label;
    _insertText = insertText;
    _kind = kind;
    _index = index;
  }
  /// <summary>
  /// The parameterless constructor leaves all three strings null and index 0, for code that fills
  /// the object through the setters afterwards; comparison, hashing and equality all accept those
  /// nulls.
  /// </summary>
  public CompletionItem() {
  }
  /// <summary>
  /// The result comes from the FSharp.Core "%+A" structured formatter, which prints the record with
  /// its field names, so adding or renaming a property changes this text.
  /// </summary>
  public override string ToString() {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionItem, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionItem, string>, global::Microsoft.FSharp.Core.Unit, string, string>)new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionItem, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::FSharp.Interactive.Protocol.CompletionItem>("%+A")).Invoke(this);
  }
  /// <summary>
  /// The order is lexicographic over label, insertText, kind, then index, and the first field that
  /// differs decides. A null argument sorts after nothing: any non-null item compares greater than
  /// null.
  /// </summary>
  public int CompareTo(FSharp.Interactive.Protocol.CompletionItem obj) {
    if (this != null) {
    if (obj != null) {
      int num;
      // The comparison is ordinal and case-sensitive, with no culture rules; for example, "Map"
      // against "map" is negative because 'M' (77) is below 'm' (109), and a null string sorts
      // before any non-null string.
      num = string.CompareOrdinal(_label, obj._label);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        int num2 = string.CompareOrdinal(_insertText, obj._insertText);
        if (num2 < 0) {
          return num2;
        }
        else if (num2 > 0) {
          return num2;
        }
        else {
          int num3 = string.CompareOrdinal(_kind, obj._kind);
          if (num3 < 0) {
            return num3;
          }
          else if (num3 > 0) {
            return num3;
          }
          else {
            // (a > b) - (a < b) gives exactly -1, 0 or 1 without subtracting the ints, so it
            // cannot overflow; for example, 5 against 3 gives 1 - 0 = 1, and int.MinValue against
            // 1 still gives -1.
            int num4 = _index;
            int num5 = obj._index;
            return ((num4 > num5) ? 1 : 0) - ((num4 < num5) ? 1 : 0);
          }
        }
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  /// <summary>
  /// The cast throws InvalidCastException when obj is not a CompletionItem. A null obj passes the
  /// cast and yields 1.
  /// </summary>
  public int CompareTo(object obj) {
    return CompareTo((FSharp.Interactive.Protocol.CompletionItem)obj);
  }
  /// <summary>
  /// The comparer argument is never used here: the strings are still compared ordinally, so the
  /// result matches CompareTo(CompletionItem) for every input.
  /// </summary>
  public int CompareTo(object obj, System.Collections.IComparer comp) {
    FSharp.Interactive.Protocol.CompletionItem completionItem = (FSharp.Interactive.Protocol.CompletionItem)obj;
    if (this != null) {
    if ((FSharp.Interactive.Protocol.CompletionItem)obj != null) {
      int num = string.CompareOrdinal(_label, completionItem._label);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        int num2 = string.CompareOrdinal(_insertText, completionItem._insertText);
        if (num2 < 0) {
          return num2;
        }
        else if (num2 > 0) {
          return num2;
        }
        else {
          int num3 = string.CompareOrdinal(_kind, completionItem._kind);
          if (num3 < 0) {
            return num3;
          }
          else if (num3 > 0) {
            return num3;
          }
          else {
            int num4 = _index;
            int num5 = completionItem._index;
            return ((num4 > num5) ? 1 : 0) - ((num4 < num5) ? 1 : 0);
          }
        }
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  /// <summary>
  /// The hash folds the fields in reverse declaration order (index, kind, insertText, label). Each
  /// step is num = C + (value + (num &lt;&lt; 6) + (num &gt;&gt; 2)), where C is the fixed constant
  /// shown, and int arithmetic wraps silently on overflow. The comparer argument is never used.
  /// </summary>
  public int GetHashCode(System.Collections.IEqualityComparer comp) {
    if (this != null) {
    int num = 0;
    num = -1640531527 + (_index + ((num << 6) + (num >> 2)));
    int num2 = -1640531527;
    string text = _kind;
    // A null string adds 0, so a null field and a field whose string hash happens to be 0 fold the
    // same way. Objects that Equals reports as equal still always hash alike.
    int num3 = ((text == null) ? 0 : ((object)text).GetHashCode());
    num = num2 + (num3 + ((num << 6) + (num >> 2)));
    int num4 = -1640531527;
    text = _insertText;
    int num5 = ((text == null) ? 0 : ((object)text).GetHashCode());
    num = num4 + (num5 + ((num << 6) + (num >> 2)));
    int num6 = -1640531527;
    text = _label;
    int num7 = ((text == null) ? 0 : ((object)text).GetHashCode());
    return num6 + (num7 + ((num << 6) + (num >> 2)));
  }
  else {
    return 0;
  }
  }
  /// <summary>
  /// This routes through the comparer overload with FSharp.Core's generic equality comparer, so
  /// both hash entry points always return the same value.
  /// </summary>
  public sealed override int GetHashCode() {
    return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
  }
  /// <summary>
  /// Equality is ordinal and field by field in declaration order, stopping at the first mismatch.
  /// Two nulls count as equal strings. The comparer is never consulted, so this always agrees with
  /// Equals(CompletionItem) and with CompareTo returning 0.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionItem obj, System.Collections.IEqualityComparer comp) {
    if (this != null) {
    if (obj != null) {
      if (string.Equals(_label, obj._label)) {
        if (string.Equals(_insertText, obj._insertText)) {
          if (string.Equals(_kind, obj._kind)) {
            return _index == obj._index;
          }
          else {
            return false;
          }
        }
        else {
          return false;
        }
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// The "as" conversion turns null, or any object of another type, into false rather than an
  /// exception, unlike CompareTo(object, IComparer), which casts.
  /// </summary>
  public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
    FSharp.Interactive.Protocol.CompletionItem completionItem = this;
    FSharp.Interactive.Protocol.CompletionItem completionItem2 = obj as FSharp.Interactive.Protocol.CompletionItem;
    if (completionItem2 != null) {
    return completionItem.Equals(completionItem2, comp);
    }
    else {
      return false;
    }
  }
  /// <summary>
  /// This typed overload gives the same answer as the comparer version above; it is the one that
  /// IEquatable-based collections such as HashSet and Dictionary call.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionItem obj) {
    if (this != null) {
    if (obj != null) {
      if (string.Equals(_label, obj._label)) {
        if (string.Equals(_insertText, obj._insertText)) {
          if (string.Equals(_kind, obj._kind)) {
            return _index == obj._index;
          }
          else {
            return false;
          }
        }
        else {
          return false;
        }
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// The object override delegates to the typed Equals, and it returns false for null or for values
  /// of other types.
  /// </summary>
  public sealed override bool Equals(object obj) {
    FSharp.Interactive.Protocol.CompletionItem completionItem = obj as FSharp.Interactive.Protocol.CompletionItem;
    if (completionItem != null) {
    return Equals(completionItem);
    }
    else {
      return false;
    }
  }
}

  /// Completion result containing items and the id of the list.
[global::System.Serializable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
[global::Microsoft.FSharp.Core.CLIMutable]
public sealed class CompletionList : global::System.IEquatable<FSharp.Interactive.Protocol.CompletionList>, global::System.Collections.IStructuralEquatable, global::System.IComparable<FSharp.Interactive.Protocol.CompletionList>, global::System.IComparable, global::System.Collections.IStructuralComparable {
  /// <summary>
  /// The constructor and the setter keep the caller's array reference as given. Changing an element
  /// or an item afterwards changes this list's equality and hash, so keep the array unchanged while
  /// the list sits in a hashed collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal global::FSharp.Interactive.Protocol.CompletionItem[] _items;
  /// <summary>
  /// This id is the value that CompletionDetailRequest.listId refers to. Equality, ordering and
  /// hashing include it, so two lists with the same items but different ids are different.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal int _listId;
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
  public global::FSharp.Interactive.Protocol.CompletionItem[] items {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _items;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _items = value;
      }
  }
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
  public int listId {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _listId;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _listId = value;
      }
  }
  /// <summary>
  /// DynamicDependency keeps the fields and properties for the reflection-based printer. A null
  /// array is accepted and is handled by the FSharp.Core generic comparison, hashing and equality
  /// used below.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.CompletionList))]
  public CompletionList(FSharp.Interactive.Protocol.CompletionItem[] items, int listId) {
    _items = items;
    _listId = listId;
  }
  /// <summary>
  /// The parameterless constructor leaves items null and listId 0 until the setters run.
  /// </summary>
  public CompletionList() {
  }
  /// <summary>
  /// The "%+A" formatter prints the list with field names and, through the array, each item's
  /// fields, so the text grows with the number of items.
  /// </summary>
  public override string ToString() {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionList, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionList, string>, global::Microsoft.FSharp.Core.Unit, string, string>)new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionList, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::FSharp.Interactive.Protocol.CompletionList>("%+A")).Invoke(this);
  }
  /// <summary>
  /// The items array is ordered first, using FSharp.Core structural comparison with its default
  /// generic comparer, which compares the array contents rather than their references. listId only
  /// breaks ties between lists whose items compare equal.
  /// </summary>
  public int CompareTo(FSharp.Interactive.Protocol.CompletionList obj) {
    if (this != null) {
    if (obj != null) {
      int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::FSharp.Interactive.Protocol.CompletionItem[]>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, _items, obj._items);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        // This uses the same overflow-free -1/0/1 int comparison as CompletionItem; for example,
        // listId 7 against 9 gives 0 - 1 = -1.
        int num2 = _listId;
        int num3 = obj._listId;
        return ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  public int CompareTo(object obj) {
    return CompareTo((FSharp.Interactive.Protocol.CompletionList)obj);
  }
  /// <summary>
  /// Unlike the item overload, this one passes the supplied comparer into the array comparison, so
  /// a custom comparer can change how the items are ordered. A non-CompletionList argument throws
  /// InvalidCastException at the cast.
  /// </summary>
  public int CompareTo(object obj, System.Collections.IComparer comp) {
    FSharp.Interactive.Protocol.CompletionList completionList = (FSharp.Interactive.Protocol.CompletionList)obj;
    if (this != null) {
    if ((FSharp.Interactive.Protocol.CompletionList)obj != null) {
      int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::FSharp.Interactive.Protocol.CompletionItem[]>(comp, _items, completionList._items);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        int num2 = _listId;
        int num3 = completionList._listId;
        return ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  /// <summary>
  /// The fold runs listId first, then the structural hash of the items array computed with the
  /// supplied comparer. With listId L, num becomes C + L, and the result is C + (itemsHash + (num
  /// &lt;&lt; 6) + (num &gt;&gt; 2)), with wraparound.
  /// </summary>
  public int GetHashCode(System.Collections.IEqualityComparer comp) {
    if (this != null) {
    int num = 0;
    num = -1640531527 + (_listId + ((num << 6) + (num >> 2)));
    return -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::FSharp.Interactive.Protocol.CompletionItem[]>(comp, _items) + ((num << 6) + (num >> 2)));
  }
  else {
    return 0;
  }
  }
  public sealed override int GetHashCode() {
    return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
  }
  /// <summary>
  /// The arrays are equal when they match structurally under the given comparer, checked item by
  /// item through CompletionItem equality, and listId is checked only after that.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionList obj, System.Collections.IEqualityComparer comp) {
    if (this != null) {
    if (obj != null) {
      if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::FSharp.Interactive.Protocol.CompletionItem[]>(comp, _items, obj._items)) {
        return _listId == obj._listId;
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// This returns false for null or for values of other types before delegating to the comparer
  /// overload.
  /// </summary>
  public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
    FSharp.Interactive.Protocol.CompletionList completionList = this;
    FSharp.Interactive.Protocol.CompletionList completionList2 = obj as FSharp.Interactive.Protocol.CompletionList;
    if (completionList2 != null) {
    return completionList.Equals(completionList2, comp);
    }
    else {
      return false;
    }
  }
  /// <summary>
  /// Same test as above, using FSharp.Core's default structural equality for the arrays instead of
  /// a caller-supplied comparer; two distinct arrays holding equal items in the same order compare
  /// equal.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionList obj) {
    if (this != null) {
    if (obj != null) {
      if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::FSharp.Interactive.Protocol.CompletionItem[]>(_items, obj._items)) {
        return _listId == obj._listId;
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// The object override delegates to the typed Equals; it is false for null or for other types.
  /// </summary>
  public sealed override bool Equals(object obj) {
    FSharp.Interactive.Protocol.CompletionList completionList = obj as FSharp.Interactive.Protocol.CompletionList;
    if (completionList != null) {
    return Equals(completionList);
    }
    else {
      return false;
    }
  }
}

  /// Request for detail of a specific completion item.
[global::System.Serializable]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
[global::Microsoft.FSharp.Core.CLIMutable]
public sealed class CompletionDetailRequest : global::System.IEquatable<FSharp.Interactive.Protocol.CompletionDetailRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<FSharp.Interactive.Protocol.CompletionDetailRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable {
  /// <summary>
  /// The two ints name a CompletionList by its listId and a position inside it. Nothing here checks
  /// the range: negative values, or positions past the array end, are stored as given.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal int _listId;
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal int _index;
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
  public int listId {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _listId;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _listId = value;
      }
  }
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
  public int index {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get {
        return _index;
      }
    [global::System.Diagnostics.DebuggerNonUserCode]
    set {
        _index = value;
      }
  }
  /// <summary>
  /// DynamicDependency keeps the members for the reflection-based printer. The arguments are stored
  /// without validation.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Protocol.CompletionDetailRequest))]
  public CompletionDetailRequest(int listId, int index) {
    _listId = listId;
    _index = index;
  }
  /// <summary>
  /// The parameterless constructor leaves both ids 0 until the setters run.
  /// </summary>
  public CompletionDetailRequest() {
  }
  public override string ToString() {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionDetailRequest, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionDetailRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string>)new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Protocol.CompletionDetailRequest, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::FSharp.Interactive.Protocol.CompletionDetailRequest>("%+A")).Invoke(this);
  }
  /// <summary>
  /// The order is by listId, then by index, each using the overflow-free -1/0/1 comparison, so
  /// requests against the same list sort by position. Any request compares greater than null.
  /// </summary>
  public int CompareTo(FSharp.Interactive.Protocol.CompletionDetailRequest obj) {
    if (this != null) {
    if (obj != null) {
      int num;
      int num2 = _listId;
      int num3 = obj._listId;
      // Example: listId 4 against 4 gives 0 and falls through to index; index 2 against 5 then
      // gives 0 - 1 = -1.
      num = ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        num2 = _index;
        num3 = obj._index;
        return ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  public int CompareTo(object obj) {
    return CompareTo((FSharp.Interactive.Protocol.CompletionDetailRequest)obj);
  }
  /// <summary>
  /// The comparer argument is unused; a non-CompletionDetailRequest argument throws
  /// InvalidCastException at the cast, while null yields 1.
  /// </summary>
  public int CompareTo(object obj, System.Collections.IComparer comp) {
    FSharp.Interactive.Protocol.CompletionDetailRequest completionDetailRequest = (FSharp.Interactive.Protocol.CompletionDetailRequest)obj;
    if (this != null) {
    if ((FSharp.Interactive.Protocol.CompletionDetailRequest)obj != null) {
      int num;
      int num2 = _listId;
      int num3 = completionDetailRequest._listId;
      num = ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      if (num < 0) {
        return num;
      }
      else if (num > 0) {
        return num;
      }
      else {
        num2 = _index;
        num3 = completionDetailRequest._index;
        return ((num2 > num3) ? 1 : 0) - ((num2 < num3) ? 1 : 0);
      }
    }
    else {
      return 1;
    }
  }
  else {
    return (obj != null) ? -1 : 0;
  }
  }
  /// <summary>
  /// The hash folds index first, then listId, without the comparer. For example, listId 2 and index
  /// 3 give num = C + 3, then C + (2 + ((C + 3) &lt;&lt; 6) + ((C + 3) &gt;&gt; 2)) with
  /// wraparound, so swapping the two values usually changes the hash.
  /// </summary>
  public int GetHashCode(System.Collections.IEqualityComparer comp) {
    if (this != null) {
    int num = 0;
    num = -1640531527 + (_index + ((num << 6) + (num >> 2)));
    return -1640531527 + (_listId + ((num << 6) + (num >> 2)));
  }
  else {
    return 0;
  }
  }
  public sealed override int GetHashCode() {
    return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
  }
  /// <summary>
  /// Two requests are equal only when both ints match; the comparer is ignored, so this agrees with
  /// the typed overload and with CompareTo returning 0.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionDetailRequest obj, System.Collections.IEqualityComparer comp) {
    if (this != null) {
    if (obj != null) {
      if (_listId == obj._listId) {
        return _index == obj._index;
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// This returns false for null or for values of other types before delegating to the comparer
  /// overload.
  /// </summary>
  public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
    FSharp.Interactive.Protocol.CompletionDetailRequest completionDetailRequest = this;
    FSharp.Interactive.Protocol.CompletionDetailRequest completionDetailRequest2 = obj as FSharp.Interactive.Protocol.CompletionDetailRequest;
    if (completionDetailRequest2 != null) {
    return completionDetailRequest.Equals(completionDetailRequest2, comp);
    }
    else {
      return false;
    }
  }
  /// <summary>
  /// The typed overload used by IEquatable-based collections gives the same result as the comparer
  /// version.
  /// </summary>
  public bool Equals(FSharp.Interactive.Protocol.CompletionDetailRequest obj) {
    if (this != null) {
    if (obj != null) {
      if (_listId == obj._listId) {
        return _index == obj._index;
      }
      else {
        return false;
      }
    }
    else {
      return false;
    }
  }
  else {
    return obj == null;
    }
  }
  /// <summary>
  /// The object override delegates to the typed Equals and returns false for null or for other
  /// types.
  /// </summary>
  public sealed override bool Equals(object obj) {
    FSharp.Interactive.Protocol.CompletionDetailRequest completionDetailRequest = obj as FSharp.Interactive.Protocol.CompletionDetailRequest;
    if (completionDetailRequest != null) {
    return Equals(completionDetailRequest);
    }
    else {
      return false;
    }
  }
}

}
