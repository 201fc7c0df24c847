/*
 * Renders a notebook cell's output into flow-document sections and keeps it in step with the
 * cell's state across repeated calls. renderOutput appends only committed terminal lines it has
 * not yet shown, tracked by the clears, version and renderedLines counters, and redraws the
 * still-open current line as removable tail runs. renderInput adds or removes the input prompt to
 * match cell.pendingInput. The table, chart and picture builders return a placeholder panel at
 * once and fill it when the background request for their handle completes. Chips and diagnostics
 * add interactive inlines and paragraphs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FSharp.Interactive.Logic;
using static FSharp.Interactive.Logic.Terminal;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace FSharp.Interactive.Ui;

public static partial class CellView
{
    public partial class CellContext
    {
        /// <summary>
        /// Called on every update. A change in text.clears throws away all shown output, and a
        /// change in text.version triggers an incremental append. Committed lines are never
        /// redrawn; only the tail is.
        /// </summary>
        internal void renderOutput()
        {
            TerminalText text = cell.output;
            // A new clears count means the terminal was cleared. All counters restart, and
            // renderedLines jumps to text.dropped so lines already gone are not looked up.
            if (text.clears != renderedClears)
            {
                renderedClears = text.clears;
                renderedAny = false;
                shownLines = 0;
                renderedLines = text.dropped;
                outputTail.Clear();
                if (outputParagraph != null)
                {
                    outputParagraph.Inlines.Clear();
                }
                if (truncated != null)
                {
                    outputSection.Blocks.Remove(truncated);
                    truncated = null;
                }
            }
            // An unchanged version means nothing new arrived, so the paragraph is left as is.
            if (!text.IsEmpty && text.version != renderedVersion)
            {
                renderedVersion = text.version;
                // The paragraph is created lazily on the first non-empty output and then reused
                // until the next clear.
                if (outputParagraph == null)
                {
                    Paragraph paragraph = new Paragraph();
                    paragraph.Margin = new Thickness(0.0, 4.0, 0.0, 0.0);
                    paragraph.Padding = new Thickness(8.0, 0.0, 0.0, 0.0);
                    paragraph.FontFamily = Palette.CodeFont;
                    paragraph.FontSize = Palette.CodeSize;
                    outputParagraph = paragraph;
                    outputSection.Blocks.Add(outputParagraph);
                    Controls.hoverActions(outputParagraph, outputActions.Value);
                }
                // The tail holds runs of the uncommitted current line from the previous call. They
                // are removed because that line may since have grown or been committed.
                foreach (Inline inline in outputTail)
                {
                    outputParagraph.Inlines.Remove(inline);
                }
                outputTail.Clear();
                IReadOnlyList<Segment[]> lines = text.lines;
                int dropped = text.dropped;
                int maxLines = Settings.current.maxOutputLines;
                int lineIndex = Math.Max(renderedLines, dropped);
                StringBuilder batch = new StringBuilder();
                // Ref cells let the batching helpers carry the pending run's style and started
                // flag across calls.
                FSharpRef<Segment> batchSegment = new FSharpRef<Segment>(default(Segment));
                FSharpRef<bool> batchStarted = new FSharpRef<bool>(false);
                // shownLines counts every line shown since the last clear, so the limit applies to
                // the whole output and not to each call.
                while (lineIndex < dropped + lines.Count && shownLines < maxLines)
                {
                    Segment[] line = lines[lineIndex - dropped];
                    if (renderedAny)
                    {
                        // A separator goes before every line except the first since the last
                        // clear. It takes the line's first segment, or a plain empty one, so it
                        // can join that line's batch.
                        AppendOutputBatch(this, batch, batchSegment, batchStarted, (line.Length == 0) ? new Segment("", Terminal.plain) : line[0], "\n");
                    }
                    for (int i = 0; i < line.Length; i++)
                    {
                        Segment segment = line[i];
                        AppendOutputBatch(this, batch, batchSegment, batchStarted, segment, segment.segmentText);
                    }
                    renderedAny = true;
                    shownLines++;
                    lineIndex++;
                }
                // The pending batch must be flushed before tail runs are added, or committed text
                // would land after the tail.
                FlushOutputBatch(this, batch, batchSegment, null);
                // Records how far committed lines got, so the next call resumes there.
                renderedLines = lineIndex;
                if (shownLines >= maxLines)
                {
                    // The truncation notice is shown only when something is actually hidden:
                    // committed lines beyond the limit, or a non-empty current line.
                    if (lineIndex < dropped + lines.Count || !ArrayModule.IsEmpty(text.segmentsOf(text.current)))
                    {
                        showTruncated();
                    }
                    // Once the limit is reached, the current line is not drawn either.
                    return;
                }
                // The current line is added as separate runs recorded in outputTail, so the next
                // call can remove them.
                Segment[] currentLine = text.segmentsOf(text.current);
                if (currentLine.Length == 0)
                {
                    return;
                }
                // The newline before the current line also goes in the tail, because it belongs
                // only to this provisional rendering.
                if (renderedAny)
                {
                    Run newline = new Run("\n");
                    outputParagraph.Inlines.Add(newline);
                    outputTail.Add(newline);
                }
                for (int j = 0; j < currentLine.Length; j++)
                {
                    Segment seg = currentLine[j];
                    Run run = runOf(seg, seg.segmentText);
                    outputParagraph.Inlines.Add(run);
                    outputTail.Add(run);
                }
            }
        }

        /// <summary>
        /// Idempotent: an existing box is kept while input is pending, and it is removed once
        /// pendingInput becomes null.
        /// </summary>
        internal void renderInput()
        {
            if (cell.pendingInput != null)
            {
                if (inputBox != null)
                {
                    return;
                }
            }
            else
            {
                if (inputBox != null)
                {
                    inputSection.Blocks.Clear();
                    inputBox = null;
                }
                return;
            }
            DockPanel panel = new DockPanel();
            panel.Margin = new Thickness(8.0, 4.0, 0.0, 2.0);
            TextBlock prompt = Controls.text("The program reads input:", Palette.Accent);
            prompt.Margin = new Thickness(0.0, 0.0, 8.0, 0.0);
            DockPanel.SetDock(prompt, Dock.Left);
            TextBox box = new TextBox();
            box.Style = (Style)services.styleOwnerElement.FindResource("InputBox");
            box.FontFamily = Palette.CodeFont;
            box.FontSize = Palette.CodeSize;
            box.MinWidth = 200.0;
            box.ToolTip = "Enter sends the line. Esc sends end of input.";
            // The box's KeyDown events go to InputKeyHandler, which gets this context and the box.
            CommonExtensions.AddToObservable<KeyEventArgs>(RuntimeHelpers.CreateEvent<KeyEventHandler, KeyEventArgs>(new InputKeyDownAdder(box), new InputKeyDownRemover(box), KeyDownHelpers.Instance), new InputKeyHandler(this, box));
            panel.Children.Add(prompt);
            panel.Children.Add(box);
            inputSection.Blocks.Add(new BlockUIContainer(panel));
            inputBox = box;
            // A routed event on the box is wired to FocusTextBoxAction for the same box.
            CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new InputEventAdder(box), new InputEventRemover(box), InputEventHelpers.Instance), new FocusTextBoxAction(box));
        }

        /// <summary>
        /// Returns at once with a "…" placeholder. The continuation is scheduled on the calling
        /// thread's synchronization context, so this must be called from the UI thread to update
        /// the panel safely. It runs whether the task succeeds or fails.
        /// </summary>
        internal StackPanel table(int handle)
        {
            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(8.0, 4.0, 0.0, 4.0);
            panel.Children.Add(Controls.text("…", Palette.Dim));
            services.tableAction.Invoke(handle).ContinueWith(new Action<Task<TableResult>>(new TableResultContinuation(this, panel).Invoke), TaskScheduler.FromCurrentSynchronizationContext());
            return panel;
        }

        /// <summary>
        /// Same placeholder-then-fill pattern as table, using the chart request for the handle.
        /// </summary>
        internal StackPanel chart(int handle)
        {
            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(8.0, 4.0, 0.0, 4.0);
            panel.Children.Add(Controls.text("…", Palette.Dim));
            services.chartAction.Invoke(handle).ContinueWith(new Action<Task<ChartResult>>(new ChartResultContinuation(panel).Invoke), TaskScheduler.FromCurrentSynchronizationContext());
            return panel;
        }

        /// <summary>
        /// The argument counts mark each parameter as its own curried group for F# callers.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
        internal InlineUIContainer toggleChipWith(bool startOpen, string label, string openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create)
        {
            Button chip = new Button();
            chip.Content = label;
            chip.Style = (Style)services.styleOwnerElement.FindResource("Chip");
            // The slot is shared by the click handler and the initial open call, so both act on
            // the same result block.
            FSharpRef<BlockUIContainer> slot = new FSharpRef<BlockUIContainer>(null);
            CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ClickSubscriber2(chip), new ClickUnsubscriber2(chip), RoutedCallbackFactory.Instance), new ToggleChipHandler(this, label, openLabel, after, create, chip, slot));
            // Opening at creation runs the same toggle step a click would.
            if (startOpen)
            {
                ToggleResultBlock(this, label, openLabel, after, create, chip, slot, null);
            }
            return new InlineUIContainer(chip)
            {
                BaselineAlignment = BaselineAlignment.Center
            };
        }

        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
        internal InlineUIContainer toggleChip(string label, string openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create)
        {
            return toggleChipWith(false, label, openLabel, after, create);
        }

        /// <summary>
        /// Same placeholder-then-fill pattern as table, left-aligned so the loaded image is not
        /// stretched across the width.
        /// </summary>
        internal StackPanel picture(int handle)
        {
            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(8.0, 4.0, 0.0, 4.0);
            panel.HorizontalAlignment = HorizontalAlignment.Left;
            panel.Children.Add(Controls.text("…", Palette.Dim));
            services.imageAction.Invoke(handle).ContinueWith(new Action<Task<ImageResult>>(new ImageResultContinuation(panel).Invoke), TaskScheduler.FromCurrentSynchronizationContext());
            return panel;
        }

        /// <summary>
        /// Builds one paragraph per diagnostic, made of an icon, an optional code, the message and
        /// a location, and appends it to resultSection.
        /// </summary>
        internal void renderDiagnostic(Diagnostic d)
        {
            Paragraph paragraph = new Paragraph();
            paragraph.Margin = new Thickness(0.0, 3.0, 0.0, 0.0);
            paragraph.Padding = new Thickness(8.0, 0.0, 0.0, 0.0);
            paragraph.Inlines.Add(icon(severityMoniker(d.severity)));
            paragraph.Inlines.Add(new Run(" "));
            // Codes of zero or less show no code. Otherwise the code is zero-padded to four
            // digits, so 39 becomes "FS0039".
            if (d.code > 0)
            {
                Run codeRun = new Run("FS" + string.Format(CultureInfo.InvariantCulture, "{0:D4}", d.code));
                codeRun.Foreground = severityBrush(d.severity);
                codeRun.FontWeight = FontWeights.SemiBold;
                paragraph.Inlines.Add(codeRun);
                paragraph.Inlines.Add(new Run(" "));
            }
            paragraph.Inlines.Add(new Run(d.message));
            if (!string.IsNullOrEmpty(d.file) && Path.IsPathRooted(d.file) && File.Exists(d.file))
            {
                Hyperlink link = new Hyperlink(new Run(Path.GetFileName(d.file) + "(" + d.line.ToString(null, CultureInfo.InvariantCulture) + "," + (d.column + 1).ToString(null, CultureInfo.InvariantCulture) + ")"));
                link.Foreground = Palette.Accent;
                link.ToolTip = d.file;
                CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new HyperlinkAdder(link), new HyperlinkClickUnsubscriber(link), HyperlinkHelpers.Instance), new HyperlinkClickHandler(this, d));
                paragraph.Inlines.Add(new Run("  "));
                paragraph.Inlines.Add(link);
            }
            else if (d.line > 0)
            {
                Run position = new Run("  (" + d.line.ToString(null, CultureInfo.InvariantCulture) + "," + (d.column + 1).ToString(null, CultureInfo.InvariantCulture) + ")");
                position.Foreground = Palette.Dim;
                paragraph.Inlines.Add(position);
            }
            resultSection.Blocks.Add(paragraph);
        }
    }
}
