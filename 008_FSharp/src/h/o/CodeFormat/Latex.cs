/*
 * Holds an ordered table of find-and-replace pairs that escape characters LaTeX treats as special.
 */
using System;

namespace h.o.CodeFormat {
    internal static class Latex
    {
        internal static readonly Tuple<string, string>[] EscapePairs;
        internal static int EscapeIndex;
        static Latex()
        {
            // When the pairs are applied front to back, backslash first becomes a marker so that
            // the brace escapes after it leave the braces of {\textbackslash} alone; that text
            // replaces the marker only once braces are done.
            EscapePairs = new Tuple<string, string>[] {
                new Tuple<string, string>("\\", "<\\textbackslash>"),
                new Tuple<string, string>("#", "\\#"),
                new Tuple<string, string>("$", "\\$"),
                new Tuple<string, string>("%", "\\%"),
                new Tuple<string, string>("&", "\\&"),
                new Tuple<string, string>("_", "\\_"),
                new Tuple<string, string>("{", "\\{"),
                new Tuple<string, string>("}", "\\}"),
                new Tuple<string, string>("<\\textbackslash>", "{\\textbackslash}"),
                new Tuple<string, string>("~", "{\\textasciitilde}"),
                new Tuple<string, string>("^", "{\\textasciicircum}")
            };
        }
    }
}
