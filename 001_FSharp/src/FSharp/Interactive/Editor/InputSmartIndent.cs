/*
 * Gives each new input line the indentation that Submission.indentAfter computes from the line
 * above.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive.Logic;

namespace FSharp.Interactive.Editor;

internal class InputSmartIndent : ISmartIndent
{
    int? ISmartIndent.GetDesiredIndentation(ITextSnapshotLine line)
    {
        // The first line has no previous line to read, so it starts at column 0.
        if (line.LineNumber == 0)
        {
            return 0;
        }
        var prev = line.Snapshot.GetLineFromLineNumber(line.LineNumber - 1);
        return Submission.indentAfter(prev.GetText());
    }

    void IDisposable.Dispose()
    {
    }
}

[Export(typeof(ISmartIndentProvider))]
[ContentType("FSharpInteractive")]
internal class InputSmartIndentProvider : ISmartIndentProvider
{
    ISmartIndent ISmartIndentProvider.CreateSmartIndent(ITextView textView) => new InputSmartIndent();
}
