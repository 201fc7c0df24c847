/*
 * Turns a cell's data into WPF content. Diagnostics get an icon and a brush by severity, code
 * becomes inlines in a paragraph, and console output is batched so that neighbouring text of one
 * style becomes one run. Result blocks open and close under a chip, and PNG result bytes become a
 * picture with copy and save menu items. AppendOutputBatch and FlushOutputBatch share the caller's
 * StringBuilder and two FSharpRef cells. Text of the last style stays buffered until the caller
 * calls FlushOutputBatch. The Services record bundles the host callbacks, mostly curried F#
 * functions, that cells invoke.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using global::Microsoft.FSharp.Collections;
using global::Microsoft.FSharp.Control;
using global::Microsoft.FSharp.Core;
using static FSharp.Interactive.Logic.Terminal;
using FSharp.Interactive.Protocol;
using global::Microsoft.VisualStudio.Imaging;
using global::Microsoft.VisualStudio.Imaging.Interop;

using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Core.CompilerServices;

namespace FSharp.Interactive.Ui
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CellView
    {
        /// The header icon and brush for a rendered diagnostic, resolved at the presentation boundary from the stable
        /// "error" / "warning" severity string the protocol carries.
        internal static ImageMoniker severityMoniker(String severity)
        {
            // The comparison is ordinal and case-sensitive, so "Error" or "ERROR" falls through to
            // the information icon. A null severity matches neither branch and also gets the
            // information icon.
            if (string.Equals(severity, "error")) return KnownMonikers.StatusError;
            if (string.Equals(severity, "warning")) return KnownMonikers.StatusWarning;
            return KnownMonikers.StatusInformation;
        }

        /// <summary>
        /// Uses the same mapping as severityMoniker so the icon and the colour always agree.
        /// Unknown, differently cased or null severities get the dim brush.
        /// </summary>
        internal static Brush severityBrush(String severity)
        {
            if (string.Equals(severity, "error")) return Ui.Palette.Error;
            if (string.Equals(severity, "warning")) return Ui.Palette.Warning;
            return Ui.Palette.Dim;
        }

        /// The number of lines a text shows: blank lines count, so "a\n\nb" is three.
        internal static int lineCount(String text)
        {
            // Starts at one because a text with no newline still shows a line, so an empty string
            // gives 1. Only '\n' is counted: "a\r\nb" gives 2, a trailing newline adds a line
            // ("a\n" gives 2), and a lone '\r' adds nothing.
            int n = 1;
            for (int i = 0; i < text.Length; i = i + 1)
            {
                char c = text[i];
                if (c == '\n') n = n + 1;
            }
            return n;
        }

        /// The first `count` lines of a text.
        internal static string firstLines(String text, int count)
        {
            // CRLF is turned into LF before splitting, so no line keeps a trailing '\r'. The
            // result is always joined with LF, so "a\r\nb\r\nc" with count 2 gives "a\nb". A count
            // larger than the number of lines returns every line, and a count of zero gives an
            // empty string.
            string[] lines = ArrayModule.Truncate(count, text.Replace("\r\n", "\n").Split('\n'));
            return string.Join("\n", lines);
        }

        /// Adds a popup menu item that runs an action when clicked, enabled or not as given.
        internal static void AddMenuItem(ContextMenu menu, String header, bool enabled, FSharpFunc<Unit, Unit> action)
        {
            // For example, a disabled item still shows its header but cannot be clicked, so the
            // action never runs for it.
            MenuItem mi = new MenuItem { Header = header, IsEnabled = enabled };
            // Wraps the item's routed click event as an F# event through the subscriber and
            // unsubscriber pair, then adds the action as its handler.
            CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new CellView.ClickSubscriber(mi), new CellView.ClickUnsubscriber(mi), CellView.ForwarderFactory.Instance), new CellView.ActionEventHandler(action));
            menu.Items.Add(mi);
        }

        internal static void RenderCodeInlines(CellView.CellRenderer _this, Paragraph p, Unit _unitVar0)
        {
            CellView.CellRenderer _ = _this;
            // Clearing first lets the method run again after the code changes: the paragraph's
            // inlines are replaced rather than added to.
            p.Inlines.Clear();
            // Line endings are normalised here, so Controls.codeInlines only ever sees
            // LF-separated code.
            p.Inlines.AddRange(Controls.codeInlines(_.cell.code.Replace("\r\n", "\n")));
        }

        internal static void FlushOutputBatch(CellView.CellRenderer _this, StringBuilder batch, FSharpRef<Segment> batchSegment, Unit _unitVar0)
        {
            CellView.CellRenderer _ = _this;
            // With nothing buffered no run is added, so calling this twice in a row, or before any
            // append, changes nothing.
            if (batch.Length > 0)
            {
                // All buffered text becomes one run, styled by the segment that opened the batch.
                _.outputParagraph.Inlines.Add(_.runOf(batchSegment.contents, batch.ToString()));
                // Only the text is cleared. batchSegment and the caller's hasBatch flag stay set,
                // so a later append of the same style starts a fresh batch without another flush.
                StringBuilder b = batch.Clear();
                return;
            }
            return;
        }

        internal static void AppendOutputBatch(CellView.CellRenderer _this, StringBuilder batch, FSharpRef<Segment> batchSegment, FSharpRef<bool> hasBatch, Segment segment, string text)
        {
            // segmentStyle is compared with F# structural equality, not by reference. Trace
            // segments styled A, A, B with texts "x", "y", "z". "x" finds no open batch, so an
            // empty flush runs and A is recorded. "y" matches A and joins it. "z" differs: the run
            // "xy" is emitted in style A, and "z" waits in a new batch for B.
            if (hasBatch.contents && segment.segmentStyle.Equals(batchSegment.contents.segmentStyle, LanguagePrimitives.GenericEqualityComparer))
            {
            }
            else
            {
                // The earlier text must be emitted before the style switches, or it would be drawn
                // in the new segment's style.
                FlushOutputBatch(_this, batch, batchSegment, null);
                // Only the first segment of a batch is stored. Later segments of the same style
                // contribute their text alone, so their other fields never reach the run.
                batchSegment.contents = segment;
                hasBatch.contents = true;
            }
            // Text always goes into the buffer, in both the joining and the newly started case.
            // Nothing is shown until the next flush.
            StringBuilder b = batch.Append(text);
        }

        // Opens the block a result chip stands for below the given paragraph, or closes it when it is shown,
        // and switches the chip's label to match.
        internal static void ToggleResultBlock(CellView.CellRenderer _this, String label, String openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create, Button chip, FSharpRef<BlockUIContainer> shown, Unit _unitVar0)
        {
            CellView.CellRenderer _ = _this;
            // The ref is the toggle's state across clicks: null means closed, and a container
            // means the block is currently shown.
            BlockUIContainer container = shown.contents;
            if (container == null)
            {
                FSharpRef<BlockUIContainer> ch = shown;
                // create runs on every open, so closing and reopening builds a fresh element
                // rather than reusing the old one.
                BlockUIContainer b = new BlockUIContainer(create.Invoke(null));
                b.Margin = new Thickness(8, 2, 0, 4);
                ch.contents = b;
                // Places the block straight after the given paragraph inside resultSection. It
                // expects that paragraph to be one of resultSection's blocks.
                _.resultSection.Blocks.InsertAfter(after, shown.contents);
                chip.Content = openLabel;
                return;
            }
            // Removes the same container that was stored when the block opened. The ref is then
            // cleared so the next click opens it again.
            bool d = _.resultSection.Blocks.Remove(shown.contents);
            shown.contents = null;
            chip.Content = label;
        }

        internal static void ShowImageResult(StackPanel host, System.Threading.Tasks.Task<ImageResult> t, Unit _unitVar)
        {
            try
            {
                // Result waits for the task. A faulted task, or a decode failure further down,
                // lands in the catch block, so a failed request shows an error line instead of a
                // picture.
                byte[] png = t.Result.imageBytes;
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the bitmap no longer depends
                // on the MemoryStream. Freeze makes it immutable and usable from other threads.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = new System.IO.MemoryStream(png);
                bitmap.EndInit();
                bitmap.Freeze();
                global::System.Windows.Controls.Image image = new global::System.Windows.Controls.Image();
                image.Source = bitmap;
                image.Stretch = global::System.Windows.Media.Stretch.Uniform;
                // The width cap of the pixel width means the picture is never enlarged past its
                // natural size. Height is capped at 480: a 1000 × 2000 picture shows at 480 high
                // and, with Uniform, 240 wide.
                image.MaxWidth = bitmap.PixelWidth;
                image.MaxHeight = Math.Min(bitmap.PixelHeight, 480);
                image.HorizontalAlignment = global::System.Windows.HorizontalAlignment.Left;
                // Sizes are formatted with the invariant culture, so the tooltip reads the same
                // under any UI language.
                image.ToolTip = string.Concat(new object[] { bitmap.PixelWidth.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture), " × ", bitmap.PixelHeight.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture), " pixels. Right-click to copy or save it." });
                global::System.Windows.Controls.Image image2 = image;
                // Fant scaling keeps downscaled pictures, such as tall ones cut to 480 pixels,
                // smoother than the default mode.
                RenderOptions.SetBitmapScalingMode(image2, BitmapScalingMode.Fant);
                ContextMenu menu = Controls.contextMenu();
                MenuItem copy;
                global::System.Windows.Controls.MenuItem item = new global::System.Windows.Controls.MenuItem();
                item.Header = "Copy the picture";
                copy = item;
                // The copy item's handler captures the decoded, frozen bitmap.
                CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new CellView.CopyMenuSubscriber(copy), new CellView.CopyMenuUnsubscriber(copy), CellView.CopyPictureHandlerFactory.Instance), new CellView.CopyImageAction(bitmap));
                int i = menu.Items.Add(copy);
                MenuItem save;
                global::System.Windows.Controls.MenuItem item2 = new global::System.Windows.Controls.MenuItem();
                item2.Header = "Save the picture as…";
                save = item2;
                // The save item's handler captures the original PNG bytes rather than the decoded
                // bitmap.
                CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new CellView.SaveMenuSubscriber(save), new CellView.SaveMenuUnsubscriber(save), CellView.RoutedCallbackFactory3.Instance), new CellView.SaveImageAction(png));
                i = menu.Items.Add(save);
                image2.ContextMenu = menu;
                // The picture is appended to the host panel, so each call adds one more child,
                // either the image or, on failure, the error text.
                i = host.Children.Add(image2);
            }
            catch (Exception e)
            {
                // A RuntimeWrappedException is unwrapped so the log records the exception that was
                // actually thrown; a wrapped object that is no Exception leaves the wrapper.
                object exception = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
                Exception x = exception as Exception ?? e;
                Log.exn("picture", x);
                // On any failure the host still gets one child: a line in the error colour takes
                // the picture's place.
                int i = host.Children.Add(Controls.text("Cannot show this picture.", Ui.Palette.Error));
            }
        }

        /// A value shows always when the cell does not filter its values; otherwise `has` decides by the value's key.
        internal static bool IsValueVisible(CellView.CellRenderer _this, ValueInfo v, FSharpFunc<int, bool> has)
        {
            // For a restored cell, the outcome depends only on has applied to the value's handle.
            // Otherwise every value is visible and has is never called.
            if (_this.cell.restored) return has.Invoke(v.handle);
            return true;
        }

        /// <summary>
        /// An immutable bundle of host callbacks, filled once through the positional constructor
        /// and read through properties. Most members are curried F# functions, so Navigate, for
        /// example, takes a string and then two ints, one at a time.
        /// </summary>
        [Serializable, CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Services
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, Unit> rerunAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Unit, bool> notebookCheck;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, FSharpFunc<bool, Unit>> runToHereAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, Unit> editCellAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, Unit> deleteAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, FSharpFunc<int, Unit>> moveAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<string, Unit> editAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, Unit>>> navigateAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Cell, FSharpFunc<string, Unit>> provideInputAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Unit, Unit> interruptAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Unit, Unit> resetAction;

            /// <summary>
            /// Together with styleOwnerElement, this is one of the two fields that hold an object
            /// rather than a callback.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ValueTree.Services valuesTree;

            /// <summary>
            /// Table, Chart and Image each take an int and return a task. The picture task is the
            /// one ShowImageResult consumes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<int, Task<TableResult>> tableAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<int, Task<ChartResult>> chartAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<int, Task<ImageResult>> imageAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<string, FSharpFunc<string, Unit>> openTextAction;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FrameworkElement styleOwnerElement;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpFunc<Cell, Unit> Rerun
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.rerunAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpFunc<Unit, bool> Notebook
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.notebookCheck;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public FSharpFunc<Cell, FSharpFunc<bool, Unit>> RunToHere
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.runToHereAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FSharpFunc<Cell, Unit> EditCell
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.editCellAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public FSharpFunc<Cell, Unit> Delete
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.deleteAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public FSharpFunc<Cell, FSharpFunc<int, Unit>> Move
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.moveAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public FSharpFunc<string, Unit> Edit
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.editAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, Unit>>> Navigate
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.navigateAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public FSharpFunc<Cell, FSharpFunc<string, Unit>> ProvideInput
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.provideInputAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public FSharpFunc<Unit, Unit> Interrupt
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.interruptAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 10)]
            public FSharpFunc<Unit, Unit> Reset
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.resetAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 11)]
            public ValueTree.Services Values
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.valuesTree;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 12)]
            public FSharpFunc<int, Task<TableResult>> Table
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.tableAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 13)]
            public FSharpFunc<int, Task<ChartResult>> Chart
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.chartAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 14)]
            public FSharpFunc<int, Task<ImageResult>> Image
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.imageAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 15)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> OpenText
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.openTextAction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 16)]
            public FrameworkElement StyleOwner
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.styleOwnerElement;
                }
            }

            /// <summary>
            /// The arguments are stored in the order of the Field indices 0 to 16. Swapping two
            /// with the same type, such as editCell and delete, would compile and silently wire the
            /// wrong action.
            /// </summary>
            public Services(FSharpFunc<Cell, Unit> rerun, FSharpFunc<Unit, bool> notebook, FSharpFunc<Cell, FSharpFunc<bool, Unit>> runToHere, FSharpFunc<Cell, Unit> editCell, FSharpFunc<Cell, Unit> delete, FSharpFunc<Cell, FSharpFunc<int, Unit>> move, FSharpFunc<string, Unit> edit, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, Unit>>> navigate, FSharpFunc<Cell, FSharpFunc<string, Unit>> provideInput, FSharpFunc<Unit, Unit> interrupt, FSharpFunc<Unit, Unit> reset, ValueTree.Services values, FSharpFunc<int, Task<TableResult>> table, FSharpFunc<int, Task<ChartResult>> chart, FSharpFunc<int, Task<ImageResult>> image, FSharpFunc<string, FSharpFunc<string, Unit>> openText, FrameworkElement styleOwner)
            {
                this.rerunAction = rerun;
                this.notebookCheck = notebook;
                this.runToHereAction = runToHere;
                this.editCellAction = editCell;
                this.deleteAction = delete;
                this.moveAction = move;
                this.editAction = edit;
                this.navigateAction = navigate;
                this.provideInputAction = provideInput;
                this.interruptAction = interrupt;
                this.resetAction = reset;
                this.valuesTree = values;
                this.tableAction = table;
                this.chartAction = chart;
                this.imageAction = image;
                this.openTextAction = openText;
                this.styleOwnerElement = styleOwner;
            }

            public override string ToString()
            {
                // Uses F# structured printing with the "%+A" format.
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<CellView.Services, string>, Unit, string, string, CellView.Services>("%+A")).Invoke(this);
            }
        }
    }
}
