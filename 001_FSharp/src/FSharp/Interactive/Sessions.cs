/*
 * Holds every session in one shared list and maps script paths to session ids, with both kept in
 * SessionRegistry, and raises one change signal whenever either changes. GetOrCreate finds a
 * session by id or asks the swappable factory for one, then registers it and forwards its name
 * changes to the same signal. Scripts point at sessions by id only, so every lookup goes back
 * through tryGet, and a mapped id whose session is not in the list resolves to none.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using CellBarEvents;

namespace FSharp.Interactive
{
    /// <summary>
    /// The registry of all sessions, and the active binding. Sessions are created lazily the first time
    /// something needs one.
    /// </summary>
    public static class Sessions
    {
        /// <summary>
        /// These properties forward to SessionRegistry, so every member here reads and writes that
        /// shared state rather than its own copy.
        /// </summary>
        internal static List<SessionManager> All => SessionRegistry.SessionList;
        internal static Dictionary<string, int> scripts => SessionRegistry.SessionNames;
        internal static FSharpEvent<Microsoft.FSharp.Core.Unit> changed => SessionRegistry.ChangeSignal;
        internal static FSharpFunc<int, SessionManager> factory
        {
            get { return SessionRegistry.CreateSession; }
            set { SessionRegistry.CreateSession = value; }
        }

        public static IEvent<FSharpHandler<Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit> Changed => SessionRegistry.ChangeNotifications;

        /// <summary>
        /// Returns a sorted copy; ids 2, 0, 1 in the list come out as 0, 1, 2.
        /// </summary>
        public static FSharpList<SessionManager> ListAll() { return SeqModule.ToList(SeqModule.SortBy(FuncConvert.FromFunc<SessionManager, int>(x => x.id), All)); }

        /// <summary>
        /// Linear search of the list; an absent id gives the F# None, which is null in C#.
        /// </summary>
        public static FSharpOption<SessionManager> tryGet(int id) { return SeqModule.TryFind(FuncConvert.FromFunc<SessionManager, bool>(s => s.id == id), All); }

        /// <summary>Gets, or lazily creates, a session. While <c>factory</c> returns null, no session
        /// is created and null is returned.</summary>
        public static SessionManager GetOrCreate(int id)
        {
            var found = tryGet(id); if (found != null) return found.Value;
            var created = factory.Invoke(id);
            // Subscribing to nameChanged means a later rename also raises Changed, not only the
            // creation that triggers it here.
            if (created != null) { All.Add(created); CommonExtensions.AddToObservable((IObservable<Microsoft.FSharp.Core.Unit>)created.nameChanged.Publish, FuncConvert.FromAction(() => changed.Trigger(null))); changed.Trigger(null); }
            return created;
        }

        public static SessionManager active()
        {
            // A manager that is no longer registered is not handed out; the main session (id 0) is used instead.
            var instance = SessionManager.Instance;
            // The current instance is used only if it is still in the list.
            if (instance != null && All.Contains(instance)) return instance;
            // Before any window is open there is none yet: the main session is created then.
            return GetOrCreate(0);
        }

        public static void activate(SessionManager session)
        {
            if (session != null && !ReferenceEquals(SessionManager.Instance, session)) SessionManager.Instance = session;
        }

        /// <summary>The lowest id not yet used.</summary>
        public static int nextId()
        {
            // Walks 0, 1, 2 and so on and takes the first free id, so with ids 0, 1 and 3 in use
            // it returns 2; the list is finite, so the search always ends.
            return SeqModule.Find(FuncConvert.FromFunc<int, bool>(i => tryGet(i) == null), SeqModule.InitializeInfinite(FuncConvert.FromFunc<int, int>(x => x)));
        }

        public static FSharpOption<SessionManager> ofScript(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            int id;
            return scripts.TryGetValue(path, out id) ? tryGet(id) : null;
        }

        public static void assign(string path, SessionManager session)
        {
            if (string.IsNullOrEmpty(path) || session == null) return;
            int existing;
            // Re-assigning the same session returns early, so no Changed event fires for a no-op.
            if (scripts.TryGetValue(path, out existing) && existing == session.id) return;
            scripts[path] = session.id;
            changed.Trigger(null);
        }

        /// <summary>The session a script runs in: its own, else the active one (made if there is none).</summary>
        public static SessionManager forScript(string path)
        {
            var own = ofScript(path);
            return own != null ? own.Value : active();
        }

        /// <summary>Unregisters a session, with the scripts pointing at it, and stops its host.</summary>
        public static void remove(SessionManager session)
        {
            if (!All.Remove(session)) return;
            foreach (var path in new List<string>(scripts.Keys)) if (scripts[path] == session.id) scripts.Remove(path);
            session.Shutdown();
            changed.Trigger(null);
        }

        public static int count() { return All.Count; }

        /// <summary>Startup restore: replaces the whole script→session map with the persisted one.</summary>
        public static void setScriptSessions(FSharpList<System.Tuple<string, int>> pairs)
        {
            scripts.Clear();
            var rest = pairs;
            // An F# list ends at the empty node whose TailOrNull is null; duplicate paths keep the
            // last pair, so ("a.fsx", 1) then ("a.fsx", 2) maps to 2.
            while (rest.TailOrNull != null) { var p = rest.HeadOrDefault; scripts[p.Item1] = p.Item2; rest = rest.TailOrNull; }
            // Changed fires once, even when the list is empty and the map is simply cleared.
            changed.Trigger(null);
        }

        [Serializable]
        internal sealed class NullFactory : FSharpFunc<int, SessionManager>
        {
            internal static readonly NullFactory Instance = new NullFactory();

            internal NullFactory() { }

            /// <summary>
            /// Always returns null, so while this is the factory GetOrCreate registers nothing.
            /// </summary>
            public override SessionManager Invoke(int id) { return null; }
        }
    }
}
