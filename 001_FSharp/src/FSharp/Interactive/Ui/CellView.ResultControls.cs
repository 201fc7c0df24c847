/*
 * Renders the results of a cell as WPF controls and connects WPF routed events to F# callbacks.
 * Three task continuations each take a finished table, chart or picture task. Each clears the
 * StackPanel that held the placeholder, then shows either an error line or the result control. The
 * subscriber and unsubscriber pairs add or remove a RoutedEventHandler on one button, menu item or
 * hyperlink, and the factory singletons turn a curried sender-then-args F# callback into that
 * handler through a small invoker object. The remaining closures carry per-control state into a
 * click: focusing a text box, toggling a result block, copying or saving picture bytes, jumping to
 * a diagnostic's location, and keeping only stack frames whose file exists on disk.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using FSharp.Interactive.Logic;
using static FSharp.Interactive.Logic.Echo;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.Win32;

namespace FSharp.Interactive.Ui
{
    public static partial class CellView
    {
        /// <summary>
        /// Turns a curried sender-then-args F# callback into a RoutedEventHandler by wrapping it in
        /// an OutputLoadedForwarder. It holds no state, so the shared Instance serves every call.
        /// </summary>
        internal sealed class InputEventHelpers : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal InputEventHelpers()
            {
            }

            /// <summary>
            /// Each call builds a new forwarder and delegate, so two calls with the same callback
            /// give delegates that are not equal. Removing a handler with -= only matches the
            /// delegate instance that was added.
            /// </summary>
            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new OutputLoadedForwarder(callback).Invoke);
            }

            internal static readonly InputEventHelpers Instance = new InputEventHelpers();
        }

        /// <summary>
        /// Holds the text box to focus when the event it is attached to fires.
        /// </summary>
        internal sealed class FocusTextBoxAction : FSharpFunc<RoutedEventArgs, Unit>
        {
            public TextBox box;

            internal FocusTextBoxAction(TextBox box)
            {
                this.box = box;
            }

            /// <summary>
            /// The event arguments are ignored. Null is how the F# unit value is represented, so
            /// returning it simply ends the callback.
            /// </summary>
            public override Unit Invoke(RoutedEventArgs args)
            {
                box.Focus();
                return null;
            }
        }

        internal sealed class TableResultContinuation
        {
            public CellRenderer @this;
            public StackPanel host;

            internal void Invoke(Task<TableResult> t)
            {
                // Clearing first removes whatever the host showed while the task ran, so the grid
                // or the error line replaces it instead of stacking beneath it.
                host.Children.Clear();
                // The order of these checks matters: Result is read only after IsFaulted and
                // IsCanceled are false, because reading Result of a faulted or canceled task
                // throws instead of returning. A null result also gets the error line.
                if (t.IsFaulted || t.IsCanceled || t.Result == null)
                {
                    host.Children.Add(Controls.text("Cannot show a table for this value.", Palette.Error));
                    return;
                }
                TableResult table = t.Result;
                DataGrid grid = new DataGrid();
                grid.AutoGenerateColumns = false;
                grid.IsReadOnly = true;
                grid.HeadersVisibility = DataGridHeadersVisibility.Column;
                grid.GridLinesVisibility = DataGridGridLinesVisibility.Horizontal;
                grid.HorizontalGridLinesBrush = Palette.CellBorder;
                grid.Background = Palette.Background;
                grid.RowBackground = Palette.Background;
                grid.AlternatingRowBackground = Palette.HeaderBackground;
                grid.Foreground = Palette.Foreground;
                grid.BorderBrush = Palette.CellBorder;
                grid.BorderThickness = new Thickness(1d);
                grid.MaxHeight = 360d;
                grid.HorizontalAlignment = HorizontalAlignment.Left;
                grid.FontFamily = Palette.CodeFont;
                grid.FontSize = Palette.CodeSize;
                // FindResource throws if "TableHeader" or "TableCell" cannot be found from
                // styleOwnerElement upward, and nothing here catches that, so both styles must be
                // in scope there.
                grid.ColumnHeaderStyle = (Style)@this.services.styleOwnerElement.FindResource("TableHeader");
                grid.CellStyle = (Style)@this.services.styleOwnerElement.FindResource("TableCell");
                grid.SelectionUnit = DataGridSelectionUnit.CellOrRowHeader;
                // With IncludeHeader, copying selected cells also puts the column headers on the
                // first copied line.
                grid.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                // Adds one bound column per header name in table.columns, in order. A header's
                // position decides which element of each row its column shows.
                ArrayModule.IterateIndexed<string>(new ColumnAdder(grid), table.columns);
                // Each item of table.rows is one row and must support an integer indexer, since
                // every column binds to a path such as "[0]".
                grid.ItemsSource = table.rows;
                host.Children.Add(grid);
                // table.total is compared with the number of rows actually given. For example, 100
                // rows with total at 2500 adds the dim line "The first 100 of 2500 rows."
                // When total is equal or smaller, no line is added.
                if (table.total > table.rows.Length)
                {
                    string message = "The first "
                        + table.rows.Length.ToString(CultureInfo.InvariantCulture)
                        + " of "
                        + table.total.ToString(CultureInfo.InvariantCulture)
                        + " rows.";
                    host.Children.Add(Controls.text(message, Palette.Dim));
                }
            }
        }

        /// <summary>
        /// Called by ArrayModule.IterateIndexed with each header's position and text. Deriving from
        /// the two-argument optimized closure lets the iteration pass both values in one call.
        /// </summary>
        internal sealed class ColumnAdder : OptimizedClosures.FSharpFunc<int, string, Unit>
        {
            public DataGrid grid;

            internal ColumnAdder(DataGrid grid)
            {
                this.grid = grid;
            }

            public override Unit Invoke(int i, string name)
            {
                DataGridTextColumn column = new DataGridTextColumn();
                column.Header = name;
                // The path is built with the invariant culture so the index is always plain
                // digits. For example, the header at position 3 binds "[3]", the fourth element of
                // each row.
                column.Binding = new System.Windows.Data.Binding("[" + i.ToString(CultureInfo.InvariantCulture) + "]");
                // Caps each column's width so one long value cannot widen the grid without bound.
                column.MaxWidth = 480d;
                grid.Columns.Add(column);
                return null;
            }
        }

        /// <summary>
        /// Continuation for the chart task. host is the placeholder panel it replaces.
        /// </summary>
        internal sealed class ChartResultContinuation
        {
            public StackPanel host;

            public ChartResultContinuation(StackPanel host)
            {
                this.host = host;
            }

            internal void Invoke(Task<ChartResult> t)
            {
                host.Children.Clear();
                // Uses the same guard order as for tables: Result is read only when the task
                // neither faulted nor was canceled.
                if (t.IsFaulted || t.IsCanceled || t.Result == null)
                {
                    host.Children.Add(Controls.text("Cannot draw a chart for this value.", Palette.Error));
                    return;
                }
                // Chart.create receives the finished ChartResult, and its control becomes the only
                // child of host.
                host.Children.Add(Chart.create(t.Result));
            }
        }

        /// <summary>
        /// Adds a handler to the chip's Click event. ClickUnsubscriber2 is the matching remover.
        /// </summary>
        internal sealed class ClickSubscriber2 : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button chip;

            internal ClickSubscriber2(Button chip)
            {
                this.chip = chip;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                chip.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class ClickUnsubscriber2 : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Button chip;

            internal ClickUnsubscriber2(Button chip)
            {
                this.chip = chip;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                // Removal only succeeds for a delegate equal to one added earlier, so the handler
                // passed here must be the same one given to ClickSubscriber2.
                chip.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Target of the delegate that RoutedCallbackFactory makes. It holds the curried callback
        /// so the delegate can reach it.
        /// </summary>
        internal sealed class RoutedCallbackInvoker
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedCallbackInvoker(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// InvokeFast applies sender and args in one call when the callback is a two-argument
            /// optimized closure. Otherwise it applies them one after the other.
            /// </summary>
            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Holds no state, so Instance is shared. Each call gives a fresh invoker and delegate for
        /// the callback.
        /// </summary>
        internal sealed class RoutedCallbackFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedCallbackFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedCallbackInvoker(callback).Invoke);
            }

            internal static readonly RoutedCallbackFactory Instance = new RoutedCallbackFactory();
        }

        /// <summary>
        /// Click handler for a result chip. Every field is passed unchanged to ToggleResultBlock on
        /// each click.
        /// </summary>
        internal sealed class ToggleChipHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public CellRenderer @this;
            public string label;
            public string openLabel;
            public Paragraph after;
            public FSharpFunc<Unit, FrameworkElement> create;
            public Button chip;
            /// <summary>
            /// This handler keeps the same FSharpRef for every click, so whatever ToggleResultBlock
            /// stores in it on one click is what it sees on the next.
            /// </summary>
            public FSharpRef<BlockUIContainer> shown;

            internal ToggleChipHandler(CellRenderer @this, string label, string openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create, Button chip, FSharpRef<BlockUIContainer> shown)
            {
                this.@this = @this;
                this.label = label;
                this.openLabel = openLabel;
                this.after = after;
                this.create = create;
                this.chip = chip;
                this.shown = shown;
            }

            public override Unit Invoke(RoutedEventArgs args)
            {
                // The final null is the unit argument.
                CellView.ToggleResultBlock(@this, label, openLabel, after, create, chip, shown, null);
                return null;
            }
        }

        /// <summary>
        /// Continuation for the picture task. host is the placeholder panel it replaces.
        /// </summary>
        internal sealed class ImageResultContinuation
        {
            public StackPanel host;

            public ImageResultContinuation(StackPanel host)
            {
                this.host = host;
            }

            internal void Invoke(Task<ImageResult> t)
            {
                host.Children.Clear();
                // A result without image bytes also gets the error line, as do faulted, canceled
                // and null results. ShowImageResult is therefore only reached when both a result
                // and its bytes are present.
                if (t.IsFaulted || t.IsCanceled || t.Result == null || t.Result.imageBytes == null)
                {
                    host.Children.Add(Controls.text("Cannot show this picture.", Palette.Error));
                    return;
                }
                // Passes the whole task rather than just its result. The last null is the unit
                // argument.
                CellView.ShowImageResult(host, t, null);
            }
        }

        /// <summary>
        /// Adds a handler to the Copy menu item's Click. CopyMenuUnsubscriber removes the same
        /// delegate.
        /// </summary>
        internal sealed class CopyMenuSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem copy;

            internal CopyMenuSubscriber(MenuItem copy)
            {
                this.copy = copy;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                copy.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class CopyMenuUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem copy;

            internal CopyMenuUnsubscriber(MenuItem copy)
            {
                this.copy = copy;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                copy.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Same forwarding as RoutedCallbackInvoker, used for the delegates made by
        /// CopyPictureHandlerFactory.
        /// </summary>
        internal sealed class RoutedCallbackInvoker2
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedCallbackInvoker2(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Holds no state, so the shared Instance makes a new invoker and delegate for each
        /// callback.
        /// </summary>
        internal sealed class CopyPictureHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal CopyPictureHandlerFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedCallbackInvoker2(callback).Invoke);
            }

            internal static readonly CopyPictureHandlerFactory Instance = new CopyPictureHandlerFactory();
        }

        /// <summary>
        /// Holds the bitmap to put on the clipboard when Copy is clicked.
        /// </summary>
        internal sealed class CopyImageAction : FSharpFunc<RoutedEventArgs, Unit>
        {
            public BitmapImage bitmap;

            internal CopyImageAction(BitmapImage bitmap)
            {
                this.bitmap = bitmap;
            }

            public override Unit Invoke(RoutedEventArgs args)
            {
                try
                {
                    // Clipboard.SetImage can throw, for example when another process holds the
                    // clipboard open. The failure is logged, and the click then has no effect.
                    Clipboard.SetImage(bitmap);
                }
                catch (Exception ex)
                {
                    Log.exn("copy picture", ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Adds the handler to the Save menu item's Click. SaveMenuUnsubscriber removes it.
        /// </summary>
        internal sealed class SaveMenuSubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem save;

            internal SaveMenuSubscriber(MenuItem save)
            {
                this.save = save;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                save.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class SaveMenuUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem save;

            internal SaveMenuUnsubscriber(MenuItem save)
            {
                this.save = save;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                save.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Forwards the click to the curried callback, for delegates made by
        /// RoutedCallbackFactory3.
        /// </summary>
        internal sealed class RoutedCallbackInvoker3
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedCallbackInvoker3(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Holds no state, so Instance is shared. Every call gives a new delegate.
        /// </summary>
        internal sealed class RoutedCallbackFactory3 : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal RoutedCallbackFactory3()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedCallbackInvoker3(callback).Invoke);
            }

            internal static readonly RoutedCallbackFactory3 Instance = new RoutedCallbackFactory3();
        }

        /// <summary>
        /// Holds the raw picture bytes, which are written to disk unchanged. Only the suggested
        /// file extension depends on their content.
        /// </summary>
        internal sealed class SaveImageAction : FSharpFunc<RoutedEventArgs, Unit>
        {
            public byte[] data;

            internal SaveImageAction(byte[] data)
            {
                this.data = data;
            }

            public override Unit Invoke(RoutedEventArgs args)
            {
                string extension;
                // The leading bytes are checked against the JPEG, GIF and BMP signatures, in that
                // order. Each length guard keeps the indexes in range, so a short or empty array
                // falls through to ".png", as does any content that matches none of them.
                if (data.Length > 2 && data[0] == 255 && data[1] == 216)
                {
                    extension = ".jpg";
                }
                else if (data.Length > 3 && data[0] == 71 && data[1] == 73 && data[2] == 70)
                {
                    extension = ".gif";
                }
                else if (data.Length > 1 && data[0] == 66 && data[1] == 77)
                {
                    extension = ".bmp";
                }
                else
                {
                    extension = ".png";
                }
                // For bytes starting 66, 77, the dialog proposes "Picture.bmp" with the filter
                // "Picture (*.bmp)|*.bmp", so only that extension is listed.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = "Picture" + extension;
                dialog.DefaultExt = extension;
                dialog.Filter = "Picture (*" + extension + ")|*" + extension;
                // ShowDialog returns a nullable bool. Comparing with true treats both a cancel and
                // a null result as no save.
                if (dialog.ShowDialog() == true)
                {
                    try
                    {
                        // WriteAllBytes overwrites an existing file. Failures to write are logged
                        // and not shown to the user.
                        File.WriteAllBytes(dialog.FileName, data);
                    }
                    catch (Exception ex)
                    {
                        Log.exn("save picture", ex);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Adds a handler to the hyperlink's Click. HyperlinkClickUnsubscriber removes it.
        /// </summary>
        internal sealed class HyperlinkAdder : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Hyperlink link;

            internal HyperlinkAdder(Hyperlink link)
            {
                this.link = link;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                link.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class HyperlinkClickUnsubscriber : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Hyperlink link;

            internal HyperlinkClickUnsubscriber(Hyperlink link)
            {
                this.link = link;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                link.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Forwards the click to the curried callback, for delegates made by HyperlinkHelpers.
        /// </summary>
        internal sealed class RoutedCallbackInvoker4
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedCallbackInvoker4(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        /// <summary>
        /// Holds no state, so the shared Instance makes a new invoker and delegate for each
        /// callback.
        /// </summary>
        internal sealed class HyperlinkHelpers : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal HyperlinkHelpers()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedCallbackInvoker4(callback).Invoke);
            }

            internal static readonly HyperlinkHelpers Instance = new HyperlinkHelpers();
        }

        /// <summary>
        /// Click handler for a diagnostic's hyperlink. diagnostic supplies the location to navigate
        /// to.
        /// </summary>
        internal sealed class HyperlinkClickHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public CellRenderer @this;
            public Diagnostic diagnostic;

            public override Unit Invoke(RoutedEventArgs args)
            {
                // navigateAction is curried over a string and two ints. diagnostic.fileName,
                // startLine and startColumn are passed as those three arguments in that order, and
                // its unit result is returned.
                return FSharpFunc<string, int>.InvokeFast<int, Unit>(@this.services.navigateAction, diagnostic.fileName, diagnostic.startLine, diagnostic.startColumn);
            }
        }

        /// <summary>
        /// Predicate that keeps only stack frames whose PathText names an existing file. Frames
        /// without a file on disk are dropped.
        /// </summary>
        internal sealed class ExistingFileFilter : FSharpFunc<StackFrame, bool>
        {
            internal ExistingFileFilter()
            {
            }

            public override bool Invoke(StackFrame frame)
            {
                bool exists;
                try
                {
                    // Any exception from the check counts as a missing file, so one bad path drops
                    // only that frame instead of failing the whole filtering.
                    exists = File.Exists(frame.PathText);
                }
                catch (Exception)
                {
                    exists = false;
                }
                return exists;
            }

            /// <summary>
            /// Holds no state, so one shared instance serves every filtering.
            /// </summary>
            internal static readonly ExistingFileFilter Instance = new ExistingFileFilter();
        }

        /// <summary>
        /// Adds a handler to the hyperlink's Click event.
        /// </summary>
        internal sealed class AddClickHandler : FSharpFunc<RoutedEventHandler, Unit>
        {
            public Hyperlink link;

            internal AddClickHandler(Hyperlink link)
            {
                this.link = link;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                link.Click += eventDelegate;
                return null;
            }
        }
    }
}
