/*
 * Keeps, for each editor view, a list of sent spans paired with their cells, and draws a status
 * chip for each one just past the last line of the sent text. Sent records the span, replacing any
 * entry that starts at the same point, and subscribes to the cell's change event. It then flashes
 * the span and re-renders. Every render clears the chip layer and rebuilds all chips from summary
 * and element. The listener creates one instance per F# document view, and TryGet finds it again
 * through the view's property bag. The send flash has its own layer and removes itself when its
 * fade ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using FSharp.Interactive.Ui;
using Completion;
using Summary = System.Tuple<Microsoft.FSharp.Core.FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, string, System.Windows.Media.Brush, string>;

namespace FSharp.Interactive.Editor
{
    /// <summary>
    /// Where a sent cell's result is shown: a compact adornment that sits in the
    /// blank space at the end of the sent code (right after its last line) rather
    /// than a window — keeping the buffer clean.
    ///
    /// One result view per editor, stashed as a property of the view so it dies
    /// with the view.
    /// </summary>
    [Serializable]
    public class InlineResults
    {
        internal IWpfTextView view;
        internal IAdornmentLayer layer;
        internal IAdornmentLayer flashLayer;
        /// <summary>
        /// Kept in send order; render draws the chips in this order, and Sent allows at most one
        /// entry per start point.
        /// </summary>
        internal List<Entry> entries;

        public InlineResults(IWpfTextView view)
        {
            this.view = view;
            layer = view.GetAdornmentLayer("FSharpInlineResults");
            flashLayer = view.GetAdornmentLayer("FSharpSendFlash");
            entries = new List<Entry>();
            view.Closed += (sender, args) => Clear();
        }

        private void cellChanged(object sender, object args) => render();

        /// <summary>
        /// Invoked when a result is clicked, so the host can take you to its cell.
        /// </summary>
        public static FSharpFunc<Cell, Unit> OnClick { get; set; } =
            FSharpFunc<Cell, Unit>.FromConverter(new Converter<Cell, Unit>(_ => null));

        /// <summary>The view's results, if any have been recorded.</summary>
        public static InlineResults TryGet(ITextView view)
        {
            InlineResults state;
            // Keyed by the type, the same key the listener uses, so this returns null for any view
            // the listener never saw.
            if (view.Properties.TryGetProperty(typeof(InlineResults), out state))
                return state;
            return null;
        }

        /// <summary>
        /// A cell's run was kicked off from this view: (re)record its result
        /// anchor, show that it's running, and re-render whenever the cell changes.
        /// </summary>
        public void Sent(Cell cell, SnapshotSpan span)
        {
            // EdgeExclusive means text typed at either edge is not absorbed, so the anchor keeps
            // covering only what was sent.
            var anchor = span.Snapshot.CreateTrackingSpan(span.Span, SpanTrackingMode.EdgeExclusive);
            // Both start points are compared in the current snapshot, so resending from the same
            // start replaces the old chip. An entry whose span now starts elsewhere is kept.
            foreach (var e in entries)
                e.cellValue.Changed -= cellChanged;
            entries.RemoveAll(e => e.trackingSpan.GetStartPoint(span.Snapshot) == span.Start);
            entries.Add(new Entry(anchor, cell));
            // The handler captures this whole object, so any change to the cell redraws every chip
            // in this view, not just this one.
            foreach (var e in entries)
            {
                e.cellValue.Changed -= cellChanged;
                e.cellValue.Changed += cellChanged;
            }
            flash(span);
            render();
        }

        /// <summary>Remove every adornment.</summary>
        public void Clear()
        {
            // Emptying the list before rendering leaves the chip layer blank; no cell stays
            // subscribed.
            foreach (var e in entries)
                e.cellValue.Changed -= cellChanged;
            entries.Clear();
            render();
        }

        /// <summary>
        /// Ordinal comparison, so only the exact lowercase "error" severity counts and warnings
        /// never turn a chip red.
        /// </summary>
        static bool IsError(Diagnostic diagnostic) => string.Equals(diagnostic.severity, "error");

        /// <summary>(Glyph, text, colour, longer detail) for the chip.</summary>
        internal Summary summary(Cell cell)
        {
            var state = cell.currentState;
            var result = cell.executeResult;

            // These states take priority over any stored result, so a cell that is run again shows
            // its new state instead of its previous outcome.
            switch (state.Tag)
            {
                case CellState.Tags.Queued:
                    return new Summary(null, "queued", Palette.Dim, null);
                case CellState.Tags.Running:
                    return new Summary(null, "running…", Palette.Dim, null);
                case CellState.Tags.Cancelled:
                    return new Summary(FSharpOption<ImageMoniker>.Some(KnownMonikers.StatusWarning), "stopped", Palette.Warning, null);
            }

            // Not queued, running or cancelled, and no result yet: an empty dim chip with no glyph
            // or tooltip.
            if (result == null)
                return new Summary(null, "", Palette.Dim, null);

            var value = result.Value;

            if (value.error != null)
            {
                var err = value.error;
                // Keeps only the text after the last dot, so "System.DivideByZeroException"
                // becomes "DivideByZeroException". With no dot, LastIndexOf gives -1 and the whole
                // kind is kept.
                string name = err.kind.Substring(err.kind.LastIndexOf('.') + 1);
                return new Summary(FSharpOption<ImageMoniker>.Some(KnownMonikers.StatusError),
                    name + ": " + Echo.summary(90, err.message), Palette.Error, err.detail);
            }

            var diags = value.diagnostics;
            if (diags != null && diags.Any(IsError))
            {
                // An inline chip can't say them all — point at the first error
                // and put the whole set into the hover.
                var first = Array.Find(diags, IsError);
                var lines = diags
                    .Select(d => string.Format(CultureInfo.InvariantCulture, "({0},{1}) FS{2:D4}: {3}",
                        d.startLine, d.startColumn + 1, d.number, d.message))
                    .ToArray();

                return new Summary(FSharpOption<ImageMoniker>.Some(KnownMonikers.StatusError),
                    "FS" + string.Format(CultureInfo.InvariantCulture, "{0:D4}", first.number) + ": " + Echo.summary(90, first.message),
                    Palette.Error,
                    string.Join(Environment.NewLine, lines));
            }

            // Any other finished result takes its whole chip tuple from
            // EchoPresenter.CreateResultItem.
            return EchoPresenter.CreateResultItem(cell, value, null);
        }

        /// <summary>
        /// One result chip: optional status glyph plus the summary text, with the
        /// full detail in a tooltip; clicking it invokes <see cref="OnClick"/>.
        /// </summary>
        internal Border element(Cell cell)
        {
            // Recomputed on every render, so the chip always reflects the cell's current state.
            var info = summary(cell);
            var glyph = info.Item1;
            var text = info.Item2;
            var textColor = info.Item3;
            var detail = info.Item4;

            // One point below the code size, but never under 9: a code size of 12 gives 11, and 8
            // gives 9.
            var inner = new TextBlock
            {
                Text = text,
                Foreground = textColor,
                FontFamily = Palette.CodeFont,
                FontSize = Math.Max(9d, Palette.CodeSize - 1d),
                FontStyle = FontStyles.Italic,
                VerticalAlignment = VerticalAlignment.Center
            };

            var content = new StackPanel { Orientation = Orientation.Horizontal };

            // F# None arrives as null here, so queued, running and empty chips carry text only.
            if (glyph != null)
            {
                content.Children.Add(new CrispImage
                {
                    Moniker = glyph.Value,
                    Width = 12d,
                    Height = 12d,
                    Margin = new Thickness(0d, 0d, 5d, 0d),
                    VerticalAlignment = VerticalAlignment.Center
                });
            }

            content.Children.Add(inner);

            // Straight on the subtle chip colour — no frame — the whole element
            // IS the rectangle.
            var pill = new Border
            {
                Child = content,
                Background = Palette.ChipBackground,
                CornerRadius = new CornerRadius(3d),
                Padding = new Thickness(6d, 0d, 6d, 0d),
                // The sit: visibly part of the code, not a black slab.
                Opacity = 0.9,
                Cursor = Cursors.Hand
            };

            // A tooltip is attached only when there is non-blank detail to show.
            if (!string.IsNullOrWhiteSpace(detail))
            {
                // The whole detail in a tooltip — the chip shows one line;
                // capped in width so a big dump can't make a giant tooltip.
                pill.ToolTip = new TextBlock
                {
                    Text = detail,
                    FontFamily = Palette.CodeFont,
                    MaxWidth = 900d,
                    TextWrapping = TextWrapping.Wrap
                };
            }

            // OnClick is read at click time, so a handler assigned after the chip was built still
            // applies.
            pill.MouseLeftButtonUp += (sender, args) => OnClick.Invoke(cell);
            return pill;
        }

        /// <summary>
        /// Put the chips in the current view, each centred on its line and
        /// anchored just past that line's end. On demand rather than from a
        /// layout hook — hooking the layout fires per scroll pixel.
        /// </summary>
        internal void render()
        {
            // Each render rebuilds from scratch; clearing first is what keeps chips from piling
            // up.
            layer.RemoveAllAdornments();

            // With the setting off, the view closed, or no layout yet, the layer is simply left
            // empty.
            if (!Settings.current.inlineResults || view.IsClosed || view.TextViewLines == null)
                return;

            var snapshot = view.TextSnapshot;

            foreach (var entry in entries)
            {
                var span = entry.trackingSpan.GetSpan(snapshot);

                // Anchor at the end of the sent text's last line — a buffer
                // point, so the chip scrolls with its code — and run it into
                // the empty margin from there.
                var line = snapshot.GetLineFromPosition(Math.Max(span.Start.Position, span.End.Position - (span.Length > 0 ? 1 : 0)));
                // line.End excludes the line break, so the lookup lands on the last visible
                // character's row.
                var anchor = view.TextViewLines.GetTextViewLineContainingBufferPosition(line.End);

                // Lines outside the formatted view get no chip in this pass.
                if (anchor == null || anchor.VisibilityState == VisibilityState.Unattached)
                    continue;

                var pill = element(entry.cellValue);
                // Measuring with unbounded size fills DesiredSize, which the vertical centring
                // below needs before the chip is ever laid out.
                pill.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Canvas.SetLeft(pill, anchor.TextRight + 24d);
                // Centres the chip on the text row: text 16 high and chip 14 high gives TextTop +
                // 1.
                Canvas.SetTop(pill, anchor.TextTop + (anchor.TextHeight - pill.DesiredSize.Height) / 2d);

                // OwnerControlled means the editor never moves or removes the chip on its own;
                // only the next render's RemoveAllAdornments does. The entry is the tag.
                layer.AddAdornment(AdornmentPositioningBehavior.OwnerControlled, new SnapshotSpan(line.Start, line.End), entry, pill, null);
            }
        }

        /// <summary>
        /// Sent-code flash: the accent washed over the span and fading out, so a
        /// send visibly did something. Own layer so chips never cover it.
        /// </summary>
        internal void flash(SnapshotSpan span)
        {
            // Exceptions are logged and swallowed, so a failed flash never stops Sent from
            // reaching its render.
            try
            {
                // Null when the span has no formatted lines to draw over.
                var geometry = view.TextViewLines.GetMarkerGeometry(span);
                if (geometry == null)
                    return;

                // Starts invisible and ignores hit testing so it never intercepts clicks on the
                // code beneath.
                var overlay = new System.Windows.Shapes.Path
                {
                    Data = geometry,
                    Fill = Palette.Accent,
                    Opacity = 0d,
                    IsHitTestVisible = false
                };
                flashLayer.AddAdornment(AdornmentPositioningBehavior.OwnerControlled, span, null, overlay, null);

                // Fades from 0.28 to 0 over 700 ms. Stop drops the animated value on completion,
                // returning to the base opacity of 0.
                var fade = new DoubleAnimation(0.28, 0d, new Duration(TimeSpan.FromMilliseconds(700d)))
                {
                    FillBehavior = FillBehavior.Stop
                };

                fade.Completed += (sender, args) =>
                    // Animation clocks must drive on the UI thread.
                    view.VisualElement.Dispatcher.Invoke(() =>
                    {
                        // Detaching the animation and removing the overlay keeps finished flashes
                        // from accumulating on the layer.
                        overlay.BeginAnimation(UIElement.OpacityProperty, null);
                        flashLayer.RemoveAdornment(overlay);
                    });

                overlay.BeginAnimation(UIElement.OpacityProperty, fade);
            }
            catch (Exception ex)
            {
                Log.exn("flash", ex);
            }
        }
    }

    /// <summary>Gives every F# document view its own result chips.</summary>
    [Serializable]
    [Export(typeof(IWpfTextViewCreationListener))]
    [ContentType("F#")]
    [TextViewRole(PredefinedTextViewRoles.Document)]
    internal class InlineResultsListener : IWpfTextViewCreationListener
    {
        void IWpfTextViewCreationListener.TextViewCreated(IWpfTextView view)
        {
            // Creates the object only if the view has none yet, so repeated notifications for one
            // view share one instance.
            view.Properties.GetOrCreateSingletonProperty(typeof(InlineResults), () => new InlineResults(view));
        }
    }
}
