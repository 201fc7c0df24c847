/*
 * Hosts one interactive session in a tool window and routes shell commands to it. On creation, the
 * pane reads the frame's instance number, gets or creates the matching session, builds the host
 * control around it and starts the session. A subscription keeps the caption in step with the
 * session name. Commands are tried in this order: find commands, then find-box keys, then the
 * input editor when it holds keyboard focus, then copy and select-all for a focused transcript,
 * and finally the menu command service. Dispose undoes the subscriptions and closes the control.
 */
using FSharp.Interactive;
using CellBarEvents;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace FSharp.Interactive.Ui;

/// <summary>The tool window that hosts one interactive session.</summary>
[Guid("6b1e3c55-4a8f-4a52-9d3e-2f7b9a8c1d40")]
public class InteractiveToolWindow : ToolWindowPane, IOleCommandTarget
{
    /// <summary>
    /// Frame property ids are read or set in CreateControl and OnToolWindowCreated. The command ids
    /// are matched only within the standard 97 command set.
    /// </summary>
    const int InstanceNumberPropertyId = -5004;
    const int KeyBindingsPropertyId = -4011;
    const int FrameNotifyPropertyId = -3011;
    const uint FindCommandId = 97u;
    const uint FindNextCommandId = 370u;
    const uint FindPreviousCommandId = 371u;
    const uint CopyCommandId = 15u;
    const uint SelectAllCommandId = 31u;
    /// <summary>
    /// QueryStatus and Exec return this when no input target and no menu command service is
    /// available to take the command.
    /// </summary>
    const int CommandNotSupported = unchecked((int)0x80040100);

    /// <summary>The tool window's content.</summary>
    internal InteractiveControl.InteractiveHost control;

    /// <summary>
    /// The session comes from Sessions by instance number. nameChanged holds the caption
    /// subscription and is disposed in Dispose.
    /// </summary>
    internal SessionManager session;
    internal IDisposable nameChanged;
    /// <summary>
    /// Receives either the host control or an error text as its Child, so it must be set before
    /// CreateControl runs.
    /// </summary>
    internal Border content;
    internal bool isOpen;
    internal bool closing;
    internal EventHandler<UIContextChangedEventArgs> layoutChanged;

    public InteractiveControl.InteractiveHost Control => control;
    public SessionManager Session => session;

    /// <summary>
    /// The content border exists before the frame does; layoutChanged re-shows the window when
    /// debugging starts or stops while it is open.
    /// </summary>
    public InteractiveToolWindow() : base(null)
    {
        Caption = "F# Interactive";
        content = new Border();
        Content = content;
        layoutChanged = new ToolWindowStatics.UiContextChangedHandler { window = this, windowRef = new FSharpRef<InteractiveToolWindow>(this) }.Invoke;
    }

    internal void CreateControl(IVsWindowFrame frame)
    {
        try
        {
            object v = null;
            // If reading the instance number fails, or it is neither int nor uint, id falls back
            // to 0 and session 0 is requested. For example, a uint 3 becomes 3.
            int id = frame.GetProperty(InstanceNumberPropertyId, out v) switch { VSConstants.S_OK => v switch { int i => i, uint ui => (int)ui, _ => 0 }, _ => 0 };
            session = Sessions.GetOrCreate(id);
            Log.write($"window {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}: {session.name}");
            Caption = session.name;

            // Later name changes reach the caption through CaptionUpdater; the subscription stays
            // alive until Dispose.
            nameChanged = CommonExtensions.SubscribeToObservable<Unit>(session.nameChanged.Publish, new ToolWindowStatics.CaptionUpdater(this, frame));
            control = new InteractiveControl.InteractiveHost(session, ToolWindowIds.host);
            var activateOnVisible = new ToolWindowStatics.ActivateOnVisibleHandler(this);
            control.IsVisibleChanged += (sender, args) => activateOnVisible.Invoke(args);

            content.Child = control;
            // Runs only after the control is attached and every earlier step has succeeded.
            session.Start();
        }
        catch (Exception e)
        {
            // Any failure is logged and shown in place of the control, so the window still opens
            // instead of throwing.
            Log.exn("tool window", e);
            content.Child = new TextBlock { Text = "F# Interactive could not open: " + e.Message, Margin = new Thickness(8) };
        }
    }

    public override void OnToolWindowCreated()
    {
        base.OnToolWindowCreated();
        var frame = Frame as IVsWindowFrame;
        // When Frame is not an IVsWindowFrame, all setup is skipped and the pane stays empty.
        if (frame is not null)
        {
            CreateControl(frame);
            var commandUI = ToolWindowIds.TextEditorCommandUI;
            frame.SetGuidProperty(KeyBindingsPropertyId, ref commandUI);
            object existing = null;
            // Any existing notify sink is read first and handed to FrameNotify together with the
            // show handler, rather than being dropped.
            var previous = frame.GetProperty(FrameNotifyPropertyId, out existing) == VSConstants.S_OK ? existing as IVsWindowFrameNotify3 : null;
            int hr = frame.SetProperty(FrameNotifyPropertyId, new FrameNotify(previous, new ToolWindowStatics.WindowShowHandler(this)));
            isOpen = frame.IsVisible() == VSConstants.S_OK;
            // Removed again in Dispose.
            KnownUIContexts.DebuggingContext.UIContextChanged += layoutChanged;
        }
    }

    /// <summary>
    /// Returns false for every message, so the pane does no message pre-processing of its own.
    /// </summary>
    protected override bool PreProcessMessage(ref System.Windows.Forms.Message _msg) => false;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            KnownUIContexts.DebuggingContext.UIContextChanged -= layoutChanged;
            // The null checks cover a CreateControl that failed before the subscription or control
            // was set.
            if (nameChanged is not null) nameChanged.Dispose();
            if (control is not null) control.Close();
        }
        base.Dispose(disposing);
    }

    internal IOleCommandTarget BaseTarget =>
        GetService(typeof(System.ComponentModel.Design.IMenuCommandService)) as IOleCommandTarget;

    /// <summary>
    /// Non-null only while keyboard focus is inside the input editor's host; its view adapter then
    /// gets first claim on commands.
    /// </summary>
    internal IOleCommandTarget InputTarget =>
    control is object && control.Input is object && control.Input.host.HostControl.IsKeyboardFocusWithin
      ? (IOleCommandTarget)(object)(control.Input.viewAdapter) : null;

    /// <summary>
    /// None is null here. Find is offered whenever a control exists, but next and previous only
    /// while find is open. For example, FindNextCommandId with find closed yields null, so the
    /// command falls through.
    /// </summary>
    internal FSharpOption<string> FindCommand(Guid group, uint id) =>
    control is null || group != VSConstants.GUID_VSStandardCommandSet97 ? null :
    id == FindCommandId ? FSharpOption<string>.Some("find") :
    id == FindNextCommandId && control.FindIsOpen ? FSharpOption<string>.Some("next") :
    id == FindPreviousCommandId && control.FindIsOpen ? FSharpOption<string>.Some("previous") : null;

    int IOleCommandTarget.QueryStatus(ref Guid pguidCmdGroup, [System.Runtime.InteropServices.In] uint cCmds, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] OLECMD[] prgCmds, [System.Runtime.InteropServices.In] IntPtr pCmdText)
    {
        // Only the first entry of prgCmds is examined.
        if (FindCommand(pguidCmdGroup, prgCmds[0].cmdID) is not null) { prgCmds[0].cmdf = (uint)OLECMDF.OLECMDF_SUPPORTED | (uint)OLECMDF.OLECMDF_ENABLED; return VSConstants.S_OK; }
        var target = InputTarget;
        // With no input focus but a focused transcript, copy and select-all are enabled here and
        // run against Viewer in Exec.
        if (target is null && control is not null && control.TranscriptHasFocus &&
            pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97 &&
            (prgCmds[0].cmdID == CopyCommandId ||
             prgCmds[0].cmdID == SelectAllCommandId))
        { prgCmds[0].cmdf = (uint)OLECMDF.OLECMDF_SUPPORTED | (uint)OLECMDF.OLECMDF_ENABLED; return VSConstants.S_OK; }
        // Otherwise, status comes from the input target, else the menu command service, else
        // CommandNotSupported.
        return target is null ? BaseTarget?.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText) ?? CommandNotSupported : target.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText);
    }

    int IOleCommandTarget.Exec(ref Guid pguidCmdGroup, [System.Runtime.InteropServices.In] uint nCmdID, [System.Runtime.InteropServices.In] uint nCmdexecopt, [System.Runtime.InteropServices.In] IntPtr pvaIn, [System.Runtime.InteropServices.In] IntPtr pvaOut)
    {
        if (FindCommand(pguidCmdGroup, nCmdID) is FSharpOption<string> action)
        {
            // A non-null action implies control is non-null. "next" calls FindNext(true) and
            // "previous" calls FindNext(false).
            if (string.Equals(action.Value, "find")) control.ShowFind();
            else control.FindNext(string.Equals(action.Value, "next"));
            return VSConstants.S_OK;
        }
        // While the find box has focus, Cancel closes it and Return moves to the next match, or to
        // the previous one when Shift is held.
        if (control is not null && control.FindHasFocus && pguidCmdGroup == VSConstants.VSStd2K &&
            (nCmdID == (uint)VSConstants.VSStd2KCmdID.CANCEL || nCmdID == (uint)VSConstants.VSStd2KCmdID.RETURN))
        {
            if (nCmdID == (uint)VSConstants.VSStd2KCmdID.CANCEL) control.CloseFind();
            else control.FindNext(!Keyboard.Modifiers.HasFlag(ModifierKeys.Shift));
            return VSConstants.S_OK;
        }
        var target = InputTarget;
        if (target is null && control is not null && control.TranscriptHasFocus &&
            pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97 &&
            nCmdID == CopyCommandId)
        { ApplicationCommands.Copy.Execute(null, control.Viewer); return VSConstants.S_OK; }
        if (target is null && control is not null && control.TranscriptHasFocus &&
            pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97 &&
            nCmdID == SelectAllCommandId)
        { ApplicationCommands.SelectAll.Execute(null, control.Viewer); return VSConstants.S_OK; }
        // Same fallback order as QueryStatus.
        return target is null ? BaseTarget?.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut) ?? CommandNotSupported : target.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
    }
}

/// <summary>
/// The frame's notify sink: each show code goes to onShow, and every event then goes on to the
/// sink the frame had before, when there was one.
/// </summary>
internal sealed class FrameNotify : IVsWindowFrameNotify3
{
    readonly IVsWindowFrameNotify3 previous;
    readonly FSharpFunc<int, Unit> onShow;

    internal FrameNotify(IVsWindowFrameNotify3 previous, FSharpFunc<int, Unit> onShow)
    {
        this.previous = previous;
        this.onShow = onShow;
    }

    public int OnShow(int fShow)
    {
        onShow.Invoke(fShow);
        return previous?.OnShow(fShow) ?? VSConstants.S_OK;
    }

    public int OnMove(int x, int y, int w, int h) => previous?.OnMove(x, y, w, h) ?? VSConstants.S_OK;

    public int OnSize(int x, int y, int w, int h) => previous?.OnSize(x, y, w, h) ?? VSConstants.S_OK;

    public int OnDockableChange(int fDockable, int x, int y, int w, int h) => previous?.OnDockableChange(fDockable, x, y, w, h) ?? VSConstants.S_OK;

    public int OnClose(ref uint pgrfSaveOptions) => previous?.OnClose(ref pgrfSaveOptions) ?? VSConstants.S_OK;
}
