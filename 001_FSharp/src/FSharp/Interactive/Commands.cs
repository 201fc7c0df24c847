/*
 * Connects the IDE's commands, menus, editor keys, debugger events and build events to F#
 * interactive sessions. Editor text flows from activeFSharpView, through sendSpan or the cell bar,
 * into run. run picks the script's session, shows its window without taking focus, passes the span
 * to session.Execute, and reports the resulting cell to the view's inline results and cell bar.
 * Project loads go through BuildProjectForLoad, which sets loadBuilding and loadBuildDone before
 * starting a build; BuildDoneHandler completes and clears them. loadedProjects and toldRebuilt are
 * keyed by session id and path, so NotifyRebuiltProjects warns once per load and endSession can
 * drop a session's entries. package must be assigned before any window is shown or closed; the
 * many small FSharpFunc classes are singletons or one-field closures that wrap the static methods
 * so they can be passed as F# functions, for example to addCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using EnvDTE;
using EnvDTE80;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.ComponentModelHost;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Threading;

namespace FSharp.Interactive
{
	public static partial class Commands
	{
		/// <summary>
		/// showSession, closeSession and BuildProjectForLoad all read this without a null check, so
		/// it has to be assigned before any of them runs; calling a member on a null package
		/// throws.
		/// </summary>
		internal static AsyncPackage package
		{ get { return global::g.u.Interactive.Commands.Package; } set { global::g.u.Interactive.Commands.Package = value; } }

		/// <summary>
		/// Looks up the MEF component model through the global service provider on every call;
		/// nothing is cached.
		/// </summary>
		internal static Microsoft.VisualStudio.ComponentModelHost.IComponentModel componentModel()
		{
			return (Microsoft.VisualStudio.ComponentModelHost.IComponentModel)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(Microsoft.VisualStudio.ComponentModelHost.SComponentModel));
		}

		/// <summary>
		/// Fetches the DTE automation object again on every call and casts it to DTE2, so no stale
		/// reference is kept between calls.
		/// </summary>
		internal static EnvDTE80.DTE2 dte()
		{
			return (EnvDTE80.DTE2)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(EnvDTE.DTE));
		}

		// Show a session's tool window and return it, or nothing if it could not be
		// shown.
		public static FSharpOption<FSharp.Interactive.Ui.InteractiveToolWindow> showSession(SessionManager session, bool activate)
		{
			// Throws when called off the UI thread, so background callers must switch to the main
			// thread before showing a window.
			ThreadHelper.ThrowIfNotOnUIThread("showSession");
			// With create set to true, FindToolWindow makes the window when it does not exist yet.
			// The instance id is the session id, so each session gets its own window, and a null
			// session maps to instance 0.
			var window = package
				.FindToolWindow(
					typeof(FSharp.Interactive.Ui.InteractiveToolWindow),
					session == null ? 0 : session.id,
					true) as FSharp.Interactive.Ui.InteractiveToolWindow;
			// The as-cast gives null when the returned pane is not an InteractiveToolWindow, and a
			// window without a frame cannot be shown, so both cases fall through to None.
			if ((window is FSharp.Interactive.Ui.InteractiveToolWindow) && window.Frame != null)
			{
				var toolWindow = window;
				var frame = (IVsWindowFrame)toolWindow.Frame;
				// Activating shows the frame and then moves keyboard focus into the session's
				// input box, when the control exists yet.
				if (activate)
				{
					_ = frame.Show();
					var control = toolWindow.Control;
					if (control != null)
						control.FocusInput();
				}
				else
				{
					// ShowNoActivate brings the window forward but leaves focus where it was,
					// which is why run and the session menu pass false and the editor keeps the
					// caret.
					_ = frame.ShowNoActivate();
				}
				return FSharpOption<FSharp.Interactive.Ui.InteractiveToolWindow>.Some(toolWindow);
			}
			else
			{
				// A null FSharpOption is F#'s None, so callers test the result against null.
				return null;
			}
		}

		// The view and file path of the current document when it is an
		// F# document, otherwise nothing.
		public static FSharpOption<Tuple<IWpfTextView, string>> activeFSharpView()
		{
			// Any failure in the text manager, adapter or buffer lookup is logged and turned into
			// None, so command status checks never throw out of here.
			try
			{
				var manager = Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SVsTextManager)) as IVsTextManager;
				// No buffer filter is passed, so whichever view GetActiveView reports is taken; a
				// failing HRESULT or a null view both give None.
				if (manager != null && ErrorHandler.Succeeded(manager.GetActiveView(1, null, out var textView)) && textView != null)
				{
					var adapters = ((IComponentModel)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SComponentModel))).GetService<IVsEditorAdaptersFactoryService>();
					var view = adapters.GetWpfTextView(textView);
					// IsOfType also accepts content types derived from F#, and a non-F# view such
					// as a C# file gives None.
					if (view != null && view.TextBuffer.ContentType.IsOfType("F#"))
					{
						// An F# view whose buffer carries no ITextDocument has no file path, so it
						// also gives None.
						if (view.TextBuffer.Properties.TryGetProperty(typeof(ITextDocument), out ITextDocument document))
							return FSharpOption<Tuple<IWpfTextView, string>>.Some(new Tuple<IWpfTextView, string>(view, document.FilePath));
						else
							return null;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			catch (Exception error)
			{
				Log.exn("active view", error);
				return null;
			}
		}

		// When the debugged processes were last read, and their process ids.
		internal static DateTime attachedCheck
		{ get { return global::g.u.Interactive.Commands.lastScan; } set { global::g.u.Interactive.Commands.lastScan = value; } }

		/// <summary>
		/// Process ids of debugged processes as last read by isDebuggerAttached; stays empty until
		/// that method first runs.
		/// </summary>
		internal static FSharpSet<int> debuggedCache
		{ get { return global::g.u.Interactive.Commands.windowIds; } set { global::g.u.Interactive.Commands.windowIds = value; } }

		/// <summary>
		/// The debugger's process list is re-read at most once per 900 ms; between reads the cached
		/// set answers. Example: calls at 0, 500 and 1000 ms read the list at 0 and 1000 and use
		/// the cache at 500. attachedCheck starts at DateTime.MinValue, so the first call always
		/// reads and the cache is filled before it is used.
		/// </summary>
		public static bool isDebuggerAttached(SessionManager session)
		{
			if (((DateTime.Now - attachedCheck).TotalMilliseconds) >= 900)
			{
				attachedCheck = DateTime.Now;
				try
				{
					var processes = dte().Debugger.DebuggedProcesses;
					// A null process collection counts as no debugged processes rather than an
					// error.
					debuggedCache = processes == null
						? SetModule.Empty<int>()
						: new FSharpSet<int>(SeqModule.Map(
							FuncConvert.FromFunc<EnvDTE.Process, int>(p => p.ProcessID),
							SeqModule.Cast<EnvDTE.Process>(processes)));
				}
				catch (Exception error)
				{
					// Any automation failure empties the cache, so every session counts as not
					// attached until the next read, at least 900 ms later.
					_ = error;
					debuggedCache = SetModule.Empty<int>();
				}
			}
			// A null session, or one whose process id is not known yet, is never reported as
			// attached.
			FSharpOption<int> _matchValue = session == null ? null : session.ProcessId;
			if (_matchValue == null)
				return false;
			else
			{
				var pid = _matchValue.Value;
				return debuggedCache.Contains(pid);
			}
		}

		// The task completes true when the session is ready, false when it is
		// stopped.
		internal static Task<bool> whenReady(SessionManager session)
		{
			// The subscription is made before the first state check. A state change that lands
			// between the two is then still seen, and a session that is already ready completes
			// the task at once; TrySetResult ignores later completions.
			var ready = new TaskCompletionSource<bool>();
			var subscription = CommonExtensions.SubscribeToObservable(
				session.stateChanged.Publish,
				FuncConvert.FromAction<SessionState>(_arg1 =>
				{
					CompleteReadyWait(session, ready, null);
				}));
			CompleteReadyWait(session, ready, null);
			// The continuation disposes the state subscription once the task has a result, so a
			// finished wait stops listening; the returned task carries the same bool.
			return ready.Task.ContinueWith(t =>
			{
				subscription.Dispose();
				return t.Result;
			});
		}

		// When a session's process stops at a binding that moved off its
		// breakpoint's line while another binding sits on that line, disable
		// the moved binding and go on.
		internal static void skipMovedBinding(dbgEventReason reason, ref dbgExecutionAction action)
		{
			// Only stops caused by a breakpoint are examined; for every other reason the
			// debugger's pending action is left unchanged.
			if (reason == dbgEventReason.dbgEventReasonBreakpoint)
			{
				try
				{
					var debugger = dte().Debugger;
					var current = debugger.CurrentProcess;
					// The stop is only treated as ours when the debugger's current process has the
					// same process id as one of the listed sessions; other debugged programs are
					// left alone.
					var fsiRunning = current != null
						&& ListModule.Exists(FuncConvert.FromFunc<SessionManager, bool>(s => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(s.ProcessId, FSharpOption<int>.Some(current.ProcessID))), Sessions.ListAll());
					var hit = debugger.BreakpointLastHit;
					if (hit != null && fsiRunning)
					{
						var parent = hit.Parent;
						if (parent != null && hit.FileLine != parent.FileLine)
						{
							var parentLine = parent.FileLine;
							var bindings = parent.Children;
							if (SeqModule.Exists(
								FuncConvert.FromFunc<EnvDTE.Breakpoint, bool>(b => b.FileLine == parentLine),
								SeqModule.Cast<EnvDTE.Breakpoint>(bindings)))
							{
								Log.write("skipped a moved breakpoint location: line " + parentLine.ToString(CultureInfo.InvariantCulture)
									+ " bound at " + hit.FileLine.ToString(CultureInfo.InvariantCulture) + " in " + hit.FunctionName);
								// Disabling the child keeps later runs from stopping at the moved
								// location too, and action is a ref parameter, so the change
								// reaches the debugger's pending action and execution resumes.
								hit.Enabled = false;
								action = dbgExecutionAction.dbgExecutionActionGo;
							}
						}
					}
				}
				catch (Exception error)
				{
					// When anything here fails, the stop is kept as the debugger chose it and only
					// a log entry is written.
					Log.exn("breakpoint filter", error);
				}
			}
		}

		// The debugger events source, kept so the event is not collected.
		internal static DebuggerEvents debuggerEvents
		{ get { return global::g.u.Interactive.Commands.debuggerEvents; } set { global::g.u.Interactive.Commands.debuggerEvents = value; } }

		// True when an enabled breakpoint in the file lies between the first
		// and last lines.
		internal static bool hasBreakpoint(string path, int first, int last)
		{
			try
			{
				return SeqModule.Exists(
					FuncConvert.FromFunc<EnvDTE.Breakpoint, bool>(b => b.Enabled && string.Equals(b.File, path, StringComparison.OrdinalIgnoreCase) && b.FileLine >= first && b.FileLine <= last),
					SeqModule.Cast<EnvDTE.Breakpoint>(dte().Debugger.Breakpoints));
			}
			catch (Exception _)
			{
				// When the breakpoint collection cannot be read, the answer is false, so callers
				// go on as if no breakpoint were set.
				return false;
			}
		}

		// A breakpoint at the line; the returned function deletes it once the
		// cell has finished.
		internal static FSharpFunc<Cell, Unit> temporaryBreakpoint(string path, int line)
		{
			try
			{
				// Adds a breakpoint at column 1 of the 1-based line, with no condition and no hit
				// count. The call returns the breakpoints it created, and they are copied into an
				// array so exactly these objects are deleted later, not ones the user set.
				var breakpoints = dte().Debugger.Breakpoints.Add("", path, line, 1, "", dbgBreakpointConditionType.dbgBreakpointConditionTypeWhenTrue, "", "", 1, "", 0, dbgHitCountType.dbgHitCountTypeNone);
				var ids = SeqModule.ToArray(SeqModule.Cast<EnvDTE.Breakpoint>(breakpoints));
				// The caller has to pass the cell that the debugged code produced. A cell that is
				// already finished removes the breakpoints at once; otherwise a handler on
				// cell.changed removes them when the status becomes finished. Repeated attempts
				// after deletion end up in DeleteBreakpoints' per-item catch.
				return FuncConvert.FromAction<Cell>(cell =>
				{
					if (cell.currentState.IsFinished)
					{
						DeleteBreakpoints(ids, null);
					}
					else
					{
						CommonExtensions.AddToObservable(cell.changed.Publish, FuncConvert.FromAction<Unit>(_arg1 =>
						{
							if (cell.currentState.IsFinished)
							{
								DeleteBreakpoints(ids, null);
							}
						}));
					}
				});
			}
			catch (Exception error)
			{
				Log.exn("breakpoint", error);
				// When the breakpoint cannot be added, the returned function does nothing, so
				// callers can apply it without checking.
				return FuncConvert.FromAction<Cell>(_arg1 => { });
			}
		}

		// Send a span of an F# view to the script's session.
		internal static Cell run(IWpfTextView view, string path, SnapshotSpan span, bool debug)
		{
			var snapshot = span.Snapshot;
			var first = snapshot.GetLineNumberFromPosition(span.Start.Position) + 1;
			var end = span.Length > 0 ? span.End.Position - 1 : span.End.Position;
			// Math.Max keeps an empty span, where end equals Start, on the start line.
			var last = snapshot.GetLineNumberFromPosition(Math.Max(span.Start.Position, end)) + 1;
			var code = FSharp.Interactive.Logic.Submission.pipelineStep(span.GetText());
			var origin = new Origin(path, first, last);
			// The script's session is looked up and assigned to its path before anything is shown,
			// so the window and the Execute call below use the same session.
			var session = Sessions.forScript(path);
			Sessions.assign(path, session);
			// The window is shown without activation so the editor keeps focus; the returned
			// option is not used further.
			var window = showSession(session, false);
			var cell = session.Execute(code, origin, debug);
			// Inline results and the cell bar are optional per view; each one that exists gets the
			// new cell together with the span that produced it.
			var results = FSharp.Interactive.Editor.InlineResults.TryGet(view);
			if (results != null)
				results.Sent(cell, span);
			var bar = FSharp.Interactive.Editor.CellBar.TryGet(view);
			if (bar != null)
				bar.Sent(session, cell, span);
			return cell;
		}

		// The span a send in this mode takes, and whether the caret may move past it: the
		// selection when there is one, else the line or the block under the caret as the
		// setting says, or the whole file. A block is found only on a line with code.
		internal static FSharpOption<Tuple<SnapshotSpan, bool>> sendSpan(IWpfTextView view, SendMode mode)
		{
			var snapshot = view.TextSnapshot;
			if (mode.IsFile)
				return FSharpOption<Tuple<SnapshotSpan, bool>>.Some(new Tuple<SnapshotSpan, bool>(new SnapshotSpan(snapshot, 0, snapshot.Length), false));
			if (mode.IsSelection && !view.Selection.IsEmpty)
			{
				// A box selection is sent from its first line's start to its last line's end.
				var spans = view.Selection.SelectedSpans;
				return FSharpOption<Tuple<SnapshotSpan, bool>>.Some(new Tuple<SnapshotSpan, bool>(new SnapshotSpan(spans[0].Start, spans[spans.Count - 1].End), false));
			}
			var line = view.Caret.Position.BufferPosition.GetContainingLine();
			if (mode.IsLine || Settings.current.SendWithoutSelection.IsLine)
				return FSharpOption<Tuple<SnapshotSpan, bool>>.Some(new Tuple<SnapshotSpan, bool>(line.Extent, true));
			var block = FSharp.Interactive.Logic.Blocks.find(snapshot.Lines.Select(l => l.GetText()).ToArray(), line.LineNumber);
			if (block == null)
				return null;
			var span = new SnapshotSpan(snapshot.GetLineFromLineNumber(block.Value.Item1).Start, snapshot.GetLineFromLineNumber(block.Value.Item2).End);
			return FSharpOption<Tuple<SnapshotSpan, bool>>.Some(new Tuple<SnapshotSpan, bool>(span, true));
		}

		// Move the caret to the start of the next line with code after the span, or to the
		// span's end when no line follows it.
		internal static void moveCaretPast(IWpfTextView view, SnapshotSpan span)
		{
			var snapshot = span.Snapshot;
			var end = span.Length > 0 ? span.End.Position - 1 : span.End.Position;
			var last = snapshot.GetLineNumberFromPosition(Math.Max(span.Start.Position, end));
			var next = FSharp.Interactive.Logic.Blocks.nextCodeLine(snapshot.Lines.Select(l => l.GetText()).ToArray(), last);
			_ = view.Caret.MoveTo(next > last ? snapshot.GetLineFromLineNumber(next).Start : span.End);
			view.Caret.EnsureVisible();
		}

		/// <summary>
		/// sendSpan decides the span for the mode and whether the caret may advance.
		/// Whitespace-only spans are dropped, so sending a blank line does nothing, and the caret
		/// moves past the span only when sendSpan allows it and moveCaretAfterSend is on.
		/// </summary>
		public static void send(SendMode mode)
		{
			var view_matchValue = activeFSharpView();
			if (view_matchValue == null)
				return;
			else
			{
				var view_value = view_matchValue.Value;
				var view = view_value.Item1;
				var path = view_value.Item2;
				var send_matchValue = sendSpan(view, mode);
				if (send_matchValue == null)
				{
					return;
				}
				else
				{
					if (!string.IsNullOrWhiteSpace(send_matchValue.Value.Item1.GetText()))
					{
						var span = send_matchValue.Value.Item1;
						var advance = send_matchValue.Value.Item2;
						var cell = run(view, path, span, false);
						if (advance && Settings.current.MoveCaretAfterSend)
							moveCaretPast(view, span);
					}
				}
			}
		}

		// Debug what a send in this mode would send.
		internal static void debug(SendMode mode)
		{
			var view_matchValue = activeFSharpView();
			if (view_matchValue == null)
				return;
			var view = view_matchValue.Value.Item1;
			var send_matchValue = sendSpan(view, mode);
			if (send_matchValue != null && !string.IsNullOrWhiteSpace(send_matchValue.Value.Item1.GetText()))
				debugSpan(view, view_matchValue.Value.Item2, send_matchValue.Value.Item1);
		}

		// Run a span of a script under the debugger. A session that is stopped or was started
		// without debugging starts again with it; once it is ready the debugger attaches, and a
		// breakpoint on the span's first line, removed when the cell ends, stops the run there
		// unless the span already has one.
		internal static void debugSpan(IWpfTextView view, string path, SnapshotSpan span)
		{
			var session = Sessions.forScript(path);
			if (!session.debuggable || session.state.Equals(SessionState.Stopped, LanguagePrimitives.GenericEqualityComparer))
				session.Reset(FSharpOption<bool>.Some(true));
			var snapshot = span.Snapshot;
			var first = snapshot.GetLineNumberFromPosition(span.Start.Position) + 1;
			var end = span.Length > 0 ? span.End.Position - 1 : span.End.Position;
			var last = snapshot.GetLineNumberFromPosition(Math.Max(span.Start.Position, end)) + 1;
			var jtf = package.JoinableTaskFactory;
			_ = jtf.RunAsync(async () =>
			{
				var ready = await whenReady(session);
				await jtf.SwitchToMainThreadAsync();
				if (ready && attachDebugger(session))
				{
					var removeBreakpoint = hasBreakpoint(path, first, last) ? null : temporaryBreakpoint(path, first);
					var cell = run(view, path, span, true);
					removeBreakpoint?.Invoke(cell);
				}
			});
		}

		// Run the cells of a script that the kind picks, from the given cell or
		// the one under the caret; Debug runs that one cell in the debugger.
		public static void runCells(IWpfTextView view, string path, FSharp.Interactive.Editor.CellRun kind, FSharpOption<int> index)
		{
			// Current yields the script's lines and its parsed cells; without a cell bar on the
			// view, nothing runs.
			var bar_matchValue = FSharp.Interactive.Editor.CellBar.TryGet(view);
			if (bar_matchValue == null)
				return;
			else
			{
				var bar = bar_matchValue;
				var _matchValue = bar.Current;
				var lines = _matchValue.Item1;
				var cells = _matchValue.Item2;
				FSharpOption<int> start;
				// The caret's 0-based line is used to find the cell under the caret, but that cell
				// is used only when no explicit index was given, as the cell bar does with
				// CellBarRunner.
				var caretLine = view.Caret.Position.BufferPosition.GetContainingLine().LineNumber;
				var index_matchValue = FSharp.Interactive.Logic.ScriptCells.at(cells, caretLine);
				if (index == null)
					start = index_matchValue;
				else
					start = index;
				// When no index was given and the caret is outside every cell, the command does
				// nothing.
				if (start == null)
					return;
				else
				{
					var startIndex = start.Value;
					if (kind.IsDebug)
					{
						// A debug run needs the cell to contain code; the span comes from the bar,
						// so the debugged text is exactly the cell's extent in the current buffer.
						if (FSharp.Interactive.Logic.ScriptCells.hasCode(lines, cells[startIndex]))
							debugSpan(view, path, bar.SpanOf(cells[startIndex]));
						return;
					}
					else
					{
						// All other kinds, including OneAndNext, go through RunCellSelection,
						// which chooses which cell indices to send.
						RunCellSelection(view, path, kind, lines, cells, startIndex, bar, null);
					}
				}
			}
		}

		// Run cells of the active script with cells, from the cell under the caret.
		internal static void runActiveCells(FSharp.Interactive.Editor.CellRun kind)
		{
			var script_matchValue = activeScriptWithCells();
			if (script_matchValue != null)
				runCells(script_matchValue.Value.Item1, script_matchValue.Value.Item2, kind, null);
		}

		// The current F# script when cell bar commands apply.
		internal static FSharpOption<Tuple<IWpfTextView, string>> activeScriptWithCells()
		{
			var view_matchValue = activeFSharpView();
			if (view_matchValue != null)
			{
				var view_value = view_matchValue.Value;
				var path = view_value.Item2;
				// Cell commands apply only with the ScriptCells setting on and to files whose
				// extension is .fsx in any case.
				if (Settings.current.ScriptCells && path.EndsWith(".fsx", StringComparison.OrdinalIgnoreCase))
				{
					var view = view_value.Item1;
					path = view_value.Item2;
					var bar_matchValue = FSharp.Interactive.Editor.CellBar.TryGet(view);
					if (bar_matchValue == null)
					{
						return null;
					}
					else
					{
						var bar = bar_matchValue;
						var _matchValue = bar.Current;
						var cells = _matchValue.Item2;
						// TailOrNull is null only for the empty F# list, so a script whose bar
						// found no cells is treated as having no cell commands.
						if (cells.TailOrNull == null)
							return null;
						else
							return FSharpOption<Tuple<IWpfTextView, string>>.Some(new Tuple<IWpfTextView, string>(view, path));
					}
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		// Write a cell marker line ahead of the line under the caret, or turn
		// a blank line into one.
		internal static void addCellMarker()
		{
			var view_matchValue = activeFSharpView();
			if (view_matchValue == null)
				return;
			else
			{
				var view_value = view_matchValue.Value;
				var view = view_value.Item1;
				var line = view.Caret.Position.BufferPosition.GetContainingLine();
				var _matchValue = line.GetLineBreakText();
				// GetLineBreakText returns an empty string on the last line of a buffer that has
				// no trailing break; Environment.NewLine is used there so the inserted marker
				// still ends its own line.
				var eol = _matchValue == null
					? null
					: (_matchValue.Length == 0 ? Environment.NewLine : _matchValue);
				// A whitespace-only line is replaced by the marker. The line's extent excludes its
				// line break, so the break stays and no extra line appears.
				if (string.IsNullOrWhiteSpace(line.GetText()))
				{
					_ = view.TextBuffer.Replace(line.Extent.Span, "// %%");
				}
				else
				{
					// On a line with text, the marker and a line break are inserted at the line's
					// start, which pushes the existing text down one line. Example: a last line
					// "let x = 1" without a break becomes "// %%" followed by a newline and then
					// "let x = 1".
					_ = view.TextBuffer.Insert(line.Start.Position, "// %%" + eol);
				}
			}
		}

		// The cell run that a text editor key command stands for over a script
		// with cells: command 67 with Ctrl runs the cell, Enter with Shift runs
		// it and moves on. None while a completion list is open.
		internal static FSharpOption<FSharp.Interactive.Editor.CellRun> cellKey(System.Guid group, uint id)
		{
			// Only commands from the standard text editor group are considered, and only while the
			// ScriptCellKeys setting is on.
			if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(group, Microsoft.VisualStudio.VSConstants.VSStd2K) || !Settings.current.ScriptCellKeys)
			{
				return null;
			}
			else
			{
				var modifiers = System.Windows.Input.Keyboard.Modifiers;
				// The modifier test is an exact comparison, so Ctrl+Shift with either key matches
				// neither run nor next and the keystroke passes through.
				var run = id == 67u && modifiers == System.Windows.Input.ModifierKeys.Control;
				var next = id == 3u && modifiers == System.Windows.Input.ModifierKeys.Shift;
				if ((!run) && (!next))
				{
					return null;
				}
				else
				{
					var script_matchValue = activeScriptWithCells();
					if (script_matchValue != null)
					{
						var script_value = script_matchValue.Value;
						var view = script_value.Item1;
						// While an async completion list is open, the key is left to completion,
						// so Enter can still commit a completion item in a script with cells.
						if (!((IComponentModel)Microsoft.VisualStudio.Shell.Package.GetGlobalService(typeof(SComponentModel))).GetService<IAsyncCompletionBroker>().IsCompletionActive(view))
							return FSharpOption<FSharp.Interactive.Editor.CellRun>.Some(run ? FSharp.Interactive.Editor.CellRun.One : FSharp.Interactive.Editor.CellRun.OneAndNext);
						else
							return null;
					}
					else
					{
						return null;
					}
				}
			}
		}

		// Run the active script in a new session, which the script keeps from then on.
		internal static void runScriptInNewSession()
		{
			var path_matchValue = ActiveFsxPath(null);
			if (path_matchValue != null)
			{
				Sessions.assign(path_matchValue.Value, Sessions.GetOrCreate(Sessions.nextId()));
				send(SendMode.File);
			}
		}

		// Attach the debugger to the session's process; true when it is attached.
		internal static bool attachDebugger(SessionManager session)
		{
			if (isDebuggerAttached(session))
				return true;
			var pid_matchValue = session == null ? null : session.ProcessId;
			if (pid_matchValue == null)
				return false;
			try
			{
				var process = SeqModule.TryFind(new ProcessIdMatcher(pid_matchValue.Value), SeqModule.Cast<EnvDTE80.Process2>(dte().Debugger.LocalProcesses));
				if (process == null)
					return false;
				process.Value.Attach();
				// The cached process list is stale now, so the next check reads it again.
				attachedCheck = DateTime.MinValue;
				return true;
			}
			catch (Exception error)
			{
				Log.exn("attach debugger", error);
				return false;
			}
		}

		// Detach the debugger from the session's process, which runs on.
		internal static void detachDebugger(SessionManager session)
		{
			var pid_matchValue = session == null ? null : session.ProcessId;
			if (pid_matchValue == null)
				return;
			try
			{
				var process = SeqModule.TryFind(new ProcessIdMatcher(pid_matchValue.Value), SeqModule.Cast<EnvDTE80.Process2>(dte().Debugger.DebuggedProcesses));
				if (process != null)
					process.Value.Detach(false);
				attachedCheck = DateTime.MinValue;
			}
			catch (Exception error)
			{
				Log.exn("detach debugger", error);
			}
		}

		public static void evaluate(string code)
		{
			// Blank code only brings the active session's window forward with focus, so a bare
			// Evaluate command just opens the session.
			if (string.IsNullOrWhiteSpace(code))
			{
				var window = showSession(Sessions.active(), true);
			}
			else
			{
				// The window is shown without focus, and code goes through its control's Run when
				// the control exists.
				var window = showSession(Sessions.active(), false);
				if (window != null)
				{
					var session_match = window.Value;
					var control = session_match.Control;
					if (control != null)
					{
						session_match.Control.Run(code);
						return;
					}
				}
				// Without a window or control, the code is executed on the active session
				// directly, with no source origin and not under the debugger.
				var cell = Sessions.active().Execute(code, null, false);
			}
		}

		// The loaded projects by session and path: what was loaded, and the
		// session generation it was loaded in.
		internal static Dictionary<string, (string, int)> loadedProjects
		{ get { return global::g.u.Interactive.Commands.windowsByName; } }

		/// <summary>
		/// Builds the key used by loadedProjects: session id, a bar, and the path. Example: session
		/// 2 with A.fsproj gives "2|A.fsproj". The bar keeps session 1's prefix "1|" from matching
		/// session 12's entries when endSession removes by prefix.
		/// </summary>
		internal static string projectKey(SessionManager session, string path)
		{
			return session.id.ToString(CultureInfo.InvariantCulture) + "|" + path;
		}

		// What the user has been told about, to say each thing once
		internal static HashSet<(string, int)> toldRebuilt
		{ get { return global::g.u.Interactive.Commands.knownWindows; } }

		// Whether a build for a project load is running, and its outcome
		internal static bool loadBuilding
		{ get { return global::g.u.Interactive.Commands.handlersAttached; } set { global::g.u.Interactive.Commands.handlersAttached = value; } }
		/// <summary>
		/// Pending outcome of a load build: BuildProjectForLoad creates it, BuildDoneHandler
		/// completes it with the build result and clears it, and a leftover one found with no build
		/// running is completed with false.
		/// </summary>
		internal static TaskCompletionSource<bool> loadBuildDone
		{ get { return global::g.u.Interactive.Commands.readySignal; } set { global::g.u.Interactive.Commands.readySignal = value; } }

		internal static BuildEvents buildEvents
		{ get { return global::g.u.Interactive.Commands.buildEvents; } set { global::g.u.Interactive.Commands.buildEvents = value; } }

		/// <summary>
		/// Calls f once with the session's initialize result: at once when the session already has
		/// it, or at the first state change that brings it. The subscription sits in an FSharpRef
		/// so the handler can dispose itself; a session that reaches Stopped first is unsubscribed
		/// without calling f.
		/// </summary>
		internal static void whenSessionReady(SessionManager session, FSharpFunc<FSharp.Interactive.Protocol.InitializeResult, Unit> f)
		{
			var _matchValue = session.info;
			if (_matchValue != null)
			{
				var info = _matchValue.Value;
				f.Invoke(info);
			}
			else
			{
				var subscription = new FSharpRef<IDisposable>(null);
				subscription.contents = CommonExtensions.SubscribeToObservable(
					session.stateChanged.Publish,
					FuncConvert.FromAction<SessionState>(_arg1 =>
					{
						var _matchValue_0027 = session.info;
						if (_matchValue_0027 != null)
						{
							var info = _matchValue_0027.Value;
							subscription.contents.Dispose();
							f.Invoke(info);
						}
						else if (session.state.Equals(SessionState.Stopped, LanguagePrimitives.GenericEqualityComparer))
						{
							subscription.contents.Dispose();
						}
					}));
			}
		}

		// A project or configuration property as text; null when it is missing or unreadable.
		internal static string property(EnvDTE.Properties properties, string name)
		{
			try
			{
				var value = properties.Item(name).Value;
				return value == null ? null : value.ToString();
			}
			catch (Exception error)
			{
				_ = error;
				return null;
			}
		}

		// A project in the open solution by name or path, else nothing.
		internal static FSharpOption<Project> projectNamed(string name)
		{
			// Compares the trimmed name with each project's Name and FullName, ignoring case, so
			// either a project name or a full project path works. Solution folders are searched
			// through EnumerateProjectsRecursive, and when two projects match, the first in
			// solution order wins.
			return SeqModule.TryFind(
				FuncConvert.FromFunc<Project, bool>(p => string.Equals(p.Name, name.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(p.FullName, name.Trim(), StringComparison.OrdinalIgnoreCase)),
				dte().Solution.Projects.Cast<Project>().SelectMany(project => EnumerateProjectsRecursive(project)));
		}

		internal static FSharpOption<Project> selectedProject()
		{
			// Only the first selected item is used, and items without a file path are refused, so
			// a folder or other non-project selection gives None.
			var selection = dte().ActiveSolutionProjects;
			if (selection is Array array && array.Length > 0)
			{
				var p = array.GetValue(0);
				if (p is Project project && !string.IsNullOrEmpty(project.FullName))
				{
					var j = project;
					return FSharpOption<Project>.Some(j);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		// Where a project puts its build;
		// null when the configuration has no output path.
		internal static FSharpOption<string> outputAssembly(Project p)
		{
			// The result is the project's directory, then the active configuration's OutputPath,
			// then a file name, normalized by GetFullPath. The file name is OutputFileName, else
			// AssemblyName plus ".dll", else the project name plus ".dll". Example: OutputPath
			// "bin\Debug\" and AssemblyName "Lib" with no OutputFileName give the project
			// directory's bin\Debug\Lib.dll.
			var directory = System.IO.Path.GetDirectoryName(p.FullName);
			var outputPath = property(p.ConfigurationManager.ActiveConfiguration.Properties, "OutputPath");
			string _arg2;
			var fileName = property(p.Properties, "OutputFileName");
			if (fileName != null && fileName.Length > 0)
			{
				_arg2 = fileName;
			}
			else
			{
				var assemblyName = property(p.Properties, "AssemblyName");
				if (assemblyName != null && assemblyName.Length > 0)
				{
					_arg2 = assemblyName + ".dll";
				}
				else
				{
					_arg2 = p.Name + ".dll";
				}
			}
			var output = _arg2;
			// The file name is worked out first, but an empty or missing output path still gives
			// None.
			if (string.IsNullOrEmpty(outputPath))
				return null;
			return FSharpOption<string>.Some(System.IO.Path.GetFullPath(System.IO.Path.Combine(directory, outputPath, output)));
		}

		// Load a project into the session after building it; without a name,
		// the project selected in Solution Explorer.
		public static void loadProject(SessionManager session, string name)
		{
			// The session's window is shown and activated before the project lookup, so it is open
			// even when the load stops at an error notice.
			var window = showSession(session, true);
			var matchValue = string.IsNullOrWhiteSpace(name) ? selectedProject() : projectNamed(name);
			if (matchValue == null)
			{
				// The error text depends on the input: a blank name asks for a Solution Explorer
				// selection, a rooted path is reported as outside the open solution using only its
				// file name, and anything else is reported as an unknown project name.
				ShowLoadError(session, string.IsNullOrWhiteSpace(name) ? "Select a project in Solution Explorer to load it into F# Interactive." : (System.IO.Path.IsPathRooted(name.Trim()) ? (System.IO.Path.GetFileName(name.Trim()) + " is not in the open solution. Open its solution to load it.") : ("There is no project named " + name.Trim() + ".")));
				return;
			}
			else
			{
				BuildProjectForLoad(session, window, matchValue, null);
				return;
			}
		}

		// F# Interactive options: the settings page.
		internal static void openSettings()
		{
			// The settings page is tried first; if the command fails, the Options dialog opens
			// without a page. Only the second failure is logged.
			try
			{
				dte().ExecuteCommand("Tools.Options", "languages.fsharp.modernInteractive");
			}
			catch (Exception error)
			{
				_ = error;
				try
				{
					dte().ExecuteCommand("Tools.Options", "");
				}
				catch (Exception error_0027)
				{
					Log.exn("settings", error_0027);
				}
			}
		}

		// The file that lists the ids of the session windows left open.
		internal static string openWindowsFile
		{ get { return global::g.u.Interactive.Commands.windowsListPath; } }

		// Write the ids of the sessions whose windows are open, for restoreOpenWindows at the
		// next start; any error is only logged.
		public static void saveOpenWindows()
		{
			try
			{
				var ids = ListModule.Choose(FuncConvert.FromFunc<SessionManager, FSharpOption<int>>(s =>
					package.FindToolWindow(typeof(FSharp.Interactive.Ui.InteractiveToolWindow), s.id, false) is FSharp.Interactive.Ui.InteractiveToolWindow window && window.isOpen
						? FSharpOption<int>.Some(s.id)
						: null), Sessions.ListAll());
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(openWindowsFile));
				System.IO.File.WriteAllText(openWindowsFile, string.Join(",", ids));
				Log.write("saved windows: " + string.Join(",", ids));
			}
			catch (Exception error)
			{
				Log.exn("save open windows", error);
			}
		}

		/// <summary>
		/// The file holds comma-separated session ids. Entries are trimmed, non-numbers and
		/// negatives are dropped, and the rest are de-duplicated and sorted. Example: "3, 1,x,1,-2"
		/// gives 1 and 3. Each id's session is created if needed and its window shown without
		/// focus; a missing file restores nothing, and any error is only logged.
		/// </summary>
		public static void restoreOpenWindows()
		{
			try
			{
				if (System.IO.File.Exists(openWindowsFile))
				{
					var ids = ArrayModule.Sort(ArrayModule.Distinct(ArrayModule.Choose(FuncConvert.FromFunc<string, FSharpOption<int>>(t =>
						{
							if (int.TryParse(t.Trim(), out var number) && number >= 0)
								return FSharpOption<int>.Some(number);
							else
								return null;
						}), System.IO.File.ReadAllText(openWindowsFile).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))));
					foreach (var id in ids)
					{
						var window = showSession(Sessions.GetOrCreate(id), false);
					}
					Log.write("restored windows: " + string.Join(",", ids));
				}
			}
			catch (Exception error)
			{
				Log.exn("restore open windows", error);
			}
		}

		// Forget an ended session: its transcript, its loaded projects, what it
		// was told about them, and its registration. The first session stays.
		public static void endSession(SessionManager session)
		{
			// Nothing happens unless the registered session with this id is this very object, so
			// ending a stale instance cannot remove a newer session that has the same id. Session
			// 0 is never removed.
			if (session != null)
			{
				var _matchValue = Sessions.tryGet(session.id);
				if (_matchValue != null && object.ReferenceEquals(_matchValue.Value, session))
				{
					if (session.id != 0)
					{
						Log.write("session " + session.id.ToString(CultureInfo.InvariantCulture) + " ends");
						TranscriptStore.For(session)?.Forget();
						var prefix = session.id.ToString(CultureInfo.InvariantCulture) + "|";
						// Keys are copied into an array before removal because removing from a
						// Dictionary while enumerating its Keys throws.
						var stale = SeqModule.ToArray(SeqModule.Filter(FuncConvert.FromFunc<string, bool>(k => k.StartsWith(prefix, StringComparison.Ordinal)), loadedProjects.Keys));
						for (var j = 0; j < stale.Length; j++)
						{
							var _unused = loadedProjects.Remove(stale[j]);
						}
						// toldRebuilt entries carry the same "id|" prefix in their first item, so
						// one prefix test drops everything this session was told.
						var removedCount = toldRebuilt.RemoveWhere(_arg1 => _arg1.Item1.StartsWith(prefix, StringComparison.Ordinal));
						Sessions.remove(session);
					}
				}
			}
		}

		// Close a session's window and end the session; the first session stays.
		public static void closeSession(SessionManager session)
		{
			if (session != null)
			{
				if (session.id != 0)
				{
					// create is false here, so closing a session that never had a window does not
					// make one just to close it.
					var _matchValue = package.FindToolWindow(typeof(FSharp.Interactive.Ui.InteractiveToolWindow), session.id, false);
					if (_matchValue is FSharp.Interactive.Ui.InteractiveToolWindow window && window.Frame != null)
					{
						var toolWindow = window;
						_ = ((IVsWindowFrame)toolWindow.Frame).CloseFrame(65792u);
					}
				}
				// endSession runs even for session 0, where it leaves the session registered.
				endSession(session);
			}
		}

		// Let the user rename the session and change its options.
		public static void editSession(SessionManager session)
		{
			var _arg1 = session.state;
			var _arg2 = SessionState.Stopped;
			// The dialog shows the reset hint only when the session is not stopped, since a
			// stopped session starts with the new options anyway.
			var _arg_sub1 = _arg1.Equals(_arg2, LanguagePrimitives.GenericEqualityComparer) ? "" : "New options apply after a Reset.";
			var _matchValue = FSharp.Interactive.Ui.SessionDialog.show("F# Interactive Session", "OK", session.name, session.options, _arg_sub1);
			if (_matchValue == null)
			{
				return;
			}
			else
			{
				var dialog = _matchValue;
				var newOptions = dialog.Value.Item2;
				var newName = dialog.Value.Item1;
				// A blank name falls back to the session's default name instead of leaving it
				// empty.
				session.Name = string.IsNullOrWhiteSpace(newName) ? session.DefaultName : newName;
				// Options are compared as strings, and only a real change is stored; the reset
				// notice is posted only to a session that is running.
				if (!string.Equals(newOptions, session.options))
				{
					session.Options = newOptions;
					var _arg3 = session.state;
					var _arg4 = SessionState.Stopped;
					if (!_arg3.Equals(_arg4, LanguagePrimitives.GenericEqualityComparer))
						session.notice(NoticeKind.Info, "The new options apply after a Reset.", "");
				}
				// Sessions are reported as changed whenever the dialog was confirmed, even if
				// neither name nor options differ.
				TranscriptStore.SessionsChanged();
			}
		}

		/// <summary>
		/// Registers a command in the Ids.CmdSet group. Any exception from handler is logged with
		/// the command id instead of reaching the shell. The handler receives null, which stands
		/// for F#'s unit.
		/// </summary>
		internal static void addCommand(OleMenuCommandService service, int id, FSharpFunc<Unit, Unit> handler, FSharpOption<FSharpFunc<OleMenuCommand, Unit>> status)
		{
			var command = new OleMenuCommand(new EventHandler((object _arg2, System.EventArgs _arg1) =>
				{
					try
					{
						handler.Invoke(null);
					}
					catch (Exception error)
					{
						Log.exn("command " + id.ToString(CultureInfo.InvariantCulture), error);
					}
				}), new CommandID(Ids.CmdSet, id));
			// When a status function is given, it runs before each menu query and receives the
			// command itself, so it can set Visible, Enabled or Text.
			if (status != null)
			{
				var update = status.Value;
				command.BeforeQueryStatus += (sender, _arg3) =>
				{
					update.Invoke(command);
				};
			}
			service.AddCommand(command);
		}

		/// <summary>
		/// Sets package, then registers every command, the session menu with its list of
		/// sessions, and the target that takes the cell keys and, with ReplaceBuiltIn on, the
		/// IDE's own F# Interactive commands.
		/// </summary>
		internal static void register(AsyncPackage owner, OleMenuCommandService service, IVsRegisterPriorityCommandTarget priority)
		{
			package = owner;
			var repl = FSharpOption<FSharpFunc<OleMenuCommand, Unit>>.Some(ReplCommandStatus.Instance);
			var script = FSharpOption<FSharpFunc<OleMenuCommand, Unit>>.Some(FsxViewStatusUpdater.Instance);
			var cells = FSharpOption<FSharpFunc<OleMenuCommand, Unit>>.Some(ActiveCellsStatusUpdater.Instance);
			addCommand(service, Ids.OpenWindow, ShowSessionRunner.Instance, null);
			addCommand(service, Ids.SendToInteractive, SendSelectionRunner.Instance, repl);
			addCommand(service, Ids.SendLine, SendLineRunner.Instance, repl);
			addCommand(service, Ids.RunScript, SendFileRunner.Instance, script);
			addCommand(service, Ids.DebugInInteractive, DebugSelectionRunner.Instance, repl);
			addCommand(service, Ids.Reset, ResetSessionRunner.Instance, null);
			addCommand(service, Ids.Interrupt, InterruptSessionRunner.Instance, null);
			addCommand(service, Ids.Clear, ClearSessionRunner.Instance, null);
			// Evaluate and LoadProject take an argument, which their handlers read from the
			// event arguments.
			service.AddCommand(new OleMenuCommand(EvaluateHandler.Invoke, new CommandID(Ids.CmdSet, Ids.Evaluate)) { ParametersDescription = "$" });
			service.AddCommand(new OleMenuCommand(LoadProjectHandler.Invoke, new CommandID(Ids.CmdSet, Ids.LoadProject)) { ParametersDescription = "$" });
			addCommand(service, Ids.RunCell, RunOneCellRunner.Instance, cells);
			addCommand(service, Ids.RunCellAndNext, RunOneAndNextRunner.Instance, cells);
			addCommand(service, Ids.RunCellsToHere, RunToHereRunner.Instance, cells);
			addCommand(service, Ids.RunAllCells, RunAllCellsRunner.Instance, cells);
			addCommand(service, Ids.AddCellMarker, AddCellMarkerRunner.Instance, script);
			addCommand(service, Ids.DebugCell, DebugCellRunner.Instance, cells);
			addCommand(service, Ids.NewSession, NewSessionRunner.Instance, null);
			addCommand(service, Ids.RunScriptInNewSession, RunScriptInNewSessionRunner.Instance, script);
			addCommand(service, Ids.OpenSettings, OpenSettingsRunner.Instance, null);
			// The session menu shows only over an .fsx file.
			var menu = new OleMenuCommand(NoOpEventHandler.Invoke, new CommandID(Ids.CmdSet, Ids.SessionMenu));
			CommonExtensions.AddToObservable(Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(new BeforeQueryStatusSubscriber(menu), new BeforeQueryStatusUnsubscriber(menu), EventHandlerFactory.Instance), new FsxMenuVisibilityUpdater(menu));
			service.AddCommand(menu);
			service.AddCommand(new SessionListCommand(new CommandID(Ids.CmdSet, Ids.SessionList)));
			_ = priority.RegisterPriorityCommandTarget(0u, new PriorityTarget(), out var cookie);
		}

		// Complete the wait for a session that is stopped (false) or running
		// (true); otherwise keep waiting.
		internal static void CompleteReadyWait(SessionManager session, TaskCompletionSource<bool> ready, Unit unitVar0)
		{
			// Uses TrySetResult, so the repeated calls from whenReady after the task is complete
			// are ignored. Tag 1 leaves the task pending, so whenReady's subscription keeps
			// listening for the next state.
			switch (session.state.Tag)
			{
				case 0:
					_ = ready.TrySetResult(false);
					break;
				case 1:
					break;
				default:
					_ = ready.TrySetResult(true);
					break;
			}
		}

		// Delete the breakpoints, passing over those that are already gone.
		internal static void DeleteBreakpoints(EnvDTE.Breakpoint[] breakpoints, Unit unitVar0)
		{
			// Each deletion has its own try, so a breakpoint the user already removed does not
			// stop the others from being deleted.
			for (var i = 0; i < breakpoints.Length; i += 1)
			{
				var breakpoint = breakpoints[i];
				try
				{
					breakpoint.Delete();
				}
				catch (Exception error)
				{
					_ = error;
				}
			}
		}

		/// <summary>
		/// Picks cell indices by kind: ToHere takes 0 through i, All takes every cell, and the rest
		/// take only i. Cells without code are then filtered out. Example: five cells, i = 2 and
		/// ToHere give 0, 1 and 2; if cell 1 is blank, only 0 and 2 are sent.
		/// </summary>
		internal static void RunCellSelection(IWpfTextView view, string path, FSharp.Interactive.Editor.CellRun kind, string[] lines, FSharpList<FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells, int i, FSharp.Interactive.Editor.CellBar bar, Unit unitVar)
		{
			var selected = FuncConvert.FromFunc<int, bool>(k => FSharp.Interactive.Logic.ScriptCells.hasCode(lines, cells[k]));
			var indices = kind.IsToHere
				? ListModule.OfSeq(Enumerable.Range(0, Math.Max(0, i + 1)))
				: (kind.IsAll
					? ListModule.OfSeq(Enumerable.Range(0, Math.Max(0, cells.Length)))
					: FSharpList<int>.Cons(i, FSharpList<int>.Empty));
			var selection = ListModule.Filter(selected, indices);
			// SendCells is skipped when no chosen cell has code, but OneAndNext still moves the
			// caret below.
			if (selection.TailOrNull != null)
				SendCells(view, path, cells, selection, bar, null);
			if (kind.IsOneAndNext)
			{
				var snapshot = view.TextSnapshot;
				// The caret goes to the end of the line that nextLine returns, clamped to the last
				// buffer line. Without one, it goes to the end of the current cell, using the
				// larger of its last and Start lines.
				var position = FSharp.Interactive.Logic.ScriptCells.nextLine(lines, cells, i);
				var line = position == null
					? snapshot.GetLineFromLineNumber(Math.Max(cells[i].last, cells[i].Start))
					: snapshot.GetLineFromLineNumber(Math.Min(position.Value, snapshot.LineCount - 1));
				// Clearing the selection after the move keeps a later Send Selection from sending
				// stale text, and EnsureVisible scrolls the caret into view.
				_ = view.Caret.MoveTo(line.End);
				view.Selection.Clear();
				view.Caret.EnsureVisible();
			}
		}

		// Send the chosen cells in order, each as a run of its own.
		internal static void SendCells(IWpfTextView view, string path, FSharpList<FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells, FSharpList<int> selection, FSharp.Interactive.Editor.CellBar bar, Unit unitVar)
		{
			foreach (var k in selection)
			{
				var cell = run(view, path, bar.SpanOf(cells[k]), false);
			}
		}

		// A project was built: the sessions that loaded it hear that they have the build from
		// before. A build run for a load is that load, so it is not reported.
		internal static void projectBuilt(string project, bool success)
		{
			if (success && !loadBuilding)
				NotifyRebuiltProjects(project, null);
		}

		internal static void NotifyRebuiltProjects(string uniqueName, Unit unitVar)
		{
			try
			{
				var solutionPath = dte().Solution.FullName;
				// The unique name is relative to the solution's directory. Combined with it, it
				// gives the same full path that loadProject used as part of the loadedProjects
				// key, so both sides look up the same key.
				var path = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(solutionPath), uniqueName));
				for (var sessions_0027 = Sessions.ListAll(); sessions_0027.TailOrNull != null; sessions_0027 = sessions_0027.TailOrNull)
				{
					var session = sessions_0027.HeadOrDefault;
					// A session is told only when it loaded this project in its current generation
					// and is not stopped; a load from an earlier generation is no longer in use,
					// so it is skipped.
					if (loadedProjects.TryGetValue(projectKey(session, path), out var built) && built.Item2 == session.generation && !session.state.Equals(SessionState.Stopped, LanguagePrimitives.GenericEqualityComparer))
					{
						var text = built.Item1;
						var generation = built.Item2;
						// HashSet.Add returns false for a pair already present, so each session
						// hears about a given load at most once per generation, however many
						// rebuilds follow.
						if (toldRebuilt.Add((projectKey(session, text), generation)))
						{
							var name = System.IO.Path.GetFileNameWithoutExtension(path);
							session.notice(NoticeKind.Info, name + " was built again, but the session has the build that was loaded before. To use the new build, load " + text + " again (this resets the session).", "");
						}
					}
				}
			}
			catch (Exception error)
			{
				Log.exn("build event", error);
			}
		}

		// The projects in a solution folder, or the project itself when it has a file
		internal static IEnumerable<Project> EnumerateProjectsRecursive(Project p)
		{
			// Items of a project whose kind equals the fixed kind string are walked recursively
			// through their SubProject; any other project is yielded only when it has a file path.
			// The iterator is lazy, so these COM calls happen while projectNamed searches.
			if (string.Equals(p.Kind, "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}"))
			{
				foreach (ProjectItem item in p.ProjectItems)
				{
					var project = item.SubProject;
					if (project != null)
					{
						foreach (var other in EnumerateProjectsRecursive(project))
						{
							yield return other;
						}
					}
				}
			}
			else if (!string.IsNullOrEmpty(p.FullName))
			{
				yield return p;
			}
		}

		/// <summary>
		/// Every load error is both logged and posted as an error notice on the session that asked
		/// for the load.
		/// </summary>
		internal static void ShowLoadError(SessionManager session, string text)
		{
			Log.write("load project: " + text);
			session.notice(NoticeKind.Error, text, "");
		}

		// Build the project, then load it once the build is done.
		internal static void BuildProjectForLoad(SessionManager session, FSharpOption<FSharp.Interactive.Ui.InteractiveToolWindow> window, FSharpOption<Project> matchValue, Unit unitVar)
		{
			// matchValue must be Some; loadProject only calls this after checking for None.
			var p = matchValue.Value;
			var build = dte().Solution.SolutionBuild;
			// A pending load outcome with no build running means no build-done event will arrive
			// for it, so it is completed with false and the shared state is cleared before a new
			// load starts.
			if (loadBuildDone != null && build.BuildState != vsBuildState.vsBuildStateInProgress)
			{
				_ = loadBuildDone.TrySetResult(false);
				loadBuildDone = null;
				loadBuilding = false;
			}
			if (build.BuildState == vsBuildState.vsBuildStateInProgress)
			{
				ShowLoadError(session, "A build is running now. Load " + p.Name + " again when it ends.");
				return;
			}
			else
			{
				session.notice(NoticeKind.Info, "Building " + p.Name + "…", "");
				// RunContinuationsAsynchronously keeps the load's continuations from running
				// inline inside BuildDoneHandler's TrySetResult call.
				var built = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
				// The shared state is set before BuildProject starts, so a build-done event that
				// arrives quickly already finds loadBuildDone.
				loadBuildDone = built;
				loadBuilding = true;
				bool IsOk;
				try
				{
					// The final false argument does not wait for the build to finish; the result
					// comes later through BuildDoneHandler completing built.
					build.BuildProject(build.ActiveConfiguration.Name, p.UniqueName, false);
					IsOk = true;
				}
				catch (Exception error)
				{
					Log.exn("load project build", error);
					loadBuildDone = null;
					loadBuilding = false;
					ShowLoadError(session, "Cannot build " + p.Name + ": " + error.Message);
					IsOk = false;
				}
				if (IsOk)
				{
					var jtf = package.JoinableTaskFactory;
					var context = new ProjectLoadContext(session, window, p, built, jtf);
					// The load continues in ProjectLoadContext.Invoke on the package's joinable
					// task factory; the returned task is not awaited here.
					var joinableTask = jtf.RunAsync(new Func<System.Threading.Tasks.Task>(context.Invoke));
				}
				return;
			}
		}

		/// <summary>
		/// The place in the sessions list of the item the shell asks about: the matched id's
		/// distance from the list's first item, or 0 for the first item itself. The match is
		/// cleared once read, so a later query of the first item is not taken for another.
		/// </summary>
		internal static int MenuSessionIndex(OleMenuCommand command)
		{
			var matched = command.MatchedCommandId;
			command.MatchedCommandId = 0;
			return matched == 0 ? 0 : matched - command.CommandID.ID;
		}

		// The path of the active F# view when it is a script (.fsx)
		internal static FSharpOption<string> ActiveFsxPath(Unit unitVar0)
		{
			var view_matchValue = activeFSharpView();
			if (view_matchValue != null)
			{
				var view_value = view_matchValue.Value;
				if (view_value.Item2.EndsWith(".fsx", StringComparison.OrdinalIgnoreCase))
				{
					var path = view_value.Item2;
					return FSharpOption<string>.Some(path);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// A three-case union of Selection, Line and File with tags 0, 1 and 2. Each case is a
		/// single shared instance, and equality, hashing and ordering look only at the tag, so all
		/// instances of a case are interchangeable.
		/// </summary>
		[Serializable]
		[DebuggerDisplay("{__DebugDisplay(),nq}")]
		public sealed class SendMode : IEquatable<SendMode>, System.Collections.IStructuralEquatable, IComparable<SendMode>, IComparable, System.Collections.IStructuralComparable
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal readonly int _tag;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal static readonly SendMode _unique_Selection = new SendMode(0);

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal static readonly SendMode _unique_Line = new SendMode(1);

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			internal static readonly SendMode _unique_File = new SendMode(2);

			[DebuggerNonUserCode]
			internal SendMode(int _tag) { this._tag = _tag; }

			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public static SendMode Selection
			{
				[DebuggerNonUserCode]
				get { return _unique_Selection; }
			}
			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public bool IsSelection
			{
				[DebuggerNonUserCode]
				get { return this.Tag == 0; }
			}

			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public static SendMode Line
			{
				[DebuggerNonUserCode]
				get { return _unique_Line; }
			}
			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public bool IsLine
			{
				[DebuggerNonUserCode]
				get { return this.Tag == 1; }
			}

			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public static SendMode File
			{
				[DebuggerNonUserCode]
				get { return _unique_File; }
			}
			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public bool IsFile
			{
				[DebuggerNonUserCode]
				get { return this.Tag == 2; }
			}

			[DebuggerNonUserCode]
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public int Tag
			{
				[DebuggerNonUserCode]
				get { return this._tag; }
			}

			[DebuggerNonUserCode]
			internal object __DebugDisplay()
			{
				// Formats the value with F#'s %+0.8A format, so the debugger shows it as F# would
				// print it.
				return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SendMode, string>>(new PrintfFormat<FSharpFunc<SendMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
			}

			public override string ToString()
			{
				// Uses F#'s %+A structured formatting, which prints the case name, for example
				// "Line".
				return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SendMode, string>>(new PrintfFormat<FSharpFunc<SendMode, string>, Unit, string, string, SendMode>("%+A")).Invoke(this);
			}

			public int CompareTo(SendMode obj)
			{
				if (this != null) {
					if ((obj != null)) {
						var tag = _tag;
						var objTag = obj._tag;
						// Ordering subtracts the tags; for example, Line compared with File gives
						// 1 - 2 = -1, and any non-null instance sorts after null.
						return tag == objTag ? 0 : tag - objTag;
					} else
						return 1;
				} else if ((obj != null))
					return -1;
				else
					return 0;
			}

			public int CompareTo(object obj)
			{
				// The cast throws InvalidCastException for a non-SendMode argument; a null
				// argument reaches the typed overload and gives 1.
				return CompareTo((SendMode)obj);
			}

			public int CompareTo(object obj, System.Collections.IComparer comp)
			{
				var obj2 = (SendMode)obj;
				if (this != null) {
					if ((obj != null)) {
						var tag = _tag;
						var objTag = obj2._tag;
						return tag == objTag ? 0 : tag - objTag;
					} else
						return 1;
				} else if ((obj != null))
					return -1;
				else
					return 0;
			}

			public int GetHashCode(System.Collections.IEqualityComparer comp)
			{
				// The hash is the tag itself, which keeps equal cases hashing equally.
				return this != null ? this._tag : 0;
			}

			public sealed override int GetHashCode()
			{
				return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
			}

			public bool Equals(SendMode obj, System.Collections.IEqualityComparer comp)
			{
				if (this != null) {
					if ((obj != null)) {
						var tag = _tag;
						var objTag = obj._tag;
						return tag == objTag;
					} else
						return false;
				} else
					return !(obj != null);
			}

			public bool Equals(object obj, System.Collections.IEqualityComparer comp)
			{
				// Values of any other type are simply unequal, never an error.
				if (obj is SendMode)
					return Equals((SendMode)obj, comp);
				else
					return false;
			}

			public bool Equals(SendMode obj)
			{
				if (this != null) {
					if ((obj != null)) {
						var tag = _tag;
						var objTag = obj._tag;
						return tag == objTag;
					} else
						return false;
				} else
					return !(obj != null);
			}

			public sealed override bool Equals(object obj)
			{
				return (obj is SendMode) ? Equals((SendMode)obj) : false;
			}
		}

		public static partial class Ids
		{
			public static Guid CmdSet
			{ get { return global::g.u.Interactive.Commands.CommandSet; } }

			public static Guid VsStd11
			{ get { return global::g.u.Interactive.Commands.PromotedOutputPanefGuid; } }

			public static Guid FsiPackageCmdSet
			{ get { return global::g.u.Interactive.Commands.FSharpInteractiveOutputPanefGuid; } }

			public static Guid InteractiveCmdSet
			{ get { return global::g.u.Interactive.Commands.OutputWindowPanefGuid; } }

			/// <summary>
			/// Command ids that run consecutively from 256 to 271; addCommand pairs each one with
			/// Ids.CmdSet to form its CommandID.
			/// </summary>
			public const int OpenWindow = 256;
			public const int SendToInteractive = 257;
			public const int SendLine = 258;
			public const int RunScript = 259;
			public const int DebugInInteractive = 260;
			public const int Reset = 261;
			public const int Interrupt = 262;
			public const int Clear = 263;
			public const int Evaluate = 264;
			public const int LoadProject = 265;
			public const int RunCell = 266;
			public const int RunCellAndNext = 267;
			public const int RunCellsToHere = 268;
			public const int RunAllCells = 269;
			public const int AddCellMarker = 270;
			public const int DebugCell = 271;
			public const int NewSession = 272;
			public const int RunScriptInNewSession = 273;
			public const int OpenSettings = 274;
			/// <summary>
			/// The session submenu, and the first item of its list, whose later items take the
			/// ids after it, one per session.
			/// </summary>
			public const int SessionMenu = 0x0200;
			public const int SessionList = 0x0300;
		}

		// A command target ahead of the others: the cell keys over scripts with
		// cells and, when the setting is on, the IDE's own F# Interactive commands.
		internal partial class PriorityTarget : IOleCommandTarget
		{
			/// <summary>
			/// Only prgCmds[0] is examined, whatever cCmds says. Cell keys are tried before the
			/// IDE's F# Interactive commands, so a cell key wins when both could apply.
			/// </summary>
			int IOleCommandTarget.QueryStatus(ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr _pCmdText)
			{
				var self = this;
				if (cCmds > 0 && cellKey(pguidCmdGroup, prgCmds[0].cmdID) != null)
				{
					prgCmds[0].cmdf = (uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
					return VSConstants.S_OK;
				}
				else if (self.isOurs(pguidCmdGroup) && cCmds > 0 && self.handles(pguidCmdGroup, prgCmds[0].cmdID))
				{
					prgCmds[0].cmdf = (uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
					return VSConstants.S_OK;
				}
				else
				{
					// Commands this target does not claim get this fixed result instead of a
					// status.
					return (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED;
				}
			}

			/// <summary>
			/// A cell key is run on the active script and the method returns 0 even when the run
			/// failed, so the keystroke is not passed on to the editor after the cell ran.
			/// </summary>
			int IOleCommandTarget.Exec(ref Guid pguidCmdGroup, uint nCmdID, uint _nCmdexecopt, IntPtr _pvaIn, IntPtr _pvaOut)
			{
				var self = this;
				var key = cellKey(pguidCmdGroup, nCmdID);
				if (key != null)
				{
					var _key = key.Value;
					try
					{
						runActiveCells(_key);
					}
					catch (Exception error)
					{
						Log.exn("cell key", error);
					}
					return VSConstants.S_OK;
				}
				else if (self.isOurs(pguidCmdGroup) && self.handles(pguidCmdGroup, nCmdID))
				{
					try
					{
						var _matchValue = pguidCmdGroup;
						if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(_matchValue, Ids.VsStd11))
						{
							// In this group, 24 sends the selection, 25 the line, and 26
							// interrupts; handles admits only 27 besides these, so 27 is the one
							// that ends at Reset.
							if (nCmdID == 24)
								send(SendMode.Selection);
							else if (nCmdID == 25)
								send(SendMode.Line);
							else if (nCmdID == 26)
								Sessions.active().Interrupt();
							else
								Sessions.active().Reset(null);
						}
						else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(_matchValue, Ids.FsiPackageCmdSet))
						{
							// handles admits only id 257 from this group, and it just opens the
							// active session's window with focus.
							var window = showSession(Sessions.active(), true);
						}
						else
						{
							// The only remaining case handles admits is InteractiveCmdSet id 1,
							// which debugs the selection.
							debug(SendMode.Selection);
						}
					}
					catch (Exception error)
					{
						Log.exn("takeover", error);
					}
					return VSConstants.S_OK;
				}
				else
				{
					return (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED;
				}
			}

			// The groups of the IDE's own F# Interactive commands.
			internal bool isOurs(Guid group)
			{
				return group == Ids.VsStd11 || group == Ids.FsiPackageCmdSet || group == Ids.InteractiveCmdSet;
			}

			/// <summary>
			/// Everything is refused unless ReplaceBuiltIn is on. With it on, 24 and 25 are
			/// claimed only while an F# view is active, and 26 and 27 always. Example: with a C#
			/// file active, id 24 is refused, so the IDE's own command handles it.
			/// </summary>
			internal bool handles(Guid group, uint id)
			{
				if (Settings.current.ReplaceBuiltIn)
				{
					bool _matchValue_0027;
					if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(group, Ids.VsStd11))
					{
						bool _arg3;
						if (id == 24 || id == 25)
							_arg3 = activeFSharpView() != null;
						else
							_arg3 = false;
						bool _arg2;
						if (_arg3 || id == 26)
							_arg2 = true;
						else
							_arg2 = id == 27;
						if (_arg2)
						{
							_matchValue_0027 = true;
						}
						else
						{
							_matchValue_0027 = false;
						}
					}
					else
						_matchValue_0027 = false;
					bool _arg5;
					if (_matchValue_0027)
						_arg5 = true;
					else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(group, Ids.FsiPackageCmdSet))
						_arg5 = id == 257;
					else
						_arg5 = false;
					if (_arg5)
					{
						return true;
					}
					else if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(group, Ids.InteractiveCmdSet) && id == 1)
					{
						// This command, too, is claimed only while an F# view is active.
						return activeFSharpView() != null;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// A one-field closure that matches a Process2 whose ProcessID equals pid.
		/// </summary>
		internal sealed class ProcessIdMatcher : FSharpFunc<EnvDTE80.Process2, bool>
		{
			public int pid;

			internal ProcessIdMatcher(int pid)
			{
				this.pid = pid;
			}

			public override bool Invoke(EnvDTE80.Process2 p)
			{
				return p.ProcessID == pid;
			}
		}

		// Warn when a loaded assembly was built with a newer FSharp.Core than the session has
		internal sealed class FSharpCoreVersionChecker : FSharpFunc<FSharp.Interactive.Protocol.InitializeResult, Unit>
		{
			public SessionManager session;
			public string projectName;
			public FSharpList<Tuple<string, Version>> needed;

			internal FSharpCoreVersionChecker(SessionManager session, string projectName, FSharpList<Tuple<string, Version>> needed)
			{
				this.session = session;
				this.projectName = projectName;
				this.needed = needed;
			}

			public override Unit Invoke(FSharp.Interactive.Protocol.InitializeResult info)
			{
				// A session FSharp.Core version that does not parse as a Version produces no
				// warnings at all.
				if (Version.TryParse(info.fsharpCoreVersion, out var have))
				{
					// Shows only major and minor, for example 6.0.7 becomes "6.0".
					string majorMinor(Version v) =>
						v.Major.ToString(CultureInfo.InvariantCulture) + "." + v.Minor.ToString(CultureInfo.InvariantCulture);
					foreach (var item in needed)
					{
						var file = item.Item1;
						var builtWith = item.Item2;
						// Each assembly that needs a newer FSharp.Core than the session's gets its
						// own warning, so several such files produce several notices.
						if (FSharp.Interactive.Logic.Projects.needsNewerFSharpCore(have, builtWith))
						{
							session.notice(NoticeKind.Warning,
								System.IO.Path.GetFileName(file) + " was built with FSharp.Core " + majorMinor(builtWith)
								+ ", and the session has FSharp.Core " + majorMinor(have)
								+ ". Its calls to functions that FSharp.Core " + majorMinor(have)
								+ " does not have fail with MissingMethodException. To prevent this, build " + projectName
								+ " with FSharp.Core " + majorMinor(have) + " or older.", "");
						}
					}
				}
				// Returns null, which stands for F#'s unit.
				return null;
			}
		}

		internal sealed partial class ProjectLoadContext
		{
			/// <summary>
			/// Everything ProjectLoadContext.Invoke needs once the build is started: the session,
			/// the window shown for it, the project, and the build outcome to wait for.
			/// </summary>
			public SessionManager session;
			public FSharpOption<FSharp.Interactive.Ui.InteractiveToolWindow> window;
			public Project Project;
			/// <summary>
			/// The same TaskCompletionSource that BuildProjectForLoad stored in loadBuildDone, so
			/// it completes when BuildDoneHandler reports the build result.
			/// </summary>
			public TaskCompletionSource<bool> built;
			public JoinableTaskFactory JoinableFactory;

			public ProjectLoadContext(SessionManager session, FSharpOption<FSharp.Interactive.Ui.InteractiveToolWindow> window, Project project, TaskCompletionSource<bool> built, JoinableTaskFactory joinableFactory)
			{
				this.session = session;
				this.window = window;
				this.Project = project;
				this.built = built;
				this.JoinableFactory = joinableFactory;
			}

			/// <summary>
			/// Waits for the build, then on the main thread loads a copy of the project's output
			/// with its package references into the session, which is reset first when its
			/// generation has the project already. Once the session is ready, it is warned about
			/// assemblies of the copy built with a newer FSharp.Core than its own.
			/// </summary>
			internal async System.Threading.Tasks.Task Invoke()
			{
				var succeeded = await built.Task;
				await JoinableFactory.SwitchToMainThreadAsync();
				if (!succeeded)
				{
					ShowLoadError(session, "The build of " + Project.Name + " failed. See the Error List.");
					return;
				}
				try
				{
					var output = outputAssembly(Project);
					if (output == null || !System.IO.File.Exists(output.Value))
					{
						ShowLoadError(session, output == null ? "Cannot find the output of " + Project.Name + "." : "The build of " + Project.Name + " has no " + output.Value + ".");
						return;
					}
					// A .NET Framework target only adds a warning; the load goes on.
					var tfm = property(Project.Properties, "TargetFrameworkMoniker");
					if (tfm != null && tfm.StartsWith(".NETFramework", StringComparison.OrdinalIgnoreCase))
						session.notice(NoticeKind.Warning, Project.Name + " is built for .NET Framework. F# Interactive runs on .NET, so some of its code can fail.", "");
					var project = new Tuple<string, string>(Project.FullName, SafeFileReader.Instance.Invoke(Project.FullName));
					if (new LoadedProjectChecker(session).Invoke(project))
					{
						session.Reset(null);
						session.notice(NoticeKind.Info, "The session was reset to load the new build of " + Project.Name + ".", "");
					}
					var copy = FSharp.Interactive.Logic.Projects.shadowCopy(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FSharpInteractive", "projects"), Project.Name, System.IO.Path.GetDirectoryName(output.Value));
					// A project file that cannot be read gives no package references.
					var references = project.Item2 == null
						? FSharpList<FSharp.Interactive.Logic.Projects.PackageReference>.Empty
						: ListModule.DistinctBy(PackageNameLowercaser.Instance, ProjectPackageReader.Instance.Invoke(project));
					var code = FSharp.Interactive.Logic.Projects.loadCode(Project.Name, references, System.IO.Path.Combine(copy, System.IO.Path.GetFileName(output.Value)));
					if (window != null && window.Value.Control != null)
						window.Value.Control.Run(code);
					else
						_ = session.Execute(code, null, false);
					loadedProjects[projectKey(session, Project.FullName)] = (Project.Name, session.generation);
					// The FSharp.Core version each assembly of the copy was built with.
					var needed = ListModule.OfSeq(System.IO.Directory.GetFiles(copy, "*.dll").SelectMany(file =>
					{
						using (var reader = new System.Reflection.PortableExecutable.PEReader(System.IO.File.OpenRead(file)))
						{
							if (!reader.HasMetadata)
								return Enumerable.Empty<Tuple<string, Version>>();
							var metadata = System.Reflection.Metadata.PEReaderExtensions.GetMetadataReader(reader);
							return metadata.AssemblyReferences.Select(h => metadata.GetAssemblyReference(h))
								.Where(r => metadata.GetString(r.Name) == "FSharp.Core")
								.Select(r => new Tuple<string, Version>(file, r.Version)).ToArray();
						}
					}));
					whenSessionReady(session, new FSharpCoreVersionChecker(session, Project.Name, needed));
				}
				catch (Exception error)
				{
					Log.exn("load project", error);
					ShowLoadError(session, "Cannot load " + Project.Name + ": " + error.Message);
				}
			}
		}

		internal sealed class SafeFileReader : FSharpFunc<string, string>
		{
			internal SafeFileReader()
			{
			}

			/// <summary>
			/// Any read failure, such as a missing or locked file, gives null instead of an
			/// exception, so callers have to handle a null text.
			/// </summary>
			public override string Invoke(string path)
			{
				try
				{
					return System.IO.File.ReadAllText(path);
				}
				catch (Exception error)
				{
					_ = error;
					return null;
				}
			}

			internal static readonly SafeFileReader Instance = new SafeFileReader();
		}

		internal sealed class ProjectPackageReader : FSharpFunc<Tuple<string, string>, FSharpList<FSharp.Interactive.Logic.Projects.PackageReference>>
		{
			internal ProjectPackageReader()
			{
			}

			/// <summary>
			/// The tuple is the project file path and its text. Package references are parsed from
			/// the text, and central versions are looked up from the project file's path.
			/// </summary>
			public override FSharpList<FSharp.Interactive.Logic.Projects.PackageReference> Invoke(Tuple<string, string> tupledArg)
			{
				var projectFile = tupledArg.Item1;
				var text = tupledArg.Item2;
				return FSharp.Interactive.Logic.Projects.packageReferences(text, FSharp.Interactive.Logic.Projects.centralVersions(projectFile));
			}

			internal static readonly ProjectPackageReader Instance = new ProjectPackageReader();
		}

		internal sealed class PackageNameLowercaser : FSharpFunc<FSharp.Interactive.Logic.Projects.PackageReference, string>
		{
			internal PackageNameLowercaser()
			{
			}

			public override string Invoke(FSharp.Interactive.Logic.Projects.PackageReference r)
			{
				// ToLowerInvariant gives a key that is the same under every culture, for example
				// "FSharp.Data" becomes "fsharp.data".
				return r.packageName.ToLowerInvariant();
			}

			internal static readonly PackageNameLowercaser Instance = new PackageNameLowercaser();
		}

		// A project loaded into the running session in its current generation
		internal sealed class LoadedProjectChecker : FSharpFunc<Tuple<string, string>, bool>
		{
			public SessionManager session;

			internal LoadedProjectChecker(SessionManager session)
			{
				this.session = session;
			}

			/// <summary>
			/// Only the path in the tuple is used. The check is true when loadedProjects holds the
			/// path under this session at the session's current generation and the session is not
			/// stopped; an entry stored at generation 3 no longer counts once session.generation is
			/// 4.
			/// </summary>
			public override bool Invoke(Tuple<string, string> tupledArg)
			{
				var path = tupledArg.Item1;
				if (loadedProjects.TryGetValue(projectKey(session, path), out var built) && built.Item2 == session.generation)
				{
					return !session.state.Equals(SessionState.Stopped, LanguagePrimitives.GenericEqualityComparer);
				}
				return false;
			}
		}

		// A session menu item: the session's name, checked when it is the active script's
		internal static class SessionMenuUpdater
		{
			/// <summary>
			/// The menu item's position selects a session in Sessions.ListAll. Without an active
			/// .fsx file, or when the position is past the end of the list, the item is hidden.
			/// </summary>
			internal static void Invoke(object sender, EventArgs _arg1)
			{
				var command = (OleMenuCommand)sender;
				var index = MenuSessionIndex(command);
				var sessions = Sessions.ListAll();
				var script = ActiveFsxPath(null);
				if (script != null && index < sessions.Length)
				{
					var session = sessions[index];
					command.Text = session.name;
					// The checkmark compares by reference with the session the script maps to, so
					// only the script's own session is checked.
					command.Checked = object.ReferenceEquals(Sessions.forScript(script.Value), session);
					command.Visible = true;
					command.Enabled = true;
					return;
				}
				command.Visible = false;
			}
		}

		// Assign the active script to the chosen session
		internal static class SessionMenuSelector
		{
			internal static void Invoke(object sender, EventArgs _arg2)
			{
				try
				{
					var command = (OleMenuCommand)sender;
					var index = MenuSessionIndex(command);
					var sessions = Sessions.ListAll();
					var script = ActiveFsxPath(null);
					if (script != null && index < sessions.Length)
					{
						// The script is assigned to the chosen session and that session's window
						// is shown without focus, so the editor keeps the caret.
						Sessions.assign(script.Value, sessions[index]);
						var window = showSession(sessions[index], false);
					}
				}
				catch (Exception error)
				{
					Log.exn("session list", error);
				}
			}
		}

		/// <summary>
		/// The first item of the sessions list. The items after it match through
		/// DynamicItemMatch while a session stands at their place, and MenuSessionIndex reads
		/// which one the shell asks about.
		/// </summary>
		internal sealed class SessionListCommand : OleMenuCommand
		{
			internal SessionListCommand(CommandID id)
				: base(SessionMenuSelector.Invoke, null, SessionMenuUpdater.Invoke, id)
			{
			}

			public override bool DynamicItemMatch(int cmdId)
			{
				var index = cmdId - CommandID.ID;
				MatchedCommandId = index >= 0 && index < Sessions.ListAll().Length ? cmdId : 0;
				return MatchedCommandId != 0;
			}
		}

		/// <summary>
		/// An event handler that ignores its arguments and does nothing.
		/// </summary>
		internal static class NoOpEventHandler
		{
			internal static void Invoke(object _arg4, EventArgs _arg3)
			{
			}
		}

		/// <summary>
		/// Adds a delegate to the menu's BeforeQueryStatus event.
		/// </summary>
		internal sealed class BeforeQueryStatusSubscriber : FSharpFunc<EventHandler, Unit>
		{
			public OleMenuCommand menu;

			internal BeforeQueryStatusSubscriber(OleMenuCommand menu)
			{
				this.menu = menu;
			}

			public override Unit Invoke(EventHandler eventDelegate)
			{
				menu.BeforeQueryStatus += eventDelegate;
				return null;
			}
		}

		/// <summary>
		/// Removes a delegate from BeforeQueryStatus; only the same delegate instance that was
		/// added is removed.
		/// </summary>
		internal sealed class BeforeQueryStatusUnsubscriber : FSharpFunc<EventHandler, Unit>
		{
			public OleMenuCommand menu;

			internal BeforeQueryStatusUnsubscriber(OleMenuCommand menu)
			{
				this.menu = menu;
			}

			public override Unit Invoke(EventHandler eventDelegate)
			{
				menu.BeforeQueryStatus -= eventDelegate;
				return null;
			}
		}

		/// <summary>
		/// Calls a curried two-argument F# function with sender and event args. InvokeFast uses the
		/// direct two-argument call when the closure supports it.
		/// </summary>
		internal sealed class EventHandlerAdapter
		{
			public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;

			public EventHandlerAdapter(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				this.callback = callback;
			}

			internal void Invoke(object sender, EventArgs e)
			{
				FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, e);
			}
		}

		internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
		{
			internal EventHandlerFactory()
			{
			}

			/// <summary>
			/// Each call wraps the callback in a new adapter and delegate, so whoever wants to
			/// unsubscribe later must keep the EventHandler returned here.
			/// </summary>
			public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
			{
				return new EventHandler(new EventHandlerAdapter(callback).Invoke);
			}

			internal static readonly EventHandlerFactory Instance = new EventHandlerFactory();
		}

		internal sealed class FsxMenuVisibilityUpdater : FSharpFunc<EventArgs, Unit>
		{
			public OleMenuCommand menu;

			internal FsxMenuVisibilityUpdater(OleMenuCommand menu)
			{
				this.menu = menu;
			}

			/// <summary>
			/// Enabled follows Visible, so the item is usable exactly when an .fsx file is active.
			/// </summary>
			public override Unit Invoke(EventArgs _arg5)
			{
				menu.Visible = ActiveFsxPath(null) != null;
				menu.Enabled = menu.Visible;
				return null;
			}
		}

		internal static class ProjectBuiltHandler
		{
			/// <summary>
			/// Only the project name and the success flag go on to projectBuilt; the other three
			/// strings are dropped.
			/// </summary>
			internal static void Invoke(string project, string _arg3, string _arg2, string _arg1, bool success)
			{
				projectBuilt(project, success);
			}
		}

		// A build for a project load ended: report whether it succeeded
		internal static class BuildDoneHandler
		{
			/// <summary>
			/// A build not started by a load finds loadBuildDone null and returns here. The shared
			/// state is cleared before TrySetResult, so a load that resumes already sees no pending
			/// build.
			/// </summary>
			internal static void Invoke(vsBuildScope _arg5, vsBuildAction _arg4)
			{
				var done = loadBuildDone;
				if (done == null)
					return;
				loadBuildDone = null;
				loadBuilding = false;
				bool succeeded;
				try
				{
					// LastBuildInfo counts the projects that failed in the last build, so 0 means
					// success; a failure to read it counts as a failed build.
					succeeded = dte().Solution.SolutionBuild.LastBuildInfo == 0;
				}
				catch (Exception error)
				{
					_ = error;
					succeeded = false;
				}
				_ = done.TrySetResult(succeeded);
			}
		}

		internal sealed class ReplCommandStatus : FSharpFunc<OleMenuCommand, Unit>
		{
			internal ReplCommandStatus()
			{
			}

			public override Unit Invoke(OleMenuCommand command)
			{
				// These commands appear only with an F# view active and only while
				// ReplaceBuiltIn is off.
				var visible = activeFSharpView() != null && !Settings.current.ReplaceBuiltIn;
				command.Visible = visible;
				command.Enabled = visible;
				return null;
			}

			internal static readonly ReplCommandStatus Instance = new ReplCommandStatus();
		}

		internal sealed class FsxViewStatusUpdater : FSharpFunc<OleMenuCommand, Unit>
		{
			internal FsxViewStatusUpdater()
			{
			}

			public override Unit Invoke(OleMenuCommand command)
			{
				var view = activeFSharpView();
				// Visible only for an F# view whose path ends in .fsx, in any case.
				var visible = view != null && view.Value.Item2.EndsWith(".fsx", StringComparison.OrdinalIgnoreCase);
				command.Visible = visible;
				command.Enabled = visible;
				return null;
			}

			internal static readonly FsxViewStatusUpdater Instance = new FsxViewStatusUpdater();
		}

		/// <summary>
		/// This runner and the ones like it are stateless singletons reached through Instance; each
		/// ignores its unit argument, calls one command and returns null as unit.
		/// </summary>
		internal sealed class ShowSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal ShowSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				var window = showSession(Sessions.active(), true);
				return null;
			}

			internal static readonly ShowSessionRunner Instance = new ShowSessionRunner();
		}

		internal sealed class SendSelectionRunner : FSharpFunc<Unit, Unit>
		{
			internal SendSelectionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				send(SendMode.Selection);
				return null;
			}

			internal static readonly SendSelectionRunner Instance = new SendSelectionRunner();
		}

		internal sealed class SendLineRunner : FSharpFunc<Unit, Unit>
		{
			internal SendLineRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				send(SendMode.Line);
				return null;
			}

			internal static readonly SendLineRunner Instance = new SendLineRunner();
		}

		internal sealed class SendFileRunner : FSharpFunc<Unit, Unit>
		{
			internal SendFileRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				send(SendMode.File);
				return null;
			}

			internal static readonly SendFileRunner Instance = new SendFileRunner();
		}

		internal sealed class DebugSelectionRunner : FSharpFunc<Unit, Unit>
		{
			internal DebugSelectionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				debug(SendMode.Selection);
				return null;
			}

			internal static readonly DebugSelectionRunner Instance = new DebugSelectionRunner();
		}

		internal sealed class ActiveCellsStatusUpdater : FSharpFunc<OleMenuCommand, Unit>
		{
			internal ActiveCellsStatusUpdater()
			{
			}

			public override Unit Invoke(OleMenuCommand command)
			{
				var visible = activeScriptWithCells() != null;
				command.Visible = visible;
				command.Enabled = visible;
				return null;
			}

			internal static readonly ActiveCellsStatusUpdater Instance = new ActiveCellsStatusUpdater();
		}

		internal sealed class RunOneCellRunner : FSharpFunc<Unit, Unit>
		{
			internal RunOneCellRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runActiveCells(FSharp.Interactive.Editor.CellRun.One);
				return null;
			}

			internal static readonly RunOneCellRunner Instance = new RunOneCellRunner();
		}

		internal sealed class RunOneAndNextRunner : FSharpFunc<Unit, Unit>
		{
			internal RunOneAndNextRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runActiveCells(FSharp.Interactive.Editor.CellRun.OneAndNext);
				return null;
			}

			internal static readonly RunOneAndNextRunner Instance = new RunOneAndNextRunner();
		}

		internal sealed class RunToHereRunner : FSharpFunc<Unit, Unit>
		{
			internal RunToHereRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runActiveCells(FSharp.Interactive.Editor.CellRun.ToHere);
				return null;
			}

			internal static readonly RunToHereRunner Instance = new RunToHereRunner();
		}

		internal sealed class RunAllCellsRunner : FSharpFunc<Unit, Unit>
		{
			internal RunAllCellsRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runActiveCells(FSharp.Interactive.Editor.CellRun.All);
				return null;
			}

			internal static readonly RunAllCellsRunner Instance = new RunAllCellsRunner();
		}

		internal sealed class DebugCellRunner : FSharpFunc<Unit, Unit>
		{
			internal DebugCellRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runActiveCells(FSharp.Interactive.Editor.CellRun.Debug);
				return null;
			}

			internal static readonly DebugCellRunner Instance = new DebugCellRunner();
		}

		internal sealed class AddCellMarkerRunner : FSharpFunc<Unit, Unit>
		{
			internal AddCellMarkerRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				addCellMarker();
				return null;
			}

			internal static readonly AddCellMarkerRunner Instance = new AddCellMarkerRunner();
		}

		internal sealed class ResetSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal ResetSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				Sessions.active().Reset(null);
				return null;
			}

			internal static readonly ResetSessionRunner Instance = new ResetSessionRunner();
		}

		internal sealed class InterruptSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal InterruptSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				Sessions.active().Interrupt();
				return null;
			}

			internal static readonly InterruptSessionRunner Instance = new InterruptSessionRunner();
		}

		internal sealed class ClearSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal ClearSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				Sessions.active().Clear();
				return null;
			}

			internal static readonly ClearSessionRunner Instance = new ClearSessionRunner();
		}

		internal sealed class NewSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal NewSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				// nextId supplies a fresh id, and GetOrCreate makes the session for it, so each
				// call opens a new session's window with focus.
				var session = Sessions.GetOrCreate(Sessions.nextId());
				var window = showSession(session, true);
				return null;
			}

			internal static readonly NewSessionRunner Instance = new NewSessionRunner();
		}

		internal sealed class RunScriptInNewSessionRunner : FSharpFunc<Unit, Unit>
		{
			internal RunScriptInNewSessionRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				runScriptInNewSession();
				return null;
			}

			internal static readonly RunScriptInNewSessionRunner Instance = new RunScriptInNewSessionRunner();
		}

		// Evaluate the code passed with the command, or show the session without it
		internal static class EvaluateHandler
		{
			internal static void Invoke(object _arg6, EventArgs args)
			{
				try
				{
					// An InValue that is missing or not a string is treated as blank, which only
					// shows the active session.
					if (args is OleMenuCmdEventArgs commandArgs && commandArgs.InValue is string code)
						evaluate(code);
					else
						evaluate("");
				}
				catch (Exception error)
				{
					Log.exn("evaluate", error);
				}
			}
		}

		// Load the project named with the command, or the selected one without a name
		internal static class LoadProjectHandler
		{
			internal static void Invoke(object _arg7, EventArgs args)
			{
				try
				{
					// An InValue that is missing or not a string loads the project selected in
					// Solution Explorer.
					if (args is OleMenuCmdEventArgs commandArgs && commandArgs.InValue is string name)
						loadProject(Sessions.active(), name);
					else
						loadProject(Sessions.active(), "");
				}
				catch (Exception error)
				{
					Log.exn("load project", error);
					// Besides the log entry, the user gets an error notice whose detail holds the
					// full exception text.
					Sessions.active().notice(NoticeKind.Error, "Cannot load the project: " + error.Message, error.ToString());
				}
			}
		}

		internal sealed class AttachDebuggerRunner : FSharpFunc<SessionManager, Unit>
		{
			internal AttachDebuggerRunner()
			{
			}

			public override Unit Invoke(SessionManager session)
			{
				// The result of attachDebugger is discarded.
				var attached = attachDebugger(session);
				return null;
			}

			internal static readonly AttachDebuggerRunner Instance = new AttachDebuggerRunner();
		}

		internal sealed class DetachDebuggerRunner : FSharpFunc<SessionManager, Unit>
		{
			internal DetachDebuggerRunner()
			{
			}

			public override Unit Invoke(SessionManager session)
			{
				detachDebugger(session);
				return null;
			}

			internal static readonly DetachDebuggerRunner Instance = new DetachDebuggerRunner();
		}

		internal sealed class DebuggerAttachedPredicate : FSharpFunc<SessionManager, bool>
		{
			internal DebuggerAttachedPredicate()
			{
			}

			public override bool Invoke(SessionManager session)
			{
				return isDebuggerAttached(session);
			}

			internal static readonly DebuggerAttachedPredicate Instance = new DebuggerAttachedPredicate();
		}

		// True when the debugger is attached to the session and stopped in break mode
		internal sealed class DebuggerInDebugModePredicate : FSharpFunc<SessionManager, bool>
		{
			internal DebuggerInDebugModePredicate()
			{
			}

			public override bool Invoke(SessionManager session)
			{
				try
				{
					// The attached check uses the cache, which can be up to 900 ms old, so break
					// mode is only read for a session found in that cached set.
					if (isDebuggerAttached(session))
						return dte().Debugger.CurrentMode == dbgDebugMode.dbgBreakMode;
					return false;
				}
				catch (Exception error)
				{
					_ = error;
					return false;
				}
			}

			internal static readonly DebuggerInDebugModePredicate Instance = new DebuggerInDebugModePredicate();
		}

		internal sealed class OpenSettingsRunner : FSharpFunc<Unit, Unit>
		{
			internal OpenSettingsRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				openSettings();
				return null;
			}

			internal static readonly OpenSettingsRunner Instance = new OpenSettingsRunner();
		}

		/// <summary>
		/// A two-argument F# function built on OptimizedClosures, so the session and name are
		/// passed in one call rather than in two curried steps.
		/// </summary>
		internal sealed class LoadProjectFunction : OptimizedClosures.FSharpFunc<SessionManager, string, Unit>
		{
			internal LoadProjectFunction()
			{
			}

			public override Unit Invoke(SessionManager session, string name)
			{
				loadProject(session, name);
				return null;
			}

			internal static readonly LoadProjectFunction Instance = new LoadProjectFunction();
		}

		internal sealed class NewSessionAndShowRunner : FSharpFunc<Unit, Unit>
		{
			internal NewSessionAndShowRunner()
			{
			}

			public override Unit Invoke(Unit unitVar0)
			{
				// Does the same as NewSessionRunner: a fresh id from nextId, a new session, and
				// its window shown with focus.
				var session = Sessions.GetOrCreate(Sessions.nextId());
				var window = showSession(session, true);
				return null;
			}

			internal static readonly NewSessionAndShowRunner Instance = new NewSessionAndShowRunner();
		}

		internal sealed class EditSessionRunner : FSharpFunc<SessionManager, Unit>
		{
			internal EditSessionRunner()
			{
			}

			public override Unit Invoke(SessionManager session)
			{
				editSession(session);
				return null;
			}

			internal static readonly EditSessionRunner Instance = new EditSessionRunner();
		}

		internal sealed class CloseSessionRunner : FSharpFunc<SessionManager, Unit>
		{
			internal CloseSessionRunner()
			{
			}

			public override Unit Invoke(SessionManager session)
			{
				closeSession(session);
				return null;
			}

			internal static readonly CloseSessionRunner Instance = new CloseSessionRunner();
		}

		internal sealed class EndSessionRunner : FSharpFunc<SessionManager, Unit>
		{
			internal EndSessionRunner()
			{
			}

			public override Unit Invoke(SessionManager session)
			{
				endSession(session);
				return null;
			}

			internal static readonly EndSessionRunner Instance = new EndSessionRunner();
		}

		// Show the cell in the window of the session that holds it, else the active one
		internal sealed class CellRevealer : FSharpFunc<Cell, Unit>
		{
			internal CellRevealer()
			{
			}

			public override Unit Invoke(Cell cell)
			{
				// The cell is searched for by reference in every session's cells; when no session
				// holds it, the active session's window is used.
				var owner = ListModule.TryFind(new CellSessionMatcher(cell), Sessions.ListAll());
				var session = owner == null ? Sessions.active() : owner.Value;
				var window = showSession(session, true);
				// The window is shown even when it has no control yet, but the cell is revealed
				// only when a control exists.
				if (window != null && window.Value.Control != null)
				{
					window.Value.Control.Reveal(cell);
				}
				return null;
			}

			internal static readonly CellRevealer Instance = new CellRevealer();
		}

		internal sealed class CellSessionMatcher : FSharpFunc<SessionManager, bool>
		{
			public Cell cell;

			internal CellSessionMatcher(Cell cell)
			{
				this.cell = cell;
			}

			public override bool Invoke(SessionManager s)
			{
				// True when any of the session's cells is this exact cell object.
				return SeqModule.Exists(new CellReferenceMatcher(cell), s.cells);
			}
		}

		internal sealed class CellReferenceMatcher : FSharpFunc<Cell, bool>
		{
			public Cell cell;

			internal CellReferenceMatcher(Cell cell)
			{
				this.cell = cell;
			}

			public override bool Invoke(Cell c)
			{
				// Reference equality, so an equal-looking cell from another session does not
				// match.
				return object.ReferenceEquals(c, cell);
			}
		}

		// Run cells picked on a cell bar
		internal sealed class CellBarRunner : OptimizedClosures.FSharpFunc<IWpfTextView, int, FSharp.Interactive.Editor.CellRun, Unit>
		{
			internal CellBarRunner()
			{
			}

			/// <summary>
			/// The file path comes from the buffer's ITextDocument, and without one nothing runs.
			/// The explicit index means the cell clicked on the bar runs, not the one under the
			/// caret.
			/// </summary>
			public override Unit Invoke(IWpfTextView view, int index, FSharp.Interactive.Editor.CellRun kind)
			{
				try
				{
					if (view.TextBuffer.Properties.TryGetProperty(typeof(ITextDocument), out ITextDocument document))
					{
						runCells(view, document.FilePath, kind, FSharpOption<int>.Some(index));
					}
				}
				catch (Exception error)
				{
					// A failure is logged and does not leave the bar's click handler as an
					// exception.
					Log.exn("cell bar", error);
				}
				return null;
			}

			internal static readonly CellBarRunner Instance = new CellBarRunner();
		}
	}
}
