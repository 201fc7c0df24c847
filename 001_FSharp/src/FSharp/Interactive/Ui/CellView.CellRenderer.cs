/*
 * Draws one cell of an interactive session as a WPF flow-document Section and keeps it in step
 * with the cell's changing data. CellRenderer builds the header once. Each Update then appends new
 * console output, shows or removes the input prompt, rebuilds the result part only when a finished
 * state is first seen, reorders the parts and refreshes the status. Output lines are added in
 * batches of equally styled text, while the still-open last line is drawn as separate runs that
 * the next render removes and redraws. Every host action, from rerun and navigation to input,
 * interrupt, tables, charts and opening text, goes through the callbacks held in Services.
 */
using FSharp.Interactive.Protocol;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core.CompilerServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using Run = System.Windows.Documents.Run;
using Section = System.Windows.Documents.Section;
using Segment = FSharp.Interactive.Logic.Terminal.Segment;

namespace FSharp.Interactive.Ui;

// One cell as an area of the session document. The cell's Section holds its
// output, input and result parts, and placeParts keeps them in that order.

public static partial class CellView
{
    /// A glyph of the image catalog that sits on a line of text.
    internal static InlineUIContainer icon(ImageMoniker moniker) =>
        new InlineUIContainer(Controls.crisp(moniker, 14)) { BaselineAlignment = BaselineAlignment.Center };

    /// The type name without its namespace: "System.InvalidOperationException" gives
    /// "InvalidOperationException".
    internal static string shortTypeName(string typeName) =>
        string.IsNullOrEmpty(typeName) ? typeName : typeName.Substring(typeName.LastIndexOf('.') + 1);

    // The whole code, coloured, in place of what the paragraph shows.
    internal static void FillCodeParagraph(CellRenderer renderer, Paragraph p)
    {
        // Clearing first drops the shortened preview and its "more lines" button, so this both
        // fills a new paragraph and expands a shortened one.
        p.Inlines.Clear();
        p.Inlines.AddRange(Controls.codeInlines(renderer.cell.code.Replace("\r\n", "\n")));
    }

    // The batched output text as one run of the batch's style.
    internal static void FlushBatch(CellRenderer renderer, StringBuilder batch, FSharpRef<Segment> batchSegment)
    {
        // An empty batch adds nothing, so flushing before any segment was appended, while
        // batchSegment still holds its default, never reaches runOf.
        if (batch.Length > 0)
        {
            renderer.outputParagraph.Inlines.Add(renderer.runOf(batchSegment.contents, batch.ToString()));
            batch.Clear();
        }
    }

    // Adds text to the batch, flushing it first when the segment's style differs.
    internal static void AppendSegment(CellRenderer renderer, StringBuilder batch, FSharpRef<Segment> batchSegment, FSharpRef<bool> hasBatch, Segment segment, string text)
    {
        // The first segment always starts a batch because hasBatch is false; later ones join it
        // only when their style is structurally equal. E.g. red "a", red "b", plain "c" become two
        // runs, "ab" and "c".
        if (!hasBatch.contents || !segment.segmentStyle.Equals(batchSegment.contents.segmentStyle, LanguagePrimitives.GenericEqualityComparer))
        {
            FlushBatch(renderer, batch, batchSegment);
            batchSegment.contents = segment;
            hasBatch.contents = true;
        }

        batch.Append(text);
    }

    // One cell's part of the session document.
    public partial class CellRenderer
    {
        /// <summary>
        /// The fields below keep render progress between calls, so each render adds only what is
        /// new instead of redrawing the cell.
        /// </summary>
        internal readonly Services services;
        internal readonly Cell cell;

        // The cell's section and the three parts it holds: output, input and
        // result.
        internal readonly Section section;
        /// <summary>
        /// Each part stays detached until it holds blocks; placeParts attaches or detaches it in
        /// section.
        /// </summary>
        internal readonly Section outputSection;
        internal readonly Section inputSection;
        internal readonly Section resultSection;

        // The header row: the index and origin left, the status and the
        // actions right.
        internal readonly Grid headerGrid;
        /// <summary>
        /// Rewritten by updateStatus on every Update and, while running, on every Tick.
        /// </summary>
        internal readonly TextBlock statusText;
        internal readonly ContentControl statusIcon;
        internal readonly ProgressBar progress;

        // Rerun, edit, copy the code, and the more menu.
        internal readonly StackPanel actions;

        // Interrupt and reset, styled as links; which one shows follows the
        // state.
        internal readonly Button interruptLink;
        internal readonly Button resetLink;

        // The output text.
        internal Paragraph outputParagraph;

        // The runs of the open output line it last contributed - what a
        // re-render removes before its own.
        internal readonly List<Inline> outputTail;
        /// <summary>
        /// renderedLines is the absolute terminal row just after the last drawn line, shownLines
        /// how many lines were drawn and counted against the limit, and renderedAny whether any
        /// line is drawn yet, which decides if a newline must precede the next one.
        /// </summary>
        internal int renderedLines;
        internal int shownLines;
        internal bool renderedAny;
        /// <summary>
        /// The truncation notice, created on first need and refilled in place afterwards.
        /// </summary>
        internal Paragraph truncated;
        /// <summary>
        /// Terminal version last rendered; an equal version means there is nothing to redo.
        /// </summary>
        internal int renderedVersion;
        /// <summary>Screen clears last rendered; a new count throws away the shown output.</summary>
        internal int renderedClears;
        /// <summary>
        /// Non-null exactly while the input prompt is shown; renderInput uses it to build the
        /// prompt only once and to know when to remove it.
        /// </summary>
        internal TextBox inputBox;
        /// <summary>
        /// State seen at the last Update, so results are rebuilt only on the change into a finished
        /// state.
        /// </summary>
        internal CellState shownState;
        /// <summary>
        /// The header's mark for a cell that ran before a cell above it; SetStale shows or hides it.
        /// </summary>
        internal readonly TextBlock staleMark;
        /// <summary>True while an output refresh is queued and has not yet run.</summary>
        internal bool outputPending;

        /// <summary>
        /// Builds the header and the code once, shows the actions only while the mouse is over the
        /// cell, and draws what the cell already holds, such as a cell restored from a transcript.
        /// </summary>
        public CellRenderer(Cell cell, Services services)
        {
            this.cell = cell;
            this.services = services;
            this.section = new Section { BorderThickness = new Thickness(2, 0, 0, 0), BorderBrush = Palette.CellBorder, Padding = new Thickness(6, 2, 0, 2), Margin = new Thickness(0, 0, 0, 10) };
            this.outputSection = new Section();
            this.inputSection = new Section();
            this.resultSection = new Section();
            this.headerGrid = new Grid();
            this.statusText = new TextBlock { Foreground = Palette.Dim, FontSize = 11, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            this.statusIcon = new ContentControl { Focusable = false, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            this.progress = new ProgressBar { IsIndeterminate = true, Width = 48, Height = 3, VerticalAlignment = VerticalAlignment.Center, Visibility = Visibility.Collapsed };
            this.actions = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(6, 0, 0, 0), Visibility = Visibility.Hidden };
            this.interruptLink = new Button { Content = "interrupt", FontSize = 11, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center, Visibility = Visibility.Collapsed };
            this.resetLink = new Button { Content = "reset", FontSize = 11, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center, Visibility = Visibility.Collapsed };
            this.outputTail = new List<Inline>();
            this.staleMark = Controls.text("  • stale", Palette.Warning);
            this.staleMark.ToolTip = "A cell above ran after this one. Run this cell again to bring it up to date.";
            this.staleMark.Visibility = Visibility.Collapsed;
            this.buildHeader();
            if (!string.IsNullOrEmpty(cell.code)) this.section.Blocks.Add(this.codeParagraph());
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<MouseEventHandler, MouseEventArgs>(new MouseEnterSubscriber(this.section), new MouseEnterUnsubscriber(this.section), MouseEnterHandlerFactory.Instance), new ActionsShower { @this = this });
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<MouseEventHandler, MouseEventArgs>(new MouseLeaveSubscriber(this.section), new MouseLeaveUnsubscriber(this.section), MouseLeaveHandlerFactory.Instance), new ActionsHider { @this = this });
            this.Update();
        }

        /// <summary>Shows the stale mark, for a notebook cell that ran before a cell above it.</summary>
        public void SetStale(bool stale)
        {
            this.staleMark.Visibility = stale ? Visibility.Visible : Visibility.Collapsed;
        }

        public Cell Cell => cell;
        public Block Block => section;

        /// <summary>
        /// Refreshes only the output and the order of parts, for output arriving while state and
        /// results stay the same. Output that arrives while a refresh is queued is drawn by it.
        /// </summary>
        public void UpdateOutput()
        {
            if (this.outputPending) return;
            this.outputPending = true;
            this.section.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(new OutputFlusher(this).Invoke));
        }

        public void Update()
        {
            this.renderOutput();
            this.renderInput();

            // Skipping renderResult when this finished state was already shown keeps opened chips
            // and expanded details from being rebuilt and closed on every update.
            if (this.cell.currentState.IsFinished && !Equals(this.shownState, this.cell.currentState))
                this.renderResult();

            // Recorded after the comparison above; setting it earlier would make that check always
            // fail.
            this.shownState = this.cell.currentState;
            // Runs after all three renders so parts that just gained or lost blocks are attached
            // or detached in order.
            this.placeParts();
            this.updateStatus();
        }

        /// <summary>The running clock on the heading, and only the heading.</summary>
        public void Tick()
        {
            // Outside the Running state this does nothing, so it can be called on every cell
            // alike.
            if (Equals(this.cell.currentState, CellState.Running))
                this.updateStatus();
        }

        /// <summary>Put the cursor in the input box, if the cell has one.</summary>
        public void FocusInput()
        {
            if (this.inputBox is null) return;
            this.inputBox.Focus();
        }

        // A header button: a glyph with a tooltip and an automation name.
        internal Button actionButton(ImageMoniker moniker, string tip, FSharpFunc<Unit, Unit> onClick)
        {
            // The CellAction style is looked up on the style owner at creation; the same tip
            // string serves as tooltip and screen-reader name.
            var button = new Button { Content = Controls.crisp(moniker, 14), ToolTip = tip, Style = (Style)this.services.StyleOwner.FindResource("CellAction") };
            AutomationProperties.SetName(button, tip);
            // The click passes null, which stands for the F# unit value.
            button.Click += (o, e) => onClick.Invoke(null);
            return button;
        }

        /// <summary>
        /// Must run once per renderer: it adds the header block to section and subscribes the
        /// interrupt and reset click handlers, which a second call would subscribe again.
        /// </summary>
        internal void buildHeader()
        {
            // Auto, star, auto: the star middle column takes the slack and pushes the right panel
            // to the far edge.
            this.headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            this.headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this.headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Left: the index, and the origin as a link to the code it came
            // from, when the cell has one.
            {
                var left = new StackPanel { Orientation = Orientation.Horizontal };
                // A cell with null or empty code is labelled "output" instead of its number;
                // number 7 shows as "[7]".
                left.Children.Add(new TextBlock
                {
                    Text = string.IsNullOrEmpty(this.cell.code) ? "output" : "[" + this.cell.number.ToString(CultureInfo.InvariantCulture) + "]",
                    Foreground = Palette.Dim,
                    FontFamily = Palette.CodeFont,
                    FontSize = 11,
                    VerticalAlignment = VerticalAlignment.Center,
                });

                var origin = this.cell.origin;
                if (!(origin is null))
                {
                    var link = new Button
                    {
                        Content = Echo.origin(origin.path, origin.firstLine, origin.lastLine),
                        ToolTip = origin.path + Environment.NewLine + "Go to the code",
                        Style = (Style)this.services.StyleOwner.FindResource("Link"),
                        FontSize = 11,
                        Margin = new Thickness(8, 0, 0, 0),
                        VerticalAlignment = VerticalAlignment.Center,
                    };
                    // Navigates to the origin's first line at column 0; the last line only appears
                    // in the label.
                    link.Click += (o, e) => FSharpFunc<string, int>.InvokeFast(this.services.Navigate, origin.path, origin.firstLine, 0);
                    left.Children.Add(link);
                }

                if (this.cell.debug)
                    left.Children.Add(Controls.text("  • debug", Palette.Warning));
                left.Children.Add(this.staleMark);

                Grid.SetColumn(left, 0);
                this.headerGrid.Children.Add(left);
            }

            // Right: the progress, the status, interrupt and reset, and the
            // actions. A cell without code gets only the more button.
            var right = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            // Both links always sit in the header; updateStatus decides which, if either, is
            // visible.
            this.interruptLink.Style = (Style)this.services.StyleOwner.FindResource("Link");
            this.resetLink.Style = (Style)this.services.StyleOwner.FindResource("Link");
            this.interruptLink.Click += (o, e) => this.services.Interrupt.Invoke(null);
            this.resetLink.Click += (o, e) => this.services.Reset.Invoke(null);
            // A cell with null or empty code gets no rerun, edit or copy buttons.
            if (!string.IsNullOrEmpty(this.cell.code))
            {
                // The closures read the cell's fields when clicked, not when the header is built.
                this.actions.Children.Add(this.actionButton(KnownMonikers.Refresh, "Run again", FuncConvert.FromFunc<Unit, Unit>(_ => this.services.Rerun.Invoke(this.cell))));
                this.actions.Children.Add(this.actionButton(KnownMonikers.Edit, "Edit in the input box", FuncConvert.FromFunc<Unit, Unit>(_ => this.services.EditCell.Invoke(this.cell))));
                this.actions.Children.Add(this.actionButton(KnownMonikers.Copy, "Copy the code", FuncConvert.FromAction<Unit>(_ => Controls.copyToClipboard(this.cell.code))));
            }
            // Every cell gets the menu of notebook actions and delete; the menu is built afresh on
            // each click.
            var more = new Button { Content = Controls.crisp(KnownMonikers.Ellipsis, 14), ToolTip = "More actions", Style = (Style)this.services.StyleOwner.FindResource("CellAction") };
            AutomationProperties.SetName(more, "More actions");
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new MoreAddHandler(more), new MoreClickRemover(more), ClickHandlerFactory2.Instance), new CellMenuBuilder { @this = this, more = more });
            this.actions.Children.Add(more);
            right.Children.Add(this.progress);
            right.Children.Add(this.statusIcon);
            right.Children.Add(this.statusText);
            right.Children.Add(this.interruptLink);
            right.Children.Add(this.resetLink);
            right.Children.Add(this.actions);
            Grid.SetColumn(right, 2);
            this.headerGrid.Children.Add(right);

            this.section.Blocks.Add(new BlockUIContainer(this.headerGrid));
        }

        internal Paragraph codeParagraph()
        {
            var p = new Paragraph
            {
                Background = Palette.CodeBackground,
                Padding = new Thickness(8, 4, 8, 4),
                Margin = new Thickness(0),
                FontFamily = Palette.CodeFont,
                FontSize = Palette.CodeSize,
            };

            var text = this.cell.code;
            var lines = CellView.lineCount(text);
            // Code over 16 lines shows only its first 10 lines plus a link: 40 lines shows 10 and
            // "… 30 more lines". Up to 16 lines is shown whole, so a hidden remainder is never
            // shorter than 7 lines.
            if (lines > 16)
            {
                p.Inlines.AddRange(Controls.codeInlines(CellView.firstLines(text, 10)));
                p.Inlines.Add(new LineBreak());
                var more = new Button
                {
                    Content = "… " + (lines - 10).ToString(CultureInfo.InvariantCulture) + " more lines",
                    Style = (Style)this.services.StyleOwner.FindResource("Link"),
                    FontSize = 11,
                };
                // Clicking refills p with the whole code, which also removes this button.
                more.Click += (o, e) => CellView.FillCodeParagraph(this, p);
                p.Inlines.Add(new InlineUIContainer(more) { BaselineAlignment = BaselineAlignment.Center });
            }
            else
                CellView.FillCodeParagraph(this, p);

            return p;
        }

        // A segment as one run, its own appearance mapped once.
        internal Run runOf(Segment segment, string text)
        {
            var run = new Run(text);
            var style = segment.segmentStyle;
            var foreground = Palette.terminalBrush(style.foregroundColor);
            // A style with no terminal foreground colour keeps the paragraph's colour unless it is
            // an error style, which gets Palette.Error; an explicit colour wins over the error
            // flag.
            switch (foreground)
            {
                case null:
                    if (style.isError) run.Foreground = Palette.Error;
                    break;
                default:
                    run.Foreground = foreground;
                    break;
            }

            // A background is set only when the style's colour maps to a brush.
            switch (Palette.terminalBrush(style.backgroundColor))
            {
                case null:
                    break;
                case System.Windows.Media.Brush background:
                    run.Background = background;
                    break;
            }

            if (style.isBold) run.FontWeight = FontWeights.Bold;
            if (style.isItalic) run.FontStyle = FontStyles.Italic;
            if (style.isUnderline) run.TextDecorations = TextDecorations.Underline;
            return run;
        }

        internal void showTruncated()
        {
            // hiddenLines counts dropped rows as well as buffered rows not drawn, but not the open
            // line: 2 dropped, 5 buffered and 3 shown gives "first 3 lines (4 more)".
            var dropped = this.cell.terminalOutput.dropped;
            var hiddenLines = dropped + this.cell.terminalOutput.lines.Count - this.shownLines;
            // renderOutput creates the output paragraph before it can call this, so the notice
            // always follows the output in outputSection.
            if (this.truncated is null)
            {
                this.truncated = new Paragraph { Margin = new Thickness(0, 4, 0, 0), Foreground = Palette.Warning, FontSize = 11 };
                this.outputSection.Blocks.Add(this.truncated);
            }

            // Cleared and refilled on each call so the counts stay current; the button is rebuilt
            // with the text.
            this.truncated.Inlines.Clear();
            this.truncated.Inlines.Add(new Run(
                "The output is long: the window shows its first " + this.shownLines.ToString(CultureInfo.InvariantCulture) + " lines ("
                + hiddenLines.ToString(CultureInfo.InvariantCulture) + " more). "));
            var openAll = new Button { Content = "Open the output in an editor", Style = (Style)this.services.StyleOwner.FindResource("Link"), FontSize = 11 };
            // Passes OpenText a name such as "Output-7.txt" and the terminal's PlainText, not only
            // the lines the window shows.
            openAll.Click += (o, e) => FSharpFunc<string, string>.InvokeFast(
                this.services.OpenText,
                "Output-" + this.cell.number.ToString(CultureInfo.InvariantCulture) + ".txt",
                this.cell.terminalOutput.PlainText);
            this.truncated.Inlines.Add(new InlineUIContainer(openAll) { BaselineAlignment = BaselineAlignment.Center });
        }

        internal void renderOutput()
        {
            var terminal = this.cell.terminalOutput;
            // A new clears count means the terminal was cleared: the shown output goes and the
            // counters restart, renderedLines at dropped so rows already gone are not looked up.
            if (terminal.clears != this.renderedClears)
            {
                this.renderedClears = terminal.clears;
                this.renderedAny = false;
                this.shownLines = 0;
                this.renderedLines = terminal.dropped;
                this.outputTail.Clear();
                this.outputParagraph?.Inlines.Clear();
                if (this.truncated != null)
                {
                    this.outputSection.Blocks.Remove(this.truncated);
                    this.truncated = null;
                }
            }
            // Nothing to do for an empty terminal or for a version already rendered.
            if (terminal.IsEmpty || terminal.version == this.renderedVersion) return;
            this.renderedVersion = terminal.version;
            if (this.outputParagraph is null)
            {
                this.outputParagraph = new Paragraph { Margin = new Thickness(0, 4, 0, 0), Padding = new Thickness(8, 0, 0, 0), FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize };
                this.outputSection.Blocks.Add(this.outputParagraph);
                // Copy and open-in-editor show at the paragraph's right while the mouse is over it.
                Controls.hoverActions(this.outputParagraph, new OutputToolbarBuilder { @this = this }.Invoke(null));
            }

            // The open line drawn last time may have grown or been ended, so its runs are removed
            // and drawn again either below as the open line or in the loop as a finished one.
            foreach (var r in this.outputTail) this.outputParagraph.Inlines.Remove(r);
            this.outputTail.Clear();
            var lines = terminal.lines;
            var firstRow = terminal.dropped;
            var shownByDefault = Settings.current.MaxOutputLines;
            // Resumes after the last drawn row but never before firstRow, since rows before
            // dropped are no longer held; lines is indexed by row minus firstRow.
            var row = renderedLines < firstRow ? firstRow : renderedLines;
            var batch = new StringBuilder();
            // Batch state shared by reference with AppendSegment and FlushBatch for this one
            // render.
            var batchSegment = new FSharpRef<Segment>(default(Segment));
            var hasBatch = new FSharpRef<bool>(false);
            // E.g. limit 3, dropped 2, 5 buffered, nothing drawn yet: row starts at 2 and draws
            // rows 2, 3 and 4, ending with row 5 and shownLines 3.
            while (row < firstRow + lines.Count && this.shownLines < shownByDefault)
            {
                var segments = lines[row - firstRow];
                // Every drawn line after the first starts with a newline styled like its first
                // segment, or plain for an empty line, so it usually joins that line's batch
                // instead of forming a run of its own.
                if (this.renderedAny)
                {
                    CellView.AppendSegment(
                        this,
                        batch,
                        batchSegment,
                        hasBatch,
                        segments.Length > 0 ? segments[0] : new Segment("", Terminal.plain),
                        "\n");
                }

                for (var i = 0; i < segments.Length; i++)
                    CellView.AppendSegment(this, batch, batchSegment, hasBatch, segments[i], segments[i].segmentText);

                this.renderedAny = true;
                this.shownLines++;
                row++;
            }

            // Flushing once at the end puts the last batch into the paragraph before renderedLines
            // is recorded.
            CellView.FlushBatch(this, batch, batchSegment);
            this.renderedLines = row;
            // At the limit the open line is never drawn; the notice appears when buffered rows
            // remain or the open line has text. With neither, no notice yet, and a later render
            // adds it once more output arrives, because the loop no longer runs.
            if (this.shownLines >= shownByDefault)
            {
                if (row < firstRow + lines.Count || !ArrayModule.IsEmpty(terminal.segmentsOf(terminal.current)))
                {
                    this.showTruncated();
                    return;
                }

                return;
            }

            // What the open output line has so far - a run whose terminator has
            // not come, drawn straight away and cleared by the next render.
            var pending = terminal.segmentsOf(terminal.current);
            // The open line is drawn segment by segment without batching, and every run, its
            // separator included, goes into outputTail for removal next time.
            if (pending.Length > 0)
            {
                if (this.renderedAny)
                {
                    var sep = new Run("\n");
                    this.outputParagraph.Inlines.Add(sep);
                    this.outputTail.Add(sep);
                }

                for (var i = 0; i < pending.Length; i++)
                {
                    var segment = pending[i];
                    var r = this.runOf(segment, segment.segmentText);
                    this.outputParagraph.Inlines.Add(r);
                    this.outputTail.Add(r);
                }
            }
        }

        internal void renderInput()
        {
            // While input is pending the prompt is built once; later calls return early and keep
            // the existing box and its text.
            if (this.cell.pendingInput is not null)
            {
                if (this.inputBox is not null) return;
                var row = new DockPanel { Margin = new Thickness(8, 4, 0, 2) };
                var prompt = Controls.text("The program reads input:", Palette.Accent);
                prompt.Margin = new Thickness(0, 0, 8, 0);
                DockPanel.SetDock(prompt, Dock.Left);
                var box = new TextBox { Style = (Style)this.services.StyleOwner.FindResource("InputBox"), FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize, MinWidth = 200, ToolTip = "Enter sends the line. Esc sends end of input." };
                // PreviewKeyDown sees the keys before the TextBox does; marking them handled keeps
                // Enter and Esc from reaching it.
                box.PreviewKeyDown += (o, e) =>
                {
                    switch (e.Key)
                    {
                        case Key.Return:
                            e.Handled = true;
                            // Sends the current text as it stands; the box is not cleared here and
                            // stays until pendingInput becomes null and a later render removes it.
                            FSharpFunc<Cell, string>.InvokeFast(this.services.ProvideInput, this.cell, box.Text);
                            break;
                        case Key.Escape:
                            e.Handled = true;
                            // Esc sends null, which the box's tooltip describes as end of input.
                            FSharpFunc<Cell, string>.InvokeFast(this.services.ProvideInput, this.cell, (string)null);
                            break;
                    }
                };
                row.Children.Add(prompt);
                row.Children.Add(box);
                this.inputSection.Blocks.Add(new BlockUIContainer(row));
                this.inputBox = box;
                // Focus waits for Loaded because the box is not yet in the visual tree when it is
                // created.
                box.Loaded += (o, e) => box.Focus();
            }
            else if (this.inputBox is not null)
            {
                // Clears the whole input part; placeParts then detaches the empty section.
                this.inputSection.Blocks.Clear();
                this.inputBox = null;
            }
        }

        internal StackPanel table(int handle)
        {
            // Returns the host at once with a "…" placeholder; the continuation runs on the
            // synchronization context captured at this call, so this must be called on the UI
            // thread that owns host.
            var host = new StackPanel { Margin = new Thickness(8, 4, 0, 4) };
            host.Children.Add(Controls.text("…", Palette.Dim));
            var task = this.services.Table.Invoke(handle)
                .ContinueWith(
                    t =>
                    {
                        host.Children.Clear();
                        // Result is read only after faults and cancellation are ruled out, since
                        // reading it on a faulted task would throw; any of the three cases leaves
                        // a single error line.
                        if (t.IsFaulted || t.IsCanceled || t.Result is null)
                        {
                            host.Children.Add(Controls.text("Cannot show a table for this value.", Palette.Error));
                            return;
                        }

                        var result = t.Result;
                        var grid = new DataGrid { AutoGenerateColumns = false, IsReadOnly = true, HeadersVisibility = DataGridHeadersVisibility.Column, GridLinesVisibility = DataGridGridLinesVisibility.Horizontal, HorizontalGridLinesBrush = Palette.CellBorder, Background = Palette.Background, RowBackground = Palette.Background, AlternatingRowBackground = Palette.HeaderBackground, Foreground = Palette.Foreground, BorderBrush = Palette.CellBorder, BorderThickness = new Thickness(1), MaxHeight = 360, HorizontalAlignment = HorizontalAlignment.Left, FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize, ColumnHeaderStyle = (Style)this.services.StyleOwner.FindResource("TableHeader"), CellStyle = (Style)this.services.StyleOwner.FindResource("TableCell"), SelectionUnit = DataGridSelectionUnit.CellOrRowHeader, ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader };
                        for (var i = 0; i < result.columns.Length; i++)
                            grid.Columns.Add(new DataGridTextColumn { Header = result.columns[i], Binding = new System.Windows.Data.Binding("[" + i.ToString(CultureInfo.InvariantCulture) + "]"), MaxWidth = 480 });
                        grid.ItemsSource = result.rows;
                        host.Children.Add(grid);
                        // The rows may be only the start of the data; when total is larger a note
                        // follows, e.g. "The first 100 of 2500 rows."
                        if (result.total > result.rows.Length)
                            host.Children.Add(Controls.text($"The first {result.rows.Length.ToString(CultureInfo.InvariantCulture)} of {result.total.ToString(CultureInfo.InvariantCulture)} rows.", Palette.Dim));
                    },
                    TaskScheduler.FromCurrentSynchronizationContext());
            return host;
        }

        internal StackPanel chart(int handle)
        {
            // Same placeholder and UI-thread continuation as table.
            var host = new StackPanel { Margin = new Thickness(8, 4, 0, 4) };
            host.Children.Add(Controls.text("…", Palette.Dim));
            var task = this.services.Chart.Invoke(handle)
                .ContinueWith(
                    t =>
                    {
                        host.Children.Clear();
                        if (t.IsFaulted || t.IsCanceled || t.Result is null)
                        {
                            host.Children.Add(Controls.text("Cannot draw a chart for this value.", Palette.Error));
                            return;
                        }

                        host.Children.Add(Chart.create(t.Result));
                    },
                    TaskScheduler.FromCurrentSynchronizationContext());
            return host;
        }

        // A chip that shows and hides an element below the given paragraph in
        // the result part.
        internal InlineUIContainer toggleChip(string label, string openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create)
        {
            // shown holds the inserted block or null and is captured by this chip's handler alone,
            // so every chip toggles independently.
            var chip = new Button { Content = label, Style = (Style)this.services.StyleOwner.FindResource("Chip") };
            var shown = new FSharpRef<BlockUIContainer>(null);
            chip.Click += (o, e) =>
            {
                if (shown.contents is null)
                {
                    // create runs on every open, so reopening builds fresh content, and for a
                    // table or chart asks the service for the data again.
                    shown.contents = new BlockUIContainer(create.Invoke(null)) { Margin = new Thickness(8, 2, 0, 4) };
                    // InsertAfter puts the block directly below after, so with several chips on
                    // one paragraph the most recently opened one sits nearest to it.
                    this.resultSection.Blocks.InsertAfter(after, shown.contents);
                    chip.Content = openLabel;
                }
                else
                {
                    var removed = this.resultSection.Blocks.Remove(shown.contents);
                    shown.contents = null;
                    chip.Content = label;
                }
            };
            return new InlineUIContainer(chip) { BaselineAlignment = BaselineAlignment.Center };
        }

        internal void renderDiagnostic(Diagnostic d)
        {
            var p = new Paragraph { Margin = new Thickness(0, 3, 0, 0), Padding = new Thickness(8, 0, 0, 0) };
            p.Inlines.Add(CellView.icon(CellView.severityMoniker(d.severity)));
            p.Inlines.Add(new Run(" "));
            // Only positive codes get a label, zero-padded to four digits: 39 becomes "FS0039",
            // while 12345 stays "FS12345".
            if (d.code > 0)
            {
                p.Inlines.Add(new Run("FS" + string.Format(CultureInfo.InvariantCulture, "{0:D4}", d.code))
                {
                    Foreground = CellView.severityBrush(d.severity),
                    FontWeight = FontWeights.SemiBold,
                });
                p.Inlines.Add(new Run(" "));
            }

            p.Inlines.Add(new Run(d.message));
            // A link appears only for a rooted path that exists at render time; the label shows
            // the stored line and the column plus one, while Navigate gets the raw column.
            if (!string.IsNullOrEmpty(d.fileName) && Path.IsPathRooted(d.fileName) && File.Exists(d.fileName))
            {
                var link = new Hyperlink(new Run(Path.GetFileName(d.fileName) + "(" + d.startLine.ToString(CultureInfo.InvariantCulture) + "," + (d.startColumn + 1).ToString(CultureInfo.InvariantCulture) + ")")) { Foreground = Palette.Accent };
                link.ToolTip = d.fileName;
                link.Click += (o, e) => FSharpFunc<string, int>.InvokeFast(this.services.Navigate, d.fileName, d.startLine, d.startColumn);
                p.Inlines.Add(new Run("  "));
                p.Inlines.Add(link);
            }
            else if (d.startLine > 0)
            {
                // Without a usable file, a positive line still shows its position in dim text,
                // with the same column plus one.
                p.Inlines.Add(new Run("  (" + d.startLine.ToString(CultureInfo.InvariantCulture) + "," + (d.startColumn + 1).ToString(CultureInfo.InvariantCulture) + ")") { Foreground = Palette.Dim });
            }

            this.resultSection.Blocks.Add(p);
        }

        internal void renderError(ErrorInfo e)
        {
            var p = new Paragraph { Margin = new Thickness(0, 3, 0, 0), Padding = new Thickness(8, 0, 0, 0) };
            p.Inlines.Add(CellView.icon(KnownMonikers.StatusError));
            // The full type name stays available as the tooltip of the shortened one.
            p.Inlines.Add(new Run(" " + CellView.shortTypeName(e.typeName)) { Foreground = Palette.Error, FontWeight = FontWeights.SemiBold, ToolTip = e.typeName });
            p.Inlines.Add(new Run(": " + e.message));
            // The first frame of the trace whose file is on disk links to its line.
            var frame = ArrayModule.TryFind(ExistingFileFilter.Instance, Echo.frames(e.text));
            if (frame != null)
            {
                var link = new Hyperlink(new Run(Path.GetFileName(frame.Value.PathText) + "(" + frame.Value.LineNumber.ToString(CultureInfo.InvariantCulture) + ")")) { Foreground = Palette.Accent, ToolTip = frame.Value.PathText };
                CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new AddClickHandler(link), new HyperlinkClickRemover(link), ClickHandlerFactory.Instance), new StackFrameClickHandler { @this = this, Frame = frame.Value });
                p.Inlines.Add(new Run("  "));
                p.Inlines.Add(link);
            }
            this.resultSection.Blocks.Add(p);
            var hint = Hints.forMessage(e.message);
            if (hint != null)
                this.renderHint(hint.Value);
            // Details are offered only when non-blank and different from the message after
            // trimming, so a bare message is not repeated.
            if (!string.IsNullOrWhiteSpace(e.text) && !string.Equals(e.text.Trim(), e.message.Trim()))
            {
                var details = new TextBox { Text = e.text, IsReadOnly = true, BorderThickness = new Thickness(0), Background = Brushes.Transparent, Foreground = Palette.Dim, FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize - 1, TextWrapping = TextWrapping.NoWrap, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, MaxHeight = 300, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Visibility = Visibility.Collapsed, Margin = new Thickness(0, 2, 0, 0) };
                var toggle = new Button { Content = "▸ Details and stack trace", Style = (Style)this.services.StyleOwner.FindResource("Link"), FontSize = 11, HorizontalAlignment = HorizontalAlignment.Left };
                toggle.Click += (o, args) =>
                {
                    // Each click flips visibility and the arrow; the details start collapsed.
                    var shown = details.Visibility == Visibility.Visible;
                    details.Visibility = shown ? Visibility.Collapsed : Visibility.Visible;
                    toggle.Content = shown ? "▸ Details and stack trace" : "▾ Details and stack trace";
                };
                var host = new StackPanel();
                host.Children.Add(toggle);
                host.Children.Add(details);
                this.resultSection.Blocks.Add(new BlockUIContainer(host) { Margin = new Thickness(26, 0, 0, 2) });
            }
        }

        // A plain-language note under a known error.
        internal void renderHint(string hint)
        {
            var p = new Paragraph { Margin = new Thickness(0, 2, 0, 0), Padding = new Thickness(26, 0, 0, 0), Foreground = Palette.Dim };
            p.Inlines.Add(CellView.icon(KnownMonikers.StatusInformation));
            p.Inlines.Add(new Run(" " + hint));
            this.resultSection.Blocks.Add(p);
        }

        internal void renderEcho(ExecuteResult r)
        {
            // Each echoed item is a paragraph; a value that can be expanded, tabulated, pictured
            // or charted gets chips that show it below. A restored cell offers only what it kept.
            var values = r.values ?? Array.Empty<ValueInfo>();
            var items = Echo.split(r.echo);
            // Walks the F# list; the empty list's TailOrNull is null, which ends the loop after
            // the last item.
            while (items.TailOrNull != null)
            {
                var item = items.HeadOrDefault;
                var p = new Paragraph { Margin = new Thickness(0, 3, 0, 0), Padding = new Thickness(8, 0, 0, 0), FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize };
                // Code items get code colouring, Note ones dim text, and every other kind plain
                // text.
                switch (Echo.kind(item.TextBody).Tag)
                {
                    case Echo.EchoKind.Tags.Code:
                        p.Inlines.AddRange(Controls.codeInlines(item.TextBody));
                        break;
                    case Echo.EchoKind.Tags.Note:
                        p.Inlines.Add(new Run(item.TextBody) { Foreground = Palette.Dim });
                        break;
                    default:
                        p.Inlines.Add(new Run(item.TextBody));
                        break;
                }

                this.resultSection.Blocks.Add(p);
                // The first value named as the item's ValueName supplies the chips; no match,
                // or a handle of 0 or less, leaves the item without them.
                var found = ArrayModule.TryFind(FuncConvert.FromFunc<ValueInfo, bool>(v => string.Equals(v.name, item.ValueNameBody)), values);
                if (found != null && found.Value.handle > 0)
                {
                    var value = found.Value;
                    // A non-negative count labels the expand chip, e.g. "▸ 3 items"; a negative
                    // count gives "▸ expand".
                    var label = value.count >= 0 ? "▸ " + value.count.ToString(CultureInfo.InvariantCulture) + " items" : "▸ expand";
                    if (CellView.IsValueVisible(this, value, new ExpandedItemsLookup(this.cell.ValuesView)))
                        p.Inlines.Add(this.toggleChip(label, "▾ hide", p, new ExpandedValueTreeBuilder { @this = this, Info = value }));
                    if (value.tabular && CellView.IsValueVisible(this, value, new TableResultContainsKey(this.cell.Tables)))
                        p.Inlines.Add(this.toggleChip("⊞ table", "⊟ table", p, new TableBuilder { @this = this, Info = value }));
                    // A picture opens at once.
                    if (value.image && CellView.IsValueVisible(this, value, new ImageResultContainsKey(this.cell.Images)))
                        p.Inlines.Add(this.toggleChipWith(true, "▸ picture", "▾ picture", p, new PictureBuilder { @this = this, Info = value }));
                    if (value.chartable && CellView.IsValueVisible(this, value, new ChartResultContainsKey(this.cell.Charts)))
                        p.Inlines.Add(this.toggleChip("↗ chart", "↘ chart", p, new ChartBuilder { @this = this, Info = value }));
                }

                items = items.TailOrNull;
            }
        }

        // The cell part's result blocks, replaced whole on every re-render.
        internal void renderResult()
        {
            // Clearing first means a null result leaves the part empty and no earlier result
            // survives.
            this.resultSection.Blocks.Clear();
            var result = this.cell.executeResult;
            if (result == null) return;

            var r = result.Value;
            // Errors take key 0 and everything else key 1, so errors come before all other
            // severities.
            var sorted = ArrayModule.SortBy(
                FuncConvert.FromFunc<Diagnostic, int>(x => string.Equals(x.severity, "error") ? 0 : 1),
                r.diagnostics ?? Array.Empty<Diagnostic>());
            // Blocks go in a fixed order: diagnostics and their hints, the exception, echoed
            // values, and the stopped note last.
            foreach (var d in sorted)
                this.renderDiagnostic(d);
            // A known error's hint shows once, however many diagnostics share it.
            foreach (var hint in ArrayModule.Distinct(ArrayModule.Choose(DiagnosticHintLookup.Instance, sorted)))
                this.renderHint(hint);
            if (r.error is not null)
                this.renderError(r.error);
            this.renderEcho(r);
            if (r.cancelled)
            {
                var stopped = new Paragraph { Margin = new Thickness(0, 3, 0, 0), Padding = new Thickness(8, 0, 0, 0), Foreground = Palette.Warning };
                stopped.Inlines.Add(CellView.icon(KnownMonikers.StatusWarning));
                stopped.Inlines.Add(new Run(" Stopped."));
                this.resultSection.Blocks.Add(stopped);
            }
        }

        internal void updateStatus()
        {
            var state = this.cell.currentState;
            // Running, Failed and Cancelled each colour the border; every other state uses the
            // plain cell border.
            this.section.BorderBrush = state.Tag switch
            {
                CellState.Tags.Running => Palette.Accent,
                CellState.Tags.Failed => Palette.Error,
                CellState.Tags.Cancelled => Palette.Warning,
                _ => Palette.CellBorder,
            };
            this.progress.Visibility = Equals(state, CellState.Running) ? Visibility.Visible : Visibility.Collapsed;
            // Interrupt shows while running until an interrupt is pending, then reset replaces it,
            // so at most one of them is visible and neither outside Running.
            this.interruptLink.Visibility = Equals(state, CellState.Running) && !this.cell.interruptPending ? Visibility.Visible : Visibility.Collapsed;
            this.resetLink.Visibility = Equals(state, CellState.Running) && this.cell.interruptPending ? Visibility.Visible : Visibility.Collapsed;
            this.statusIcon.Content = state.Tag switch
            {
                CellState.Tags.Succeeded => string.IsNullOrEmpty(this.cell.code) ? null : Controls.crisp(KnownMonikers.StatusOK, 14),
                CellState.Tags.Failed => Controls.crisp(KnownMonikers.StatusError, 14),
                CellState.Tags.Cancelled => Controls.crisp(KnownMonikers.StatusWarning, 14),
                _ => null,
            };

            // Running shows "stopping…" once an interrupt is pending, otherwise "waiting for
            // input" or the elapsed time; finished states show elapsed time only for cells with
            // code and only when ShowTimings is on.
            this.statusText.Text = state.Tag switch
            {
                CellState.Tags.Queued => "queued",
                CellState.Tags.Running => this.cell.interruptPending
                    ? "stopping…"
                    : this.cell.pendingInput is null ? Echo.elapsed(this.cell.ElapsedMilliseconds) : "waiting for input",
                _ => string.IsNullOrEmpty(this.cell.code)
                    ? ""
                    : (Settings.current.ShowTimings ? Echo.elapsed(this.cell.ElapsedMilliseconds) : ""),
            };
            this.resetLink.ToolTip = "The code does not stop. Reset ends the session and starts a new one.";
        }

        internal void placeParts()
        {
            // Keeps the fixed order output, input, result: an empty part is detached, and a
            // detached part with blocks goes before the first later part already in section, or at
            // the end when none is. With output and result attached and input gaining blocks,
            // input goes just before result.
            var parts = FSharpList<Section>.Cons(this.outputSection, FSharpList<Section>.Cons(this.inputSection, FSharpList<Section>.Cons(this.resultSection, FSharpList<Section>.Empty)));
            var isOwn = FuncConvert.FromFunc<Section, bool>(s => ReferenceEquals(s.Parent, this.section));
            var index = 0;
            foreach (var part in parts)
            {
                if (part.Blocks.Count == 0)
                {
                    if (ReferenceEquals(part.Parent, this.section))
                        this.section.Blocks.Remove(part);
                }
                else if (!ReferenceEquals(part.Parent, this.section))
                {
                    // index never exceeds 2, so Skip on this three-item list at most returns the
                    // empty list.
                    var next = ListModule.TryFind(isOwn, ListModule.Skip(index + 1, parts));
                    if (next != null)
                        this.section.Blocks.InsertBefore(next.Value, part);
                    else
                        this.section.Blocks.Add(part);
                }

                index++;
            }
        }
    }
}
