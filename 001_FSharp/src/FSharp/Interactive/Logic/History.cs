/*
 * Keeps a capped list of submitted commands, newest at the end; re-adding a command moves it to
 * the end instead of duplicating it. position is -1 when not browsing and otherwise indexes the
 * entry being shown, and Next walks it forward. Load replaces the list from a file holding one
 * entry per line. HistoryEscaper turns a multi-line command into a single line so it can be stored
 * that way.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace FSharp.Interactive.Logic
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class History
  {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public partial class HistoryNavigator
    {
      internal int capacity;
      internal List<string> entries;
      internal int position;
      internal string draft;

      public HistoryNavigator(int capacity)
      {
        this.capacity = capacity;
        this.entries = new List<string>();
        this.position = -1;
        this.draft = "";
      }

      /// <summary>
      /// While browsing, only entries that start with the draft typed before browsing are shown.
      /// </summary>
      internal bool matches(string entry)
      {
        return entry.StartsWith(this.draft, StringComparison.Ordinal);
      }

      /// <summary>
      /// Starting to browse keeps current as the draft. Moves to the next earlier entry that
      /// matches, and returns None when there is none, leaving the position as it was.
      /// </summary>
      public FSharpOption<string> Previous(string current)
      {
        if (this.position < 0)
          this.draft = current;
        int num1 = (this.position < 0 ? this.entries.Count : this.position) - 1;
        while (num1 >= 0 && !this.matches(this.entries[num1]))
          --num1;
        if (num1 < 0)
          return (FSharpOption<string>)null;
        this.position = num1;
        return FSharpOption<string>.Some(this.entries[num1]);
      }

      /// <summary>
      /// Browsing is reset even when the input is blank and ignored. Trailing whitespace is trimmed
      /// before removing any duplicate, so "x " and "x" count as one entry. Past capacity, only the
      /// single oldest entry is dropped.
      /// </summary>
      public void Add(string text)
      {
        this.position = -1;
        if (string.IsNullOrWhiteSpace(text))
          return;
        string str1 = text.TrimEnd(Array.Empty<char>());
        this.entries.Remove(str1);
        this.entries.Add(str1);
        if (this.entries.Count <= this.capacity)
          return;
        this.entries.RemoveAt(0);
      }

      /// <summary>
      /// Returns None when not browsing. Otherwise it moves to the next later entry that matches
      /// accepts. Running off the end ends browsing and returns the saved draft.
      /// </summary>
      public FSharpOption<string> Next()
      {
        History.HistoryNavigator local1 = this;
        if (this.position < 0)
          return (FSharpOption<string>)null;
        int num1 = this.position + 1;
        while (num1 < this.entries.Count)
        {
          bool flag = !local1.matches(this.entries[num1]);
          if (flag)
            ++num1;
          else
            break;
        }
        if (num1 < this.entries.Count)
        {
          this.position = num1;
          return FSharpOption<string>.Some(this.entries[num1]);
        }
        else
        {
          this.position = -1;
          return FSharpOption<string>.Some(this.draft);
        }
      }

      /// <summary>
      /// A missing file leaves the current entries untouched. Otherwise empty lines are skipped
      /// and, past capacity, the oldest lines are dropped: capacity 3 with 5 lines keeps the last
      /// 3.
      /// </summary>
      public void Load(string path)
      {
        if (!File.Exists(path))
          return;
        this.entries.Clear();
        foreach (string line in File.ReadAllLines(path))
        {
          if (line.Length > 0)
            this.entries.Add(Decode(line));
        }
        if (this.entries.Count <= this.capacity)
          return;
        this.entries.RemoveRange(0, this.entries.Count - this.capacity);
      }

      /// <summary>
      /// Writes the entries oldest first, one escaped entry per line.
      /// </summary>
      public void Save(string path)
      {
        File.WriteAllLines(path, Microsoft.FSharp.Collections.SeqModule.Map(History.HistoryEscaper.Instance, this.entries));
      }
    }

    /// <summary>
    /// The inverse of HistoryEscaper: backslash-n gives a newline and two backslashes give one.
    /// </summary>
    internal static string Decode(string line)
    {
      var text = new System.Text.StringBuilder(line.Length);
      for (int i = 0; i < line.Length; i++)
      {
        if (line[i] == '\\' && i + 1 < line.Length && (line[i + 1] == 'n' || line[i + 1] == '\\'))
        {
          text.Append(line[i + 1] == 'n' ? '\n' : '\\');
          i++;
        }
        else
          text.Append(line[i]);
      }
      return text.ToString();
    }

    [Serializable]
    internal sealed class HistoryEscaper : FSharpFunc<string, string>
    {
      [DebuggerNonUserCode]
      internal HistoryEscaper()
      {
      }

      /// <summary>
      /// Backslashes are doubled first so an escaped newline stays distinct from a literal
      /// backslash followed by n: "a\" + newline + "b" becomes a, two backslashes, then
      /// backslash-n, then b.
      /// </summary>
      public override string Invoke(string text)
      {
        return text.Replace("\\", "\\\\").Replace("\r\n", "\n").Replace("\n", "\\n");
      }

      internal static readonly History.HistoryEscaper Instance;

      static HistoryEscaper()
      {
        History.HistoryEscaper.Instance = new History.HistoryEscaper();
      }
    }
  }
}
