/*
 * Attaches one CellBar to each F# document view and keeps it current by relaying layout, cell
 * replacement, settings and session notifications to it. The bar is stored in the view's property
 * bag. Each global observable subscription is wrapped as an F# function that returns null as Unit,
 * and all four are disposed together when the view closes.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Threading;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;
using FSharp.Interactive;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace FSharp.Interactive.Editor
{
    /// <summary>
    /// Attaches a CellBar to every F# document view.
    /// </summary>
    [Export(typeof(IWpfTextViewCreationListener))]
    [ContentType("F#")]
    [TextViewRole(PredefinedTextViewRoles.Document)]
    [Serializable]
    internal class CellBarListener : IWpfTextViewCreationListener
    {
        /// <summary>
        /// Runs once per F# document view that the editor creates, and wires that view's bar to
        /// every change source.
        /// </summary>
        void IWpfTextViewCreationListener.TextViewCreated(IWpfTextView view)
        {
            // Keying the property on typeof(CellBar) means a view never gets a second bar, even if
            // this runs again for the same view.
            var bar = view.Properties.GetOrCreateSingletonProperty(
                typeof(CellBar), () => new CellBar(view));

            // Redraw the bars when the view scrolls/relayouts
            view.LayoutChanged += (sender, args) => bar.Render();

            // Subscribe to cell replacement events
            var replacedSub = CommonExtensions.SubscribeToObservable(
                CellBar.ReplacedEvent,
                FSharpFunc<Tuple<Cell, Cell>, Unit>.FromConverter(args => { bar.OnCellReplaced(args.Item1, args.Item2); return null; }));

            // Subscribe to settings changes (down arrow toggle etc.)
            var settingsSub = CommonExtensions.SubscribeToObservable(
                Settings.Changed,
                FSharpFunc<Settings.Values, Unit>.FromConverter(_ => { bar.OnAppearanceChanged(); return null; }));

            // Subscribe to session changes (status bar badges)
            var sessionSub = CommonExtensions.SubscribeToObservable(
                CellBar.SessionChangedEvent,
                FSharpFunc<Unit, Unit>.FromConverter(_ => { bar.OnSessionChanged(); return null; }));

            // Subscribe to sessions list changes (e.g. reconnects clear exception)
            var sessionsListSub = CommonExtensions.SubscribeToObservable(
                Sessions.Changed,
                FSharpFunc<Unit, Unit>.FromConverter(_ => { bar.OnSessionChanged(); return null; }));

            // Unsubscribe when view closes
            var disposables = new[] { replacedSub, settingsSub, sessionSub, sessionsListSub };
            // The four streams are global and outlive any single view, so disposing them here
            // stops closed views' bars from still receiving events.
            view.Closed += (sender, args) =>
            {
                foreach (var d in disposables)
                    d.Dispose();
            };
        }
    }
}
