/*
 * Builds the per-cell interface pieces of an interactive notebook view as F# function objects that
 * the rest of the view calls: a context menu for the cell's more button, a toolbar that copies or
 * opens the cell's output, and a key handler for the cell's input box. Every action object holds a
 * CellRenderer, reading the cell from it and calling one of its services (notebookCheck,
 * runToHereAction, moveAction, deleteAction, openTextAction, provideInputAction). Adapter classes
 * turn curried F# callbacks into WPF delegates such as RoutedEventHandler and KeyEventHandler.
 * Paired subscriber and unsubscriber classes add and remove those delegates on a button, menu item
 * or text box. A handler can be removed only with the same delegate instance that was added, so
 * callers must keep the delegate they attached.
 */
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Imaging;
using Microsoft.VisualStudio.Imaging.Interop;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static FSharp.Interactive.Ui.Controls;

namespace FSharp.Interactive.Ui {
    public static partial class CellView
    {
        internal sealed partial class ClickHandlerFactory2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>>, RoutedEventHandler>
        {
            /// <summary>
            /// Turns a curried F# callback (sender, then args) into a RoutedEventHandler by
            /// wrapping it in a GenericCallbackInvoker and binding to that object's Invoke method.
            /// Each call builds a new wrapper, so two conversions of the same callback give unequal
            /// delegates, and only the exact one returned here can later be unsubscribed.
            /// </summary>
            public override RoutedEventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                return new RoutedEventHandler(new CellView.GenericCallbackInvoker(callback).Invoke);
            }

            /// <summary>
            /// The factory holds no state, so this one shared instance serves every conversion.
            /// </summary>
            internal static readonly CellView.ClickHandlerFactory2 Instance = new CellView.ClickHandlerFactory2();
        }
    
        /// <summary>
        /// Runs when the cell's more button is clicked and builds a fresh context menu each time.
        /// Because of this, the enabled flags reflect the cell's status and code at the moment of
        /// the click, not when the button was created.
        /// </summary>
        internal sealed class CellMenuBuilder : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Cell context whose cell supplies the status and code checks and whose services
            /// receive the chosen menu action.
            /// </summary>
            public CellView.CellRenderer @this;
    
            /// <summary>
            /// Button the menu opens below; it is set as the PlacementTarget, so Placement.Bottom
            /// is measured from this button.
            /// </summary>
            public System.Windows.Controls.Button more;
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventArgs _arg7)
            {
                // A new menu is created per click, so items from an earlier click never
                // accumulate.
                System.Windows.Controls.ContextMenu menu = Controls.contextMenu();
                menu.PlacementTarget = this.more;
                menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                // Run items need both flags; for example, a finished cell with code "x + 1"
                // enables them, while a finished cell with empty or null code, or any unfinished
                // cell, disables them.
                bool finished = this.@this.cell.State.IsFinished;
                bool hasCode = !System.String.IsNullOrEmpty(this.@this.cell.code);
                // notebookCheck is called with unit (null). When it returns false, the menu holds
                // only the delete item, with no run or move items and no separators.
                if (this.@this.services.notebookCheck.Invoke(null))
                {
                    // Both run items share the same enabled rule and reach the same service,
                    // differing only in the restart flag that their action objects pass.
                    CellView.AddMenuItem(menu, "Run to here", finished && hasCode, new CellView.RunToHereAction(this.@this));
                    CellView.AddMenuItem(menu, "Restart and run to here", finished && hasCode, new CellView.RestartAndRunAction(this.@this));
                    menu.Items.Add(new System.Windows.Controls.Separator());
                    // Move items are always enabled, even while the cell is still running, unlike
                    // the run and delete items.
                    CellView.AddMenuItem(menu, "Move up", true, new CellView.MoveUpAction(this.@this));
                    CellView.AddMenuItem(menu, "Move down", true, new CellView.MoveDownAction(this.@this));
                    // Trailing separator sets the notebook-only items apart from the delete item
                    // that follows.
                    menu.Items.Add(new System.Windows.Controls.Separator());
                }
                // Delete is shown in every mode but is enabled only when the cell's status is
                // finished; the cell's code does not matter here.
                CellView.AddMenuItem(menu, "Delete the cell", finished, new CellView.DeleteCellAction(this.@this));
                // Opening the menu comes last, after every item has been added. The null return is
                // F# unit.
                menu.IsOpen = true;
                return null;
            }
        }
    
        /// <summary>
        /// Adds a handler to a menu item's Click event. It is paired with ClickUnsubscriber, which
        /// removes the handler from the same item.
        /// </summary>
        internal sealed class ClickSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.MenuItem Target;
    
            internal ClickSubscriber(System.Windows.Controls.MenuItem target)
            {
                this.Target = target;
            }
    
            /// <summary>
            /// Returns unit (null); the delegate is added as given, with no wrapping.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                Target.Click += eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Removes a Click handler from the menu item; this takes effect only for the same delegate
        /// instance that ClickSubscriber added.
        /// </summary>
        internal sealed class ClickUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.MenuItem Target;
    
            internal ClickUnsubscriber(System.Windows.Controls.MenuItem target)
            {
                this.Target = target;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                Target.Click -= eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Holds a curried F# callback and exposes Invoke with the (sender, RoutedEventArgs) shape,
        /// so its Invoke method can be bound as a RoutedEventHandler.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class RoutedEventForwarder2
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
    
            public RoutedEventForwarder2(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
    
            /// <summary>
            /// Passes sender and args in one InvokeFast call instead of applying the curried
            /// function one argument at a time; the unit result is discarded because the handler
            /// returns void.
            /// </summary>
            internal void Invoke(object sender, System.Windows.RoutedEventArgs e)
            {
                FSharpFunc<object, System.Windows.RoutedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
    
        /// <summary>
        /// Stateless converter from a curried callback to a RoutedEventHandler bound to a new
        /// RoutedEventForwarder2. Each call makes a new delegate, so keep the result if it must be
        /// removed later.
        /// </summary>
        [System.Serializable]
        internal sealed class ForwarderFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>>, System.Windows.RoutedEventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal ForwarderFactory() { }
    
            public override System.Windows.RoutedEventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return new System.Windows.RoutedEventHandler(new CellView.RoutedEventForwarder2(callback).Invoke);
            }

            /// <summary>
            /// Single shared instance; the factory has no fields.
            /// </summary>
            internal static readonly CellView.ForwarderFactory Instance = new CellView.ForwarderFactory();
        }
    
        /// <summary>
        /// Adapts a unit-to-unit action into a handler that takes RoutedEventArgs and ignores them,
        /// so a plain action can serve as a click callback.
        /// </summary>
        [System.Serializable]
        internal sealed class ActionEventHandler : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> action;
    
            internal ActionEventHandler(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> action)
            {
                this.action = action;
            }
    
            /// <summary>
            /// The event args are dropped; the action is always invoked with unit (null), and its
            /// unit result is returned.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventArgs _arg6) {
                return this.action.Invoke(null);
            }
        }
    
        /// <summary>
        /// Calls runToHereAction with this cell and false. RestartAndRunAction passes true to the
        /// same service, and that flag is the only difference between the two menu items.
        /// </summary>
        [System.Serializable]
        internal sealed class RunToHereAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal RunToHereAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                return FSharpFunc<Cell, bool>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.runToHereAction, this.@this.cell, false);
            }
        }
    
        /// <summary>
        /// Same call as RunToHereAction but with true as the second argument, the value behind the
        /// "Restart and run to here" item.
        /// </summary>
        [System.Serializable]
        internal sealed class RestartAndRunAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal RestartAndRunAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                return FSharpFunc<Cell, bool>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.runToHereAction, this.@this.cell, true);
            }
        }
    
        /// <summary>
        /// Calls moveAction with this cell and -1; MoveDownAction passes +1. The signed offset is
        /// the only thing that tells the two menu items apart.
        /// </summary>
        [System.Serializable]
        internal sealed class MoveUpAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal MoveUpAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                return FSharpFunc<Cell, int>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.moveAction, this.@this.cell, -1);
            }
        }
    
        /// <summary>
        /// Passes +1 to moveAction, the counterpart of MoveUpAction's -1.
        /// </summary>
        [System.Serializable]
        internal sealed class MoveDownAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal MoveDownAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                return FSharpFunc<Cell, int>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.moveAction, this.@this.cell, 1);
            }
        }
    
        /// <summary>
        /// Hands the cell to deleteAction. The menu enables this item only when the cell's status
        /// is finished.
        /// </summary>
        [System.Serializable]
        internal sealed class DeleteCellAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal DeleteCellAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                return this.@this.services.deleteAction.Invoke(this.@this.cell);
            }
        }
    
        /// <summary>
        /// Adds a handler to the more button's Click event; MoreButtonUnsubscriber removes it from
        /// the same button.
        /// </summary>
        internal sealed class MoreButtonSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.Button more;
    
            internal MoreButtonSubscriber(System.Windows.Controls.Button more)
            {
                this.more = more;
            }
    
            /// <summary>
            /// Attaches the given delegate unchanged; to detach it, pass the same instance to
            /// MoreButtonUnsubscriber.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.more.Click += eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Removes a Click handler from the more button; this works only for the same delegate
        /// instance that was added.
        /// </summary>
        internal sealed class MoreButtonUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.Button more;
    
            internal MoreButtonUnsubscriber(System.Windows.Controls.Button more)
            {
                this.more = more;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.more.Click -= eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Same forwarding shape as RoutedEventForwarder2: keeps a curried callback and exposes a
        /// RoutedEventHandler-shaped Invoke for binding as a delegate.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class OpenAllForwarder
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
    
            public OpenAllForwarder(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
    
            /// <summary>
            /// Forwards sender and args to the callback in a single InvokeFast call.
            /// </summary>
            internal void Invoke(object sender, System.Windows.RoutedEventArgs e)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, System.Windows.RoutedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
    
        /// <summary>
        /// Converts a curried callback into a RoutedEventHandler bound to a new OpenAllForwarder,
        /// one new delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class OpenAllForwarderFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>>, System.Windows.RoutedEventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal OpenAllForwarderFactory() { }
    
            public override System.Windows.RoutedEventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return new System.Windows.RoutedEventHandler(new CellView.OpenAllForwarder(callback).Invoke);
            }

            internal static readonly CellView.OpenAllForwarderFactory Instance = new CellView.OpenAllForwarderFactory();
        }
    
        /// <summary>
        /// Click handler that ignores its args and calls RenderCodeInlines with the cell context,
        /// the stored paragraph and null as the third argument.
        /// </summary>
        [System.Serializable]
        internal sealed class CodeMoreClickHandler : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
    
            /// <summary>
            /// Paragraph passed to RenderCodeInlines on each click; it must be set before the
            /// handler first runs.
            /// </summary>
            public System.Windows.Documents.Paragraph OutputParagraph;
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventArgs _arg8) {
                CellView.RenderCodeInlines(this.@this, this.OutputParagraph, null);
                return null;
            }
        }
    
        /// <summary>
        /// Adds a handler to the openAll button's Click event; OpenAllUnsubscriber removes it from
        /// the same button.
        /// </summary>
        internal sealed class OpenAllSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.Button openAll;
    
            internal OpenAllSubscriber(System.Windows.Controls.Button openAll)
            {
                this.openAll = openAll;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.openAll.Click += eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Removes a Click handler from the openAll button; the delegate must be the instance that
        /// was added.
        /// </summary>
        internal sealed class OpenAllUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.Button openAll;
    
            internal OpenAllUnsubscriber(System.Windows.Controls.Button openAll)
            {
                this.openAll = openAll;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.openAll.Click -= eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Another forwarder with the same shape, holding a curried callback and exposing a
        /// RoutedEventHandler-shaped Invoke.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class OutputForwarder
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
    
            public OutputForwarder(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
    
            internal void Invoke(object sender, System.Windows.RoutedEventArgs e)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, System.Windows.RoutedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
    
        /// <summary>
        /// Converts a curried callback into a RoutedEventHandler bound to a new OutputForwarder;
        /// the shared instance has no state.
        /// </summary>
        [System.Serializable]
        internal sealed class OutputForwarderFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>>, System.Windows.RoutedEventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal OutputForwarderFactory() { }
    
            public override System.Windows.RoutedEventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return new System.Windows.RoutedEventHandler(new CellView.OutputForwarder(callback).Invoke);
            }

            internal static readonly CellView.OutputForwarderFactory Instance = new CellView.OutputForwarderFactory();
        }
    
        /// <summary>
        /// Opens the cell's plain-text output through openTextAction, named from the cell number.
        /// For cell 12 the name is "Output-12.txt". Invariant culture keeps the number's text the
        /// same whatever the user's regional settings are.
        /// </summary>
        [System.Serializable]
        internal sealed class OpenOutputClickHandler : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventArgs _arg9) {
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> b = this.@this.services.openTextAction;
                string c = "Output-";
                int a = this.@this.cell.number;
                // openTextAction takes the name first and the text second; the output text is read
                // now, at click time, not when the handler was built.
                return FSharpFunc<string, string>.InvokeFast<Microsoft.FSharp.Core.Unit>(b, c + a.ToString(null, System.Globalization.CultureInfo.InvariantCulture) + ".txt", this.@this.cell.Output.PlainText);
            }
        }
    
        /// <summary>
        /// Builds the small output toolbar: a horizontal panel with a copy button and an
        /// open-in-editor button. Each call returns a new panel, so each caller gets its own
        /// instance to place in the tree.
        /// </summary>
        [System.Serializable]
        internal sealed class OutputToolbarBuilder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Windows.Controls.StackPanel>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
    
            public override System.Windows.Controls.StackPanel Invoke(Microsoft.FSharp.Core.Unit unitVar) {
                System.Windows.Controls.StackPanel a;
                System.Windows.Controls.StackPanel b = new System.Windows.Controls.StackPanel();
                b.Orientation = System.Windows.Controls.Orientation.Horizontal;
                // Uses the code background colour, so the toolbar blends with the code area around
                // it.
                b.Background = Palette.CodeBackground;
                a = b;
                // actionButton receives an image moniker, a tooltip-style label and the action to
                // run; the order of adding sets the order from left to right.
                a.Children.Add(this.@this.actionButton(Microsoft.VisualStudio.Imaging.KnownMonikers.Copy, "Copy the output", new CellView.CopyOutputAction(this.@this)));
                a.Children.Add(this.@this.actionButton(Microsoft.VisualStudio.Imaging.KnownMonikers.OpenFile, "Open the output in an editor", new CellView.OpenOutputInEditorAction(this.@this)));
                return a;
            }
        }
    
        /// <summary>
        /// Copies the output's plain text to the clipboard at click time, so output that arrives
        /// after the toolbar was built is still included.
        /// </summary>
        [System.Serializable]
        internal sealed class CopyOutputAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal CopyOutputAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                Controls.copyToClipboard(this.@this.cell.Output.PlainText);
                return null;
            }
        }
    
        /// <summary>
        /// Same naming and call as OpenOutputClickHandler; for cell 3 it opens "Output-3.txt"
        /// holding the current plain-text output.
        /// </summary>
        [System.Serializable]
        internal sealed class OpenOutputInEditorAction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;

            internal OpenOutputInEditorAction(CellView.CellRenderer @this)
            {
                this.@this = @this;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> b = this.@this.services.openTextAction;
                string c = "Output-";
                int a = this.@this.cell.number;
                return FSharpFunc<string, string>.InvokeFast<Microsoft.FSharp.Core.Unit>(b, c + a.ToString(null, System.Globalization.CultureInfo.InvariantCulture) + ".txt", this.@this.cell.Output.PlainText);
            }
        }
    
        /// <summary>
        /// Attaches to PreviewKeyDown, the tunnelling event WPF raises before the TextBox handles
        /// the key. This lets InputKeyHandler claim Enter and Escape before the box acts on them.
        /// </summary>
        internal sealed class InputKeyDownAdder : Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.TextBox box;
    
            internal InputKeyDownAdder(System.Windows.Controls.TextBox box)
            {
                this.box = box;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.Input.KeyEventHandler eventDelegate) {
                this.box.PreviewKeyDown += eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Removes the PreviewKeyDown handler from the box; this takes effect only for the same
        /// delegate instance that was added.
        /// </summary>
        internal sealed class InputKeyDownRemover : Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.TextBox box;
    
            internal InputKeyDownRemover(System.Windows.Controls.TextBox box)
            {
                this.box = box;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.Input.KeyEventHandler eventDelegate) {
                this.box.PreviewKeyDown -= eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Holds a curried callback taking sender and KeyEventArgs, and exposes Invoke in
        /// KeyEventHandler form.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class KeyEventForwarder
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventArgs, Microsoft.FSharp.Core.Unit>> callback;
    
            public KeyEventForwarder(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
    
            /// <summary>
            /// Forwards sender and key args in one InvokeFast call; the unit result is discarded.
            /// </summary>
            internal void Invoke(object sender, System.Windows.Input.KeyEventArgs e)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, System.Windows.Input.KeyEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
    
        /// <summary>
        /// Converts a curried key callback into a KeyEventHandler bound to a new KeyEventForwarder,
        /// one new delegate per call.
        /// </summary>
        [System.Serializable]
        internal sealed class KeyDownHelpers : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventArgs, Microsoft.FSharp.Core.Unit>>, System.Windows.Input.KeyEventHandler>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal KeyDownHelpers() { }
    
            public override System.Windows.Input.KeyEventHandler Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventArgs, Microsoft.FSharp.Core.Unit>> callback) {
                return new System.Windows.Input.KeyEventHandler(new CellView.KeyEventForwarder(callback).Invoke);
            }

            internal static readonly CellView.KeyDownHelpers Instance = new CellView.KeyDownHelpers();
        }
    
        /// <summary>
        /// Key handler for the cell's input box. Enter submits the box's current text, Escape
        /// submits null, and every other key is left unhandled so normal typing still reaches the
        /// box.
        /// </summary>
        [System.Serializable]
        internal sealed class InputKeyHandler : Microsoft.FSharp.Core.FSharpFunc<System.Windows.Input.KeyEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
    
            /// <summary>
            /// Text box whose Text is read when Enter is pressed; it must be the same box the
            /// handler is attached to.
            /// </summary>
            public System.Windows.Controls.TextBox box;
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.Input.KeyEventArgs e) {
                switch (e.Key)
                {
                    case System.Windows.Input.Key.Enter:
                        // Marking the key handled before submitting stops Enter from reaching the
                        // TextBox and later handlers on the route, even if the action that follows
                        // throws.
                        e.Handled = true;
                        // The text is read at keypress time; an empty box submits an empty string,
                        // not null.
                        return FSharpFunc<Cell, string>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.provideInputAction, this.@this.cell, this.box.Text);
                    case System.Windows.Input.Key.Escape:
                        e.Handled = true;
                        // Null, rather than text, is how Escape differs from Enter: pressing Enter
                        // on an empty box sends an empty string, while Escape sends null.
                        return FSharpFunc<Cell, string>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.@this.services.provideInputAction, this.@this.cell, null);
                    default:
                        // Unhandled keys return unit and leave Handled unchanged, so the TextBox
                        // processes them as usual.
                        return null;
                }
            }
        }
    
        /// <summary>
        /// Attaches a handler to the box's Loaded event, which WPF raises once the element is in
        /// the visual tree. InputEventRemover detaches it.
        /// </summary>
        internal sealed class InputEventAdder : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.TextBox box;
    
            internal InputEventAdder(System.Windows.Controls.TextBox box)
            {
                this.box = box;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.box.Loaded += eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Detaches a Loaded handler from the box; the delegate must be the instance that was
        /// added.
        /// </summary>
        internal sealed class InputEventRemover : Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventHandler, Microsoft.FSharp.Core.Unit>
        {
            public System.Windows.Controls.TextBox box;
    
            internal InputEventRemover(System.Windows.Controls.TextBox box)
            {
                this.box = box;
            }
    
            public override Microsoft.FSharp.Core.Unit Invoke(System.Windows.RoutedEventHandler eventDelegate) {
                this.box.Loaded -= eventDelegate;
                return null;
            }
        }
    
        /// <summary>
        /// Holds a curried callback and exposes a RoutedEventHandler-shaped Invoke, for binding to
        /// events such as Loaded.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class OutputLoadedForwarder
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
    
            public OutputLoadedForwarder(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<System.Windows.RoutedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
    
            /// <summary>
            /// Forwards sender and args to the callback in one InvokeFast call and drops the unit
            /// result.
            /// </summary>
            internal void Invoke(object sender, System.Windows.RoutedEventArgs e)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, System.Windows.RoutedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
    }
}
