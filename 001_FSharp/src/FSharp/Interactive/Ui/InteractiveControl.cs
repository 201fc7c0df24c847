/*
 * Builds the scripting panel's transcript context menu and shows or hides the values pane. It also
 * defines the small function objects the panel hands out as callbacks. Most callbacks keep the
 * host in a field and forward to its session, input box or connection, reading those members when
 * called rather than when the callback is created. Table, chart and image requests go over the
 * host's JSON-RPC connection and can be wrapped by CachedFetcher, which keeps each non-null result
 * per handle and schedules a transcript save. Cells marked restored are answered only from that
 * store. Callbacks with no state are shared through a static Instance.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Control;
using FSharp.Interactive.Protocol;

namespace FSharp.Interactive.Ui {
  public static partial class InteractiveControl {
    public partial class InteractiveHost : global::System.Windows.Controls.UserControl {
      /// <summary>
      /// Builds a new menu on every call, in display order: Copy and Select all as routed commands,
      /// a separator, then Find…, Copy the transcript and Clear. Each of the last three has its
      /// Click event turned into an observable and subscribed to a handler bound to this host.
      /// </summary>
      internal global::System.Windows.Controls.ContextMenu transcriptMenu() {
        global::System.Windows.Controls.ContextMenu a = Controls.contextMenu();
        // Copy and Select all go through two different factories, each given this host and the
        // menu, then invoked with the header text and the routed command.
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Windows.Input.RoutedUICommand>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new InteractiveControl.MenuCommandFactory(this, a), "Copy", global::System.Windows.Input.ApplicationCommands.Copy);
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Windows.Input.RoutedUICommand>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new InteractiveControl.ContextMenuCommandFactory(this, a), "Select all", global::System.Windows.Input.ApplicationCommands.SelectAll);
        // Items.Add returns the new item's index; it is stored here and overwritten below but
        // never read.
        int b = a.Items.Add(new global::System.Windows.Controls.Separator());
        global::System.Windows.Controls.MenuItem c;
        global::System.Windows.Controls.MenuItem d = new global::System.Windows.Controls.MenuItem();
        d.Header = "Find…";
        // InputGestureText only displays the shortcut next to the header; it does not bind Ctrl+F
        // to this item.
        d.InputGestureText = "Ctrl+F";
        c = d;
        // CreateEvent pairs the item's Click adder and remover with a factory that wraps the
        // handler, and AddToObservable subscribes ShowFindHandler. AddToObservable returns unit,
        // so there is no subscription to dispose and the handler stays attached as long as the
        // item lives.
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.FoundItemClickAdder(c), new InteractiveControl.FoundItemClickRemover(c), InteractiveControl.RoutedRelayFactory.Instance), new InteractiveControl.ShowFindHandler(this));
        b = a.Items.Add(c);
        global::System.Windows.Controls.MenuItem e = new global::System.Windows.Controls.MenuItem();
        e.Header = "Copy the transcript";
        // d is reused for the new item, so the Click wiring and the Add that follow apply to "Copy
        // the transcript", not to Find….
        d = e;
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.CopyAllClickAttacher(d), new InteractiveControl.CopyAllClickDetacher(d), InteractiveControl.CopyAllClickFactory.Instance), new InteractiveControl.CopyTranscriptHandler(this));
        b = a.Items.Add(d);
        global::System.Windows.Controls.MenuItem f = new global::System.Windows.Controls.MenuItem();
        f.Header = "Clear";
        // e is likewise reused, so the next wiring and Add apply to the Clear item.
        e = f;
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.ClearClickAttacher(e), new InteractiveControl.ClearClickDetacher(e), InteractiveControl.ClearClickFactory.Instance), new InteractiveControl.ClearSessionHandler(this));
        b = a.Items.Add(e);
        return a;
      }
      /// <summary>
      /// Keeps the values panel, its splitter and its grid column in step, then refreshes the
      /// values only when showing, so a hidden pane is never refreshed.
      /// </summary>
      internal void showValues(bool show) {
        global::System.Windows.Controls.DockPanel a = valuesPanel;
        global::System.Windows.Controls.DockPanel h = a;
        global::System.Windows.Controls.DockPanel b;
        global::System.Windows.Controls.DockPanel c;
        global::System.Windows.Controls.DockPanel i;
        global::System.Windows.Visibility k;
        if(show) {
          b = h;
          i = b;
          k = global::System.Windows.Visibility.Visible;
        } else {
          c = h;
          i = c;
          k = global::System.Windows.Visibility.Collapsed;
        }
        // The panel's visibility must be set first because the splitter copies it on the next
        // line; swapping the two lines would leave the splitter one state behind.
        i.Visibility = k;
        valuesSplitter.Visibility = valuesPanel.Visibility;
        global::System.Windows.Controls.ColumnDefinition d = valuesColumn;
        global::System.Windows.Controls.ColumnDefinition m = d;
        global::System.Windows.Controls.ColumnDefinition n;
        global::System.Windows.GridLength o;
        if(show) {
          global::System.Windows.Controls.ColumnDefinition e = m;
          n = e;
          // A shown pane gets a fixed column of 280 device-independent pixels; hiding sets the
          // width to 0, so the collapsed pane leaves no gap in the grid.
          o = new global::System.Windows.GridLength(280.0);
        } else {
          global::System.Windows.Controls.ColumnDefinition f = m;
          n = f;
          o = new global::System.Windows.GridLength(0.0);
        }
        n.Width = o;
        if(show) {
          // Runs after visibility and width are already set, so the refresh fills a pane that is
          // laid out as visible.
          refreshValues();
          return;
        }
        return;
      }

      /// <summary>
      /// Holds this host once the constructor has started, for the closures that reach the host
      /// through CheckThis.
      /// </summary>
      internal FSharpRef<InteractiveHost> @this;

      /// <summary>
      /// The cell whose code the input box holds in notebook mode, to run in its place; null while
      /// no cell is edited.
      /// </summary>
      internal Cell editing;

      /// <summary>Finds in the transcript; its Status is the find bar's count.</summary>
      internal TranscriptFind.Finder finder;

      internal Border findBar;

      internal TextBox findBox;

      /// <summary>The key hints the hint line shows while the input has no errors.</summary>
      internal string hints;

      /// <summary>
      /// The note under the cells restored from an earlier session, with its Run again and
      /// Remove links; null when there is none.
      /// </summary>
      internal Block dividerBlock;

      internal Border editBanner;

      internal TextBlock editText;

      internal Border dropOverlay;

      internal TextBlock dropText;

      /// <summary>
      /// Reads the layout, finds its named parts, builds the transcript, the find bar and the
      /// input box, and wires the buttons, the session's events, the timer and the drop; then
      /// shows the session's cells.
      /// </summary>
      public InteractiveHost(SessionManager session, Host host) {
        this.@this = new FSharpRef<InteractiveHost>(null);
        this.@this.contents = this;
        this.session = session;
        this.host = host;
        // The layout carries its resource dictionary, so its styles resolve while it is parsed.
        root = (Grid)global::System.Windows.Markup.XamlReader.Parse(layout);
        Content = root;
        var runButton = (Button)find("RunButton");
        stopButton = (Button)find("StopButton");
        resetButton = (Button)find("ResetButton");
        var clearButton = (Button)find("ClearButton");
        var valuesToggle = (ToggleButton)find("VariablesToggle");
        var debugToggle = (ToggleButton)find("DebugToggle");
        var notebookToggle = (ToggleButton)find("NotebookToggle");
        var newSessionButton = (Button)find("NewSessionButton");
        moreButton = (Button)find("MoreButton");
        statusPill = (Border)find("StatusPill");
        statusDot = (global::System.Windows.Shapes.Ellipse)find("StatusDot");
        statusText = (TextBlock)find("StatusText");
        valuesColumn = (ColumnDefinition)find("ValuesColumn");
        valuesSplitter = (GridSplitter)find("ValuesSplitter");
        valuesPanel = (DockPanel)find("ValuesPanel");
        var valuesRefresh = (Button)find("ValuesRefresh");
        valuesList = (ContentControl)find("ValuesList");
        findBar = (Border)find("FindBar");
        findBox = (TextBox)find("FindBox");
        var findCount = (TextBlock)find("FindCount");
        var findPrevious = (Button)find("FindPrevious");
        var findNext = (Button)find("FindNext");
        var findClose = (Button)find("FindClose");
        editBanner = (Border)find("EditBanner");
        var editCancel = (Button)find("EditCancel");
        editText = (TextBlock)find("EditText");
        var sendButton = (Button)find("SendButton");
        directoryText = (TextBlock)find("Directory");
        var hintsText = (TextBlock)find("Hints");
        var inputGrip = (Thumb)find("InputGrip");
        dropOverlay = (Border)find("DropOverlay");
        dropText = (TextBlock)find("DropText");

        document = new FlowDocument { PagePadding = new Thickness(12.0, 8.0, 12.0, 8.0), FontFamily = SystemFonts.MessageFontFamily, FontSize = 12.0, Background = Palette.Background, Foreground = Palette.Foreground };
        viewer = new FlowDocumentScrollViewer { Document = document, IsToolBarVisible = false, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        viewer.ContextMenu = transcriptMenu();
        ((Border)find("TranscriptHost")).Child = viewer;
        views = new global::System.Collections.Generic.Dictionary<Cell, CellView.CellRenderer>();
        finder = new TranscriptFind.Finder { viewer = viewer, scroller = new ScrollViewerProvider { @this = this } };
        valueServices = new ValueTree.Services(new ValueExpander { @this = this }, new InsertTextHandler { @this = this });
        // Submitted code goes to SubmitCodeHandler: a new cell, or the edited cell in its place.
        input = new InputEditor.InputBox(session, new SubmitCodeHandler { @this = this });
        ((ContentControl)find("EditorHost")).Content = input.Control;
        timer = new global::System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500.0) };
        var findTimer = new global::System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300.0) };
        notebookToggle.IsChecked = session.notebook;

        // The toolbar.
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new RunClickSubscriber(runButton), new RunClickUnsubscriber(runButton), RoutedEventHandlerFactory3.SharedRoutedFactory), new InputSubmitHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ButtonClickSubscriber(stopButton), new ButtonClickUnsubscriber(stopButton), RoutedHandlerFactory.SharedHandlerFactory), new InterruptSessionHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ButtonClickSubscriberAlt(resetButton), new ButtonClickUnsubscriberAlt(resetButton), RoutedHandlerCreator.SharedHandlerCreator), new ResetSessionHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ClearClickSubscriber(clearButton), new ClearClickUnsubscriber(clearButton), ClickHandlerFactory.Instance), new ClearSessionHandler2 { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new CheckedSubscriber(valuesToggle), new CheckedUnsubscriber(valuesToggle), CheckedHandlerFactory.Instance), new ShowValuesOnHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new UncheckedSubscriber(valuesToggle), new UncheckedUnsubscriber(valuesToggle), UncheckedHandlerFactory.Instance), new ShowValuesOffHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new DebugToggleSubscriber(debugToggle), new DebugToggleUnsubscriber(debugToggle), DebugToggleHandlerFactory.Instance), new DebugToggleClickHandler { @this = this, debugToggle = debugToggle });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new NotebookCheckedSubscriber(notebookToggle), new NotebookCheckedUnsubscriber(notebookToggle), RoutedEventHandlerFactory4.Instance), new NotebookEnabler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new NotebookUncheckedSubscriber(notebookToggle), new NotebookUncheckedUnsubscriber(notebookToggle), RoutedEventHandlerFactoryAlt.Instance), new NotebookDisabler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new NewSessionClickSubscriber(newSessionButton), new NewSessionClickUnsubscriber(newSessionButton), RoutedEventHandlerMaker2.SharedRoutedMaker), new HostAstInvokeHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ClickSubscriber(moreButton), new ClickUnsubscriber(moreButton), ForwarderHandlerFactory.Instance), new MoreMenuHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new RefreshClickSubscriber(valuesRefresh), new RefreshClickUnsubscriber(valuesRefresh), RefreshHandlerFactory.Instance), new RefreshValuesHandler { @this = this });

        // The transcript and the session's events.
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new LoadedSubscriber(viewer), new LoadedUnsubscriber(viewer), LoadedHandlerFactory.Instance), new ScrollerLocator { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<TextCompositionEventHandler, TextCompositionEventArgs>(new TextPreviewInputAdder(viewer), new TextPreviewInputRemover(viewer), TextCompositionHandlerFactory.Instance), new TextInputInserter { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<SizeChangedEventHandler, SizeChangedEventArgs>(new SizeChangedSubscriber(viewer), new SizeChangedUnsubscriber(viewer), SizeChangedHandlerFactory2.SharedInstance), new PrintWidthUpdater { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Cell>, Cell>(new CellAddedAdder(session), new CellAddedRemover(session), CellAddedHandlerFactory.Instance), new CellAppender { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Unit>, Unit>(new ClearedAdder(session), new ClearedRemover(session), UnitHandlerFactory.Instance), new RebuildTrigger { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Tuple<Cell, Cell>>, Tuple<Cell, Cell>>(new CellReplacedAdder(session), new CellReplacedRemover(session), CellPairHandlerFactory.Instance), new CellReplacedProcessor { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Cell>, Cell>(new CellRemovedAdder(session), new CellRemovedRemover(session), CellHandlerFactory.Instance), new CellRemovedHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Tuple<Cell, Cell, bool>>, Tuple<Cell, Cell, bool>>(new CellMovedSubscriber(session), new CellMovedUnsubscriber(session), CellMovedHandlerFactory.Instance), new CellMovedHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Unit>, Unit>(new NotebookChangedSubscriber(session), new NotebookChangedUnsubscriber(session), UnitHandlerFactory2.Instance), new NotebookToggleSync { @this = this, notebookToggle = notebookToggle });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Notice>, Notice>(new NoticeAddedSubscriber(session), new NoticeAddedUnsubscriber(session), NoticeHandlerFactory.Instance), new NoticeRelay { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<SessionState>, SessionState>(new StateChangedSubscriber(session), new StateChangedUnsubscriber(session), SessionStateHandlerFactory.SharedInstance), new RefreshOnReady { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Cell>, Cell>(new CellCompletedSubscriber(session), new CellCompletedUnsubscriber(session), CellEventHandlerFactory.SharedInstance), new CellCompletedRefresher { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(new TimerTickSubscriber(timer), new TimerTickUnsubscriber(timer), EventHandlerFactory3.SharedInstance), new DebugToggleUpdater { @this = this, debugToggle = debugToggle });
        CommonExtensions.AddToObservable(Palette.Changed, new ThemeBackgroundUpdater { @this = this });

        // Find in the transcript: typing searches after a pause; the buttons step and close.
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(new FindTimerTickSubscriber(findTimer), new FindTimerTickUnsubscriber(findTimer), EventHandlerFactory2.EventHandlerInstance), new FindTimerTickHandler { @this = this, findTimer = findTimer });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<TextChangedEventHandler, TextChangedEventArgs>(new TextChangedSubscriber(findBox), new TextChangedUnsubscriber(findBox), TextChangedHandlerFactory.TextChangedHandlerInstance), new FindTimerRestarter(findTimer));
        CommonExtensions.AddToObservable(finder.changed.Publish, new FindCountUpdater { @this = this, findCount = findCount });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new FindNextClickSubscriber(findNext), new FindNextClickUnsubscriber(findNext), RoutedEventHandlerFactory.RoutedEventHandlerInstance), new FindOpenHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new FindPreviousClickSubscriber(findPrevious), new FindPreviousClickUnsubscriber(findPrevious), RoutedEventHandlerMaker.RoutedEventHandlerAltInstance), new FindPreviousHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ButtonClickAdder(findClose), new ButtonClickRemover(findClose), EventHandlerFactory.Instance), new HideFindPanelHandler { @this = this });

        // The input area: submit, edit banner, size, errors and key hints.
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new SendClickSubscriber(sendButton), new SendClickUnsubscriber(sendButton), RoutedHandlerMaker.SharedHandlerMaker), new InputSubmitHandlerAlt { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new EditCancelClickAttacher(editCancel), new EditCancelClickDetacher(editCancel), EditCancelClickFactory.Instance), new CancelEditHandler { @this = this });
        CommonExtensions.AddToObservable(input.Escaped, new EndEditHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<SizeChangedEventHandler, SizeChangedEventArgs>(new SizeChangedAttacher(root), new SizeChangedDetacher(root), SizeChangedFactory.Instance), new ResizeLinesHandler { @this = this });
        // The drag start and the drag deltas share one line counter.
        var dragLines = new FSharpRef<double>(0.0);
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<DragStartedEventHandler, DragStartedEventArgs>(new DragStartedAttacher(inputGrip), new DragStartedDetacher(inputGrip), DragStartedFactory.Instance), new DragStartedHandler { @this = this, dragLines = dragLines });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<DragDeltaEventHandler, DragDeltaEventArgs>(new DragDeltaAttacher(inputGrip), new DragDeltaDetacher(inputGrip), DragDeltaFactory.Instance), new PinnedLinesDragHandler { @this = this, dragLines = dragLines });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<MouseButtonEventHandler, MouseButtonEventArgs>(new MouseDoubleClickAttacher(inputGrip), new MouseDoubleClickDetacher(inputGrip), MouseButtonHandlerFactory.MouseButtonHandlerInstance), new PinnedLinesResetHandler { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<FSharpOption<string>>, FSharpOption<string>>(new ErrorsChangedSubscriber(input), new ErrorsChangedUnsubscriber(input), ErrorsChangedHandlerFactory.ErrorsChangedHandlerInstance), new HintsTextUpdater { @this = this, hintsText = hintsText });
        CommonExtensions.AddToObservable(Settings.Changed, new SettingsAppliedHandler { @this = this, runButton = runButton, sendButton = sendButton, hintsText = hintsText });

        // Files dragged over the window show what a drop does; the drop itself goes to Drop.plan.
        root.AllowDrop = true;
        root.PreviewDragOver += (sender, e) => previewDrop(e);
        root.PreviewDragLeave += (sender, e) => dropOverlay.Visibility = Visibility.Collapsed;
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<DragEventHandler, DragEventArgs>(new PreviewDropAttacher(root), new PreviewDropDetacher(root), DragEventHandlerFactory.SharedDragFactory), new FileDropHandler { @this = this, dropOverlay = dropOverlay });

        initCount = 1;
        RefreshButtonHints(this, runButton, sendButton, hintsText, null);
        rebuild();
        updateStatus();
        timer.Start();
      }

      /// <summary>
      /// Makes the view of a cell, with services whose tables, charts, images and values are kept
      /// in the cell, and keeps the view in step with the cell's changes and output.
      /// </summary>
      internal CellView.CellRenderer createView(Cell cell) {
        var cellServices = new CellView.Services(new RunCellHandler { @this = this }, new NotebookFlag { @this = this }, new RunToHereHandler { @this = this }, new CellSelector { @this = this }, new DeleteCellHandler { @this = this }, new MoveCellHandler { @this = this }, new SetCodeHandler { @this = this }, OpenDocumentHandler.Instance, new ProvideInputHandler { @this = this }, new InterruptHandler { @this = this }, new ResetHandler { @this = this },
          new ValueTree.Services(new CachedFetcher<ValueInfo[]> { cell = cell, store = cell.ValuesView, fetch = new ValueExpander2 { @this = this }, @this = this }, new InsertTextHandler { @this = this }),
          new CachedFetcher<TableResult> { cell = cell, store = cell.Tables, fetch = new TableFetcher { @this = this }, @this = this },
          new CachedFetcher<ChartResult> { cell = cell, store = cell.Charts, fetch = new ChartFetcher { @this = this }, @this = this },
          new CachedFetcher<ImageResult> { cell = cell, store = cell.Images, fetch = new ImageFetcher { @this = this }, @this = this },
          OpenTextHandler.Instance, root);
        var view = new CellView.CellRenderer(cell, cellServices);
        views[cell] = view;
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Unit>, Unit>(new AttachCodeChangeHandler(cell), new ChangedEventRemover(cell), ChangedHandlerFactory.Instance), new CellRefreshAction { @this = this, cell = cell, view = view });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<FSharpHandler<Unit>, Unit>(new AttachStateChangeHandler(cell), new DetachStateChangeHandler(cell), OutputHandlerFactory.Instance), new OutputRefresher(view));
        return view;
      }

      /// <summary>Forgets a cell's view once its section has left the document.</summary>
      internal void dropView(Cell cell) {
        views.Remove(cell);
      }

      /// <summary>
      /// Draws the transcript anew from the session's cells: the welcome note when there are
      /// none, and the divider under the last cell restored from an earlier session.
      /// </summary>
      internal void rebuild() {
        document.Blocks.Clear();
        views.Clear();
        welcomeBlock = null;
        dividerBlock = null;
        if (session.cells.Count == 0) {
          welcomeBlock = new Paragraph(new Run("Type F# code below and run it. Drop scripts, assemblies or projects here to load them.")) { Foreground = Palette.Dim };
          document.Blocks.Add(welcomeBlock);
        }
        bool[] restored = SeqModule.ToArray(SeqModule.Map(CellFlagSelector.Instance, session.cells));
        int last = Array.LastIndexOf(restored, true);
        for (int i = 0; i < session.cells.Count; i++) {
          addCell(session.cells[i]);
          if (i == last) { dividerBlock = restoredDivider(); document.Blocks.Add(dividerBlock); }
        }
        refreshStale();
      }

      /// <summary>
      /// The note under the restored cells: when they were saved, and links to run them again or
      /// remove them.
      /// </summary>
      internal Block restoredDivider() {
        TranscriptStore store = TranscriptStore.For(session);
        var p = new Paragraph { Foreground = Palette.Dim, FontSize = 11.0, Margin = new Thickness(0.0, 4.0, 0.0, 12.0) };
        p.Inlines.Add(new Run("Above: cells of an earlier session" + (store == null ? "" : ", saved " + Logic.Echo.savedAt(DateTime.Now, store.RestoredFrom)) + ". "));
        p.Inlines.Add(new InlineUIContainer(link("Run them again", new RestoreRunner { @this = this })) { BaselineAlignment = BaselineAlignment.Center });
        p.Inlines.Add(new Run(" · "));
        p.Inlines.Add(new InlineUIContainer(link("Remove them", new RemoveCellsHandler { @this = this })) { BaselineAlignment = BaselineAlignment.Center });
        return p;
      }

      /// <summary>A button in the Link style whose click runs the action.</summary>
      internal Button link(string text, FSharpFunc<Unit, Unit> action) {
        var b = new Button { Content = text, Style = (Style)root.FindResource("Link") };
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ButtonClickAdder(b), new ButtonClickRemover(b), EventHandlerFactory.Instance), new ClickAdapter(action));
        return b;
      }

      /// <summary>
      /// In notebook mode, marks the cells that ran before a cell above them; out of it, marks none.
      /// Cells restored from an earlier session count as not run.
      /// </summary>
      internal void refreshStale() {
        int[] runs = session.cells.Select(c => c.restored ? -1 : c.number).ToArray();
        SeqModule.IterateIndexed(new StaleMarkHandler { @this = this, marks = Logic.Notebook.stale(runs) }, session.cells);
      }

      /// <summary>The origin a cell runs again with: its source range while the file still holds its code there.</summary>
      internal Origin originOf(Cell cell) {
        return TranscriptCells.currentOrigin(cell);
      }

      /// <summary>Puts a finished cell's code in the input box, to run in the cell's place.</summary>
      internal void startEdit(Cell cell) {
        editing = cell;
        editText.Text = "Cell " + cell.number.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + ": running the code puts it in the cell's place";
        editBanner.Visibility = Visibility.Visible;
        input.setText(cell.code, true);
        Keyboard.Focus(input.view.VisualElement);
      }

      /// <summary>Stops editing a cell; the input box keeps its text.</summary>
      internal void endEdit() {
        editing = null;
        editBanner.Visibility = Visibility.Collapsed;
      }

      /// <summary>Copies the transcript's text.</summary>
      internal void copyTranscript() {
        try { Clipboard.SetText(new TextRange(document.ContentStart, document.ContentEnd).Text); }
        catch (Exception e) { Log.exn("copy transcript", e); }
      }

      /// <summary>Asks where to save, starting from the session's name; null when cancelled.</summary>
      internal string askSavePath(string filter) {
        var dialog = new global::Microsoft.Win32.SaveFileDialog { Filter = filter, FileName = session.name };
        return dialog.ShowDialog() == true ? dialog.FileName : null;
      }

      /// <summary>Saves the code of the session's cells, in order, as a script.</summary>
      internal void saveAsScript() {
        string path = askSavePath("F# script (*.fsx)|*.fsx");
        if (path == null) return;
        try { global::System.IO.File.WriteAllText(path, string.Join("\n\n", session.cells.Select(c => c.code.TrimEnd())) + "\n"); }
        catch (Exception e) { Log.exn("save script", e); session.notice(NoticeKind.Error, "Cannot save the script: " + e.Message, e.ToString()); }
      }

      /// <summary>Saves the session's cells, with their output, results and errors, as a Jupyter notebook.</summary>
      internal void saveAsNotebook() {
        string path = askSavePath("Jupyter notebook (*.ipynb)|*.ipynb");
        if (path == null) return;
        try { global::System.IO.File.WriteAllText(path, Logic.Notebook.json(session.cells.Select(notebookCell).ToArray())); }
        catch (Exception e) { Log.exn("save notebook", e); session.notice(NoticeKind.Error, "Cannot save the notebook: " + e.Message, e.ToString()); }
      }

      /// <summary>
      /// A cell as a notebook cell: its echoed values are the result, and its error is the
      /// exception or else the first compile error.
      /// </summary>
      internal static Logic.Notebook.NotebookCell notebookCell(Cell c) {
        Origin o = c.origin;
        FSharpOption<ExecuteResult> r = c.Result;
        FSharpOption<Tuple<string, string>> error = null;
        if (r != null && r.Value.error != null) error = FSharpOption<Tuple<string, string>>.Some(Tuple.Create(r.Value.error.typeName, r.Value.error.message));
        else if (r != null && ArrayModule.TryFind(DiagnosticFilter.Instance, r.Value.diagnostics ?? Array.Empty<Diagnostic>()) is FSharpOption<Diagnostic> d)
          error = FSharpOption<Tuple<string, string>>.Some(Tuple.Create("FS" + d.Value.code.ToString("D4", global::System.Globalization.CultureInfo.InvariantCulture), d.Value.message));
        return new Logic.Notebook.NotebookCell(c.number, c.code, o == null ? null : Logic.Echo.origin(o.path, o.firstLine, o.lastLine), c.Output.PlainText,
          r == null ? "" : string.Join("\n", SeqModule.Map(EchoText.Instance, Logic.Echo.split(r.Value.echo))), error);
      }

      /// <summary>Shows what a drag of files over the window would do, and accepts the drop.</summary>
      internal void previewDrop(DragEventArgs e) {
        string[] paths = getDroppedFiles(e.Data);
        if (paths.Length == 0) return;
        Tuple<string[], string> plan = Logic.Drop.plan(paths);
        dropText.Text = string.Join("\n", plan.Item1.Select(p => "Load the project " + global::System.IO.Path.GetFileName(p)).Concat(plan.Item2 == null ? Array.Empty<string>() : new[] { "Add to the input:", plan.Item2 }));
        dropOverlay.Visibility = Visibility.Visible;
        e.Effects = DragDropEffects.Copy;
        e.Handled = true;
      }

      /// <summary>Opens the find bar with its text selected, and searches again for that text.</summary>
      public void ShowFind() {
        if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
        findBar.Visibility = Visibility.Visible;
        findBox.SelectAll();
        Keyboard.Focus(findBox);
        if (findBox.Text.Length > 0) finder.Search(findBox.Text);
      }

      /// <summary>Closes the find bar, clears its highlights and returns to the input.</summary>
      public void CloseFind() {
        if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
        findBar.Visibility = Visibility.Collapsed;
        finder.Search("");
        FocusInput();
      }

      /// <summary>Moves to the next match, or the previous one.</summary>
      public void FindNext(bool forward) {
        if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
        InteractiveControl.MoveFind(this, forward);
      }

      public bool FindIsOpen { get { if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit(); return findBar.Visibility == Visibility.Visible; } }

      public bool FindHasFocus { get { if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit(); return findBox.IsKeyboardFocusWithin; } }

      /// <summary>Scrolls the cell's view into sight, and stops following the end.</summary>
      public void Reveal(Cell cell) {
        if (initCount < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
        CellView.CellRenderer view;
        if (views.TryGetValue(cell, out view)) { stickToBottom = false; view.section.BringIntoView(); }
      }
    }

    /// <summary>
    /// Steps the find bar's matches; a text that changed since the last search is searched
    /// first instead.
    /// </summary>
    internal static void MoveFind(InteractiveHost host, bool forward) {
      if (!string.Equals(host.finder.query, host.findBox.Text)) host.finder.Search(host.findBox.Text);
      else host.finder.Move(forward);
    }

    /// <summary>
    /// Gives the run and send buttons, the hint line and the input box's placeholder the keys
    /// that run the input under the current settings. While the hint line shows errors, only the
    /// hints are kept, for when the errors clear.
    /// </summary>
    internal static void RefreshButtonHints(InteractiveHost host, Button runButton, Button sendButton, TextBlock hintsText, Unit unitVar) {
      string run = Settings.current.EnterRuns ? "Enter" : "Shift+Enter";
      host.hints = (Settings.current.EnterRuns ? "Enter run · Shift+Enter new line" : "Shift+Enter run · Enter new line, or run after ;;") + " · Ctrl+Enter run anyway · ↑↓ history · Esc clear";
      runButton.ToolTip = "Run the input (" + run + ")";
      sendButton.ToolTip = "Run the input (" + run + "; Ctrl+Enter runs it also when it is not complete)";
      if (host.input.summary == null) hintsText.Text = host.hints;
      host.input.RefreshKeyTexts();
    }

    /// <summary>
    /// The paths of dropped files: from the file system, or items dragged from Solution Explorer;
    /// none when the data holds no files.
    /// </summary>
    internal static string[] getDroppedFiles(IDataObject data) {
      if (data.GetDataPresent(DataFormats.FileDrop)) return (string[])data.GetData(DataFormats.FileDrop);
      foreach (string format in new[] { "CF_VSSTGPROJECTITEMS", "CF_VSREFPROJECTITEMS" })
        if (data.GetDataPresent(format) && data.GetData(format) is global::System.IO.MemoryStream items) return Logic.Drop.ReadEntries(items.ToArray(), null);
      return Array.Empty<string>();
    }

    [global::System.Serializable]
    internal sealed class ScrollViewerProvider : FSharpFunc<Unit, global::System.Windows.Controls.ScrollViewer> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override global::System.Windows.Controls.ScrollViewer Invoke(Unit unitVar0) {
        return this.@this.scroller;
      }
    }

    [global::System.Serializable]
    internal sealed class ValueExpander : FSharpFunc<int, Task<ValueInfo[]>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ValueInfo[]> Invoke(int handle) {
        return this.@this.expand(handle);
      }
    }
    [global::System.Serializable]
    internal sealed class InsertTextHandler : FSharpFunc<string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(string text) {
        InputEditor.InputBox a = this.@this.input;
        int b;
        if(a == null) {
          b = 1;
        } else {
          b = 0;
        }
        if(b != 0) {
          return null;
        }
        this.@this.input.Insert(text);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class RunCellHandler : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        Cell a;
        if(this.@this.session.notebook) {
          a = this.@this.session.RunInPlace(cell, cell.code, this.@this.originOf(cell));
          return null;
        }
        a = this.@this.session.Execute(cell.code, this.@this.originOf(cell), false);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class NotebookFlag : FSharpFunc<Unit, bool> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override bool Invoke(Unit unitVar0) {
        return this.@this.session.notebook;
      }
    }
    [global::System.Serializable]
    internal sealed class RunToHereHandler : OptimizedClosures.FSharpFunc<Cell, bool, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, bool restart) {
        this.@this.session.RunToHere(cell, restart, new InteractiveControl.OriginResolver(this.@this));
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OriginResolver : FSharpFunc<Cell, Origin> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OriginResolver(InteractiveControl.InteractiveHost @this) {
        this.@this = @this;
      }
      public override Origin Invoke(Cell c) {
        return this.@this.originOf(c);
      }
    }
    [global::System.Serializable]
    internal sealed class CellSelector : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        // Both conditions must hold; a running or pending notebook cell falls through to the input
        // box path.
        if(this.@this.session.notebook && cell.State.IsFinished) {
          this.@this.startEdit(cell);
          return null;
        }
        InputEditor.InputBox a = this.@this.input;
        int c;
        if(a == null) {
          c = 1;
        } else {
          c = 0;
        }
        if(c != 0) {
          return null;
        }
        this.@this.input.setText(cell.code, true);
        a = this.@this.input;
        // Focus returns the element that received focus; the result is ignored.
        global::System.Windows.IInputElement b = System.Windows.Input.Keyboard.Focus(a.view.VisualElement);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class DeleteCellHandler : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        this.@this.session.Delete(cell);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class MoveCellHandler : OptimizedClosures.FSharpFunc<Cell, int, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, int delta) {
        this.@this.session.Move(cell, delta);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class SetCodeHandler : FSharpFunc<string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(string code) {
        InputEditor.InputBox a = this.@this.input;
        int c;
        if(a == null) {
          c = 1;
        } else {
          c = 0;
        }
        if(c != 0) {
          return null;
        }
        this.@this.input.setText(code, true);
        a = this.@this.input;
        global::System.Windows.IInputElement b = System.Windows.Input.Keyboard.Focus(a.view.VisualElement);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OpenDocumentHandler : OptimizedClosures.FSharpFunc<string, int, int, Unit> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OpenDocumentHandler() {
      }
      public override Unit Invoke(string path, int line, int column) {
        Controls.openDocumentAt(path, line, column);
        return null;
      }
      internal static readonly InteractiveControl.OpenDocumentHandler Instance = new InteractiveControl.OpenDocumentHandler();
    }
    [global::System.Serializable]
    internal sealed class ProvideInputHandler : OptimizedClosures.FSharpFunc<Cell, string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, string text) {
        this.@this.session.ProvideInput(cell, text);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class InterruptHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.Interrupt();
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class ResetHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.Reset(null);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class TableFetcher : FSharpFunc<int, Task<TableResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<TableResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<TableResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/table";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<TableResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class ChartFetcher : FSharpFunc<int, Task<ChartResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ChartResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<ChartResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/chart";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<ChartResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class ImageFetcher : FSharpFunc<int, Task<ImageResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ImageResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<ImageResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/image";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<ImageResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class OpenTextHandler : OptimizedClosures.FSharpFunc<string, string, Unit> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OpenTextHandler() {
      }
      public override Unit Invoke(string title, string content) {
        Controls.openText(title, content);
        return null;
      }
      internal static readonly InteractiveControl.OpenTextHandler Instance = new InteractiveControl.OpenTextHandler();
    }
    [global::System.Serializable]
    internal sealed class CachedFetcher<T> : FSharpFunc<int, Task<T>> {
      public Cell cell;
      public global::System.Collections.Generic.Dictionary<int, T> store;
      public FSharpFunc<int, Task<T>> fetch;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<T> Invoke(int handle) {
        if(cell.restored) {
          T a, b;
          b = default(T);
          a = b;
          if(store.TryGetValue(handle, out a)) {
            return global::System.Threading.Tasks.Task.FromResult<T>(a);
          }
          // A restored cell has no live host values behind its handles, so a cache miss becomes an
          // InvalidOperationException in the task rather than a request.
          return global::System.Threading.Tasks.Task.FromException<T>(new global::System.InvalidOperationException("The value is from an earlier session."));
        }
        // FromCurrentSynchronizationContext captures the context current at this call and runs the
        // continuation there, so the store is written on that context. With no current context it
        // throws.
        return fetch.Invoke(handle).ContinueWith<T>(new InteractiveControl.FetchContinuation<T> { store = store, @this = this.@this, handle = handle }.Invoke, global::System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
      }
    }
    /// <summary>
    /// Continuation state for CachedFetcher: the target store, the host whose session selects the
    /// TranscriptStore, and the handle under which to file the result.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class FetchContinuation<T> {
      public global::System.Collections.Generic.Dictionary<int, T> store;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public int handle;
      internal T Invoke(Task<T> t) {
        // On a faulted or canceled task the final t.Result throws AggregateException, so the
        // continuation task faults and nothing is stored.
        if(t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion) {
          object a = (object)t.Result;
          int c;
          // A null result, such as the one the fetchers return without a connection, is passed on
          // but never cached or saved.
          if(a == null) {
            c = 1;
          } else {
            c = 0;
          }
          if(c == 0) {
            // The indexer overwrites any earlier entry for the same handle, so the latest fetch
            // wins.
            store[handle] = t.Result;
            // For returns null when the session has no transcript store; the value is then kept in
            // memory only and no save is scheduled.
            TranscriptStore b = TranscriptStore.For(this.@this.session);
            if(b == null) {
              return t.Result;
            }
            b.ScheduleSave();
            return t.Result;
          }
          return t.Result;
        }
        return t.Result;
      }
    }
    [global::System.Serializable]
    internal sealed class ValueExpander2 : FSharpFunc<int, Task<ValueInfo[]>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ValueInfo[]> Invoke(int handle) {
        return this.@this.expand(handle);
      }
    }
    [global::System.Serializable]
    internal sealed class ButtonClickAdder : FSharpFunc<global::System.Windows.RoutedEventHandler, Unit> {
      public global::System.Windows.Controls.Button button;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ButtonClickAdder(global::System.Windows.Controls.Button button) {
        this.button = button;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventHandler eventDelegate) {
        button.Click += eventDelegate;
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class ButtonClickRemover : FSharpFunc<global::System.Windows.RoutedEventHandler, Unit> {
      public global::System.Windows.Controls.Button button;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ButtonClickRemover(global::System.Windows.Controls.Button button) {
        this.button = button;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventHandler eventDelegate) {
        button.Click -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Lets a curried F# callback, taking the sender and then the event arguments, stand behind an
    /// ordinary RoutedEventHandler; InvokeFast applies both arguments in one step.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class EventHandlerAdapter {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback;
      public EventHandlerAdapter(FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback) {
        this.callback = callback;
      }
      internal void Invoke(object sender, global::System.Windows.RoutedEventArgs e) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::System.Windows.RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
      }
    }
    [global::System.Serializable]
    internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>>, global::System.Windows.RoutedEventHandler> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal EventHandlerFactory() {
      }
      public override global::System.Windows.RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback) {
        return new global::System.Windows.RoutedEventHandler(new InteractiveControl.EventHandlerAdapter(callback).Invoke);
      }
      internal static readonly InteractiveControl.EventHandlerFactory Instance = new InteractiveControl.EventHandlerFactory();
    }
    [global::System.Serializable]
    internal sealed class ClickAdapter : FSharpFunc<global::System.Windows.RoutedEventArgs, Unit> {
      public FSharpFunc<Unit, Unit> onClick;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ClickAdapter(FSharpFunc<Unit, Unit> onClick) {
        this.onClick = onClick;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventArgs _arg1) {
        return onClick.Invoke(null);
      }
    }
    [global::System.Serializable]
    internal sealed class RestoreRunner : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.RunRestoredAgain(InteractiveControl.OriginProvider.Instance);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OriginProvider : FSharpFunc<Cell, Origin> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OriginProvider() {
      }
      public override Origin Invoke(Cell cell) {
        return TranscriptCells.currentOrigin(cell);
      }
      internal static readonly InteractiveControl.OriginProvider Instance = new InteractiveControl.OriginProvider();
    }
    [global::System.Serializable]
    internal sealed class RemoveCellsHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.RemoveRestored();
        return null;
      }
    }
  }
}
