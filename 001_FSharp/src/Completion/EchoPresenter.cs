/*
 * Turns a finished cell's result into an inline entry with the OK icon, the success brush, a
 * summarized headline and fuller detail text. The headline prefers the last non-unit value, then
 * trimmed terminal output, then the first echoed item, then the elapsed time.
 */
using System;
using System.Windows.Media;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using FSharp.Interactive;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using FSharp.Interactive.Ui;

namespace Completion
{
    internal static class EchoPresenter
    {
        internal static Tuple<FSharpOption<ImageMoniker>, string, Brush, string> CreateResultItem(Cell cell, ExecuteResult r, Unit unitVar)
        {
            ValueInfo[] values = r.values == null
                ? Array.Empty<ValueInfo>()
                : ArrayModule.Filter(global::InlineResultsEditor.InlineResultsHandlers.NonUnitValueFilter.Instance, r.values);

            string printed = cell.terminalOutput.PlainText.Trim();

            string headline;
            if (values.Length > 0)
            {
                ValueInfo last = values[values.Length - 1];
                // A value named "it" is shown without its name, so x of type int holding 42 reads
                // "x: int = 42", while a bare expression reads "int = 42".
                string prefix = string.Equals(last.name, "it") ? "" : last.name + ": ";
                headline = prefix + last.typeName + " = " + last.text;
            }
            else if (printed.Length > 0)
            {
                headline = printed;
            }
            else
            {
                FSharpList<Echo.EchoItem> items = Echo.split(r.echo);
                headline = items.IsEmpty
                    ? Echo.elapsed(r.elapsedMilliseconds)
                    : items.Head.TextBody;
            }

            // Blank strings are dropped, so the details may be empty, one block, or raw output and
            // printed text joined by a blank line.
            FSharpList<string> parts = ListModule.Filter(
                global::InlineResultsEditor.InlineResultsHandlers.NonBlankStringFilter.Instance,
                FSharpList<string>.Cons(r.echo, FSharpList<string>.Cons(printed, FSharpList<string>.Empty)));
            string details = string.Join(Environment.NewLine + Environment.NewLine, parts);

            return new Tuple<FSharpOption<ImageMoniker>, string, Brush, string>(
                FSharpOption<ImageMoniker>.Some(KnownMonikers.StatusOK),
                Echo.summary(100, headline),
                Palette.Success,
                details);
        }
    }
}
