/*
 * Exposes the vsix Log state under lowercase names; every property reads or writes the same static
 * fields, so both classes always see one shared state.
 */
namespace FSharp.Interactive {
  public static class Log {
    public static string folder => global::g.u.Interactive.Log.Folder;

    public static string path => global::g.u.Interactive.Log.LogPath;

    internal static object gate => global::g.u.Interactive.Log.Gate;

    internal static bool started {
      get => global::g.u.Interactive.Log.Started;
      set => global::g.u.Interactive.Log.Started = value;
    }

    internal static int writes {
      get => global::g.u.Interactive.Log.Writes;
      set => global::g.u.Interactive.Log.Writes = value;
    }
  }
}
