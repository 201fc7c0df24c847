/*
 * Turns a ChartResult into a WPF panel holding a chart canvas and a one-line summary. create pairs
 * each y with its x (or with its index when there are no x values) and drops non-finite pairs,
 * then hands the rest to BuildChartPanel. BuildChartPanel pads both ranges with range, draws the y
 * grid and the two x end labels, and then either calls DrawLineSeries or draws a dot cloud. It
 * then wires mouse handlers that share the marker and readout elements with the canvas, and
 * appends a footer. Every position on the canvas comes from canvasX (x) and canvasY (y) with the
 * padded ranges, inside a 60 px left gutter and a 460 px plot width.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Ui;


/// <summary>The output cell's chart: a line (or dots, when x is not in order) over a
/// y grid with an axis, and the count, min, max and mean under it. Hovering marks
/// the nearest point and shows its value.</summary>
public static partial class Chart
{
    /// <summary>
    /// Picks a notation by magnitude: 2500000 gives "2.5e+6", 0.0004 gives "4e-4", 1234.6 gives
    /// "1,235", and 3.14159 gives "3.142". Exact zero is handled first, because it would otherwise
    /// fall into the exponent branch through magnitude &lt; 0.001.
    /// </summary>
    public static string format(double v)
    {
        var magnitude = Math.Abs(v);
        if (v == 0.0)
        {
            return "0";
        }
        if (magnitude >= 1e6 || magnitude < 0.001)
        {
            return v.ToString("0.##e+0", CultureInfo.InvariantCulture);
        }
        if (magnitude >= 100.0)
        {
            return v.ToString("#,0", CultureInfo.InvariantCulture);
        }
        return v.ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Needs at least one value, because Min throws on an empty array; the callers only reach it
    /// with surviving points. A flat series gets padding so the span is never zero: 5..5 becomes
    /// (4.5, 5.5), and 0..0 becomes (-1, 1). Otherwise 5% is added at each end: 0..10 becomes
    /// (-0.5, 10.5).
    /// </summary>
    internal static Tuple<double, double> range(double[] values)
    {
        var lo = values.Min();
        var hi = values.Max();
        if (lo == hi)
        {
            var pad = lo == 0.0 ? 1.0 : Math.Abs(lo) * 0.1;
            return Tuple.Create(lo - pad, hi + pad);
        }
        var margin = (hi - lo) * 0.05;
        return Tuple.Create(lo - margin, hi + margin);
    }

    internal static bool isFinite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);

    /// <summary>
    /// The canvas x of a value: lo at the gutter edge (60 px), hi at the plot's right end (520 px).
    /// </summary>
    internal static double canvasX(double lo, double hi, double x) => 60.0 + (x - lo) / (hi - lo) * 460.0;

    /// <summary>
    /// The canvas y of a value: hi at the top margin (8 px), lo at the plot's bottom (148 px).
    /// </summary>
    internal static double canvasY(double lo, double hi, double y) => 8.0 + (hi - y) / (hi - lo) * 140.0;

    /// <summary>
    /// Round values for the y grid inside lo..hi, about five of them: the step is 1, 2 or 5 times a
    /// power of ten, so 0..10 gives 0, 2, 4, 6, 8, 10.
    /// </summary>
    internal static FSharpList<double> ticks(double lo, double hi)
    {
        var raw = (hi - lo) / 5.0;
        var power = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
        var step = raw / power >= 5.0 ? 5.0 * power : raw / power >= 2.0 ? 2.0 * power : power;
        var values = new System.Collections.Generic.List<double>();
        for (var i = Math.Ceiling(lo / step); i * step <= hi; i++)
            values.Add(i * step);
        return ListModule.OfSeq(values);
    }

    /// <summary>A small chart caption in one brush.</summary>
    internal static TextBlock label(string text, Brush brush) => new TextBlock { Text = text, Foreground = brush, FontSize = 11.0 };

    public static FrameworkElement create(ChartResult result)
    {
        // The index stands in for x when the series carried no values of its own.
        double[] xs = result.xs ?? Enumerable.Range(0, result.ys.Length).Select(i => (double)i).ToArray();
        // F# Array.zip needs equal lengths, so result.xs must match result.ys in length. A pair is
        // dropped if either value is NaN or infinite.
        var pairs = ArrayModule.Zip(xs, result.ys).Where(x => isFinite(x.Item1) && isFinite(x.Item2)).ToArray();

        var panel = new StackPanel() { HorizontalAlignment = HorizontalAlignment.Left };
        // This check keeps the Min and Max calls in range and BuildChartPanel from receiving an
        // empty array.
        if (pairs.Length == 0)
        {
            panel.Children.Add(label("No numbers to draw.", Palette.Dim));
            return panel;
        }
        return BuildChartPanel(result, result.xs == null, pairs, panel, null);
    }

    /// <summary>
    /// Sets the label on the row below the 8 px top margin and the 140 px plot band. It is either
    /// left-aligned at the gutter edge or right-aligned to end at 520 px, measured first so its
    /// width is known.
    /// </summary>
    internal static void AddAxisLabel(Canvas canvas, double value, bool alignRight)
    {
        var t = label(format(value), Palette.Dim);
        t.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        var lt = alignRight ? ((60.0 + 460.0) - t.DesiredSize.Width) : 60.0;
        Canvas.SetLeft(t, lt);
        Canvas.SetTop(t, 8.0 + 140.0 + 3.0);
        canvas.Children.Add(t);
    }

    /// <summary>
    /// Expects points already sorted by x, so the polyline and its closing edges do not cross.
    /// </summary>
    internal static void DrawLineSeries(Tuple<double, double>[] points, double xLo, double xHi, double yLo, double yHi, Canvas canvas, Unit unitVar)
    {
        var mapped = points.Select(p => new Point(Chart.canvasX(xLo, xHi, p.Item1), Chart.canvasY(yLo, yHi, p.Item2))).ToArray();
        var line = new PointCollection(mapped);
        // The filled area closes on the zero line, held inside the visible y range.
        var baseline = Chart.canvasY(yLo, yHi, Math.Max(yLo, Math.Min(yHi, 0.0)));
        // Closes the area by going down from the last point to the baseline and back to the first
        // x. The Polygon then joins it to the start.
        var fill = new PointCollection(line)
        {
            new Point(Chart.canvasX(xLo, xHi, points[points.Length - 1].Item1), baseline),
            new Point(Chart.canvasX(xLo, xHi, points[0].Item1), baseline),
        };
        var area = new Polygon
        {
            Points = fill,
            Fill = Palette.Accent,
            Opacity = 0.12,
        };
        // The area is added before the curve so that the stroke draws on top of the translucent
        // fill.
        canvas.Children.Add(area);
        var curve = new Polyline
        {
            Points = line,
            Stroke = Palette.Accent,
            StrokeThickness = 1.6,
            StrokeLineJoin = PenLineJoin.Round,
        };
        canvas.Children.Add(curve);

        // Point dots are added only for 40 points or fewer. Each 4 px ellipse is shifted by half
        // its size so it sits centred on the vertex.
        if (points.Length <= 40)
        {
            for (int i = 0; i < points.Length; i++)
            {
                var yv = points[i].Item2;
                var xv = points[i].Item1;
                var dot = new Ellipse
                {
                    Width = 4.0,
                    Height = 4.0,
                    Fill = Palette.Accent,
                };
                Canvas.SetLeft(dot, Chart.canvasX(xLo, xHi, xv) - (4.0 / 2.0));
                Canvas.SetTop(dot, Chart.canvasY(yLo, yHi, yv) - (4.0 / 2.0));
                canvas.Children.Add(dot);
            }
        }
    }

    /// <summary>
    /// Expects a non-empty points array. indexed means each x is a position index rather than a
    /// supplied value.
    /// </summary>
    internal static FrameworkElement BuildChartPanel(ChartResult result, bool indexed, Tuple<double, double>[] points, StackPanel panel, Unit unitVar)
    {
        var xs = points.Select(p => p.Item1).ToArray();
        var ys = points.Select(p => p.Item2).ToArray();
        bool ordered;
        if (indexed)
        {
            ordered = true;
        }
        else
        {
            // Checks for non-decreasing x: [1, 2, 2, 5] counts as ordered and draws a line, while
            // [1, 3, 2] does not and draws dots.
            ordered = xs.Zip(xs.Skip(1), (a, b) => a <= b).All(x => x);
        }
        // An index axis spans 0..n-1 with no padding. Math.Max keeps a single point from giving a
        // zero-width range (0, 1).
        var xRange = indexed ? Tuple.Create(0.0, (double)Math.Max(1, result.ys.Length - 1)) : range(xs);
        var xLo = xRange.Item1;
        var xHi = xRange.Item2;
        var yRange = range(ys);
        var yLo = yRange.Item1;
        var yHi = yRange.Item2;
        // The canvas is 532 by 168 px: gutter plus plot plus 12 px on the right, and margin plus
        // plot plus 20 px for the x labels. The transparent background makes the whole area
        // hit-testable, so MouseMove fires over empty space as well.
        var canvas = new Canvas()
        {
            Width = 60.0 + 460.0 + 12.0,
            Height = 8.0 + 140.0 + 20.0,
            Background = Brushes.Transparent,
            ClipToBounds = true,
        };
        var ticks = Chart.ticks(yLo, yHi);
        // Walks the F# list node by node. The terminal empty node has a null tail, so each tick
        // value is visited once.
        for (var node = ticks; node.TailOrNull != null; node = node.TailOrNull)
        {
            var value = node.HeadOrDefault;
            var y = Chart.canvasY(yLo, yHi, value);
            canvas.Children.Add(new Line
            {
                X1 = 60.0,
                X2 = 60.0 + 460.0,
                Y1 = y,
                Y2 = y,
                Stroke = Palette.CellBorder,
                StrokeThickness = 1.0,
                SnapsToDevicePixels = true,
            });
            var caption = label(format(value), Palette.Dim);
            caption.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // Right-aligns each tick caption 6 px short of the gutter edge and centres it
            // vertically on its grid line.
            Canvas.SetLeft(caption, (60.0 - 6.0) - caption.DesiredSize.Width);
            Canvas.SetTop(caption, y - (caption.DesiredSize.Height / 2.0));
            canvas.Children.Add(caption);
        }
        // The dashed zero line is drawn only when zero lies strictly inside the padded y range.
        if ((yLo < 0.0) && (yHi > 0.0))
        {
            canvas.Children.Add(new Line
            {
                X1 = 60.0,
                X2 = 60.0 + 460.0,
                Y1 = Chart.canvasY(yLo, yHi, 0.0),
                Y2 = Chart.canvasY(yLo, yHi, 0.0),
                Stroke = Palette.Dim,
                StrokeThickness = 1.0,
                StrokeDashArray = new DoubleCollection(ListModule.OfArray(new double[] { 3.0, 3.0, })),
            });
        }

        // 60 px of label gutter, then the plot for the remaining 460 px.
        if (indexed)
        {
            AddAxisLabel(canvas, 0.0, false);
        }
        else
        {
            AddAxisLabel(canvas, xs.Min(), false);
        }
        if (indexed)
        {
            AddAxisLabel(canvas, result.ys.Length - 1, true);
        }
        else
        {
            AddAxisLabel(canvas, xs.Max(), true);
        }
        if (ordered)
        {
            DrawLineSeries(points, xLo, xHi, yLo, yHi, canvas, null);
        }
        else
        {
            // All dots go into one GeometryGroup, drawn by a single Path instead of one element
            // per point.
            var geometry = new GeometryGroup();
            for (int i = 0; i < points.Length; i++)
            {
                var yvar = points[i].Item2;
                var xvar = points[i].Item1;
                geometry.Children.Add(new EllipseGeometry(new Point(Chart.canvasX(xLo, xHi, xvar), Chart.canvasY(yLo, yHi, yvar)), 2.5, 2.5));
            }
            var bars = new Path
            {
                Data = geometry,
                Fill = Palette.Accent,
                Opacity = 0.8,
            };

            canvas.Children.Add(bars);

        }
        // Hover: a ring over the nearest point and the numbers it stands for.
        var marker = new Ellipse
        {
            Width = 8.0,
            Height = 8.0,
            Stroke = Palette.Accent,
            StrokeThickness = 2.0,
            Fill = Palette.Background,
            Visibility = Visibility.Collapsed,
            IsHitTestVisible = false,
        };
        var readout = new Border
        {
            Background = Palette.ChipBackground,
            CornerRadius = new CornerRadius(3.0),
            Padding = new Thickness(5.0, 1.0, 5.0, 1.0),
            Visibility = Visibility.Collapsed,
            IsHitTestVisible = false,
        };
        var readoutText = label("", Palette.Foreground);
        readout.Child = readoutText;
        // The marker and readout are added last so they draw over the series. Turning off hit
        // testing keeps them from taking mouse events from the canvas.
        canvas.Children.Add(marker);
        canvas.Children.Add(readout);

        canvas.MouseMove += (sender, e) =>
        {
            var p = e.GetPosition(canvas);
            var best = points[0];
            var xdist = Chart.canvasX(xLo, xHi, best.Item1) - p.X;
            // For a line, the nearest point is judged by horizontal distance only. For dots, it is
            // the squared straight-line distance. Because the comparison below is strict, ties
            // keep the earlier point.
            var distance = ordered ? Math.Abs(xdist) : ((xdist * xdist) + Math.Pow(Chart.canvasY(yLo, yHi, best.Item2) - p.Y, 2.0));
            for (int i = 1; i < points.Length; i++)
            {
                var candidate = points[i];
                var xdist2 = Chart.canvasX(xLo, xHi, candidate.Item1) - p.X;
                var otherDistance = ordered ? Math.Abs(xdist2) : ((xdist2 * xdist2) + Math.Pow(Chart.canvasY(yLo, yHi, candidate.Item2) - p.Y, 2.0));
                if (otherDistance < distance)
                {
                    distance = otherDistance;
                    best = candidate;
                }
            }

            var yvalue = best.Item2;
            var xvalue = best.Item1;
            Canvas.SetLeft(marker, Chart.canvasX(xLo, xHi, xvalue) - (8.0 / 2.0));
            Canvas.SetTop(marker, Chart.canvasY(yLo, yHi, yvalue) - (8.0 / 2.0));
            // An indexed series reads "[3] = 4.5", and an x/y series reads "(1.2, 4.5)".
            readoutText.Text = indexed ? string.Concat("[", ((int)xvalue).ToString((string)null, CultureInfo.InvariantCulture), "] = ", format(yvalue)) : string.Concat("(", format(xvalue), ", ", format(yvalue), ")");
            readout.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var width = readout.DesiredSize.Width;
            // Places the readout 8 px right of the point, held between the gutter edge and 520 px
            // minus its own measured width so it never runs off the plot.
            Canvas.SetLeft(readout, Math.Min((60.0 + 460.0) - width, Math.Max(60.0, Chart.canvasX(xLo, xHi, xvalue) + 8.0)));
            // A point lower than 38 px from the top gets its readout 26 px above it, and one
            // nearer the top gets it 10 px below.
            Canvas.SetTop(readout, (Chart.canvasY(yLo, yHi, yvalue) > 8.0 + 30.0) ? Chart.canvasY(yLo, yHi, yvalue) - 26.0 : Chart.canvasY(yLo, yHi, yvalue) + 10.0);
            marker.Visibility = Visibility.Visible;
            readout.Visibility = Visibility.Visible;
        };
        canvas.MouseLeave += (sender, e) =>
        {
            marker.Visibility = Visibility.Collapsed;
            readout.Visibility = Visibility.Collapsed;
        };

        panel.Children.Add(canvas);
        // When the source had more values than were sent, this reads e.g. "the first 1000 of 5000
        // points". Otherwise it counts the points left after filtering.
        var truncation = result.total > result.ys.Length ? string.Concat("the first ", result.ys.Length.ToString((string)null, CultureInfo.InvariantCulture), " of ", result.total.ToString((string)null, CultureInfo.InvariantCulture), " points") : string.Concat(points.Length.ToString((string)null, CultureInfo.InvariantCulture), " points");
        var mean = ys.Sum() / ys.Length;
        var spread = Math.Abs(mean);
        var ymin = ys.Min();
        var ymax = ys.Max();
        // A mean smaller than a billionth of the y spread shows as "0" instead of a tiny residue.
        // For ys = [-1, 1], a mean of 1e-17 shows as "0". A flat series has a zero threshold, so
        // its mean is always formatted.
        var meanText = spread < ((ymax - ymin) * 1E-09) ? "0" : format(mean);
        var summary = string.Concat(truncation, " · min ", format(ymin), " · max ", format(ymax), " · mean ", meanText);
        var footer = label(summary, Palette.Dim);
        // The 60 px left margin lines the summary up with the plot rather than the gutter.
        footer.Margin = new Thickness(60.0, 0.0, 0.0, 0.0);
        panel.Children.Add(footer);
        return panel;
    }
}
