/*
 * Holds the shared brushes, code font and dark-theme flag used to draw inline results, and
 * rebuilds them from the editor's theme. The update method reads the editor's default text
 * properties, its view background and its classification colours. It writes the results into the
 * brushes returned by the properties below, then raises Changed so that listeners can redraw. The
 * tokenBrush and terminalBrush methods map lexer token kinds and terminal colours onto these
 * brushes. Callers should run update before the first draw and again whenever the editor's fonts
 * or colours change, since nothing here rebuilds the palette on its own.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Formatting;
using Terminal = FSharp.Interactive.Logic.Terminal;

namespace FSharp.Interactive.Ui
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class Palette
  {
    /// <summary>
    /// The brush properties below are never replaced, because update only sets the Color of the
    /// brush each getter returns. Code that keeps one of these brushes therefore sees new theme
    /// colours without reading the property again.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Background
    {
      get
      {
        SolidColorBrush background = g.l.Interactive.Ui.Palette.WhiteBrush;
        return background;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Foreground
    {
      get
      {
        SolidColorBrush foreground = g.l.Interactive.Ui.Palette.BlackBrush;
        return foreground;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Keyword
    {
      get
      {
        SolidColorBrush keyword = g.l.Interactive.Ui.Palette.BlueBrush;
        return keyword;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush String
    {
      get
      {
        SolidColorBrush str = g.l.Interactive.Ui.Palette.BrownBrush;
        return str;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Comment
    {
      get
      {
        SolidColorBrush comment = g.l.Interactive.Ui.Palette.GreenBrush;
        return comment;
      }
    }

    /// <summary>
    /// Number and Operator have no theme-specific fallback of their own: when the editor has no
    /// matching classification, update gives them the plain foreground colour.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Number
    {
      get
      {
        SolidColorBrush number = g.l.Interactive.Ui.Palette.BlackOutlineBrush;
        return number;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Operator
    {
      get
      {
        SolidColorBrush @operator = g.l.Interactive.Ui.Palette.BlackBorderBrush;
        return @operator;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Preprocessor
    {
      get
      {
        SolidColorBrush preprocessor = g.l.Interactive.Ui.Palette.GrayBrush;
        return preprocessor;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush TypeName
    {
      get
      {
        SolidColorBrush typeName = g.l.Interactive.Ui.Palette.TealBrush;
        return typeName;
      }
    }

    /// <summary>
    /// Dim is derived rather than read from the editor: update places it 45% of the way from the
    /// foreground towards the background.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Dim
    {
      get
      {
        SolidColorBrush dim = g.l.Interactive.Ui.Palette.GrayBorderBrush;
        return dim;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Error
    {
      get
      {
        SolidColorBrush error = g.l.Interactive.Ui.Palette.RedBrush;
        return error;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Warning
    {
      get
      {
        SolidColorBrush warning = g.l.Interactive.Ui.Palette.DarkOrangeBrush;
        return warning;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Success
    {
      get
      {
        SolidColorBrush success = g.l.Interactive.Ui.Palette.GreenAccentBrush;
        return success;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush Accent
    {
      get
      {
        SolidColorBrush accent = g.l.Interactive.Ui.Palette.RoyalBlueBrush;
        return accent;
      }
    }

    /// <summary>
    /// CellBorder, HeaderBackground, ChipBackground and CodeBackground are all tints of the
    /// background, mixed with a small share of the foreground in update.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush CellBorder
    {
      get
      {
        SolidColorBrush cellBorder = g.l.Interactive.Ui.Palette.LightGrayBrush;
        return cellBorder;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush HeaderBackground
    {
      get
      {
        SolidColorBrush headerBackground =
          g.l.Interactive.Ui.Palette.WhiteSmokeBrush;
        return headerBackground;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush ChipBackground
    {
      get
      {
        SolidColorBrush chipBackground =
          g.l.Interactive.Ui.Palette.GainsboroBrush;
        return chipBackground;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static SolidColorBrush CodeBackground
    {
      get
      {
        SolidColorBrush codeBackground =
          g.l.Interactive.Ui.Palette.WhiteSmokeAltBrush;
        return codeBackground;
      }
    }

    /// <summary>
    /// CodeFont and CodeSize are copied from the editor's default text properties on every
    /// successful update.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FontFamily CodeFont
    {
      get
      {
        FontFamily fontFamily = g.l.Interactive.Ui.Palette.EditorFontFamily;
        return fontFamily;
      }
      set
      {
        g.l.Interactive.Ui.Palette.EditorFontFamily = value;
      }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static double CodeSize
    {
      get
      {
        double fontSize = g.l.Interactive.Ui.Palette.FontSize;
        return fontSize;
      }
      set
      {
        g.l.Interactive.Ui.Palette.FontSize = value;
      }
    }

    /// <summary>
    /// IsDark is set by update from the background's luminance, and it picks the fallback colours
    /// both there and in terminalBrush.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static bool IsDark
    {
      get
      {
        bool isDark = g.l.Interactive.Ui.Palette.IsEnabled;
        return isDark;
      }
      set
      {
        g.l.Interactive.Ui.Palette.IsEnabled = value;
      }
    }

    /// <summary>
    /// The internal trigger side of Changed, fired once at the end of a successful update.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpEvent<Unit> changed
    {
      get
      {
        FSharpEvent<Unit> changedEvent = g.l.Interactive.Ui.Palette.ChangedEventSource;
        return changedEvent;
      }
    }

    /// <summary>
    /// The published event that listeners subscribe to. Its Unit payload carries no data, so
    /// handlers should re-read whichever brushes they need.
    /// </summary>
    [CLIEvent]
    [CompilationMapping(SourceConstructFlags.Value)]
    public static IEvent<FSharpHandler<Unit>, Unit> Changed
    {
      get
      {
        IEvent<FSharpHandler<Unit>, Unit> publishedEvent = g.l.Interactive.Ui.Palette.Changed;
        return publishedEvent;
      }
    }

    /// <summary>
    /// Computes relative brightness from 0 to 1 with weights that favour green, such as white
    /// giving 1.0, black 0.0 and pure green 0.7152. Mid grey (128,128,128) gives about 0.502, so
    /// update treats it as light.
    /// </summary>
    internal static double luminance(Color c)
    {
      return (0.2126 * (uint) c.R + 0.7152 * (uint) c.G + 0.0722 * (uint) c.B)/
        255.0;
    }

    /// <summary>
    /// An opaque colour from a packed 0xRRGGBB value, so 255 is pure blue and 16711680 pure red.
    /// </summary>
    internal static Color rgb(int packed)
    {
      return Color.FromRgb((byte) (packed >> 16), (byte) (packed >> 8), (byte) packed);
    }

    /// <summary>
    /// Mixes two colours channel by channel, where amount 0 gives a, amount 1 gives b, and values
    /// in between move linearly from a to b. The alpha of the result is always opaque, whatever the
    /// inputs carry.
    /// </summary>
    [CompilationArgumentCounts(new[] {1, 1, 1})]
    internal static Color blend(Color a, Color b, double amount)
    {
      return Color.FromRgb(
        FSharp.Interactive.Ui.Palette.BlendChannel(amount, a.R, b.R),
        FSharp.Interactive.Ui.Palette.BlendChannel(amount, a.G, b.G),
        FSharp.Interactive.Ui.Palette.BlendChannel(amount, a.B, b.B));
    }

    /// <summary>
    /// Only a SolidColorBrush has a single colour to return, so a gradient, an image brush or null
    /// all yield the fallback.
    /// </summary>
    [CompilationArgumentCounts(new[] {1, 1})]
    internal static Color colorOf(Brush b, Color fallback)
    {
      SolidColorBrush solidColorBrush = b as SolidColorBrush;
      if (solidColorBrush != null)
      {
        SolidColorBrush brush = solidColorBrush;
        return brush.Color;
      }

      return fallback;
    }

    /// <summary>
    /// Order matters here, because IsDark must be set before any fallback that tests it, and
    /// background and foreground must exist before the blended tints.
    /// </summary>
    [CompilationArgumentCounts(new[] {1, 1, 1})]
    public static void update(IClassificationFormatMap formatMap,
      IEditorFormatMap editorFormatMap,
      IClassificationTypeRegistryService registry)
    {
      try
      {
        // The casts to TextRunProperties give access to the typeface, size and foreground brush of
        // the editor's default text.
        TextFormattingRunProperties formattingRunProperties =
          formatMap.DefaultTextProperties;
        FSharp.Interactive.Ui.Palette.CodeFont =
          ((TextRunProperties) formattingRunProperties).Typeface.FontFamily;
        FSharp.Interactive.Ui.Palette.CodeSize =
          ((TextRunProperties) formattingRunProperties).FontRenderingEmSize;
        // The background is looked up first as a brush under "Background", then as a raw Color
        // under "BackgroundColor", and it falls back to white when neither is present.
        ResourceDictionary properties =
          editorFormatMap.GetProperties("TextView Background");
        SolidColorBrush backgroundBrush =
          properties[(object) "Background"] as SolidColorBrush;
        Color background;
        if (backgroundBrush != null)
        {
          background = backgroundBrush.Color;
        }
        else
        {
          object backgroundColor = properties[(object) "BackgroundColor"];
          background = backgroundColor is Color color ? color : Colors.White;
        }

        // A background darker than half brightness switches the palette to its dark fallbacks. For
        // example, a background of (30,30,30) has luminance about 0.118, so IsDark becomes true.
        FSharp.Interactive.Ui.Palette.IsDark =
          FSharp.Interactive.Ui.Palette.luminance(background) < 0.5;
        // The editor's foreground is used when it is a solid brush. Otherwise the fallback follows
        // the theme: Gainsboro on dark backgrounds and black on light ones.
        Color foreground = FSharp.Interactive.Ui.Palette.colorOf(
          ((TextRunProperties) formattingRunProperties).ForegroundBrush,
          FSharp.Interactive.Ui.Palette.IsDark ? Colors.Gainsboro : Colors.Black);
        FSharp.Interactive.Ui.Palette.Background.Color = background;
        FSharp.Interactive.Ui.Palette.Foreground.Color = foreground;

        // For each syntax brush, the editor's classification colour is preferred, and the
        // hard-coded pair is used only when no listed classification name is registered.
        FSharp.Interactive.Ui.Palette.Keyword.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("keyword", FSharpList<string>.Empty),
            FSharp.Interactive.Ui.Palette.IsDark
              ? FSharp.Interactive.Ui.Palette.rgb(5676246)
              : FSharp.Interactive.Ui.Palette.rgb(255));
        FSharp.Interactive.Ui.Palette.String.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("string", FSharpList<string>.Empty),
            FSharp.Interactive.Ui.Palette.IsDark
              ? FSharp.Interactive.Ui.Palette.rgb(14065029)
              : FSharp.Interactive.Ui.Palette.rgb(10687765));
        FSharp.Interactive.Ui.Palette.Comment.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("comment", FSharpList<string>.Empty),
            FSharp.Interactive.Ui.Palette.IsDark
              ? FSharp.Interactive.Ui.Palette.rgb(5744202)
              : FSharp.Interactive.Ui.Palette.rgb(32768));
        FSharp.Interactive.Ui.Palette.Number.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("number", FSharpList<string>.Empty),
            foreground);
        FSharp.Interactive.Ui.Palette.Operator.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("operator", FSharpList<string>.Empty),
            foreground);
        FSharp.Interactive.Ui.Palette.Preprocessor.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("preprocessor keyword",
              FSharpList<string>.Empty),
            FSharp.Interactive.Ui.Palette.IsDark
              ? FSharp.Interactive.Ui.Palette.rgb(10197915)
              : FSharp.Interactive.Ui.Palette.rgb(8421504));
        // Names are tried in order, so "type" is consulted only when the registry does not know
        // "class name".
        FSharp.Interactive.Ui.Palette.TypeName.Color =
          FSharp.Interactive.Ui.Palette.ClassifiedColor(formatMap, registry,
            FSharpList<string>.Cons("class name",
              FSharpList<string>.Cons("type", FSharpList<string>.Empty)),
            FSharp.Interactive.Ui.Palette.IsDark
              ? FSharp.Interactive.Ui.Palette.rgb(5163440)
              : FSharp.Interactive.Ui.Palette.rgb(2855343));
        // BlendChannel moves from the first colour towards the second. For example, a foreground
        // channel of 0 and a background of 255 at 0.45 give 0 + 255 × 0.45 = 114.75, which
        // truncates to 114.
        FSharp.Interactive.Ui.Palette.Dim.Color =
          FSharp.Interactive.Ui.Palette.blend(foreground, background, 0.45);
        // Error, Warning, Success and Accent ignore the editor's classifications and choose only
        // between a dark-theme colour and a light-theme colour.
        FSharp.Interactive.Ui.Palette.Error.Color =
          FSharp.Interactive.Ui.Palette.IsDark
            ? FSharp.Interactive.Ui.Palette.rgb(16025457)
            : FSharp.Interactive.Ui.Palette.rgb(13053455);
        FSharp.Interactive.Ui.Palette.Warning.Color =
          FSharp.Interactive.Ui.Palette.IsDark
            ? FSharp.Interactive.Ui.Palette.rgb(13412096)
            : FSharp.Interactive.Ui.Palette.rgb(10118912);
        FSharp.Interactive.Ui.Palette.Success.Color =
          FSharp.Interactive.Ui.Palette.IsDark
            ? FSharp.Interactive.Ui.Palette.rgb(9032069)
            : FSharp.Interactive.Ui.Palette.rgb(3705396);
        FSharp.Interactive.Ui.Palette.Accent.Color =
          FSharp.Interactive.Ui.Palette.IsDark
            ? FSharp.Interactive.Ui.Palette.rgb(5227007)
            : FSharp.Interactive.Ui.Palette.rgb(26303);
        // With a white background and black foreground, each channel becomes 255 − 255 × 0.12 =
        // 224.4, which truncates to 224, giving a faint border. The smaller amounts below give
        // lighter tints still.
        FSharp.Interactive.Ui.Palette.CellBorder.Color =
          FSharp.Interactive.Ui.Palette.blend(background, foreground, 0.12);
        FSharp.Interactive.Ui.Palette.HeaderBackground.Color =
          FSharp.Interactive.Ui.Palette.blend(background, foreground, 0.04);
        FSharp.Interactive.Ui.Palette.CodeBackground.Color =
          FSharp.Interactive.Ui.Palette.blend(background, foreground, 0.035);
        FSharp.Interactive.Ui.Palette.ChipBackground.Color =
          FSharp.Interactive.Ui.Palette.blend(background, foreground, 0.1);
        // Fired only after every brush has been set, so handlers never see a half-built palette.
        // When an exception skips this call, some brushes may keep a mix of old and new colours.
        FSharp.Interactive.Ui.Palette.changed.Trigger(
          (Microsoft.FSharp.Core.Unit) null);
      }
      catch (Exception ex)
      {
        // A RuntimeWrappedException is unwrapped before logging when it wraps an Exception, and
        // is logged itself otherwise. The failure is recorded under "palette" and is not rethrown
        // to the caller.
        object obj = ex.GetType() == typeof(RuntimeWrappedException)
          ? ((RuntimeWrappedException) ex).WrappedException
          : (object) ex;
        Exception exn = obj as Exception ?? ex;
        Log.exn("palette", exn);
      }
    }

    /// <summary>
    /// Returns one of the shared brushes, so text coloured this way follows later theme changes.
    /// </summary>
    public static Brush tokenBrush(Lexer.TokenKind kind)
    {
      switch (kind)
      {
        case Lexer.TokenKind.Keyword:
          return FSharp.Interactive.Ui.Palette.Keyword;
        case Lexer.TokenKind.String:
          return FSharp.Interactive.Ui.Palette.String;
        case Lexer.TokenKind.Comment:
          return FSharp.Interactive.Ui.Palette.Comment;
        case Lexer.TokenKind.Number:
          return FSharp.Interactive.Ui.Palette.Number;
        case Lexer.TokenKind.Operator:
          return FSharp.Interactive.Ui.Palette.Operator;
        case Lexer.TokenKind.Preprocessor:
          return FSharp.Interactive.Ui.Palette.Preprocessor;
        // Type variable tokens use the type-name colour.
        case Lexer.TokenKind.TypeVariable:
          return FSharp.Interactive.Ui.Palette.TypeName;
        // Any token kind without its own brush is drawn in the plain foreground.
        default:
          return (Brush) FSharp.Interactive.Ui.Palette.Foreground;
      }
    }

    /// <summary>
    /// Unlike tokenBrush, this method builds a new brush on each call, so a colour already drawn
    /// keeps its value after a theme change.
    /// </summary>
    public static Brush terminalBrush(Terminal.Color color)
    {
      // Tag 0 yields null, which gives the caller no brush to apply.
      if (color.Tag == 0)
        return null;
      // Tag 1 is an indexed colour, resolved through Terminal.paletteColor with the current IsDark
      // flag, so the same index can give a different colour in each theme.
      if (color.Tag == 1)
      {
        int index = color._index;
        return (Brush) new SolidColorBrush(
          FSharp.Interactive.Ui.Palette.rgb(
            Terminal.paletteColor(FSharp.Interactive.Ui.Palette.IsDark,
              index)));
      }

      // Any other tag carries a packed RGB value that is used directly.
      int rgb = color._rgb;
      return (Brush) new SolidColorBrush(
        FSharp.Interactive.Ui.Palette.rgb(rgb));
    }

    /// <summary>
    /// Computes x + (y − x) × amount in double precision and truncates toward zero when casting to
    /// byte. When amount is between 0 and 1, the result stays between x and y.
    /// </summary>
    internal static byte BlendChannel(double amount, byte x, byte y)
    {
      return (byte) ((uint) x +
        ((double) (uint) y - (double) (uint) x)*amount);
    }

    /// <summary>
    /// Returns the colour of the first name in the list that the registry recognises, or the
    /// fallback when none of the names is registered.
    /// </summary>
    internal static Color ClassifiedColor(IClassificationFormatMap formatMap,
      IClassificationTypeRegistryService registry,
      FSharpList<string> names, Color fallback)
    {
      // TryPick stops at the first name for which the lookup returns Some, so later names are
      // never queried.
      FSharpOption<Color> picked =
        ListModule.TryPick<string, Color>(
          new FSharp.Interactive.Ui.Palette.ClassificationColorLookup(
            formatMap, registry, fallback), names);
      return picked != null ? picked.Value : fallback;
    }

    /// <summary>
    /// Serves as the per-name lookup function passed to TryPick, carrying the format map, registry
    /// and fallback it needs.
    /// </summary>
    [Serializable]
    internal sealed class ClassificationColorLookup : FSharpFunc<string, FSharpOption<Color>>
    {
      public IClassificationFormatMap formatMap;
      public IClassificationTypeRegistryService registry;
      public Color fallback;

      [DebuggerNonUserCode]
      internal
        ClassificationColorLookup(IClassificationFormatMap formatMap,
          IClassificationTypeRegistryService registry, Color fallback)
      {
        this.formatMap = formatMap;
        this.registry = registry;
        this.fallback = fallback;
      }

      /// <summary>
      /// A registered name always produces Some, even when its brush is not solid. In that case the
      /// fallback colour is returned, and the search still ends at that name.
      /// </summary>
      public override FSharpOption<Color> Invoke(
        string name)
      {
        IClassificationType classificationType =
          registry.GetClassificationType(name);
        if (classificationType != null)
          return FSharpOption<Color>.Some(
            FSharp.Interactive.Ui.Palette.colorOf(
              ((TextRunProperties) formatMap.GetTextProperties(
                classificationType)).ForegroundBrush, this.fallback));
        // Null is the None value of FSharpOption, which tells TryPick to go on to the next name.
        return null;
      }
    }
  }
}
