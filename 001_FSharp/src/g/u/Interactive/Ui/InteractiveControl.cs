/*
 * Holds the tool window's whole visual tree as one XAML string, next to a static integer field.
 * The markup has no x:Class, so none of it is wired to handlers here: once a XAML reader turns the
 * string into a Grid tree, the buttons, toggles, text blocks and host elements are reached by
 * their x:Name values. Every resource key the markup uses must be in scope where it is parsed. The
 * layout stacks a toolbar, a body and an input area, with overlays drawn on top, and starts with
 * the find bar, values panel, edit banner and drop overlay all collapsed. The root grid's resources
 * hold the palette's brushes and the named styles that the markup and the cell views look up.
 */
namespace g.u.Interactive.Ui
{
    /// <summary>
    /// Static and internal, so it carries no per-window state: the markup string and the counter
    /// are shared by everything in this assembly that uses them.
    /// </summary>
    internal static class InteractiveControl
    {
        internal static readonly string WindowXaml =
            @"
<Grid " + @"xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
       xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
       xmlns:vsshell=""clr-namespace:Microsoft.VisualStudio.PlatformUI;assembly=Microsoft.VisualStudio.Shell.15.0""
       xmlns:imaging=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.Imaging""
       xmlns:catalog=""clr-namespace:Microsoft.VisualStudio.Imaging;assembly=Microsoft.VisualStudio.ImageCatalog"" " + @" Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBackgroundBrushKey}}""
      TextElement.Foreground=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowTextBrushKey}}"">
  <!-- The keys the markup and the cell views look up: the palette's brushes and the named styles. -->
  <Grid.Resources>
    <ResourceDictionary xmlns:ui=""clr-namespace:FSharp.Interactive.Ui;assembly=FSharp.Interactive"">
      <x:Static x:Key=""fsi.Background"" Member=""ui:Palette.Background""/>
      <x:Static x:Key=""fsi.Foreground"" Member=""ui:Palette.Foreground""/>
      <x:Static x:Key=""fsi.Accent"" Member=""ui:Palette.Accent""/>
      <x:Static x:Key=""fsi.Dim"" Member=""ui:Palette.Dim""/>
      <x:Static x:Key=""fsi.CellBorder"" Member=""ui:Palette.CellBorder""/>
      <Style x:Key=""ToolButton"" TargetType=""Button"">
        <Setter Property=""Background"" Value=""Transparent""/>
        <Setter Property=""BorderThickness"" Value=""0""/>
        <Setter Property=""Padding"" Value=""4,2""/>
        <Setter Property=""Margin"" Value=""1,0""/>
      </Style>
      <Style x:Key=""ToolToggle"" TargetType=""ToggleButton"">
        <Setter Property=""Background"" Value=""Transparent""/>
        <Setter Property=""BorderThickness"" Value=""0""/>
        <Setter Property=""Padding"" Value=""4,2""/>
        <Setter Property=""Margin"" Value=""1,0""/>
      </Style>
      <Style x:Key=""CellAction"" TargetType=""Button"">
        <Setter Property=""Background"" Value=""Transparent""/>
        <Setter Property=""BorderThickness"" Value=""0""/>
        <Setter Property=""Padding"" Value=""2""/>
      </Style>
      <Style x:Key=""Link"" TargetType=""Button"">
        <Setter Property=""Foreground"" Value=""{DynamicResource fsi.Accent}""/>
        <Setter Property=""Cursor"" Value=""Hand""/>
        <Setter Property=""Template"">
          <Setter.Value>
            <ControlTemplate TargetType=""Button""><ContentPresenter/></ControlTemplate>
          </Setter.Value>
        </Setter>
      </Style>
      <Style x:Key=""Chip"" TargetType=""Button"">
        <Setter Property=""Foreground"" Value=""{DynamicResource fsi.Foreground}""/>
        <Setter Property=""Background"" Value=""Transparent""/>
        <Setter Property=""BorderBrush"" Value=""{DynamicResource fsi.CellBorder}""/>
        <Setter Property=""Padding"" Value=""6,0""/>
      </Style>
      <Style x:Key=""InputBox"" TargetType=""TextBox"">
        <Setter Property=""Background"" Value=""{DynamicResource fsi.Background}""/>
        <Setter Property=""Foreground"" Value=""{DynamicResource fsi.Foreground}""/>
        <Setter Property=""CaretBrush"" Value=""{DynamicResource fsi.Foreground}""/>
        <Setter Property=""BorderBrush"" Value=""{DynamicResource fsi.CellBorder}""/>
      </Style>
      <Style x:Key=""TableHeader"" TargetType=""DataGridColumnHeader"">
        <Setter Property=""Background"" Value=""{DynamicResource fsi.Background}""/>
        <Setter Property=""Foreground"" Value=""{DynamicResource fsi.Foreground}""/>
        <Setter Property=""BorderBrush"" Value=""{DynamicResource fsi.CellBorder}""/>
        <Setter Property=""BorderThickness"" Value=""0,0,1,1""/>
        <Setter Property=""Padding"" Value=""6,2""/>
        <Setter Property=""FontWeight"" Value=""SemiBold""/>
      </Style>
      <Style x:Key=""TableCell"" TargetType=""DataGridCell"">
        <Setter Property=""Foreground"" Value=""{DynamicResource fsi.Foreground}""/>
        <Setter Property=""BorderThickness"" Value=""0""/>
      </Style>
    </ResourceDictionary>
  </Grid.Resources>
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
        <Button x:Name=""RunButton"" AutomationProperties.Name=""Run"" Style=""{StaticResource ToolButton}"" ToolTip=""Run the input"">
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
        <ToggleButton x:Name=""NotebookToggle"" AutomationProperties.Name=""Notebook"" Style=""{StaticResource ToolToggle}""
                      ToolTip=""Notebook mode: Run again runs a cell in its place, and cells can run to here, move and be deleted"">
          <StackPanel Orientation=""Horizontal"">
            <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.EditNotebook}"" Width=""16"" Height=""16""/>
            <TextBlock Text=""Notebook"" Margin=""4,0,2,0"" VerticalAlignment=""Center""/>
          </StackPanel>
        </ToggleButton>
        <Button x:Name=""NewSessionButton"" AutomationProperties.Name=""New session"" Style=""{StaticResource ToolButton}""
                ToolTip=""New session: another F# Interactive process, in its own window"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.NewWindow}"" Width=""16"" Height=""16""/>
        </Button>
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
    <!-- Find in the transcript (Ctrl+F). -->
    <Border x:Name=""FindBar"" Grid.Column=""0"" HorizontalAlignment=""Right"" VerticalAlignment=""Top"" Margin=""0,6,24,0"" Padding=""6,4,4,4""
            Visibility=""Collapsed"" CornerRadius=""4"" BorderThickness=""1""
            Background=""{DynamicResource {x:Static vsshell:EnvironmentColors.ToolWindowBackgroundBrushKey}}"" BorderBrush=""{DynamicResource fsi.CellBorder}"">
      <Border.Effect><DropShadowEffect BlurRadius=""8"" ShadowDepth=""1"" Opacity=""0.35""/></Border.Effect>
      <StackPanel Orientation=""Horizontal"">
        <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Search}"" Width=""14"" Height=""14"" Margin=""0,0,6,0"" VerticalAlignment=""Center""/>
        <TextBox x:Name=""FindBox"" Width=""200"" VerticalAlignment=""Center"" Padding=""2,1"" AutomationProperties.Name=""Find in the transcript""
                 Background=""{DynamicResource fsi.Background}"" Foreground=""{DynamicResource fsi.Foreground}""
                 CaretBrush=""{DynamicResource fsi.Foreground}"" BorderBrush=""{DynamicResource fsi.CellBorder}""/>
        <TextBlock x:Name=""FindCount"" MinWidth=""72"" Margin=""8,0,4,0"" VerticalAlignment=""Center"" FontSize=""11"" Foreground=""{DynamicResource fsi.Dim}""/>
        <Button x:Name=""FindPrevious"" AutomationProperties.Name=""Previous match"" Style=""{StaticResource ToolButton}"" ToolTip=""Previous match (Shift+Enter)"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.GlyphUp}"" Width=""14"" Height=""14""/>
        </Button>
        <Button x:Name=""FindNext"" AutomationProperties.Name=""Next match"" Style=""{StaticResource ToolButton}"" ToolTip=""Next match (Enter)"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.GlyphDown}"" Width=""14"" Height=""14""/>
        </Button>
        <Button x:Name=""FindClose"" AutomationProperties.Name=""Close find"" Style=""{StaticResource ToolButton}"" ToolTip=""Close (Esc)"">
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Close}"" Width=""12"" Height=""12""/>
        </Button>
      </StackPanel>
    </Border>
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
    <Grid>
    <Grid Margin=""0,4,0,2"">
      <Grid.ColumnDefinitions>
        <ColumnDefinition Width=""Auto""/>
        <ColumnDefinition Width=""*""/>
        <ColumnDefinition Width=""Auto""/>
      </Grid.ColumnDefinitions>
      <Grid.RowDefinitions>
        <RowDefinition Height=""Auto""/>
        <RowDefinition Height=""*""/>
        <RowDefinition Height=""Auto""/>
      </Grid.RowDefinitions>
      <!-- Notebook mode: the input box has the code of a cell, to run in its place. -->
      <Border x:Name=""EditBanner"" Grid.Row=""0"" Grid.ColumnSpan=""3"" Margin=""28,0,8,4"" Padding=""8,2"" CornerRadius=""3"" Visibility=""Collapsed""
              BorderThickness=""1"" BorderBrush=""{DynamicResource fsi.Accent}"">
        <DockPanel>
          <Button x:Name=""EditCancel"" DockPanel.Dock=""Right"" Style=""{StaticResource Link}"" Content=""Cancel"" FontSize=""11"" VerticalAlignment=""Center""
                  ToolTip=""Stop editing the cell (Esc)""/>
          <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Edit}"" Width=""14"" Height=""14"" Margin=""0,0,6,0"" VerticalAlignment=""Center""/>
          <TextBlock x:Name=""EditText"" FontSize=""11"" VerticalAlignment=""Center"" Foreground=""{DynamicResource fsi.Foreground}"" TextTrimming=""CharacterEllipsis""/>
        </DockPanel>
      </Border>
      <TextBlock x:Name=""Prompt"" Grid.Row=""1"" Text=""&#x276F;"" Margin=""10,1,6,0"" VerticalAlignment=""Top"" FontWeight=""Bold"" Foreground=""{DynamicResource fsi.Accent}""/>
      <ContentControl x:Name=""EditorHost"" Grid.Row=""1"" Grid.Column=""1"" Focusable=""False""/>
      <Button x:Name=""SendButton"" AutomationProperties.Name=""Send"" Grid.Row=""1"" Grid.Column=""2"" Style=""{StaticResource ToolButton}"" Margin=""4,0,6,0"" VerticalAlignment=""Top"" ToolTip=""Run the input (Ctrl+Enter runs it also when it is not complete)"">
        <imaging:CrispImage Moniker=""{x:Static catalog:KnownMonikers.Run}"" Width=""16"" Height=""16""/>
      </Button>
      <DockPanel Grid.Row=""2"" Grid.ColumnSpan=""3"" Margin=""28,2,8,0"">
        <TextBlock x:Name=""Directory"" DockPanel.Dock=""Right"" FontSize=""11"" Foreground=""{DynamicResource fsi.Dim}"" TextTrimming=""CharacterEllipsis"" MaxWidth=""360"" Margin=""12,0,0,0""/>
        <TextBlock x:Name=""Hints"" FontSize=""11"" Foreground=""{DynamicResource fsi.Dim}"" TextTrimming=""CharacterEllipsis""
                   Text=""Enter run &#x00B7; Shift+Enter new line &#x00B7; Ctrl+Enter run anyway &#x00B7; &#x2191;&#x2193; history &#x00B7; Esc clear""/>
      </DockPanel>
    </Grid>
    <!-- The grip on the top edge: drag it to make the input box taller or shorter; double-click it to size the box to the code. -->
    <Thumb x:Name=""InputGrip"" Height=""7"" VerticalAlignment=""Top"" Cursor=""SizeNS"" AutomationProperties.Name=""Resize the input box""
           ToolTip=""Drag to resize the input box. Double-click: size it to the code."">
      <Thumb.Template>
        <ControlTemplate TargetType=""Thumb"">
          <Border Background=""Transparent"">
            <Rectangle x:Name=""Bar"" Width=""40"" Height=""3"" RadiusX=""1.5"" RadiusY=""1.5"" HorizontalAlignment=""Center"" VerticalAlignment=""Center""
                       Fill=""{DynamicResource fsi.Dim}"" Opacity=""0""/>
          </Border>
          <ControlTemplate.Triggers>
            <Trigger Property=""IsMouseOver"" Value=""True""><Setter TargetName=""Bar"" Property=""Opacity"" Value=""0.6""/></Trigger>
            <Trigger Property=""IsDragging"" Value=""True""><Setter TargetName=""Bar"" Property=""Opacity"" Value=""1""/></Trigger>
          </ControlTemplate.Triggers>
        </ControlTemplate>
      </Thumb.Template>
    </Thumb>
    </Grid>
  </Border>

  <!-- Files dragged over the window: what a drop does. -->
  <Border x:Name=""DropOverlay"" Grid.RowSpan=""3"" Visibility=""Collapsed"" IsHitTestVisible=""False"" Margin=""4"" CornerRadius=""6""
          BorderThickness=""2"" BorderBrush=""{DynamicResource fsi.Accent}"">
    <Border.Background><SolidColorBrush Color=""#000000"" Opacity=""0.3""/></Border.Background>
    <Border HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Padding=""18,12"" CornerRadius=""6"" BorderThickness=""1""
            BorderBrush=""{DynamicResource fsi.Accent}"" Background=""{DynamicResource fsi.Background}"">
      <TextBlock x:Name=""DropText"" FontSize=""14"" Foreground=""{DynamicResource fsi.Foreground}"" TextAlignment=""Center""/>
    </Border>
  </Border>
</Grid>
";

        /// <summary>
        /// A plain static int with no initializer, so it starts at 0. It is not readonly, so any
        /// code in the assembly can change it, and that change is seen by every window in the
        /// AppDomain because the value is shared, not per window.
        /// </summary>
        internal static int Revision;
    }
}
