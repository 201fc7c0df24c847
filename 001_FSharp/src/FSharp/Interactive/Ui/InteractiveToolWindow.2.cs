/*
 * Hosts the scripting session view in a dockable tool window and routes editor commands to it.
 * Creation builds the view, installs it as the window content and starts the shared session; if
 * any of these steps throws, an error text is shown instead. As the window's command target, it
 * checks focus on every query and execution. The input editor's view adapter handles commands
 * while it has keyboard focus. The window itself handles Copy and Select All while the transcript
 * has focus. All other commands go to the menu command service.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using FSharp.Interactive.Editor;

namespace FSharp.Interactive.Ui
{
    [Serializable]
    [Guid("6b1e3c55-4a8f-4a52-9d3e-2f7b9a8c1d40")]
    public class InteractiveToolWindow : ToolWindowPane, IOleCommandTarget
    {
        /// <summary>
        /// Stays null if building the view in OnCreate throws, and the members below check it
        /// before use.
        /// </summary>
        internal InteractiveControl.SessionView control;

        public InteractiveControl.SessionView Control
        {
            get { return control; }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            try
            {
                // Content is assigned before Start, so a failure in Start replaces the view
                // already shown with the error text, while the control field stays set.
                control = new InteractiveControl.SessionView(SessionManager.Instance, ToolWindowIds.ControlHost);
                Content = control;
                SessionManager.Instance.Start();
            }
            catch (Exception ex)
            {
                // Thrown objects that are not Exceptions arrive wrapped in
                // RuntimeWrappedException; the wrapped object is used when it is an Exception,
                // and otherwise the wrapper itself is logged and shown.
                Exception exception = ((object)ex) is RuntimeWrappedException
                    ? (((RuntimeWrappedException)ex).WrappedException as Exception) ?? ex
                    : ex;
                Log.exn("tool window", exception);
                Content = new TextBlock
                {
                    Text = "F# Interactive could not open: " + exception.Message,
                    Margin = new Thickness(8.0),
                };
            }
        }

        public override void OnToolWindowCreated()
        {
            base.OnToolWindowCreated();
            if (Frame is IVsWindowFrame frame)
            {
                // Inheriting the text editor's key bindings lets editor shortcuts reach this
                // window's command target.
                Guid context = ToolWindowIds.TextEditorCommandUI;
                frame.SetGuidProperty((int)__VSFPROPID.VSFPROPID_InheritKeyBindings, ref context);
            }
        }

        protected override bool PreProcessMessage(ref Message _msg)
        {
            // Returning false never consumes a message here, so keystrokes continue through normal
            // dispatch to the hosted controls.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Closes the session view only on explicit disposal, not on the finalizer path.
            if (disposing && control != null)
                control.Close();
            base.Dispose(disposing);
        }

        internal IOleCommandTarget BaseTarget
        {
            get
            {
                // Gives null when the service is absent or is not an IOleCommandTarget, and the
                // callers turn that into not-supported.
                if (GetService(typeof(IMenuCommandService)) is IOleCommandTarget target)
                    return target;
                return null;
            }
        }

        internal IOleCommandTarget InputTarget
        {
            get
            {
                // Evaluated on each access, so command routing follows keyboard focus as it moves
                // between the input and the transcript.
                if (control != null && control.Input != null
                    && control.Input.host.HostControl.IsKeyboardFocusWithin)
                    return (IOleCommandTarget)control.Input.viewAdapter;
                return null;
            }
        }

        int IOleCommandTarget.QueryStatus(ref Guid pguidCmdGroup, uint cCmds,
            OLECMD[] prgCmds, IntPtr pCmdText)
        {
            IOleCommandTarget input = InputTarget;
            // Only the first command in the array is examined. For example, Copy queried while the
            // transcript has focus is reported as supported and enabled without consulting any
            // other target.
            if (input == null && control != null && control.TranscriptHasFocus
                && pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97
                && (prgCmds[0].cmdID == (uint)VSConstants.VSStd97CmdID.Copy
                    || prgCmds[0].cmdID == (uint)VSConstants.VSStd97CmdID.SelectAll))
            {
                prgCmds[0].cmdf = (uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
                return VSConstants.S_OK;
            }
            IOleCommandTarget target = input ?? BaseTarget;
            return target == null
                ? (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED
                : target.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText);
        }

        int IOleCommandTarget.Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt,
            IntPtr pvaIn, IntPtr pvaOut)
        {
            IOleCommandTarget input = InputTarget;
            // Other commands in the standard group fall through to the normal routing below, even
            // while the transcript has focus.
            if (input == null && control != null && control.TranscriptHasFocus
                && pguidCmdGroup == VSConstants.GUID_VSStandardCommandSet97)
            {
                if (nCmdID == (uint)VSConstants.VSStd97CmdID.Copy)
                {
                    // Runs the WPF Copy command against the transcript viewer control.
                    ApplicationCommands.Copy.Execute(null, control.Viewer);
                    return VSConstants.S_OK;
                }
                if (nCmdID == (uint)VSConstants.VSStd97CmdID.SelectAll)
                {
                    ApplicationCommands.SelectAll.Execute(null, control.Viewer);
                    return VSConstants.S_OK;
                }
            }
            // The input editor comes first, then the menu service; with neither, the command is
            // reported as not supported.
            IOleCommandTarget target = input ?? BaseTarget;
            return target == null
                ? (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED
                : target.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
        }
    }
}
