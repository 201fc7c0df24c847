/*
 * Connects an interactive session host to its UI events by wrapping F# functions as .NET event
 * handlers. Factory objects turn a curried sender-then-args function into a delegate through a
 * forwarder. Subscriber and unsubscriber pairs add or remove that delegate on one event source.
 * Body functions hold the host in @this and do the work: refresh on state change or cell
 * completion, recompute print width on resize, advance progress and sync the debug toggle on each
 * timer tick, and reapply the theme background. Removing a handler needs the very delegate
 * instance that was added.
 */
namespace FSharp.Interactive.Ui
{
  using Microsoft.FSharp.Control;
  using Microsoft.FSharp.Core;
  using Microsoft.VisualStudio.PlatformUI;
  using System;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Media;
  using System.Windows.Threading;

  public static partial class InteractiveControl
  {
    /// <summary>
    /// A stateless factory whose shared instance serves every subscription; it wraps the callback
    /// in a new StateEventAdapter and returns that adapter's Invoke as the handler.
    /// </summary>
    [Serializable]
    internal sealed class SessionStateHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<SessionState, Unit>>, FSharpHandler<SessionState>>
    {
      [DebuggerNonUserCode]
      internal SessionStateHandlerFactory() { }

      /// <summary>
      /// A fresh adapter is built on each call, so two calls with the same callback give delegates
      /// that are not equal, and only the returned instance can later detach.
      /// </summary>
      public override FSharpHandler<SessionState> Invoke(FSharpFunc<object, FSharpFunc<SessionState, Unit>> callback) { return new FSharpHandler<SessionState>(new StateEventAdapter(callback).Invoke); }
      internal static readonly SessionStateHandlerFactory SharedInstance = new SessionStateHandlerFactory();
    }

    /// <summary>
    /// Runs on every session state notification: status is always refreshed, and values are
    /// refreshed only when the session is Ready.
    /// </summary>
    [Serializable]
    internal sealed class RefreshOnReady : FSharpFunc<SessionState, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public InteractiveHost @this;
      public override Unit Invoke(SessionState state)
      {
        @this.updateStatus();
        // The check reads the host's current session state, not the state argument passed in.
        SessionState currentState = @this.session.state;
        SessionState readyState = SessionState.Ready;
        // GenericEqualityComparer compares structurally, so any Ready value matches, not just the
        // same instance.
        if (currentState.Equals(readyState, LanguagePrimitives.GenericEqualityComparer)) {
          @this.refreshValues();
          return null;
        }
        else { return null; }
      }
    }

    /// <summary>
    /// Attaches a handler to the cellCompleted event that the given SessionManager publishes.
    /// </summary>
    [Serializable]
    internal sealed class CellCompletedSubscriber : FSharpFunc<FSharpHandler<Cell>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public SessionManager eventTarget;

      [DebuggerNonUserCode]
      internal CellCompletedSubscriber(SessionManager eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(FSharpHandler<Cell> eventDelegate)
      {
        ((IDelegateEvent<FSharpHandler<Cell>>)(eventTarget.cellCompleted.Publish)).AddHandler((FSharpHandler<Cell>)eventDelegate);
        return null;
      }
    }

    /// <summary>
    /// Detaches from the same published event; it must get the delegate instance the subscriber
    /// attached, or nothing is removed.
    /// </summary>
    [Serializable]
    internal sealed class CellCompletedUnsubscriber : FSharpFunc<FSharpHandler<Cell>, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public SessionManager eventTarget;

      [DebuggerNonUserCode]
      internal CellCompletedUnsubscriber(SessionManager eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(FSharpHandler<Cell> eventDelegate)
      {
        ((IDelegateEvent<FSharpHandler<Cell>>)(eventTarget.cellCompleted.Publish)).RemoveHandler((FSharpHandler<Cell>)eventDelegate);
        return null;
      }
    }

    /// <summary>
    /// Holds the curried callback so it can act as a two-argument (sender, cell) delegate target.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    internal sealed class CellEventForwarder
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<Cell, Unit>> callback;

      public CellEventForwarder(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback) { this.callback = callback; }

      /// <summary>
      /// InvokeFast passes both arguments at once when the callback accepts two; otherwise it
      /// applies sender, then cell to the function that returns.
      /// </summary>
      internal void Invoke(object sender, Cell args) { FSharpFunc<object, Cell>.InvokeFast<Unit>(callback, sender, args); }
    }

    /// <summary>
    /// Same pattern as the state handler factory, for Cell events; a shared stateless instance
    /// makes a new forwarder per call.
    /// </summary>
    [Serializable]
    internal sealed class CellEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<Cell, Unit>>, FSharpHandler<Cell>>
    {
      [DebuggerNonUserCode]
      internal CellEventHandlerFactory() { }

      public override FSharpHandler<Cell> Invoke(FSharpFunc<object, FSharpFunc<Cell, Unit>> callback) { return new FSharpHandler<Cell>(new CellEventForwarder(callback).Invoke); }
      internal static readonly CellEventHandlerFactory SharedInstance = new CellEventHandlerFactory();
    }

    /// <summary>
    /// Runs after each cell completes and ignores which cell it was: stale cells are refreshed,
    /// then values, then the input is rechecked.
    /// </summary>
    [Serializable]
    internal sealed class CellCompletedRefresher : FSharpFunc<Cell, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public InteractiveHost @this;
      public override Unit Invoke(Cell cell)
      {
        @this.refreshStale();
        @this.refreshValues();
        @this.input.Recheck();
        return null;
      }
    }

    /// <summary>
    /// Attaches the handler to SizeChanged on the output viewer.
    /// </summary>
    [Serializable]
    internal sealed class SizeChangedSubscriber : FSharpFunc<SizeChangedEventHandler, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FlowDocumentScrollViewer eventTarget;

      [DebuggerNonUserCode]
      internal SizeChangedSubscriber(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(SizeChangedEventHandler eventDelegate) { eventTarget.SizeChanged += eventDelegate; return null; }
    }

    /// <summary>
    /// Removes the handler from SizeChanged; only the instance that was added is removed.
    /// </summary>
    [Serializable]
    internal sealed class SizeChangedUnsubscriber : FSharpFunc<SizeChangedEventHandler, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FlowDocumentScrollViewer eventTarget;

      [DebuggerNonUserCode]
      internal SizeChangedUnsubscriber(FlowDocumentScrollViewer eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(SizeChangedEventHandler eventDelegate) { eventTarget.SizeChanged -= eventDelegate; return null; }
    }

    /// <summary>
    /// Adapts the curried size callback to a SizeChangedEventHandler target.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    internal sealed class SizeChangedForwarder
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback;

      public SizeChangedForwarder(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback) { this.callback = callback; }

      internal void Invoke(object sender, SizeChangedEventArgs e) { FSharpFunc<object, SizeChangedEventArgs>.InvokeFast<Unit>(callback, sender, e); }
    }

    /// <summary>
    /// Shared, stateless factory that makes a new forwarder and delegate on each call.
    /// </summary>
    [Serializable]
    internal sealed class SizeChangedHandlerFactory2 : FSharpFunc<FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>>, SizeChangedEventHandler>
    {
      [DebuggerNonUserCode]
      internal SizeChangedHandlerFactory2() { }

      public override SizeChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<SizeChangedEventArgs, Unit>> callback) { return new SizeChangedEventHandler((new SizeChangedForwarder(callback)).Invoke); }
      internal static readonly SizeChangedHandlerFactory2 SharedInstance = new SizeChangedHandlerFactory2();
    }

    /// <summary>
    /// Ignores the event arguments and recomputes the print width from the host on every resize, so
    /// a drag that raises many SizeChanged events recomputes many times.
    /// </summary>
    [Serializable]
    internal sealed class PrintWidthUpdater : FSharpFunc<SizeChangedEventArgs, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public InteractiveHost @this;
      public override Unit Invoke(SizeChangedEventArgs args)
      {
        @this.updatePrintWidth();
        return null;
      }
    }

    /// <summary>
    /// Attaches to the dispatcher timer's Tick, so the handler runs on the timer's dispatcher
    /// thread.
    /// </summary>
    [Serializable]
    internal sealed class TimerTickSubscriber : FSharpFunc<EventHandler, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public DispatcherTimer eventTarget;

      [DebuggerNonUserCode]
      internal TimerTickSubscriber(DispatcherTimer eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(EventHandler eventDelegate) { eventTarget.Tick += eventDelegate; return null; }
    }

    /// <summary>
    /// Removes the Tick handler; the timer keeps running but this handler no longer fires.
    /// </summary>
    [Serializable]
    internal sealed class TimerTickUnsubscriber : FSharpFunc<EventHandler, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public DispatcherTimer eventTarget;

      [DebuggerNonUserCode]
      internal TimerTickUnsubscriber(DispatcherTimer eventTarget) { this.eventTarget = eventTarget; }

      public override Unit Invoke(EventHandler eventDelegate) { eventTarget.Tick -= eventDelegate; return null; }
    }

    /// <summary>
    /// Adapts a curried sender-then-EventArgs callback to a plain EventHandler target.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Closure)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    internal sealed class EventArgsForwarder
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

      public EventArgsForwarder(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback) { this.callback = callback; }

      internal void Invoke(object sender, EventArgs e) { FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e); }
    }

    /// <summary>
    /// Shared, stateless factory producing an EventHandler around a new forwarder each call.
    /// </summary>
    [Serializable]
    internal sealed class EventHandlerFactory3 : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
    {
      [DebuggerNonUserCode]
      internal EventHandlerFactory3() { }

      public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback) { return new EventHandler((new EventArgsForwarder(callback)).Invoke); }
      internal static readonly EventHandlerFactory3 SharedInstance = new EventHandlerFactory3();
    }

    /// <summary>
    /// Runs per timer tick and does two independent things: advances progress while the session is
    /// busy, then keeps the debug toggle in line with the debugger state.
    /// </summary>
    [Serializable]
    internal sealed class DebugToggleUpdater : FSharpFunc<EventArgs, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public InteractiveHost @this;
      /// <summary>
      /// Must be set before the first tick; it is the button whose checked state is synced.
      /// </summary>
      public ToggleButton debugToggle;
      public override Unit Invoke(EventArgs args)
      {
        SessionState currentState = @this.session.state;
        SessionState busyState = SessionState.Busy;
        Cell runningCell;
        CellView.CellRenderer cellView;
        // Status and cell progress update only while Busy; in any other state this part does
        // nothing.
        if (currentState.Equals(busyState, LanguagePrimitives.GenericEqualityComparer)) {
          @this.updateStatus();
          runningCell = @this.session.running;
          // The session can be busy with no running cell, so that case skips the cell tick.
          if (runningCell != null) {
            cellView = null;
            // TryGetValue skips running cells that have no view instead of throwing.
            if (@this.views.TryGetValue(runningCell, out cellView)) { cellView.Tick(); }
            else { }
          }
          else { }
        }
        else { }
        bool debuggerAttached;
        // Queried on every tick whatever the session state, so the toggle also follows attach and
        // detach while idle.
        debuggerAttached = @this.host.isDebuggerAttachedHandler.Invoke(@this.session);
        Nullable<bool> isChecked = debugToggle.IsChecked;
        Nullable<bool> expected = new Nullable<bool>(debuggerAttached);
        // Writes only on a change, so IsChecked is not reassigned each tick; for example IsChecked
        // null with the debugger detached compares unequal to false and becomes false.
        if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Nullable<bool>>(isChecked, expected))
        {
          debugToggle.IsChecked = new Nullable<bool>(debuggerAttached);
          return null;
        }
        else { return null; }
      }
    }

    /// <summary>
    /// Reapplies the current palette background when invoked: it sets the image background colour
    /// on the root element and the brush on the output document.
    /// </summary>
    [Serializable]
    internal sealed class ThemeBackgroundUpdater : FSharpFunc<Unit, Unit>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public InteractiveHost @this;
      public override Unit Invoke(Unit unit)
      {
        // The colour is set on root for themed images beneath it, separately from the document
        // brush on the next line.
        ImageThemingUtilities.SetImageBackgroundColor(@this.root, Palette.Background.Color);
        @this.document.Background = (Brush)Palette.Background;
        return null;
      }
    }
  }
}
