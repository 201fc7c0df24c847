/*
 * Indents a new line of input by what the line before it calls for.
 */
using System;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using FSharp.Interactive.Logic;

namespace FSharp.Interactive.Editor {

// Indents a new line of input by what the line before it calls for.
internal class InputSmartIndent : ISmartIndent {
    int? ISmartIndent.GetDesiredIndentation(ITextSnapshotLine line) {
        // The first line always starts at column 0.
        if (line.LineNumber == 0) return 0;
        var previous = line.Snapshot.GetLineFromLineNumber(line.LineNumber - 1);
        // Only the previous line's text is considered, and Submission.indentAfter decides the
        // column.
        return Submission.indentAfter(previous.GetText());
    }

    void IDisposable.Dispose() { }
}
}
