/*
 * Models a script split into marked cells and answers questions about them. A cell is a marker
 * line, a first and last line and a title, compared, hashed and ordered by those four fields in
 * that order. Lookups over a cell list use small predicate objects that carry the captured lines,
 * line number or index into F# list and sequence searches. One function finds which cell holds a
 * line, and another finds the first line of the next cell after a given index whose range contains
 * code.
 */
using Microsoft.FSharp.Core;
using System;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic {
  public static partial class ScriptCells {
    /// <summary>
    /// Immutable record of one cell; the structural comparer and equality comparer arguments are
    /// ignored and the same four fields are used throughout.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ScriptCell : IEquatable<ScriptCell>, System.Collections.IStructuralEquatable, IComparable<ScriptCell>, IComparable, System.Collections.IStructuralComparable {
      public ScriptCell(int marker, int first, int last, string title) {
        this.marker = marker;
        this.first = first;
        this.last = last;
        this.title = title;
      }
      public override string ToString() {
        // Formats the cell with F#'s %+A structured printing.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ScriptCell, string>>(new PrintfFormat<FSharpFunc<ScriptCell, string>, Unit, string, string, ScriptCell>("%+A")).Invoke(this);
      }
      public int CompareTo(ScriptCells.ScriptCell obj) {
        if (this != null) {
          return CompareCells(this, obj, null);
        }
        return (obj == null) ? 0 : -1;
      }
      public int CompareTo(object obj) {
        return CompareTo((ScriptCell)obj);
      }
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        ScriptCell objTemp = (ScriptCell)obj;
        if (this != null) {
          return CompareCellsWithComparer(this, obj, objTemp, null);
        }
        return ((ScriptCell)obj == null) ? 0 : -1;
      }
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this != null) {
          int num = 0;
          // Folds title, last, first and marker in that order, each step adding the field to the
          // running value shifted left 6 and right 2 plus a constant; cells that are Equal always
          // get equal hashes.
          num = -1640531527 + ((((this.title == null) ? 0 : this.title.GetHashCode()) + (num << 6)) + (num >> 2));
          num = -1640531527 + ((this.last + (num << 6)) + (num >> 2));
          num = -1640531527 + ((this.first + (num << 6)) + (num >> 2));
          num = -1640531527 + ((this.marker + (num << 6)) + (num >> 2));
          return num;
        }
        return 0;
      }
      public sealed override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      public bool Equals(ScriptCells.ScriptCell obj, System.Collections.IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            // Compares fields in the same order as the hash, with titles compared ordinally, so
            // two null titles count as equal.
            if (this.marker == obj.marker) {
              if (this.first == obj.first) {
                if (this.last == obj.last) {
                  return string.Equals(this.title, obj.title);
                }
                return false;
              }
              else {
                return false;
              }
            }
            else {
              return false;
            }
          }
          return false;
        }
        return !(obj != null);
      }
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        ScriptCell that = this;
        ScriptCell sc = obj as ScriptCell;
        return (sc != null) && that.Equals(sc, comp);
      }
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public int Marker { get { return marker; } }
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public int First { get { return first; } }
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public int Last { get { return last; } }
      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string Title { get { return title; } }
      internal readonly int marker;
      internal readonly int first;
      internal readonly int last;
      internal readonly string title;
      /// <summary>
      /// Marker clamped to zero or above: marker -1 gives 0, marker 4 gives 4.
      /// </summary>
      public int Start { get { var n = 0; return n < marker ? marker : n; } }
      public bool Equals(ScriptCells.ScriptCell obj) {
        if (this != null) {
          if (obj != null) {
            if (this.marker == obj.marker) {
              if (this.first == obj.first) {
                if (this.last == obj.last) {
                  return string.Equals(this.title, obj.title);
                }
                return false;
              }
              else {
                return false;
              }
            }
            else {
              return false;
            }
          }
          return false;
        }
        return !(obj != null);
      }
      public sealed override bool Equals(object obj) {
        ScriptCell sc = obj as ScriptCell;
        return (sc != null) && Equals(sc);
      }
    }
    /// <summary>
    /// The title of a "// %%" marker line, trimmed and possibly empty, or None for any other line.
    /// </summary>
    public static FSharpOption<string> markerTitle(string line) {
      var text = line.TrimStart();
      return text.StartsWith("// %%", StringComparison.Ordinal) ? FSharpOption<string>.Some(text.Substring(5).Trim()) : null;
    }
    /// <summary>
    /// A line holds code when it is neither blank nor a line comment, marker lines included.
    /// </summary>
    public static bool isCode(string line) {
      return !string.IsNullOrWhiteSpace(line) && !line.TrimStart().StartsWith("//", StringComparison.Ordinal);
    }
    /// <summary>
    /// Splits a script at its marker lines. Lines before the first marker, if any, form a cell
    /// with marker -1 and no title; each marker starts a cell running to the line before the
    /// next marker or to the end, so a marker on the last line gives an empty cell.
    /// </summary>
    public static FSharpList<ScriptCell> split(string[] lines) {
      var cells = new System.Collections.Generic.List<ScriptCell>();
      var marker = -1;
      string title = null;
      for (var i = 0; i <= lines.Length; i++) {
        var next = i < lines.Length ? markerTitle(lines[i]) : null;
        if (i == lines.Length || next != null) {
          if (marker >= 0 || i > 0) cells.Add(new ScriptCell(marker, marker + 1, i - 1, title));
          if (next != null) { marker = i; title = next.Value; }
        }
      }
      return ListModule.OfSeq(cells);
    }
    /// <summary>
    /// Stops at the first line with a non-null markerTitle; an empty array gives false, and a null
    /// array throws naming the parameter "array".
    /// </summary>
    public static bool hasMarkers(string[] lines) {
      if (lines == null) {
        throw new ArgumentNullException("array");
      }
      var found = false;
      var i = 0;
      while (found == false && i < lines.Length) {
        var line = lines[i];
        found = markerTitle(line) != null;
        i = i + 1;
      }
      return found;
    }
    public static bool hasCode(string[] lines, ScriptCell cell) {
      // A cell with first greater than last is empty and returns false without reading lines;
      // otherwise lines first through last inclusive are tested with isCode until one matches, so
      // first=3, last=5 checks lines[3], lines[4] and lines[5], all of which must be in range.
      return cell.first <= cell.last && SeqModule.Exists<int>(new CodeLinePredicate(lines), Operators.CreateSequence<int>(Operators.OperatorIntrinsics.RangeInt32(cell.first, 1, cell.last)));
    }
    /// <summary>
    /// Returns the index of the matching cell, not the cell; the search runs from the end, so when
    /// several cells match the highest index wins, and None comes back if none match.
    /// </summary>
    public static FSharpOption<int> at(FSharpList<ScriptCell> cells, int line) {
      return ListModule.TryFindIndexBack<ScriptCell>(new CellLinePredicate(line), cells);
    }
    /// <summary>
    /// The index is a position in the cell list: with index 1, cell 2 empty and cell 3 holding
    /// code, the result is cells[3].first; None if no later cell has code.
    /// </summary>
    public static FSharpOption<int> nextLine(string[] lines, FSharpList<ScriptCell> cells, int index) {
      var option = ListModule.TryFind<Tuple<int, ScriptCell>>(new NextCodeCellPredicate(lines, index), ListModule.Indexed<ScriptCell>(cells));
      // A null FSharpOption is F#'s None.
      if (option == null) return null;
      var option2 = option;
      var tuple = option2.Value;
      return FSharpOption<int>.Some(tuple.Item2.first);
    }
    [Serializable]
    internal sealed class CodeLinePredicate : FSharpFunc<int, bool> {
      public string[] lines;
      internal CodeLinePredicate(string[] lines) {
        this.lines = lines;
      }
      public override bool Invoke(int i) {
        // Indexes lines directly, so the caller must keep i inside the array.
        return ScriptCells.isCode(lines[i]);
      }
    }
    [Serializable]
    internal sealed partial class CellLinePredicate : FSharpFunc<ScriptCell, bool> {
      public int line;
      internal CellLinePredicate(int line) {
        this.line = line;
      }
      public override bool Invoke(ScriptCell cell) {
        // A cell runs from its marker line, or line 0 without one, through its last line.
        return cell.Start <= line && line <= cell.last;
      }
    }
    [Serializable]
    internal sealed class NextCodeCellPredicate : FSharpFunc<Tuple<int, ScriptCell>, bool> {
      public string[] lines;
      public int index;
      internal NextCodeCellPredicate(string[] lines, int index) {
        this.lines = lines;
        this.index = index;
      }
      public override bool Invoke(Tuple<int, ScriptCell> tupledArg) {
        var i = tupledArg.Item1;
        var s = tupledArg.Item2;
        // The strict comparison skips the cell at index itself and every earlier one.
        return i > index && hasCode(lines, s);
      }
    }
    /// <summary>
    /// Orders by marker, then first, then last, then title ordinally; a null other cell gives 1, so
    /// it sorts before this one.
    /// </summary>
    internal static int CompareCells(ScriptCell @this, ScriptCell obj, Unit unitVar) {
      if (obj == null) return 1;
      int result = @this.marker.CompareTo(obj.marker);
      if (result != 0) return result;
      result = @this.first.CompareTo(obj.first);
      if (result != 0) return result;
      result = @this.last.CompareTo(obj.last);
      if (result != 0) return result;
      return string.CompareOrdinal(@this.title, obj.title);
    }
    /// <summary>
    /// Same field order as CompareCells, reading fields from objTemp, the already cast copy of obj.
    /// </summary>
    internal static int CompareCellsWithComparer(ScriptCell @this, object obj, ScriptCell objTemp, Unit unitVar) {
      if ((ScriptCell)obj == null) return 1;
      int result = @this.marker.CompareTo(objTemp.marker);
      if (result != 0) return result;
      result = @this.first.CompareTo(objTemp.first);
      if (result != 0) return result;
      result = @this.last.CompareTo(objTemp.last);
      if (result != 0) return result;
      return string.CompareOrdinal(@this.title, objTemp.title);
    }
  }
}
