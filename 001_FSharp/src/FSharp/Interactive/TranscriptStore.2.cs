/*
 * Saves a session's transcript after changes: each change calls ScheduleSave, which waits
 * saveDelay, takes a snapshot and then writes it to disk on the ThreadPool.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using FSharp.Interactive.Logic;
using static FSharp.Interactive.Logic.Transcript;
using static FSharp.Interactive.TranscriptCells;

namespace FSharp.Interactive
{
    partial class SessionManager
    {
        /// <summary>Schedules a save of the session's transcript on every transcript change. The saving
        /// itself is debounced and written on the ThreadPool.</summary>
        internal void persistOnChange()
        {
            var store = new TranscriptStore(this);
            transcriptChanged.Publish.AddHandler(new FSharpHandler<Microsoft.FSharp.Core.Unit>((sender, args) => store.ScheduleSave()));
        }
    }

    internal partial class TranscriptStore
    {
        internal static List<TranscriptStore> stores = new List<TranscriptStore>();

        internal void ScheduleSave()
        {
            // While a save is pending, further changes are absorbed, because the snapshot is taken
            // after the delay and so already includes them.
            if (scheduled) return;
            scheduled = true;
            Task.Delay(saveDelay).ContinueWith(_ =>
            {
                // The flag is cleared before the snapshot, so a change arriving during the write
                // schedules a fresh save.
                scheduled = false;
                if (path != null && !forgotten)
                {
                    // The path is copied so the write uses the value read at snapshot time.
                    var file = path;
                    var json = snapshot();
                    Task.Run(() => write(file, json));
                }
            });
        }
    }
}
