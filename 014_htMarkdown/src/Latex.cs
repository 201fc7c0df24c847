/*
 * Holds a static table of LaTeX escape pairs for special characters, plus a shared position
 * counter.
 */
using System;

namespace h.t.Markdown
{
    internal static class Latex
    {
        /// <summary>
        /// Applied in array order, backslash first becomes a placeholder, so the braces of
        /// {\textbackslash} appear only after brace escaping and are not themselves escaped.
        /// </summary>
        internal static readonly Tuple<string, string>[] Replacements = new Tuple<string, string>[]
        {
            Tuple.Create("\\", "<\\textbackslash>"),
            Tuple.Create("#", "\\#"),
            Tuple.Create("$", "\\$"),
            Tuple.Create("%", "\\%"),
            Tuple.Create("&", "\\&"),
            Tuple.Create("_", "\\_"),
            Tuple.Create("{", "\\{"),
            Tuple.Create("}", "\\}"),
            Tuple.Create("<\\textbackslash>", "{\\textbackslash}"),
            Tuple.Create("~", "{\\textasciitilde}"),
            Tuple.Create("^", "{\\textasciicircum}")
        };

        internal static int Position = 0;
    }
}
