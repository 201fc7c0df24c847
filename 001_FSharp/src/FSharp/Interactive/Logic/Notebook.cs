/*
 * Converts recorded session cells into Jupyter code-cell JSON and marks cells that ran after a
 * later-numbered one. Each NotebookCell holds an execution number, source, optional origin label,
 * captured stdout, displayed result and an optional error name and message pair, and codeCell
 * reads these through the public properties. The helpers below give NotebookCell F#-style
 * structural equality, hashing and ordering: by cell number first, then the text fields ordinally,
 * then the error pair.
 */
using System.Collections;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;

namespace FSharp.Interactive.Logic;

/// Builds a Jupyter .ipynb from a session.
public static partial class Notebook {
    /// Jupyter's multi-line text: one string per line, every line but the last ending in "\n".
    internal static JArray lines(string text) {
        var result = new JArray();
        if (text.Length == 0) return result;
        string[] parts = text.Replace("\r\n", "\n").Split('\n');
        for (int i = 0; i < parts.Length; i++)
            result.Add(i < parts.Length - 1 ? parts[i] + "\n" : parts[i]);
        return result;
    }

    /// The .ipynb text of a notebook holding the cells as code cells, in the given order.
    public static string json(NotebookCell[] cells) {
        var codeCells = new JArray();
        foreach (var cell in cells) codeCells.Add(codeCell(cell));
        return new JObject {
            ["cells"] = codeCells,
            ["metadata"] = new JObject {
                ["kernelspec"] = new JObject { ["display_name"] = ".NET (F#)", ["language"] = "F#", ["name"] = ".net-fsharp" },
                ["language_info"] = new JObject { ["name"] = "F#" } },
            ["nbformat"] = 4,
            ["nbformat_minor"] = 5,
        }.ToString(Newtonsoft.Json.Formatting.Indented);
    }

    /// <summary>
    /// A present origin label becomes a leading F# line comment. Outputs are added in a fixed order
    /// (stdout stream, execute_result, error), and any whitespace-only output or result is left out
    /// entirely.
    /// </summary>
    internal static JObject codeCell(NotebookCell cell) {
        string source = (cell.Origin is null ? "" : "// " + cell.Origin + "\n") + cell.Code.TrimEnd();
        var outputs = new JArray();
        if (!string.IsNullOrWhiteSpace(cell.Output))
            outputs.Add(new JObject { ["output_type"] = "stream", ["name"] = "stdout", ["text"] = lines(cell.Output.TrimEnd()) });
        if (!string.IsNullOrWhiteSpace(cell.Result))
            outputs.Add(new JObject { ["output_type"] = "execute_result", ["execution_count"] = cell.Number,
                                      ["data"] = new JObject { ["text/plain"] = lines(cell.Result.TrimEnd()) }, ["metadata"] = new JObject() });
        // OptionModule.ToArray yields zero or one element, so an error output is added only when
        // the cell has one, with a one-line traceback joining name and message.
        foreach (var err in Microsoft.FSharp.Core.OptionModule.ToArray(cell.Error)) {
            string ename = err.Item1; string evalue = err.Item2;
            outputs.Add(new JObject { ["output_type"] = "error", ["ename"] = ename, ["evalue"] = evalue,
                                      ["traceback"] = new JArray(new JValue(ename + ": " + evalue)) });
        }
        // The invariant culture keeps the id's digits the same under every locale, and the same
        // number fills execution_count.
        return new JObject {
            ["cell_type"] = "code",
            ["id"] = "cell-" + cell.Number.ToString(System.Globalization.CultureInfo.InvariantCulture),
            ["execution_count"] = cell.Number,
            ["metadata"] = new JObject {
                ["dotnet_interactive"] = new JObject { ["language"] = "fsharp" },
                ["polyglot_notebook"] = new JObject { ["kernelName"] = "fsharp" } },
            ["source"] = lines(source),
            ["outputs"] = outputs,
        };
    }

    /// <summary>
    /// Flags a run number as stale when an earlier entry was larger, by tracking the running
    /// maximum. Negative entries are never flagged and never raise the maximum, and a repeat of the
    /// maximum is not stale. Example: [1, 3, 2, -1, 4, 3] gives maxima 1, 3, 3, 3, 4, 4 and flags
    /// only the 2 and the final 3.
    /// </summary>
    public static bool[] stale(int[] runs) {
        bool[] result = new bool[runs.Length];
        int max = -1;
        for (int i = 0; i < result.Length; i++) {
            int r = runs[i];
            bool s = r >= 0 && max > r;
            if (r > max) max = r;
            result[i] = s;
        }
        return result;
    }

    internal static int CompareCellsDefault(NotebookCell cell, NotebookCell other) =>
        CompareCellsWithComparer(LanguagePrimitives.GenericComparer, cell, other);

    /// <summary>
    /// Used only after the cell numbers compare equal. The text fields are compared ordinally in
    /// the order source, origin, output, result, and the error option goes to the supplied comparer
    /// only when all of them match.
    /// </summary>
    internal static int CompareCellsWithComparer(IComparer comp, NotebookCell cell, NotebookCell other) {
        int c = string.CompareOrdinal(cell.sourceCode, other.sourceCode);
        if (c != 0) return c;
        c = string.CompareOrdinal(cell.originLabel, other.originLabel);
        if (c != 0) return c;
        c = string.CompareOrdinal(cell.outputText, other.outputText);
        if (c != 0) return c;
        c = string.CompareOrdinal(cell.resultText, other.resultText);
        if (c != 0) return c;
        return LanguagePrimitives.GenericComparisonWithComparer(comp, cell.errorInfo, other.errorInfo);
    }

    /// <summary>
    /// Fields are mixed in the reverse of the comparison order, and a null string contributes 0, so
    /// cells that Equals treats as equal get the same hash.
    /// </summary>
    internal static int HashCellWithComparer(IEqualityComparer comp, NotebookCell cell) {
        int hash = 0;
        hash = mixHash(hash, LanguagePrimitives.GenericHashWithComparer(comp, cell.errorInfo));
        hash = mixHash(hash, cell.resultText?.GetHashCode() ?? 0);
        hash = mixHash(hash, cell.outputText?.GetHashCode() ?? 0);
        hash = mixHash(hash, cell.originLabel?.GetHashCode() ?? 0);
        hash = mixHash(hash, cell.sourceCode?.GetHashCode() ?? 0);
        hash = mixHash(hash, cell.cellNumber);
        return hash;
    }

    static int mixHash(int hash, int value) => -1640531527 + (value + ((hash << 6) + (hash >> 2)));

    /// One executed cell of a session.
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class NotebookCell : System.IEquatable<NotebookCell>, IStructuralEquatable, System.IComparable<NotebookCell>, System.IComparable, IStructuralComparable {
        internal int cellNumber;
        internal string sourceCode;
        internal string originLabel;
        internal string outputText;
        internal string resultText;
        internal FSharpOption<System.Tuple<string, string>> errorInfo;

        public NotebookCell(int number, string code, string origin, string output, string result, FSharpOption<System.Tuple<string, string>> error) {
            cellNumber = number;
            sourceCode = code;
            originLabel = origin;
            outputText = output;
            resultText = result;
            errorInfo = error;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int Number => cellNumber;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string Code => sourceCode;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string Origin => originLabel;
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public string Output => outputText;
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public string Result => resultText;
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<System.Tuple<string, string>> Error => errorInfo;

        /// <summary>
        /// Renders the cell with F#'s %+A structured formatting.
        /// </summary>
        public override string ToString() =>
            ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<NotebookCell, string>>(
                new PrintfFormat<FSharpFunc<NotebookCell, string>, Unit, string, string, NotebookCell>("%+A")).Invoke(this);

        /// <summary>
        /// A null other cell sorts first. Cells order by execution number, and only equal numbers
        /// fall through to the field-by-field comparison.
        /// </summary>
        public int CompareTo(NotebookCell obj) {
            if (obj is null) return 1;
            int c = cellNumber.CompareTo(obj.cellNumber);
            if (c != 0) return c;
            return CompareCellsDefault(this, obj);
        }

        public int CompareTo(object obj) => CompareTo((NotebookCell)obj);

        /// <summary>
        /// Same ordering as CompareTo, but the error pair is compared with the caller's comparer.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            var other = (NotebookCell)obj;
            if (other is null) return 1;
            int c = cellNumber.CompareTo(other.cellNumber);
            if (c != 0) return c;
            return CompareCellsWithComparer(comp, this, other);
        }

        public int GetHashCode(IEqualityComparer comp) => HashCellWithComparer(comp, this);

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(NotebookCell obj, IEqualityComparer comp) =>
            obj is not null
            && cellNumber == obj.cellNumber
            && string.Equals(sourceCode, obj.sourceCode)
            && string.Equals(originLabel, obj.originLabel)
            && string.Equals(outputText, obj.outputText)
            && string.Equals(resultText, obj.resultText)
            && LanguagePrimitives.GenericEqualityWithComparer(comp, errorInfo, obj.errorInfo);

        /// <summary>
        /// Returns false rather than throwing when obj is not a NotebookCell.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) =>
            obj is NotebookCell other && Equals(other, comp);

        /// <summary>
        /// Checks the same fields as the comparer overload but uses F#'s default equality for the
        /// error pair.
        /// </summary>
        public bool Equals(NotebookCell obj) =>
            obj is not null
            && cellNumber == obj.cellNumber
            && string.Equals(sourceCode, obj.sourceCode)
            && string.Equals(originLabel, obj.originLabel)
            && string.Equals(outputText, obj.outputText)
            && string.Equals(resultText, obj.resultText)
            && LanguagePrimitives.GenericEqualityER(errorInfo, obj.errorInfo);

        public override bool Equals(object obj) => obj is NotebookCell other && Equals(other);
    }
}
