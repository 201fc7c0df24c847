/*
 * Exposes the vsix Log state under lowercase names; every property reads or writes the same static
 * fields, so both classes always see one shared state.
 */
using System;
using System.Globalization;
using System.IO;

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

    /// <summary>
    /// Appends one time-stamped line; the first write of the process creates the folder. A write
    /// that fails is counted and otherwise ignored.
    /// </summary>
    public static void write(string message) {
      lock (gate) {
        try {
          if (!started) {
            Directory.CreateDirectory(folder);
            started = true;
          }
          File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + message + Environment.NewLine);
          writes = writes + 1;
        } catch (Exception) {
          global::g.u.Interactive.Log.WriteFailures = global::g.u.Interactive.Log.WriteFailures + 1;
        }
      }
    }

    public static void exn(string context, Exception e) => write(context + ": " + e);
  }
}
