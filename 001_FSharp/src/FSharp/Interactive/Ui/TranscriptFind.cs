/*
 * Finds a query in a FlowDocumentScrollViewer's transcript and highlights the hits without editing
 * the document. Finder drives the work. Its search rebuilds a TextIndex of the document's text
 * runs, maps each match offset to a start and end TextPointer through pointerAt, and picks a
 * current match. Move searches again, steps the current index, scrolls that match into view with
 * reveal, and then redraw hands the ranges, current index and viewport to one Highlights adorner
 * on the viewer. OnRender maps each range into viewer coordinates through the FlowDocumentView
 * found in the visual tree and paints only the ranges inside the viewport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using TextSearch = FSharp.Interactive.Logic.TextSearch;

namespace FSharp.Interactive.Ui;

public static partial class TranscriptFind
{
    //  The transcript's readable text gets indexed with TextPointers, matches become pairs of pointers,
    //  and highlighting is drawn by an adorner riding on the viewer's own adorner layer, positioned in
    //  OnRender. The document itself stays untouched.

    [Serializable]
    internal sealed class TextIndex : IEquatable<TextIndex>, IStructuralEquatable
    {
        /// <summary>
        /// The document's readable text, with the synthetic newlines added by index.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string PlainText;

        /// <summary>
        /// Ascending offsets into PlainText, parallel to PointerList: entry k is where text run k
        /// begins.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int[] StartOffsets;

        /// <summary>
        /// Entry k is the pointer at the start of text run k. It is the anchor that offsets inside
        /// that run are measured from.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly TextPointer[] PointerList;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(TextIndex))]
        internal TextIndex(string text, int[] starts, TextPointer[] pointers)
        {
            PlainText = text;
            StartOffsets = starts;
            PointerList = pointers;
        }

        internal string text => PlainText;

        internal int[] starts => StartOffsets;

        internal TextPointer[] pointers => PointerList;

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<TextIndex, string>, Unit, string, string, TextIndex>("%+A")).Invoke(this);
        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, PointerList) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, StartOffsets) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((PlainText is null ? 0 : PlainText.GetHashCode()) + ((hash << 6) + (hash >> 2)));
            return hash;
        }
        public sealed override int GetHashCode() => GetHashCode(GenericEqualityComparer);
        /// <summary>
        /// Value equality over all three fields: the text is compared as a string, and the two
        /// arrays are compared element by element.
        /// </summary>
        internal bool Equals(TextIndex? obj, IEqualityComparer comp) => this is not null ?
            obj is not null && ((string.Equals(PlainText, obj.PlainText)) && HashCompare.GenericEqualityWithComparerIntrinsic(comp, StartOffsets, obj.StartOffsets) &&
                                      HashCompare.GenericEqualityWithComparerIntrinsic(comp, PointerList, obj.PointerList)) : obj is null;
        public bool Equals(object obj, IEqualityComparer comp) => (obj is TextIndex ? (TextIndex?)obj : null) is { } x && Equals(x, comp);
        public bool Equals(TextIndex? obj) => this is not null ? obj is not null && ((string.Equals(PlainText, obj.PlainText)) &&
                                  HashCompare.GenericEqualityERIntrinsic(StartOffsets, obj.StartOffsets) &&
                                  HashCompare.GenericEqualityERIntrinsic(PointerList, obj.PointerList)) : obj is null;
        public sealed override bool Equals(object obj) => (obj is TextIndex ? (TextIndex?)obj : null) is { } x && Equals(x);
    }

    internal static TextIndex index(FlowDocument document)
    {
        var text = new StringBuilder();
        var starts = new List<int>();
        var pointers = new List<TextPointer>();

        //  every text run is recorded with its offset in the text and the pointer where it starts
        var position = document.ContentStart;
        // A null position is the stop signal, and only the None context at the end of content sets
        // it.
        while (position is not null)
        {
            switch (position.GetPointerContext(LogicalDirection.Forward))
            {
                case TextPointerContext.None:
                    position = null;
                    break;
                case TextPointerContext.Text:
                {
                    // A whole run is taken in one step, and the pointer then jumps past it.
                    string run = position.GetTextInRun(LogicalDirection.Forward);
                    starts.Add(text.Length);
                    pointers.Add(position);
                    text.Append(run);
                    position = position.GetPositionAtOffset(run.Length);
                    break;
                }
                default:
                    //  line breaks and block starts stand in as newlines
                    switch (position.GetAdjacentElement(LogicalDirection.Forward))
                    {
                        case LineBreak:
                            // GetAdjacentElement sees the LineBreak from both its start and end
                            // tags, so requiring ElementEnd adds exactly one newline per break.
                            if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementEnd)
                                text.Append('\n');
                            break;
                        // Each block adds a newline as it opens, so the text always begins with
                        // one. For example, paragraphs "a" and "b" index as "\na\nb" with starts
                        // [1, 3].
                        case Block when
                            position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementStart:
                            text.Append('\n');
                            break;
                    }
                    // Element tags contribute no text; this steps over one tag at a time.
                    position = position.GetNextContextPosition(LogicalDirection.Forward);
                    break;
            }
        }

        return new TextIndex(text.ToString(), starts.ToArray(), pointers.ToArray());
    }

    /// <summary>
    /// Maps a text offset to a pointer through the run that contains it, or returns null when no
    /// run is located. For an end, the last matched character (offset - 1) is located and the
    /// pointer placed one past it, so the end stays in that character's run. For example, with runs
    /// "abc" at 0 and "def" at 3, a match ending at offset 3 locates run 0, local 2, and returns
    /// the pointer after 'c'.
    /// </summary>
    internal static TextPointer? pointerAt(TextIndex ix, int offset, bool isEnd)
    {
        var (i, local) = TextSearch.locate(isEnd ? ix.starts : ix.starts, isEnd ? offset - 1 : offset);
        if (i < 0) return null;
        TextPointer p = ix.pointers[i];
        return isEnd ? p.GetPositionAtOffset(local + 1) : p.GetPositionAtOffset(local);
    }

    /// <summary>
    /// Depth-first search of the visual tree for the first element whose type name is
    /// FlowDocumentView. It returns null until such an element exists, for example before the
    /// template is applied, and the loop stops at the first hit.
    /// </summary>
    internal static FrameworkElement? textView(DependencyObject v)
    {
        FrameworkElement? result = null;
        for (int i = 0, n = VisualTreeHelper.GetChildrenCount(v); result is null && i < n; i++)
        {
            var child = VisualTreeHelper.GetChild(v, i);
            result = child switch
            {
                FrameworkElement { } fe when fe.GetType().Name == "FlowDocumentView" => fe,
                _ => textView(child)
            };
        }
        return result;
    }

    internal static SolidColorBrush matchBrush => global::g.u.Interactive.Ui.TranscriptFind.FaintHighlightBrush;
    internal static SolidColorBrush DimBrush => global::g.u.Interactive.Ui.TranscriptFind.FaintHighlightSource;
    internal static SolidColorBrush currentBrush => global::g.u.Interactive.Ui.TranscriptFind.StrongHighlightBrush;
    internal static SolidColorBrush FocusBrush => global::g.u.Interactive.Ui.TranscriptFind.StrongHighlightSource;
    internal static Pen currentPen => global::g.u.Interactive.Ui.TranscriptFind.HighlightPen;
    internal static Pen MatchPen => global::g.u.Interactive.Ui.TranscriptFind.HighlightOutlinePen;
    internal static SolidColorBrush OutlineBrush => global::g.u.Interactive.Ui.TranscriptFind.SolidHighlightSource;

    /// <summary>
    /// Returns Empty if either pointer has no character rect. If both ends sit on one line (tops
    /// within 1 unit) with the end to the right, the rect spans them at the taller height.
    /// Otherwise, for a wrapped or reversed range, it is an 8-wide marker at the start. For
    /// example, start (10, 20) and end left 50, top 20.4 give a rect at x 10 that is 40 wide.
    /// </summary>
    internal static Rect bounds(TextPointer s, TextPointer e)
    {
        Rect start = s.GetCharacterRect(LogicalDirection.Forward), end = e.GetCharacterRect(LogicalDirection.Backward);
        if (start.IsEmpty || end.IsEmpty) return Rect.Empty;
        return Math.Abs(start.Top - end.Top) < 1 && end.Left > start.Left
            ? new(start.Left, start.Top, end.Left - start.Left, Math.Max(start.Height, end.Height))
            : new(start.Left, start.Top, 8, start.Height);
    }

    /// <summary>
    /// Gives range i's bounds in the coordinates of the transform's target, leaving an empty rect
    /// untransformed.
    /// </summary>
    internal static Rect TransformedRangeBounds(GeneralTransform transform, Tuple<TextPointer, TextPointer>[] ranges, int i)
    {
        Tuple<TextPointer, TextPointer> range = ranges[i];
        Rect r = bounds(range.Item1, range.Item2);
        return r.IsEmpty ? r : transform.TransformBounds(r);
    }

    [Serializable]
    [AllowNullLiteral]
    internal partial class Highlights : Adorner
    {
        internal FlowDocumentScrollViewer viewer = null!;

        internal Tuple<TextPointer, TextPointer>[] rangeItems = null!;

        internal Tuple<TextPointer, TextPointer>[] Ranges { get => rangeItems; set => rangeItems = value; }

        internal int currentIndex;

        internal int Current { get => currentIndex; set => currentIndex = value; }

        internal Rect viewportRect;

        internal Rect Viewport { get => viewportRect; set => viewportRect = value; }

        /// <summary>Adorns the transcript viewer it is given.</summary>
        internal Highlights(UIElement adornedElement) : base(adornedElement)
        {
            viewer = (FlowDocumentScrollViewer)adornedElement;
        }

        /// <summary>
        /// Uses the ranges, current index and viewport that Finder.redraw stores before calling
        /// InvalidateVisual.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                // Nothing is drawn until the viewer has a text view and there is at least one
                // range.
                if (TranscriptFind.textView(viewer) is not { } content || rangeItems.Length <= 0) return;
                Rect view = viewportRect; if (view.IsEmpty) return;
                GeneralTransform transform = content.TransformToAncestor(viewer);
                // The clip keeps highlights inside the scroll viewport.
                dc.PushClip(new RectangleGeometry(viewportRect));
                var ranges = rangeItems;

                //  binary search for the first range that isn't above the viewport, then draw down from
                //  there - everything earlier is above the client area, so it would only be clipped away
                int lo = 0, hi = ranges.Length;
                // This relies on the ranges being in document order, so their bottoms grow
                // downward. An empty rect counts as above the view and pushes the search forward.
                while (lo < hi)
                {
                    int mid = (lo + hi) / 2;
                    var r = TransformedRangeBounds(transform, ranges, mid);
                    if (r.IsEmpty || r.Bottom < view.Top) lo = mid + 1; else hi = mid;
                }
                bool seenLower = false;
                // Starting one range early also tests the neighbour just before the search result;
                // IntersectsWith discards it if it lies outside.
                for (int i = Math.Max(lo - 1, 0); i < ranges.Length && !seenLower; i++)
                {
                    Rect rect = TransformedRangeBounds(transform, ranges, i);
                    if (rect.IsEmpty) continue;
                    if (rect.Top > view.Bottom)
                    {
                        seenLower = true; //  below the client area - so are all the rest
                        continue;
                    }
                    if (!rect.IntersectsWith(view)) continue;
                    // Only the current match gets the stronger brush and an outline pen.
                    if (i == currentIndex) dc.DrawRectangle(TranscriptFind.currentBrush, TranscriptFind.currentPen, rect);
                    else dc.DrawRectangle(TranscriptFind.matchBrush, null, rect);
                }
                dc.Pop();
            }
            catch (Exception e) { Log.exn("find highlights", e); }
        }
    }

    [Serializable]
    public class Finder
    {
        internal FlowDocumentScrollViewer viewer = null!;

        internal FSharpFunc<Unit, ScrollViewer> scroller = null!;

        /// <summary>
        /// 1000 is the same cap that search passes to TextSearch.matches.
        /// </summary>
        public string Status => string.IsNullOrEmpty(query) ? "" : TextSearch.status(ranges.Length, current, 1000);

        internal string query = "";

        /// <summary>
        /// Start and end pointers of each match, in document order.
        /// </summary>
        internal Tuple<TextPointer, TextPointer>[] ranges = [];

        /// <summary>
        /// Index into ranges, or -1 when there is no current match.
        /// </summary>
        internal int current = -1;

        internal Highlights? highlights;

        /// <summary>
        /// Raised after Search and Move so observers can refresh, for example to reread Status.
        /// </summary>
        internal FSharpEvent<Unit> changed = new();

        /// <summary>
        /// Searches the transcript for text, picks the first match in view as the current one and
        /// draws the highlights; an empty text clears them.
        /// </summary>
        public void Search(string text)
        {
            query = text ?? "";
            search(null);
            redraw();
            changed.Trigger(null);
        }

        public void Move(bool forward)
        {
            // With an empty query there is nothing to step through.
            if (string.IsNullOrEmpty(query)) return;
            // Searching again first picks up transcript text added since the last search. Passing
            // the current match's start keeps the position across the re-index.
            search(currentStart());
            current = TextSearch.step(ranges.Length, current, forward);
            reveal();
            redraw();
            changed.Trigger(null);
        }

        internal Rect viewport()
        {
            ScrollViewer? sv = scroller.Invoke(null);
            // Without a scroll viewer, the whole viewer is treated as visible. A scroll viewer
            // outside the viewer yields Empty, and OnRender then draws nothing.
            if (sv is null) return new(0, 0, viewer.ActualWidth, viewer.ActualHeight);
            return sv.IsDescendantOf(viewer)
                ? sv.TransformToAncestor(viewer).TransformBounds(new Rect(0, 0, sv.ViewportWidth, sv.ViewportHeight))
                : Rect.Empty;
        }

        internal void redraw()
        {
            if (highlights is null)
            {
                // The adorner is created on first use. If the viewer has no adorner layer yet,
                // nothing happens, and the next call tries again.
                AdornerLayer? layer = AdornerLayer.GetAdornerLayer(viewer);
                if (layer is null) return;
                // IsHitTestVisible is false so clicks and selection pass through to the
                // transcript.
                layer.Add(highlights = new(viewer) { IsHitTestVisible = false });
            }
            if (highlights is null) return;
            highlights.rangeItems = ranges;
            highlights.currentIndex = current;
            highlights.viewportRect = viewport();
            // Invalidating schedules OnRender with the state just copied.
            highlights.InvalidateVisual();
        }

        internal void reveal()
        {
            if (scroller.Invoke(null) is not { } sv || textView(viewer) is not { } content ||
                current < 0 || current >= ranges.Length) return;
            var (start, end) = ranges[current]; Rect r = bounds(start, end);
            if (r.IsEmpty || !content.IsDescendantOf(sv)) return;
            Rect top = content.TransformToAncestor(sv).TransformBounds(r);
            // Scrolls only when the match is outside the visible band, placing its top a third of
            // the way down. For example, offset 500, match top 900 and viewport 600 give an offset
            // of 500 + 900 - 200 = 1200, which puts the match at 200.
            if (top.Top < 0 || top.Bottom > sv.ViewportHeight)
                sv.ScrollToVerticalOffset(sv.VerticalOffset + top.Top - sv.ViewportHeight / 3.0);
        }

        /// <summary>
        /// Index of the first range whose bottom is at or below the viewport top, that is, the
        /// first not wholly above it. It returns 0 when there is none or no view.
        /// </summary>
        internal int firstInView()
        {
            Rect view = viewport();
            if (textView(viewer) is not { } c || view.IsEmpty) return 0;
            GeneralTransform transform = c.TransformToAncestor(viewer);
            return ArrayModule.TryFindIndex(FSharpFunc<Tuple<TextPointer, TextPointer>, bool>.FromConverter(p =>
            {
                Rect r = bounds(p.Item1, p.Item2);
                return !r.IsEmpty && transform.TransformBounds(r).Bottom >= view.Top;
            }), ranges) is { } i ? i.Value : 0;
        }

        internal void search(TextPointer? keepAt)
        {
            // The whole document is indexed again on each search.
            TextIndex ix = TranscriptFind.index(viewer.Document);
            // Each match offset becomes a start and end pointer pair. A match is dropped if either
            // pointer cannot be located.
            ranges = ArrayModule.Choose(FSharpFunc<int, FSharpOption<Tuple<TextPointer, TextPointer>>>.FromConverter(start =>
                    TranscriptFind.pointerAt(ix, start, false) is { } s &&
                    TranscriptFind.pointerAt(ix, start + query.Length, true) is { } e
                ? FSharpOption<Tuple<TextPointer, TextPointer>>.Some(Tuple.Create(s, e)) : null),
                TextSearch.matches(1000, query, ix.PlainText));
            // No ranges gives -1. Without an anchor, the first range in view is chosen. Otherwise
            // the first range starting at or after the anchor is chosen, wrapping to 0 when every
            // range starts before it.
            current = ranges.Length == 0 ? -1
                : keepAt is null ? firstInView()
                : ArrayModule.TryFindIndex(FSharpFunc<Tuple<TextPointer, TextPointer>, bool>.FromConverter(
                    p => p.Item1.CompareTo(keepAt) >= 0), ranges) is { } i
                ? i.Value : 0;
        }

        /// <summary>
        /// Returns null when there is no current match, which makes search fall back to the first
        /// range in view.
        /// </summary>
        internal TextPointer? currentStart() => current >= 0 && current < ranges.Length
            ? ranges[current].Item1 : null;
    }
}
