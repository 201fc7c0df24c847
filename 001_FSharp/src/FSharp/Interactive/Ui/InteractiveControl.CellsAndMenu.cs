/*
 * Small function objects that the window code passes around to react to session and UI events. One
 * fills the values pane from a finished task. Several attach or detach handlers on a cell's
 * changed and output events, on menu-item clicks and on a find item, and others turn curried
 * callbacks into standard delegates. The rest run one window action such as saving, copying,
 * resetting, closing or opening the log. Event wiring always comes as an attach function, a detach
 * function and a factory that makes the delegate, so the same delegate can later be removed.
 * Stateful objects hold the host, a cell or a view in public fields that must be set before they
 * are invoked, and stateless ones share a single static instance.
 */
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FSharp.Interactive.Ui
{
    public static partial class InteractiveControl
    {
        internal sealed class ValuesUpdater
        {
            public InteractiveHost @this;

            internal void Invoke(Task<ValueInfo[]> t)
            {
                // Faulted is checked first because reading Result on a faulted task rethrows its
                // exception; the pane then shows an error message instead of a tree.
                if (t.IsFaulted)
                {
                    @this.valuesList.Content = Controls.text("Cannot read the values now.", Palette.Error);
                    return;
                }
                // An empty array shows a dim placeholder rather than an empty tree, so having zero
                // values and failing to read them look different.
                if (t.Result.Length == 0)
                {
                    @this.valuesList.Content = Controls.text("No values yet.", Palette.Dim);
                    return;
                }
                @this.valuesList.Content = ValueTree.create(@this.valueServices, t.Result);
            }
        }

        /// <summary>
        /// Together with ChangedEventRemover and ChangedHandlerFactory, lets a handler be attached
        /// to the cell's changed event and later removed by passing the same delegate back.
        /// </summary>
        internal sealed class AttachCodeChangeHandler : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            internal AttachCodeChangeHandler(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.changed.Publish.AddHandler(eventDelegate);
                // Null is how F#'s unit value is represented, so returning it ends the call with
                // no result; every unit-returning Invoke here does the same.
                return null;
            }
        }

        internal sealed class ChangedEventRemover : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            internal ChangedEventRemover(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.changed.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Holds a curried callback that takes the sender, then the args, and exposes it as a
        /// two-argument method that a delegate can point at.
        /// </summary>
        internal sealed class ChangedEventForwarder
        {
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public ChangedEventForwarder(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Unit args)
            {
                // InvokeFast applies both arguments in one call instead of first building the
                // partial function for the sender.
                FSharpFunc<object, Unit>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        /// <summary>
        /// Stateless, so one shared instance serves every subscription, but each call makes a fresh
        /// forwarder so every delegate wraps only its own callback.
        /// </summary>
        internal sealed class ChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            internal static readonly ChangedHandlerFactory Instance = new ChangedHandlerFactory();

            internal ChangedHandlerFactory()
            {
            }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                return new FSharpHandler<Unit>(new ChangedEventForwarder(callback).Invoke);
            }
        }

        /// <summary>
        /// Refreshes one cell view, then gives its input focus while the cell has a pending
        /// question and scrolls to the end when the window is pinned to the bottom; all three
        /// fields must be set before Invoke.
        /// </summary>
        internal sealed class CellRefreshAction : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;
            public Cell cell;
            public CellView.CellRenderer view;

            public override Unit Invoke(Unit unitVar0)
            {
                view.Update();
                if (cell.pendingInput != null)
                    view.FocusInput();
                // Scrolling comes after the update and focus steps, so it runs against the cell's
                // refreshed content.
                if (@this.stickToBottom)
                    @this.scrollToEnd();
                return null;
            }
        }

        /// <summary>
        /// Same attach pattern as for the changed event but on the cell's outputArrived event,
        /// paired with DetachStateChangeHandler and OutputHandlerFactory.
        /// </summary>
        internal sealed class AttachStateChangeHandler : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            internal AttachStateChangeHandler(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.outputArrived.Publish.AddHandler(eventDelegate);
                return null;
            }
        }

        internal sealed class DetachStateChangeHandler : FSharpFunc<FSharpHandler<Unit>, Unit>
        {
            public Cell cell;

            internal DetachStateChangeHandler(Cell cell)
            {
                this.cell = cell;
            }

            public override Unit Invoke(FSharpHandler<Unit> eventDelegate)
            {
                cell.outputArrived.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }

        /// <summary>
        /// Same as ChangedEventForwarder, used for the outputArrived subscription.
        /// </summary>
        internal sealed class OutputEventForwarder
        {
            public FSharpFunc<object, FSharpFunc<Unit, Unit>> callback;

            public OutputEventForwarder(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, Unit args)
            {
                FSharpFunc<object, Unit>.InvokeFast<Unit>(callback, sender, args);
            }
        }

        internal sealed class OutputHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Unit, Unit>>, FSharpHandler<Unit>>
        {
            internal static readonly OutputHandlerFactory Instance = new OutputHandlerFactory();

            internal OutputHandlerFactory()
            {
            }

            public override FSharpHandler<Unit> Invoke(FSharpFunc<object, FSharpFunc<Unit, Unit>> callback)
            {
                return new FSharpHandler<Unit>(new OutputEventForwarder(callback).Invoke);
            }
        }

        /// <summary>
        /// Redraws only the output part of the view, not the whole cell as CellRefreshAction does.
        /// </summary>
        internal sealed class OutputRefresher : FSharpFunc<Unit, Unit>
        {
            public CellView.CellRenderer view;

            internal OutputRefresher(CellView.CellRenderer view)
            {
                this.view = view;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                view.UpdateOutput();
                return null;
            }
        }

        /// <summary>
        /// Called with an index and a cell, it applies the flag at that index in marks to the
        /// cell's view, so marks needs an entry for every index it is called with. Cells that have
        /// no entry in views are skipped.
        /// </summary>
        internal sealed class StaleMarkHandler : OptimizedClosures.FSharpFunc<int, Cell, Unit>
        {
            public InteractiveHost @this;
            public bool[] marks;

            public override Unit Invoke(int i, Cell c)
            {
                CellView.CellRenderer view = null;
                if (@this.views.TryGetValue(c, out view))
                    view.SetStale(@this.session.notebook && marks[i]);
                return null;
            }
        }

        /// <summary>
        /// Reads each cell's restored flag, so a sequence of cells can be turned into their flags.
        /// </summary>
        internal sealed class CellFlagSelector : FSharpFunc<Cell, bool>
        {
            internal static readonly CellFlagSelector Instance = new CellFlagSelector();

            internal CellFlagSelector()
            {
            }

            public override bool Invoke(Cell cell)
            {
                return cell.restored;
            }
        }

        /// <summary>
        /// Projects an echo item to its TextBody.
        /// </summary>
        internal sealed class EchoText : FSharpFunc<FSharp.Interactive.Logic.Echo.EchoItem, string>
        {
            internal static readonly EchoText Instance = new EchoText();

            internal EchoText()
            {
            }

            public override string Invoke(FSharp.Interactive.Logic.Echo.EchoItem item)
            {
                return item.TextBody;
            }
        }

        /// <summary>
        /// Keeps only diagnostics whose severity is exactly "error".
        /// </summary>
        internal sealed class DiagnosticFilter : FSharpFunc<Diagnostic, bool>
        {
            internal static readonly DiagnosticFilter Instance = new DiagnosticFilter();

            internal DiagnosticFilter()
            {
            }

            public override bool Invoke(Diagnostic d)
            {
                // string.Equals compares ordinally and case-sensitively here, so "Error" or
                // "warning" fail, and a null severity returns false rather than throwing.
                return string.Equals(d.severity, "error");
            }
        }

        /// <summary>
        /// MenuClickAdder, MenuClickRemover and MenuBridge give a menu item's Click event the same
        /// attach, detach and delegate-factory trio used for cell events.
        /// </summary>
        internal sealed class MenuClickAdder : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem item;

            internal MenuClickAdder(MenuItem item)
            {
                this.item = item;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                item.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class MenuClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem item;

            internal MenuClickRemover(MenuItem item)
            {
                this.item = item;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                item.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried sender-then-args callback to the RoutedEventHandler signature.
        /// </summary>
        internal sealed class RoutedEventForwarder
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventForwarder(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed class MenuBridge : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal static readonly MenuBridge Instance = new MenuBridge();

            internal MenuBridge()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedEventForwarder(callback).Invoke);
            }
        }

        /// <summary>
        /// Lets a unit action serve as a click callback; the event args are ignored and unit is
        /// passed on, so the action's result becomes the handler's.
        /// </summary>
        internal sealed class ActionHandler : FSharpFunc<RoutedEventArgs, Unit>
        {
            public FSharpFunc<Unit, Unit> action;

            internal ActionHandler(FSharpFunc<Unit, Unit> action)
            {
                this.action = action;
            }

            public override Unit Invoke(RoutedEventArgs e)
            {
                return action.Invoke(null);
            }
        }

        internal sealed class SaveScriptAction : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                @this.saveAsScript();
                return null;
            }
        }

        internal sealed class SaveNotebookAction : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                @this.saveAsNotebook();
                return null;
            }
        }

        internal sealed class CopyTranscriptAction : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                @this.copyTranscript();
                return null;
            }
        }

        internal sealed class ResetSessionAction : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                // Reset gets its optional argument explicitly as Some true instead of leaving it
                // out.
                @this.session.Reset(FSharpOption<bool>.Some(true));
                return null;
            }
        }

        /// <summary>
        /// Hands the current session to the host's editSessionHandler and returns whatever that
        /// handler returns.
        /// </summary>
        internal sealed class HostAsuInvoker : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                return @this.host.editSessionHandler.Invoke(@this.session);
            }
        }

        /// <summary>
        /// Same shape as HostAsuInvoker, but calls the host's closeSessionHandler.
        /// </summary>
        internal sealed class CloseSessionHandler : FSharpFunc<Unit, Unit>
        {
            public InteractiveHost @this;

            public override Unit Invoke(Unit unitVar0)
            {
                return @this.host.closeSessionHandler.Invoke(@this.session);
            }
        }

        /// <summary>
        /// Opens the file at Log.path with the position arguments 1 and 0; it holds no state, so a
        /// single instance is shared.
        /// </summary>
        internal sealed class OpenLogAction : FSharpFunc<Unit, Unit>
        {
            internal static readonly OpenLogAction Instance = new OpenLogAction();

            internal OpenLogAction()
            {
            }

            public override Unit Invoke(Unit unitVar0)
            {
                Controls.openDocumentAt(Log.path, 1, 0);
                return null;
            }
        }

        internal sealed class MenuCommandHandler : FSharpFunc<ICommand, Unit>
        {
            public ContextMenu menu;
            public string header;
            public InteractiveHost @this;

            public override Unit Invoke(ICommand command)
            {
                // CommandTarget makes WPF raise the command's CanExecute and Executed on the
                // viewer rather than on whatever element has keyboard focus, so the command
                // reaches the viewer's bindings wherever the menu was opened.
                menu.Items.Add(new MenuItem { Header = header, Command = command, CommandTarget = @this.viewer });
                return null;
            }
        }

        /// <summary>
        /// Narrows an ICommand handler to accept a RoutedUICommand, which is an ICommand, so it
        /// fits where a routed command is supplied.
        /// </summary>
        internal sealed class CommandAdapter : FSharpFunc<RoutedUICommand, Unit>
        {
            public FSharpFunc<ICommand, Unit> commandHandler;

            internal CommandAdapter(FSharpFunc<ICommand, Unit> commandHandler)
            {
                this.commandHandler = commandHandler;
            }

            public override Unit Invoke(RoutedUICommand command)
            {
                return commandHandler.Invoke(command);
            }
        }

        /// <summary>
        /// Curried in two steps: given a header, it returns a function that, given a command, runs
        /// the handler CreateCommandHandler built for this host, menu and header, so each header
        /// gets its own handler.
        /// </summary>
        internal sealed class MenuCommandFactory : FSharpFunc<string, FSharpFunc<RoutedUICommand, Unit>>
        {
            public InteractiveHost @this;
            public ContextMenu menu;

            internal MenuCommandFactory(InteractiveHost @this, ContextMenu menu)
            {
                this.@this = @this;
                this.menu = menu;
            }

            public override FSharpFunc<RoutedUICommand, Unit> Invoke(string header)
            {
                return new CommandAdapter(CreateCommandHandler(@this, menu, header));
            }
        }

        /// <summary>
        /// Same as CommandAdapter; used by ContextMenuCommandFactory.
        /// </summary>
        internal sealed class UiCommandAdapter : FSharpFunc<RoutedUICommand, Unit>
        {
            public FSharpFunc<ICommand, Unit> commandHandler;

            internal UiCommandAdapter(FSharpFunc<ICommand, Unit> commandHandler)
            {
                this.commandHandler = commandHandler;
            }

            public override Unit Invoke(RoutedUICommand command)
            {
                return commandHandler.Invoke(command);
            }
        }

        /// <summary>
        /// Same as MenuCommandFactory, but wraps the handler in UiCommandAdapter.
        /// </summary>
        internal sealed class ContextMenuCommandFactory : FSharpFunc<string, FSharpFunc<RoutedUICommand, Unit>>
        {
            public InteractiveHost @this;
            public ContextMenu menu;

            internal ContextMenuCommandFactory(InteractiveHost @this, ContextMenu menu)
            {
                this.@this = @this;
                this.menu = menu;
            }

            public override FSharpFunc<RoutedUICommand, Unit> Invoke(string header)
            {
                return new UiCommandAdapter(CreateCommandHandler(@this, menu, header));
            }
        }

        /// <summary>
        /// Attach half of the find item's Click pair; FoundItemClickRemover detaches the same
        /// delegate, and RoutedRelayFactory builds it.
        /// </summary>
        internal sealed class FoundItemClickAdder : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem findItem;

            internal FoundItemClickAdder(MenuItem findItem)
            {
                this.findItem = findItem;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findItem.Click += eventDelegate;
                return null;
            }
        }

        internal sealed class FoundItemClickRemover : FSharpFunc<RoutedEventHandler, Unit>
        {
            public MenuItem findItem;

            internal FoundItemClickRemover(MenuItem findItem)
            {
                this.findItem = findItem;
            }

            public override Unit Invoke(RoutedEventHandler eventDelegate)
            {
                findItem.Click -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Same as RoutedEventForwarder; RoutedRelayFactory builds one per callback, so each
        /// delegate wraps only its own callback.
        /// </summary>
        internal sealed class RoutedEventRelay
        {
            public FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback;

            public RoutedEventRelay(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object sender, RoutedEventArgs e)
            {
                FSharpFunc<object, RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
            }
        }

        internal sealed class RoutedRelayFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>>, RoutedEventHandler>
        {
            internal static readonly RoutedRelayFactory Instance = new RoutedRelayFactory();

            internal RoutedRelayFactory()
            {
            }

            public override RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<RoutedEventArgs, Unit>> callback)
            {
                return new RoutedEventHandler(new RoutedEventRelay(callback).Invoke);
            }
        }
    }
}
