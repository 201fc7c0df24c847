/*
 * Draws a row of links and status labels beside the marker line of each visible cell in an .fsx
 * script, and keeps the history of cells sent from it. Sent records a run only when the sent span
 * is exactly one whole cell. LastRuns maps each record's tracking span back to a current cell, and
 * Render uses that to show status, stale, edited and session badges. Replaced moves records onto a
 * rerun's fresh cell, Prune drops records that are superseded or whose session is gone, and Close
 * stops them all. The static callback and events are filled by CellBarWiring, which this class's
 * static constructor triggers.
 */
namespace FSharp.Interactive.Editor {
  
  [global::System.Serializable()]
  [global::Microsoft.FSharp.Core.AllowNullLiteralAttribute()]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags)3)]
  public partial class CellBar {
    internal global::Microsoft.VisualStudio.Text.Editor.IWpfTextView view;
    
    /// <summary>
    /// Adornment layer that the bars are added to. Render clears all of it before it draws.
    /// </summary>
    internal global::Microsoft.VisualStudio.Text.Editor.IAdornmentLayer layer;
    
    /// <summary>
    /// One record per whole-cell send, in send order. Several records can map to the same cell, and
    /// LastRuns keeps the last one.
    /// </summary>
    internal global::System.Collections.Generic.List<global::FSharp.Interactive.Editor.CellRunRecord> runs;
    
    /// <summary>
    /// The snapshot together with its lines and parsed cells. Current reuses it while the view's
    /// snapshot is the same object.
    /// </summary>
    internal global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.VisualStudio.Text.ITextSnapshot, global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>>> cached;
    
    /// <summary>
    /// Curried handler for a Run, Run to here or Debug click. It takes the view, the cell's index
    /// and the run mode.
    /// </summary>
    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.VisualStudio.Text.Editor.IWpfTextView, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Editor.CellRun, global::Microsoft.FSharp.Core.Unit>>> onRun;
    
    /// <summary>
    /// Carries (old cell, fresh cell) pairs; NotifyReplaced raises it.
    /// </summary>
    internal static global::Microsoft.FSharp.Control.FSharpEvent<global::System.Tuple<global::FSharp.Interactive.Cell, global::FSharp.Interactive.Cell>> replaced;
    
    /// <summary>
    /// NotifySessionChanged raises it, with no value.
    /// </summary>
    internal static global::Microsoft.FSharp.Control.FSharpEvent<global::Microsoft.FSharp.Core.Unit> sessionChanged;

    /// <summary>
    /// How far CellBarWiring's static constructor has got: 4 after onRun, 5 after replaced, 6 after
    /// sessionChanged. Each accessor refuses to read below its own level.
    /// </summary>
    internal static int initLevel;
    
    public CellBar(global::Microsoft.VisualStudio.Text.Editor.IWpfTextView view) {
      this.view = view;
      this.layer = view.GetAdornmentLayer(global::FSharp.Interactive.Editor.CellBarLayer.Name);
      this.runs = new global::System.Collections.Generic.List<global::FSharp.Interactive.Editor.CellRunRecord>();
    }
    
    // The script's lines and its cells, worked out once per snapshot; a script without cell
    // markers has no cells.
    public global::System.Tuple<global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>> Current {
      get {
        global::Microsoft.VisualStudio.Text.ITextSnapshot snap = ((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).TextSnapshot;
        // Recomputes only when there is no cache or the view's snapshot is a different object. An
        // edit gives a new snapshot, so cached cells never outlive the text they were parsed from.
        if ((object)this.cached == null || !object.ReferenceEquals(this.cached.Value.Item1, snap)) {
          global::System.String[] lines = global::System.Linq.Enumerable.ToArray(global::System.Linq.Enumerable.Select(snap.Lines, l => l.GetText()));
          global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells = global::FSharp.Interactive.Logic.ScriptCells.hasMarkers(lines) ? global::FSharp.Interactive.Logic.ScriptCells.split(lines) : global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>.Empty;
          this.cached = global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<global::Microsoft.VisualStudio.Text.ITextSnapshot, global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>>>.Some(global::System.Tuple.Create(snap, lines, cells));
        }
        return global::System.Tuple.Create(this.cached.Value.Item2, this.cached.Value.Item3);
      }
    }
    
    // A session's cell was replaced by a rerun: the bar follows it on the view's thread.
    public void OnCellReplaced(global::FSharp.Interactive.Cell old, global::FSharp.Interactive.Cell fresh) {
      new global::CellBarEvents.CellBarWiring.ReplacedCellDispatcher(this.view, this).Invoke(global::System.Tuple.Create(old, fresh));
    }
    
    /// <summary>
    /// Appearance changed: the redraw is scheduled through CellBarOps instead of running inline.
    /// </summary>
    public void OnAppearanceChanged() {
      global::Interactive.Startup.CellBarOps.ScheduleRender(this.view, this, null);
    }
    
    // A session changed or went: runs in sessions that are gone are dropped before the redraw.
    public void OnSessionChanged() {
      new global::CellBarEvents.CellBarWiring.PruneAndRenderDispatcher(this.view, this).Invoke(null);
    }
    
    /// <summary>
    /// Returns one slot per current cell, in cell order, holding that cell's latest run, or null
    /// when the cell has none. Render, Previous and Prune all rely on this mapping.
    /// </summary>
    public global::FSharp.Interactive.Editor.CellRunRecord[] LastRuns() {
      global::System.Tuple<global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>> patternInput = this.Current;
      global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells = patternInput.Item2;
      global::Microsoft.VisualStudio.Text.ITextSnapshot snap = ((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).TextSnapshot;
      global::FSharp.Interactive.Editor.CellRunRecord[] result = global::Microsoft.FSharp.Collections.ArrayModule.ZeroCreate<global::FSharp.Interactive.Editor.CellRunRecord>(cells.Length);
      foreach (global::FSharp.Interactive.Editor.CellRunRecord r in this.runs) {
        // The tracking span follows edits, so its start is located in the current snapshot. That
        // snapshot may be newer than the one the run was sent in.
        global::Microsoft.VisualStudio.Text.SnapshotPoint point = r.span.GetStartPoint(snap);
        int line = snap.GetLineNumberFromPosition(point.Position);
        global::Microsoft.FSharp.Core.FSharpOption<global::System.Int32> matchValue = global::FSharp.Interactive.Logic.ScriptCells.at(cells, line);
        // A start line that lies in no cell leaves no entry. A later record for the same cell
        // overwrites an earlier one. With three cells and runs [r1 on cell 1, r2 on cell 1], the
        // result is [null, r2, null].
        if ((object)matchValue != null) {
          result[matchValue.Value] = r;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Cell of the last run at this cell position. It returns null when the index is out of range,
    /// because TryItem gives None, or when that cell has no run.
    /// </summary>
    public global::FSharp.Interactive.Cell Previous(int index) {
      global::Microsoft.FSharp.Core.FSharpOption<global::FSharp.Interactive.Editor.CellRunRecord> matchValue = global::Microsoft.FSharp.Collections.ArrayModule.TryItem<global::FSharp.Interactive.Editor.CellRunRecord>(index, this.LastRuns());
      if ((object)matchValue != null) {
        global::FSharp.Interactive.Editor.CellRunRecord v = matchValue.Value;
        if (v != null) {
          return v.currentCell;
        }
      }
      return null;
    }
    
    /// <summary>
    /// Runs from the start of the cell's first line to the end of its last line, with the final
    /// line break excluded. Sent compares a sent span with this to decide whether it covered
    /// exactly one cell.
    /// </summary>
    public global::Microsoft.VisualStudio.Text.SnapshotSpan SpanOf(global::FSharp.Interactive.Logic.ScriptCells.ScriptCell cell) {
      global::Microsoft.VisualStudio.Text.ITextSnapshot snap = ((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).TextSnapshot;
      return new global::Microsoft.VisualStudio.Text.SnapshotSpan(snap.GetLineFromLineNumber(cell.first).Start, snap.GetLineFromLineNumber(cell.last).End);
    }
    
    public void Render() {
      // Every render starts from an empty layer, so bars from an earlier render never stay behind,
      // even when the checks below fail.
      this.layer.RemoveAllAdornments();
      // Nothing is drawn when script cells are off in settings, the view is closed, its lines are
      // not formatted yet, or the file is not an .fsx script.
      if (global::FSharp.Interactive.Settings.current.ScriptCells && !((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).IsClosed && (!object.ReferenceEquals(this.view.TextViewLines, null)) && this.isScript()) {
        global::System.Tuple<global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>> patternInput = this.Current;
        global::System.String[] lines = patternInput.Item1;
        global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells = patternInput.Item2;
        // TailOrNull is null only for the empty list, so a script with no cells gets nothing
        // drawn.
        if ((object)(cells).TailOrNull != null) {
          global::FSharp.Interactive.Editor.CellRunRecord[] last = this.LastRuns();
          global::Microsoft.VisualStudio.Text.ITextSnapshot snap = ((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).TextSnapshot;
          int[] numbers = new int[last.Length];
          // numbers holds a cell's run number only when its last run is live and ended as
          // Succeeded or Failed; every other cell gets -1. Notebook.stale turns that array into
          // one stale flag per cell.
          for (int idx = 0; idx < numbers.Length; idx++) {
            global::FSharp.Interactive.Editor.CellRunRecord record = last[idx];
            if (record != null && this.isLive(record)
                && (record.currentCell.currentState.Equals(global::FSharp.Interactive.CellState.Succeeded, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer)
                    || record.currentCell.currentState.Equals(global::FSharp.Interactive.CellState.Failed, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer))) {
              numbers[idx] = record.currentCell.number;
            }
            else {
              numbers[idx] = -1;
            }
          }
          global::System.Boolean[] stale = global::FSharp.Interactive.Logic.Notebook.stale(numbers);
          global::FSharp.Interactive.SessionManager session = this.scriptSession();
          // Position of the first cell that has a marker line. It is None when no cell has one.
          global::Microsoft.FSharp.Core.FSharpOption<global::System.Int32> firstKeyboardIndex = global::Microsoft.FSharp.Collections.ListModule.TryFindIndex<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>(global::CellBarEvents.CellBarWiring.ScriptCellIndexValid.Instance, cells);
          int index = 0;
          foreach (global::FSharp.Interactive.Logic.ScriptCells.ScriptCell cell in cells) {
            // Cells without a marker line get no bar, but index still advances at the end of the
            // loop. That keeps it matching the positions in last and stale.
            if (cell.marker >= 0) {
              global::Microsoft.VisualStudio.Text.ITextSnapshotLine line = snap.GetLineFromLineNumber(cell.marker);
              global::Microsoft.VisualStudio.Text.Formatting.IWpfTextViewLine where = this.view.TextViewLines.GetTextViewLineContainingBufferPosition(line.Start);
              // Bars are placed only against lines that the view has formatted and attached.
              if ((!object.ReferenceEquals(where, null)) && (((global::Microsoft.VisualStudio.Text.Formatting.ITextViewLine)where).VisibilityState != global::Microsoft.VisualStudio.Text.Formatting.VisibilityState.Unattached)) {
                global::System.Windows.Controls.StackPanel panel = new global::System.Windows.Controls.StackPanel();
                panel.Orientation = global::System.Windows.Controls.Orientation.Horizontal;
                panel.Opacity = 0.9;
                // Two points below the code font size, but never under 9. A code size of 14 gives
                // 12, and a code size of 10 gives 9.
                global::System.Windows.Documents.TextElement.SetFontSize(panel, global::System.Math.Max(9d, global::FSharp.Interactive.Ui.Palette.CodeSize - 2d));
                bool haveCode = global::FSharp.Interactive.Logic.ScriptCells.hasCode(lines, cell);
                // A cell with no code gets no run links, though it can still show the status of an
                // earlier run.
                if (haveCode) {
                  global::System.String sfx = global::FSharp.Interactive.Settings.current.ScriptCellKeys ? " (Ctrl+Enter)" : "";
                  panel.Children.Add(this.link("Run", ("Run the cell" + sfx), global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(global::Microsoft.VisualStudio.Imaging.KnownMonikers.Run), new global::CellBarEvents.CellBarWiring.RunCellOneAction(this, index)));
                  // Left out for the first cell, where the range from the first cell to this one
                  // is this cell alone.
                  if (index > 0) {
                    panel.Children.Add(this.link("Run to here", "Run the cells from the first one to this one, in order", null, new global::CellBarEvents.CellBarWiring.RunCellToHereAction(this, index)));
                  }
                  panel.Children.Add(this.link("Debug", "Run the cell in the debugger", null, new global::CellBarEvents.CellBarWiring.RunCellDebugAction(this, index)));
                }
                // The session badge goes on the first marker cell only. It also needs more than
                // one session to exist and the script to have a session.
                if ((global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<global::System.Int32>>(global::Microsoft.FSharp.Core.FSharpOption<global::System.Int32>.Some(index), firstKeyboardIndex)) && global::FSharp.Interactive.Sessions.count() > 1) {
                  if (!object.ReferenceEquals(session, null)) {
                    global::System.Windows.Controls.TextBlock badge = new global::System.Windows.Controls.TextBlock();
                    badge.Text = ("in " + session.name);
                    badge.Foreground = global::FSharp.Interactive.Ui.Palette.Dim;
                    badge.Margin = new global::System.Windows.Thickness(8, 0, 0, 0);
                    badge.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
                    badge.ToolTip = "The session that this script runs in. To change it, right-click > F# Interactive Session.";
                    panel.Children.Add(badge);
                  }
                }
                global::FSharp.Interactive.Editor.CellRunRecord r = last[index];
                if (r != null) {
                  global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush> shown = this.status(r);
                  global::System.String text = shown.Item2;
                  global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker> moniker = shown.Item1;
                  global::System.Windows.Media.Brush brush = shown.Item3;
                  global::System.Windows.Controls.StackPanel status = new global::System.Windows.Controls.StackPanel();
                  status.Orientation = global::System.Windows.Controls.Orientation.Horizontal;
                  status.Margin = new global::System.Windows.Thickness(8, 0, 0, 0);
                  if ((object)moniker != null) {
                    global::Microsoft.VisualStudio.Imaging.CrispImage image = new global::Microsoft.VisualStudio.Imaging.CrispImage();
                    image.Moniker = moniker.Value;
                    image.Width = 12;
                    image.Height = 12;
                    image.Margin = new global::System.Windows.Thickness(0, 0, 4, 0);
                    image.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
                    status.Children.Add(image);
                  }
                  global::System.Windows.Controls.TextBlock label = new global::System.Windows.Controls.TextBlock();
                  label.Text = text;
                  label.Foreground = brush;
                  label.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
                  status.Children.Add(label);
                  panel.Children.Add(status);
                  // At most one of the other session, earlier session and stale badges is shown,
                  // tested in that order. Both session checks need a finished run with a stamped
                  // generation. The edited badge below is independent of them.
                  if (((r.currentCell.currentState.IsFinished) && r.generationNumber >= 0) && !object.ReferenceEquals(r.session, session)) {
                    panel.Children.Add(this.badge("other session", global::FSharp.Interactive.Ui.Palette.Dim, "It ran in " + r.session.name + ". The script runs in another session now: run it again there."));
                  }
                  else if (((r.currentCell.currentState.IsFinished) && r.generationNumber >= 0) && !this.isLive(r)) {
                    panel.Children.Add(this.badge("earlier session", global::FSharp.Interactive.Ui.Palette.Dim, "It ran in an earlier session: its values are not in this session. Run it again."));
                  }
                  else if (stale[index]) {
                    panel.Children.Add(this.badge("stale", global::FSharp.Interactive.Ui.Palette.Warning, "A cell above this one ran after it, so its values can be out of date. Run it again, or Run to here."));
                  }
                  // A cell whose first line comes after its last has no lines, so there is no text
                  // to compare.
                  if (cell.first <= cell.last) {
                    global::Microsoft.VisualStudio.Text.SnapshotSpan bar = this.SpanOf(cell);
                    // Both sides are normalized, so differences in line endings or leading and
                    // trailing whitespace do not mark the cell edited.
                    if (!global::System.String.Equals(this.normalize(bar.GetText()), this.normalize(r.code), global::System.StringComparison.Ordinal)) {
                      panel.Children.Add(this.badge("edited", global::FSharp.Interactive.Ui.Palette.Accent, "The code changed after it ran."));
                    }
                  }
                }
                // A panel with no children adds no adornment.
                if (panel.Children.Count > 0) {
                  // Measuring with unlimited room gives the panel's natural DesiredSize, which the
                  // vertical centering below needs.
                  panel.Measure(new global::System.Windows.Size(global::System.Double.PositiveInfinity, global::System.Double.PositiveInfinity));
                  global::System.Windows.Controls.Canvas.SetLeft(panel, ((global::Microsoft.VisualStudio.Text.Formatting.ITextViewLine)where).TextRight + 16);
                  // Placed 16 units right of the line's text and centered on it. With TextTop 100,
                  // TextHeight 20 and a panel height of 14, Top is 100 + (20 - 14) / 2 = 103.
                  global::System.Windows.Controls.Canvas.SetTop(panel, ((global::Microsoft.VisualStudio.Text.Formatting.ITextViewLine)where).TextTop + (((global::Microsoft.VisualStudio.Text.Formatting.ITextViewLine)where).TextHeight - panel.DesiredSize.Height) / 2);
                  // Text-relative positioning on the marker line's extent ties the panel to that
                  // text as the view moves it.
                  this.layer.AddAdornment(global::Microsoft.VisualStudio.Text.Editor.AdornmentPositioningBehavior.TextRelative, line.Extent, null, panel, null);
                }
              }
            }
            index = index + 1;
          }
        }
      }
    }
    /// <summary>
    /// Called after a span was sent to a session. It records a run and starts watching the cell
    /// only when the span is exactly one whole cell.
    /// </summary>
    public void Sent(global::FSharp.Interactive.SessionManager session, global::FSharp.Interactive.Cell cell, global::Microsoft.VisualStudio.Text.SnapshotSpan span) {
      global::System.Tuple<global::System.String[], global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell>> patternInput = this.Current;
      global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.Logic.ScriptCells.ScriptCell> cells = patternInput.Item2;
      global::Microsoft.VisualStudio.Text.ITextSnapshot snap = span.Snapshot;
      // Line on which the sent span starts, in the span's own snapshot.
      int a = snap.GetLineNumberFromPosition(span.Start.Position);
      global::Microsoft.FSharp.Core.FSharpOption<global::System.Int32> matchValue = global::FSharp.Interactive.Logic.ScriptCells.at(cells, a);
      if ((object)matchValue != null) {
        int found = matchValue.Value;
        // Requires the span to begin on the cell's first line and to have exactly the cell's
        // extent. A selection or a part of a cell is not recorded.
        if (((cells[found].first == a)) && (this.SpanOf(cells[found]).Span == span.Span)) {
          // EdgeExclusive keeps text typed just before or just after the cell out of the tracked
          // span. The text as sent is kept for the edited check.
          global::FSharp.Interactive.Editor.CellRunRecord record = new global::FSharp.Interactive.Editor.CellRunRecord(snap.CreateTrackingSpan(span.Span, global::Microsoft.VisualStudio.Text.SpanTrackingMode.EdgeExclusive), session, cell, span.GetText());
          this.runs.Add(record);
          global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> onFinished = new global::CellBarEvents.CellBarWiring.SessionRecordRunner(this, session, record);
          record.Watch(cell, onFinished);
          // Pruning right away removes and stops any earlier record for the same cell, which the
          // new record has displaced as the cell's last run.
          this.Prune();
          global::Interactive.Startup.CellBarOps.RaiseRunSent(this, session, record, null);
        }
      }
    }
    /// <summary>
    /// Moves every record that follows the old cell onto the fresh cell of its rerun and watches
    /// the fresh cell. It redraws only if some record moved.
    /// </summary>
    public void Replaced(global::FSharp.Interactive.Cell old, global::FSharp.Interactive.Cell fresh) {
      bool changed = false;
      bool pattern = global::Microsoft.FSharp.Collections.SeqModule.Exists<global::FSharp.Interactive.Editor.CellRunRecord>(new global::CellBarEvents.CellBarWiring.RecordMatchesCell(fresh), this.runs);
      if (!pattern) {
        foreach (global::FSharp.Interactive.Editor.CellRunRecord r in this.runs) {
          if (object.ReferenceEquals(r.currentCell, old)) {
            r.currentCell = fresh;
            // -1 leaves the record unstamped until RenderAfterRun sees the fresh cell finish.
            // Until then isLive returns false and the other session and earlier session badges are
            // not shown.
            r.generationNumber = -1;
            changed = true;
            r.Watch(fresh, new global::CellBarEvents.CellBarWiring.RenderAfterRun(this, fresh, r));
          }
        }
      }
      if (changed) {
        this.Render();
      }
    }
    /// <summary>
    /// Keeps a record only when it is some cell's last run and its session is still listed. Every
    /// other record is stopped and removed.
    /// </summary>
    public void Prune() {
      global::Microsoft.FSharp.Collections.FSharpList<global::FSharp.Interactive.SessionManager> sessions = global::FSharp.Interactive.Sessions.ListAll();
      global::System.Collections.Generic.HashSet<global::FSharp.Interactive.Editor.CellRunRecord> mine = new global::System.Collections.Generic.HashSet<global::FSharp.Interactive.Editor.CellRunRecord>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::FSharp.Interactive.Editor.CellRunRecord>(global::CellBarEvents.CellBarWiring.RecordExistsPredicate.Instance, this.LastRuns()), global::Microsoft.FSharp.Collections.HashIdentity.Reference<global::FSharp.Interactive.Editor.CellRunRecord>());
      // The loop runs over a copy, so removing from runs does not disturb it. Enumerating the List
      // itself would throw after a Remove.
      global::FSharp.Interactive.Editor.CellRunRecord[] all = global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::FSharp.Interactive.Editor.CellRunRecord>(this.runs);
      int idx = 0;
      while (idx < all.Length) {
        global::FSharp.Interactive.Editor.CellRunRecord r = all[idx];
        // mine compares records by reference, so two separate records never count as one, however
        // their contents compare.
        if (!mine.Contains(r) || !global::Microsoft.FSharp.Collections.SeqModule.Exists<global::FSharp.Interactive.SessionManager>(new global::CellBarEvents.CellBarWiring.SessionMatchPredicate(r), sessions)) {
          // Every dropped record is stopped before it leaves the list.
          r.Stop();
          bool removed = this.runs.Remove(r);
        }
        idx = idx + 1;
      }
    }
    /// <summary>
    /// Stops every record and empties the list. CellBarCloser calls this when the view closes.
    /// </summary>
    public void Close() {
      foreach (global::FSharp.Interactive.Editor.CellRunRecord r in this.runs) {
        r.Stop();
      }
      this.runs.Clear();
    }
    public static void NotifyReplaced(global::FSharp.Interactive.Cell old, global::FSharp.Interactive.Cell fresh) {
      // The replaced event exists only once initLevel has reached 5.
      if (global::FSharp.Interactive.Editor.CellBar.initLevel < 5) {
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
      }
      global::FSharp.Interactive.Editor.CellBar.replaced.Trigger(new global::System.Tuple<global::FSharp.Interactive.Cell, global::FSharp.Interactive.Cell>(old, fresh));
    }
    public static global::Microsoft.FSharp.Control.IEvent<global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<global::FSharp.Interactive.Cell, global::FSharp.Interactive.Cell>>, global::System.Tuple<global::FSharp.Interactive.Cell, global::FSharp.Interactive.Cell>> ReplacedEvent {
      get {
        // Same level check as NotifyReplaced, before the event is published for subscribers.
        if (global::FSharp.Interactive.Editor.CellBar.initLevel < 5) {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return global::FSharp.Interactive.Editor.CellBar.replaced.Publish;
      }
    }
    
    public static void NotifySessionChanged() {
      // The sessionChanged event exists only once initLevel has reached 6.
      if (global::FSharp.Interactive.Editor.CellBar.initLevel < 6) {
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
      }
      global::FSharp.Interactive.Editor.CellBar.sessionChanged.Trigger(null);
    }
    
    public static global::Microsoft.FSharp.Control.IEvent<global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit> SessionChangedEvent {
      get {
        if (global::FSharp.Interactive.Editor.CellBar.initLevel < 6) {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return global::FSharp.Interactive.Editor.CellBar.sessionChanged.Publish;
      }
    }
    
    /// <summary>
    /// Get and set both need level 4, the point after which onRun has been stored.
    /// </summary>
    public static global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.VisualStudio.Text.Editor.IWpfTextView, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Interactive.Editor.CellRun, global::Microsoft.FSharp.Core.Unit>>> OnRun {
      get {
        if (global::FSharp.Interactive.Editor.CellBar.initLevel < 4) {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return global::FSharp.Interactive.Editor.CellBar.onRun;
      }
      set {
        if (global::FSharp.Interactive.Editor.CellBar.initLevel < 4) {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        global::FSharp.Interactive.Editor.CellBar.onRun = value;
      }
    }
    
    /// <summary>
    /// Finds the bar stored in the view's property bag under typeof(CellBar). It returns null when
    /// no bar was stored.
    /// </summary>
    public static global::FSharp.Interactive.Editor.CellBar TryGet(global::Microsoft.VisualStudio.Text.Editor.ITextView view) {
      global::FSharp.Interactive.Editor.CellBar bar = null;
      if (!((global::Microsoft.VisualStudio.Utilities.IPropertyOwner)view).Properties.TryGetProperty<global::FSharp.Interactive.Editor.CellBar>(typeof(global::FSharp.Interactive.Editor.CellBar), out bar)) {
        return null;
      }
      else {
        return bar;
      }
    }
    
    /// <summary>
    /// Converts CRLF to LF and then trims, so "let x = 1\r\n" and "let x = 1" compare equal.
    /// </summary>
    internal string normalize(string code) {
      return code.Replace("\r\n", "\n").Trim();
    }
    
    /// <summary>
    /// Path of the document behind the view's buffer, or null when the buffer has no ITextDocument
    /// property.
    /// </summary>
    internal string scriptPath() {
      global::Microsoft.VisualStudio.Text.ITextDocument document = null;
      if (!((global::Microsoft.VisualStudio.Utilities.IPropertyOwner)((global::Microsoft.VisualStudio.Text.Editor.ITextView)(this.view)).TextBuffer).Properties.TryGetProperty<global::Microsoft.VisualStudio.Text.ITextDocument>(typeof(global::Microsoft.VisualStudio.Text.ITextDocument), out document)) {
        return null;
      }
      else {
        return document.FilePath;
      }
    }
    
    /// <summary>
    /// Only an .fsx path counts, in any letter case. A buffer without a document is never a script.
    /// </summary>
    internal bool isScript() {
      string path = this.scriptPath();
      if ((object)path == null) {
        return false;
      }
      else {
        return (path).EndsWith(".fsx", global::System.StringComparison.OrdinalIgnoreCase);
      }
    }
    
    /// <summary>
    /// Session that Sessions.forScript picks for this script's path. The path may be null.
    /// </summary>
    internal global::FSharp.Interactive.SessionManager scriptSession() {
      return global::FSharp.Interactive.Sessions.forScript(this.scriptPath());
    }
    
    /// <summary>
    /// A record is live when it is stamped, its stamp equals its session's current generation, and
    /// that session is still the script's session. A record stamped 3 whose session is now at
    /// generation 4 is not live.
    /// </summary>
    internal bool isLive(global::FSharp.Interactive.Editor.CellRunRecord r) {
      if ((r.generationNumber >= 0 && r.generationNumber == r.session.generation)) {
        return object.ReferenceEquals(r.session, this.scriptSession());
      }
      else {
        return false;
      }
    }
    
    /// <summary>
    /// Builds one clickable link: an optional 12-unit icon and an accent label inside a padded
    /// Border. The label is underlined on hover, and on left-button release the event is marked
    /// handled and the action runs.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[4] {
      1, 1, 1, 1
    })]
    internal global::System.Windows.Controls.Border link(string text, string tooltip, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker> moniker, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> action) {
      global::System.Windows.Controls.StackPanel panel = new global::System.Windows.Controls.StackPanel();
      panel.Orientation = global::System.Windows.Controls.Orientation.Horizontal;
      if ((object)moniker != null) {
        global::Microsoft.VisualStudio.Imaging.CrispImage image = new global::Microsoft.VisualStudio.Imaging.CrispImage();
        image.Moniker = moniker.Value;
        image.Width = 12;
        image.Height = 12;
        image.Margin = new global::System.Windows.Thickness(0, 0, 3, 0);
        image.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
        panel.Children.Add(image);
      }
      global::System.Windows.Controls.TextBlock label = new global::System.Windows.Controls.TextBlock();
      label.Text = text;
      label.Foreground = global::FSharp.Interactive.Ui.Palette.Accent;
      label.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
      panel.Children.Add(label);
      global::System.Windows.Controls.Border box = new global::System.Windows.Controls.Border();
      box.Child = panel;
      box.Padding = new global::System.Windows.Thickness(4, 0, 4, 0);
      // A transparent background, unlike no background, makes the padding hit-testable too, so the
      // whole box reacts to the mouse.
      box.Background = global::System.Windows.Media.Brushes.Transparent;
      box.Cursor = global::System.Windows.Input.Cursors.Hand;
      box.ToolTip = tooltip;
      global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.Input.MouseEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.Input.MouseEventHandler, global::System.Windows.Input.MouseEventArgs>(new global::CellBarEvents.CellBarWiring.BorderMouseEnterAdder(box), new global::CellBarEvents.CellBarWiring.BorderMouseEnterRemover(box), global::CellBarEvents.CellBarWiring.MouseEventHandlerFactory.Instance), new global::CellBarEvents.CellBarWiring.UnderlineOnHover(label));
      global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.Input.MouseEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.Input.MouseEventHandler, global::System.Windows.Input.MouseEventArgs>(new global::CellBarEvents.CellBarWiring.BorderMouseLeaveAdder(box), new global::CellBarEvents.CellBarWiring.BorderMouseLeaveRemover(box), global::CellBarEvents.CellBarWiring.MouseEventArgsHandlerFactory.Instance), new global::CellBarEvents.CellBarWiring.UnderlineOnLeave(label));
      global::Microsoft.FSharp.Control.CommonExtensions.AddToObservable<global::System.Windows.Input.MouseButtonEventArgs>(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::System.Windows.Input.MouseButtonEventHandler, global::System.Windows.Input.MouseButtonEventArgs>(new global::CellBarEvents.CellBarWiring.BorderLeftButtonUpAdder(box), new global::CellBarEvents.CellBarWiring.BorderLeftButtonUpRemover(box), global::CellBarEvents.CellBarWiring.MouseButtonHandlerFactory.Instance), new global::CellBarEvents.CellBarWiring.HandledMouseButtonAction(action));
      return box;
    }
    
    /// <summary>
    /// Builds a small outlined tag whose text and border share one brush. Its tooltip explains the
    /// badge.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[3] {
      1, 1, 1
    })]
    internal global::System.Windows.Controls.Border badge(string text, global::System.Windows.Media.Brush brush, string tooltip) {
      global::System.Windows.Controls.Border box = new global::System.Windows.Controls.Border();
      global::System.Windows.Controls.TextBlock label = new global::System.Windows.Controls.TextBlock();
      label.Text = text;
      // Three points below the code font size, but never under 8.
      label.FontSize = global::System.Math.Max(8d, global::FSharp.Interactive.Ui.Palette.CodeSize - 3d);
      label.Foreground = brush;
      box.Child = label;
      box.BorderBrush = brush;
      box.BorderThickness = new global::System.Windows.Thickness(1);
      box.CornerRadius = new global::System.Windows.CornerRadius(3);
      box.Padding = new global::System.Windows.Thickness(4, 0, 4, 0);
      box.Margin = new global::System.Windows.Thickness(6, 0, 0, 0);
      box.VerticalAlignment = global::System.Windows.VerticalAlignment.Center;
      box.ToolTip = tooltip;
      return box;
    }
    
    /// <summary>
    /// Icon, text and brush for a run's state. The text is the cell number in brackets, followed by
    /// the state, or by the elapsed time once the cell has finished.
    /// </summary>
    internal global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush> status(global::FSharp.Interactive.Editor.CellRunRecord r) {
      global::FSharp.Interactive.Cell cell = r.currentCell;
      // Elapsed time is appended only when the cell has finished and has an execute result.
      // Otherwise the suffix is empty.
      global::System.String suffix = ((cell.currentState.IsFinished && (object)cell.executeResult != null) ? " · " + global::FSharp.Interactive.Logic.Echo.elapsed(cell.executeResult.Value.elapsedMilliseconds) : "");
      // The invariant culture keeps the number free of culture-specific digit grouping.
      global::System.String number = cell.number.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture);
      switch (cell.currentState.Tag) {
        case global::FSharp.Interactive.CellState.Tags.Running:
          return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush>(null, "[" + number + "] running…", global::FSharp.Interactive.Ui.Palette.Dim);
        case global::FSharp.Interactive.CellState.Tags.Succeeded:
          return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush>(global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(global::Microsoft.VisualStudio.Imaging.KnownMonikers.StatusOK), "[" + number + "]" + suffix, global::FSharp.Interactive.Ui.Palette.Dim);
        case global::FSharp.Interactive.CellState.Tags.Failed:
          return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush>(global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(global::Microsoft.VisualStudio.Imaging.KnownMonikers.StatusError), "[" + number + "] failed" + suffix, global::FSharp.Interactive.Ui.Palette.Error);
        case global::FSharp.Interactive.CellState.Tags.Cancelled:
          return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush>(global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>.Some(global::Microsoft.VisualStudio.Imaging.KnownMonikers.StatusWarning), "[" + number + "] not run", global::FSharp.Interactive.Ui.Palette.Warning);
        // Any state not listed above is shown as queued, with no icon.
        default:
          return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.VisualStudio.Imaging.Interop.ImageMoniker>, global::System.String, global::System.Windows.Media.Brush>(null, "[" + number + "] queued", global::FSharp.Interactive.Ui.Palette.Dim);
      }
    }
    
    /// <summary>
    /// Writing CellBarWiring.InitState forces CellBarWiring's static constructor to run, which
    /// stores onRun and both events and raises initLevel to 6 before any of CellBar's guards can be
    /// reached.
    /// </summary>
    static CellBar() {
      global::CellBarEvents.CellBarWiring.InitState = 0;
      _ = global::CellBarEvents.CellBarWiring.InitState;
    }
  }
}
