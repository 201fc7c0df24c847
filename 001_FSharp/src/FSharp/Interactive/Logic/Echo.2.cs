/*
 * Formats F# Interactive evaluation output for display. Three shared compiled regexes recognise
 * value declarations, package-loading noise and code-like lines. They are built once in the static
 * constructor of the internal holder class and exposed through properties, so every caller reuses
 * the same instances. The origin, summary and elapsed functions produce short labels for a source
 * range, the first line of some output, and a duration. EchoItem pairs display text with a value
 * name, and EchoKind is a three-case tag; both types have structural equality and ordering.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace FSharp.Interactive.Logic
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Echo
  {
    /// <summary>
    /// Matches a line that starts with "val", skips any mutable, inline, private or internal
    /// modifiers, and captures the name in group 1. The name is either a double-backtick name or
    /// the run of characters before whitespace, a colon, "&lt;" or "(". For example, "val mutable
    /// x: int = 3" captures "x".
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Regex valPattern
    {
      get
      {
        return g.l.Interactive.Logic.Echo.ValPatternRegex;
      }
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive after trimming the ends, so a differently spaced
    /// line such as "val it : unit = ()" does not count; text must not be null because Trim is
    /// called on it.
    /// </summary>
    internal static bool isUnitIt(string text)
    {
      return string.Equals(text.Trim(), "val it: unit = ()");
    }

    /// <summary>
    /// Anchored at both ends, so it matches only a whole line. That line is either a "[Loading …]"
    /// line for an .fsx file under a nuget/Cache directory (with either slash style) named by 32 or
    /// more lowercase hex digits, or a "module FSI_&lt;number&gt;.&lt;hex&gt;" line.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Regex nugetNoise
    {
      get
      {
        return g.l.Interactive.Logic.Echo.NugetNoiseRegex;
      }
    }

    /// <summary>
    /// Matches lines beginning with the attribute opener "[&lt;" or with one of the listed keywords
    /// as a whole word; the \b keeps "values" or "typed" from matching "val" or "type".
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Regex codePattern
    {
      get
      {
        return g.l.Interactive.Logic.Echo.CodeRegex;
      }
    }

    /// <summary>
    /// Immutable pair of display text and value name; equality, hashing and ordering all use both
    /// fields, so two items with the same text but different names are distinct.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public sealed class EchoItem : IEquatable<Echo.EchoItem>, IStructuralEquatable, IComparable<Echo.EchoItem>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string Display;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string Key;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Text
      {
        [DebuggerNonUserCode] get { return this.Display; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string ValueName
      {
        [DebuggerNonUserCode] get { return this.Key; }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Echo.EchoItem))]
      public EchoItem(string text, string valueName)
      {
        this.Display = text;
        this.Key = valueName;
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Echo.EchoItem, string>>((PrintfFormat<FSharpFunc<Echo.EchoItem, string>, Unit, string, string, Echo.EchoItem>)new PrintfFormat<FSharpFunc<Echo.EchoItem, string>, Unit, string, string, Echo.EchoItem>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by Display first and breaks ties by Key, both ordinal, so uppercase sorts before
      /// lowercase ("B" before "a"). For example, ("x","a") against ("x","b") ties on Display and
      /// returns a negative value from Key. A null argument sorts first, so the method returns 1.
      /// </summary>
      public int CompareTo(Echo.EchoItem obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int num;
            num = string.CompareOrdinal(this.Display, obj.Display);
            if (num < 0)
              return num;
            if (num > 0)
              return num;
            return string.CompareOrdinal(this.Key, obj.Key);
          }
          else
            return 1;
        }
        else if (obj != null)
          return -1;
        else
          return 0;
      }

      public int CompareTo(object obj)
      {
        // The cast throws InvalidCastException when obj is not an EchoItem, unlike Equals(object),
        // which returns false.
        return this.CompareTo((Echo.EchoItem)obj);
      }

      /// <summary>
      /// The comparer argument is ignored; the result is the same ordinal Display-then-Key order as
      /// CompareTo(EchoItem).
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        Echo.EchoItem local1 = (Echo.EchoItem)obj;
        if (this != null)
        {
          if ((Echo.EchoItem)obj != null)
          {
            Echo.EchoItem local2 = local1;
            int num = string.CompareOrdinal(this.Display, local2.Display);
            if (num < 0)
              return num;
            if (num > 0)
              return num;
            return string.CompareOrdinal(this.Key, local2.Key);
          }
          else
            return 1;
        }
        else if ((Echo.EchoItem)obj != null)
          return -1;
        else
          return 0;
      }

      /// <summary>
      /// Mixes Key's hash into a running value starting from seed 0, then mixes in Display's hash
      /// with the same shift-and-add step; a null field contributes 0. comp is not used, and both
      /// fields take part, matching Equals.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
        {
          int hashSeed = 0;
          int hashSeed1 = -1640531527 + (this.Key == null ? 0 : this.Key.GetHashCode()) + ((hashSeed << 6) + (hashSeed >> 2));
          return -1640531527 + (this.Display == null ? 0 : this.Display.GetHashCode()) + ((hashSeed1 << 6) + (hashSeed1 >> 2));
        }
        else
          return 0;
      }

      [DebuggerNonUserCode]
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable)this).GetHashCode((IEqualityComparer)LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal only when both Display and Key are ordinally equal; a null argument gives false.
      /// </summary>
      public bool Equals(Echo.EchoItem obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.Display, obj.Display))
              return string.Equals(this.Key, obj.Key);
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      [DebuggerNonUserCode]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        Echo.EchoItem local1 = this;
        Echo.EchoItem local2 = obj as Echo.EchoItem;
        if (local2 != null)
          return local1.Equals(local2, comp);
        else
          return false;
      }

      public bool Equals(Echo.EchoItem obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (string.Equals(this.Display, obj.Display))
              return string.Equals(this.Key, obj.Key);
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      /// <summary>
      /// Any argument that is not an EchoItem, including null, yields false rather than throwing.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        Echo.EchoItem local = obj as Echo.EchoItem;
        if (local != null)
          return this.Equals(local);
        else
          return false;
      }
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

    /// <summary>
    /// Three-case tag whose cases are singletons created in the static constructor. Equality,
    /// hashing and ordering rest only on _tag (Code 0, Note 1, Prose 2), so Code &lt; Note &lt;
    /// Prose.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class EchoKind : IEquatable<Echo.EchoKind>, IStructuralEquatable, IComparable<Echo.EchoKind>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Echo.EchoKind _unique_Code;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Echo.EchoKind _unique_Note;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Echo.EchoKind _unique_Prose;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Echo.EchoKind))]
      [DebuggerNonUserCode]
      internal EchoKind(int _tag)
      {
        this._tag = _tag;
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Echo.EchoKind Code
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)] [DebuggerNonUserCode] get { return Echo.EchoKind._unique_Code; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCode
      {
        [DebuggerNonUserCode] get { return this.Tag == 0; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Echo.EchoKind Note
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)] [DebuggerNonUserCode] get { return Echo.EchoKind._unique_Note; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsNote
      {
        [DebuggerNonUserCode] get { return this.Tag == 1; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Echo.EchoKind Prose
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)] [DebuggerNonUserCode] get { return Echo.EchoKind._unique_Prose; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsProse
      {
        [DebuggerNonUserCode] get { return this.Tag == 2; }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [DebuggerNonUserCode] get { return this._tag; }
      }

      /// <summary>
      /// Feeds the DebuggerDisplay attribute above, using a structured "%+0.8A" format.
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Echo.EchoKind, string>>((PrintfFormat<FSharpFunc<Echo.EchoKind, string>, Unit, string, string, string>)new PrintfFormat<FSharpFunc<Echo.EchoKind, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Echo.EchoKind, string>>((PrintfFormat<FSharpFunc<Echo.EchoKind, string>, Unit, string, string, Echo.EchoKind>)new PrintfFormat<FSharpFunc<Echo.EchoKind, string>, Unit, string, string, Echo.EchoKind>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Returns the tag difference, e.g. Prose against Code gives 2; tags stay within 0..2 here,
      /// so the subtraction cannot overflow.
      /// </summary>
      public int CompareTo(Echo.EchoKind obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int local1 = this._tag;
            int local2 = obj._tag;
            if (local1 == local2)
              return 0;
            else
              return local1 - local2;
          }
          else
            return 1;
        }
        else if (obj != null)
          return -1;
        else
          return 0;
      }

      public int CompareTo(object obj)
      {
        return this.CompareTo((Echo.EchoKind)obj);
      }

      public int CompareTo(object obj, IComparer comp)
      {
        Echo.EchoKind local = (Echo.EchoKind)obj;
        if (this != null)
        {
          if ((Echo.EchoKind)obj != null)
          {
            int local1 = this._tag;
            int local2 = local._tag;
            if (local1 == local2)
              return 0;
            else
              return local1 - local2;
          }
          else
            return 1;
        }
        else if ((Echo.EchoKind)obj != null)
          return -1;
        else
          return 0;
      }

      /// <summary>
      /// The hash is just the tag, so each case hashes to 0, 1 or 2.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null)
          return this._tag;
        else
          return 0;
      }

      [DebuggerNonUserCode]
      public sealed override int GetHashCode()
      {
        return ((IStructuralEquatable)this).GetHashCode((IEqualityComparer)LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(Echo.EchoKind obj, IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int local1 = this._tag;
            int local2 = obj._tag;
            return local1 == local2;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      [DebuggerNonUserCode]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        Echo.EchoKind local1 = this;
        Echo.EchoKind local2 = obj as Echo.EchoKind;
        if (local2 != null)
          return local1.Equals(local2, comp);
        else
          return false;
      }

      public bool Equals(Echo.EchoKind obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int local1 = this._tag;
            int local2 = obj._tag;
            return local1 == local2;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      public sealed override bool Equals(object obj)
      {
        Echo.EchoKind local = obj as Echo.EchoKind;
        if (local != null)
          return this.Equals(local);
        else
          return false;
      }

      /// <summary>
      /// Creates the three case instances that the Code, Note and Prose properties return every
      /// time.
      /// </summary>
      static EchoKind()
      {
        Echo.EchoKind._unique_Code = new Echo.EchoKind(0);
        Echo.EchoKind._unique_Note = new Echo.EchoKind(1);
        Echo.EchoKind._unique_Prose = new Echo.EchoKind(2);
      }
    }

    /// <summary>
    /// Keeps only the file name and appends ":first" or ":first–last" (en dash), with numbers in
    /// invariant culture. For example, (@"C:\src\a.fsx", 3, 7) gives "a.fsx:3–7". When lastLine is
    /// not greater than firstLine, as in (path, 5, 5) or (path, 5, 2), the result is "a.fsx:5".
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static string origin(string path, int firstLine, int lastLine)
    {
      string local1 = Path.GetFileName(path);
      if (lastLine > firstLine)
      {
        string local2 = local1;
        int local3 = firstLine;
        string local4 = local3.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture);
        string local5 = "–";
        int local6 = lastLine;
        string local7 = local6.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture);
        string local8 = ":";
        return local2 + local8 + local4 + local5 + local7;
      }
      else
      {
        string local10 = local1;
        int local11 = firstLine;
        string local12 = local11.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture);
        return local10 + ":" + local12;
      }
    }

    /// <summary>
    /// Null or empty text gives "". Otherwise CRLF is normalised to LF and the text trimmed, so
    /// leading blank lines cannot make the first line empty. The first line is kept, with " …" when
    /// more lines follow, then cut to max characters: max-1 characters plus "…". For example, "let
    /// x = 1\r\nlet y = 2" gives "let x = 1 …" with max 40 and "let …" with max 5. max must be at
    /// least 1.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1 })]
    public static string summary(int max, string text)
    {
      if (string.IsNullOrEmpty(text))
        return "";
      string local1;
      string local2 = text.Replace("\r\n", "\n").Trim();
      int local3 = local2.IndexOf('\n');
      string local4;
      if (local3 >= 0)
        local4 = local2.Substring(0, local3).TrimEnd(Array.Empty<char>()) + " …";
      else
        local4 = local2;
      local1 = local4;
      if (local1.Length > max)
        return local1.Substring(0, max - 1) + "…";
      return local1;
    }

    /// <summary>
    /// Picks a unit by range, testing the raw value before rounding. Below 1, including negatives,
    /// the result is "&lt;1 ms". Below 1000 the value is rounded to whole milliseconds with
    /// banker's rounding (2.5 gives "2 ms", 999.6 gives "1000 ms"). Below 60000 it shows
    /// one-decimal seconds (1530 gives "1.5 s"). Beyond that, whole seconds are truncated and split
    /// into minutes and seconds (125400 gives "2 min 5 s").
    /// </summary>
    public static string elapsed(double milliseconds)
    {
      if (milliseconds < 1.0)
        return "<1 ms";
      if (milliseconds < 1000.0)
      {
        int num1 = (int)Math.Round(milliseconds);
        return num1.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture) + " ms";
      }
      if (milliseconds < 60000.0)
      {
        double num1 = milliseconds / 1000.0;
        return num1.ToString("0.0", (IFormatProvider)CultureInfo.InvariantCulture) + " s";
      }
      int num2 = (int)(milliseconds / 1000.0);
      int num3 = num2 / 60;
      string str1 = num3.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture);
      string str2 = " min ";
      num3 = num2 % 60;
      string str3 = num3.ToString((string)null, (IFormatProvider)CultureInfo.InvariantCulture);
      return str1 + str2 + str3 + " s";
    }
  }
}

namespace g.l.Interactive.Logic
{
  /// <summary>
  /// Holds the compiled regexes behind the public Echo properties so each is built only once.
  /// </summary>
  internal static class Echo
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Regex ValPatternRegex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Regex NugetNoiseRegex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Regex CodeRegex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int Generation;

    /// <summary>
    /// RegexOptions.Compiled costs more to set up once but makes the repeated per-line matching
    /// faster.
    /// </summary>
    static Echo()
    {
      g.l.Interactive.Logic.Echo.ValPatternRegex = new Regex("^val\\s+(?:(?:mutable|inline|private|internal)\\s+)*(``[^`]+``|[^\\s:<(]+)", RegexOptions.Compiled);
      g.l.Interactive.Logic.Echo.NugetNoiseRegex = new Regex("^(\\[Loading .*[\\\\/]nuget[\\\\/]Cache[\\\\/][0-9a-f]{32,}\\.fsx\\]|module FSI_\\d+\\.[0-9a-f]{32,})$", RegexOptions.Compiled);
      g.l.Interactive.Logic.Echo.CodeRegex = new Regex("^(\\[<|(val|type|module|namespace|exception|and|member|static|abstract|override|new|inherit|interface)\\b)", RegexOptions.Compiled);
    }
  }
}
