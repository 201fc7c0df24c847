/*
 * Keeps a scrolling model of terminal output. Write feeds raw text through a character loop that
 * places printable characters into the line being built and handles carriage return, backspace,
 * bell and line feed itself. It hands escape sequences to escape, which moves the cursor, clears
 * the line or updates the current style through applySgr and ApplyCodeList. Each character is
 * stored with the Style active when it arrived, and segmentsOf compresses finished lines into
 * Segment runs of equal style. Ordinary and error output keep separate style state, chosen per
 * Write call, and input cut off mid-sequence is held in a pending buffer and joined to the next
 * Write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Logic
{
    /// <summary>
    /// Module holding the colour and style model, the SGR parameter interpreter, the palette
    /// lookup, and the TerminalText buffer that drives them.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Terminal
    {
        /// <summary>
        /// Style that SGR code 0 resets to; ApplyCodeList copies its colours and text attributes
        /// but keeps the error flag of the style being reset.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Terminal.Style plain
        {
            get
            {
                return global::g.l.Interactive.Logic.Terminal.DefaultStyle;
            }
        }

        /// <summary>
        /// Used by escape for an SGR sequence ending in m: applies the numeric parameters left to
        /// right to the given style and returns the new style, leaving the caller's value untouched
        /// since Style is a struct passed by value.
        /// </summary>
        internal static Terminal.Style applySgr(Terminal.Style style, FSharpList<int> parameters)
        {
            FSharpList<int> codes;
            if (parameters.IsEmpty)
            {
                // An empty parameter list means reset, so it is treated as the single code 0; for
                // example ESC[m behaves like ESC[0m.
                codes = FSharpList<int>.Cons(0, FSharpList<int>.Empty);
            }
            else
            {
                codes = parameters;
            }
            return ApplyCodeList(style, codes);
        }

        /// <summary>
        /// Returns a 16-entry colour table for palette indices 0 to 15, with separate tables for
        /// dark and light themes. The same values appear in paletteColor for indices below 16, so a
        /// change to one table must be mirrored in the other.
        /// </summary>
        public static int[] basicColors(bool dark)
        {
            if (dark)
            {
                // Each call allocates a new array, so callers may modify the result without
                // affecting later calls.
                return new int[]
                {
                  0,
                  13447473,
                  900217,
                  15066384,
                  2388680,
                  12337084,
                  1157325,
                  15066597,
                  6710886,
                  15813708,
                  2347403,
                  16119107,
                  3903210,
                  14053590,
                  2734299,
                  16777215
                };
            }
            return new int[]
            {
              0,
              13447473,
              48128,
              9738240,
              283045,
              12322236,
              366780,
              5592405,
              6710886,
              13447473,
              1363476,
              11909632,
              283045,
              12322236,
              366780,
              10855845
            };
        }

        /// <summary>
        /// Resolves the index of a Palette colour to a packed red&lt;&lt;16 | green&lt;&lt;8 | blue
        /// integer following the 256-colour scheme: 0 to 15 come from the theme table, 16 to 231
        /// from a 6x6x6 colour cube, and 232 upward from a grey ramp. Indices coming from
        /// ApplyCodeList are masked to 0..255, so they always land in one of these ranges.
        /// </summary>
        public static int paletteColor(bool dark, int index)
        {
            int result;
            // Indices 0 to 15 are looked up directly; this table must stay in step with
            // basicColors for the same theme.
            if (index < 16)
            {
                int[] array;
                if (dark)
                {
                    array = new int[]
                    {
                    0,
                    13447473,
                    900217,
                    15066384,
                    2388680,
                    12337084,
                    1157325,
                    15066597,
                    6710886,
                    15813708,
                    2347403,
                    16119107,
                    3903210,
                    14053590,
                    2734299,
                    16777215
                    };
                }
                else
                {
                    array = new int[]
                    {
                    0,
                    13447473,
                    48128,
                    9738240,
                    283045,
                    12322236,
                    366780,
                    5592405,
                    6710886,
                    13447473,
                    1363476,
                    11909632,
                    283045,
                    12322236,
                    366780,
                    10855845
                    };
                }
                // Callers must pass a non-negative index, since only upper bounds are checked on
                // the way here.
                result = array[index];
            }
            else
            {
                if (index < 232)
                {
                    // Offset into the cube, split into base-6 digits: red from num / 36, green
                    // from (num / 6) % 6, blue from num % 6, each turned into a channel level by
                    // CubeLevel. For index 196, num is 180, giving digits 5, 0 and 0, so red is
                    // 255 and the result is 255 << 16, which is 16711680.
                    int num = index - 16;
                    result = (CubeLevel(num / 36) << 16 | CubeLevel(num / 6 % 6) << 8 | CubeLevel(num % 6));
                }
                else
                {
                    // Grey ramp: each step adds 10 to every channel, starting at 8, so index 232
                    // gives 8 in each channel and index 255 gives 238.
                    int num = 8 + (index - 232) * 10;
                    result = (num << 16 | num << 8 | num);
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the SGR codes from head to tail, building a new Style for each recognised code.
        /// Codes that take arguments (38 and 48) consume them from the list, so they are not read
        /// again as codes. Unrecognised codes leave the style unchanged. The error flag is copied
        /// through every case, so SGR sequences never move a style between ordinary and error
        /// output.
        /// </summary>
        internal static Terminal.Style ApplyCodeList(Terminal.Style s, FSharpList<int> ps)
        {
            while (!ps.IsEmpty)
            {
                int code = ps.Head;
                FSharpList<int> rest = ps.Tail;
                switch (code)
                {
                    // Code 0 resets colours, bold, italic and underline to those of plain while
                    // keeping this style's error flag.
                    case 0:
                        {
                            Terminal.Style p = plain;
                            s = new Terminal.Style(p.foregroundColor, p.backgroundColor, p.isBold, p.isItalic, p.isUnderlined, s.isErrorStyle);
                            break;
                        }
                    case 1:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, true, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        break;
                    case 3:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, true, s.isUnderlined, s.isErrorStyle);
                        break;
                    case 4:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, s.isItalic, true, s.isErrorStyle);
                        break;
                    case 22:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, false, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        break;
                    case 23:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, false, s.isUnderlined, s.isErrorStyle);
                        break;
                    case 24:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, s.isItalic, false, s.isErrorStyle);
                        break;
                    // Extended colour: 38 sets the foreground and 48 the background. The form
                    // 38;5;n picks palette entry n, and 38;2;r;g;b sets a direct colour. Because
                    // escape splits parameters on both ';' and ':', 38:5:n works the same way.
                    case 38:
                    case 48:
                        {
                            bool isForeground = code == 38;
                            // The palette form needs a 5 followed by at least one more value; the
                            // index is masked to 0..255, so 38;5;300 selects entry 44.
                            if (!rest.IsEmpty && rest.Head == 5 && !rest.Tail.IsEmpty)
                            {
                                Terminal.Color color = Terminal.Color.NewPalette(rest.Tail.Head & 255);
                                s = isForeground
                                    ? new Terminal.Style(color, s.backgroundColor, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle)
                                    : new Terminal.Style(s.foregroundColor, color, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                                // Skip the 5 and the index so the loop continues after them.
                                rest = rest.Tail.Tail;
                            }
                            else if (!rest.IsEmpty && rest.Head == 2 && !rest.Tail.IsEmpty && !rest.Tail.Tail.IsEmpty && !rest.Tail.Tail.Tail.IsEmpty)
                            {
                                // The direct-colour form needs a 2 followed by three values. Each
                                // channel is masked to 0..255 and packed as red<<16 | green<<8 |
                                // blue, so 38;2;255;128;0 yields 16744448.
                                FSharpList<int> red = rest.Tail;
                                FSharpList<int> green = red.Tail;
                                FSharpList<int> blue = green.Tail;
                                Terminal.Color color = Terminal.Color.NewRgb((red.Head & 255) << 16 | (green.Head & 255) << 8 | (blue.Head & 255));
                                s = isForeground
                                    ? new Terminal.Style(color, s.backgroundColor, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle)
                                    : new Terminal.Style(s.foregroundColor, color, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                                // Resume after the blue value.
                                rest = blue.Tail;
                            }
                            // When neither form has enough values, only the 38 or 48 is consumed
                            // and the style is unchanged; any following value, such as the 5 in
                            // ESC[38;5m, is then read as an ordinary code.
                            break;
                        }
                    case 39:
                        s = new Terminal.Style(Terminal.Color.Default, s.backgroundColor, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        break;
                    case 49:
                        s = new Terminal.Style(s.foregroundColor, Terminal.Color.Default, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        break;
                    default:
                        // Standard colours 30 to 37 and 40 to 47 map to palette entries 0 to 7,
                        // and the bright ones 90 to 97 and 100 to 107 map to entries 8 to 15; for
                        // example, 93 becomes a Palette(11) foreground.
                        if (code >= 30 && code <= 37)
                        {
                            s = new Terminal.Style(Terminal.Color.NewPalette(code - 30), s.backgroundColor, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        }
                        else if (code >= 90 && code <= 97)
                        {
                            s = new Terminal.Style(Terminal.Color.NewPalette(code - 90 + 8), s.backgroundColor, s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        }
                        else if (code >= 40 && code <= 47)
                        {
                            s = new Terminal.Style(s.foregroundColor, Terminal.Color.NewPalette(code - 40), s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        }
                        else if (code >= 100 && code <= 107)
                        {
                            s = new Terminal.Style(s.foregroundColor, Terminal.Color.NewPalette(code - 100 + 8), s.isBold, s.isItalic, s.isUnderlined, s.isErrorStyle);
                        }
                        break;
                }
                // Advance past the current code and any arguments it consumed.
                ps = rest;
            }
            return s;
        }

        /// <summary>
        /// Channel level for one cube digit from 0 to 5: 0 stays 0, otherwise the level is 55 + 40
        /// * v, giving 95, 135, 175, 215 and 255 for digits 1 to 5.
        /// </summary>
        internal static int CubeLevel(int v)
        {
            if (v != 0)
            {
                return 55 + v * 40;
            }
            return 0;
        }

        /// <summary>
        /// Colour as a tagged union: tag 0 is Default with no payload, tag 1 carries a palette
        /// index, and tag 2 carries a packed direct colour.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public struct Color : IEquatable<Terminal.Color>, IStructuralEquatable, IComparable<Terminal.Color>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Only the field matching _tag carries meaning; the other stays 0, and equality,
            /// comparison and hashing ignore it.
            /// </summary>
            internal int _index;
            internal int _rgb;
            internal int _tag;

            /// <summary>
            /// Builds a fresh value with tag 0 on each call; all Default values compare equal
            /// because their payload fields are never consulted.
            /// </summary>
            public static Terminal.Color Default
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return new Terminal.Color(0);
                }
            }

            public bool IsDefault
            {
                get
                {
                    return this.Tag == 0;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Terminal.Color NewPalette(int _index)
            {
                return new Terminal.Color
                {
                    _tag = 1,
                    _index = _index
                };
            }

            public bool IsPalette
            {
                get
                {
                    return this.Tag == 1;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Terminal.Color NewRgb(int _rgb)
            {
                return new Terminal.Color
                {
                    _tag = 2,
                    _rgb = _rgb
                };
            }

            public bool IsRgb
            {
                get
                {
                    return this.Tag == 2;
                }
            }

            /// <summary>
            /// Sets only the tag; used for the payload-free Default case.
            /// </summary>
            internal Color(int _tag) : this()
            {
                this._tag = _tag;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public int index
            {
                get
                {
                    return this._index;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public int rgb
            {
                get
                {
                    return this._rgb;
                }
            }

            public int Tag
            {
                get
                {
                    return this._tag;
                }
            }

            /// <summary>
            /// Formats through F# structured printing with %+A, which shows the case name and its
            /// payload.
            /// </summary>
            public override string ToString()
            {
                PrintfFormat<FSharpFunc<Terminal.Color, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<Terminal.Color, string>, Unit, string, string, Terminal.Color>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Color, string>>(format).Invoke(this);
            }

            /// <summary>
            /// Orders first by case, so Default sorts before Palette and Palette before Rgb, then
            /// by the payload of that case. The payload comparison yields only -1, 0 or 1.
            /// </summary>
            public int CompareTo(Terminal.Color obj)
            {
                int tag = this._tag;
                int tag2 = obj._tag;
                if (tag != tag2)
                {
                    // The tags differ by at most 2, so this subtraction cannot overflow.
                    return tag - tag2;
                }
                switch (this.Tag)
                {
                    case 1:
                        return ((this._index > obj._index) ? 1 : 0) - ((this._index < obj._index) ? 1 : 0);
                    case 2:
                        return ((this._rgb > obj._rgb) ? 1 : 0) - ((this._rgb < obj._rgb) ? 1 : 0);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Throws when obj is not a boxed Color.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((Terminal.Color)obj);
            }

            /// <summary>
            /// Same ordering as the typed CompareTo; the comparer argument goes unused because both
            /// payloads are plain integers.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                Terminal.Color color = (Terminal.Color)obj;
                int tag = this._tag;
                int tag2 = color._tag;
                if (tag != tag2)
                {
                    return tag - tag2;
                }
                switch (this.Tag)
                {
                    case 1:
                        return ((this._index > color._index) ? 1 : 0) - ((this._index < color._index) ? 1 : 0);
                    case 2:
                        return ((this._rgb > color._rgb) ? 1 : 0) - ((this._rgb < color._rgb) ? 1 : 0);
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Mixes the case number into the payload. A Palette colour hashes to the constant plus
            /// index + 64, and an Rgb colour to the constant plus rgb + 128, since (1 &lt;&lt; 6) +
            /// (1 &gt;&gt; 2) is 64 and (2 &lt;&lt; 6) + (2 &gt;&gt; 2) is 128. Default hashes to
            /// its tag, 0.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int num;
                switch (this.Tag)
                {
                    case 1:
                        num = 1;
                        return -1640531527 + (this._index + ((num << 6) + (num >> 2)));
                    case 2:
                        num = 2;
                        return -1640531527 + (this._rgb + ((num << 6) + (num >> 2)));
                    default:
                        return this._tag;
                }
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Values of different cases are never equal; within a case only that case's payload is
            /// compared, so equality agrees with CompareTo returning 0.
            /// </summary>
            public bool Equals(Terminal.Color obj, IEqualityComparer comp)
            {
                if (this._tag != obj._tag)
                {
                    return false;
                }
                switch (this.Tag)
                {
                    case 1:
                        return this._index == obj._index;
                    case 2:
                        return this._rgb == obj._rgb;
                    default:
                        return true;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is Terminal.Color && this.Equals((Terminal.Color)obj, comp);
            }

            public bool Equals(Terminal.Color obj)
            {
                if (this._tag != obj._tag)
                {
                    return false;
                }
                switch (this.Tag)
                {
                    case 1:
                        return this._index == obj._index;
                    case 2:
                        return this._rgb == obj._rgb;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// An obj of another type, or null, gives false rather than throwing.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is Terminal.Color && this.Equals((Terminal.Color)obj);
            }
        }

        /// <summary>
        /// Display attributes attached to each stored character; ApplyCodeList builds a new value
        /// for every change rather than assigning fields.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public struct Style : IEquatable<Terminal.Style>, IStructuralEquatable, IComparable<Terminal.Style>, IComparable, IStructuralComparable
        {
            internal Terminal.Color foregroundColor;
            internal Terminal.Color backgroundColor;
            internal bool isBold;
            internal bool isItalic;
            internal bool isUnderlined;
            /// <summary>
            /// Carried unchanged through every SGR code, so it keeps whatever value the style
            /// started with, even after a reset.
            /// </summary>
            internal bool isErrorStyle;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Terminal.Color Foreground
            {
                get
                {
                    return this.foregroundColor;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Terminal.Color Background
            {
                get
                {
                    return this.backgroundColor;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public bool Bold
            {
                get
                {
                    return this.isBold;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public bool Italic
            {
                get
                {
                    return this.isItalic;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool Underline
            {
                get
                {
                    return this.isUnderlined;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public bool IsError
            {
                get
                {
                    return this.isErrorStyle;
                }
            }

            /// <summary>
            /// The field order here is also the order used by comparison and hashing.
            /// </summary>
            public Style(Terminal.Color foreground, Terminal.Color background, bool bold, bool italic, bool underline, bool isError)
            {
                this.foregroundColor = foreground;
                this.backgroundColor = background;
                this.isBold = bold;
                this.isItalic = italic;
                this.isUnderlined = underline;
                this.isErrorStyle = isError;
            }

            public override string ToString()
            {
                PrintfFormat<FSharpFunc<Terminal.Style, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<Terminal.Style, string>, Unit, string, string, Terminal.Style>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Style, string>>(format).Invoke(this);
            }

            /// <summary>
            /// Compares field by field in declaration order, foreground first, returning at the
            /// first difference; for the flags, false sorts before true.
            /// </summary>
            public int CompareTo(Terminal.Style obj)
            {
                IComparer genericComparer = LanguagePrimitives.GenericComparer;
                int num = this.foregroundColor.CompareTo(obj.foregroundColor, genericComparer);
                if (num != 0)
                {
                    return num;
                }
                num = this.backgroundColor.CompareTo(obj.backgroundColor, genericComparer);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isBold ? 1 : 0) - (obj.isBold ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isItalic ? 1 : 0) - (obj.isItalic ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isUnderlined ? 1 : 0) - (obj.isUnderlined ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                return (this.isErrorStyle ? 1 : 0) - (obj.isErrorStyle ? 1 : 0);
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((Terminal.Style)obj);
            }

            /// <summary>
            /// Same order as the typed overload, but passes the given comparer on to the colour
            /// comparisons.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                Terminal.Style style = (Terminal.Style)obj;
                int num = this.foregroundColor.CompareTo(style.foregroundColor, comp);
                if (num != 0)
                {
                    return num;
                }
                num = this.backgroundColor.CompareTo(style.backgroundColor, comp);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isBold ? 1 : 0) - (style.isBold ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isItalic ? 1 : 0) - (style.isItalic ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                num = (this.isUnderlined ? 1 : 0) - (style.isUnderlined ? 1 : 0);
                if (num != 0)
                {
                    return num;
                }
                return (this.isErrorStyle ? 1 : 0) - (style.isErrorStyle ? 1 : 0);
            }

            /// <summary>
            /// Folds the fields into one hash in reverse declaration order, each step adding the
            /// field's hash to a shifted mix of the running value, so the foreground colour is
            /// mixed in last. Every field that Equals compares is included, so equal styles give
            /// equal hashes.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int num = 0;
                num = -1640531527 + ((this.isErrorStyle ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.isUnderlined ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.isItalic ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.isBold ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.backgroundColor.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.foregroundColor.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                return num;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True only when both colours and all four flags match.
            /// </summary>
            public bool Equals(Terminal.Style obj, IEqualityComparer comp)
            {
                return this.foregroundColor.Equals(obj.foregroundColor, comp) && this.backgroundColor.Equals(obj.backgroundColor, comp) && this.isBold == obj.isBold && this.isItalic == obj.isItalic && this.isUnderlined == obj.isUnderlined && this.isErrorStyle == obj.isErrorStyle;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is Terminal.Style && this.Equals((Terminal.Style)obj, comp);
            }

            public bool Equals(Terminal.Style obj)
            {
                return this.foregroundColor.Equals(obj.foregroundColor) && this.backgroundColor.Equals(obj.backgroundColor) && this.isBold == obj.isBold && this.isItalic == obj.isItalic && this.isUnderlined == obj.isUnderlined && this.isErrorStyle == obj.isErrorStyle;
            }

            public override bool Equals(object obj)
            {
                return obj is Terminal.Style && this.Equals((Terminal.Style)obj);
            }
        }

        /// <summary>
        /// A run of text sharing one Style; finished lines and the current line are exposed to
        /// callers in this form.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public struct Segment : IEquatable<Terminal.Segment>, IStructuralEquatable, IComparable<Terminal.Segment>, IComparable, IStructuralComparable
        {
            internal string segmentText;
            internal Terminal.Style segmentStyle;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Text
            {
                get
                {
                    return this.segmentText;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Terminal.Style Style
            {
                get
                {
                    return this.segmentStyle;
                }
            }

            public Segment(string text, Terminal.Style style)
            {
                this.segmentText = text;
                this.segmentStyle = style;
            }

            public override string ToString()
            {
                PrintfFormat<FSharpFunc<Terminal.Segment, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<Terminal.Segment, string>, Unit, string, string, Terminal.Segment>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Segment, string>>(format).Invoke(this);
            }

            /// <summary>
            /// Orders by ordinal comparison of the text, then by style, so segments with the same
            /// text sort by their attributes.
            /// </summary>
            public int CompareTo(Terminal.Segment obj)
            {
                int num = string.CompareOrdinal(this.segmentText, obj.segmentText);
                if (num != 0)
                {
                    return num;
                }
                return this.segmentStyle.CompareTo(obj.segmentStyle, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((Terminal.Segment)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                Terminal.Segment segment = (Terminal.Segment)obj;
                int num = string.CompareOrdinal(this.segmentText, segment.segmentText);
                if (num != 0)
                {
                    return num;
                }
                return this.segmentStyle.CompareTo(segment.segmentStyle, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int num = 0;
                num = -1640531527 + (this.segmentStyle.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                string text = this.segmentText;
                int hashCode;
                // A null text hashes as 0, so a default Segment value can still be hashed.
                if (text == null)
                {
                    hashCode = 0;
                }
                else
                {
                    hashCode = text.GetHashCode();
                }
                num = -1640531527 + (hashCode + ((num << 6) + (num >> 2)));
                return num;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Text equality is ordinal and case-sensitive.
            /// </summary>
            public bool Equals(Terminal.Segment obj, IEqualityComparer comp)
            {
                return string.Equals(this.segmentText, obj.segmentText) && this.segmentStyle.Equals(obj.segmentStyle, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is Terminal.Segment && this.Equals((Terminal.Segment)obj, comp);
            }

            public bool Equals(Terminal.Segment obj)
            {
                return string.Equals(this.segmentText, obj.segmentText) && this.segmentStyle.Equals(obj.segmentStyle);
            }

            public override bool Equals(object obj)
            {
                return obj is Terminal.Segment && this.Equals((Terminal.Segment)obj);
            }
        }

        /// <summary>
        /// Bounded scroll buffer that receives terminal output through Write. It exposes finished
        /// lines, the line being edited, and counters a viewer can use to decide what to redraw. No
        /// member takes a lock, and all of them read and change the same lists, so Write must not
        /// be called from several threads at once.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class TerminalText
        {
            /// <summary>
            /// Upper limit on finished lines kept; newLine removes the oldest line when the count
            /// exceeds it.
            /// </summary>
            internal int maxLines;
            /// <summary>
            /// Finished lines, each already compressed into style runs; index 0 is the oldest line
            /// still kept.
            /// </summary>
            internal List<Terminal.Segment[]> lines;
            /// <summary>
            /// Line being built, one cell per character with its style, so the cursor can overwrite
            /// single characters before the line is finished.
            /// </summary>
            internal List<ValueTuple<char, Terminal.Style>> current;
            /// <summary>
            /// Zero-based cursor position within current. Every code path keeps it between 0 and
            /// current.Count, so put either overwrites a cell or appends exactly at the end.
            /// </summary>
            internal int column;
            /// <summary>
            /// SGR state for ordinary output; errorStyle holds the separate state used when Write
            /// is called with isError set.
            /// </summary>
            internal Terminal.Style style;
            internal Terminal.Style errorStyle;
            /// <summary>
            /// Number of lines removed from the front of lines; adding it to a line's index gives
            /// that line's position in the whole output.
            /// </summary>
            internal int dropped;
            /// <summary>
            /// Raw characters received by Write, counting control codes and text later held in
            /// pending.
            /// </summary>
            internal long totalChars;
            /// <summary>
            /// Tail of earlier input that could not be interpreted yet: an unfinished escape
            /// sequence or a trailing lone carriage return.
            /// </summary>
            internal StringBuilder pending;
            /// <summary>
            /// Incremented once per non-empty Write, so a viewer can compare it to tell whether
            /// anything may have changed.
            /// </summary>
            internal int version;

            /// <summary>
            /// Returns the live list rather than a copy, so later writes change what a caller
            /// holding it sees.
            /// </summary>
            public IReadOnlyList<Terminal.Segment[]> Lines
            {
                get
                {
                    return this.lines;
                }
            }

            /// <summary>
            /// Rebuilds the segments of the unfinished line on every read.
            /// </summary>
            public Terminal.Segment[] Current
            {
                get
                {
                    return this.segmentsOf(this.current);
                }
            }

            public int Dropped
            {
                get
                {
                    return this.dropped;
                }
            }

            public long TotalChars
            {
                get
                {
                    return this.totalChars;
                }
            }

            public int Version
            {
                get
                {
                    return this.version;
                }
            }

            /// <summary>
            /// Stays true until the first character or line break is stored; a Write containing
            /// only escape sequences leaves it true.
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    return this.lines.Count == 0 && this.current.Count == 0;
                }
            }

            /// <summary>
            /// Processes one chunk of output. Any pending tail is put in front of text, then
            /// characters are read left to right. Printable ones go through put with the style of
            /// the chosen stream, control characters move the cursor or end the line, and ESC is
            /// handed to escape, which returns the index after the sequence or -1 when it is not
            /// complete yet. Null or empty text returns at once without touching version or the
            /// counters.
            /// </summary>
            public void Write(string text, bool isError)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                this.version = this.version + 1;
                this.totalChars = this.totalChars + text.Length;
                string input;
                if (this.pending.Length > 0)
                {
                    // Joining pending with the new text lets a sequence split across calls, such
                    // as ESC[3 followed by 1m, be read as one ESC[31m.
                    input = this.pending.ToString() + text;
                    this.pending.Clear();
                }
                else
                {
                    input = text;
                }
                int length = input.Length;
                int num = 0;
                while (num < length)
                {
                    char c = input[num];
                    switch (c)
                    {
                        // Bell is dropped without output.
                        case '\a':
                            num++;
                            break;
                        // Backspace only moves the cursor left, stopping at column 0; the
                        // character stays until something overwrites it.
                        case '\b':
                            this.column = Math.Max(0, this.column - 1);
                            num++;
                            break;
                        case '\n':
                            this.newLine();
                            num++;
                            break;
                        case '\r':
                            // CR LF counts as one line break; for example, a CR LF b yields the
                            // finished line a and the current line b.
                            if (num + 1 < length && input[num + 1] == '\n')
                            {
                                this.newLine();
                                num += 2;
                            }
                            else if (num + 1 == length)
                            {
                                // A lone carriage return at the very end cannot be classified yet,
                                // since the next chunk may start with a line feed; it is held in
                                // pending until the next Write or Flush.
                                this.pending.Append('\r');
                                num++;
                            }
                            else
                            {
                                // A carriage return followed by any other character returns the
                                // cursor to column 0, so the following text overwrites the line
                                // from its start.
                                this.column = 0;
                                num++;
                            }
                            break;
                        case '\u001b':
                            {
                                int next = this.escape(input, num, isError);
                                // An unfinished sequence is kept together with everything after
                                // it, and the loop stops; the next Write re-reads it from the ESC.
                                if (next == -1)
                                {
                                    this.pending.Append(input, num, length - num);
                                    num = length;
                                }
                                else
                                {
                                    num = next;
                                }
                                break;
                            }
                        default:
                            // The style is captured per character at this moment, so a later SGR
                            // change does not recolour text already written.
                            this.put(c, isError ? this.errorStyle : this.style);
                            num++;
                            break;
                    }
                }
            }

            /// <summary>
            /// Treats a carriage return held in pending as a move to column 0, for use when no more
            /// output will follow to show whether it was part of CR LF. An unfinished escape
            /// sequence in pending is left in place.
            /// </summary>
            public void Flush()
            {
                if (this.pending.Length > 0 && string.Equals(this.pending.ToString(), "\r"))
                {
                    this.pending.Clear();
                    this.column = 0;
                }
            }

            /// <summary>
            /// Joins all kept finished lines, each followed by Environment.NewLine, then the
            /// current line without a trailing newline. Styles are dropped, and lines already
            /// removed from the front are not included.
            /// </summary>
            public string PlainText
            {
                get
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (Terminal.Segment[] line in this.lines)
                    {
                        for (int i = 0; i < line.Length; i++)
                        {
                            stringBuilder.Append(line[i].Text);
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                    // Reads the cells directly, giving the same text as joining the segments of
                    // Current.
                    foreach (ValueTuple<char, Terminal.Style> cell in this.current)
                    {
                        stringBuilder.Append(cell.Item1);
                    }
                    return stringBuilder.ToString();
                }
            }

            /// <summary>
            /// Compresses a list of styled cells into runs, with consecutive cells of equal Style
            /// forming one Segment. For cells a and b in style S and c in style T, the result is
            /// ("ab", S), ("c", T). An empty list gives an empty array, never a segment with empty
            /// text.
            /// </summary>
            internal Terminal.Segment[] segmentsOf(List<ValueTuple<char, Terminal.Style>> chars)
            {
                if (chars.Count == 0)
                {
                    return Array.Empty<Terminal.Segment>();
                }
                List<Terminal.Segment> list = new List<Terminal.Segment>();
                StringBuilder stringBuilder = new StringBuilder();
                // The first cell's style opens the first run, so the first comparison never emits
                // an empty segment.
                Terminal.Style style = chars[0].Item2;
                foreach (ValueTuple<char, Terminal.Style> cell in chars)
                {
                    Terminal.Style item = cell.Item2;
                    char item2 = cell.Item1;
                    if (!item.Equals(style, LanguagePrimitives.GenericEqualityComparer))
                    {
                        list.Add(new Terminal.Segment(stringBuilder.ToString(), style));
                        stringBuilder.Clear();
                        style = item;
                    }
                    stringBuilder.Append(item2);
                }
                // Emit the last run, which the loop leaves open.
                list.Add(new Terminal.Segment(stringBuilder.ToString(), style));
                return list.ToArray();
            }

            /// <summary>
            /// Finishes the current line: stores its segments, empties the cell list and puts the
            /// cursor at column 0. When the store then holds more than maxLines lines, the oldest
            /// is removed and dropped counts it; with maxLines 2, the third line evicts the first
            /// and dropped becomes 1.
            /// </summary>
            internal void newLine()
            {
                this.lines.Add(this.segmentsOf(this.current));
                this.current.Clear();
                this.column = 0;
                if (this.lines.Count > this.maxLines)
                {
                    this.lines.RemoveAt(0);
                    this.dropped = this.dropped + 1;
                }
            }

            internal void put(char c, Terminal.Style s)
            {
                // Overwrites when the cursor is inside the line and appends otherwise; since
                // column never exceeds current.Count, an appended character always lands at the
                // cursor.
                if (this.column < this.current.Count)
                {
                    this.current[this.column] = new ValueTuple<char, Terminal.Style>(c, s);
                }
                else
                {
                    this.current.Add(new ValueTuple<char, Terminal.Style>(c, s));
                }
                this.column++;
            }

            /// <summary>
            /// Interprets the escape sequence whose ESC sits at index i and returns the index just
            /// after it, or -1 when the text ends before the sequence is complete. CSI sequences
            /// (ESC [) are read up to their final byte and act on G, K and m. OSC sequences (ESC ])
            /// are skipped up to their terminator, and any other ESC pair is skipped as two
            /// characters. This method never writes characters into the line.
            /// </summary>
            internal int escape(string text, int i, bool isError)
            {
                int length = text.Length;
                // ESC as the last character: the kind of sequence is not known yet.
                if (i + 1 >= length)
                {
                    return -1;
                }
                switch (text[i + 1])
                {
                    case '[':
                        {
                            int j = i + 2;
                            // Parameter and intermediate bytes are skipped until the first byte
                            // from '@' to '~', which ends a CSI sequence; for ESC[1;31m the scan
                            // stops at m.
                            while (j < length && (text[j] < '@' || text[j] > '~'))
                            {
                                j++;
                            }
                            if (j >= length)
                            {
                                return -1;
                            }
                            // Parameter text between the '[' and the final byte, for example 1;31.
                            string text2 = text.Substring(i + 2, j - i - 2);
                            switch (text[j])
                            {
                                // Moves the cursor to 1-based column n, so ESC[5G puts the cursor
                                // at index 4. A missing, unreadable or non-positive number means
                                // column 1, and the target is clamped to the line length so the
                                // cursor never passes the last cell.
                                case 'G':
                                    {
                                        int num;
                                        int target;
                                        if (int.TryParse(text2, out num))
                                        {
                                            target = Math.Max(num, 1);
                                        }
                                        else
                                        {
                                            target = 1;
                                        }
                                        this.column = Math.Min(target - 1, this.current.Count);
                                        break;
                                    }
                                case 'K':
                                    // Erase in line: an empty or 0 parameter deletes from the
                                    // cursor to the end of the line and leaves the cursor where it
                                    // is; 2 empties the line and returns to column 0; other
                                    // parameters are ignored.
                                    if (text2.Length == 0 || string.Equals(text2, "0"))
                                    {
                                        if (this.column < this.current.Count)
                                        {
                                            this.current.RemoveRange(this.column, this.current.Count - this.column);
                                        }
                                    }
                                    else if (string.Equals(text2, "2"))
                                    {
                                        this.current.Clear();
                                        this.column = 0;
                                    }
                                    break;
                                case 'm':
                                    {
                                        // SGR parameters are split on both ';' and ':'. Each part
                                        // that does not parse, including an empty one, counts as
                                        // 0, so ESC[;1m becomes 0 then 1, and ESC[m becomes a
                                        // single 0.
                                        string[] parts = text2.Split(new char[]
                                        {
                                            ';',
                                            ':'
                                        }, StringSplitOptions.None);
                                        int[] array = new int[parts.Length];
                                        for (int k = 0; k < array.Length; k++)
                                        {
                                            int value;
                                            if (int.TryParse(parts[k], out value))
                                            {
                                                array[k] = value;
                                            }
                                            else
                                            {
                                                array[k] = 0;
                                            }
                                        }
                                        FSharpList<int> sgrParams = ListModule.OfArray<int>(array);
                                        // Only the state of the stream this Write belongs to
                                        // changes, so colours set on error output do not carry
                                        // over to ordinary output.
                                        if (isError)
                                        {
                                            this.errorStyle = Terminal.applySgr(this.errorStyle, sgrParams);
                                        }
                                        else
                                        {
                                            this.style = Terminal.applySgr(this.style, sgrParams);
                                        }
                                        break;
                                    }
                            }
                            // Every CSI sequence, including those with other final bytes, is
                            // consumed up to and including its final byte.
                            return j + 1;
                        }
                    case ']':
                        {
                            // OSC ends at BEL or at the two-character ESC backslash, and its
                            // contents are discarded; both searches start after the ']'.
                            int bell = text.IndexOf('\a', i + 2);
                            int terminator = text.IndexOf("\u001b\\", i + 2, StringComparison.Ordinal);
                            // With neither terminator present yet, the whole OSC goes back to
                            // Write as incomplete and is kept pending until more output arrives.
                            if (bell == -1 && terminator == -1)
                            {
                                return -1;
                            }
                            if (bell == -1)
                            {
                                return terminator + 2;
                            }
                            if (terminator == -1)
                            {
                                return bell + 1;
                            }
                            // When both terminators occur, the earlier one ends the sequence and
                            // the later one is left for the following text.
                            if (bell < terminator)
                            {
                                return bell + 1;
                            }
                            return terminator + 2;
                        }
                    default:
                        // Two-character escape such as ESC c: only the ESC and the next character
                        // are skipped.
                        return i + 2;
                }
            }
        }
    }
}
