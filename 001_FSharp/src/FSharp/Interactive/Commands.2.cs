/*
 * Implements the editor commands of the interactive tool. They find the active F# view, choose a
 * span and send it to the shared SessionManager. They also build a project and load a shadow copy
 * of its output, and manage breakpoints through the DTE debugger. Most entry points start from
 * activeFSharpView or showWindow, and code goes either to the tool window's control or straight to
 * SessionManager.Instance.Execute. Debugger state is read through dte(), and isDebuggerAttached
 * caches its answer briefly for IsDebuggingFunc. Commands are registered through addCommand, which
 * logs handler failures, while PriorityTarget claims built-in command IDs whenever the acm setting
 * is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using EnvDTE;
using EnvDTE80;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.ComponentModelHost;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using FSharp.Interactive.Ui;

namespace FSharp.Interactive
{
    public static partial class Commands
    {
        /// <summary>
        /// Compared with Project.Kind by EnumerateProjects to tell folders, which are descended
        /// into, from projects; the comparison is ordinal and case-sensitive, so Kind must come
        /// back in exactly this form.
        /// </summary>
        private const string SolutionFolderKind = "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}";

        /// <summary>
        /// showWindow calls FindToolWindow on this package, so it has to be assigned before the
        /// first command that shows the window runs.
        /// </summary>
        internal static AsyncPackage package
        {
            get { return global::g.l.Interactive.Commands.PackageInstance; }
            set { global::g.l.Interactive.Commands.PackageInstance = value; }
        }

        /// <summary>
        /// Fetched anew on every call rather than stored; activeFSharpView uses it to reach the
        /// editor adapters service.
        /// </summary>
        internal static IComponentModel componentModel()
        {
            return (IComponentModel)Package.GetGlobalService(typeof(SComponentModel));
        }

        /// <summary>
        /// Every debugger, solution and build query in these commands goes through this automation
        /// object, looked up again on each call.
        /// </summary>
        internal static DTE2 dte()
        {
            return (DTE2)Package.GetGlobalService(typeof(DTE));
        }

        /// Shows the tool window, activating it when asked, and returns it. Must be called on the
        /// main thread.
        public static FSharpOption<InteractiveToolWindow> showWindow(bool activate)
        {
            // Throws at once when called off the UI thread, so send, evaluate and loadProject,
            // which all call this, must run on it as well.
            ThreadHelper.ThrowIfNotOnUIThread("showWindow");

            // The true argument creates the window when it does not exist yet; instance 0 is
            // always used, so every caller gets the same window.
            var instance = package.FindToolWindow(typeof(InteractiveToolWindow), 0, true) as InteractiveToolWindow;

            // Returns null, which F# reads as None, when the window cannot be created or has no
            // frame; callers check for null before using .Value.
            if (instance == null || instance.Frame == null)
            {
                return null;
            }

            var frame = (IVsWindowFrame)instance.Frame;

            // Activating shows the frame and moves keyboard focus into the input box when the
            // control exists; the other path only makes it visible, so the editor keeps focus
            // while code is sent.
            if (activate)
            {
                frame.Show();
                var control = instance.Control;

                if (control != null)
                {
                    control.FocusInput();
                }
            }
            else
            {
                frame.ShowNoActivate();
            }

            return FSharpOption<InteractiveToolWindow>.Some(instance);
        }

        /// The text view of the active document, when it is an F# file.
        public static FSharpOption<Tuple<IWpfTextView, string>> activeFSharpView()
        {
            // Any failure, including a missing service, is logged and turned into None, so status
            // queries that call this never throw from here.
            try
            {
                var textManager = Package.GetGlobalService(typeof(SVsTextManager)) as IVsTextManager;

                if (textManager == null)
                {
                    return null;
                }

                IVsTextView vsView;

                // Passing 1 asks only for a view that has focus; a failing HRESULT and a missing
                // view both give None.
                if (!ErrorHandler.Succeeded(textManager.GetActiveView(1, null, out vsView)) || vsView == null)
                {
                    return null;
                }

                var factory = componentModel().GetService<IVsEditorAdaptersFactoryService>();
                var view = factory.GetWpfTextView(vsView);

                // Only buffers whose content type is or derives from F# pass; any other active
                // editor gives None.
                if (view == null || !view.TextBuffer.ContentType.IsOfType("F#"))
                {
                    return null;
                }

                ITextDocument document;

                // The path comes from the text document attached to the buffer; a buffer with no
                // such document gives None even though it is F#.
                if (view.TextBuffer.Properties.TryGetProperty(typeof(ITextDocument), out document))
                {
                    return FSharpOption<Tuple<IWpfTextView, string>>.Some(Tuple.Create(view, document.FilePath));
                }

                return null;
            }
            catch (Exception ex)
            {
                Log.exn("active view", ex);
                return null;
            }
        }

        // Whether a debugger is attached is a cross-process COM call, so the answer is cached
        // for a moment.
        internal static DateTime attachedCheck
        {
            get { return global::g.l.Interactive.Commands.StartTime; }
            set { global::g.l.Interactive.Commands.StartTime = value; }
        }

        internal static bool attachedCache
        {
            get { return global::g.l.Interactive.Commands.IsInitialized; }
            set { global::g.l.Interactive.Commands.IsInitialized = value; }
        }

        /// <summary>
        /// Within 900 ms of the last check the cached answer is returned. Example: checks at t=0
        /// and t=500 ms both use the answer computed at t=0, while a check at t=950 ms queries the
        /// debugger again.
        /// </summary>
        public static bool isDebuggerAttached()
        {
            if ((DateTime.Now - attachedCheck).TotalMilliseconds < 900.0)
            {
                return attachedCache;
            }

            // The time is stamped before the query, so a slow or failing query still counts as a
            // fresh check and is not repeated for 900 ms.
            attachedCheck = DateTime.Now;

            var session = SessionManager.Instance;
            bool attached;

            // With no session, or a session that has no process ID yet, nothing can be attached
            // and the debugger is not asked.
            if (session == null || session.ProcessId == null)
            {
                attached = false;
            }
            else
            {
                var pid = session.ProcessId.Value;

                try
                {
                    var processes = dte().Debugger.DebuggedProcesses;

                    // Attached means the session's process ID is among the processes the IDE is
                    // debugging; any COM failure counts as not attached.
                    attached = processes != null && processes.Cast<Process>().Any(p => p.ProcessID == pid);
                }
                catch (Exception)
                {
                    attached = false;
                }
            }

            attachedCache = attached;
            return attachedCache;
        }

        /// Resolves once the session settles: true when it can run code, false when it has stopped.
        internal static Task<bool> whenReady(SessionManager session)
        {
            // Subscribes first and only then checks the current state, so a change landing between
            // the two cannot be missed; TrySetResult makes a second signal from either path
            // harmless.
            var ready = new TaskCompletionSource<bool>();

            var subscription =
                CommonExtensions.SubscribeToObservable<SessionState>(
                    session.stateChanged.Publish,
                    FuncConvert.FromAction<SessionState>(_ => SignalReady(session, ready)));

            SignalReady(session, ready);

            // The continuation disposes the subscription once the task resolves and passes the
            // same bool on; while the state stays Starting, the task stays pending and the
            // subscription stays alive.
            return ready.Task.ContinueWith(t =>
            {
                subscription.Dispose();
                return t.Result;
            });
        }

        /// <summary>
        /// Stopped resolves to false and any state other than Starting or Stopped resolves to true;
        /// Starting leaves the task unresolved until a later change.
        /// </summary>
        internal static void SignalReady(SessionManager session, TaskCompletionSource<bool> ready)
        {
            var state = session.state;

            if (state.IsStopped)
            {
                ready.TrySetResult(false);
            }
            else if (!state.IsStarting)
            {
                ready.TrySetResult(true);
            }
        }

        /// When a breakpoint hit in the session's process is bound away from the line it was set
        /// on, while another binding sits on that line, disables the moved binding and goes on.
        internal static void skipMovedBinding(dbgEventReason reason, ref dbgExecutionAction action)
        {
            // Only breakpoint events are examined; for every other event the action the debugger
            // passed in is kept.
            if (reason != dbgEventReason.dbgEventReasonBreakpoint)
            {
                return;
            }

            try
            {
                var debugger = dte().Debugger;
                var session = SessionManager.Instance;
                var current = debugger.CurrentProcess;

                // Breaks in other debugged processes are left alone: the process now in the
                // debugger must be the session's own process.
                var mine =
                    session != null
                    && current != null
                    && session.ProcessId != null
                    && session.ProcessId.Value == current.ProcessID;

                var hit = debugger.BreakpointLastHit;

                if (hit == null || !mine)
                {
                    return;
                }

                var parent = hit.Parent;

                // A breakpoint set on one line can have several child bindings; a hit on the same
                // line as its parent is where the user asked to stop, so it stops as usual.
                if (parent == null || hit.FileLine == parent.FileLine)
                {
                    return;
                }

                if (parent.Children.Cast<Breakpoint>().Any(b => b.FileLine == parent.FileLine))
                {
                    Log.write(
                        "skipped a moved breakpoint location: line "
                        + parent.FileLine.ToString(CultureInfo.InvariantCulture)
                        + " bound at "
                        + hit.FileLine.ToString(CultureInfo.InvariantCulture)
                        + " in "
                        + hit.FunctionName);

                    // Disabling the binding keeps it from stopping again, and setting the ref
                    // action to Go resumes execution instead of staying in break mode.
                    hit.Enabled = false;
                    action = dbgExecutionAction.dbgExecutionActionGo;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, leaving the action as the debugger passed it in.
                Log.exn("breakpoint filter", ex);
            }
        }

        // Kept referenced so the breakpoint filter stays subscribed.
        internal static DebuggerEvents debuggerEvents
        {
            get { return global::g.l.Interactive.Commands.DebuggerEventSource; }
            set { global::g.l.Interactive.Commands.DebuggerEventSource = value; }
        }

        /// Whether an enabled breakpoint lies in the file between the given lines.
        internal static bool hasBreakpoint(string path, int first, int last)
        {
            try
            {
                // Paths are compared case-insensitively and lines inclusively at both ends, so
                // first 3 and last 5 match breakpoints on 3, 4 or 5; disabled breakpoints are
                // ignored and any automation failure gives false.
                var breakpoints = dte().Debugger.Breakpoints;

                return breakpoints.Cast<Breakpoint>().Any(b =>
                    b.Enabled
                    && string.Equals(b.File, path, StringComparison.OrdinalIgnoreCase)
                    && b.FileLine >= first
                    && b.FileLine <= last);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// Sets a breakpoint at the line and returns an action that removes it once the cell has
        /// finished.
        internal static FSharpFunc<Cell, Unit> temporaryBreakpoint(string path, int line)
        {
            try
            {
                // Adds a breakpoint by file and line at column 1, with no function name,
                // condition, language, data or hit count.
                var added =
                    dte().Debugger.Breakpoints.Add(
                        "",
                        path,
                        line,
                        1,
                        "",
                        dbgBreakpointConditionType.dbgBreakpointConditionTypeWhenTrue,
                        "",
                        "",
                        1,
                        "",
                        0,
                        dbgHitCountType.dbgHitCountTypeNone);

                // The breakpoints created are copied into an array, so the closure below deletes
                // exactly these and never ones the user adds later.
                var breakpoints = added.Cast<Breakpoint>().ToArray();

                // The returned function takes the cell the code runs in: a cell already finished
                // deletes the breakpoints at once, otherwise a handler on the cell's changes
                // deletes them when the cell reaches Finished.
                return FuncConvert.FromAction<Cell>(cell =>
                {
                    if (cell.currentState.IsFinished)
                    {
                        DeleteBreakpoints(breakpoints);
                        return;
                    }

                    CommonExtensions.AddToObservable<Unit>(
                        cell.changed.Publish,
                        FuncConvert.FromAction<Unit>(_ =>
                        {
                            if (cell.currentState.IsFinished)
                            {
                                DeleteBreakpoints(breakpoints);
                            }
                        }));
                });
            }
            catch (Exception ex)
            {
                // When the breakpoint cannot be added, a function that does nothing is returned,
                // so callers apply the result without checking.
                Log.exn("breakpoint", ex);
                return FuncConvert.FromAction<Cell>(_ => { });
            }
        }

        internal static void DeleteBreakpoints(Breakpoint[] breakpoints)
        {
            // Each delete is tried on its own, so one breakpoint that fails to delete does not
            // stop the rest from being removed.
            foreach (var b in breakpoints)
            {
                try
                {
                    b.Delete();
                }
                catch (Exception)
                {
                }
            }
        }

        /// Sends the span to the interactive session and inserts its result in the buffer.
        internal static Cell run(IWpfTextView view, string path, SnapshotSpan span, bool debug)
        {
            var snapshot = span.Snapshot;
            // Snapshot lines are zero-based, while Origin gets one-based line numbers.
            var startLine = snapshot.GetLineNumberFromPosition(span.Start.Position) + 1;

            var endPosition = span.Length > 0 ? span.End.Position - 1 : span.End.Position;
            var endLine = snapshot.GetLineNumberFromPosition(Math.Max(span.Start.Position, endPosition)) + 1;

            var code = span.GetText();
            var origin = new Origin(path, startLine, endLine);

            // The cell is handed to this view's inline results together with its span, when the
            // view has them, and is returned to the caller.
            var cell = SessionManager.Instance.Execute(code, origin, debug);

            // TryGet gives null for a view without inline results; the code still runs, but
            // nothing is shown in the buffer.
            var inlineResults = FSharp.Interactive.Editor.InlineResults.TryGet(view);

            if (inlineResults != null)
            {
                inlineResults.Sent(cell, span);
            }

            return cell;
        }

        public static void send(SendMode mode)
        {
            // Does nothing when the active document is not an F# view, when sendSpan finds nothing
            // for the mode, or when the chosen text is blank.
            var active = activeFSharpView();

            if (active == null)
            {
                return;
            }

            var view = active.Value.Item1;
            var path = active.Value.Item2;

            var selected = sendSpan(view, mode);

            if (selected == null)
            {
                return;
            }

            var span = selected.Value.Item1;

            if (string.IsNullOrWhiteSpace(span.GetText()))
            {
                return;
            }

            var advance = selected.Value.Item2;

            // The window is shown without taking focus, so the caret stays in the editor where
            // moveCaretPast may move it.
            showWindow(false);
            run(view, path, span, false);

            // The caret moves past the sent span only when sendSpan asked for it and the acr
            // setting is on.
            if (advance && Settings.current.acr)
            {
                moveCaretPast(view, span);
            }
        }

        public static void evaluate(string code)
        {
            // With no code, the command means "show the window". Otherwise the code runs in the
            // window, or straight in the session when there is no control to run it.
            if (string.IsNullOrWhiteSpace(code))
            {
                showWindow(true);
                return;
            }

            var window = showWindow(false);

            if (window != null && window.Value.Control != null)
            {
                window.Value.Control.Run(code);
                return;
            }

            // A null origin is passed because typed code has no file or lines behind it.
            SessionManager.Instance.Execute(code, null, false);
        }

        /// The session generation each project was last loaded into, keyed by project path.
        internal static Dictionary<string, int> loadedProjects
        {
            // LoadAssembly compares the stored generation with session.generation to tell whether
            // a project went into the session that is still running.
            get { return global::g.l.Interactive.Commands.CommandIndex; }
        }

        /// Finds the project named `name` in the solution, looking inside solution folders.
        internal static FSharpOption<Project> projectNamed(string name)
        {
            // Only the requested name is trimmed and the match ignores case; when names repeat,
            // the first in solution order wins.
            var found =
                SolutionProjects()
                    .FirstOrDefault(p => string.Equals(p.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));

            return found == null ? null : FSharpOption<Project>.Some(found);
        }

        /// <summary>
        /// Lazily walks the top-level entries of the solution and flattens solution folders through
        /// EnumerateProjects.
        /// </summary>
        private static IEnumerable<Project> SolutionProjects()
        {
            foreach (Project project in dte().Solution.Projects)
            {
                foreach (var p in EnumerateProjects(project))
                {
                    yield return p;
                }
            }
        }

        internal static IEnumerable<Project> EnumerateProjects(Project p)
        {
            // Solution folders are descended recursively through each item's SubProject; items
            // without one are skipped.
            if (string.Equals(p.Kind, SolutionFolderKind))
            {
                foreach (ProjectItem item in p.ProjectItems)
                {
                    var child = item.SubProject;

                    if (child == null)
                    {
                        continue;
                    }

                    foreach (var project in EnumerateProjects(child))
                    {
                        yield return project;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(p.FullName))
            {
                yield return p;
            }
        }

        /// The project selected in Solution Explorer.
        internal static FSharpOption<Project> selectedProject()
        {
            // ActiveSolutionProjects comes back untyped; only its first entry is used, and only
            // when it is a Project with a file path.
            var startups = dte().ActiveSolutionProjects as Array;

            if (startups != null && startups.Length > 0)
            {
                var p = startups.GetValue(0) as Project;

                if (p != null && !string.IsNullOrEmpty(p.FullName))
                {
                    return FSharpOption<Project>.Some(p);
                }

                return null;
            }

            return null;
        }

        /// Where the build of the project places its assembly.
        internal static FSharpOption<string> outputAssembly(Project p)
        {
            // The path joins the project folder, the active configuration's OutputPath and a file
            // name. Example: a project in C:\src\App with OutputPath bin\Debug\ and AssemblyName
            // App gives C:\src\App\bin\Debug\App.dll.
            var folder = Path.GetDirectoryName(p.FullName);
            var output = property(p.ConfigurationManager.ActiveConfiguration.Properties, "OutputPath");

            string name;
            var fileName = property(p.Properties, "OutputFileName");

            // OutputFileName is used when set; otherwise AssemblyName plus .dll, and when that is
            // empty too, the project name plus .dll.
            if (!string.IsNullOrEmpty(fileName))
            {
                name = fileName;
            }
            else
            {
                var assemblyName = property(p.Properties, "AssemblyName");

                name = string.IsNullOrEmpty(assemblyName) ? p.Name + ".dll" : assemblyName + ".dll";
            }

            // Without an OutputPath there is no folder to look in, so None is returned even when a
            // file name was found.
            if (string.IsNullOrEmpty(output))
            {
                return null;
            }

            // GetFullPath resolves relative parts such as .. that OutputPath may contain.
            return FSharpOption<string>.Some(Path.GetFullPath(Path.Combine(folder, output, name)));
        }

        /// Builds the project, then loads a copy of its output into the interactive session.
        public static void loadProject(string name)
        {
            var session = SessionManager.Instance;
            // The window is shown with focus before anything else, and the same window later runs
            // the load code.
            var window = showWindow(true);

            // A blank name means the project selected in Solution Explorer; any other name is
            // looked up in the solution.
            var found = string.IsNullOrWhiteSpace(name) ? selectedProject() : projectNamed(name);

            if (found == null)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    ReportLoadError(session, "Select a project in Solution Explorer to load it into F# Interactive.");
                }
                else
                {
                    ReportLoadError(session, "There is no project named " + name.Trim() + ".");
                }

                return;
            }

            var p = found.Value;
            var solutionBuild = dte().Solution.SolutionBuild;

            session.notice(NoticeKind.Info, "Building " + p.Name + "…", "");

            // The final true waits for the build to finish, so LastBuildInfo below describes this
            // build.
            solutionBuild.BuildProject(solutionBuild.ActiveConfiguration.Name, p.UniqueName, true);

            // LastBuildInfo counts the projects that failed to build; any value but 0 stops the
            // load.
            if (solutionBuild.LastBuildInfo != 0)
            {
                ReportLoadError(session, "The build of " + p.Name + " failed. See the Error List.");
                return;
            }

            var output = outputAssembly(p);

            if (output == null)
            {
                ReportLoadError(session, "Cannot find the output of " + p.Name + ".");
                return;
            }

            var assembly = output.Value;

            // Only an existing file is loaded; a missing one is reported with its full computed
            // path.
            if (File.Exists(assembly))
            {
                LoadAssembly(session, window, p, assembly);
                return;
            }

            ReportLoadError(session, "The build of " + p.Name + " has no " + assembly + ".");
        }

        /// <summary>
        /// Every load failure goes both to the log and to the session as an error notice.
        /// </summary>
        internal static void ReportLoadError(SessionManager session, string text)
        {
            Log.write("load project: " + text);
            session.notice(NoticeKind.Error, text, "");
        }

        internal static void LoadAssembly(SessionManager session, FSharpOption<InteractiveToolWindow> window, Project p, string assembly)
        {
            // A .NET Framework target only adds a warning; the load goes on.
            var tfm = property(p.Properties, "TargetFrameworkMoniker");

            if (tfm != null && tfm.StartsWith(".NETFramework", StringComparison.OrdinalIgnoreCase))
            {
                session.notice(
                    NoticeKind.Warning,
                    p.Name + " is built for .NET Framework. F# Interactive runs on .NET, so some of its code can fail.",
                    "");
            }

            // A project already loaded into this same session is loaded again into a fresh one.
            int generation;

            // The reset happens only when the stored generation equals the current one and the
            // session is not stopped; a stopped session or a newer generation loads with no reset.
            if (loadedProjects.TryGetValue(p.FullName, out generation)
                && generation == session.generation
                && !session.state.Equals(SessionState.Stopped))
            {
                session.Reset(null);
                session.notice(NoticeKind.Info, "The session was reset to load the new build of " + p.Name + ".", "");
            }

            var folder =
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "FSharpInteractive",
                    "projects");

            // The build output folder is copied under local application data, and the load code
            // points to the assembly in that copy rather than in the build folder.
            var copy = FSharp.Interactive.Logic.Projects.shadowCopy(folder, p.Name, Path.GetDirectoryName(assembly));

            // Package references are read from the project file's text, with versions resolved
            // through centralVersions for that project path.
            var references =
                FSharp.Interactive.Logic.Projects.packageReferences(
                    File.ReadAllText(p.FullName),
                    FSharp.Interactive.Logic.Projects.centralVersions(p.FullName));

            var code =
                FSharp.Interactive.Logic.Projects.loadCode(
                    p.Name,
                    references,
                    Path.Combine(copy, Path.GetFileName(assembly)));

            // As in evaluate, the code runs through the window's control when there is one, else
            // straight in the session.
            if (window != null && window.Value.Control != null)
            {
                window.Value.Control.Run(code);
            }
            else
            {
                session.Execute(code, null, false);
            }

            // Recorded after the code is sent, so loading this project again in the same
            // generation resets the session first.
            loadedProjects[p.FullName] = session.generation;
        }

        /// Opens the settings page, falling back to the options dialog.
        internal static void openSettings()
        {
            try
            {
                // The first attempt opens a specific page by name; if it fails, the dialog opens
                // at its default page, and a second failure is only logged.
                dte().ExecuteCommand("Tools.Options", "languages.fsharp.modernInteractive");
            }
            catch (Exception)
            {
                try
                {
                    dte().ExecuteCommand("Tools.Options", "");
                }
                catch (Exception ex)
                {
                    Log.exn("settings", ex);
                }
            }
        }

        /// Registers a command of this package's command set, logging what its handler throws.
        internal static void addCommand(
            OleMenuCommandService service,
            int id,
            FSharpFunc<Unit, Unit> handler,
            FSharpOption<FSharpFunc<OleMenuCommand, Unit>> status)
        {
            // The handler runs inside a catch, so an exception is logged with the command ID
            // instead of reaching the shell.
            var command =
                new OleMenuCommand(
                    (sender, args) =>
                    {
                        try
                        {
                            handler.Invoke(null);
                        }
                        catch (Exception ex)
                        {
                            Log.exn("command " + id.ToString(CultureInfo.InvariantCulture), ex);
                        }
                    },
                    new CommandID(Ids.CmdSet, id));

            // Without a status function the command keeps OleMenuCommand's default state; with
            // one, the function runs before every status query for this command.
            if (status != null)
            {
                var update = status.Value;
                command.BeforeQueryStatus += (sender, args) => update.Invoke(command);
            }

            service.AddCommand(command);
        }

        internal static void ReplStatusUpdater(OleMenuCommand command)
        {
            // Shown and enabled only for an F# editor while acm is off; when acm is on,
            // PriorityTarget handles the built-in commands instead.
            var visible = activeFSharpView() != null && !Settings.current.acm;

            command.Visible = visible;
            command.Enabled = visible;
        }

        internal static void ScriptStatusUpdater(OleMenuCommand command)
        {
            var active = activeFSharpView();
            // Limited to active F# files whose path ends in .fsx, compared case-insensitively.
            var visible = active != null && active.Value.Item2.EndsWith(".fsx", StringComparison.OrdinalIgnoreCase);

            command.Visible = visible;
            command.Enabled = visible;
        }

        internal static void EvaluateHandler(object sender, EventArgs args)
        {
            try
            {
                var commandArgs = args as OleMenuCmdEventArgs;

                // A string argument is run as code; no argument or a non-string one becomes an
                // empty evaluate, which only shows the window.
                if (commandArgs != null && commandArgs.InValue is string code)
                {
                    evaluate(code);
                }
                else
                {
                    evaluate("");
                }
            }
            catch (Exception ex)
            {
                Log.exn("evaluate", ex);
            }
        }

        internal static void LoadProjectHandler(object sender, EventArgs args)
        {
            try
            {
                var commandArgs = args as OleMenuCmdEventArgs;

                // A string argument is taken as a project name; otherwise the project selected in
                // Solution Explorer is loaded.
                if (commandArgs != null && commandArgs.InValue is string name)
                {
                    loadProject(name);
                }
                else
                {
                    loadProject("");
                }
            }
            catch (Exception ex)
            {
                // Besides logging, the failure is shown in the session as an error notice, with
                // the full exception text as its second string.
                Log.exn("load project", ex);
                SessionManager.Instance.notice(NoticeKind.Error, "Cannot load the project: " + ex.Message, ex.ToString());
            }
        }

        internal static bool IsDebuggingFunc()
        {
            try
            {
                // True only when the session's process is being debugged and the debugger is at a
                // break; when not attached, the mode is never queried.
                return isDebuggerAttached() && dte().Debugger.CurrentMode == dbgDebugMode.dbgBreakMode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Three fixed instances with tags 0, 1 and 2 stand for Selection, Line and File; equality,
        /// hashing and ordering all use the tag, so Selection &lt; Line &lt; File.
        /// </summary>
        public sealed class SendMode : IEquatable<SendMode>, IComparable<SendMode>, IComparable
        {
            private readonly int tag;

            private static readonly SendMode selection = new SendMode(0);
            private static readonly SendMode line = new SendMode(1);
            private static readonly SendMode file = new SendMode(2);

            internal SendMode(int tag)
            {
                this.tag = tag;
            }

            public static SendMode Selection => selection;

            public bool IsSelection => Tag == 0;

            public static SendMode Line => line;

            public bool IsLine => Tag == 1;

            public static SendMode File => file;

            public bool IsFile => Tag == 2;

            public int Tag => tag;

            public override string ToString()
            {
                switch (tag)
                {
                    case 0:
                        return "Selection";
                    case 1:
                        return "Line";
                    default:
                        return "File";
                }
            }

            public int CompareTo(SendMode other)
            {
                if (other == null)
                {
                    return 1;
                }

                // With tags 0 to 2, the difference stays between -2 and 2; a null other sorts
                // before every instance.
                return tag - other.tag;
            }

            public int CompareTo(object obj)
            {
                // A non-SendMode argument throws InvalidCastException, while null reaches the null
                // case above.
                return CompareTo((SendMode)obj);
            }

            public bool Equals(SendMode other)
            {
                return other != null && tag == other.tag;
            }

            public override bool Equals(object obj)
            {
                var other = obj as SendMode;
                return other != null && Equals(other);
            }

            public override int GetHashCode()
            {
                return tag;
            }
        }

        /// Takes over the built-in interactive commands while the setting asks for it.
        internal partial class PriorityTarget : IOleCommandTarget
        {
            /// <summary>
            /// The HRESULT constant is unsigned, so it is reinterpreted as a negative int without
            /// overflow checking.
            /// </summary>
            private static readonly int NotSupported =
                unchecked((int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED);

            int IOleCommandTarget.QueryStatus(ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr pCmdText)
            {
                // Only the first command in the query is inspected; claimed commands report as
                // supported and enabled, and anything else is declined so other command targets
                // can answer.
                if (isOurs(pguidCmdGroup) && cCmds > 0u && handles(pguidCmdGroup, prgCmds[0].cmdID))
                {
                    prgCmds[0].cmdf = (uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
                    return VSConstants.S_OK;
                }

                return NotSupported;
            }

            int IOleCommandTarget.Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
            {
                // Exec applies the same test as QueryStatus, so an unclaimed command is declined
                // here too.
                if (!(isOurs(pguidCmdGroup) && handles(pguidCmdGroup, nCmdID)))
                {
                    return NotSupported;
                }

                try
                {
                    var group = pguidCmdGroup;

                    if (group == Ids.VsStd11)
                    {
                        // Within VsStd11, handles lets only 24 to 27 through, so the final else is
                        // 27, which resets the session.
                        if (nCmdID == 24u)
                        {
                            send(SendMode.Selection);
                        }
                        else if (nCmdID == 25u)
                        {
                            send(SendMode.Line);
                        }
                        else if (nCmdID == 26u)
                        {
                            SessionManager.Instance.Interrupt();
                        }
                        else
                        {
                            SessionManager.Instance.Reset(null);
                        }
                    }
                    else if (group == Ids.FsiPackageCmdSet)
                    {
                        // From FsiPackageCmdSet only 257 is claimed, and it opens the window with
                        // focus.
                        showWindow(true);
                    }
                    else
                    {
                        // The remaining group is InteractiveCmdSet with command 1, which debugs
                        // the selection.
                        debug(SendMode.Selection);
                    }
                }
                catch (Exception ex)
                {
                    Log.exn("takeover", ex);
                }

                // S_OK is returned even after a logged failure, so the command counts as handled
                // by this target.
                return VSConstants.S_OK;
            }

            internal bool handles(Guid group, uint id)
            {
                // With acm off nothing is claimed, so every command goes to its usual handler.
                if (!Settings.current.acm)
                {
                    return false;
                }

                // Sending a selection or a line (24, 25) is claimed only while an F# editor is
                // active, while 26 and 27 are claimed anywhere.
                if (group == Ids.VsStd11
                    && (((id == 24u || id == 25u) && activeFSharpView() != null) || id == 26u || id == 27u))
                {
                    return true;
                }

                if (group == Ids.FsiPackageCmdSet && id == 257u)
                {
                    return true;
                }

                if (group == Ids.InteractiveCmdSet && id == 1u)
                {
                    return activeFSharpView() != null;
                }

                return false;
            }
        }

        public static class Ids
        {
            /// <summary>
            /// IDs of the package's own commands inside CmdSet, the group addCommand registers them
            /// under.
            /// </summary>
            public const int OpenWindow = 256;
            public const int SendToInteractive = 257;
            public const int SendLine = 258;
            public const int RunScript = 259;
            public const int DebugInInteractive = 260;
            public const int Reset = 261;
            public const int Interrupt = 262;
            public const int Clear = 263;
            public const int Evaluate = 264;
            public const int LoadProject = 265;

            public static Guid CmdSet => global::g.l.Interactive.Commands.PackageGuid;

            /// <summary>
            /// The other three groups are the ones PriorityTarget compares incoming command groups
            /// against.
            /// </summary>
            public static Guid VsStd11 => global::g.l.Interactive.Commands.CommandSetGuid;

            public static Guid FsiPackageCmdSet => global::g.l.Interactive.Commands.ToolWindowGuid;

            public static Guid InteractiveCmdSet => global::g.l.Interactive.Commands.EditorFactoryGuid;
        }
    }
}
