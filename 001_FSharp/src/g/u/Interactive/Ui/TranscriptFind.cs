/*
 * Builds three shades of one colour that differ only in alpha, plus an outline pen, once in the
 * static constructor. It freezes them so all callers can share the same instances.
 */
using System.Windows.Media;

namespace g.u.Interactive.Ui
{
    static class TranscriptFind
    {
        internal static readonly SolidColorBrush FaintHighlightBrush;
        internal static readonly SolidColorBrush FaintHighlightSource;
        internal static readonly SolidColorBrush StrongHighlightBrush;
        internal static readonly SolidColorBrush StrongHighlightSource;
        internal static readonly Pen HighlightPen;
        internal static readonly Pen HighlightOutlinePen;
        internal static readonly SolidColorBrush SolidHighlightSource;
        /// <summary>
        /// The only mutable member; nothing here resets or bounds it.
        /// </summary>
        internal static int CurrentMatch;

        static TranscriptFind()
        {
            FaintHighlightSource = MakeFrozen(0xF2, 0xA6, 0x0D, 0x46);
            // Each Brush field and its Source field hold the same frozen object.
            FaintHighlightBrush = FaintHighlightSource;
            StrongHighlightSource = MakeFrozen(0xF2, 0xA6, 0x0D, 0x96);
            StrongHighlightBrush = StrongHighlightSource;
            SolidHighlightSource = MakeFrozen(0xF2, 0xA6, 0x0D, 0xFF);
            HighlightOutlinePen = new Pen(SolidHighlightSource, 1.0);
            // A pen is its own Freezable, so it is frozen separately from its opaque brush.
            HighlightOutlinePen.Freeze();
            HighlightPen = HighlightOutlinePen;
        }

        /// <summary>
        /// The arguments come as r, g, b, a, but FromArgb takes alpha first, so the reordering
        /// matters.
        /// </summary>
        static SolidColorBrush MakeFrozen(byte r, byte g, byte b, byte a) { var br = new SolidColorBrush(Color.FromArgb(a, r, g, b)); br.Freeze(); return br; }
    }
}
