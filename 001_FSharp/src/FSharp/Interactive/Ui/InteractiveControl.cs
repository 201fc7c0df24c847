/*
 * Builds the scripting panel's transcript context menu and shows or hides the values pane. It also
 * defines the small function objects the panel hands out as callbacks. Most callbacks keep the
 * host in a field and forward to its session, input box or connection, reading those members when
 * called rather than when the callback is created. Table, chart and image requests go over the
 * host's JSON-RPC connection and can be wrapped by CachedFetcher, which keeps each non-null result
 * per handle and schedules a transcript save. Cells marked restored are answered only from that
 * store. Callbacks with no state are shared through a static Instance.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using FSharp.Interactive.Protocol;

namespace FSharp.Interactive.Ui {
  public static partial class InteractiveControl {
    public partial class InteractiveHost : global::System.Windows.Controls.UserControl {
      /// <summary>
      /// Builds a new menu on every call, in display order: Copy and Select all as routed commands,
      /// a separator, then Find…, Copy the transcript and Clear. Each of the last three has its
      /// Click event turned into an observable and subscribed to a handler bound to this host.
      /// </summary>
      internal global::System.Windows.Controls.ContextMenu transcriptMenu() {
        global::System.Windows.Controls.ContextMenu a = Controls.contextMenu();
        // Copy and Select all go through two different factories, each given this host and the
        // menu, then invoked with the header text and the routed command.
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Windows.Input.RoutedUICommand>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new InteractiveControl.MenuCommandFactory(this, a), "Copy", global::System.Windows.Input.ApplicationCommands.Copy);
        global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Windows.Input.RoutedUICommand>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new InteractiveControl.ContextMenuCommandFactory(this, a), "Select all", global::System.Windows.Input.ApplicationCommands.SelectAll);
        // Items.Add returns the new item's index; it is stored here and overwritten below but
        // never read.
        int b = a.Items.Add(new global::System.Windows.Controls.Separator());
        global::System.Windows.Controls.MenuItem c;
        global::System.Windows.Controls.MenuItem d = new global::System.Windows.Controls.MenuItem();
        d.Header = "Find…";
        // InputGestureText only displays the shortcut next to the header; it does not bind Ctrl+F
        // to this item.
        d.InputGestureText = "Ctrl+F";
        c = d;
        // CreateEvent pairs the item's Click adder and remover with a factory that wraps the
        // handler, and AddToObservable subscribes ShowFindHandler. AddToObservable returns unit,
        // so there is no subscription to dispose and the handler stays attached as long as the
        // item lives.
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.FoundItemClickAdder(c), new InteractiveControl.FoundItemClickRemover(c), InteractiveControl.RoutedRelayFactory.Instance), new InteractiveControl.ShowFindHandler(this));
        b = a.Items.Add(c);
        global::System.Windows.Controls.MenuItem e = new global::System.Windows.Controls.MenuItem();
        e.Header = "Copy the transcript";
        // d is reused for the new item, so the Click wiring and the Add that follow apply to "Copy
        // the transcript", not to Find….
        d = e;
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.CopyAllClickAttacher(d), new InteractiveControl.CopyAllClickDetacher(d), InteractiveControl.CopyAllClickFactory.Instance), new InteractiveControl.CopyTranscriptHandler(this));
        b = a.Items.Add(d);
        global::System.Windows.Controls.MenuItem f = new global::System.Windows.Controls.MenuItem();
        f.Header = "Clear";
        // e is likewise reused, so the next wiring and Add apply to the Clear item.
        e = f;
        global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.RoutedEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.RoutedEventHandler, global::System.Windows.RoutedEventArgs>(new InteractiveControl.ClearClickAttacher(e), new InteractiveControl.ClearClickDetacher(e), InteractiveControl.ClearClickFactory.Instance), new InteractiveControl.ClearSessionHandler(this));
        b = a.Items.Add(e);
        return a;
      }
      /// <summary>
      /// Keeps the values panel, its splitter and its grid column in step, then refreshes the
      /// values only when showing, so a hidden pane is never refreshed.
      /// </summary>
      internal void showValues(bool show) {
        global::System.Windows.Controls.DockPanel a = valuesPanel;
        global::System.Windows.Controls.DockPanel h = a;
        global::System.Windows.Controls.DockPanel b;
        global::System.Windows.Controls.DockPanel c;
        global::System.Windows.Controls.DockPanel i;
        global::System.Windows.Visibility k;
        if(show) {
          b = h;
          i = b;
          k = global::System.Windows.Visibility.Visible;
        } else {
          c = h;
          i = c;
          k = global::System.Windows.Visibility.Collapsed;
        }
        // The panel's visibility must be set first because the splitter copies it on the next
        // line; swapping the two lines would leave the splitter one state behind.
        i.Visibility = k;
        valuesSplitter.Visibility = valuesPanel.Visibility;
        global::System.Windows.Controls.ColumnDefinition d = valuesColumn;
        global::System.Windows.Controls.ColumnDefinition m = d;
        global::System.Windows.Controls.ColumnDefinition n;
        global::System.Windows.GridLength o;
        if(show) {
          global::System.Windows.Controls.ColumnDefinition e = m;
          n = e;
          // A shown pane gets a fixed column of 280 device-independent pixels; hiding sets the
          // width to 0, so the collapsed pane leaves no gap in the grid.
          o = new global::System.Windows.GridLength(280.0);
        } else {
          global::System.Windows.Controls.ColumnDefinition f = m;
          n = f;
          o = new global::System.Windows.GridLength(0.0);
        }
        n.Width = o;
        if(show) {
          // Runs after visibility and width are already set, so the refresh fills a pane that is
          // laid out as visible.
          refreshValues();
          return;
        }
        return;
      }
    }

    [global::System.Serializable]
    internal sealed class ScrollViewerProvider : FSharpFunc<Unit, global::System.Windows.Controls.ScrollViewer> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override global::System.Windows.Controls.ScrollViewer Invoke(Unit unitVar0) {
        return this.@this.scroller;
      }
    }

    [global::System.Serializable]
    internal sealed class ValueExpander : FSharpFunc<int, Task<ValueInfo[]>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ValueInfo[]> Invoke(int handle) {
        return this.@this.expand(handle);
      }
    }
    [global::System.Serializable]
    internal sealed class InsertTextHandler : FSharpFunc<string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(string text) {
        InputEditor.InputBox a = this.@this.input;
        int b;
        if(a == null) {
          b = 1;
        } else {
          b = 0;
        }
        if(b != 0) {
          return null;
        }
        this.@this.input.Insert(text);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class RunCellHandler : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        Cell a;
        if(this.@this.session.notebook) {
          a = this.@this.session.RunInPlace(cell, cell.code, this.@this.originOf(cell));
          return null;
        }
        a = this.@this.session.Execute(cell.code, this.@this.originOf(cell), false);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class NotebookFlag : FSharpFunc<Unit, bool> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override bool Invoke(Unit unitVar0) {
        return this.@this.session.notebook;
      }
    }
    [global::System.Serializable]
    internal sealed class RunToHereHandler : OptimizedClosures.FSharpFunc<Cell, bool, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, bool restart) {
        this.@this.session.RunToHere(cell, restart, new InteractiveControl.OriginResolver(this.@this));
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OriginResolver : FSharpFunc<Cell, Origin> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Origin Invoke(Cell c) {
        return this.@this.originOf(c);
      }
    }
    [global::System.Serializable]
    internal sealed class CellSelector : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        // Both conditions must hold; a running or pending notebook cell falls through to the input
        // box path.
        if(this.@this.session.notebook && cell.status.IsFinished) {
          this.@this.startEdit(cell);
          return null;
        }
        InputEditor.InputBox a = this.@this.input;
        int c;
        if(a == null) {
          c = 1;
        } else {
          c = 0;
        }
        if(c != 0) {
          return null;
        }
        this.@this.input.setText(cell.code, true);
        a = this.@this.input;
        // Focus returns the element that received focus; the result is ignored.
        global::System.Windows.IInputElement b = System.Windows.Input.Keyboard.Focus(a.view.VisualElement);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class DeleteCellHandler : FSharpFunc<Cell, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell) {
        this.@this.session.Delete(cell);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class MoveCellHandler : OptimizedClosures.FSharpFunc<Cell, int, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, int delta) {
        this.@this.session.Move(cell, delta);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class SetCodeHandler : FSharpFunc<string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(string code) {
        InputEditor.InputBox a = this.@this.input;
        int c;
        if(a == null) {
          c = 1;
        } else {
          c = 0;
        }
        if(c != 0) {
          return null;
        }
        this.@this.input.setText(code, true);
        a = this.@this.input;
        global::System.Windows.IInputElement b = System.Windows.Input.Keyboard.Focus(a.view.VisualElement);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OpenDocumentHandler : OptimizedClosures.FSharpFunc<string, int, int, Unit> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OpenDocumentHandler() {
      }
      public override Unit Invoke(string path, int line, int column) {
        Controls.openDocumentAt(path, line, column);
        return null;
      }
      internal static readonly InteractiveControl.OpenDocumentHandler Instance = new InteractiveControl.OpenDocumentHandler();
    }
    [global::System.Serializable]
    internal sealed class ProvideInputHandler : OptimizedClosures.FSharpFunc<Cell, string, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Cell cell, string text) {
        this.@this.session.ProvideInput(cell, text);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class InterruptHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.Interrupt();
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class ResetHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.Reset(null);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class TableFetcher : FSharpFunc<int, Task<TableResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<TableResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<TableResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/table";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<TableResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class ChartFetcher : FSharpFunc<int, Task<ChartResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ChartResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<ChartResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/chart";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<ChartResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class ImageFetcher : FSharpFunc<int, Task<ImageResult>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ImageResult> Invoke(int handle) {
        FSharpOption<HostConnection.Connection> a = this.@this.connection();
        if(a == null) {
          return global::System.Threading.Tasks.Task.FromResult<ImageResult>(null);
        }
        FSharpOption<HostConnection.Connection> b = a;
        HostConnection.Connection c = b.Value;
        StreamJsonRpc.JsonRpc e = c.rpc;
        string f = "fsi/image";
        HandleRequest h = new HandleRequest(handle);
        global::System.Threading.CancellationToken d;
        d = default(global::System.Threading.CancellationToken);
        return e.InvokeWithParameterObjectAsync<ImageResult>(f, h, d);
      }
    }
    [global::System.Serializable]
    internal sealed class OpenTextHandler : OptimizedClosures.FSharpFunc<string, string, Unit> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OpenTextHandler() {
      }
      public override Unit Invoke(string title, string content) {
        Controls.openText(title, content);
        return null;
      }
      internal static readonly InteractiveControl.OpenTextHandler Instance = new InteractiveControl.OpenTextHandler();
    }
    [global::System.Serializable]
    internal sealed class CachedFetcher<T> : FSharpFunc<int, Task<T>> {
      public Cell cell;
      public global::System.Collections.Generic.Dictionary<int, T> store;
      public FSharpFunc<int, Task<T>> fetch;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<T> Invoke(int handle) {
        if(cell.restored) {
          T a, b;
          b = default(T);
          a = b;
          if(store.TryGetValue(handle, out a)) {
            return global::System.Threading.Tasks.Task.FromResult<T>(a);
          }
          // A restored cell has no live host values behind its handles, so a cache miss becomes an
          // InvalidOperationException in the task rather than a request.
          return global::System.Threading.Tasks.Task.FromException<T>(new global::System.InvalidOperationException("The value is from an earlier session."));
        }
        // FromCurrentSynchronizationContext captures the context current at this call and runs the
        // continuation there, so the store is written on that context. With no current context it
        // throws.
        return fetch.Invoke(handle).ContinueWith<T>(new InteractiveControl.FetchContinuation<T> { store = store, @this = this.@this, handle = handle }.Invoke, global::System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
      }
    }
    /// <summary>
    /// Continuation state for CachedFetcher: the target store, the host whose session selects the
    /// TranscriptStore, and the handle under which to file the result.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class FetchContinuation<T> {
      public global::System.Collections.Generic.Dictionary<int, T> store;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public int handle;
      internal T Invoke(Task<T> t) {
        // On a faulted or canceled task the final t.Result throws AggregateException, so the
        // continuation task faults and nothing is stored.
        if(t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion) {
          object a = (object)t.Result;
          int c;
          // A null result, such as the one the fetchers return without a connection, is passed on
          // but never cached or saved.
          if(a == null) {
            c = 1;
          } else {
            c = 0;
          }
          if(c == 0) {
            // The indexer overwrites any earlier entry for the same handle, so the latest fetch
            // wins.
            store[handle] = t.Result;
            // For returns null when the session has no transcript store; the value is then kept in
            // memory only and no save is scheduled.
            TranscriptStore b = TranscriptStore.For(this.@this.session);
            if(b == null) {
              return t.Result;
            }
            b.ScheduleSave();
            return t.Result;
          }
          return t.Result;
        }
        return t.Result;
      }
    }
    [global::System.Serializable]
    internal sealed class ValueExpander2 : FSharpFunc<int, Task<ValueInfo[]>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Task<ValueInfo[]> Invoke(int handle) {
        return this.@this.expand(handle);
      }
    }
    [global::System.Serializable]
    internal sealed class ButtonClickAdder : FSharpFunc<global::System.Windows.RoutedEventHandler, Unit> {
      public global::System.Windows.Controls.Button button;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ButtonClickAdder(global::System.Windows.Controls.Button button) {
        this.button = button;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventHandler eventDelegate) {
        button.Click += eventDelegate;
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class ButtonClickRemover : FSharpFunc<global::System.Windows.RoutedEventHandler, Unit> {
      public global::System.Windows.Controls.Button button;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ButtonClickRemover(global::System.Windows.Controls.Button button) {
        this.button = button;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventHandler eventDelegate) {
        button.Click -= eventDelegate;
        return null;
      }
    }
    /// <summary>
    /// Lets a curried F# callback, taking the sender and then the event arguments, stand behind an
    /// ordinary RoutedEventHandler; InvokeFast applies both arguments in one step.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class EventHandlerAdapter {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback;
      public EventHandlerAdapter(FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback) {
        this.callback = callback;
      }
      internal void Invoke(object sender, global::System.Windows.RoutedEventArgs e) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::System.Windows.RoutedEventArgs>.InvokeFast<Unit>(callback, sender, e);
      }
    }
    [global::System.Serializable]
    internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>>, global::System.Windows.RoutedEventHandler> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal EventHandlerFactory() {
      }
      public override global::System.Windows.RoutedEventHandler Invoke(FSharpFunc<object, FSharpFunc<global::System.Windows.RoutedEventArgs, Unit>> callback) {
        return new global::System.Windows.RoutedEventHandler(new InteractiveControl.EventHandlerAdapter(callback).Invoke);
      }
      internal static readonly InteractiveControl.EventHandlerFactory Instance = new InteractiveControl.EventHandlerFactory();
    }
    [global::System.Serializable]
    internal sealed class ClickAdapter : FSharpFunc<global::System.Windows.RoutedEventArgs, Unit> {
      public FSharpFunc<Unit, Unit> onClick;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ClickAdapter(FSharpFunc<Unit, Unit> onClick) {
        this.onClick = onClick;
      }
      public override Unit Invoke(global::System.Windows.RoutedEventArgs _arg1) {
        return onClick.Invoke(null);
      }
    }
    [global::System.Serializable]
    internal sealed class RestoreRunner : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.RunRestoredAgain(InteractiveControl.OriginProvider.Instance);
        return null;
      }
    }
    [global::System.Serializable]
    internal sealed class OriginProvider : FSharpFunc<Cell, Origin> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal OriginProvider() {
      }
      public override Origin Invoke(Cell cell) {
        return TranscriptCells.currentOrigin(cell);
      }
      internal static readonly InteractiveControl.OriginProvider Instance = new InteractiveControl.OriginProvider();
    }
    [global::System.Serializable]
    internal sealed class RemoveCellsHandler : FSharpFunc<Unit, Unit> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public InteractiveControl.InteractiveHost @this;
      public override Unit Invoke(Unit unitVar0) {
        this.@this.session.RemoveRestored();
        return null;
      }
    }
  }
}
