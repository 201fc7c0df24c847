/*
 * Converts between SGR parameter lists and Terminal styles, and maps 256-colour palette indexes to
 * RGB values. ApplyCodes, reached through applySgr, folds a parsed list of SGR codes into a Style
 * one code at a time. sgr goes the other way, building a complete escape string from a Style, with
 * colorCodes supplying the colour parameters. paletteColor resolves an index through basicColors
 * for the first 16 entries and through CubeLevel for the colour cube. AddLineChunks turns one line
 * of segments into (text, isError) chunks. Every member is static and keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic
{
    public static partial class Terminal
    {
        /// <summary>
        /// SGR code 0 in ApplyCodes copies this style's colours and bold, italic and underline
        /// flags, but keeps the error flag of the style being reset.
        /// </summary>
        public static Terminal.Style plain
        {
            get
            {
                return global::g.l.Interactive.Logic.Terminal.DefaultStyle;
            }
        }

        /// <summary>
        /// Apply an SGR sequence's parameters to a style; an empty parameter
        /// list counts as a reset (SGR 0).
        /// </summary>
        internal static Terminal.Style applySgr(Terminal.Style style, FSharpList<int> parameters)
        {
            // The empty F# list is the only list whose tail is null, so only an empty list is
            // replaced by [0]. A one-element list such as [1] has an empty but non-null tail and
            // is passed through unchanged.
            return Terminal.ApplyCodes(style, parameters.TailOrNull == null ? FSharpList<int>.Cons(0, FSharpList<int>.Empty) : parameters);
        }

        /// <summary>
        /// The SGR parameter list for one color in its foreground or
        /// background form: 38/48;5;n for a palette index, 38/48;2;r;g;b
        /// for RGB, and nothing for the default color.
        /// </summary>
        internal static FSharpList<int> colorCodes(bool foreground, Terminal.Color color)
        {
            FSharpList<int> result;
            // Example: NewRgb(0x123456) as a foreground gives [38; 2; 18; 52; 86], each channel
            // taken by shifting 16, 8 and 0 bits and masking to 0-255. NewPalette(196) as a
            // background gives [48; 5; 196].
            if (color.IsPalette)
            {
                int index = color._index;
                result = FSharpList<int>.Cons(foreground ? 38 : 48, FSharpList<int>.Cons(5, FSharpList<int>.Cons(index, FSharpList<int>.Empty)));
            }
            else if (color.IsRgb)
            {
                int rgb = color._rgb;
                result = FSharpList<int>.Cons(foreground ? 38 : 48, FSharpList<int>.Cons(2, FSharpList<int>.Cons(rgb >> 16 & 255, FSharpList<int>.Cons(rgb >> 8 & 255, FSharpList<int>.Cons(rgb & 255, FSharpList<int>.Empty)))));
            }
            else
            {
                // The default colour adds no parameters. The leading 0 that sgr always writes
                // already resets both colours, so no 39 or 49 is needed.
                result = FSharpList<int>.Empty;
            }
            return result;
        }

        /// <summary>
        /// The SGR sequence painting the given style: reset first (SGR 0),
        /// then bold/italic/underline, then the foreground and background
        /// colors.
        /// </summary>
        public static string sgr(Terminal.Style style)
        {
            ListCollector<int> listCollector = default(ListCollector<int>);
            // Starting every sequence with 0 makes it absolute: a chunk's appearance does not
            // depend on whatever styling the chunk before it left active.
            listCollector.Add(0);
            if (style.Bold)
            {
                listCollector.Add(1);
            }
            if (style.Italic)
            {
                listCollector.Add(3);
            }
            if (style.Underline)
            {
                listCollector.Add(4);
            }
            FSharpList<int> codes = listCollector.Close();
            // Foreground parameters always come before background ones, and either list may be
            // empty when that colour is the default.
            FSharpList<int> codes2 = Operators.op_Append<int>(Terminal.colorCodes(true, style.Foreground), Terminal.colorCodes(false, style.Background));
            // Example: a bold style with palette foreground 1 and a default background yields
            // ESC[0;1;38;5;1m, and the plain default style yields just ESC[0m.
            return "\u001b[" + string.Join(";", Operators.op_Append<int>(codes, codes2)) + "m";
        }

        /// <summary>
        /// The 16 basic colors for a dark or a light background.
        /// </summary>
        public static int[] basicColors(bool dark)
        {
            // Entries follow the SGR numbering. Entries 0-7 answer to codes 30-37 and 40-47, and
            // entries 8-15 to codes 90-97 and 100-107, matching how ApplyCodes maps those codes to
            // palette indexes. A new array is built on every call.
            if (dark)
            {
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
        /// The RGB value for a 256-color palette index: the 16 basic colors,
        /// then the 6x6x6 color cube, then the gray ramp.
        /// </summary>
        public static int paletteColor(bool dark, int index)
        {
            // Indexes below 16 read the basic table for the chosen background, so the same index
            // can give a different RGB value on a dark or a light theme.
            if (index < 16)
            {
                return Terminal.basicColors(dark)[index];
            }
            if (index < 232)
            {
                // Cube indexes 16-231 are rebased to 0-215 and split into three base-6 digits for
                // red, green and blue. Example: 196 becomes 180, giving digits 5, 0 and 0.
                // CubeLevel turns these into 255, 0 and 0, so the result is 0xFF0000.
                index -= 16;
                return Terminal.CubeLevel(index / 36) << 16 | Terminal.CubeLevel(index / 6 % 6) << 8 | Terminal.CubeLevel(index % 6);
            }
            // Indexes from 232 on form a gray ramp starting at 8 and rising 10 per step, with the
            // same value on all three channels. Index 232 gives 8 and index 255 gives 238.
            int num = 8 + (index - 232) * 10;
            return num << 16 | num << 8 | num;
        }

        /// <summary>
        /// Apply SGR parameters to a style, one code at a time: 0 resets to
        /// plain (keeping the error flag), 1/3/4 and 22/23/24 set and clear
        /// bold/italic/underline, 30-37/90-97 and 40-47/100-107 pick basic
        /// colors, 38/48 with 5;n or 2;r;g;b pick palette or RGB colors, and
        /// 39/49 restore the default colors. Unknown codes are skipped.
        /// </summary>
        internal static Terminal.Style ApplyCodes(Terminal.Style s, FSharpList<int> ps)
        {
            // The list is consumed from its head. Each case leaves rest at whatever follows the
            // parameters it used, so codes 38 and 48 can swallow their extra arguments before the
            // loop moves on.
            while (ps.TailOrNull != null)
            {
                int code = ps.HeadOrDefault;
                FSharpList<int> rest = ps.TailOrNull;
                switch (code)
                {
                    case 0:
                        {
                            // A reset rebuilds the style from plain but carries s.isError across,
                            // so SGR 0 never changes whether text counts as error output.
                            Terminal.Style plain = Terminal.plain;
                            s = new Terminal.Style(plain.foregroundColor, plain.backgroundColor, plain.isBold, plain.isItalic, plain.isUnderline, s.isError);
                            break;
                        }
                    case 1:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, true, s.isItalic, s.isUnderline, s.isError);
                        break;
                    case 3:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, true, s.isUnderline, s.isError);
                        break;
                    case 4:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, s.isItalic, true, s.isError);
                        break;
                    case 22:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, false, s.isItalic, s.isUnderline, s.isError);
                        break;
                    case 23:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, false, s.isUnderline, s.isError);
                        break;
                    case 24:
                        s = new Terminal.Style(s.foregroundColor, s.backgroundColor, s.isBold, s.isItalic, false, s.isError);
                        break;
                    case 39:
                        s = new Terminal.Style(Terminal.Color.Default, s.backgroundColor, s.isBold, s.isItalic, s.isUnderline, s.isError);
                        break;
                    case 49:
                        s = new Terminal.Style(s.foregroundColor, Terminal.Color.Default, s.isBold, s.isItalic, s.isUnderline, s.isError);
                        break;
                    case 38:
                    case 48:
                        {
                            Terminal.Color? color = null;
                            // The 5;n form needs one more parameter. The index is masked to 0-255,
                            // so 38;5;300 selects palette 44.
                            if (!rest.IsEmpty && rest.Head == 5 && !rest.Tail.IsEmpty)
                            {
                                color = Terminal.Color.NewPalette(rest.Tail.Head & 255);
                                rest = rest.Tail.Tail;
                            }
                            else if (!rest.IsEmpty && rest.Head == 2 && !rest.Tail.IsEmpty && !rest.Tail.Tail.IsEmpty && !rest.Tail.Tail.Tail.IsEmpty)
                            {
                                // The 2;r;g;b form needs three more parameters. Each is masked to
                                // 0-255 and packed as 0xRRGGBB; for example, 38;2;255;128;0 gives
                                // 0xFF8000, and parsing resumes after the blue value.
                                FSharpList<int> red = rest.Tail;
                                FSharpList<int> green = red.Tail;
                                FSharpList<int> blue = green.Tail;
                                color = Terminal.Color.NewRgb((red.Head & 255) << 16 | (green.Head & 255) << 8 | (blue.Head & 255));
                                rest = blue.Tail;
                            }
                            // When neither form is complete, color stays empty and rest is still
                            // the list after 38 or 48. Those leftover numbers are then read as
                            // codes of their own: 38;2;1 skips the 2 as unknown and then sets
                            // bold.
                            if (color.HasValue)
                            {
                                if (code == 38)
                                {
                                    s = new Terminal.Style(color.Value, s.backgroundColor, s.isBold, s.isItalic, s.isUnderline, s.isError);
                                }
                                else
                                {
                                    s = new Terminal.Style(s.foregroundColor, color.Value, s.isBold, s.isItalic, s.isUnderline, s.isError);
                                }
                            }
                            break;
                        }
                    default:
                        // Basic colour codes become palette indexes. Codes 30-37 map to 0-7 and
                        // bright codes 90-97 to 8-15, with 40-47 and 100-107 doing the same for
                        // the background. Example: 93 gives NewPalette(11).
                        if (code >= 30 && code <= 37)
                        {
                            s = new Terminal.Style(Terminal.Color.NewPalette(code - 30), s.backgroundColor, s.isBold, s.isItalic, s.isUnderline, s.isError);
                        }
                        else if (code >= 90 && code <= 97)
                        {
                            s = new Terminal.Style(Terminal.Color.NewPalette(code - 90 + 8), s.backgroundColor, s.isBold, s.isItalic, s.isUnderline, s.isError);
                        }
                        else if (code >= 40 && code <= 47)
                        {
                            s = new Terminal.Style(s.foregroundColor, Terminal.Color.NewPalette(code - 40), s.isBold, s.isItalic, s.isUnderline, s.isError);
                        }
                        else if (code >= 100 && code <= 107)
                        {
                            s = new Terminal.Style(s.foregroundColor, Terminal.Color.NewPalette(code - 100 + 8), s.isBold, s.isItalic, s.isUnderline, s.isError);
                        }
                        break;
                }
                // Advance past the code and any parameters it consumed; unknown codes consume only
                // themselves.
                ps = rest;
            }
            return s;
        }

        /// <summary>
        /// Appends the chunks for one line to result. An empty line contributes only its ending,
        /// and nothing at all when the ending is the empty string. So an empty open line adds no
        /// chunk, while an empty closed line adds a lone newline chunk flagged as non-error.
        /// </summary>
        internal static void AddLineChunks(List<ValueTuple<string, bool>> result, Terminal.Segment[] line, string ending)
        {
            bool flag;
            if (line.Length == 0)
            {
                if (ending != null)
                {
                    flag = ending.Length == 0;
                }
                else
                {
                    flag = false;
                }
                if (!flag)
                {
                    result.Add(new ValueTuple<string, bool>(ending, false));
                    return;
                }
                return;
            }
            // Otherwise each segment becomes one chunk through SegmentChunkWriter, which appends
            // ending to the last segment only.
            ArrayModule.IterateIndexed<Terminal.Segment>(new SegmentChunkWriter(result, line, ending), line);
        }

        /// <summary>
        /// Maps a cube digit 0-5 to a channel value: 0 stays 0, and 1-5 give 95, 135, 175, 215 and
        /// 255, which is 55 plus 40 per step.
        /// </summary>
        internal static int CubeLevel(int v)
        {
            if (v == 0)
            {
                return 0;
            }
            return 55 + v * 40;
        }
    }
}
