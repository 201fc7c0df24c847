/*
 * Keeps one transcript store per session in a static list and writes each session's transcript to
 * a per-solution file when saving is enabled in settings. Transcript and session changes go
 * through ScheduleSave, which batches them into one SaveNow after a delay. SolutionChanged saves
 * every store to its current path first, clears the script sessions, then has each store reload
 * from the file for the new solution.
 */
using System;
using System.Collections.Generic;
using System.IO;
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

    internal TranscriptStore(SessionManager session, FSharpFunc<Unit, string> solutionFile)
    {
        this.session = session;
        this.solutionFile = solutionFile;
        this.path = fileNow();
    }

    /// <summary>
    /// The session's finished cells, name, options, notebook flag and scripts, as JSON.
    /// </summary>
    internal string snapshot()
    {
        var cells = new List<Transcript.SavedCell>();
        foreach (var cell in session.cells)
        {
            var saved = TranscriptCells.toSaved(cell);
            if (saved != null) cells.Add(saved.Value);
        }
        var scripts = new List<string>();
        foreach (var pair in Sessions.scripts) if (pair.Value == session.id) scripts.Add(pair.Key);
        return Transcript.serialize(new Transcript.SavedTranscript(1, DateTime.Now, cells.ToArray(), session.notebook, session.name, session.options, scripts.ToArray()));
    }

    internal void write(string file, string json)
    {
        try
        {
            lock (writeLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, json);
            }
        }
        catch (Exception e)
        {
            Log.exn("transcript save", e);
        }
    }

    /// <summary>
    /// Brings the saved transcript back into the session; its cells are marked restored.
    /// </summary>
    public void Load()
    {
        if (!enabled() || path == null || !File.Exists(path)) return;
        FSharpOption<Transcript.SavedTranscript> loaded;
        try { loaded = Transcript.deserialize(File.ReadAllText(path)); }
        catch (Exception e) { Log.exn("transcript load", e); return; }
        if (loaded == null) return;
        var transcript = loaded.Value;
        restoredFrom = transcript.saved;
        if (!string.IsNullOrEmpty(transcript.name)) session.Name = transcript.name;
        if (transcript.options != null) session.options = transcript.options;
        session.Notebook = transcript.notebook;
        foreach (var saved in transcript.cells)
        {
            var cell = TranscriptCells.ofSaved(saved);
            cell.restored = true;
            session.number = Math.Max(session.number, cell.number);
            session.cells.Add(cell);
            session.cellAdded.Trigger(cell);
        }
        if (transcript.scripts != null) foreach (var script in transcript.scripts) Sessions.assign(script, session);
    }

    /// <summary>
    /// The session has ended: its transcript file is deleted and nothing is saved for it again.
    /// </summary>
    public void Forget()
    {
        forgotten = true;
        stores.Remove(this);
        try { if (path != null && File.Exists(path)) File.Delete(path); }
        catch (Exception e) { Log.exn("transcript forget", e); }
    }

    internal bool enabled()
    {
        return Settings.current.KeepTranscript;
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
