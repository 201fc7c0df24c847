/*
 * Static WPF colours, font settings and a change notification shared by the interactive window UI.
 * The brushes are created once, when the class is first used. The font, size, enable flag and
 * revision counter are writable fields, and Changed is the event to subscribe to when they change.
 */
namespace g.l.Interactive.Ui {

    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using System.Windows.Media;

    static class Palette {

        /// <summary>
        /// These brushes are never frozen here. Like any unfrozen WPF object, they belong to the
        /// thread that first runs this class's initialiser.
        /// </summary>
        internal static readonly SolidColorBrush WhiteBrush = new SolidColorBrush(Colors.White);
        internal static readonly SolidColorBrush BlackBrush = new SolidColorBrush(Colors.Black);
        internal static readonly SolidColorBrush BlueBrush = new SolidColorBrush(Colors.Blue);
        internal static readonly SolidColorBrush BrownBrush = new SolidColorBrush(Colors.Brown);
        internal static readonly SolidColorBrush GreenBrush = new SolidColorBrush(Colors.Green);
        /// <summary>
        /// Brushes with the same colour are separate instances, so changing one leaves its twin
        /// unchanged.
        /// </summary>
        internal static readonly SolidColorBrush BlackOutlineBrush = new SolidColorBrush(Colors.Black);
        internal static readonly SolidColorBrush BlackBorderBrush = new SolidColorBrush(Colors.Black);
        internal static readonly SolidColorBrush GrayBrush = new SolidColorBrush(Colors.Gray);
        internal static readonly SolidColorBrush TealBrush = new SolidColorBrush(Colors.Teal);
        internal static readonly SolidColorBrush GrayBorderBrush = new SolidColorBrush(Colors.Gray);
        internal static readonly SolidColorBrush RedBrush = new SolidColorBrush(Colors.Red);
        internal static readonly SolidColorBrush DarkOrangeBrush = new SolidColorBrush(Colors.DarkOrange);
        internal static readonly SolidColorBrush GreenAccentBrush = new SolidColorBrush(Colors.Green);
        internal static readonly SolidColorBrush RoyalBlueBrush = new SolidColorBrush(Colors.RoyalBlue);
        internal static readonly SolidColorBrush LightGrayBrush = new SolidColorBrush(Colors.LightGray);
        internal static readonly SolidColorBrush WhiteSmokeBrush = new SolidColorBrush(Colors.WhiteSmoke);
        internal static readonly SolidColorBrush GainsboroBrush = new SolidColorBrush(Colors.Gainsboro);
        internal static readonly SolidColorBrush WhiteSmokeAltBrush = new SolidColorBrush(Colors.WhiteSmoke);
        /// <summary>
        /// WPF treats the comma-separated list as fallbacks and uses the second family when the
        /// first is not installed.
        /// </summary>
        internal static FontFamily EditorFontFamily = new FontFamily("Cascadia Mono, Consolas");
        /// <summary>
        /// WPF font sizes are in device-independent units of 1/96 inch.
        /// </summary>
        internal static double FontSize = 13d;
        internal static bool IsEnabled = false;
        internal static readonly FSharpEvent<Unit> ChangedEventSource = new FSharpEvent<Unit>();
        /// <summary>
        /// Exposes the published side of the changed event held on
        /// global::FSharp.Interactive.Ui.Palette; subscribers receive a unit argument.
        /// </summary>
        internal static readonly IEvent<FSharpHandler<Unit>, Unit> Changed = global::FSharp.Interactive.Ui.Palette.changed.Publish;
        internal static int Revision;
    }
}
