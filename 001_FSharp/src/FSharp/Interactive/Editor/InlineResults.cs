/*
 * Keeps one results layer per F# document view that draws a status badge after the last line of
 * each sent cell and pulses code as it is sent. Sent records a tracking span for the cell, drops
 * older entries whose ranges overlap it, subscribes to the cell's Changed stream and redraws.
 * Every change then reruns render, which wipes the badge layer and rebuilds one badge per entry
 * from summary and element. The pulse lives in a separate layer, so those full redraws never cut
 * it short. The listener at the end creates the instance under the property key that TryGet reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Formatting;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive.Protocol;
using FSharp.Interactive.Ui;

namespace FSharp.Interactive.Editor {

/// Per-view inline results layer — echoes each cell’s outcome beside its code, like a
/// spreadsheet. Cells send into it as they run; nothing is drawn while the inlineResults setting is off.
[Serializable]
public partial class InlineResults {
    internal IWpfTextView     view  = null!;
    /// <summary>
    /// layer holds only badges and is emptied on every render; flashLayer holds the short-lived
    /// pulses, which remove themselves.
    /// </summary>
    internal IAdornmentLayer  layer = null!, flashLayer = null!;
    /// <summary>
    /// One entry per echoed cell, holding its tracking span, the cell and the Changed subscription
    /// that is disposed when the entry goes.
    /// </summary>
    internal List<Entry>      entries = null!;
    /// <summary>
    /// Shared by every view; a badge click passes its cell here.
    /// </summary>
    public static FSharpFunc<Cell, Unit> OnClick { get; set; } = null!;
    /// <summary>
    /// 4 once InlineResultsHandlers has put its default handler in OnClick.
    /// </summary>
    internal static int initStage;

    static InlineResults() { InlineResultsEditor.InlineResultsHandlers.StaticInitMarker = 0; }

    /// <summary>
    /// Redraws when the view lays out again or the settings change, and drops the results whose
    /// code is edited.
    /// </summary>
    public InlineResults(IWpfTextView view) {
        this.view = view;
        layer = view.GetAdornmentLayer(InlineLayers.Results);
        flashLayer = view.GetAdornmentLayer(InlineLayers.Flash);
        entries = new List<Entry>();
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler<TextViewLayoutChangedEventArgs>, TextViewLayoutChangedEventArgs>(new InlineResultsEditor.InlineResultsHandlers.LayoutChangedSubscriber(view), new InlineResultsEditor.InlineResultsHandlers.LayoutChangedUnsubscriber(view), InlineResultsEditor.InlineResultsHandlers.LayoutChangedHandlerFactory.Instance), new InlineResultsEditor.InlineResultsHandlers.LayoutChangedRenderer { @this = this });
        CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler<TextContentChangedEventArgs>, TextContentChangedEventArgs>(new InlineResultsEditor.InlineResultsHandlers.TextChangedSubscriber(view.TextBuffer), new InlineResultsEditor.InlineResultsHandlers.TextChangedUnsubscriber(view.TextBuffer), InlineResultsEditor.InlineResultsHandlers.TextChangedHandlerFactory.Instance), new InlineResultsEditor.InlineResultsHandlers.TextChangedEntryPruner { @this = this });
        var settings = CommonExtensions.SubscribeToObservable(Settings.Changed, new InlineResultsEditor.InlineResultsHandlers.SettingsChangedRenderer { @this = this });
        view.Closed += (_, __) => { settings.Dispose(); Clear(); };
    }

    /// <summary>
    /// Returns null when no instance was stored on this view, which holds for views other than F#
    /// documents, since only those get one from the listener below.
    /// </summary>
    public static InlineResults? TryGet(ITextView view) =>
        ((IPropertyOwner)view).Properties.TryGetProperty(typeof(InlineResults), out InlineResults r) ? r : null;

    /// A cell began sending over `span` (fresh code): anchor a live echo there and flash it once.
    public void Sent(Cell cell, SnapshotSpan span) {
        // EdgeExclusive keeps the span from growing when text is typed right at its start or end.
        var track = span.Snapshot.CreateTrackingSpan(span.Span, SpanTrackingMode.EdgeExclusive);
        // Existing ranges are mapped into the new span's snapshot before comparing; spans that
        // only touch, or are empty, never overlap, so adjacent cells keep their badges.
        removeWhere(FSharpFunc<Entry, bool>.FromConverter(e => e.trackingSpan.GetSpan(span.Snapshot).OverlapsWith(span)));   // latest wins per range
        // The handle is kept so removeWhere can stop the redraws; each Changed tick redraws every
        // badge, not just this one.
        entries.Add(new Entry(track, cell, CommonExtensions.SubscribeToObservable(cell.changed.Publish, new InlineResultsEditor.InlineResultsHandlers.RenderTrigger(this)))); // re-echo as the cell advances
        flash(span);                                                            // pulse the sent code once (re-runs pulse again)
        render();
    }
    public void Clear() { removeWhere(FSharpFunc<Entry, bool>.FromConverter(_ => true)); render(); }

    /// <summary>
    /// The test runs twice per entry, once to collect and once in RemoveAll, so it must answer the
    /// same both times; the result is the count removed.
    /// </summary>
    internal int removeWhere(FSharpFunc<Entry, bool> test) {
        var gone = entries.Where(e => test.Invoke(e)).ToArray();
        foreach (var e in gone) e.subscriptionHandle.Dispose();            // stop echoing removed cells
        entries.RemoveAll(new Predicate<Entry>(e => test.Invoke(e))); return gone.Length;
    }

    /// Glyph + one-line text + brush (+ hover detail) per cell state.
    internal Tuple<FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, string, Brush, string?> summary(Cell cell) {
        var er = cell.Result;
        // Queued, Running and Cancelled return before the result is read, so a re-run cell never
        // shows a stale result; a null option means no glyph.
        switch (cell.State.Tag) {
            case CellState.Tags.Queued:  return Tuple.Create((FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>)null!, "queued", (Brush)Palette.Dim, (string?)null);
            case CellState.Tags.Running: return Tuple.Create((FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>)null!, "running…", (Brush)Palette.Dim, (string?)null);
            case CellState.Tags.Cancelled: return Tuple.Create(FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(KnownMonikers.StatusWarning), "stopped", (Brush)Palette.Warning, (string?)null);
        }
        if (er != null) {
            var es = er.Value.error;
            if (es != null) {
                // Only the text after the last dot is kept, so "System.DivideByZeroException"
                // gives "DivideByZeroException"; with no dot, LastIndexOf gives -1 and the whole
                // message stays.
                var msg = es.typeName; var i = msg.LastIndexOf('.');
                return Tuple.Create(FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(KnownMonikers.StatusError), msg.Substring(i + 1) + ": " + Logic.Echo.summary(90, es.message), (Brush)Palette.Error, es.text);
            }
            var ds = er.Value.diagnostics;
            if (ds != null && ds.Any(d => d.severity == "error")) {            // syntax/type errors
                // The first error gives the badge text; code 39 becomes "FS0039" through the D4
                // format.
                var f = Array.Find(ds, d => d.severity == "error");
                var body = string.Join(Environment.NewLine, ds.Select(d => "(" + d.startLine + "," + (d.startColumn + 1) + ") " + "FS" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:D4}", d.code) + ": " + d.message));
                return Tuple.Create(FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(KnownMonikers.StatusError), "FS" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:D4}", f.code) + ": " + Logic.Echo.summary(90, f.message), (Brush)Palette.Error, body);
            }
            return global::Completion.EchoPresenter.CreateResultItem(cell, er.Value, null);
        }
        // No result yet: an empty, dim badge with no glyph or tooltip.
        return Tuple.Create((FSharpOption<Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>)null!, "", (Brush)Palette.Dim, (string?)null);
    }

    /// Single source of truth: clear, then draw one echo per still-mapped cell at the end of its
    /// last line.
    internal void render() {
        // Clearing first means a redraw with the setting off or the view closed leaves no badges
        // behind.
        layer.RemoveAllAdornments();
        if (!Settings.current.InlineResults || view.IsClosed) return;      // nothing to show, or the frame is gone
        Microsoft.VisualStudio.Text.Editor.IWpfTextViewLineCollection? lines = view.TextViewLines;
        if (lines == null) return;                                         // not yet laid out this pass — next pass retries
        var snap = view.TextSnapshot;
        foreach (var e in entries) {
            var s = e.trackingSpan.GetSpan(snap);
            // The last character, not the end, picks the line: a span from 10 to 20 uses position
            // 19, so a span ending in a line break stays on its own last line; an empty span uses
            // its start.
            var l = snap.GetLineFromPosition(Math.Max(s.Start.Position, s.End.Position - (s.Length > 0 ? 1 : 0)));
            var vl = view.TextViewLines.GetTextViewLineContainingBufferPosition(l.End);
            // Lines scrolled away or not laid out get no badge until a later render finds them.
            if (vl == null || vl.VisibilityState == VisibilityState.Unattached) continue;
            var badge = element(e.cellHandle);
            // Measuring with unlimited room fills DesiredSize, which the vertical centring below
            // needs before the badge is arranged.
            badge.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            Canvas.SetLeft(badge, vl.TextRight + 24);
            // Places the badge 24 px past the end of the text, centred on the line's text height.
            Canvas.SetTop(badge, vl.TextTop + (vl.TextHeight - badge.DesiredSize.Height) / 2);
            // Tying the adornment to the whole line lets the editor drop it when that line is
            // reformatted.
            layer.AddAdornment(AdornmentPositioningBehavior.TextRelative, new SnapshotSpan(l.Start, l.End), e, badge, null);
        }
    }

    /// A brief accent pulse over the sent span — a highlight painted from the text surface's own
    /// marker geometry (covers wrapped line ranges), designed so it eases away instead of snapping,
    /// removed when it ends. Drawn in its own adornment layer so render()'s sweep leaves it alone; a
    /// view with no layout yet just skips the flash (never throws into the caller).
    internal void flash(SnapshotSpan span) {
        try {
            // The marker geometry covers every visual line the span touches, wrapped ones
            // included.
            var geo = view.TextViewLines.GetMarkerGeometry(span);
            if (geo == null) return;                                        // nothing laid out to flash over this pass
            var hl = new System.Windows.Shapes.Path { Data = geo, Fill = Palette.Accent, Opacity = 0, IsHitTestVisible = false };
            flashLayer.AddAdornment(AdornmentPositioningBehavior.TextRelative, span, null, hl, null);
            // Opacity falls from 0.28 to 0 over 700 ms; FillBehavior.Stop then returns it to the
            // base value 0, so the shape never reappears before removal.
            var fade = new DoubleAnimation(.28, 0, new Duration(TimeSpan.FromMilliseconds(700))) { FillBehavior = FillBehavior.Stop };
            // Removing on completion keeps finished pulses from piling up in flashLayer.
            fade.Completed += (_, __) => flashLayer.RemoveAdornment(hl);
            hl.BeginAnimation(UIElement.OpacityProperty, fade);
        } catch (Exception ex) { Log.exn("flash", ex); }
    }

    internal Border element(Cell cell) {
        var t = summary(cell); var tip = t.Item4; var text = t.Item2; var glyph = t.Item1; var fg = t.Item3;
        // One point under the code size, but never below 9.
        var tb = new TextBlock { Text = text, Foreground = fg,
            FontFamily = Palette.CodeFont, FontSize = Math.Max(9, Palette.CodeSize - 1),
            FontStyle = FontStyles.Italic, VerticalAlignment = VerticalAlignment.Center };
        var inner = new StackPanel { Orientation = Orientation.Horizontal };
        if (glyph != null) {
            var g = glyph.Value;            // F# option → C#
            inner.Children.Add(new CrispImage { Moniker = g, Width = 12, Height = 12, Margin = new Thickness(0, 0, 5, 0), VerticalAlignment = VerticalAlignment.Center });
        }
        inner.Children.Add(tb);
        var b = new Border { Child = inner, Background = Palette.ChipBackground, CornerRadius = new CornerRadius(3),
            Padding = new Thickness(6, 0, 6, 0), Opacity = .9, Cursor = Cursors.Hand };
        if (!string.IsNullOrWhiteSpace(tip))                                // failure detail on hover
            b.ToolTip = new TextBlock { Text = tip, FontFamily = Palette.CodeFont, MaxWidth = 900, TextWrapping = TextWrapping.Wrap };
        // render builds fresh badges each time, so every handler captures the cell of its own
        // entry.
        b.PreviewMouseLeftButtonDown += (_, __) => InlineResults.OnClick.Invoke(cell);   // jump to & select the cell
        return b;
    }
}

[Serializable]
[Export(typeof(IWpfTextViewCreationListener)), ContentType("F#"), TextViewRole(PredefinedTextViewRoles.Document)]  // text views only
internal class InlineResultsListener : IWpfTextViewCreationListener {
    /// <summary>
    /// GetOrCreateSingletonProperty keeps at most one instance per view, under the
    /// typeof(InlineResults) key that TryGet reads.
    /// </summary>
    void IWpfTextViewCreationListener.TextViewCreated(IWpfTextView view) =>
        ((IPropertyOwner)view).Properties.GetOrCreateSingletonProperty(typeof(InlineResults), () => new InlineResults(view));
}

} // namespace FSharp.Interactive.Editor
