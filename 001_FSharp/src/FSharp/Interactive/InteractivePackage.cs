/*
 * Defines the Visual Studio package that loads in the background and registers a menu and a
 * multi-instance tool window. On shutdown it first flags that closing is under way, then saves
 * open windows and transcripts. On disposal it saves transcripts again, shuts down every listed
 * session and then kills the spare. Two helpers ask the shell's solution service for the solution
 * file or directory. The file helper returns null when nothing can be read, while the directory
 * helper falls back to the user profile folder.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using FSharp.Interactive.Ui;
using FSharp.Interactive.Editor;
using Microsoft.VisualStudio;
using System.ComponentModel.Design;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.VisualStudio.ComponentModelHost;
using Microsoft.VisualStudio.Shell.Events;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Utilities.UnifiedSettings;
using CellBarEvents;

namespace FSharp.Interactive
{
    /// <summary>
    /// The tool window opens as a tab docked beside the window named by the given GUID, and the
    /// package auto-loads in the background when the listed UI context becomes active.
    /// </summary>
    [Guid("5d2f8c1a-3b7e-4f60-a9d4-8e1c7b3a2f55")]
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideToolWindow(typeof(InteractiveToolWindow),
        MultiInstances = true,
        Style = VsDockStyle.Tabbed,
        Window = "34E76E81-EE4A-11D0-AE2E-00A0C90FFFC3", // Output window GUID (adjacent tab)
        Orientation = ToolWindowOrientation.Bottom)]
    [ProvideSettingsManifest(PackageRelativeManifestFile = @"UnifiedSettings\registration.json")]
    [ProvideAutoLoad("{E80EF1CB-6D64-4609-8FAA-FEACFD3BC89F}",
        PackageAutoLoadFlags.BackgroundLoad)]
    [Serializable]
    public class InteractivePackage : AsyncPackage
    {
        /// <summary>
        /// Disposed in Dispose when set, and the null-conditional call tolerates a null value.
        /// </summary>
        internal IDisposable settings;

        protected override int QueryClose(out bool canClose)
        {
            // Set before anything is saved, so the flag is already true while open windows are
            // recorded and then torn down.
            ToolWindowIds.shuttingDown = true;
            Commands.saveOpenWindows();
            TranscriptStore.SaveAll();
            // Closing is never vetoed; the result is always S_OK with canClose set to true.
            canClose = true;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Runs once the package auto-loads, then on the main thread: reads the settings and
        /// follows their changes, makes sessions through the session factory, registers the
        /// commands, hooks the build and debugger events, hands the tool windows, inline results
        /// and cell bars their callbacks, follows the editor's colours and the solution, and
        /// reopens the windows that were open at the last close.
        /// </summary>
        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            await JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);
            // The unified settings service is registered under an interop type that no public
            // package carries; it is looked up by name in the interop assembly the shell uses.
            var interop = Array.Find(typeof(AsyncPackage).Assembly.GetReferencedAssemblies(), a => a.Name == "Microsoft.Internal.VisualStudio.Interop");
            var settingsService = interop == null ? null : Type.GetType("Microsoft.Internal.VisualStudio.Shell.Interop.SVsUnifiedSettingsManager, " + interop.FullName);
            if (settingsService != null && await GetServiceAsync(settingsService) is ISettingsManager manager)
            {
                var reader = manager.GetReader();
                Settings.current = Settings.read(reader);
                settings = reader.SubscribeToChanges(_ => JoinableTaskFactory.RunAsync(async () =>
                {
                    await JoinableTaskFactory.SwitchToMainThreadAsync(DisposalToken);
                    Settings.current = Settings.read(reader);
                    Settings.changed.Trigger(Settings.current);
                }), Array.ConvertAll(Settings.names, Settings.key));
            }

            Sessions.factory = new SessionEventBindings.SessionManagerFactory { package = this, uiContext = SynchronizationContext.Current };
            CommonExtensions.AddToObservable(Sessions.Changed, SessionEventBindings.SessionsChangedFunc.Instance);

            var commands = await GetServiceAsync(typeof(IMenuCommandService)) as OleMenuCommandService;
            var priority = await GetServiceAsync(typeof(SVsRegisterPriorityCommandTarget)) as IVsRegisterPriorityCommandTarget;
            Commands.register(this, commands, priority);

            var dte = Commands.dte();
            Commands.buildEvents = dte.Events.BuildEvents;
            Commands.buildEvents.OnBuildProjConfigDone += Commands.ProjectBuiltHandler.Invoke;
            Commands.buildEvents.OnBuildDone += Commands.BuildDoneHandler.Invoke;
            Commands.debuggerEvents = dte.Events.DebuggerEvents;
            Commands.debuggerEvents.OnEnterBreakMode += Commands.skipMovedBinding;

            ToolWindowIds.host = new InteractiveControl.Host(
                Commands.AttachDebuggerRunner.Instance,
                Commands.DetachDebuggerRunner.Instance,
                Commands.DebuggerAttachedPredicate.Instance,
                Commands.DebuggerInDebugModePredicate.Instance,
                Commands.OpenSettingsRunner.Instance,
                Commands.LoadProjectFunction.Instance,
                Commands.NewSessionAndShowRunner.Instance,
                Commands.EditSessionRunner.Instance,
                Commands.CloseSessionRunner.Instance);
            ToolWindowIds.closed = Commands.EndSessionRunner.Instance;
            InlineResults.OnClick = Commands.CellRevealer.Instance;
            CellBar.onRun = Commands.CellBarRunner.Instance;

            // The palette follows the editor's text colours and font.
            var model = await GetServiceAsync(typeof(SComponentModel)) as IComponentModel;
            var formatMap = model.GetService<IClassificationFormatMapService>().GetClassificationFormatMap("text");
            var editorFormatMap = model.GetService<IEditorFormatMapService>().GetEditorFormatMap("text");
            var registry = model.GetService<IClassificationTypeRegistryService>();
            Palette.update(formatMap, editorFormatMap, registry);
            CommonExtensions.AddToObservable(
                RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                    new SessionEventBindings.SubscribeFormatMapChangedFunc(formatMap),
                    new SessionEventBindings.UnsubscribeFormatMapChangedFunc(formatMap),
                    SessionEventBindings.EventArgsHandlerFactory.Instance),
                new SessionEventBindings.RefreshPaletteFunc(formatMap, editorFormatMap, registry));
            CommonExtensions.AddToObservable(
                RuntimeHelpers.CreateEvent<EventHandler<FormatItemsEventArgs>, FormatItemsEventArgs>(
                    new SessionEventBindings.SubscribeFormatItemsChangedFunc(editorFormatMap),
                    new SessionEventBindings.UnsubscribeFormatItemsChangedFunc(editorFormatMap),
                    SessionEventBindings.FormatItemsHandlerFactory.Instance),
                new SessionEventBindings.RefreshPaletteOnFormatItemsFunc(formatMap, editorFormatMap, registry));

            // Transcripts are saved before a solution closes and follow the solution that opens.
            CommonExtensions.AddToObservable(
                RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(
                    SessionEventBindings.SubscribeBeforeCloseSolutionFunc.Instance,
                    SessionEventBindings.UnsubscribeBeforeCloseSolutionFunc.Instance,
                    SessionEventBindings.SolutionEventHandlerFactory.Instance),
                SessionEventBindings.SaveAllTranscriptsFunc.Instance);
            CommonExtensions.AddToObservable(
                RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(
                    SessionEventBindings.SubscribeAfterCloseSolutionFunc.Instance,
                    SessionEventBindings.UnsubscribeAfterCloseSolutionFunc.Instance,
                    SessionEventBindings.SolutionEventHandlerFactoryAfterClose.Instance),
                SessionEventBindings.SolutionChangedFunc.Instance);
            CommonExtensions.AddToObservable(
                RuntimeHelpers.CreateEvent<EventHandler<OpenSolutionEventArgs>, OpenSolutionEventArgs>(
                    SessionEventBindings.SubscribeAfterOpenSolutionFunc.Instance,
                    SessionEventBindings.UnsubscribeAfterOpenSolutionFunc.Instance,
                    SessionEventBindings.OpenSolutionHandlerFactory.Instance),
                SessionEventBindings.SolutionOpenedFunc.Instance);

            Commands.restoreOpenWindows();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                settings?.Dispose();
                // Saves transcripts a second time here, so they are also written on paths that
                // dispose the package without calling QueryClose first.
                TranscriptStore.SaveAll();
                // Shut down all live F# sessions, then kill the spare.
                foreach (var sess in Sessions.ListAll())
                    sess.Shutdown();
                // Runs only after every listed session has been shut down.
                SessionManager.killSpare();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Get the current solution file path from the running Visual Studio instance.
        /// The returned string is null if no solution is open.
        /// </summary>
        internal string solutionFile()
        {
            // Any exception from the solution service becomes a null result rather than a failure.
            try
            {
                var solution =
                    GetGlobalService(typeof(SVsSolution)) as IVsSolution;
                if (solution != null)
                {
                    var solution2 = solution as IVsSolution;
                    string solutionDir, solutionFile, solutionUserOptions;
                    if (ErrorHandler.Succeeded(
                        solution2.GetSolutionInfo(
                            out solutionDir, out solutionFile, out solutionUserOptions)))
                    {
                        // Returns whatever the service reports for the solution file, which can be
                        // empty when no solution is loaded.
                        return solutionFile;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal string solutionDirectory()
        {
            try
            {
                var solution = GetGlobalService(typeof(SVsSolution)) as IVsSolution;
                if (solution != null)
                {
                    string solutionDir, solutionFile, solutionUserOptions;
                    // A successful call with an empty directory is treated like a failure. For
                    // example, with no solution open the directory comes back empty and the method
                    // returns the user profile path.
                    if (ErrorHandler.Succeeded(
                        solution.GetSolutionInfo(out solutionDir, out solutionFile, out solutionUserOptions))
                        && !string.IsNullOrEmpty(solutionDir))
                    {
                        return solutionDir;
                    }
                    // No solution open — fall back to the user profile
                    return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                }
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
            catch (Exception)
            {
                // Every failure path ends in the user profile folder, so callers get a usable
                // directory instead of null.
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
        }
    }
}
