/*
 * Small WPF pieces the transcript's views share: a line of coloured text, code coloured by the
 * core's lexer, themed menus and glyphs, the clipboard, opening a file at a line or a text in an
 * editor of Visual Studio, and actions that show while the mouse is over a paragraph.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using FSharp.Interactive.Logic;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using Microsoft.VisualStudio.PlatformUI;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;

namespace FSharp.Interactive.Ui
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Controls
    {
        /// A wrapping line of text in one brush.
        public static TextBlock text(string text, Brush brush)
        {
            return new TextBlock { Text = text, Foreground = brush, TextWrapping = TextWrapping.Wrap };
        }

        /// <summary>
        /// The code as runs coloured by the lexer's token kinds. Text between tokens, such as
        /// spaces and line breaks, keeps the paragraph's own colour.
        /// </summary>
        public static Inline[] codeInlines(string code)
        {
            var inlines = new List<Inline>();
            if (string.IsNullOrEmpty(code)) return inlines.ToArray();
            int at = 0;
            foreach (var token in Lexer.tokenizeWithState(code).Item1)
            {
                if (token.Start > at) inlines.Add(new Run(code.Substring(at, token.Start - at)));
                inlines.Add(new Run(code.Substring(token.Start, token.Length)) { Foreground = Palette.tokenBrush(token.Kind) });
                at = token.End;
            }
            if (at < code.Length) inlines.Add(new Run(code.Substring(at)));
            return inlines.ToArray();
        }

        /// A failure, such as another process holding the clipboard, is logged and the copy skipped.
        public static void copyToClipboard(string text)
        {
            try
            {
                Clipboard.SetText(text ?? "");
            }
            catch (Exception e)
            {
                Log.exn("copy", e);
            }
        }

        /// A square glyph of the image catalog, drawn sharp at the given size and themed.
        public static CrispImage crisp(ImageMoniker moniker, double size)
        {
            return new CrispImage { Moniker = moniker, Width = size, Height = size };
        }

        /// An empty popup menu in the colours of Visual Studio's menus.
        public static ContextMenu contextMenu()
        {
            var menu = new ContextMenu();
            menu.SetResourceReference(Control.BackgroundProperty, EnvironmentColors.CommandBarMenuBackgroundGradientBrushKey);
            menu.SetResourceReference(Control.ForegroundProperty, EnvironmentColors.CommandBarTextActiveBrushKey);
            return menu;
        }

        /// <summary>
        /// Opens the file in Visual Studio with the caret at a line counted from 1 and a column
        /// counted from 0. A file that cannot be opened is logged.
        /// </summary>
        public static void openDocumentAt(string path, int line, int column)
        {
            try
            {
                VsShellUtilities.OpenDocument(ServiceProvider.GlobalProvider, path, Guid.Empty, out _, out _, out IVsWindowFrame frame, out IVsTextView view);
                frame?.Show();
                if (view == null) return;
                int row = Math.Max(0, line - 1);
                view.SetCaretPos(row, Math.Max(0, column));
                view.CenterLines(row, 1);
            }
            catch (Exception e)
            {
                Log.exn("open " + path, e);
            }
        }

        /// <summary>
        /// Shows the text in an editor of Visual Studio under the given file name. The text goes
        /// to a file of that name in a new folder under the temporary folder, so names never clash.
        /// </summary>
        public static void openText(string name, string text)
        {
            try
            {
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
                var path = Path.Combine(folder.FullName, name);
                File.WriteAllText(path, text ?? "");
                openDocumentAt(path, 1, 0);
            }
            catch (Exception e)
            {
                Log.exn("open text", e);
            }
        }

        /// <summary>
        /// Floats the actions at the right of the paragraph's first line, shown only while the
        /// mouse is over the paragraph. Hidden rather than collapsed, so the text never moves.
        /// </summary>
        public static void hoverActions(Paragraph paragraph, FrameworkElement actions)
        {
            actions.Visibility = Visibility.Hidden;
            actions.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var floater = new Floater(new BlockUIContainer(actions)) { HorizontalAlignment = HorizontalAlignment.Right, Width = actions.DesiredSize.Width, Padding = new Thickness(0), Margin = new Thickness(0) };
            if (paragraph.Inlines.FirstInline == null) paragraph.Inlines.Add(floater);
            else paragraph.Inlines.InsertBefore(paragraph.Inlines.FirstInline, floater);
            paragraph.MouseEnter += (o, e) => actions.Visibility = Visibility.Visible;
            paragraph.MouseLeave += (o, e) => actions.Visibility = Visibility.Hidden;
        }
    }
}
