/*
 * Decides which compiler diagnostics to show for a buffer and formats them. shown keeps errors and
 * warnings only when the text is non-blank and Submission.isComplete accepts it. span turns line
 * and column bounds into character offsets, describe gives the full message, and summary gives a
 * one-line digest led by the first diagnostic.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FSharp.Interactive.Logic;

/// Which diagnostics to show for a given buffer text, and where they are.
public static partial class Checking {
    /// <summary>
    /// LINQ ordering is stable, so ties keep their input order. Example: warning 2:0, error 5:3,
    /// error 1:4 become error 1:4, error 5:3, warning 2:0.
    /// </summary>
    public static FSharp.Interactive.Protocol.Diagnostic[] shown(string text, FSharp.Interactive.Protocol.Diagnostic[] diagnostics) {
        if (diagnostics is null || string.IsNullOrWhiteSpace(text) || !Submission.isComplete(text))
            return new FSharp.Interactive.Protocol.Diagnostic[0];
        return diagnostics
            .Where(d => d.severity == "error" || d.severity == "warning")
            .OrderBy(d => d.severity == "error" ? 0 : 1)
            .ThenBy(d => d.startLine)
            .ThenBy(d => d.startColumn)
            .ToArray();
    }

    /// Start and exclusive end offsets in the text covering a diagnostic. Zero-width falls back to the
    /// character at `start`, or at the very end of the text to the one before it, so every problem is drawn.
    public static (int start, int end) span(string text, FSharp.Interactive.Protocol.Diagnostic d) {
        // Line i begins at starts[i].
        var starts = new List<int> { 0 };
        for (int i = 0; i < text.Length; i++) if (text[i] == '\n') starts.Add(i + 1);

        // Order the ends so the range is never inverted.
        int start = pos(text, starts, d.startLine, d.startColumn), end = Math.Max(start, pos(text, starts, d.endLine, d.endColumn));
        // With text "ab\ncd" (length 5), a zero-width range at offset 1 becomes (1, 2), one at
        // offset 5 becomes (4, 5), and empty text yields (0, 0).
        if (end > start) return (start, end);
        if (end < text.Length) return (start, end + 1);
        if (start > 0) return (start - 1, start);
        return (0, 0);
    }

    /// The offset of a 1-based line and 0-based column, each kept inside the text.
    internal static int pos(string text, List<int> starts, int line, int column) {
        int start = starts[Math.Min(Math.Max(line - 1, 0), starts.Count - 1)];
        return Math.Min(start + Math.Max(column, 0), text.Length);
    }

    /// The "FSnnnn: " prefix of a diagnostic that has an error code, else nothing.
    internal static string code(FSharp.Interactive.Protocol.Diagnostic d) =>
        d.code > 0 ? "FS" + d.code.ToString("D4", System.Globalization.CultureInfo.InvariantCulture) + ": " : "";

    /// <summary>
    /// Converts CRLF to LF and trims trailing whitespace. A null message yields only the code
    /// prefix.
    /// </summary>
    public static string describe(FSharp.Interactive.Protocol.Diagnostic d) =>
        code(d) + (d.message is null ? "" : d.message.Replace("\r\n", "\n").TrimEnd());

    /// <summary>
    /// Example: "The value 'x' is not defined. Maybe you want one of the following:" becomes "The
    /// value 'x' is not defined.", but a line that starts with the phrase is kept whole because cut
    /// is 0.
    /// </summary>
    internal static string firstLine(FSharp.Interactive.Protocol.Diagnostic d) {
        string msg = d.message is null ? "" : d.message.Replace("\r\n", "\n");
        string line = msg.Split('\n')[0].Trim();
        int cut = line.IndexOf(" Maybe you want one of the following:", StringComparison.Ordinal);
        return cut > 0 ? line.Substring(0, cut) : line;
    }

    /// <summary>
    /// Null or empty input returns null, which F# reads as None. For example, three diagnostics
    /// whose first has code 39 give "FS0039: &lt;first line&gt; (and 2 more)".
    /// </summary>
    public static Microsoft.FSharp.Core.FSharpOption<string> summary(FSharp.Interactive.Protocol.Diagnostic[] diagnostics) {
        if (diagnostics is null || diagnostics.Length == 0) return null;
        if (diagnostics.Length == 1) { var d = diagnostics[0]; return Microsoft.FSharp.Core.FSharpOption<string>.Some(code(d) + firstLine(d)); }
        return Microsoft.FSharp.Core.FSharpOption<string>.Some(
            code(diagnostics[0]) + firstLine(diagnostics[0]) + " (and " + (diagnostics.Length - 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + " more)");
    }
}
