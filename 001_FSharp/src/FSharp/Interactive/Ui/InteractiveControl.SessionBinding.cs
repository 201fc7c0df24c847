/*
 * Binds a WPF session view to a SessionManager. The view draws each cell, notice and state change
 * the session raises, and turns button clicks, menu choices and typed text into calls on the
 * session, the input editor or the host's debugger callbacks. Nearly every event is wired the same
 * way: an add function and a remove function for one event source, plus a handler factory that
 * wraps an F# callback in the matching delegate type, go to RuntimeHelpers.CreateEvent.
 * AddToObservable then subscribes a small F# function object that holds the view and calls one of
 * its methods. Shared state is the session, the map from cells to renderers, the stickToBottom
 * flag (kept by the scroll handler and read by every path that appends to the transcript) and a
 * DispatcherTimer whose ticks move the running clock and sync the debugger toggle. Remote lookups
 * go through the session's JSON-RPC connection and fall back to an empty or null result when there
 * is none.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using Microsoft.VisualStudio.PlatformUI;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text.Editor;
using StreamJsonRpc;
using PanelControls = FSharp.Interactive.Ui.Controls;
using RuntimeHelpers = Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers;

namespace FSharp.Interactive.Ui
{
    /// <summary>
    /// The tool window's content. It owns one session: the runtime, the input editor, and the cell views.
    /// </summary>
    public static partial class InteractiveControl
    {
        /// <summary>The layout document of the control.</summary>
        internal static string layout => global::g.u.Interactive.Ui.InteractiveControl.WindowXaml;

        /// <summary>
        /// Adds one item whose Click runs the given unit action, with the click's arguments dropped
        /// by MenuItemActionFunc. The item is appended at the end of the menu, so the order of
        /// calls is the order the user sees.
        /// </summary>
        internal static void AddMenuItem(ContextMenu menu, string header, FSharpFunc<Unit, Unit> action)
        {
            var i = new MenuItem { Header = header };
            // The Click event becomes an F# observable from its add function, remove function and
            // delegate factory, and the action is subscribed to it. AddToObservable returns
            // nothing to unsubscribe with, so the handler stays for as long as the item exists.
            CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new MenuItemClickAddFunc(i), new MenuItemClickRemoveFunc(i), MenuItemClickHandlerFactory.Instance), new MenuItemActionFunc(action));
            int row = menu.Items.Add(i);
        }

        /// <summary>
        /// Returns a function that, given a command, appends an item with this header bound to that
        /// command and aimed at the transcript viewer. transcriptMenu reaches it through the copy
        /// and select-all factories.
        /// </summary>
        internal static FSharpFunc<ICommand, Unit> CreateCommandHandler(InteractiveHost @this, ContextMenu menu, string header)
        {
            var f = @this;
            // The closure captures menu, header and view; nothing is added until the returned
            // function receives its command.
            return new CommandMenuItemFunc { menu = menu, header = header, @this = f };
        }

        /// <summary>The callbacks the UI leaves with its host, the instance of the tool window that references IDE services.</summary>
        public sealed class Host
        {
            /// <summary>
            /// Filled once by the constructor. Code in the view calls these fields directly rather
            /// than through the properties, and passes its session, or null as the unit argument.
            /// </summary>
            internal FSharpFunc<SessionManager, Unit> attachDebuggerHandler;

            internal FSharpFunc<SessionManager, Unit> detachDebuggerHandler;

            /// <summary>
            /// Queried on every timer tick and after each debugger toggle click, so the toggle can
            /// be brought in line with the host's real state.
            /// </summary>
            internal FSharpFunc<SessionManager, bool> isDebuggerAttachedHandler;

            /// <summary>
            /// Read by updateStatus only in the state's fallback case: true replaces the running
            /// clock with the paused text in the warning color.
            /// </summary>
            internal FSharpFunc<SessionManager, bool> isPausedInDebuggerHandler;

            /// <summary>
            /// Used as-is as the action of the More menu's Settings item.
            /// </summary>
            internal FSharpFunc<Unit, Unit> openSettingsHandler;

            /// <summary>Loads a project, by path, into a session; files dropped on the window use it.</summary>
            internal FSharpFunc<SessionManager, FSharpFunc<string, Unit>> loadProjectHandler;

            /// <summary>Opens a new session in a window of its own: the New session button.</summary>
            internal FSharpFunc<Unit, Unit> newSessionHandler;

            /// <summary>The session dialog (name and options): the More menu.</summary>
            internal FSharpFunc<SessionManager, Unit> editSessionHandler;

            /// <summary>Closes the session's window and ends the session: the More menu.</summary>
            internal FSharpFunc<SessionManager, Unit> closeSessionHandler;

            /// <summary>Attach the debugger to the runtime.</summary>
            public FSharpFunc<SessionManager, Unit> AttachDebugger => attachDebuggerHandler;

            /// <summary>Detach the debugger from the runtime.</summary>
            public FSharpFunc<SessionManager, Unit> DetachDebugger => detachDebuggerHandler;

            /// <summary>
            /// These read-only properties expose the callbacks to outside callers; the view itself
            /// reads the fields.
            /// </summary>
            public FSharpFunc<SessionManager, bool> IsDebuggerAttached => isDebuggerAttachedHandler;

            public FSharpFunc<SessionManager, bool> IsPausedInDebugger => isPausedInDebuggerHandler;

            public FSharpFunc<Unit, Unit> OpenSettings => openSettingsHandler;

            /// <summary>
            /// The nine callbacks are taken in this order and stored as given, without checks, so a
            /// null one only shows up when the view first invokes it.
            /// </summary>
            public Host(
                FSharpFunc<SessionManager, Unit> attachDebugger,
                FSharpFunc<SessionManager, Unit> detachDebugger,
                FSharpFunc<SessionManager, bool> isDebuggerAttached,
                FSharpFunc<SessionManager, bool> isPausedInDebugger,
                FSharpFunc<Unit, Unit> openSettings,
                FSharpFunc<SessionManager, FSharpFunc<string, Unit>> loadProject,
                FSharpFunc<Unit, Unit> newSession,
                FSharpFunc<SessionManager, Unit> editSession,
                FSharpFunc<SessionManager, Unit> closeSession)
            {
                attachDebuggerHandler = attachDebugger;
                detachDebuggerHandler = detachDebugger;
                isDebuggerAttachedHandler = isDebuggerAttached;
                isPausedInDebuggerHandler = isPausedInDebugger;
                openSettingsHandler = openSettings;
                loadProjectHandler = loadProject;
                newSessionHandler = newSession;
                editSessionHandler = editSession;
                closeSessionHandler = closeSession;
            }

            /// <summary>
            /// Formats the host with F#'s %+A pattern through
            /// ExtraTopLevelOperators.PrintFormatToString.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Host, string>, Unit, string, string, Host>("%+A")).Invoke(this);
        }

        public partial class InteractiveHost : UserControl
        {
            /// <summary>
            /// The session manager that owns the runtime, its state, its connection and its cells.
            /// Every button, menu, timer and event handler below acts through it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal SessionManager session;

            /// <summary>
            /// The callbacks the UI leaves with its host, the instance of the tool window that references IDE services.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Host host;

            /// <summary>
            /// The root grid of the layout. find looks names up in its name scope, and the theme
            /// refresh sets its image background color.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Grid root;

            /// <summary>
            /// updateStatus enables this only while the state equals Busy, so interrupting is
            /// offered only while code runs.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Button stopButton;

            /// <summary>
            /// updateStatus enables this in every state except Starting, so a stopped or a busy
            /// session can still be reset.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Button resetButton;

            /// <summary>
            /// Placement target for the menu that moreMenu opens directly below it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Button moreButton;

            /// <summary>The colored dot of the status pill: the runtime's state and how it is executing.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Ellipse statusDot;

            /// <summary>
            /// Holds the state text that updateStatus builds, for example Ready followed by the
            /// info suffix.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TextBlock statusText;

            /// <summary>The pill itself: its tooltip carries the session's build settings and location.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Border statusPill;

            /// <summary>
            /// Set to 280 pixels when the values panel is shown and to 0 when it is hidden, so the
            /// hidden panel takes no room.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ColumnDefinition valuesColumn;

            /// <summary>
            /// Its visibility is copied from the values panel by showValues.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal GridSplitter valuesSplitter;

            /// <summary>A panel on the right that mirrors the session's current values.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DockPanel valuesPanel;

            /// <summary>
            /// Holds whatever refreshValues or its continuation last placed there: a one-line
            /// message or the value tree.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ContentControl valuesList;

            /// <summary>The status bar text under the view.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TextBlock directoryText;

            /// <summary>
            /// The transcript document. The welcome note, cell sections and notices are appended to
            /// its blocks in the order they arrive.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FlowDocument document;

            /// <summary>
            /// Its width drives updatePrintWidth, its Loaded event locates the scroller, and it is
            /// the command target for Copy and Select all.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FlowDocumentScrollViewer viewer;

            /// <summary>The view of each cell in the session.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Dictionary<Cell, CellView.CellRenderer> views;

            /// <summary>The note of a session that has not run anything yet; null once it has.</summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Block welcomeBlock;

            /// <summary>
            /// The scroller inside the viewer, found once the viewer has loaded.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ScrollViewer scroller;

            /// <summary>
            /// True while the transcript should follow new content. addCell sets it, and the scroll
            /// handler resets it to whether the user sits within 4 pixels of the bottom. It starts
            /// false, so notices that arrive before the first cell do not scroll the view.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool stickToBottom;

            /// <summary>
            /// The input editor, or null. Run, FocusInput, Close and the insert and set-text
            /// callbacks check for null before using it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal InputEditor.InputBox input;

            /// <summary>
            /// Services handed to ValueTree.create whenever the values panel builds its tree.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ValueTree.Services valueServices;

            /// <summary>
            /// Each tick runs TimerTickFunc; Close stops it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal System.Windows.Threading.DispatcherTimer timer;

            /// <summary>
            /// Guard for the public members: while it is below 1 they fail through FSharp.Core's
            /// FailInit, which reports access to an object that has not finished initializing.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int initCount;

            /// <summary>The input editor.</summary>
            public InputEditor.InputBox Input { get { if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit(); return input; } }

            /// <summary>The transcript.</summary>
            public FlowDocumentScrollViewer Viewer { get { if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit(); return viewer; } }

            /// <summary>
            /// True when keyboard focus is anywhere inside the viewer, not only on the viewer
            /// itself.
            /// </summary>
            public bool TranscriptHasFocus { get { if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit(); return viewer.IsKeyboardFocusWithin; } }

            /// <summary>
            /// Moves keyboard focus to the editor's visual element, and does nothing when there is
            /// no editor.
            /// </summary>
            public void FocusInput()
            {
                if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                if (input == null) return;
                // Keyboard.Focus returns the element that got focus; the result is not needed.
                var _ = Keyboard.Focus(input.view.VisualElement);
            }

            /// <summary>
            /// Runs code as though the user had sent it: through the editor when there is one,
            /// otherwise straight to the session.
            /// </summary>
            public void Run(string code)
            {
                if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                // Without an editor the code goes to Execute with no origin and false as its flag,
                // and the returned cell is discarded.
                if (input != null)
                    input.Run(code);
                else
                { Cell _ = session.Execute(code, null, false); }
            }

            /// <summary>Stop the timer and close the input editor.</summary>
            public void Close()
            {
                if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
                // The timer stops first so that no later tick reaches the session or the views.
                timer.Stop();
                if (input == null) return;
                // The input box stops its check timer and closes its view; it logs any exception
                // that closing throws, so Close always returns.
                input.Close();
            }

            /// <summary>
            /// Looks a named element up in the name scope under root and returns null when no
            /// element has that name.
            /// </summary>
            internal object find(string name) { return root.FindName(name); }

            /// <summary>
            /// Ask the runtime for as many columns as fit the transcript's width, between 40 and 300.
            /// Called again when the viewer changes size.
            /// </summary>
            internal void updatePrintWidth()
            {
                // Measures the code font at the code size to learn how wide one character is.
                var typeface = new Typeface(Palette.CodeFont, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
                // Ten wide letters are measured and the width divided by ten: a 72-pixel run gives
                // 7.2 pixels per character.
                var sample = new FormattedText("MMMMMMMMMM", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, Palette.CodeSize, Brushes.Black, 1.0);
                double per_character = sample.WidthIncludingTrailingWhitespace / 10.0;
                // 70 pixels of the viewer's width are held back before columns are counted.
                double usable = viewer.ActualWidth - 70.0;
                // Both must be positive. Before layout ActualWidth is 0, which gives -70, so
                // nothing is sent until the viewer has a real size.
                if (per_character > 0.0 && usable > 0.0)
                {
                    // Truncated, then clamped to 40 through 300. At 7.2 pixels per character, a
                    // width of 770 gives 700/7.2 = 97.2, so 97 columns. A width of 300 gives 31,
                    // which is raised to 40. A width of 2400 gives 323, which is lowered to 300.
                    int w = (int)(usable / per_character);
                    int width = Math.Max(40, Math.Min(300, w));
                    // The width is stored and sent only when it changes, so repeated size events
                    // at the same width cost no traffic.
                    if (width != session.printWidth) { session.printWidth = width; session.SendPrintWidth(); }
                }
            }

            /// <summary>
            /// The session's current connection as an F# option: null is None, meaning no runtime
            /// is connected.
            /// </summary>
            internal FSharpOption<HostConnection.Connection> connection() { return session.connection; }

            /// <summary>
            /// Asks the runtime for the child values behind a handle with an fsi/expand request.
            /// With no connection it completes at once with an empty array, so the caller sees no
            /// children rather than an error.
            /// </summary>
            internal Task<ValueInfo[]> expand(int handle)
            {
                InteractiveHost f = this;
                var tupled_arg = f.connection();
                // The handle travels as a HandleRequest parameter object, with no cancellation
                // token.
                if (tupled_arg is not null) { var c = tupled_arg.Value; return c.rpc.InvokeWithParameterObjectAsync<ValueInfo[]>("fsi/expand", new HandleRequest(handle), default(System.Threading.CancellationToken)); }
                return Task.FromResult(Array.Empty<ValueInfo>());
            }

            /// <summary>Scroll to the transcript's end.</summary>
            internal void scrollToEnd() { if (scroller == null) return; scroller.ScrollToEnd(); }

            /// <summary>Ask the runtime what the session is holding and show it in the panel.</summary>
            internal void refreshValues()
            {
                // A hidden panel requests nothing, so values are fetched only while someone can
                // see them; showValues fetches when the panel appears.
                if (valuesPanel.Visibility == Visibility.Visible)
                {
                    var tupled_arg = this.connection();
                    // The continuation is scheduled on the synchronization context of the calling
                    // thread. refreshValues must therefore be called on the UI thread, where
                    // ValuesUpdateHandler may touch controls. The returned task is dropped, so its
                    // outcome is handled only inside the continuation.
                    if (tupled_arg is not null) { var c = tupled_arg.Value; var _ = c.rpc.InvokeAsync<ValueInfo[]>("fsi/variables", Array.Empty<object>()).ContinueWith(new Action<Task<ValueInfo[]>>(new ValuesUpdateHandler { @this = this }.Invoke), TaskScheduler.FromCurrentSynchronizationContext()); return; }
                    // Reached only when there is no connection: a dim message takes the place of
                    // the list.
                    valuesList.Content = PanelControls.text("The session is not running.", Palette.Dim);
                }
            }

            /// <summary>
            /// Reflect the runtime's state in the status bar and the two session buttons.
            /// </summary>
            internal void updateStatus()
            {
                // info is an F# option. When present, its runtime and languageVersion fields form a
                // suffix appended to the Ready, Running and Paused texts.
                var info = session.info;
                // With info the Ready case reads "Ready · " plus runtime plus " · F# " plus
                // languageVersion; without info the suffix is empty and the text is just "Ready".
                string a = info is not null ? $" · {info.Value.runtime} · F# {info.Value.languageVersion}" : "";
                Brush color;
                string text;
                // The state's tag picks color and text: 0 is not running, 1 is starting, 2 is
                // ready, and every later case is treated as executing.
                switch (session.state.Tag)
                {
                    case 0:
                        color = Palette.Dim;
                        text = "Not running";
                        break;
                    case 1:
                        color = Palette.Warning;
                        text = "Starting…";
                        break;
                    case 2:
                        color = Palette.Success;
                        text = $"Ready{a}";
                        break;
                    default:
                        // In the executing case the host is asked whether the debugger has paused
                        // the runtime. If it has not, the running cell's elapsed milliseconds,
                        // formatted by Echo.elapsed, follow the word Running, or nothing does when
                        // no cell is running.
                        if (host.isPausedInDebuggerHandler.Invoke(session))
                        { color = Palette.Warning; text = $"Paused in the debugger{a}"; }
                        else
                        { var r = session.running; string s = r == null ? "" : $" {Echo.elapsed(r.ElapsedMilliseconds)}"; color = Palette.Accent; text = $"Running{s}{a}"; }
                        break;
                }
                // Dot color and text are written together, so they never show different states.
                statusDot.Fill = color;
                statusText.Text = text;
                // Both buttons are recomputed on every call, so any path that changes the state
                // must end in updateStatus for them to follow.
                stopButton.IsEnabled = session.state.Equals(SessionState.Busy);
                resetButton.IsEnabled = !session.state.Equals(SessionState.Starting);
                // With info the pill's tooltip lists, one per line: runtime and architecture with
                // processId in invariant culture, languageVersion and compilerVersion, the
                // session's folder, and whether the session is debuggable.
                if (info is not null)
                {
                    var v = info.Value;
                    statusPill.ToolTip = string.Join(Environment.NewLine, new[]
                    {
                        $"{v.runtime} ({v.architecture}), process {v.processId.ToString(null, CultureInfo.InvariantCulture)}",
                        $"F# {v.languageVersion}, compiler {v.compilerVersion}",
                        $"Folder: {session.workingDirectory}",
                        session.IsDebuggable ? "Debug information on, optimizations off" : "Optimized, no debug information"
                    });
                }
                else
                {
                    // Generic tooltip used until info is available.
                    statusPill.ToolTip = "F# Interactive";
                }
                // A null folder empties the status text; the tooltip set on an earlier call stays
                // in place.
                string d = session.workingDirectory;
                if (d != null) { directoryText.Text = d; directoryText.ToolTip = "The session's current folder"; }
                else { directoryText.Text = ""; }
            }

            /// <summary>
            /// Appends a notice as an icon plus its text, colored by kind, followed by its detail
            /// in a scrollable read-only box when the detail has content.
            /// </summary>
            internal void addNotice(Notice n)
            {
                // The 12-pixel bottom margin separates the notice from the next block; it moves to
                // the detail box when one follows.
                var p = new Paragraph { Margin = new Thickness(0.0, 0.0, 0.0, 12.0), FontSize = 11.0 };
                Brush _brush;
                // The kind's tag maps 0 to dim, 1 to warning and anything else to error. The
                // second switch uses the same mapping for the icon, so color and icon always
                // agree.
                switch (n.kind.Tag)
                {
                    case 0:
                        _brush = Palette.Dim;
                        break;
                    case 1:
                        _brush = Palette.Warning;
                        break;
                    default:
                        _brush = Palette.Error;
                        break;
                }
                Brush brush = _brush;
                p.Foreground = brush;
                ImageMoniker image;
                switch (n.kind.Tag)
                {
                    case 0:
                        image = KnownMonikers.StatusInformation;
                        break;
                    case 1:
                        image = KnownMonikers.StatusWarning;
                        break;
                    default:
                        image = KnownMonikers.StatusError;
                        break;
                }
                ImageMoniker image_moniker = image;
                // A 12-pixel crisp status icon, centered on the text's baseline.
                p.Inlines.Add(new InlineUIContainer(PanelControls.crisp(image_moniker, 12.0))
                { BaselineAlignment = BaselineAlignment.Center });
                // A space separates the icon from the notice text.
                p.Inlines.Add(new System.Windows.Documents.Run(" " + n.text));
                document.Blocks.Add(p);
                // Detail that is null, empty or only whitespace counts as none.
                if (!string.IsNullOrWhiteSpace(n.detail))
                {
                    // A read-only TextBox lets the detail be selected and copied. It wraps, uses
                    // the code font at one size below the code size, and scrolls once it passes
                    // 240 pixels.
                    var body = new TextBox { Text = n.detail, IsReadOnly = true, BorderThickness = new Thickness(0.0), Background = Brushes.Transparent, Foreground = brush, FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize - 1.0, TextWrapping = TextWrapping.Wrap, MaxHeight = 240.0, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
                    // The paragraph loses its bottom margin so the detail sits right under it; the
                    // detail container carries the 12-pixel gap instead, indented by 16.
                    p.Margin = new Thickness(0.0);
                    document.Blocks.Add(new BlockUIContainer(body) { Margin = new Thickness(16.0, 2.0, 0.0, 12.0) });
                }
                // The view follows the new notice only if the user was already at the bottom.
                if (stickToBottom) scrollToEnd();
            }

            /// <summary>
            /// The cell joins the document and from then on updates itself: when it changes, its view updates and
            /// takes the focus if the cell waits for input; when output arrives, the view renders it.
            /// </summary>
            internal void addCell(Cell cell)
            {
                InteractiveHost i = this;
                // The first cell removes the welcome note. Setting the field to null makes every
                // later call skip this step.
                if (welcomeBlock != null) { bool _ = document.Blocks.Remove(welcomeBlock); welcomeBlock = null; }
                // Each cell gets its own view from createView, stored in the map so the timer can
                // find the running cell's view. Adding the same cell twice overwrites its map entry
                // but appends a second section.
                var view = createView(cell);
                document.Blocks.Add(view.section);
                // A new cell turns following back on and scrolls to the end, even if the user had
                // scrolled up.
                stickToBottom = true;
                i.scrollToEnd();
            }

            /// <summary>
            /// Builds the overflow menu anew on each call and opens it under the More button. The
            /// items appear in the order they are added, with a separator after the save and copy
            /// items.
            /// </summary>
            internal void moreMenu()
            {
                var menu = new ContextMenu { PlacementTarget = this.moreButton, Placement = PlacementMode.Bottom };
                InteractiveControl.AddMenuItem(menu, "Save the session as a script…", new SaveScriptFunc { @this = this });
                InteractiveControl.AddMenuItem(menu, "Save the session as a notebook…", new SaveNotebookAction { @this = this });
                InteractiveControl.AddMenuItem(menu, "Copy the transcript", new CopyTranscriptFunc { @this = this });
                int _row = menu.Items.Add(new Separator());
                // Resets with Some true as the option, where the plain reset paths pass None.
                InteractiveControl.AddMenuItem(menu, "Reset with debugging on", new ResetWithDebuggingFunc { @this = this });
                // Settings goes straight to the host's callback.
                InteractiveControl.AddMenuItem(menu, "Session name and options…", new HostAsuInvoker { @this = this });
                InteractiveControl.AddMenuItem(menu, "Settings…", host.openSettingsHandler);
                // The log opener is stateless, so the shared instance serves every menu.
                InteractiveControl.AddMenuItem(menu, "Open the log", OpenLogFunc.Instance);
                InteractiveControl.AddMenuItem(menu, "Close the session", new CloseSessionHandler { @this = this });
                // Setting IsOpen shows the menu at its placement target without a right-click.
                menu.IsOpen = true;
            }
        }

        /// <summary>
        /// Presents expand as an F# function from a value handle to a task of its child values.
        /// </summary>
        [Serializable]
        internal sealed class ExpandValuesFunc : FSharpFunc<int, Task<ValueInfo[]>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Task<ValueInfo[]> Invoke(int handle) { return @this.expand(handle); }
        }

        /// <summary>
        /// Passes text to the editor's Insert, and does nothing without an editor.
        /// </summary>
        [Serializable]
        internal sealed class InsertTextFunc : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(string text) { if (@this.input != null) @this.input.Insert(text); return null; }
        }

        /// <summary>
        /// Runs a past cell's code again as a new cell. A new Origin is built from the old one's
        /// path, first line and last line, so the new cell points at the same source range.
        /// </summary>
        [Serializable]
        internal sealed class ExecuteCellFunc : FSharpFunc<Cell, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Cell cell)
            {
                Origin origin = cell.origin;
                // A null origin stays null; the flag is false and the returned cell is dropped.
                Cell _ = @this.session.Execute(cell.code, origin == null ? null : new Origin(origin.path, origin.firstLine, origin.lastLine), false);
                return null;
            }
        }

        /// <summary>Put the code in the input editor and move the focus there.</summary>
        [Serializable]
        internal sealed class SetInputTextFunc : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// setText is called with true, then focus moves to the editor so the user can edit the
            /// code at once; without an editor nothing happens.
            /// </summary>
            public override Unit Invoke(string code) { if (@this.input != null) { @this.input.setText(code, true); var _ = Keyboard.Focus(@this.input.view.VisualElement); } return null; }
        }

        /// <summary>Open the file at a line and column.</summary>
        [Serializable]
        internal sealed class OpenDocumentAtFunc : OptimizedClosures.FSharpFunc<string, int, int, Unit>
        {
            [DebuggerNonUserCodeAttribute]
            internal OpenDocumentAtFunc() { }

            public override Unit Invoke(string path, int line, int column) { PanelControls.openDocumentAt(path, line, column); return null; }

            /// <summary>
            /// The function holds no state, so one shared instance serves every caller.
            /// </summary>
            internal static readonly OpenDocumentAtFunc Instance = new();
        }

        /// <summary>
        /// Passes the text the user typed for a cell that waits for input to the session's
        /// ProvideInput, together with that cell.
        /// </summary>
        [Serializable]
        internal sealed class ProvideInputFunc : OptimizedClosures.FSharpFunc<Cell, string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Cell cell, string text) { @this.session.ProvideInput(cell, text); return null; }
        }

        /// <summary>Interrupt the runtime.</summary>
        [Serializable]
        internal sealed class InterruptFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0) { @this.session.Interrupt(); return null; }
        }

        /// <summary>Reset the session.</summary>
        [Serializable]
        internal sealed class ResetFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// Passes None, where the More menu's debug reset passes Some true.
            /// </summary>
            public override Unit Invoke(Unit unitVar0) { @this.session.Reset(null); return null; }
        }

        /// <summary>
        /// Fetches the table behind a handle with an fsi/table request. With no connection the task
        /// completes at once with null, which the caller must read as no table.
        /// </summary>
        [Serializable]
        internal sealed class FetchTableFunc : FSharpFunc<int, Task<TableResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Task<TableResult> Invoke(int handle) { var tupled_arg = this.@this.connection(); if (tupled_arg is not null) { var c = tupled_arg.Value; return c.rpc.InvokeWithParameterObjectAsync<TableResult>("fsi/table", new HandleRequest(handle), default(System.Threading.CancellationToken)); } return Task.FromResult<TableResult>(null); }
        }

        /// <summary>
        /// Fetches the chart behind a handle with an fsi/chart request, and completes with null
        /// when there is no connection.
        /// </summary>
        [Serializable]
        internal sealed class FetchChartFunc : FSharpFunc<int, Task<ChartResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Task<ChartResult> Invoke(int handle) { var tupled_arg = this.@this.connection(); if (tupled_arg is not null) { var c = tupled_arg.Value; return c.rpc.InvokeWithParameterObjectAsync<ChartResult>("fsi/chart", new HandleRequest(handle), default(System.Threading.CancellationToken)); } return Task.FromResult<ChartResult>(null); }
        }

        /// <summary>
        /// Opens a title and content through openText; it holds no state, so one shared instance is
        /// used.
        /// </summary>
        [Serializable]
        internal sealed class OpenTextFunc : OptimizedClosures.FSharpFunc<string, string, Unit>
        {
            [DebuggerNonUserCodeAttribute]
            internal OpenTextFunc() { }

            public override Unit Invoke(string title, string content) { PanelControls.openText(title, content); return null; }

            internal static readonly OpenTextFunc Instance = new();
        }

        /// <summary>
        /// Continuation of refreshValues, run on the UI thread. A faulted request shows an error
        /// line, an empty result a dim note, and any other result becomes a tree built with the
        /// view's value services.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ValuesUpdateHandler
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// Result is read only after IsFaulted has been checked, so a faulted request never
            /// throws from here.
            /// </summary>
            [CompilerGenerated]
            internal void Invoke(Task<ValueInfo[]> t) { if (t.IsFaulted) { @this.valuesList.Content = PanelControls.text("Cannot read the values now.", Palette.Error); return; } if (t.Result.Length == 0) { @this.valuesList.Content = PanelControls.text("No values yet.", Palette.Dim); return; } @this.valuesList.Content = ValueTree.create(@this.valueServices, t.Result); }
        }

        /// <summary>
        /// Attaches a delegate to the cell's changed event. Together with the remove function and
        /// UnitEventHandlerFactory, CreateEvent turns that event into an F# observable.
        /// </summary>
        [Serializable]
        internal sealed class CellChangedAddFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCodeAttribute]
            internal CellChangedAddFunc(Cell cell) { this.cell = cell; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { ((IDelegateEvent<FSharpHandler<Unit>>)cell.changed.Publish).AddHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// The removal counterpart that CreateEvent takes alongside the add function.
        /// </summary>
        [Serializable]
        internal sealed class CellChangedRemoveFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCodeAttribute]
            internal CellChangedRemoveFunc(Cell cell) { this.cell = cell; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { ((IDelegateEvent<FSharpHandler<Unit>>)cell.changed.Publish).RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts a curried F# callback, taking sender then argument, to the two-argument delegate
        /// shape that FSharpHandler expects.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class UnitEventInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public UnitEventInvoker(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Unit args) { FSharpFunc<object, Unit>.InvokeFast<Unit>(callback, sender, args); }
        }

        /// <summary>
        /// Makes the FSharpHandler&lt;Unit&gt; delegate for a callback; CreateEvent calls it once
        /// for each subscription.
        /// </summary>
        [Serializable]
        internal sealed class UnitEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            [DebuggerNonUserCodeAttribute]
            internal UnitEventHandlerFactory() { }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback) => new(new UnitEventInvoker(callback).Invoke);

            internal static readonly UnitEventHandlerFactory Instance = new();
        }

        /// <summary>
        /// Runs on each change of its cell and captures the view, the cell and that cell's
        /// renderer.
        /// </summary>
        [Serializable]
        internal sealed class ViewRefreshFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public Cell cell;

            public CellView.CellRenderer view;

            /// <summary>
            /// The renderer updates first, so the focus and the scroll act on the new layout. A
            /// non-null pendingInput means the cell waits for input, so its view takes focus to
            /// receive it.
            /// </summary>
            public override Unit Invoke(Unit unitVar0) { view.Update(); if (cell.pendingInput != null) view.FocusInput(); if (@this.stickToBottom) @this.scrollToEnd(); return null; }
        }

        /// <summary>
        /// Same pattern as for changed, but attaching to the cell's outputArrived event.
        /// </summary>
        [Serializable]
        internal sealed class OutputArrivedAddFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCodeAttribute]
            internal OutputArrivedAddFunc(Cell cell) { this.cell = cell; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { ((IDelegateEvent<FSharpHandler<Unit>>)cell.outputArrived.Publish).AddHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Detaches from outputArrived; the counterpart CreateEvent needs.
        /// </summary>
        [Serializable]
        internal sealed class OutputArrivedRemoveFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            [DebuggerNonUserCodeAttribute]
            internal OutputArrivedRemoveFunc(Cell cell) { this.cell = cell; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { ((IDelegateEvent<FSharpHandler<Unit>>)cell.outputArrived.Publish).RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Delegate adapter for output events, with the same shape as UnitEventInvoker.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class OutputEventInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public OutputEventInvoker(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Unit args) { FSharpFunc<object, Unit>.InvokeFast<Unit>(callback, sender, args); }
        }

        /// <summary>
        /// Holds only the renderer, since rendering output needs nothing else from the view.
        /// </summary>
        [Serializable]
        internal sealed class RenderOutputFunc : FSharpFunc<Unit, Unit>
        {
            public CellView.CellRenderer view;

            [DebuggerNonUserCodeAttribute]
            internal RenderOutputFunc(CellView.CellRenderer view) { this.view = view; }

            /// <summary>
            /// renderOutput runs before placeParts, so placement sees the output that was just
            /// rendered.
            /// </summary>
            public override Unit Invoke(Unit unitVar0) { view.renderOutput(); view.placeParts(); return null; }
        }

        /// <summary>
        /// Attaches a routed click handler to the item that AddMenuItem builds.
        /// </summary>
        [Serializable]
        internal sealed class MenuItemClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem menuItem;

            [DebuggerNonUserCodeAttribute]
            internal MenuItemClickAddFunc(MenuItem menuItem) { this.menuItem = menuItem; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { menuItem.Click += eventDelegate; return null; }
        }

        /// <summary>
        /// Detaches the click handler; paired with the add function for CreateEvent.
        /// </summary>
        [Serializable]
        internal sealed class MenuItemClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem menuItem;

            [DebuggerNonUserCodeAttribute]
            internal MenuItemClickRemoveFunc(MenuItem menuItem) { this.menuItem = menuItem; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { menuItem.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts a curried sender-then-arguments callback to RoutedEventHandler.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class MenuItemClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public MenuItemClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        /// <summary>
        /// Builds the RoutedEventHandler for each subscription to a menu item's click.
        /// </summary>
        [Serializable]
        internal sealed class MenuItemClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal MenuItemClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new MenuItemClickInvoker(callback).Invoke);

            internal static readonly MenuItemClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Drops the routed arguments and runs the unit action, so any unit action, the host's
        /// included, can sit behind a menu item.
        /// </summary>
        [Serializable]
        internal sealed class MenuItemActionFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            public FSharpFunc<Unit, Unit> action;

            [DebuggerNonUserCodeAttribute]
            internal MenuItemActionFunc(FSharpFunc<Unit, Unit> action) { this.action = action; }

            /// <summary>
            /// The action's result is returned as the result of the click function.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs _arg1) => action.Invoke(null);
        }

        /// <summary>
        /// Calls the view's saveAsScript from the More menu.
        /// </summary>
        [Serializable]
        internal sealed class SaveScriptFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit a) { @this.saveAsScript(); return null; }
        }

        /// <summary>
        /// Calls the view's copyTranscript from the More menu.
        /// </summary>
        [Serializable]
        internal sealed class CopyTranscriptFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit a) { @this.copyTranscript(); return null; }
        }

        /// <summary>
        /// Resets with the option Some true.
        /// </summary>
        [Serializable]
        internal sealed class ResetWithDebuggingFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0) { @this.session.Reset(FSharpOption<bool>.Some(true)); return null; }
        }

        [Serializable]
        internal sealed class OpenLogFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerNonUserCodeAttribute]
            internal OpenLogFunc() { }

            public override Unit Invoke(Unit unitVar0) { PanelControls.openDocumentAt(Log.path, 1, 0); return null; }

            internal static readonly OpenLogFunc Instance = new();
        }

        /// <summary>
        /// Closure built by CreateCommandHandler over a menu, a header and the view.
        /// </summary>
        [Serializable]
        internal sealed class CommandMenuItemFunc : FSharpFunc<ICommand, Unit>
        {
            public ContextMenu menu;

            public string header;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// With the viewer as CommandTarget, the routed command starts at the viewer and acts
            /// on the transcript's selection, whatever holds focus while the menu is open.
            /// </summary>
            public override Unit Invoke(ICommand command) { int _ = menu.Items.Add(new MenuItem { Header = header, Command = command, CommandTarget = this.@this.viewer }); return null; }
        }

        /// <summary>
        /// Narrows the ICommand function to RoutedUICommand so it fits the factory's result type.
        /// </summary>
        [Serializable]
        internal sealed class CopyCommandWrapper : FSharpFunc<RoutedUICommand, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ICommand, Unit> inner;

            [DebuggerNonUserCodeAttribute]
            internal CopyCommandWrapper(FSharpFunc<ICommand, Unit> inner) { this.inner = inner; }

            public override Unit Invoke(RoutedUICommand arg10) => inner.Invoke(arg10);
        }

        /// <summary>
        /// Given the header, builds the Copy item's command function; transcriptMenu then applies
        /// it to ApplicationCommands.Copy.
        /// </summary>
        [Serializable]
        internal sealed class CopyCommandFactory : FSharpFunc<string, FSharpFunc<RoutedUICommand, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ContextMenu menu;

            /// <summary>
            /// CreateCommandHandler captures this factory's view and menu, so the item lands in the
            /// menu being built.
            /// </summary>
            public override FSharpFunc<RoutedUICommand, Unit> Invoke(string arg00) { FSharpFunc<ICommand, Unit> inner = InteractiveControl.CreateCommandHandler(@this, menu, arg00); return new CopyCommandWrapper(inner); }
        }

        /// <summary>
        /// Same narrowing wrapper as for Copy, used for Select all.
        /// </summary>
        [Serializable]
        internal sealed class SelectAllCommandWrapper : FSharpFunc<RoutedUICommand, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ICommand, Unit> inner;

            [DebuggerNonUserCodeAttribute]
            internal SelectAllCommandWrapper(FSharpFunc<ICommand, Unit> inner) { this.inner = inner; }

            public override Unit Invoke(RoutedUICommand arg10) => inner.Invoke(arg10);
        }

        /// <summary>
        /// Same as the Copy factory, applied by transcriptMenu to ApplicationCommands.SelectAll.
        /// </summary>
        [Serializable]
        internal sealed class SelectAllCommandFactory : FSharpFunc<string, FSharpFunc<RoutedUICommand, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ContextMenu menu;

            public override FSharpFunc<RoutedUICommand, Unit> Invoke(string arg00) { FSharpFunc<ICommand, Unit> inner = InteractiveControl.CreateCommandHandler(@this, menu, arg00); return new SelectAllCommandWrapper(inner); }
        }

        /// <summary>
        /// Click wiring for the transcript menu's Copy the transcript item: add, remove, invoker
        /// and factory, in the same pattern as the other items.
        /// </summary>
        [Serializable]
        internal sealed class CopyAllClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem copyAll;

            [DebuggerNonUserCodeAttribute]
            internal CopyAllClickAddFunc(MenuItem copyAll) { this.copyAll = copyAll; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { copyAll.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class CopyAllClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem copyAll;

            [DebuggerNonUserCodeAttribute]
            internal CopyAllClickRemoveFunc(MenuItem copyAll) { this.copyAll = copyAll; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { copyAll.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for that item.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class CopyAllClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public CopyAllClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class CopyAllClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal CopyAllClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new CopyAllClickInvoker(callback).Invoke);

            internal static readonly CopyAllClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Copies the whole transcript, ignoring the click arguments.
        /// </summary>
        [Serializable]
        internal sealed class CopyTranscriptCommandFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg2) { @this.copyTranscript(); return null; }
        }

        /// <summary>
        /// Click wiring for the transcript menu's Clear item.
        /// </summary>
        [Serializable]
        internal sealed class ClearClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem clear;

            [DebuggerNonUserCodeAttribute]
            internal ClearClickAddFunc(MenuItem clear) { this.clear = clear; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { clear.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ClearClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem clear;

            [DebuggerNonUserCodeAttribute]
            internal ClearClickRemoveFunc(MenuItem clear) { this.clear = clear; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { clear.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the Clear item.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ClearClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ClearClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ClearClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ClearClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ClearClickInvoker(callback).Invoke);

            internal static readonly ClearClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Asks the session to clear when the transcript's Clear item is clicked.
        /// </summary>
        [Serializable]
        internal sealed class ClearTranscriptFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg3) { @this.session.Clear(); return null; }
        }

        /// <summary>
        /// Runs code as a new cell with no origin and false as the flag; the new cell is dropped
        /// here.
        /// </summary>
        [Serializable]
        internal sealed class ExecuteCodeFunc : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(string code) { Cell _ = @this.session.Execute(code, null, false); return null; }
        }

        /// <summary>
        /// Click wiring for a run button, in the same add, remove, invoker and factory pattern.
        /// </summary>
        [Serializable]
        internal sealed class RunButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button runButton;

            [DebuggerNonUserCodeAttribute]
            internal RunButtonClickAddFunc(Button runButton) { this.runButton = runButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { runButton.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class RunButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button runButton;

            [DebuggerNonUserCodeAttribute]
            internal RunButtonClickRemoveFunc(Button runButton) { this.runButton = runButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { runButton.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the run button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class RunButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RunButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class RunButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal RunButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new RunButtonClickInvoker(callback).Invoke);

            internal static readonly RunButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Submits the editor's contents, passing true to submit.
        /// </summary>
        [Serializable]
        internal sealed class SubmitInputFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg4) { @this.input.submit(true); return null; }
        }

        /// <summary>
        /// Click wiring for a send button.
        /// </summary>
        [Serializable]
        internal sealed class SendButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button sendButton;

            [DebuggerNonUserCodeAttribute]
            internal SendButtonClickAddFunc(Button sendButton) { this.sendButton = sendButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { sendButton.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class SendButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button sendButton;

            [DebuggerNonUserCodeAttribute]
            internal SendButtonClickRemoveFunc(Button sendButton) { this.sendButton = sendButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { sendButton.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the send button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class SendButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public SendButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class SendButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal SendButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new SendButtonClickInvoker(callback).Invoke);

            internal static readonly SendButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// A second closure making the same submit call as SubmitInputFunc.
        /// </summary>
        [Serializable]
        internal sealed class SubmitInputOnKeyFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg5) { @this.input.submit(true); return null; }
        }

        /// <summary>
        /// Click wiring for an interrupt button; the target is the button given to the constructor.
        /// </summary>
        [Serializable]
        internal sealed class InterruptButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal InterruptButtonClickAddFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class InterruptButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal InterruptButtonClickRemoveFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the interrupt button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class InterruptButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public InterruptButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class InterruptButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal InterruptButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new InterruptButtonClickInvoker(callback).Invoke);

            internal static readonly InterruptButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Asks the session to interrupt the running code, whatever the click arguments.
        /// </summary>
        [Serializable]
        internal sealed class InterruptCommandFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg6) { @this.session.Interrupt(); return null; }
        }

        /// <summary>
        /// Click wiring for a reset button.
        /// </summary>
        [Serializable]
        internal sealed class ResetButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ResetButtonClickAddFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ResetButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ResetButtonClickRemoveFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the reset button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ResetButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ResetButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ResetButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ResetButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ResetButtonClickInvoker(callback).Invoke);

            internal static readonly ResetButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Resets with None as the option.
        /// </summary>
        [Serializable]
        internal sealed class ResetCommandFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg7) { @this.session.Reset(null); return null; }
        }

        /// <summary>
        /// Click wiring for a clear button.
        /// </summary>
        [Serializable]
        internal sealed class ClearButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button clearButton;

            [DebuggerNonUserCodeAttribute]
            internal ClearButtonClickAddFunc(Button clearButton) { this.clearButton = clearButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { clearButton.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ClearButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button clearButton;

            [DebuggerNonUserCodeAttribute]
            internal ClearButtonClickRemoveFunc(Button clearButton) { this.clearButton = clearButton; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { clearButton.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the clear button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ClearButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ClearButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ClearButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ClearButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ClearButtonClickInvoker(callback).Invoke);

            internal static readonly ClearButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Asks the session to clear, whatever the click arguments.
        /// </summary>
        [Serializable]
        internal sealed class ClearCommandFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg8) { @this.session.Clear(); return null; }
        }

        /// <summary>
        /// Click wiring for a button whose handler follows the same pattern.
        /// </summary>
        [Serializable]
        internal sealed class ExecuteButtonClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ExecuteButtonClickAddFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ExecuteButtonClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Button eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ExecuteButtonClickRemoveFunc(Button eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ExecuteButtonClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ExecuteButtonClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ExecuteButtonClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ExecuteButtonClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ExecuteButtonClickInvoker(callback).Invoke);

            internal static readonly ExecuteButtonClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Opens the More menu; a new menu is built for every click.
        /// </summary>
        [Serializable]
        internal sealed class MoreMenuFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg9) { @this.moreMenu(); return null; }
        }

        /// <summary>
        /// Attaches to the values toggle's Checked event, which fires when the toggle turns on.
        /// </summary>
        [Serializable]
        internal sealed class ValuesToggleCheckedAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;

            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleCheckedAddFunc(ToggleButton valuesToggle) { this.valuesToggle = valuesToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesToggle.Checked += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ValuesToggleCheckedRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;

            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleCheckedRemoveFunc(ToggleButton valuesToggle) { this.valuesToggle = valuesToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesToggle.Checked -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for Checked.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ValuesToggleCheckedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ValuesToggleCheckedInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ValuesToggleCheckedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleCheckedHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ValuesToggleCheckedInvoker(callback).Invoke);

            internal static readonly ValuesToggleCheckedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Shows the values panel, which also fetches the values.
        /// </summary>
        [Serializable]
        internal sealed class ShowValuesFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg10) { @this.showValues(true); return null; }
        }

        /// <summary>
        /// Attaches to the values toggle's Unchecked event, the counterpart of Checked.
        /// </summary>
        [Serializable]
        internal sealed class ValuesToggleUncheckedAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;

            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleUncheckedAddFunc(ToggleButton valuesToggle) { this.valuesToggle = valuesToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesToggle.Unchecked += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ValuesToggleUncheckedRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton valuesToggle;

            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleUncheckedRemoveFunc(ToggleButton valuesToggle) { this.valuesToggle = valuesToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesToggle.Unchecked -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for Unchecked.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ValuesToggleUncheckedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ValuesToggleUncheckedInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ValuesToggleUncheckedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ValuesToggleUncheckedHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ValuesToggleUncheckedInvoker(callback).Invoke);

            internal static readonly ValuesToggleUncheckedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Hides the values panel and collapses its column to zero width.
        /// </summary>
        [Serializable]
        internal sealed class HideValuesFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg11) { @this.showValues(false); return null; }
        }

        /// <summary>
        /// Click wiring for the values panel's refresh button.
        /// </summary>
        [Serializable]
        internal sealed class ValuesRefreshClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button valuesRefresh;

            [DebuggerNonUserCodeAttribute]
            internal ValuesRefreshClickAddFunc(Button valuesRefresh) { this.valuesRefresh = valuesRefresh; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesRefresh.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ValuesRefreshClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button valuesRefresh;

            [DebuggerNonUserCodeAttribute]
            internal ValuesRefreshClickRemoveFunc(Button valuesRefresh) { this.valuesRefresh = valuesRefresh; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { valuesRefresh.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the refresh button.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ValuesRefreshClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ValuesRefreshClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ValuesRefreshClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ValuesRefreshClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ValuesRefreshClickInvoker(callback).Invoke);

            internal static readonly ValuesRefreshClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Refreshes on demand; the call still does nothing while the panel is hidden.
        /// </summary>
        [Serializable]
        internal sealed class RefreshValuesFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg12) { @this.refreshValues(); return null; }
        }

        /// <summary>
        /// Wires the debug toggle's Click rather than Checked. Setting IsChecked in code raises no
        /// Click, so the timer's and the handler's own writes never run attach or detach.
        /// </summary>
        [Serializable]
        internal sealed class DebugToggleClickAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton debugToggle;

            [DebuggerNonUserCodeAttribute]
            internal DebugToggleClickAddFunc(ToggleButton debugToggle) { this.debugToggle = debugToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { debugToggle.Click += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class DebugToggleClickRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            public ToggleButton debugToggle;

            [DebuggerNonUserCodeAttribute]
            internal DebugToggleClickRemoveFunc(ToggleButton debugToggle) { this.debugToggle = debugToggle; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { debugToggle.Click -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for the debug toggle.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class DebugToggleClickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public DebugToggleClickInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class DebugToggleClickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal DebugToggleClickHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new DebugToggleClickInvoker(callback).Invoke);

            internal static readonly DebugToggleClickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Attaches or detaches the debugger when the user clicks the toggle.
        /// </summary>
        [Serializable]
        internal sealed class DebugToggleFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ToggleButton debugToggle;

            /// <summary>
            /// IsChecked is a nullable bool: only true attaches, while false or null detaches. The
            /// toggle is then set from the host's answer, so a failed attach or detach shows the
            /// real state.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs _arg13) { if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<bool?>(debugToggle.IsChecked, true)) @this.host.attachDebuggerHandler.Invoke(@this.session); else @this.host.detachDebuggerHandler.Invoke(@this.session); debugToggle.IsChecked = @this.host.isDebuggerAttachedHandler.Invoke(@this.session); return null; }
        }

        /// <summary>
        /// Wiring for the viewer's Loaded event, which can fire again each time the viewer is
        /// loaded.
        /// </summary>
        [Serializable]
        internal sealed class ViewerLoadedAddFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ViewerLoadedAddFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Loaded += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class ViewerLoadedRemoveFunc : FSharpFunc<RoutedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ViewerLoadedRemoveFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(RoutedEventHandler eventDelegate) { eventTarget.Loaded -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to RoutedEventHandler for Loaded.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ViewerLoadedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public ViewerLoadedInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, RoutedEventArgs e) { FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class ViewerLoadedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal ViewerLoadedHandlerFactory() { }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback) => new(new ViewerLoadedInvoker(callback).Invoke);

            internal static readonly ViewerLoadedHandlerFactory Instance = new();
        }

        /// <summary>
        /// On Loaded, finds the viewer's inner ScrollViewer once; after it is found, later Loaded
        /// events do nothing.
        /// </summary>
        [Serializable]
        internal sealed class ScrollerAttachFunc : FSharpFunc<RoutedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(RoutedEventArgs _arg14)
            {
                if (@this.scroller == null)
                {
                    // The template part named PART_ContentHost is looked up on the applied
                    // template. A missing part, or one of another type, leaves scroller null, so
                    // scrollToEnd does nothing and the next Loaded tries again.
                    var s = @this.viewer.Template.FindName("PART_ContentHost", @this.viewer) as ScrollViewer;
                    if (s != null)
                    {
                        @this.scroller = s;
                        // Scroll changes feed StickToBottomFunc, which keeps stickToBottom
                        // current; the handler is subscribed only once, with the scroller.
                        CommonExtensions.AddToObservable<ScrollChangedEventArgs>(RuntimeHelpers.CreateEvent<ScrollChangedEventHandler, ScrollChangedEventArgs>(new ScrollChangedAddFunc(s), new ScrollChangedRemoveFunc(s), ScrollChangedHandlerFactory.Instance), new StickToBottomFunc { @this = @this, scroller4 = s });
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Attaches a scroll-changed handler to the scroller that was found.
        /// </summary>
        [Serializable]
        internal sealed class ScrollChangedAddFunc : FSharpFunc<ScrollChangedEventHandler, Unit>
        {
            public ScrollViewer scroller2;

            [DebuggerNonUserCodeAttribute]
            internal ScrollChangedAddFunc(ScrollViewer scroller2) { this.scroller2 = scroller2; }

            public override Unit Invoke(ScrollChangedEventHandler eventDelegate) { scroller2.ScrollChanged += eventDelegate; return null; }
        }

        /// <summary>
        /// Detaches the scroll-changed handler; the counterpart CreateEvent needs.
        /// </summary>
        [Serializable]
        internal sealed class ScrollChangedRemoveFunc : FSharpFunc<ScrollChangedEventHandler, Unit>
        {
            public ScrollViewer scroller3;

            [DebuggerNonUserCodeAttribute]
            internal ScrollChangedRemoveFunc(ScrollViewer scroller3) { this.scroller3 = scroller3; }

            public override Unit Invoke(ScrollChangedEventHandler eventDelegate) { scroller3.ScrollChanged -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to ScrollChangedEventHandler.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ScrollChangedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<ScrollChangedEventArgs, Unit>> callback;

            public ScrollChangedInvoker(FSharpFunc<object, FSharpFunc<ScrollChangedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, ScrollChangedEventArgs e) { FSharpFunc<object, ScrollChangedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        /// <summary>
        /// Decides after every scroll change whether the transcript should keep following its end.
        /// </summary>
        [Serializable]
        internal sealed class StickToBottomFunc : FSharpFunc<ScrollChangedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ScrollViewer scroller4;

            /// <summary>
            /// No height change means the user or the viewport moved: sticking turns on when the
            /// offset is within 4 pixels of the end, so with 500 scrollable an offset of 497 sticks
            /// and 495 does not. A height change means content grew or shrank; while sticking, the
            /// view jumps to the new end.
            /// </summary>
            public override Unit Invoke(ScrollChangedEventArgs e) { if (e.ExtentHeightChange == 0.0) { @this.stickToBottom = scroller4.VerticalOffset >= scroller4.ScrollableHeight - 4.0; return null; } if (@this.stickToBottom) { scroller4.ScrollToEnd(); return null; } return null; }
        }

        /// <summary>
        /// Wires the viewer's PreviewTextInput, a tunnelling event the viewer sees before the
        /// elements inside it.
        /// </summary>
        [Serializable]
        internal sealed class PreviewTextInputAddFunc : FSharpFunc<TextCompositionEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal PreviewTextInputAddFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(TextCompositionEventHandler eventDelegate) { eventTarget.PreviewTextInput += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class PreviewTextInputRemoveFunc : FSharpFunc<TextCompositionEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal PreviewTextInputRemoveFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(TextCompositionEventHandler eventDelegate) { eventTarget.PreviewTextInput -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to TextCompositionEventHandler.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class TextInputInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<TextCompositionEventArgs, Unit>> callback;

            public TextInputInvoker(FSharpFunc<object, FSharpFunc<TextCompositionEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, TextCompositionEventArgs e) { FSharpFunc<object, TextCompositionEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class TextInputHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextCompositionEventArgs, Unit>>, TextCompositionEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal TextInputHandlerFactory() { }

            public override TextCompositionEventHandler Invoke(FSharpFunc<object, FSharpFunc<TextCompositionEventArgs, Unit>> callback) => new(new TextInputInvoker(callback).Invoke);

            internal static readonly TextInputHandlerFactory Instance = new();
        }

        /// <summary>
        /// Sends typing in the transcript to the editor.
        /// </summary>
        [Serializable]
        internal sealed class TextInputFunc : FSharpFunc<TextCompositionEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// Printable text goes into the editor, and Handled keeps the viewer from taking it.
            /// Empty text, or text that starts with a control character such as backspace or enter,
            /// passes through untouched.
            /// </summary>
            public override Unit Invoke(TextCompositionEventArgs e) { if (!string.IsNullOrEmpty(e.Text) && !char.IsControl(e.Text[0])) { ((RoutedEventArgs)e).Handled = true; @this.input.Insert(e.Text); return null; } return null; }
        }

        /// <summary>
        /// Attaches to the session's cellAdded event.
        /// </summary>
        [Serializable]
        internal sealed class CellAddedAddFunc : FSharpFunc<FSharpHandler<Cell>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal CellAddedAddFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Cell> eventDelegate) { eventTarget.cellAdded.Publish.AddHandler(eventDelegate); return null; }
        }

        [Serializable]
        internal sealed class CellAddedRemoveFunc : FSharpFunc<FSharpHandler<Cell>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal CellAddedRemoveFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Cell> eventDelegate) { eventTarget.cellAdded.Publish.RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts the curried callback to an FSharpHandler for Cell events.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class CellAddedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Cell, Unit>> callback;

            public CellAddedInvoker(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Cell args) { FSharpFunc<object, Cell>.InvokeFast<Unit>(callback, sender, args); }
        }

        /// <summary>
        /// Appends each new cell to the transcript through addCell.
        /// </summary>
        [Serializable]
        internal sealed class AddCellFunc : FSharpFunc<Cell, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Cell cell) { @this.addCell(cell); return null; }
        }

        /// <summary>
        /// Attaches to the session's cleared event.
        /// </summary>
        [Serializable]
        internal sealed class ClearedAddFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ClearedAddFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { eventTarget.cleared.Publish.AddHandler(eventDelegate); return null; }
        }

        [Serializable]
        internal sealed class ClearedRemoveFunc : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal ClearedRemoveFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate) { eventTarget.cleared.Publish.RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts the curried callback to an FSharpHandler for unit events.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class ClearedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public ClearedInvoker(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Unit args) { FSharpFunc<object, Unit>.InvokeFast<Unit>(callback, sender, args); }
        }

        [Serializable]
        internal sealed class ClearedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            [DebuggerNonUserCodeAttribute]
            internal ClearedHandlerFactory() { }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback) => new(new ClearedInvoker(callback).Invoke);

            internal static readonly ClearedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Calls the view's rebuild, in the unit-to-unit shape that cleared handlers take.
        /// </summary>
        [Serializable]
        internal sealed class RebuildFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0) { @this.rebuild(); return null; }
        }

        /// <summary>
        /// Attaches to the session's noticeAdded event.
        /// </summary>
        [Serializable]
        internal sealed class NoticeAddedAddFunc : FSharpFunc<FSharpHandler<Notice>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal NoticeAddedAddFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Notice> eventDelegate) { eventTarget.noticeAdded.Publish.AddHandler(eventDelegate); return null; }
        }

        [Serializable]
        internal sealed class NoticeAddedRemoveFunc : FSharpFunc<FSharpHandler<Notice>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal NoticeAddedRemoveFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Notice> eventDelegate) { eventTarget.noticeAdded.Publish.RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts the curried callback to an FSharpHandler for Notice events.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class NoticeInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Notice, Unit>> callback;

            public NoticeInvoker(FSharpFunc<object, FSharpFunc<Notice, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Notice args) { FSharpFunc<object, Notice>.InvokeFast<Unit>(callback, sender, args); }
        }

        /// <summary>
        /// Appends each notice to the transcript through addNotice.
        /// </summary>
        [Serializable]
        internal sealed class AddNoticeFunc : FSharpFunc<Notice, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Notice n) { @this.addNotice(n); return null; }
        }

        /// <summary>
        /// Attaches to the session's stateChanged event.
        /// </summary>
        [Serializable]
        internal sealed class StateChangedAddFunc : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal StateChangedAddFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate) { eventTarget.stateChanged.Publish.AddHandler(eventDelegate); return null; }
        }

        [Serializable]
        internal sealed class StateChangedRemoveFunc : FSharpFunc<FSharpHandler<SessionState>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal StateChangedRemoveFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<SessionState> eventDelegate) { eventTarget.stateChanged.Publish.RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts the curried callback to an FSharpHandler for SessionState events.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class StateChangedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback;

            public StateChangedInvoker(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, SessionState args) { FSharpFunc<object, SessionState>.InvokeFast<Unit>(callback, sender, args); }
        }

        [Serializable]
        internal sealed class StateChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<SessionState, Unit>>, FSharpHandler<SessionState>>
        {
            [DebuggerNonUserCodeAttribute]
            internal StateChangedHandlerFactory() { }

            public override FSharpHandler<SessionState> Invoke(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback) => new(new StateChangedInvoker(callback).Invoke);

            internal static readonly StateChangedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Reacts to a state change.
        /// </summary>
        [Serializable]
        internal sealed class UpdateStatusFunc : FSharpFunc<SessionState, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// The state in the argument is ignored, and the status reads session.state instead.
            /// Reaching Ready also refreshes the values, since a finished run or a fresh start can
            /// change them.
            /// </summary>
            public override Unit Invoke(SessionState _arg15) { @this.updateStatus(); if (@this.session.state.Equals(SessionState.Ready)) { @this.refreshValues(); return null; } return null; }
        }

        /// <summary>
        /// Attaches to the session's cellCompleted event.
        /// </summary>
        [Serializable]
        internal sealed class CellCompletedAddFunc : FSharpFunc<FSharpHandler<Cell>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal CellCompletedAddFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Cell> eventDelegate) { eventTarget.cellCompleted.Publish.AddHandler(eventDelegate); return null; }
        }

        [Serializable]
        internal sealed class CellCompletedRemoveFunc : FSharpFunc<FSharpHandler<Cell>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal CellCompletedRemoveFunc(SessionManager eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(FSharpHandler<Cell> eventDelegate) { eventTarget.cellCompleted.Publish.RemoveHandler(eventDelegate); return null; }
        }

        /// <summary>
        /// Adapts the curried callback to an FSharpHandler for completed cells.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class CellCompletedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<Cell, Unit>> callback;

            public CellCompletedInvoker(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, Cell args) { FSharpFunc<object, Cell>.InvokeFast<Unit>(callback, sender, args); }
        }

        [Serializable]
        internal sealed class CellCompletedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Cell, Unit>>, FSharpHandler<Cell>>
        {
            [DebuggerNonUserCodeAttribute]
            internal CellCompletedHandlerFactory() { }

            public override FSharpHandler<Cell> Invoke(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback) => new(new CellCompletedInvoker(callback).Invoke);

            internal static readonly CellCompletedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Refreshes the values after a cell completes, since the cell may have defined or changed
        /// some.
        /// </summary>
        [Serializable]
        internal sealed class RefreshOnCellFunc : FSharpFunc<Cell, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(Cell _arg16) { @this.refreshValues(); return null; }
        }

        /// <summary>
        /// Wires the viewer's SizeChanged event.
        /// </summary>
        [Serializable]
        internal sealed class SizeChangedAddFunc : FSharpFunc<System.Windows.SizeChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal SizeChangedAddFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(SizeChangedEventHandler eventDelegate) { eventTarget.SizeChanged += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class SizeChangedRemoveFunc : FSharpFunc<SizeChangedEventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FlowDocumentScrollViewer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal SizeChangedRemoveFunc(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(SizeChangedEventHandler eventDelegate) { eventTarget.SizeChanged -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to SizeChangedEventHandler.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class SizeChangedInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback;

            public SizeChangedInvoker(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, SizeChangedEventArgs e) { FSharpFunc<object, SizeChangedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class SizeChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>>, SizeChangedEventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal SizeChangedHandlerFactory() { }

            public override SizeChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback) => new(new SizeChangedInvoker(callback).Invoke);

            internal static readonly SizeChangedHandlerFactory Instance = new();
        }

        /// <summary>
        /// Recomputes the print width on every resize; updatePrintWidth sends only widths that
        /// changed.
        /// </summary>
        [Serializable]
        internal sealed class UpdatePrintWidthFunc : FSharpFunc<SizeChangedEventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public override Unit Invoke(SizeChangedEventArgs _arg17) { @this.updatePrintWidth(); return null; }
        }

        /// <summary>
        /// Wires the DispatcherTimer's Tick, which is raised on the UI thread.
        /// </summary>
        [Serializable]
        internal sealed class TickAddFunc : FSharpFunc<EventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public System.Windows.Threading.DispatcherTimer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal TickAddFunc(System.Windows.Threading.DispatcherTimer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(EventHandler eventDelegate) { eventTarget.Tick += eventDelegate; return null; }
        }

        [Serializable]
        internal sealed class TickRemoveFunc : FSharpFunc<EventHandler, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public System.Windows.Threading.DispatcherTimer eventTarget;

            [DebuggerNonUserCodeAttribute]
            internal TickRemoveFunc(System.Windows.Threading.DispatcherTimer eventTarget) { this.eventTarget = eventTarget; }

            public override Unit Invoke(EventHandler eventDelegate) { eventTarget.Tick -= eventDelegate; return null; }
        }

        /// <summary>
        /// Adapts the curried callback to EventHandler for the timer.
        /// </summary>
        [Serializable]
        [CompilerGenerated]
        internal sealed class TickInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback;

            public TickInvoker(FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback)
            { this.callback = callback; }

            [CompilerGenerated]
            internal void Invoke(object sender, EventArgs e) { FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e); }
        }

        [Serializable]
        internal sealed class TickHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>>, EventHandler>
        {
            [DebuggerNonUserCodeAttribute]
            internal TickHandlerFactory() { }

            public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<System.EventArgs, Unit>> callback) => new(new TickInvoker(callback).Invoke);

            internal static readonly TickHandlerFactory Instance = new();
        }

        /// <summary>
        /// Runs on every timer tick and holds the debug toggle it keeps in sync.
        /// </summary>
        [Serializable]
        internal sealed class TimerTickFunc : FSharpFunc<System.EventArgs, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            public ToggleButton debugToggle;

            public override Unit Invoke(EventArgs _arg18)
            {
                // Only a Busy session needs its status redrawn, which moves the elapsed clock, and
                // its running cell's view ticked. A running cell with no renderer in the map is
                // skipped.
                if (@this.session.state.Equals(SessionState.Busy))
                {
                    @this.updateStatus();
                    Cell cell = @this.session.running;
                    if (cell != null)
                    {
                        CellView.CellRenderer view;
                        if (@this.views.TryGetValue(cell, out view)) view.Tick();
                    }
                }
                // The toggle follows the host on every tick, so attaching or detaching elsewhere
                // in the IDE shows within one tick. It is written only when it differs, and the
                // write raises no Click.
                bool debugger_attached = @this.host.isDebuggerAttachedHandler.Invoke(@this.session);
                if (debugToggle.IsChecked != debugger_attached) debugToggle.IsChecked = debugger_attached;
                return null;
            }
        }

        /// <summary>
        /// Applies the current theme's background.
        /// </summary>
        [Serializable]
        internal sealed class ThemeRefreshFunc : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public InteractiveHost @this;

            /// <summary>
            /// Images under root are themed against the palette's background color, and the
            /// transcript gets the same brush so both match after a theme change.
            /// </summary>
            public override Unit Invoke(Unit unitVar0) { ImageThemingUtilities.SetImageBackgroundColor(@this.root, Palette.Background.Color); @this.document.Background = Palette.Background; return null; }
        }

    }
}
