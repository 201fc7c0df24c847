/*
 * Stores the tool window's whole WPF layout as one XAML string, which the static constructor
 * builds once and a read-only field exposes for parsing at runtime. The markup is a three-row
 * grid. The first row is an auto-sized toolbar with command buttons, two toggles and a status
 * badge docked right. The star-sized middle row holds the transcript host beside a values pane
 * that starts hidden. The last auto-sized row is the input area, with a prompt, an editor host, a
 * send button and a hint line. The transcript, editor and values hosts are empty, so their content
 * has to be set into them after loading.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.PlatformUI;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Tagging;

namespace g.l.Interactive.Ui
{
  /// <summary>Holds the interactive window's WPF content as XAML text, parsed at runtime.</summary>
  internal static class InteractiveControl
  {
    /// <summary>
    /// This field is assigned exactly once, in the static constructor, and every reader sees the
    /// same text. The markup defines no resources of its own. The StaticResource lookups for
    /// ToolButton and ToolToggle must resolve from resources in scope where the text is parsed, or
    /// the parse throws. DynamicResource keys such as fsi.Background, fsi.Dim and fsi.Accent just
    /// leave their properties unset until a matching resource appears. The clr-namespace mappings
    /// name the Shell.15.0, Imaging and ImageCatalog assemblies, which must be loadable when the
    /// text is parsed.
    /// </summary>
    internal static readonly string XamlLayout;

    internal static int LayoutRevision;

    /// <summary>
    /// The runtime calls this once, before the first access to any static member of the class.
    /// Apart from a field initializer, it is the only place where a static readonly field may be
    /// assigned. Building the string here means it is assembled a single time, and every later read
    /// returns that same instance instead of concatenating anew.
    /// </summary>
    static InteractiveControl()
    {
      // Most of this is a verbatim string, where a doubled quote stands for one quote character.
      // The Background attribute alone is a regular string joined with +, so it escapes quotes
      // with a backslash and ends its line with an explicit carriage return and line feed. Each
      // x:Name registers in the root grid's name scope, so after parsing, FindName on that name
      // returns the element, and any lookup by an old name finds nothing.
      // AutomationProperties.Name gives the icon-only buttons names for screen readers. The values
      // pane starts hidden in three ways: its column width is 0, and both the splitter and the
      // panel are Collapsed, so showing it means changing all three.
      InteractiveControl.XamlLayout = @"
<Grid xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
       xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
       xmlns:vsshell=""clr-namespace:Microsoft.VisualStudio.PlatformUI;assembly=Microsoft.VisualStudio.Shell.15.0""
       xmlns:imaging=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.Imaging""
       xmlns:catalog=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.ImageCatalog"" " +
" Background=\"{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBackgroundBrushKey}}\"\r\n" +
@"      TextElement.Foreground=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowTextBrushKey}}"">
  <Grid.RowDefinitions>
    <RowDefinition Height=""Auto""/>
    <RowDefinition Height=""*""/>
    <RowDefinition Height=""Auto""/>
  </Grid.RowDefinitions>

  <Border Grid.Row=""0"" Padding=""4,3""
          Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.CommandBarGradientBeginBrushKey}}""
          BorderBrush=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBorderBrushKey}}"" BorderThickness=""0,0,0,1"">
    <DockPanel LastChildFill=""False"">
      <StackPanel Orientation=""Horizontal"" DockPanel.Dock=""Left"">
        <Button x:Name=""RunButton"" AutomationProperties.Name=""Run"" Style=""{StaticResource ToolButton}"" ToolTip=""Run the input (Enter)"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Run}"" Width=""16"" Height=""16""/>
        </Button>
        <Button x:Name=""StopButton"" AutomationProperties.Name=""Stop"" Style=""{StaticResource ToolButton}"" ToolTip=""Stop the running code"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Stop}"" Width=""16"" Height=""16""/>
        </Button>
        <Button x:Name=""ResetButton"" AutomationProperties.Name=""Reset"" Style=""{StaticResource ToolButton}"" ToolTip=""Reset: end the session and start a new one"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Restart}"" Width=""16"" Height=""16""/>
        </Button>
        <Button x:Name=""ClearButton"" AutomationProperties.Name=""Clear"" Style=""{StaticResource ToolButton}"" ToolTip=""Clear the transcript (the session keeps its values)"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.ClearWindowContent}"" Width=""16"" Height=""16""/>
        </Button>
        <Border Width=""1"" Margin=""4,3"" Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.CommandBarToolBarSeparatorBrushKey}}""/>
        <ToggleButton x:Name=""VariablesToggle"" AutomationProperties.Name=""Values"" Style=""{StaticResource ToolToggle}"" ToolTip=""Show the session's values"">
          <StackPanel Orientation=""Horizontal"">
            <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.LocalVariable}"" Width=""16"" Height=""16""/>
            <TextBlock Text=""Values"" Margin=""4,0,2,0"" VerticalAlignment=""Center""/>
          </StackPanel>
        </ToggleButton>
        <ToggleButton x:Name=""DebugToggle"" AutomationProperties.Name=""Debug"" Style=""{StaticResource ToolToggle}"" ToolTip=""Attach the debugger to the session: breakpoints in scripts stop the code you send"">
          <StackPanel Orientation=""Horizontal"">
            <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.DebugSelection}"" Width=""16"" Height=""16""/>
            <TextBlock Text=""Debug"" Margin=""4,0,2,0"" VerticalAlignment=""Center""/>
          </StackPanel>
        </ToggleButton>
        <Button x:Name=""MoreButton"" AutomationProperties.Name=""More"" Style=""{StaticResource ToolButton}"" ToolTip=""More"">
          <TextBlock Text=""&#x22EF;"" FontSize=""14"" Margin=""2,-3,2,0""/>
        </Button>
      </StackPanel>
      <Border x:Name=""StatusPill"" DockPanel.Dock=""Right"" CornerRadius=""9"" Padding=""8,1,10,2"" Margin=""4,0"" VerticalAlignment=""Center""
              Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.CommandBarMouseOverBackgroundBeginBrushKey}}"">
        <StackPanel Orientation=""Horizontal"">
          <Ellipse x:Name=""StatusDot"" Width=""8"" Height=""8"" VerticalAlignment=""Center"" Margin=""0,1,6,0""/>
          <TextBlock x:Name=""StatusText"" VerticalAlignment=""Center"" FontSize=""11""/>
        </StackPanel>
      </Border>
    </DockPanel>
  </Border>

  <Grid Grid.Row=""1"">
    <Grid.ColumnDefinitions>
      <ColumnDefinition Width=""*"" MinWidth=""120""/>
      <ColumnDefinition Width=""Auto""/>
      <ColumnDefinition x:Name=""ValuesColumn"" Width=""0""/>
    </Grid.ColumnDefinitions>
    <Border x:Name=""TranscriptHost"" Grid.Column=""0"" Background=""{DynamicResource fsi.Background}""/>
    <GridSplitter x:Name=""ValuesSplitter"" Grid.Column=""1"" Width=""5"" HorizontalAlignment=""Stretch"" Visibility=""Collapsed""
                  Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBackgroundBrushKey}}""/>
    <DockPanel x:Name=""ValuesPanel"" Grid.Column=""2"" Visibility=""Collapsed"" Background=""{DynamicResource fsi.Background}"">
      <Border DockPanel.Dock=""Top"" Padding=""8,4"" BorderThickness=""0,0,0,1"" BorderBrush=""{DynamicResource fsi.CellBorder}"">
        <DockPanel>
          <Button x:Name=""ValuesRefresh"" AutomationProperties.Name=""Refresh values"" DockPanel.Dock=""Right"" Style=""{StaticResource ToolButton}"" ToolTip=""Refresh"">
            <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Refresh}"" Width=""14"" Height=""14""/>
          </Button>
          <TextBlock Text=""Values"" FontWeight=""SemiBold"" VerticalAlignment=""Center"" Foreground=""{DynamicResource fsi.Foreground}""/>
        </DockPanel>
      </Border>
      <ScrollViewer VerticalScrollBarVisibility=""Auto"" HorizontalScrollBarVisibility=""Disabled"" Padding=""6,4"">
        <ContentControl x:Name=""ValuesList"" Focusable=""False""/>
      </ScrollViewer>
    </DockPanel>
  </Grid>

  <Border Grid.Row=""2"" x:Name=""InputArea"" BorderThickness=""0,1,0,0"" Background=""{DynamicResource fsi.Background}""
          BorderBrush=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBorderBrushKey}}"">
    <Grid Margin=""0,4,0,2"">
      <Grid.ColumnDefinitions>
        <ColumnDefinition Width=""Auto""/>
        <ColumnDefinition Width=""*""/>
        <ColumnDefinition Width=""Auto""/>
      </Grid.ColumnDefinitions>
      <Grid.RowDefinitions>
        <RowDefinition Height=""*""/>
        <RowDefinition Height=""Auto""/>
      </Grid.RowDefinitions>
      <TextBlock x:Name=""Prompt"" Text=""&#x276F;"" Margin=""10,1,6,0"" VerticalAlignment=""Top"" FontWeight=""Bold"" Foreground=""{DynamicResource fsi.Accent}""/>
      <ContentControl x:Name=""EditorHost"" Grid.Column=""1"" Focusable=""False""/>
      <Button x:Name=""SendButton"" AutomationProperties.Name=""Send"" Grid.Column=""2"" Style=""{StaticResource ToolButton}"" Margin=""4,0,6,0"" VerticalAlignment=""Top"" ToolTip=""Run (Enter; Ctrl+Enter runs unfinished code)"">
        <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Run}"" Width=""16"" Height=""16""/>
      </Button>
      <DockPanel Grid.Row=""1"" Grid.ColumnSpan=""3"" Margin=""28,2,8,0"">
        <TextBlock x:Name=""Directory"" DockPanel.Dock=""Right"" FontSize=""11"" Foreground=""{DynamicResource fsi.Dim}"" TextTrimming=""CharacterEllipsis"" MaxWidth=""360"" Margin=""12,0,0,0""/>
        <TextBlock x:Name=""Hints"" FontSize=""11"" Foreground=""{DynamicResource fsi.Dim}"" TextTrimming=""CharacterEllipsis""
                   Text=""Enter run &#x00B7; Shift+Enter new line &#x00B7; Ctrl+Enter run anyway &#x00B7; &#x2191;&#x2193; history &#x00B7; Esc clear""/>
      </DockPanel>
    </Grid>
  </Border>
</Grid>
";
    }
  }
}
