/*
 * Builds and shows a modal, themed dialog that collects a session name and extra F# Interactive
 * options. show parses the XAML in layout into a new DialogWindow on every call, looks up its
 * named controls, and fills them with the caller's title, OK caption, defaults and note. It then
 * blocks in ShowModal. Clicking OK sets DialogResult to true, which closes the window; Cancel, Esc
 * or the close box end it without that result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.PlatformUI;

namespace FSharp.Interactive.Ui
{
    /// <summary>Modal "name" + "more FSI options" dialog shown when creating a session. The window is built from the XAML layout
    /// each time it is shown.</summary>
    public static class SessionDialog
    {
        /// <summary>Shows the dialog. Returns <c>Some (name, options)</c> (trimmed) if OK was pressed, <c>None</c> if cancelled.</summary>
        public static FSharpOption<Tuple<string, string>> show(string title, string ok, string name, string options, string note)
        {
            var dialog    = (DialogWindow)XamlReader.Parse(layout);
            // The control names here must match the x:Name values in layout. A misspelt name makes
            // FindName return null, and the first property set below then throws.
            var nameBox   = (TextBox)dialog.FindName("NameBox");
            var optionsBox = (TextBox)dialog.FindName("OptionsBox");
            var okButton  = (Button)dialog.FindName("OkButton");
            var noteText  = (TextBlock)dialog.FindName("Note");

            dialog.Title     = title;
            // The layout gives OkButton no Content, so this caption is its only label.
            okButton.Content = ok;
            nameBox.Text     = name;
            optionsBox.Text  = options;

            // The note is appended after the built-in hint, with a space between them: a note of
            // "X" makes the text end in "all the sessions. X". A null or empty note leaves the
            // hint unchanged.
            if (!string.IsNullOrEmpty(note)) noteText.Text = noteText.Text + " " + note;

            // Enter (the IsDefault button) saves, Esc (IsCancel) cancels; focus and select the name once the window is shown.
            okButton.Click += (sender, e) => dialog.DialogResult = true;
            // Selecting the whole default name lets the user replace it just by typing.
            dialog.Loaded  += (sender, e) => { nameBox.Focus(); nameBox.SelectAll(); };

            // ShowModal returns a nullable bool, so false and null both become None, which
            // FSharpOption represents as null. Trim only strips the ends: "  dev " becomes "dev",
            // while spaces between options are kept.
            return dialog.ShowModal() == true
                ? FSharpOption<Tuple<string, string>>.Some(new Tuple<string, string>(nameBox.Text.Trim(), optionsBox.Text.Trim()))
                : null;
        }

        /// <summary>Layout in the style of VS dialogs: DialogWindow, themed colors and button styles.
        /// The DialogWindow properties (Width, SizeToContent, ...) are set here because the window is
        /// created by XamlReader.Parse.</summary>
        internal static string layout =>
              @"
<vsshell:DialogWindow xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
       xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
       xmlns:vsshell=""clr-namespace:Microsoft.VisualStudio.PlatformUI;assembly=Microsoft.VisualStudio.Shell.15.0""
       xmlns:imaging=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.Imaging""
       xmlns:catalog=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.ImageCatalog"" " + @"
    xmlns:shell=""clr-namespace:Microsoft.VisualStudio.Shell;assembly=Microsoft.VisualStudio.Shell.15.0""
    Width=""480"" SizeToContent=""Height"" ResizeMode=""NoResize"" WindowStartupLocation=""CenterOwner"" ShowInTaskbar=""False""
    HasMinimizeButton=""False"" HasMaximizeButton=""False""
    Background=""{DynamicResource {x:Static vsshell:ThemedDialogColors.WindowPanelBrushKey}}""
    Foreground=""{DynamicResource {x:Static vsshell:ThemedDialogColors.WindowPanelTextBrushKey}}"">
  <StackPanel Margin=""16"">
    <Label Content=""_Name"" Target=""{Binding ElementName=NameBox}"" Padding=""0,0,0,4""
           Foreground=""{DynamicResource {x:Static vsshell:ThemedDialogColors.WindowPanelTextBrushKey}}""/>
    <TextBox x:Name=""NameBox"" Padding=""3"" Margin=""0,0,0,12"" Style=""{DynamicResource {x:Static shell:VsResourceKeys.TextBoxStyleKey}}""/>
    <Label Content=""More F# Interactive _options for this session"" Target=""{Binding ElementName=OptionsBox}"" Padding=""0,0,0,4""
           Foreground=""{DynamicResource {x:Static vsshell:ThemedDialogColors.WindowPanelTextBrushKey}}""/>
    <TextBox x:Name=""OptionsBox"" Padding=""3"" FontFamily=""Consolas"" Style=""{DynamicResource {x:Static shell:VsResourceKeys.TextBoxStyleKey}}""/>
    <TextBlock x:Name=""Note"" TextWrapping=""Wrap"" Opacity=""0.75"" Margin=""0,4,0,0""
               Text=""As on the dotnet fsi command line, for example --langversion:preview. The options in the settings apply to all the sessions.""/>
    <StackPanel Orientation=""Horizontal"" HorizontalAlignment=""Right"" Margin=""0,16,0,0"">
      <Button x:Name=""OkButton"" IsDefault=""True"" MinWidth=""80"" Margin=""0,0,8,0"" Padding=""8,3""
              Style=""{DynamicResource {x:Static shell:VsResourceKeys.ButtonStyleKey}}""/>
      <Button Content=""Cancel"" IsCancel=""True"" MinWidth=""80"" Padding=""8,3""
              Style=""{DynamicResource {x:Static shell:VsResourceKeys.ButtonStyleKey}}""/>
    </StackPanel>
  </StackPanel>
</vsshell:DialogWindow>";
    }
}
