/*
 * Defines the value types for styled terminal text and the mutable buffer that produces them.
 * Color is a three-case tagged union, Style is a record of two colours and four flags, and Segment
 * is a run of text sharing one Style. All three compare and hash field by field, and segmentsOf
 * relies on this equality to merge neighbouring characters. TerminalText.Write walks incoming text
 * one character at a time: it places ordinary characters into the open line at the cursor, closes
 * lines on newline, and hands escapes to escape, which moves the cursor, erases, or feeds SGR
 * codes through applySgr. Lines, Current, Chunks and PlainText then read the result, rebuilding
 * segments from the per-character styles when a line is closed or read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FSharp.Interactive.Logic {

    public static partial class Terminal {

        /// <summary>
        /// A display color: the default, a 256-color palette index, or a
        /// 24-bit RGB value.
        /// </summary>
        [Serializable]
        [Struct]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public struct Color : IEquatable<Terminal.Color>, IStructuralEquatable, IComparable<Terminal.Color>, IComparable, IStructuralComparable {
            /// <summary>
            /// Meaningful only for the Palette case; it stays zero in the other cases.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int _index;

            /// <summary>
            /// Packed as 0xRRGGBB and meaningful only for the Rgb case; it stays zero otherwise.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int _rgb;

            /// <summary>
            /// The case tag is 0 for Default, 1 for Palette and 2 for Rgb. Every comparison and
            /// equality check branches on it first, and default(Color) has tag 0, so an unset Color
            /// is Default.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int _tag;

            [CompilationMapping(SourceConstructFlags.UnionCase, 0, 0)]
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static Terminal.Color Default {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                [DebuggerNonUserCode]
                get {
                    // Tag 0 with both payload fields at zero, which makes it identical to
                    // default(Color).
                    return new Terminal.Color(0);
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsDefault {
                [DebuggerNonUserCode]
                get {
                    return this.Tag == 0;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            public static Terminal.Color NewPalette(int _index) {
                Terminal.Color result = default(Terminal.Color);
                result._tag = 1;
                result._index = _index;
                return result;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsPalette {
                [DebuggerNonUserCode]
                get {
                    return this.Tag == 1;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            public static Terminal.Color NewRgb(int _rgb) {
                Terminal.Color result = default(Terminal.Color);
                result._tag = 2;
                result._rgb = _rgb;
                return result;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsRgb {
                [DebuggerNonUserCode]
                get {
                    return this.Tag == 2;
                }
            }

            [DebuggerNonUserCode]
            internal Color(int _tag) {
                this._index = 0;
                this._rgb = 0;
                this._tag = _tag;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public int index {
                [DebuggerNonUserCode]
                get {
                    return this._index;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public int rgb {
                [DebuggerNonUserCode]
                get {
                    return this._rgb;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag {
                [DebuggerNonUserCode]
                get {
                    return this._tag;
                }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() {
                // Backs the DebuggerDisplay attribute, showing the value through F# structured
                // printing.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Color, string>>(new PrintfFormat<FSharpFunc<Terminal.Color, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public override string ToString() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Color, string>>(new PrintfFormat<FSharpFunc<Terminal.Color, string>, Unit, string, string, Terminal.Color>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders first by case, Default before Palette before Rgb, using the tag difference.
            /// Within one case it then orders by index or by packed RGB value, and two Default
            /// values are equal. Example: Palette 200 sorts before Rgb 0 because their tags, 1 and
            /// 2, differ.
            /// </summary>
            public int CompareTo(Terminal.Color obj) {
                int tag = this._tag;
                int tag2 = obj._tag;
                int num;
                if (tag == tag2) {
                    switch (this.Tag) {
                        case 0:
                            num = 0;
                            break;
                        case 1: {
                            IComparer genericComparer = LanguagePrimitives.GenericComparer;
                            int num2 = this._index;
                            int num3 = obj._index;
                            num = ((num2 > num3) ? 1 : ((num2 < num3) ? (-1) : 0));
                            break;
                        }
                        default: {
                            IComparer genericComparer2 = LanguagePrimitives.GenericComparer;
                            int num4 = this._rgb;
                            int num5 = obj._rgb;
                            num = ((num4 > num5) ? 1 : ((num4 < num5) ? (-1) : 0));
                            break;
                        }
                    }
                } else {
                    Terminal.Color color = this;
                    Terminal.Color color2 = obj;
                    num = color._tag - color2._tag;
                }
                return num;
            }

            /// <summary>
            /// The unboxing cast throws when obj is not a Color.
            /// </summary>
            public int CompareTo(object obj) {
                Terminal.Color color = this;
                Terminal.Color color2 = (Terminal.Color)obj;
                return color.CompareTo(color2);
            }

            /// <summary>
            /// The comparer argument is not consulted, so the ordering is the same as
            /// CompareTo(Color).
            /// </summary>
            public int CompareTo(object obj, IComparer comp) {
                Terminal.Color color = this;
                Terminal.Color color2 = (Terminal.Color)obj;
                int tag = color._tag;
                int tag2 = color2._tag;
                int num;
                if (tag == tag2) {
                    switch (color.Tag) {
                        case 0:
                            num = 0;
                            break;
                        case 1: {
                            int num2 = color._index;
                            int num3 = color2._index;
                            num = ((num2 > num3) ? 1 : ((num2 < num3) ? (-1) : 0));
                            break;
                        }
                        default: {
                            int num4 = color._rgb;
                            int num5 = color2._rgb;
                            num = ((num4 > num5) ? 1 : ((num4 < num5) ? (-1) : 0));
                            break;
                        }
                    }
                } else {
                    num = tag - tag2;
                }
                return num;
            }

            public int GetHashCode(IEqualityComparer comp) {
                // Default hashes to 0. Palette and Rgb mix their tag into the payload, so Palette
                // 5 and Rgb 5 produce different hashes. Any other tag hashes to the tag itself.
                int num = 0;
                switch (this.Tag) {
                    case 0: {
                        break;
                    }
                    case 1: {
                        num = 1;
                        num = -1640531527 + (this._index + ((num << 6) + (num >> 2)));
                        break;
                    }
                    case 2: {
                        num = 2;
                        num = -1640531527 + (this._rgb + ((num << 6) + (num >> 2)));
                        break;
                    }
                    default: {
                        num = this._tag;
                        break;
                    }
                }
                return num;
            }

            public override int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two colours are equal only when their tags match and, for Palette or Rgb, the
            /// payload of that case matches. The unused payload field and comp are not consulted.
            /// </summary>
            public bool Equals(Terminal.Color obj, IEqualityComparer comp) {
                Terminal.Color color = this;
                Terminal.Color color2 = obj;
                int tag = color._tag;
                int tag2 = color2._tag;
                bool result;
                if (tag == tag2) {
                    switch (color.Tag) {
                        case 0:
                            result = true;
                            break;
                        case 1:
                            result = (color._index == color2._index);
                            break;
                        default:
                            result = (color._rgb == color2._rgb);
                            break;
                    }
                } else {
                    result = false;
                }
                return result;
            }

            public bool Equals(object obj, IEqualityComparer comp) {
                // Any object that is not a Color, null included, compares unequal rather than
                // throwing.
                if (obj is Terminal.Color) {
                    Terminal.Color color = this;
                    Terminal.Color color2 = (Terminal.Color)obj;
                    return color.Equals(color2, comp);
                }
                return false;
            }

            public bool Equals(Terminal.Color obj) {
                Terminal.Color color = this;
                Terminal.Color color2 = obj;
                int tag = color._tag;
                int tag2 = color2._tag;
                bool result;
                if (tag == tag2) {
                    switch (color.Tag) {
                        case 0:
                            result = true;
                            break;
                        case 1:
                            result = (color._index == color2._index);
                            break;
                        default:
                            result = (color._rgb == color2._rgb);
                            break;
                    }
                } else {
                    result = false;
                }
                return result;
            }

            public override bool Equals(object obj) {
                // Boxed colours are unboxed and compared with the same tag-then-payload rule as
                // Equals(Color).
                return obj is Terminal.Color && this.Equals((Terminal.Color)obj);
            }
        }

        /// <summary>
        /// An immutable text rendition made of two colours, three attribute flags, and an error
        /// flag that marks text written as error output. ApplyCodes never mutates a Style; every
        /// change builds a new one.
        /// </summary>
        [Serializable]
        [Struct]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public struct Style : IEquatable<Terminal.Style>, IStructuralEquatable, IComparable<Terminal.Style>, IComparable, IStructuralComparable {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Terminal.Color foregroundColor;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Terminal.Color backgroundColor;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool isBold;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool isItalic;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool isUnderline;

            /// <summary>
            /// The error flag is not an SGR attribute. sgr never writes it and SGR 0 preserves it,
            /// and SegmentChunkWriter copies it into each chunk's isError flag.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool isError;

            /// <summary>
            /// The text foreground color
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public readonly Terminal.Color Foreground {
                [DebuggerNonUserCode]
                get {
                    return this.foregroundColor;
                }
            }

            /// <summary>
            /// The text background color.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public readonly Terminal.Color Background {
                [DebuggerNonUserCode]
                get {
                    return this.backgroundColor;
                }
            }

            /// <summary>
            /// Bold.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public readonly bool Bold {
                [DebuggerNonUserCode]
                get {
                    return this.isBold;
                }
            }

            /// <summary>
            /// Italic.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public readonly bool Italic {
                [DebuggerNonUserCode]
                get {
                    return this.isItalic;
                }
            }

            /// <summary>
            /// Underline.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public readonly bool Underline {
                [DebuggerNonUserCode]
                get {
                    return this.isUnderline;
                }
            }

            /// <summary>
            /// Exposes the error flag that SegmentChunkWriter uses to mark chunks.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public readonly bool IsError {
                [DebuggerNonUserCode]
                get {
                    return this.isError;
                }
            }

            /// <summary>
            /// The arguments follow the field order that CompareTo and GetHashCode use.
            /// </summary>
            public Style(Terminal.Color foreground, Terminal.Color background, bool bold, bool italic, bool underline, bool isError) {
                this.foregroundColor = foreground;
                this.backgroundColor = background;
                this.isBold = bold;
                this.isItalic = italic;
                this.isUnderline = underline;
                this.isError = isError;
            }

            public override string ToString() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Style, string>>(new PrintfFormat<FSharpFunc<Terminal.Style, string>, Unit, string, string, Terminal.Style>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares lexicographically in field order: foreground, background, bold, italic,
            /// underline, then error. False sorts before true, and the first difference decides.
            /// </summary>
            public int CompareTo(Terminal.Style obj) {
                Terminal.Style style = this;
                Terminal.Color color = obj.foregroundColor;
                int num2;
                {
                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                    int num = style.foregroundColor.CompareTo((object)color, genericComparer);
                    num2 = num;
                    if (num < 0) {
                        return num2;
                    }
                    if (num > 0) {
                        return num2;
                    }
                }
                Terminal.Color color2 = obj.backgroundColor;
                {
                    IComparer genericComparer2 = LanguagePrimitives.GenericComparer;
                    int num3 = style.backgroundColor.CompareTo((object)color2, genericComparer2);
                    num2 = num3;
                    if (num3 < 0) {
                        return num2;
                    }
                    if (num3 > 0) {
                        return num2;
                    }
                }
                bool bold = style.isBold;
                bool bold2 = obj.isBold;
                {
                    int num4 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    num2 = num4;
                    if (num4 < 0) {
                        return num2;
                    }
                    if (num4 > 0) {
                        return num2;
                    }
                }
                bold = style.isItalic;
                bold2 = obj.isItalic;
                {
                    int num5 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    num2 = num5;
                    if (num5 < 0) {
                        return num2;
                    }
                    if (num5 > 0) {
                        return num2;
                    }
                }
                bold = style.isUnderline;
                bold2 = obj.isUnderline;
                {
                    int num6 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    num2 = num6;
                    if (num6 < 0) {
                        return num2;
                    }
                    if (num6 > 0) {
                        return num2;
                    }
                }
                bold = style.isError;
                bold2 = obj.isError;
                return (bold ? 1 : 0) - (bold2 ? 1 : 0);
            }

            /// <summary>
            /// The unboxing cast throws when obj is not a Style.
            /// </summary>
            public int CompareTo(object obj) {
                Terminal.Style style = this;
                Terminal.Style style2 = (Terminal.Style)obj;
                return style.CompareTo(style2);
            }

            /// <summary>
            /// Passes comp down to the colour comparisons, which ignore it, so this gives the same
            /// order as CompareTo(Style).
            /// </summary>
            public int CompareTo(object obj, IComparer comp) {
                Terminal.Style style = this;
                Terminal.Style style2 = (Terminal.Style)obj;
                {
                    int num = style.foregroundColor.CompareTo((object)style2.foregroundColor, comp);
                    int num2 = num;
                    if (num < 0) {
                        return num2;
                    }
                    if (num > 0) {
                        return num2;
                    }
                }
                {
                    int num3 = style.backgroundColor.CompareTo((object)style2.backgroundColor, comp);
                    int num4 = num3;
                    if (num3 < 0) {
                        return num4;
                    }
                    if (num3 > 0) {
                        return num4;
                    }
                }
                bool bold = style.isBold;
                bool bold2 = style2.isBold;
                {
                    int num5 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    int num6 = num5;
                    if (num5 < 0) {
                        return num6;
                    }
                    if (num5 > 0) {
                        return num6;
                    }
                }
                bold = style.isItalic;
                bold2 = style2.isItalic;
                {
                    int num7 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    int num8 = num7;
                    if (num7 < 0) {
                        return num8;
                    }
                    if (num7 > 0) {
                        return num8;
                    }
                }
                bold = style.isUnderline;
                bold2 = style2.isUnderline;
                {
                    int num9 = (bold ? 1 : 0) - (bold2 ? 1 : 0);
                    int num10 = num9;
                    if (num9 < 0) {
                        return num10;
                    }
                    if (num9 > 0) {
                        return num10;
                    }
                }
                bold = style.isError;
                bold2 = style2.isError;
                return (bold ? 1 : 0) - (bold2 ? 1 : 0);
            }

            public int GetHashCode(IEqualityComparer comp) {
                // Folds the six fields in reverse declaration order, each step shifting the
                // running value and adding the next field. Equal styles therefore always hash
                // alike, because the same fields are combined in the same order.
                int num = 0;
                num = -1640531527 + ((isError ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((isUnderline ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((isItalic ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((isBold ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (backgroundColor.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (foregroundColor.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                return num;
            }

            public override int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(Terminal.Style obj, IEqualityComparer comp) {
                Terminal.Style style = this;
                // All six fields must match, the error flag included. As a result, segmentsOf
                // starts a new segment where only the error flag changes.
                return style.foregroundColor.Equals(obj.foregroundColor, comp) && (style.backgroundColor.Equals(obj.backgroundColor, comp) && (style.isBold == obj.isBold && (style.isItalic == obj.isItalic && (style.isUnderline == obj.isUnderline && style.isError == obj.isError))));
            }

            public bool Equals(object obj, IEqualityComparer comp) {
                if (obj is Terminal.Style) {
                    Terminal.Style style = this;
                    Terminal.Style obj2 = (Terminal.Style)obj;
                    return style.Equals(obj2, comp);
                }
                return false;
            }

            public bool Equals(Terminal.Style obj) {
                Terminal.Style style = this;
                return style.foregroundColor.Equals(obj.foregroundColor) && (style.backgroundColor.Equals(obj.backgroundColor) && (style.isBold == obj.isBold && (style.isItalic == obj.isItalic && (style.isUnderline == obj.isUnderline && style.isError == obj.isError))));
            }

            public override bool Equals(object obj) {
                // Non-Style objects compare unequal instead of throwing.
                return obj is Terminal.Style && this.Equals((Terminal.Style)obj);
            }
        }

        /// <summary>
        /// A run of text sharing one style.
        /// </summary>
        [Serializable]
        [Struct]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public struct Segment : IEquatable<Terminal.Segment>, IStructuralEquatable, IComparable<Terminal.Segment>, IComparable, IStructuralComparable {
            /// <summary>
            /// The characters of the run. In segments built by segmentsOf it is never empty.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string segmentText;

            /// <summary>
            /// One style shared by every character in the run.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Terminal.Style segmentStyle;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public readonly string Text {
                [DebuggerNonUserCode]
                get {
                    return this.segmentText;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public readonly Terminal.Style Style {
                [DebuggerNonUserCode]
                get {
                    return this.segmentStyle;
                }
            }

            /// <summary>
            /// Neither argument is checked; GetHashCode treats null text as 0.
            /// </summary>
            public Segment(string text, Terminal.Style style) {
                this.segmentText = text;
                this.segmentStyle = style;
            }

            public override string ToString() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Terminal.Segment, string>>(new PrintfFormat<FSharpFunc<Terminal.Segment, string>, Unit, string, string, Terminal.Segment>("%+A")).Invoke(this);
            }

            public int CompareTo(Terminal.Segment obj) {
                Terminal.Segment segment = this;
                IComparer genericComparer = LanguagePrimitives.GenericComparer;
                // Orders by ordinal text comparison first, and by style only when the texts are
                // equal.
                int num = string.CompareOrdinal(segment.segmentText, obj.segmentText);
                int num2 = num;
                int result;
                if (num < 0) {
                    result = num2;
                } else {
                    if (num > 0) {
                        result = num2;
                    } else {
                        IComparer genericComparer2 = LanguagePrimitives.GenericComparer;
                        Terminal.Style style = obj.segmentStyle;
                        {
                            result = segment.segmentStyle.CompareTo((object)style, genericComparer2);
                        }
                    }
                }
                return result;
            }

            public int CompareTo(object obj) {
                Terminal.Segment segment = this;
                Terminal.Segment obj2 = (Terminal.Segment)obj;
                return segment.CompareTo(obj2);
            }

            public int CompareTo(object obj, IComparer comp) {
                Terminal.Segment segment = this;
                Terminal.Segment segment2 = (Terminal.Segment)obj;
                // Same order as CompareTo(Segment), with comp handed on to the style comparison.
                int num = string.CompareOrdinal(segment.segmentText, segment2.segmentText);
                int num2 = num;
                int result;
                if (num < 0) {
                    result = num2;
                } else {
                    if (num > 0) {
                        result = num2;
                    } else {
                        Terminal.Style style = segment2.segmentStyle;
                        {
                            result = segment.segmentStyle.CompareTo((object)style, comp);
                        }
                    }
                }
                return result;
            }

            public int GetHashCode(IEqualityComparer comp) {
                // Style and text are folded in, with a null text contributing 0.
                int num = 0;
                num = -1640531527 + (segmentStyle.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (((segmentText == null) ? 0 : segmentText.GetHashCode()) + ((num << 6) + (num >> 2)));
                return num;
            }

            public override int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(Terminal.Segment obj, IEqualityComparer comp) {
                Terminal.Segment segment = this;
                // string.Equals compares ordinally and treats two null texts as equal.
                return string.Equals(segment.segmentText, obj.segmentText) && segment.segmentStyle.Equals(obj.segmentStyle, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp) {
                if (obj is Terminal.Segment) {
                    Terminal.Segment segment = this;
                    Terminal.Segment obj2 = (Terminal.Segment)obj;
                    return segment.Equals(obj2, comp);
                }
                return false;
            }

            public bool Equals(Terminal.Segment obj) {
                Terminal.Segment segment = this;
                return string.Equals(segment.segmentText, obj.segmentText) && segment.segmentStyle.Equals(obj.segmentStyle);
            }

            public override bool Equals(object obj) {
                // Non-Segment objects compare unequal instead of throwing.
                return obj is Terminal.Segment && this.Equals((Terminal.Segment)obj);
            }
        }

        /// <summary>
        /// A terminal text display: lines oldest first, capped at maxLines
        /// with the excess dropped off the top, plus the line being
        /// written (which "\r" rewrites in place).
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class TerminalText {
            /// <summary>
            /// The cap on closed lines kept. newLine drops the oldest line once lines.Count exceeds
            /// it.
            /// </summary>
            internal int maxLines;

            /// <summary>
            /// Closed lines, oldest first, each grouped into segments at the moment it was closed.
            /// </summary>
            internal List<Terminal.Segment[]> lines;

            /// <summary>
            /// The open line stored as one (char, style) cell per column. This lets overwrites
            /// after \r, \b or a cursor move replace single characters while each keeps its own
            /// style.
            /// </summary>
            internal List<ValueTuple<char, Terminal.Style>> current;

            /// <summary>
            /// The cursor index into current. Every path keeps it between 0 and current.Count, so
            /// put either overwrites a cell or appends one and never leaves a gap.
            /// </summary>
            internal int column;

            /// <summary>
            /// The SGR state for non-error writes. escape updates either style or errorStyle,
            /// depending on the isError flag of the write that carried the sequence.
            /// </summary>
            internal Terminal.Style style;

            /// <summary>
            /// The SGR state for error writes, kept apart so colours set in one stream do not leak
            /// into the other.
            /// </summary>
            internal Terminal.Style errorStyle;

            /// <summary>
            /// Grows by one for each line the cap removes, and by the whole closed-line count on a
            /// screen clear.
            /// </summary>
            internal int dropped;

            internal int clears;

            /// <summary>
            /// Grows by the raw length of each write, escape sequences included. A pending prefix
            /// is not counted again when it is replayed.
            /// </summary>
            internal long totalChars;

            /// <summary>
            /// The tail of the last write that could not be handled yet: a trailing lone \r or an
            /// incomplete escape. Write prepends it to the next text.
            /// </summary>
            internal StringBuilder pending;

            /// <summary>
            /// Bumped once per non-empty Write, whatever the text contained, so a change in value
            /// only signals that a write happened.
            /// </summary>
            internal int version;

            /// <summary>
            /// An empty display keeping at most maxLines closed lines. Both streams start plain,
            /// and error writes carry the error flag.
            /// </summary>
            public TerminalText(int maxLines) {
                Terminal.Style plain = Terminal.plain;
                this.maxLines = maxLines;
                this.lines = new List<Terminal.Segment[]>();
                this.current = new List<ValueTuple<char, Terminal.Style>>();
                this.style = plain;
                this.errorStyle = new Terminal.Style(plain.foregroundColor, plain.backgroundColor, plain.isBold, plain.isItalic, plain.isUnderline, true);
                this.pending = new StringBuilder();
            }

            /// <summary>Closed lines, oldest first.</summary>
            public IReadOnlyList<Terminal.Segment[]> Lines {
                get {
                    // Returns the internal list itself, so later writes are visible through it.
                    return this.lines;
                }
            }

            /// <summary>The line being written (not yet closed by a newline).</summary>
            public Terminal.Segment[] Current {
                get {
                    TerminalText tb = this;
                    // Builds a fresh segment array on every read.
                    return tb.segmentsOf(this.current);
                }
            }

            /// <summary>Lines dropped, by the history cap or by a screen clear.</summary>
            public int Dropped {
                get {
                    return this.dropped;
                }
            }

            /// <summary>
            /// Screen clears (ED 2J/3J) seen.
            /// </summary>
            public int Clears {
                get {
                    return this.clears;
                }
            }

            /// <summary>Characters ever written.</summary>
            public long TotalChars {
                get {
                    return this.totalChars;
                }
            }

            /// <summary>Counter bumped on every non-empty write.</summary>
            public int Version {
                get {
                    return this.version;
                }
            }

            /// <summary>True when there are no closed lines and the current line is empty.</summary>
            public bool IsEmpty {
                get {
                    bool result;
                    // Lines removed by the cap or by a clear do not count, so this is true again
                    // after ESC[2J until something more is written.
                    if (this.lines.Count == 0) {
                        result = (this.current.Count == 0);
                    } else {
                        result = false;
                    }
                    return result;
                }
            }

            /// <summary>
            /// Write text. isError selects the error rendition for the plain
            /// characters written. Escapes are parsed across chunk boundaries:
            /// an incomplete escape is held back until the next Write.
            /// </summary>
            public void Write(string text, bool isError) {
                // Null or empty text changes nothing, not even version.
                if (string.IsNullOrEmpty(text)) {
                    return;
                }
                this.version++;
                // Counts only the new text; characters replayed from pending were counted by the
                // write that brought them.
                this.totalChars = this.totalChars + text.Length;
                string text3;
                // Prepending pending lets an escape split across writes be parsed whole: a write
                // ending in ESC[3 followed by one starting with 1m acts as ESC[31m.
                if (this.pending.Length > 0) {
                    string text2 = this.pending.ToString() + text;
                    this.pending.Clear();
                    text3 = text2;
                } else {
                    text3 = text;
                }
                int length = text3.Length;
                int num = 0;
                while (num < length) {
                    char c = text3[num];
                    switch (c) {
                        // BEL outside an OSC sequence is ignored.
                        case '\a': {
                            num++;
                            break;
                        }
                        case '\b': {
                            // Backspace moves left without erasing and stops at column 0, so the
                            // next character overwrites that cell.
                            this.column = Math.Max(0, this.column - 1);
                            num++;
                            break;
                        }
                        case '\n': {
                            this.newLine();
                            num++;
                            break;
                        }
                        case '\r': {
                            // CRLF closes the line once. A \r that ends the text is held in
                            // pending so the next write can see whether \n follows. Any other \r
                            // returns to column 0, and later characters overwrite from the start
                            // while a longer tail stays: abc then \r then X shows Xbc.
                            if (num + 1 < length && text3[num + 1] == '\n') {
                                this.newLine();
                                num += 2;
                            } else if (num + 1 == length) {
                                this.pending.Append('\r');
                                num++;
                            } else {
                                this.column = 0;
                                num++;
                            }
                            break;
                        }
                        case '\x1b': {
                            // escape returns the index just past the sequence, or -1 when the
                            // sequence is cut off. In that case everything from the ESC to the end
                            // is held in pending and this write stops.
                            int exit = this.escape(text3, num, isError);
                            if (exit == -1) {
                                this.pending.Append(text3, num, length - num);
                                num = length;
                            } else {
                                num = exit;
                            }
                            break;
                        }
                        default: {
                            // Every other character, tabs and other control characters included,
                            // fills one cell in the current style of the stream it came from.
                            this.put(c, isError ? this.errorStyle : this.style);
                            num++;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Settle a lone carriage return held back from the last write:
            /// drop it and move to the start of the current line.
            /// </summary>
            public void Flush() {
                // Only a pending value that is exactly one \r is settled. An incomplete escape
                // stays held for the next write.
                if (pending.Length > 0 && string.Equals(this.pending.ToString(), "\r")) {
                    pending.Clear();
                    column = 0;
                }
            }

            /// <summary>
            /// The display as (text, isError) chunks with ANSI styling: one
            /// chunk per segment, each led by its SGR sequence, the last chunk
            /// of every closed line ending in "\n" (an empty closed line gives a
            /// lone "\n"), then the line being written. Only the last maxLines
            /// closed lines are included.
            /// </summary>
            public ValueTuple<string, bool>[] Chunks(int maxLines) {
                TerminalText tb = this;
                List<ValueTuple<string, bool>> items;
                int i;

                items = new List<ValueTuple<string, bool>>();

                // The parameter, not the field, limits how many closed lines are emitted: with 10
                // lines and maxLines 3 the loop starts at index 7. Zero or a negative value emits
                // no closed lines.
                i = Math.Max(0, this.lines.Count - maxLines);

                for (; i < this.lines.Count; i++)
                    Terminal.AddLineChunks(items, this.lines[i], "\n");

                // The open line goes last with an empty ending, so it adds no chunk when empty and
                // carries no trailing newline otherwise.
                Terminal.AddLineChunks(items, tb.segmentsOf(this.current), "");
                return items.ToArray();
            }

            /// <summary>Plain text of the whole display (styling dropped).</summary>
            public string PlainText {
                get {
                    StringBuilder stringBuilder;
                    stringBuilder = new StringBuilder();
                    // Closed lines end with Environment.NewLine rather than the \n used by Chunks.
                    // The open line follows with no line break, and all styling is dropped.
                    foreach (Terminal.Segment[] line in this.lines) {
                        for (int i = 0; i < line.Length; i++) {
                            Terminal.Segment s = line[i];
                            stringBuilder.Append(s.segmentText);
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                    foreach (ValueTuple<char, Terminal.Style> tuple in this.current) {
                        char c;
                        c = tuple.Item1;
                        stringBuilder.Append(c);
                    }

                    return stringBuilder.ToString();
                }
            }

            internal Terminal.Segment[] segmentsOf(List<ValueTuple<char, Terminal.Style>> chars) {
                List<Terminal.Segment> list;
                StringBuilder stringBuilder;
                Terminal.Style item;
                // An empty line yields an empty array rather than one empty segment.
                if (chars.Count == 0) {
                    return new Terminal.Segment[0];
                }
                list = new List<Terminal.Segment>();
                stringBuilder = new StringBuilder();
                // Runs of adjacent cells with equal styles are merged: cells a and b in plain
                // followed by c in bold give the segments ab and c. A style that recurs later,
                // after a different one, starts a new segment.
                item = chars[0].Item2;
                foreach (ValueTuple<char, Terminal.Style> tuple in chars) {
                    Terminal.Style item2;
                    char item3;
                    item2 = tuple.Item2;
                    item3 = tuple.Item1;
                    IEqualityComparer gec = LanguagePrimitives.GenericEqualityComparer;
                    if (!item2.Equals(item, gec)) {
                        list.Add(new Terminal.Segment(stringBuilder.ToString(), item));
                        stringBuilder.Clear();
                        item = item2;
                    }
                    stringBuilder.Append(item3);
                }
                // Add the final run, which is never empty because the loop always appends at least
                // the first cell.
                list.Add(new Terminal.Segment(stringBuilder.ToString(), item));
                return list.ToArray();
            }

            internal void newLine() {
                TerminalText tb = this;
                // The open line is frozen into segments when it is closed, so later SGR changes or
                // cursor moves cannot touch it.
                this.lines.Add(tb.segmentsOf(this.current));
                this.current.Clear();
                this.column = 0;
                // The cap is checked after every add, so at most one line is removed per call and
                // the count never passes maxLines. Each removal is counted in dropped.
                if (this.lines.Count > this.maxLines) {
                    this.lines.RemoveAt(0);
                    this.dropped = this.dropped + 1;
                }
            }

            [CompilationArgumentCounts(new int[] { 1, 1 })]
            internal void put(char c, Terminal.Style s) {
                // Because column never exceeds current.Count, this either overwrites the cell
                // under the cursor or appends at the end. The cursor then moves one cell right.
                if (this.column < this.current.Count) {
                    this.current[this.column] = new ValueTuple<char, Terminal.Style>(c, s);
                } else {
                    this.current.Add(new ValueTuple<char, Terminal.Style>(c, s));
                }
                this.column = this.column + 1;
            }

            /// <summary>
            /// Handle the escape sequence starting at text[i] (text[i] = ESC).
            /// Returns the index just past the sequence, or -1 when it is
            /// incomplete (so the caller holds it back in pending).
            /// </summary>
            [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            internal int escape(string text, int i, bool isError) {
                int length = text.Length;
                // A lone ESC at the end of the text is incomplete.
                if (i + 1 >= length) {
                    return -1;
                }
                char c = text[i + 1];
                if (c == '[') {
                    int end = i + 2;
                    // Parameter and intermediate characters run until a final character in the
                    // range @ to ~. If the text ends first, the whole sequence is incomplete.
                    while (end < length && (text[end] < '@' || text[end] > '~')) {
                        end++;
                    }
                    if (end >= length) {
                        return -1;
                    }
                    // The parameter string excludes the ESC [ prefix and the final character.
                    string parameters = text.Substring(i + 2, end - i - 2);
                    switch (text[end]) {
                        case 'G': {
                            int value;
                            // CHA takes a 1-based column, with a missing or invalid parameter
                            // meaning 1. The result is clamped so the cursor can reach the end of
                            // the line but not go beyond it: ESC[10G on a 4-cell line sets column
                            // to 4.
                            int col = int.TryParse(parameters, out value) ? Math.Max(1, value) : 1;
                            this.column = Math.Min(col - 1, this.current.Count);
                            break;
                        }
                        case 'H':
                        case 'f': {
                            // For CUP, only the column part after ';' is read and the row part is
                            // not used: ESC[5;3H moves to column 2, and ESC[H moves to column 0.
                            string[] parts = parameters.Split(new char[] { ';' });
                            int value;
                            int col = (parts.Length > 1 && int.TryParse(parts[1], out value)) ? Math.Max(1, value) : 1;
                            this.column = Math.Min(col - 1, this.current.Count);
                            break;
                        }
                        case 'J': {
                            // ED 2 or 3 wipes everything, counts the closed lines as dropped and
                            // bumps clears. ED 0, or no parameter, erases from the cursor to the
                            // end of the open line only and keeps the closed lines. Other values
                            // are ignored.
                            if (string.Equals(parameters, "2") || string.Equals(parameters, "3")) {
                                this.dropped = this.dropped + this.lines.Count;
                                this.lines.Clear();
                                this.current.Clear();
                                this.column = 0;
                                this.clears = this.clears + 1;
                            } else if (parameters.Length == 0 || string.Equals(parameters, "0")) {
                                if (this.column < this.current.Count) {
                                    this.current.RemoveRange(this.column, this.current.Count - this.column);
                                }
                            }
                            break;
                        }
                        case 'K': {
                            // EL 0, or no parameter, truncates the open line at the cursor. EL 2
                            // empties the line and returns to column 0. Other values are ignored.
                            if (parameters.Length == 0 || string.Equals(parameters, "0")) {
                                if (this.column < this.current.Count) {
                                    this.current.RemoveRange(this.column, this.current.Count - this.column);
                                }
                            } else if (string.Equals(parameters, "2")) {
                                this.current.Clear();
                                this.column = 0;
                            }
                            break;
                        }
                        case 'm': {
                            // Splitting on both ';' and ':' accepts colon forms such as 38:5:196.
                            // Empty or non-numeric parameters read as 0, so ESC[m resets and
                            // ESC[;1m resets and then sets bold.
                            string[] array = parameters.Split(new char[] { ';', ':' }, StringSplitOptions.None);
                            int[] codes = new int[array.Length];
                            for (int k = 0; k < codes.Length; k++) {
                                int value;
                                codes[k] = int.TryParse(array[k], out value) ? value : 0;
                            }
                            FSharpList<int> fSharpList = ListModule.OfArray<int>(codes);
                            // Only the SGR state for this write's stream changes, so error output
                            // keeps its own colours.
                            if (isError) {
                                this.errorStyle = Terminal.applySgr(this.errorStyle, fSharpList);
                            } else {
                                this.style = Terminal.applySgr(this.style, fSharpList);
                            }
                            break;
                        }
                        // Other CSI final characters are consumed and have no effect.
                        default: {
                            break;
                        }
                    }
                    // Resume at the character after the final character.
                    return end + 1;
                }
                if (c == ']') {
                    // OSC runs to BEL or to ESC \, whichever comes first, and its content is
                    // discarded. With neither terminator present, the sequence is incomplete and
                    // held back.
                    int bell = text.IndexOf('\a', i + 2);
                    int terminator = text.IndexOf("\u001b\\", i + 2, StringComparison.Ordinal);
                    if (bell == -1) {
                        return (terminator == -1) ? -1 : terminator + 2;
                    }
                    if (terminator == -1) {
                        return bell + 1;
                    }
                    return (bell < terminator) ? bell + 1 : terminator + 2;
                }
                // Any other escape is consumed as exactly two characters, the ESC and the one
                // after it.
                return i + 2;
            }
        }

        /// <summary>
        /// The per-segment callback that AddLineChunks passes to Array.iteri, called once per
        /// segment together with its index.
        /// </summary>
        [Serializable]
        internal sealed class SegmentChunkWriter : OptimizedClosures.FSharpFunc<int, Terminal.Segment, Unit> {
            public List<ValueTuple<string, bool>> result;

            public Terminal.Segment[] line;

            public string ending;

            [DebuggerNonUserCode]
            internal SegmentChunkWriter(List<ValueTuple<string, bool>> result, Terminal.Segment[] line, string ending) {
                this.result = result;
                this.line = line;
                this.ending = ending;
            }

            public override Unit Invoke(int i, Terminal.Segment s) {
                string item;
                string text;
                item = Terminal.sgr(s.segmentStyle);
                // Each chunk is the segment's full SGR prefix plus its text, and only the last
                // segment carries the ending. A line of three segments therefore yields three
                // chunks and one \n.
                text = ((i == this.line.Length - 1) ? (item + s.segmentText + this.ending) : (item + s.segmentText));
                // The chunk's flag comes from the segment style's error flag, not from any SGR
                // attribute.
                this.result.Add(new ValueTuple<string, bool>(text, s.segmentStyle.isError));
                // F# represents unit as null, so returning null ends the callback.
                return null;
            }
        }

    }
}
