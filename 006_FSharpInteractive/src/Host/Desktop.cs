/*
 * Finds the reference assemblies of a targeting pack and waits on a handle without freezing
 * Windows UI. referencePack climbs from the running runtime folder to the dotnet root. It then
 * picks a version folder under packs and the last target folder under its ref folder, giving None
 * if any step finds nothing. waitDispatching drives the Win32 calls in Native and pumps messages
 * between waits.
 */
namespace FSharp.Interactive.Host;

using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.FSharp.Core;

/// <summary>Helpers for hosting Windows desktop UI code.</summary>
internal static class Desktop {
    /// <summary>Finds the reference assemblies of a targeting pack that matches the running runtime.</summary>
    internal static FSharpOption<string> referencePack(string pack) {
        // The running runtime, e.g. ...\dotnet\shared\Microsoft.NETCore.App\10.0.7
        var runtimeDir = new DirectoryInfo(RuntimeEnvironment.GetRuntimeDirectory().TrimEnd('\\', '/'));
        var version = runtimeDir.Name;
        // Three parents up from shared\Microsoft.NETCore.App\10.0.7 is the dotnet root, so packs
        // sits beside shared.
        var packsDir = Path.Combine(runtimeDir.Parent.Parent.Parent.FullName, "packs", pack);

        // Take the exact version match, else the newest version with the same major version
        string refDir;
        if (Directory.Exists(Path.Combine(packsDir, version))) {
            refDir = Path.Combine(packsDir, version);
        } else if (Directory.Exists(packsDir)) {
            // The trailing dot keeps version 10 from matching folders such as 100.0.1.
            var major = version.Split('.')[0] + ".";

            // Folders are sorted as versions, not strings, so 10.0.10 beats 10.0.9; if nothing
            // matches, refDir is null.
            refDir = Directory.GetDirectories(packsDir)
                .Where(d => Path.GetFileName(d).StartsWith(major, StringComparison.Ordinal))
                .OrderByDescending(folderVersion)
                .FirstOrDefault();
        } else {
            refDir = null;
        }

        // The pack's ref folder, if it exists
        var versionRef = refDir == null ? null : Path.Combine(refDir, "ref");
        if (versionRef == null || !Directory.Exists(versionRef)) {
            return null;
        }

        // The last target folder under ref, by ordinal name
        var target = Directory.GetDirectories(versionRef)
            .OrderByDescending(d => Path.GetFileName(d), StringComparer.Ordinal)
            .FirstOrDefault();
        // F# treats a null option as None, so both null returns read as None to F# callers.
        return target == null ? null : FSharpOption<string>.Some(target);
    }

    /// <summary>Reads the version from a folder name such as <c>10.0.7</c> or <c>10.0.0-preview</c>.</summary>
    private static Version folderVersion(string dir) {
        // Anything after a dash is dropped, so 10.0.0-preview sorts as 10.0.0; a name that does
        // not parse yields 0.0, which sorts after every parsed version.
        return Version.TryParse(Path.GetFileName(dir).Split('-')[0], out var v) ? v : new Version();
    }

    /// <summary>Pump messages while waiting for <paramref name="signal"/></summary>
    /// <remarks><para>A blocking <c>WaitOne</c> on the UI thread stops WinForms/WPF paint and input. Pump instead
    /// so timers and UI events keep flowing and the form stays responsive while the wait goes on.</para></remarks>
    internal static void waitDispatching(WaitHandle signal) {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {

            // The raw handle is not reference counted, so signal must stay open until the wait
            // ends.
            var handles = new IntPtr[] { signal.SafeWaitHandle.DangerousGetHandle() };

            var released = false;
            while (!released) {
                // One handle, no timeout, wake on any input (QS_ALLINPUT) or on input already
                // queued (MWMO_INPUTAVAILABLE); 0 means the handle was signaled, 1 means input is
                // waiting.
                switch (Native.MsgWaitForMultipleObjectsEx(1u, handles, UInt32.MaxValue, 0x04FFu, 4u)) {
                case 0u:
                    // the signal was released
                    released = true;
                    break;
                case 1u:
                    // A message arrived — pump it so UI events run.
                    var msg = new Native.MSG();
                    // The final 1 is PM_REMOVE; every queued message is drained, or
                    // MWMO_INPUTAVAILABLE would wake again at once for the same input.
                    while (Native.PeekMessageW(ref msg, IntPtr.Zero, 0u, 0u, 1u)) {
                        Native.TranslateMessage(ref msg);
                        Native.DispatchMessageW(ref msg);
                    }
                    break;
                default:
                    // MsgWaitForMultipleObjectsEx failed; fall back to polling.
                    if (signal.WaitOne(0)) {
                        released = true;
                    } else {
                        Thread.Sleep(10);
                    }
                    break;
                }
            }
        } else {
            // No message pump elsewhere for now.
            signal.WaitOne();
        }
    }

    internal static class Native {

        /// <summary>
        /// Field order must match the Win32 MSG layout; x and y hold the cursor point.
        /// </summary>
        internal struct MSG {
            internal IntPtr hwnd;
            internal uint message;
            internal IntPtr wParam;
            internal IntPtr lParam;
            internal uint time;
            internal int x;
            internal int y;
        }

        [DllImport("user32.dll")]
        internal static extern bool PeekMessageW(ref MSG msg, IntPtr hwnd, uint min, uint max, uint remove);

        [DllImport("user32.dll")]
        internal static extern bool TranslateMessage(ref MSG msg);

        [DllImport("user32.dll")]
        internal static extern IntPtr DispatchMessageW(ref MSG msg);

        [DllImport("user32.dll")]
        internal static extern uint MsgWaitForMultipleObjectsEx(uint count, IntPtr[] handles, uint milliseconds, uint wakeMask, uint flags);
    }
}
