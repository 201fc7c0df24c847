/*
 * Queues a cell bar's Render onto its text view's UI dispatcher, optionally stamping a run record
 * with the session generation first.
 */
using System;
using System.Windows.Threading;

namespace Interactive.Startup
{
    static class CellBarOps
    {
        internal static void RaiseRunSent(FSharp.Interactive.Editor.CellBar @this, FSharp.Interactive.SessionManager session, FSharp.Interactive.Editor.CellRunRecord @record, Microsoft.FSharp.Core.Unit unitVar0)
        {
            // A record is stamped only while generationNumber is negative and its cell's state
            // reports IsFinished, so a non-negative stamp is never overwritten here.
            if (@record.generationNumber < 0 && @record.currentCell.currentState.IsFinished)
                @record.generationNumber = session.generation;
            // BeginInvoke returns at once; Render runs later on the view's UI thread, so callers
            // may be on any thread.
            DispatcherOperation operation = ((DispatcherObject)@this.view.VisualElement).Dispatcher.BeginInvoke(new Action(@this.Render), Array.Empty<object>());
        }

        internal static void ScheduleRender(Microsoft.VisualStudio.Text.Editor.IWpfTextView view, FSharp.Interactive.Editor.CellBar bar, Microsoft.FSharp.Core.Unit unitVar0)
        {
            DispatcherOperation operation = ((DispatcherObject)view.VisualElement).Dispatcher.BeginInvoke(new Action(bar.Render), Array.Empty<object>());
        }
    }
}
