/*
 * On disposal, the package releases its settings handle and shuts down the shared session manager.
 * solutionDirectory supplies each new session's starting folder, preferring the open solution's
 * directory and falling back to the user profile.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using FSharp.Interactive.Ui;

namespace FSharp.Interactive
{
    /// <summary>
    /// F# Interactive for Visual Studio: a tool window hosting persistent
    /// fsi sessions, with inline results from send commands in the editor.
    /// </summary>
    [Serializable]
    [Guid("5d2f8c1a-3b7e-4f60-a9d4-8e1c7b3a2f55")]
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideToolWindow(typeof(InteractiveToolWindow), Style = VsDockStyle.Tabbed, Window = "34E76E81-EE4A-11D0-AE2E-00A0C90FFFC3", Orientation = ToolWindowOrientation.Bottom)]
    [ProvideSettingsManifest]
    [ProvideAutoLoad("{E80EF1CB-6D64-4609-8FAA-FEACFD3BC89F}", PackageAutoLoadFlags.BackgroundLoad)]
    public class InteractivePackage : AsyncPackage
    {
        IDisposable settings;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both calls tolerate null, and only managed disposal releases them.
                settings?.Dispose();
                SessionManager.Instance?.Shutdown();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Where a session opens: the open solution's directory, else
        /// <c>%userprofile%</c> when nothing is open. Every call returns the
        /// current place, so a solution opened or closed between sessions moves
        /// the next one with it.
        /// </summary>
        internal string solutionDirectory()
        {
            try
            {
                // Any failed HRESULT or empty directory, as when no solution is open, falls
                // through to the profile.
                if (GetGlobalService(typeof(SVsSolution)) is IVsSolution solution
                    && Microsoft.VisualStudio.ErrorHandler.Succeeded(solution.GetSolutionInfo(out var directory, out _, out _)))
                    if (!String.IsNullOrEmpty(directory)) return directory;

                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
            catch (Exception)
            {
                // Degrade to the profile rather than leaving the startup path unset.
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
        }

    }
}
