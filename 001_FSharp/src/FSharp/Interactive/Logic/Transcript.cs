/*
 * Turns a session record into compact JSON and back, keeping at most the newest 300 cells and
 * accepting only version 1 data on the way in. fileForSession decides where that JSON lives:
 * beside a solution under its .vs folder, or under the user's local app data when no solution is
 * open. originMatches reads a source file's text and tells whether a cell's code still sits inside
 * its recorded line range. The nested record types SavedTranscript, SavedCell and SavedOutput hold
 * the data. Their equality and hashing compare every field, with the per-field work done by the
 * module-level helpers CombineCellHash, CellsEqual, CellsEqualWithComparer and TranscriptHashCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace FSharp.Interactive.Logic
{
  /// <summary>
  /// Static module holding the transcript functions and the three record types that make up the
  /// saved JSON.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Transcript
  {
    /// <summary>
    /// Serializer settings used by both serialize and deserialize; the value comes from
    /// SharedSettings on the holder type, so both directions always share one configuration.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static JsonSerializerSettings settings
    {
      get
      {
        return global::g.u.Interactive.Logic.Transcript.SharedSettings;
      }
    }

    /// <summary>
    /// Reads and writes the Settings value on the holder type. serialize and deserialize read the
    /// settings property above, not this one, so assigning here does not change how they convert
    /// JSON.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static JsonSerializerSettings ActiveSettings
    {
      get
      {
        return global::g.u.Interactive.Logic.Transcript.Settings;
      }
      set
      {
        global::g.u.Interactive.Logic.Transcript.Settings = value;
      }
    }

    /// <summary>
    /// Builds a fresh SavedTranscript from the given one and returns its JSON with no indentation.
    /// The caller's object is never modified; only the cells array may be replaced by a trimmed
    /// copy.
    /// </summary>
    public static string serialize(Transcript.SavedTranscript transcript)
    {
      Transcript.SavedCell[] cells = transcript.cells;
      Transcript.SavedCell[] savedCellArray1;
      // A missing cells array is written as an empty array, so deserialize's check that cells is
      // non-null passes when the output is read back.
      if (cells == null)
      {
        savedCellArray1 = Array.Empty<Transcript.SavedCell>();
      }
      else if (cells.Length > 300)
      {
        // Keeps only the newest 300 cells, taken from the end of the array. Example: with 450
        // cells the copy starts at index 150, so cells 150 through 449 are written and the first
        // 150 are dropped.
        savedCellArray1 = new Transcript.SavedCell[300];
        Array.Copy(cells, cells.Length - 300, savedCellArray1, 0, 300);
      }
      else
      {
        // With 300 or fewer cells the caller's array is serialized as it stands; exactly 300 is
        // not trimmed.
        savedCellArray1 = cells;
      }
      // The version is always written as 1, whatever the input carried, so a transcript written
      // here always passes deserialize's version check.
      return JsonConvert.SerializeObject(new Transcript.SavedTranscript(1, transcript.saved, savedCellArray1, transcript.notebook, transcript.name, transcript.options, transcript.scripts), Formatting.None, Transcript.settings);
    }

    /// <summary>
    /// Parses JSON into a transcript, wrapped as an F# option. Returning null yields None, so
    /// callers get None rather than an exception for anything unreadable.
    /// </summary>
    public static FSharpOption<Transcript.SavedTranscript> deserialize(string json)
    {
      try
      {
        Transcript.SavedTranscript savedTranscript = JsonConvert.DeserializeObject<Transcript.SavedTranscript>(json, Transcript.settings);
        // Accepts only a non-null result whose version is exactly 1 and whose cells array is
        // present. JSON holding the literal null, a different version, or no cells field all come
        // back as None.
        if (savedTranscript != null && savedTranscript.version == 1 && savedTranscript.cells != null)
          return FSharpOption<Transcript.SavedTranscript>.Some(savedTranscript);
        return null;
      }
      catch (Exception)
      {
        // Any exception thrown while parsing, such as malformed JSON or a value of the wrong type,
        // is swallowed and reported as None.
        return null;
      }
    }

    /// <summary>
    /// Builds the transcript file path for a session number. Session 0 uses the plain name, and any
    /// other number gets a numbered file, so several sessions can keep separate transcripts.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1, 1})]
    public static string fileForSession(string solutionFile, string localAppData, int session)
    {
      // Example: session 0 gives "transcript.json" and session 3 gives "transcript-3.json". The
      // number is formatted with the invariant culture, so the name does not depend on the
      // machine's locale.
      string str = session != 0 ? "transcript-" + session.ToString((string) null, CultureInfo.InvariantCulture) + ".json" : "transcript.json";
      string path2 = str;
      // With no solution file, null or empty, the transcript goes to
      // localAppData\FSharpInteractive\<name>, shared by all work done without a solution.
      if (string.IsNullOrEmpty(solutionFile))
        return Path.Combine(localAppData, "FSharpInteractive", path2);
      // Example: solutionFile C:\src\App.sln with session 3 gives
      // C:\src\.vs\App\FSharpInteractive\transcript-3.json, a folder named after the solution
      // without its extension.
      string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(solutionFile);
      string str1 = ".vs";
      string[] paths = new string[5]
      {
        Path.GetDirectoryName(solutionFile),
        str1,
        fileNameWithoutExtension,
        "FSharpInteractive",
        path2
      };
      return Path.Combine(paths);
    }

    /// <summary>
    /// Reports whether code still appears inside lines firstLine through lastLine of fileText. Line
    /// numbers are 1-based and the range includes both ends.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1, 1, 1})]
    public static bool originMatches(string fileText, int firstLine, int lastLine, string code)
    {
      // Turns CRLF into LF before splitting, so a file saved with Windows line endings gives the
      // same lines as one saved with Unix endings. A trailing newline adds one empty last element
      // to the array.
      string[] array = fileText.Replace("\r\n", "\n").Split('\n');
      if (firstLine >= 1 && lastLine >= firstLine && lastLine <= array.Length)
      {
        string[] lines = new string[lastLine - firstLine + 1];
        // Converts the 1-based range to 0-based indexes. Example: firstLine 2 and lastLine 3 on
        // "a\nb\nc" copy indexes 1 and 2, giving the lines b and c.
        Array.Copy(array, firstLine - 1, lines, 0, lines.Length);
        // The code is normalized to LF and trimmed at both ends before the test, so surrounding
        // blank lines or spaces in the stored code do not matter. The check is a substring test,
        // so the range may hold extra text around the code.
        return string.Join("\n", lines).Contains(code.Replace("\r\n", "\n").Trim());
      }
      return false;
    }

    /// <summary>
    /// The local application data folder, where transcripts go when no solution is open.
    /// </summary>
    public static string defaultLocalAppData()
    {
      return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    }

    /// <summary>
    /// A finished cell as saved: its output as styled chunks, its result and the values, tables,
    /// charts and images fetched for it.
    /// </summary>
    public static FSharpOption<Transcript.SavedCell> savedCell(Cell cell, string state)
    {
      Origin origin = cell.Origin;
      Transcript.SavedOutput[] output = Array.ConvertAll(cell.Output.Chunks(cell.Output.maxLines), chunk => new Transcript.SavedOutput(chunk.Item1, chunk.Item2));
      return FSharpOption<Transcript.SavedCell>.Some(new Transcript.SavedCell(cell.Number, cell.Code, origin == null ? null : origin.Path, origin == null ? 0 : origin.FirstLine, origin == null ? 0 : origin.LastLine, state, cell.Started, output, cell.Result == null ? null : cell.Result.Value, cell.ValuesView, cell.Tables, cell.Charts, cell.Images));
    }

    /// <summary>
    /// Copies the saved entries, if any, into a cell's cache.
    /// </summary>
    public static void copyInto<T>(Dictionary<int, T> target, Dictionary<int, T> source)
    {
      if (source != null)
        foreach (KeyValuePair<int, T> entry in source)
          target[entry.Key] = entry.Value;
    }

    /// <summary>
    /// Hash for a SavedCell that folds in all 13 fields, in reverse field order from images back to
    /// number. SavedCell.GetHashCode calls it.
    /// </summary>
    internal static int CombineCellHash(IEqualityComparer comp, Transcript.SavedCell cell, Unit unitVar)
    {
      int num = 0;
      int hash1 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<int, ImageResult>>(comp, cell.images);
      // Each step mixes the running value shifted left by 6 and right by 2 with the next field's
      // hash and a fixed constant. Integer overflow wraps around. For the first field num is 0, so
      // the result is just the constant plus hash1.
      num = -1640531527 + (hash1 + ((num <<  6) + (num >>  2)));
      int hash2 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<int, ChartResult>>(comp, cell.charts);
      num = -1640531527 + (hash2 + ((num <<  6) + (num >>  2)));
      int hash3 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<int, TableResult>>(comp, cell.tables);
      num = -1640531527 + (hash3 + ((num <<  6) + (num >>  2)));
      int hash4 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<int, ValueInfo[]>>(comp, cell.children);
      num = -1640531527 + (hash4 + ((num <<  6) + (num >>  2)));
      // The result field's hash goes through the comparer, which reaches ExecuteResult; a cell
      // cancelled before it ran has no result and hashes it as 0.
      int hash5 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ExecuteResult>(comp, cell.result);
      num = -1640531527 + (hash5 + ((num <<  6) + (num >>  2)));
      int hash6 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Transcript.SavedOutput[]>(comp, cell.output);
      num = -1640531527 + (hash6 + ((num <<  6) + (num >>  2)));
      int hash7 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, cell.started);
      num = -1640531527 + (hash7 + ((num <<  6) + (num >>  2)));
      // Null strings count as 0. Non-null strings use their ordinary hash, so comp does not affect
      // the state, path or code parts.
      int hash8 = cell.state != null ? ((object) cell.state).GetHashCode() : 0;
      num = -1640531527 + (hash8 + ((num <<  6) + (num >>  2)));
      int hash9 = cell.lastLine;
      num = -1640531527 + (hash9 + ((num <<  6) + (num >>  2)));
      int hash10 = cell.firstLine;
      num = -1640531527 + (hash10 + ((num <<  6) + (num >>  2)));
      int hash11 = cell.path != null ? ((object) cell.path).GetHashCode() : 0;
      num = -1640531527 + (hash11 + ((num <<  6) + (num >>  2)));
      int hash12 = cell.code != null ? ((object) cell.code).GetHashCode() : 0;
      num = -1640531527 + (hash12 + ((num <<  6) + (num >>  2)));
      int hash13 = cell.number;
      num = -1640531527 + (hash13 + ((num <<  6) + (num >>  2)));
      return num;
    }

    /// <summary>
    /// Compares the eight fields after the line numbers, from state through images, using comp.
    /// SavedCell.Equals(obj, comp) has already checked number, code, path, firstLine and lastLine
    /// before calling it, so together they cover every field.
    /// </summary>
    internal static bool CellsEqualWithComparer(Transcript.SavedCell cell, Transcript.SavedCell obj, IEqualityComparer comp, Unit unitVar)
    {
      if (string.Equals(cell.state, obj.state) && DateTime.Equals(cell.started, obj.started) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Transcript.SavedOutput[]>(comp, cell.output, obj.output) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ExecuteResult>(comp, cell.result, obj.result) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<int, ValueInfo[]>>(comp, cell.children, obj.children) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<int, TableResult>>(comp, cell.tables, obj.tables) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<int, ChartResult>>(comp, cell.charts, obj.charts))
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<int, ImageResult>>(comp, cell.images, obj.images);
      return false;
    }

    /// <summary>
    /// Like CellsEqualWithComparer but uses F# generic equality with no external comparer, and also
    /// checks firstLine and lastLine. SavedCell.Equals(obj) checks number, code and path first and
    /// leaves the rest to this method.
    /// </summary>
    internal static bool CellsEqual(Transcript.SavedCell cell, Transcript.SavedCell obj, Unit unitVar)
    {
      if (cell.firstLine == obj.firstLine && cell.lastLine == obj.lastLine && string.Equals(cell.state, obj.state) && DateTime.Equals(cell.started, obj.started) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Transcript.SavedOutput[]>(cell.output, obj.output) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ExecuteResult>(cell.result, obj.result) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<int, ValueInfo[]>>(cell.children, obj.children) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<int, TableResult>>(cell.tables, obj.tables) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<int, ChartResult>>(cell.charts, obj.charts))
        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<int, ImageResult>>(cell.images, obj.images);
      return false;
    }

    /// <summary>
    /// Hash for a SavedTranscript, built with the same shift-and-add mixing as CombineCellHash over
    /// scripts, options, name, notebook, cells, saved and version in that order. The notebook flag
    /// counts as 1 or 0, and null strings count as 0.
    /// </summary>
    internal static int TranscriptHashCode(IEqualityComparer comp, Transcript.SavedTranscript transcript, Unit unitVar)
    {
      int num = 0;
      int hash1 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<string[]>(comp, transcript.scripts);
      num = -1640531527 + (hash1 + ((num <<  6) + (num >>  2)));
      int num1 = transcript.options != null ? ((object) transcript.options).GetHashCode() : 0;
      num = -1640531527 + (num1 + ((num <<  6) + (num >>  2)));
      int num2 = transcript.name != null ? ((object) transcript.name).GetHashCode() : 0;
      num = -1640531527 + (num2 + ((num <<  6) + (num >>  2)));
      int num3 = transcript.notebook ? 1 : 0;
      num = -1640531527 + (num3 + ((num <<  6) + (num >>  2)));
      int hash2 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Transcript.SavedCell[]>(comp, transcript.cells);
      num = -1640531527 + (hash2 + ((num <<  6) + (num >>  2)));
      int hash3 = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, transcript.saved);
      num = -1640531527 + (hash3 + ((num <<  6) + (num >>  2)));
      int version = transcript.version;
      num = -1640531527 + (version + ((num <<  6) + (num >>  2)));
      return num;
    }

    /// <summary>
    /// One chunk of text printed while a cell ran, flagged as error output or not. It is an F#
    /// record with settable properties, so Json.NET can build it with the empty constructor and
    /// then fill in the properties.
    /// </summary>
    [CLIMutable]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SavedOutput : IEquatable<Transcript.SavedOutput>, IStructuralEquatable, IComparable<Transcript.SavedOutput>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Backing field for text.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string outputText;
      /// <summary>
      /// Backing field for error.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool isError;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string text
      {
        [DebuggerNonUserCode] get
        {
          return this.outputText;
        }
        [DebuggerNonUserCode] set
        {
          this.outputText = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public bool error
      {
        [DebuggerNonUserCode] get
        {
          return this.isError;
        }
        [DebuggerNonUserCode] set
        {
          this.isError = value;
        }
      }

      /// <summary>
      /// The DynamicDependency attribute keeps this type's fields and properties from being trimmed
      /// away, because JSON conversion reaches them by reflection.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (Transcript.SavedOutput))]
      public SavedOutput(string text, bool error)
      {
        this.text = text;
        this.error = error;
      }

      /// <summary>
      /// Leaves text null and error false; deserialization uses this constructor and then sets the
      /// properties.
      /// </summary>
      public SavedOutput()
      {
      }

      /// <summary>
      /// Formats with the F# %+A pattern, which prints the record with its field names.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Transcript.SavedOutput, string>>(new PrintfFormat<FSharpFunc<Transcript.SavedOutput, string>, Unit, string, string, Transcript.SavedOutput>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by text using ordinal comparison, then by error, with false sorting before true.
      /// Example: ("a", false) against ("a", true) gives 0 - 1 = -1. A null text sorts before any
      /// non-null text.
      /// </summary>
      public int CompareTo(Transcript.SavedOutput obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int num = string.CompareOrdinal(this.text, obj.text);
            if (num < 0)
              return num;
            if (num > 0)
              return num;
            bool flag1 = this.error;
            int num1 = flag1 ? 1 : 0;
            bool flag2 = obj.error;
            int num2 = flag2 ? 1 : 0;
            return num1 - num2;
          }
          return 1;
        }
        // A null instance equals a null argument (0) and sorts before a non-null one (-1).
        return obj != null ? -1 : 0;
      }

      /// <summary>
      /// Casts the argument to SavedOutput, so passing an object of any other type throws
      /// InvalidCastException.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((Transcript.SavedOutput) obj);
      }

      /// <summary>
      /// Uses the same ordering as CompareTo(SavedOutput); the comparer argument is never
      /// consulted.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        Transcript.SavedOutput obj1 = (Transcript.SavedOutput) obj;
        if (this != null)
        {
          if ((Transcript.SavedOutput) obj != null)
          {
            int num = string.CompareOrdinal(this.text, obj1.text);
            if (num < 0)
              return num;
            if (num > 0)
              return num;
            bool flag1 = this.error;
            int num1 = flag1 ? 1 : 0;
            bool flag2 = obj1.error;
            int num2 = flag2 ? 1 : 0;
            return num1 - num2;
          }
          return 1;
        }
        return (Transcript.SavedOutput) obj != null ? -1 : 0;
      }

      /// <summary>
      /// Mixes error (1 or 0) first and then text, with the same shift-and-add step as the module
      /// helpers. The comparer is not used, so the result matches GetHashCode().
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          bool flag = this.error;
          int num2 = flag ? 1 : 0;
          int num3 = -1640531527 + (num2 + ((num1 << 6) + (num1 >> 2)));
          int num4 = this.text != null ? ((object) this.text).GetHashCode() : 0;
          int num5 = -1640531527 + (num4 + ((num3 << 6) + (num3 >> 2)));
          return num5;
        }
        return 0;
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal when text matches by ordinal string equality and the error flags match. The comparer
      /// is not used, so this agrees with Equals(SavedOutput).
      /// </summary>
      public bool Equals(Transcript.SavedOutput obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.text, obj.text))
              return this.error == obj.error;
            return false;
          }
          return false;
        }
        return obj == null;
      }

      /// <summary>
      /// Returns false for a null argument or an object that is not a SavedOutput.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (obj is Transcript.SavedOutput savedOutput)
          return this.Equals(savedOutput, comp);
        return false;
      }

      public bool Equals(Transcript.SavedOutput obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.text, obj.text))
              return this.error == obj.error;
            return false;
          }
          return false;
        }
        return obj == null;
      }

      public sealed override bool Equals(object obj)
      {
        if (obj is Transcript.SavedOutput savedOutput)
          return this.Equals(savedOutput);
        return false;
      }
    }

    /// <summary>
    /// One executed cell: its number, code, source path and line range, state, start time, printed
    /// output, result, and the child values, tables, charts and images kept in integer-keyed
    /// dictionaries. Equality and hashing cover all 13 fields through the module helpers.
    /// </summary>
    [CLIMutable]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SavedCell : IEquatable<Transcript.SavedCell>, IStructuralEquatable
    {
      /// <summary>
      /// Backing fields for the 13 public properties, listed in the same order as the record fields
      /// numbered 0 to 12.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int cellNumber;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string cellCode;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string cellPath;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int cellFirstLine;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int cellLastLine;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string cellState;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal DateTime cellStarted;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Transcript.SavedOutput[] cellOutput;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ExecuteResult cellResult;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Dictionary<int, ValueInfo[]> cellChildren;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Dictionary<int, TableResult> cellTables;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Dictionary<int, ChartResult> cellCharts;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Dictionary<int, ImageResult> cellImages;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public int number
      {
        [DebuggerNonUserCode] get
        {
          return this.cellNumber;
        }
        [DebuggerNonUserCode] set
        {
          this.cellNumber = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string code
      {
        [DebuggerNonUserCode] get
        {
          return this.cellCode;
        }
        [DebuggerNonUserCode] set
        {
          this.cellCode = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string path
      {
        [DebuggerNonUserCode] get
        {
          return this.cellPath;
        }
        [DebuggerNonUserCode] set
        {
          this.cellPath = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public int firstLine
      {
        [DebuggerNonUserCode] get
        {
          return this.cellFirstLine;
        }
        [DebuggerNonUserCode] set
        {
          this.cellFirstLine = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public int lastLine
      {
        [DebuggerNonUserCode] get
        {
          return this.cellLastLine;
        }
        [DebuggerNonUserCode] set
        {
          this.cellLastLine = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public string state
      {
        [DebuggerNonUserCode] get
        {
          return this.cellState;
        }
        [DebuggerNonUserCode] set
        {
          this.cellState = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public DateTime started
      {
        [DebuggerNonUserCode] get
        {
          return this.cellStarted;
        }
        [DebuggerNonUserCode] set
        {
          this.cellStarted = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public Transcript.SavedOutput[] output
      {
        [DebuggerNonUserCode] get
        {
          return this.cellOutput;
        }
        [DebuggerNonUserCode] set
        {
          this.cellOutput = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public ExecuteResult result
      {
        [DebuggerNonUserCode] get
        {
          return this.cellResult;
        }
        [DebuggerNonUserCode] set
        {
          this.cellResult = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 9)]
      public Dictionary<int, ValueInfo[]> children
      {
        [DebuggerNonUserCode] get
        {
          return this.cellChildren;
        }
        [DebuggerNonUserCode] set
        {
          this.cellChildren = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 10)]
      public Dictionary<int, TableResult> tables
      {
        [DebuggerNonUserCode] get
        {
          return this.cellTables;
        }
        [DebuggerNonUserCode] set
        {
          this.cellTables = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 11)]
      public Dictionary<int, ChartResult> charts
      {
        [DebuggerNonUserCode] get
        {
          return this.cellCharts;
        }
        [DebuggerNonUserCode] set
        {
          this.cellCharts = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 12)]
      public Dictionary<int, ImageResult> images
      {
        [DebuggerNonUserCode] get
        {
          return this.cellImages;
        }
        [DebuggerNonUserCode] set
        {
          this.cellImages = value;
        }
      }

      /// <summary>
      /// Sets all 13 fields in record order; the dictionaries and the output array are stored as
      /// given, not copied.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (Transcript.SavedCell))]
      public SavedCell(int number, string code, string path, int firstLine, int lastLine, string state, DateTime started, Transcript.SavedOutput[] output, ExecuteResult result, Dictionary<int, ValueInfo[]> children, Dictionary<int, TableResult> tables, Dictionary<int, ChartResult> charts, Dictionary<int, ImageResult> images)
      {
        this.number = number;
        this.code = code;
        this.path = path;
        this.firstLine = firstLine;
        this.lastLine = lastLine;
        this.state = state;
        this.started = started;
        this.output = output;
        this.result = result;
        this.children = children;
        this.tables = tables;
        this.charts = charts;
        this.images = images;
      }

      /// <summary>
      /// Leaves every field at its default (nulls, zeros, DateTime.MinValue) until the properties
      /// are set, as happens during deserialization.
      /// </summary>
      public SavedCell()
      {
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Transcript.SavedCell, string>>(new PrintfFormat<FSharpFunc<Transcript.SavedCell, string>, Unit, string, string, Transcript.SavedCell>("%+A")).Invoke(this);
      }

      /// <summary>
      /// A null instance hashes to 0; otherwise CombineCellHash does the work with the given
      /// comparer.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        return this == null ? 0 : Transcript.CombineCellHash(comp, this, null);
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Checks the cheap fields first (number, code, path and the two line numbers), then
      /// CellsEqualWithComparer compares state through images with comp.
      /// </summary>
      public bool Equals(Transcript.SavedCell obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null && this.number == obj.number && string.Equals(this.code, obj.code) && string.Equals(this.path, obj.path) && this.firstLine == obj.firstLine && this.lastLine == obj.lastLine)
            return Transcript.CellsEqualWithComparer(this, obj, comp, null);
          return false;
        }
        return obj == null;
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (obj is Transcript.SavedCell savedCell)
          return this.Equals(savedCell, comp);
        return false;
      }

      /// <summary>
      /// Checks number, code and path here. CellsEqual then compares the line numbers and the
      /// remaining fields without an external comparer.
      /// </summary>
      public bool Equals(Transcript.SavedCell obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.number == obj.number && string.Equals(this.code, obj.code) && string.Equals(this.path, obj.path))
              return Transcript.CellsEqual(this, obj, null);
            return false;
          }
          return false;
        }
        return obj == null;
      }

      /// <summary>
      /// Returns false for a null argument or an object that is not a SavedCell.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        if (obj is Transcript.SavedCell savedCell)
          return this.Equals(savedCell);
        return false;
      }
    }

    /// <summary>
    /// The top-level JSON record: format version, save time, the cells, a notebook flag, a name, an
    /// options string and a list of script paths. serialize always writes version 1, and
    /// deserialize rejects any other version.
    /// </summary>
    [CLIMutable]
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SavedTranscript : IEquatable<Transcript.SavedTranscript>, IStructuralEquatable
    {
      /// <summary>
      /// Backing fields for the seven public properties, in record field order 0 to 6.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int transcriptVersion;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal DateTime transcriptSaved;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Transcript.SavedCell[] transcriptCells;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool transcriptNotebook;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string transcriptName;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string transcriptOptions;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string[] transcriptScripts;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public int version
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptVersion;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptVersion = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public DateTime saved
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptSaved;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptSaved = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public Transcript.SavedCell[] cells
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptCells;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptCells = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public bool notebook
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptNotebook;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptNotebook = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public string name
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptName;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptName = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public string options
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptOptions;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptOptions = value;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public string[] scripts
      {
        [DebuggerNonUserCode] get
        {
          return this.transcriptScripts;
        }
        [DebuggerNonUserCode] set
        {
          this.transcriptScripts = value;
        }
      }

      /// <summary>
      /// Stores every argument as given; serialize uses this constructor to write a version-1 copy
      /// with possibly trimmed cells.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (Transcript.SavedTranscript))]
      public SavedTranscript(int version, DateTime saved, Transcript.SavedCell[] cells, bool notebook, string name, string options, string[] scripts)
      {
        this.version = version;
        this.saved = saved;
        this.cells = cells;
        this.notebook = notebook;
        this.name = name;
        this.options = options;
        this.scripts = scripts;
      }

      /// <summary>
      /// Leaves version 0 and cells null, so an object built this way and never filled in would be
      /// rejected by deserialize's checks.
      /// </summary>
      public SavedTranscript()
      {
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Transcript.SavedTranscript, string>>(new PrintfFormat<FSharpFunc<Transcript.SavedTranscript, string>, Unit, string, string, Transcript.SavedTranscript>("%+A")).Invoke(this);
      }

      /// <summary>
      /// A null instance hashes to 0; otherwise TranscriptHashCode combines the fields with the
      /// given comparer.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        return this == null ? 0 : Transcript.TranscriptHashCode(comp, this, null);
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Compares version, saved time, the cells array element by element with comp, then notebook,
      /// name and options, and finally the scripts array.
      /// </summary>
      public bool Equals(Transcript.SavedTranscript obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null && this.version == obj.version && DateTime.Equals(this.saved, obj.saved) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Transcript.SavedCell[]>(comp, this.cells, obj.cells) && this.notebook == obj.notebook && string.Equals(this.name, obj.name) && string.Equals(this.options, obj.options))
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<string[]>(comp, this.scripts, obj.scripts);
          return false;
        }
        return obj == null;
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (obj is Transcript.SavedTranscript savedTranscript)
          return this.Equals(savedTranscript, comp);
        return false;
      }

      /// <summary>
      /// Same field order as the comparer overload, but compares the cells and scripts arrays with
      /// F# generic equality instead of an external comparer.
      /// </summary>
      public bool Equals(Transcript.SavedTranscript obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.version == obj.version && DateTime.Equals(this.saved, obj.saved) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Transcript.SavedCell[]>(this.cells, obj.cells) && this.notebook == obj.notebook && string.Equals(this.name, obj.name) && string.Equals(this.options, obj.options))
              return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<string[]>(this.scripts, obj.scripts);
            return false;
          }
          return false;
        }
        return obj == null;
      }

      public sealed override bool Equals(object obj)
      {
        if (obj is Transcript.SavedTranscript savedTranscript)
          return this.Equals(savedTranscript);
        return false;
      }
    }
  }
}
