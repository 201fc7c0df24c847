/*
 * A quick-info source for the script input that keeps a reference to its text buffer and does no
 * cleanup on disposal. A hover asks the buffer's session for the tip at the hovered point and
 * shows it over the identifier that the host reports.
 */
using System;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor
{
    [Serializable]
    internal partial class QuickInfoSource : IAsyncQuickInfoSource
    {
        internal ITextBuffer buffer;
        void IDisposable.Dispose() { }

        // No tip without a session, or when the host finds no identifier at the point.
        async Task<QuickInfoItem> IAsyncQuickInfoSource.GetQuickInfoItemAsync(IAsyncQuickInfoSession session, CancellationToken token)
        {
            var point = session.GetTriggerPoint(buffer.CurrentSnapshot);
            var connection = Connection.current(buffer);
            if (point == null || connection == null) return null;
            var info = await connection.Value.QuickInfo(Connection.position(point.Value), token);
            if (info == null) return null;
            // The host's columns are on the hovered point's line.
            var line = point.Value.GetContainingLine();
            var span = point.Value.Snapshot.CreateTrackingSpan(line.Start.Position + info.startColumn, info.endColumn - info.startColumn, SpanTrackingMode.EdgeInclusive);
            return new QuickInfoItem(span, Rich.BuildTip(info));
        }
    }

    [Export(typeof(IAsyncQuickInfoSourceProvider))]
    [Name("FSharpInteractive quick info")]
    [ContentType("FSharpInteractive")]
    [Order]
    internal class QuickInfoSourceProvider : IAsyncQuickInfoSourceProvider
    {
        IAsyncQuickInfoSource IAsyncQuickInfoSourceProvider.TryCreateQuickInfoSource(ITextBuffer textBuffer) =>
            new QuickInfoSource { buffer = textBuffer };
    }
}
