/*
 * Models a tagged union with four cases, told apart by an integer tag from 0 to 3: an empty case,
 * a string paired with an XmlComment, a list of such pairs, and an error string. The empty case is
 * one shared instance. The other cases are built by static factories as nested subclasses that
 * pass their tag to the base constructor. Equality, hashing and ordering all check the tag first
 * and only then look at the case's fields. The nested view classes give the debugger a readable
 * list of those fields.
 */
namespace Microsoft.FSharp.Compiler.SourceCodeServices
{

using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

/// <summary>
/// Base of the union, and also the type of the empty case (tag 0). Code tells the cases apart by
/// reading Tag, not by type tests, and then casts to the matching subclass. This works only because
/// each subclass constructor passes a fixed tag: 1 for a pair, 2 for a group, 3 for an error.
/// </summary>
[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[Serializable()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
[CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
internal class DataTipElement
     : System.IEquatable<DataTipElement>, System.Collections.IStructuralEquatable
     , System.IComparable<DataTipElement>, System.IComparable, System.Collections.IStructuralComparable
  {
// The data representation is hidden and subject to change.

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal readonly int _tag;


/// <summary>
/// The single instance returned for the empty case. Every empty element is therefore this same
/// reference, but equality still relies on the tag and does not need reference identity.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal static readonly DataTipElement _unique_DataTipElementNone = new DataTipElement(0);

// Prevent generation of a public default constructor and other undesired public members
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal DataTipElement(int _tag) { this._tag = _tag; }

/// <summary>
/// Builds the error case (tag 3), which wraps one string.
/// </summary>
[CompilationMapping(SourceConstructFlags.UnionCase, 3)]
internal static DataTipElement NewDataTipElementCompositionError(string item) { return new DataTipElementCompositionError(item); }
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal bool IsDataTipElementCompositionError { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.Tag == 3; } }
[CompilationMapping(SourceConstructFlags.UnionCase, 2)]
internal static DataTipElement NewDataTipElementGroup(FSharpList<Tuple<string,XmlComment>> item) { return new DataTipElementGroup(item); }
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal bool IsDataTipElementGroup { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.Tag == 2; } }
/// <summary>
/// Despite the plain name, this builds the pair case (tag 1) from a string and an XmlComment.
/// </summary>
[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
internal static DataTipElement NewDataTipElement(string item1, XmlComment item2) { return new DataTipElementPair(item1, item2); }
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal bool IsDataTipElement { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.Tag == 1; } }

/// <summary>
/// Returns the shared singleton rather than allocating, so repeated calls give the same object.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal static DataTipElement DataTipElementNone { [CompilationMapping(SourceConstructFlags.UnionCase, 0)]get { return DataTipElement._unique_DataTipElementNone; } }

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal bool IsDataTipElementNone { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.Tag == 0; } }
/// <summary>
/// All IsX properties and every switch in this class read this value. Adding a case means giving it
/// a new tag and extending each switch.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal int Tag { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this._tag; } }
[System.Runtime.CompilerServices.SpecialName]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal object __DebugDisplay() {
  // Formats the value with F# printf %A and the given flags. It is what the DebuggerDisplay
  // attributes show.
  return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DataTipElement,string>>(
           new PrintfFormat<FSharpFunc<DataTipElement,string>,Unit,string,string,string>("%+0.8A")).Invoke(this); }

/// <summary>
/// Orders first by tag and then by fields. A null argument sorts before this, because the method
/// returns 1.
/// </summary>
public int CompareTo(DataTipElement obj) {
  if ((object)obj == null) { return 1; }
  int thisTag = this._tag;
  int objTag = obj._tag;
  // When the tags differ, the raw difference is the result. For example, a pair (1) compared to an
  // error (3) gives 1 - 3 = -2, so pairs sort before groups and groups before errors.
  if (thisTag != objTag) { return thisTag - objTag; }
  switch (this.Tag) {
    case 1: {
      DataTipElementPair source1 = (DataTipElementPair)this;
      DataTipElementPair source2 = (DataTipElementPair)obj;
      int num4 = System.String.CompareOrdinal(source1.item1, source2.item1);
      if (num4 != 0) { return num4; }
      // The strings are compared ordinally first, and the XmlComment decides only on a tie. This
      // overload always passes F#'s generic comparer down.
      return source1.item2.CompareTo((object)source2.item2, LanguagePrimitives.GenericComparer);
    }
    case 2: {
      DataTipElementGroup source1 = (DataTipElementGroup)this;
      DataTipElementGroup source2 = (DataTipElementGroup)obj;
      return source1.item.CompareTo((object)source2.item, LanguagePrimitives.GenericComparer);
    }
    case 3: {
      DataTipElementCompositionError source1 = (DataTipElementCompositionError)this;
      DataTipElementCompositionError source2 = (DataTipElementCompositionError)obj;
      return System.String.CompareOrdinal(source1.item, source2.item);
    }
    // Only the empty case reaches here. Both sides have tag 0 and no fields, so they are equal.
    default:
      return 0;
  }
}

/// <summary>
/// The cast throws InvalidCastException for an object that is not a DataTipElement. A null passes
/// the cast and yields 1.
/// </summary>
public int CompareTo(object obj) {
return CompareTo((DataTipElement)obj);
}

/// <summary>
/// Same ordering as the typed CompareTo, except that the caller's comparer is used for the
/// XmlComment and for the list. String fields are still compared ordinally and ignore the comparer.
/// </summary>
public int CompareTo(object obj, System.Collections.IComparer comp) {
  DataTipElement source2 = (DataTipElement)obj;
  if ((object)source2 == null) { return 1; }
  int thisTag = this._tag;
  int objTag = source2._tag;
  if (thisTag != objTag) { return thisTag - objTag; }
  switch (this.Tag) {
    case 1: {
      DataTipElementPair source1 = (DataTipElementPair)this;
      DataTipElementPair source3 = (DataTipElementPair)source2;
      int num12 = System.String.CompareOrdinal(source1.item1, source3.item1);
      if (num12 != 0) { return num12; }
      return source1.item2.CompareTo((object)source3.item2, comp);
    }
    case 2: {
      DataTipElementGroup source1 = (DataTipElementGroup)this;
      DataTipElementGroup source3 = (DataTipElementGroup)source2;
      return source1.item.CompareTo((object)source3.item, comp);
    }
    case 3: {
      DataTipElementCompositionError source1 = (DataTipElementCompositionError)this;
      DataTipElementCompositionError source3 = (DataTipElementCompositionError)source2;
      return System.String.CompareOrdinal(source1.item, source3.item);
    }
    default:
      return 0;
  }
}

/// <summary>
/// Seeds the hash with the tag, so different cases with similar fields tend to hash apart. Each
/// field is then folded in with the same shift-and-add step.
/// </summary>
public int GetHashCode(System.Collections.IEqualityComparer comp) {
  switch (this.Tag) {
    case 1: {
      DataTipElementPair _obj = (DataTipElementPair)this;
      int hash = 1;
      // The step is hash = constant + (fieldHash + (hash << 6) + (hash >> 2)). For a pair it folds
      // in item2 first and then item1, and a null item1 counts as 0. For an error with tag 3, (3
      // << 6) + (3 >> 2) = 192 + 0 = 192, which is added to the string's hash and the constant.
      hash = -1640531527 + (_obj.item2.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      int item1Hash = _obj.item1 == null ? 0 : _obj.item1.GetHashCode();
      hash = -1640531527 + (item1Hash + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    case 2: {
      DataTipElementGroup _obj = (DataTipElementGroup)this;
      int hash = 2;
      hash = -1640531527 + (_obj.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    case 3: {
      DataTipElementCompositionError _obj = (DataTipElementCompositionError)this;
      int hash = 3;
      int itemHash = _obj.item == null ? 0 : _obj.item.GetHashCode();
      hash = -1640531527 + (itemHash + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    default:
      // The empty case always hashes to 0, which matches Equals treating any two empty elements as
      // equal.
      return 0;
  }
}
/// <summary>
/// Delegates to the comparer overload using F#'s generic equality comparer, so the hash stays
/// consistent with structural equality.
/// </summary>
public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
/// <summary>
/// Returns false for null or for a non-DataTipElement. It then requires matching tags before
/// comparing fields, and passes comp down to the XmlComment and the list.
/// </summary>
public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
  DataTipElement _tobj = obj as DataTipElement;
  if ((object)_tobj == null) { return false; }
  // Checking the tag first makes the later casts to the subclass safe, since both objects are then
  // the same case.
  if (this._tag != _tobj._tag) { return false; }
  switch (this.Tag) {
    case 1: {
      DataTipElementPair source1 = (DataTipElementPair)this;
      DataTipElementPair source2 = (DataTipElementPair)_tobj;
      if (!System.String.Equals(source1.item1, source2.item1)) { return false; }
      return source1.item2.Equals((object)source2.item2, comp);
    }
    case 2: {
      DataTipElementGroup source1 = (DataTipElementGroup)this;
      DataTipElementGroup source2 = (DataTipElementGroup)_tobj;
      return source1.item.Equals((object)source2.item, comp);
    }
    case 3: {
      DataTipElementCompositionError source1 = (DataTipElementCompositionError)this;
      DataTipElementCompositionError source2 = (DataTipElementCompositionError)_tobj;
      return System.String.Equals(source1.item, source2.item);
    }
    default:
      return true;
  }
}
/// <summary>
/// The typed equality. Strings use static String.Equals, which accepts null on either side. The
/// XmlComment uses its own Equals, and the list uses F# generic equality.
/// </summary>
public bool Equals(DataTipElement obj) {
  if ((object)obj == null) { return false; }
  if (this._tag != obj._tag) { return false; }
  switch (this.Tag) {
    case 1: {
      DataTipElementPair source1 = (DataTipElementPair)this;
      DataTipElementPair source2 = (DataTipElementPair)obj;
      if (!System.String.Equals(source1.item1, source2.item1)) { return false; }
      return source1.item2.Equals(source2.item2);
    }
    case 2: {
      DataTipElementGroup source1 = (DataTipElementGroup)this;
      DataTipElementGroup source2 = (DataTipElementGroup)obj;
      // Compares the list of (string, XmlComment) tuples element by element through F#'s
      // structural equality, not by reference.
      return LanguagePrimitives.HashCompare
        .GenericEqualityERIntrinsic<FSharpList<Tuple<string,XmlComment>>>(
           source1.item, source2.item
        );
    }
    case 3: {
      DataTipElementCompositionError source1 = (DataTipElementCompositionError)this;
      DataTipElementCompositionError source2 = (DataTipElementCompositionError)obj;
      return System.String.Equals(source1.item, source2.item);
    }
    default:
      return true;
  }
}
/// <summary>
/// Routes any DataTipElement to the typed Equals and returns false for anything else, null
/// included.
/// </summary>
public sealed override bool Equals(object obj) {
  DataTipElement tmp = obj as DataTipElement;
  if (tmp != null) {
          return this.Equals(tmp);
      } else {
          return false;
      }}


/// <summary>
/// The pair case, tag 1. Its two fields are read-only after construction.
/// </summary>
[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[System.Diagnostics.DebuggerTypeProxy(typeof(DataTipElement.DataTipElementPairView))]
[Serializable()]
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementPair : DataTipElement
  {
/// <summary>
/// The first value of the pair. It may be null; hashing treats null as 0 and ordinal comparison
/// sorts null first.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal readonly string item1;

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal readonly XmlComment item2;


[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal DataTipElementPair(string item1, XmlComment item2) : base(1) { this.item1 = item1; this.item2 = item2; }

[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal string Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.item1; } }
[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal XmlComment Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.item2; } }
}

/// <summary>
/// The group case, tag 2, holding an F# list of pairs. An empty list is still a group, not the
/// empty case.
/// </summary>
[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[System.Diagnostics.DebuggerTypeProxy(typeof(DataTipElement.DataTipElementGroupView))]
[Serializable()]
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementGroup : DataTipElement
  {
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal readonly FSharpList<Tuple<string,XmlComment>> item;


[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal DataTipElementGroup(FSharpList<Tuple<string,XmlComment>> item) : base(2) { this.item = item; }

[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal FSharpList<Tuple<string,XmlComment>> Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.item; } }
}

/// <summary>
/// The error case, tag 3, carrying only a message string.
/// </summary>
[System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[System.Diagnostics.DebuggerTypeProxy(typeof(DataTipElement.DataTipElementCompositionErrorView))]
[Serializable()]
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementCompositionError : DataTipElement
  {
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal readonly string item;


[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal DataTipElementCompositionError(string item) : base(3) { this.item = item; }

[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this.item; } }
}

/// <summary>
/// Debugger proxy for the pair case. It shows Item1 and Item2 instead of the hidden fields.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementPairView
  {
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal DataTipElementPair _obj;

[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public DataTipElementPairView(DataTipElementPair obj) { this._obj = obj; }

[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public string Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this._obj.item1; } }
[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public XmlComment Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this._obj.item2; } }
}

/// <summary>
/// Debugger proxy for the group case. It exposes the list of pairs as Item.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementGroupView
  {
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal DataTipElementGroup _obj;

[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public DataTipElementGroupView(DataTipElementGroup obj) { this._obj = obj; }

[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public FSharpList<Tuple<string,XmlComment>> Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this._obj.item; } }
}

/// <summary>
/// Debugger proxy for the error case. It exposes the message as Item.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
internal class DataTipElementCompositionErrorView
  {
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] internal DataTipElementCompositionError _obj;

[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public DataTipElementCompositionErrorView(DataTipElementCompositionError obj) { this._obj = obj; }

[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute()]get { return this._obj.item; } }
}

}

}
