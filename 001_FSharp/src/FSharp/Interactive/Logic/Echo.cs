/*
 * Classifies and formats text echoed by an interactive F# session so it can be shown in a console.
 * kind sorts each echoed chunk into Code, Note or Prose using fixed prefixes and codePattern.
 * elapsed, savedAt, origin and summary each turn a raw value into a short label using
 * invariant-culture formatting. frameLine and methodName read stack-trace lines and reduce
 * script-generated method names to readable ones. StackFrame and EchoItem are records whose
 * equality, hashing and ordering compare every field with ordinal string rules. No mutable state
 * is shared: the static regexes are built once and then only read.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic
{
  /// <summary>
  /// Every member is static and keeps no per-call state, so the helpers can be called in any order.
  /// </summary>
  public static class Echo
  {
    /// A kind of echoed text
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class EchoKind : IEquatable<EchoKind>, IStructuralEquatable, System.IComparable<EchoKind>, System.IComparable, IStructuralComparable
    {
      /// <summary>
      /// Cases are built once as static singletons with tags 0 (Code), 1 (Note) and 2 (Prose).
      /// Equality, hashing and ordering all reduce to this tag, so Code sorts before Note and Note
      /// before Prose.
      /// </summary>
      internal EchoKind(int _tag) { this._tag = _tag; }
      /// <summary>
      /// _tag is the only state. GetHashCode returns it unchanged, and CompareTo returns the
      /// difference of two tags, so Prose compared with Code gives 2.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly EchoKind _unique_Code = new EchoKind(0);
      /// <summary>
      /// Returns the shared singleton, so two Code values are also the same reference.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static EchoKind Code { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Code; }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Boolean IsCode => _tag == 0;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly EchoKind _unique_Note = new EchoKind(1);
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static EchoKind Note { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_Note; }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Boolean IsNote => _tag == 1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly EchoKind _unique_Prose = new EchoKind(2);
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static EchoKind Prose { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_Prose; }
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Boolean IsProse => _tag == 2;
      /// <summary>
      /// Tag lets callers switch on the case as an int, matching the numbers in the
      /// CompilationMapping attributes.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag => _tag;
      /// <summary>
      /// The case numbers that Tag returns, as constants to switch on.
      /// </summary>
      public static class Tags
      {
        public const int Code = 0;
        public const int Note = 1;
        public const int Prose = 2;
      }
      /// <summary>
      /// The debugger display uses the FSharp.Core "%+0.8A" structured format, while ToString uses
      /// "%+A" without the width and precision settings.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<EchoKind, string>, Unit, string, string, EchoKind>("%+0.8A")).Invoke(this);
      /// ToString
      public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<EchoKind, string>, Unit, string, string, EchoKind>("%+A")).Invoke(this);
      /// CompareTo
      public int CompareTo(EchoKind obj) => this == null ? obj == null ? 0 : -1 : obj == null ? 1 : CompareTo(obj, LanguagePrimitives.GenericComparer);
      /// CompareTo
      public int CompareTo(object obj) => CompareTo((EchoKind)obj);
      /// CompareTo
      public int CompareTo(object obj, System.Collections.IComparer comp) => this == null ? ((EchoKind)obj) == null ? 0 : -1 : ((EchoKind)obj) == null ? 1 : this._tag - ((EchoKind)obj)._tag;
      /// GetHashCode
      public int GetHashCode(IEqualityComparer comp) { return this == null ? 0 : this._tag; }
      /// GetHashCode
      public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      /// Equals
      public bool Equals(EchoKind obj, IEqualityComparer comp) => this == null ? ((EchoKind)(object)obj) == null : ((EchoKind)(object)obj) != null && this._tag == ((EchoKind)(object)obj)._tag;
      /// Equals
      public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as EchoKind, comp);
      /// Equals
      public bool Equals(EchoKind obj) => this == null ? ((EchoKind)(object)obj) == null : ((EchoKind)(object)obj) != null && this._tag == ((EchoKind)(object)obj)._tag;
      /// Equals
      public sealed override bool Equals(object obj) => Equals(obj as EchoKind);
    }

    /// <summary>
    /// Trims surrounding whitespace, then compares ordinally and case-sensitively against the exact
    /// unit echo. So " val it: unit = ()\r\n" matches, but "val it : unit = ()", with a space
    /// before the colon, does not. A null text throws from Trim.
    /// </summary>
    public static bool isUnitIt(string text) => string.Equals(text.Trim(), "val it: unit = ()");

    /// <summary>
    /// Anchored at the start, so the identifier must open the line, after any mutable, inline,
    /// private or internal modifiers, and be followed by ": " (" : " after a double-backtick
    /// name). "x: int = 42" captures name "x", "mutable x: int = 3" "x" and "``a b`` : int = 5"
    /// "``a b``", while "val x: int = 1" fails because "val" is followed by a space. The type and
    /// the value after " = " must both be non-empty.
    /// </summary>
    internal static Regex valPattern { get; } = new Regex("^(?:(?:mutable|inline|private|internal)\\s+)*(?<name>``[^`]+``|[A-Za-z_][\\w'.]*) ?: .+ = .+");

    /// <summary>
    /// Matches lines that start with a #r "nuget: directive or with "Loading", digits and "librar",
    /// which covers both "library" and "libraries".
    /// </summary>
    internal static Regex nugetNoise { get; } = new Regex("^(?:#r \"nuget:|Loading \\d+ librar)");

    /// <summary>
    /// Text counts as code when it starts with "let ", "open ", a # followed by a letter (such as
    /// #r or #load), or an attribute opener "[&lt;". Leading whitespace is not skipped, so "  let x
    /// = 1" does not match.
    /// </summary>
    internal static Regex codePattern { get; } = new Regex("^(?:let |open |#[A-Za-z]|\\[<)");

    /// <summary>
    /// Note prefixes are tested before codePattern, so a Note prefix always wins. "Real: …" timing
    /// lines and "--&gt; …" lines become Note, "open System" becomes Code, and anything else
    /// becomes Prose. Apart from the trim inside isUnitIt, no whitespace is removed first.
    /// </summary>
    public static EchoKind kind(string text) => isUnitIt(text) || text.StartsWith("-->", StringComparison.Ordinal) || text.StartsWith("Real: ", StringComparison.Ordinal) || text.StartsWith("[Loading ", StringComparison.Ordinal) ? EchoKind.Note : codePattern.IsMatch(text) ? EchoKind.Code : EchoKind.Prose;

    /// <summary>
    /// Each band picks its own unit. Values below 1, including negatives, give "&lt;1 ms". 42.4
    /// gives "42 ms" through Math.Round, which rounds midpoints to even, so 2.5 gives "2 ms". 1234
    /// gives "1.2 s". 125000 truncates to 125 whole seconds and gives "2 min 5 s". Just below a
    /// band edge the rounding can show the next unit's amount: 999.6 gives "1000 ms" and 59960
    /// gives "60.0 s".
    /// </summary>
    public static string elapsed(double milliseconds) => milliseconds < 1.0 ? "<1 ms" : milliseconds < 1000.0 ? ((int)Math.Round(milliseconds)).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ms" : milliseconds < 60000.0 ? (milliseconds / 1000.0).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " s" : new Func<string>(delegate () { var milliseconds2 = (int)(milliseconds / 1000.0); return (((milliseconds2 / 60).ToString(System.Globalization.CultureInfo.InvariantCulture) + " min ") + (milliseconds2 % 60).ToString(System.Globalization.CultureInfo.InvariantCulture)) + " s";})();

    internal static Regex frameLine { get; } = new Regex("^\\s*(?:(?:at|'[\\w]+) (?:Invoke )?(?<method>[^(]+?)(?:@(?<line>\\d+))?\\((?:[^()]|\\([^)]*\\))*\\)\\s*(?:\\[0x[0-9a-f]+\\] in <[0-9a-f]+>:0)?(?:\\s*(?:in|\\[0x[0-9a-f]+\\] in <[0-9a-f]+>:0) (?<path>(?:#\\d+|(?:[A-Za-z]:)?[^\\r\\n:]+):line (?<pline>\\d+)))?|[^(]*:line (?<bline>\\d+))");

    /// <summary>
    /// Cuts the name at the first '(' and then checks for script startup code.
    /// "FSI_0003.compute(Int32 x)" becomes "compute". Any name containing "$FSI_" or
    /// "&lt;StartupCode$" becomes "(top level)". Only a leading "FSI_&lt;digits&gt;." prefix is
    /// removed, and deeper namespaces are kept.
    /// </summary>
    internal static string methodName(string name) => new Func<string>(delegate () { var open = name.IndexOf('('); var name1 = open == -1 ? name : name.Substring(0, open); return (name1.Contains("$FSI_") || name1.Contains("<StartupCode$")) ? "(top level)" : System.Text.RegularExpressions.Regex.Replace(name1, "^FSI_\\d+\\.", "");})();

    /// <summary>
    /// The frames of a stack trace's text, one for each line that frameLine reads, in trace
    /// order: the readable method name, the file (without its ":line N") and the line, taken
    /// from the file's line, else the method's "@N", else a bare ":line N", else 0.
    /// </summary>
    public static StackFrame[] frames(string text) => (text ?? "").Split('\n').Select(l => frameLine.Match(l)).Where(m => m.Success).Select(m => new StackFrame(methodName(m.Groups["method"].Value), m.Groups["path"].Success ? m.Groups["path"].Value.Substring(0, m.Groups["path"].Value.LastIndexOf(":line ", StringComparison.Ordinal)) : null, int.Parse(m.Groups["pline"].Success ? m.Groups["pline"].Value : m.Groups["line"].Success ? m.Groups["line"].Value : m.Groups["bline"].Success ? m.Groups["bline"].Value : "0", System.Globalization.CultureInfo.InvariantCulture))).ToArray();

    /// <summary>
    /// Dates are compared with the time of day dropped and DateTimeKind ignored, so only the
    /// calendar day of each value matters. A saved time on the same day gives "today at 14:05" and
    /// one on the previous day gives "yesterday at …". Any other day, including one after now,
    /// gives "on", then day, abbreviated month and four-digit year, then "at" and the time.
    /// </summary>
    public static string savedAt(DateTime now, DateTime saved) => new Func<string>(delegate () { var time = saved.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture); return DateTime.Equals(saved.Date, now.Date) ? "today at " + time: DateTime.Equals(saved.Date, now.Date.AddDays(-1.0)) ? ("yesterday at " + time) : ("on " + saved.ToString("d MMM yyyy", System.Globalization.CultureInfo.InvariantCulture) + " at ") + time;})();

    public static string origin(string path, int firstLine, int lastLine) => new Func<string>(delegate () { var name = System.IO.Path.GetFileName(path); return lastLine > firstLine ? name + ":" + firstLine.ToString(System.Globalization.CultureInfo.InvariantCulture) + "–" + lastLine.ToString(System.Globalization.CultureInfo.InvariantCulture) : (name + ":" + firstLine.ToString(System.Globalization.CultureInfo.InvariantCulture));})();

    /// <summary>
    /// Null or empty text gives "". Otherwise CRLF becomes LF, the text is trimmed, and only the
    /// first line is kept, with " …" added if more lines follow. Whitespace-only text therefore
    /// also gives "". With max 10, "first line here\nsecond" becomes "first line here …" (17
    /// chars), which is cut to "first lin…". When the line is longer than max, max must be at least
    /// 1, or Substring throws.
    /// </summary>
    public static string summary(int max, string text) => new Func<string>(delegate () { var text2 = text ?? ""; return string.IsNullOrEmpty(text2) ? "" : new Func<string>(delegate () { var raw = text2.Replace("\r\n", "\n").Trim(); var newLine = raw.IndexOf('\n'); string text21 = newLine >= 0 ? (raw.Substring(0, newLine).TrimEnd() + " …") : raw; return text21;})().Length <= max ? new Func<string>(delegate () { var raw = text2.Replace("\r\n", "\n").Trim(); var newLine = raw.IndexOf('\n'); string text21 = newLine >= 0 ? (raw.Substring(0, newLine).TrimEnd() + " …") : raw; return text21;})() : new Func<string>(delegate () { var raw = text2.Replace("\r\n", "\n").Trim(); var newLine = raw.IndexOf('\n'); string text21 = newLine >= 0 ? (raw.Substring(0, newLine).TrimEnd() + " …") : raw; return text21;})().Substring(0, max - 1) + "…";})();

    /// <summary>
    /// FSI's echo as items. An item starts at a line that is not indented and takes the indented
    /// lines after it; blank lines and nugetNoise lines are dropped, and trailing whitespace is
    /// trimmed. A "val" item whose rest matches valPattern carries that name, so "val x: int = 42"
    /// gets "x"; any other item has no name (null). A null echo gives no items.
    /// </summary>
    public static FSharpList<EchoItem> split(string echo)
    {
      var texts = new List<string>();
      foreach (var line in (echo ?? "").Replace("\r\n", "\n").Split('\n'))
      {
        if (string.IsNullOrWhiteSpace(line) || nugetNoise.IsMatch(line)) continue;
        if (texts.Count > 0 && char.IsWhiteSpace(line[0])) texts[texts.Count - 1] += "\n" + line;
        else texts.Add(line);
      }
      return ListModule.OfSeq(texts.Select(TrailingTrimmer.Instance.Invoke).Select(text =>
      {
        var m = text.StartsWith("val ", StringComparison.Ordinal) ? valPattern.Match(text.Substring(4)) : Match.Empty;
        return new EchoItem(text, m.Success ? m.Groups["name"].Value : null);
      }));
    }

    /// <summary>
    /// Function object that strips trailing whitespace; the empty array means the default
    /// whitespace set. The single shared Instance avoids allocating one per use, and a null
    /// argument throws.
    /// </summary>
    [Serializable]
    internal sealed class TrailingTrimmer : FSharpFunc<string, string>
    {
      [DebuggerNonUserCode]
      internal TrailingTrimmer()
      {
      }

      public override string Invoke(string _arg1)
      {
        return _arg1.TrimEnd(Array.Empty<char>());
      }

      internal static readonly Echo.TrailingTrimmer Instance;

      static TrailingTrimmer()
      {
        Echo.TrailingTrimmer.Instance = new Echo.TrailingTrimmer();
      }
    }

    /// One frame of a .NET stack trace
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class StackFrame : IEquatable<StackFrame>, IStructuralEquatable, System.IComparable<StackFrame>, System.IComparable, IStructuralComparable
    {
      /// <summary>
      /// Fields are stored as given and are not checked, so method or path may be null. Equality
      /// compares all three fields with ordinal string equality. Ordering sorts by Method, then
      /// Path, then Line, with CompareOrdinal placing null strings first.
      /// </summary>
      public StackFrame(string method, string path, int line)
      {
        MethodText = method;
        PathText = path;
        LineNumber = line;
      }
      /// <summary>
      /// The hash mixes Line, then Path, then Method, each step adding a fixed constant and shifted
      /// copies of the running value. Null strings count as 0, and strings are hashed through the
      /// supplied comparer.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string MethodText;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Method { [DebuggerNonUserCode] get => MethodText; }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string PathText;
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string Path { [DebuggerNonUserCode] get => PathText; }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int LineNumber;
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public int Line { [DebuggerNonUserCode] get => LineNumber; }
      /// ToString
      public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<StackFrame, string>, Unit, string, string, StackFrame>("%+A")).Invoke(this);
      /// CompareTo
      public int CompareTo(StackFrame obj) => this == null ? obj == null ? 0 : -1 : obj == null ? 1 : CompareTo(obj, LanguagePrimitives.GenericComparer);
      /// CompareTo
      public int CompareTo(object obj) => CompareTo((StackFrame)obj);
      /// CompareTo
      public int CompareTo(object obj, System.Collections.IComparer comp) { var other = (StackFrame)obj; if (this == null) return other == null ? 0 : -1; if (other == null) return 1; var byMethod = string.CompareOrdinal(this.Method, other.Method); if (byMethod != 0) return byMethod; var byPath = string.CompareOrdinal(this.Path, other.Path); if (byPath != 0) return byPath; return this.Line.CompareTo(other.Line); }
      /// GetHashCode
      public int GetHashCode(IEqualityComparer comp) { if (this == null) return 0; int hashObj = -1640531527 + (this.Line + ((0 << 6) + (0 >> 2))); hashObj = -1640531527 + ((this.Path == null ? 0 : comp.GetHashCode(this.Path)) + ((hashObj << 6) + (hashObj >> 2))); hashObj = -1640531527 + ((this.Method == null ? 0 : comp.GetHashCode(this.Method)) + ((hashObj << 6) + (hashObj >> 2))); return hashObj; }
      /// GetHashCode
      public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      /// Equals
      public bool Equals(StackFrame obj, IEqualityComparer comp) => this == null ? ((StackFrame)(object)obj) == null : ((StackFrame)(object)obj) != null && string.Equals(this.Method, ((StackFrame)(object)obj).Method) && string.Equals(this.Path, ((StackFrame)(object)obj).Path) && this.Line == ((StackFrame)(object)obj).Line;
      /// Equals
      public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as StackFrame, comp);
      /// Equals
      public bool Equals(StackFrame obj) => this == null ? ((StackFrame)(object)obj) == null : ((StackFrame)(object)obj) != null && string.Equals(this.Method, ((StackFrame)(object)obj).Method) && string.Equals(this.Path, ((StackFrame)(object)obj).Path) && this.Line == ((StackFrame)(object)obj).Line;
      /// Equals
      public sealed override bool Equals(object obj) => Equals(obj as StackFrame);
    }

    /// <summary>
    /// Pairs an echoed text with a value name. Equality is ordinal on both fields. Ordering sorts
    /// by Text first, then ValueName, with nulls first.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class EchoItem : IEquatable<EchoItem>, IStructuralEquatable, System.IComparable<EchoItem>, System.IComparable, IStructuralComparable
    {
      public EchoItem(string text, string valueName)
      {
        TextBody = text;
        ValueNameBody = valueName;
      }
      /// <summary>
      /// The hash mixes ValueName first and then Text, the reverse of the comparison order, with a
      /// null field counting as 0.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string TextBody;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Text { [DebuggerNonUserCode] get => TextBody; }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string ValueNameBody;
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string ValueName { [DebuggerNonUserCode] get => ValueNameBody; }
      /// ToString
      public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<EchoItem, string>, Unit, string, string, EchoItem>("%+A")).Invoke(this);
      /// CompareTo
      public int CompareTo(EchoItem obj) => this == null ? obj == null ? 0 : -1 : obj == null ? 1 : CompareTo(obj, LanguagePrimitives.GenericComparer);
      /// CompareTo
      public int CompareTo(object obj) => CompareTo((EchoItem)obj);
      /// CompareTo
      public int CompareTo(object obj, System.Collections.IComparer comp) { var other = (EchoItem)obj; if (this == null) return other == null ? 0 : -1; if (other == null) return 1; var byText = string.CompareOrdinal(this.Text, other.Text); if (byText != 0) return byText; return string.CompareOrdinal(this.ValueName, other.ValueName); }
      /// GetHashCode
      public int GetHashCode(IEqualityComparer comp) { if (this == null) return 0; int hashObj = -1640531527 + ((this.ValueName == null ? 0 : comp.GetHashCode(this.ValueName)) + ((0 << 6) + (0 >> 2))); hashObj = -1640531527 + ((this.Text == null ? 0 : comp.GetHashCode(this.Text)) + ((hashObj << 6) + (hashObj >> 2))); return hashObj; }
      /// GetHashCode
      public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      /// Equals
      public bool Equals(EchoItem obj, IEqualityComparer comp) => this == null ? ((EchoItem)(object)obj) == null : ((EchoItem)(object)obj) != null && string.Equals(this.Text, ((EchoItem)(object)obj).Text) && string.Equals(this.ValueName, ((EchoItem)(object)obj).ValueName);
      /// Equals
      public bool Equals(object obj, IEqualityComparer comp) => Equals(obj as EchoItem, comp);
      /// Equals
      public bool Equals(EchoItem obj) => this == null ? ((EchoItem)(object)obj) == null : ((EchoItem)(object)obj) != null && string.Equals(this.Text, ((EchoItem)(object)obj).Text) && string.Equals(this.ValueName, ((EchoItem)(object)obj).ValueName);
      /// Equals
      public sealed override bool Equals(object obj) => Equals(obj as EchoItem);
    }
  }
}
