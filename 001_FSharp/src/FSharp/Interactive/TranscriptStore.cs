/*
 * Keeps one transcript store per session in a static list and writes each session's transcript to
 * a per-solution file when saving is enabled in settings. Transcript and session changes go
 * through ScheduleSave, which batches them into one SaveNow after a delay. SolutionChanged saves
 * every store to its current path first, clears the script sessions, then has each store reload
 * from the file for the new solution.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using FSharp.Interactive.Logic;

namespace FSharp.Interactive;

public sealed partial class TranscriptStore
{
    internal readonly FSharpFunc<Unit, string> solutionFile;
    internal readonly SessionManager session;

    public SessionManager Session => session;

    internal string path;
    internal bool scheduled;
    internal DateTime restoredFrom;
    internal bool forgotten;

    internal static List<TranscriptStore> stores = new List<TranscriptStore>();
    internal readonly object writeLock = new object();
    internal readonly string localAppData = Transcript.defaultLocalAppData();

    public DateTime RestoredFrom => restoredFrom;

    internal bool enabled()
    {
        return Settings.current.SaveTranscripts;
    }

    internal string fileNow()
    {
        return Transcript.fileForSession(solutionFile.Invoke(null), localAppData, session.id);
    }

    public static TranscriptStore? For(SessionManager session)
    {
        // Linear search comparing sessions by reference; TryFind yields a null option when nothing
        // matches, which becomes a null result.
        var found = SeqModule.TryFind(FSharpFunc<TranscriptStore, bool>.FromConverter(st => st.Session == session), stores);
        return found == null ? null : found.Value;
    }

    public void SaveNow()
    {
        // Writes nothing while path is still null or once the store is marked forgotten.
        if (enabled() && path != null && !forgotten)
        {
            write(path, snapshot());
        }
    }

    public void ScheduleSave()
    {
        if (enabled() && !scheduled && !forgotten)
        {
            scheduled = true;
            // The scheduled flag turns a burst of changes within 1.5 seconds into one save. The
            // continuation resumes on the caller's synchronization context, so this must be called
            // from a thread that has one, or FromCurrentSynchronizationContext throws.
            Task.Delay(1500).ContinueWith(_ =>
            {
                scheduled = false;
                SaveNow();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }

    public static void SaveAll()
    {
        foreach (var st in SeqModule.ToList(stores))
        {
            st.SaveNow();
        }
    }

    public static void SolutionChanged()
    {
        // Saving first writes each transcript to its old path before Reload replaces path with the
        // new solution's file.
        SaveAll();
        Sessions.setScriptSessions(FSharpList<Tuple<string, int>>.Empty);
        foreach (var st in SeqModule.ToList(stores))
        {
            st.Reload();
        }
    }

    internal void Reload()
    {
        path = fileNow();
        session.Clear();
        Load();
    }

    public static TranscriptStore Start(SessionManager session, FSharpFunc<Unit, string> solutionFile)
    {
        var store = new TranscriptStore(session, solutionFile);
        stores.Add(store);
        session.TranscriptChanged += (sender, args) => store.ScheduleSave();
        store.Load();
        return store;
    }

    public static void SessionsChanged()
    {
        foreach (var st in SeqModule.ToList(stores))
        {
            st.ScheduleSave();
        }
    }
}
