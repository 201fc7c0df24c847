/*
 * Holds the record for one submitted snippet. Origin gives the source file and line range, and
 * Cell carries the snippet's number, debug flag and code. Cell also holds mutable run data that
 * other code updates as execution proceeds. Those updaters set State, Result, Started, Input or
 * InterruptRequested, then call NotifyChanged or NotifyOutput so subscribers to Changed and
 * OutputArrived can refresh. The setters raise no event themselves. ElapsedMilliseconds derives a
 * time from whichever of Result, State and Started applies at the moment.
 */
namespace FSharp.Interactive {
using System;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using FSharp.Interactive;
using static FSharp.Interactive.Logic.Terminal;
using FSharp.Interactive.Protocol;

[Serializable()]
[AllowNullLiteral]
[CompilationMapping(SourceConstructFlags.ObjectType)]
public class Origin
{

  public Origin(string path, int firstLine, int lastLine)
  {
    this.path = path;
    this.firstLine = firstLine;
    this.lastLine = lastLine;
  }

  internal string path;
  public string Path { get { return this.path; } }

  internal int firstLine;
  public int FirstLine { get { return this.firstLine; } }

  internal int lastLine;
  public int LastLine { get { return this.lastLine; } }

  /// <summary>
  /// Returns null when path is null or a root.
  /// </summary>
  public string Directory { get { return global::System.IO.Path.GetDirectoryName(this.path); } }

  internal object anchorObject;
  /// <summary>
  /// An untyped slot that callers can set freely; nothing shown here reads it.
  /// </summary>
  public object Anchor { [DebuggerNonUserCode] get { return this.anchorObject; } [DebuggerNonUserCode] set { this.anchorObject = value; } }
}

[Serializable()]
[AllowNullLiteral]
[CompilationMapping(SourceConstructFlags.ObjectType)]
public class Cell
{

  public Cell(int number, string code, Origin origin, bool debug, int maxOutputLines)
  {
    this.number = number;
    this.code = code;
    this.origin = origin;
    this.debug = debug;
    this.changed = new FSharpEvent<Unit>();
    this.outputArrived = new FSharpEvent<Unit>();
    this.currentState = CellState.Queued;
    this.terminalOutput = new FSharp.Interactive.Logic.Terminal.TerminalText(maxOutputLines);
  }

  internal Origin origin;
  public Origin Origin { get { return this.origin; } }

  internal int number;
  public int Number { get { return this.number; } }

  internal bool debug;
  public bool Debug { get { return this.debug; } }

  internal string code;
  public string Code { get { return this.code; } }

  // This is the event that gets fired when state changes on the cell.
  internal FSharpEvent<Unit> changed;
  // This method raises the event
  public void NotifyChanged()
  {
    // FSharpEvent.Trigger runs the subscribed handlers synchronously on the caller's thread.
    this.changed.Trigger((Unit)null);
  }
  // This is the event declaration
  public event FSharpHandler<Unit> Changed
  {
    add
    {
      this.changed.Publish.AddHandler(value);
    }
    remove
    {
      this.changed.Publish.RemoveHandler(value);
    }
  }

  // This is the event that gets fired when output arrives for the cell.
  internal FSharpEvent<Unit> outputArrived;
  // This method raises the event
  public void NotifyOutput()
  {
    this.outputArrived.Trigger((Unit)null);
  }
  // This is the event declaration
  public event FSharpHandler<Unit> OutputArrived
  {
    add
    {
      this.outputArrived.Publish.AddHandler(value);
    }
    remove
    {
      this.outputArrived.Publish.RemoveHandler(value);
    }
  }

  internal CellState currentState;
  /// <summary>
  /// Setting this raises no event; callers must follow it with NotifyChanged for listeners to see
  /// the change.
  /// </summary>
  public CellState State { [DebuggerNonUserCode] get { return this.currentState; } [DebuggerNonUserCode] set { this.currentState = value; } }

  internal FSharp.Interactive.Logic.Terminal.TerminalText terminalOutput;
  /// <summary>
  /// Read-only reference: the TerminalText object stays fixed while its content changes, and
  /// NotifyOutput announces each change.
  /// </summary>
  public FSharp.Interactive.Logic.Terminal.TerminalText Output { [DebuggerNonUserCode] get { return this.terminalOutput; } }

  internal FSharpOption<FSharp.Interactive.Protocol.ExecuteResult> executeResult;
  public FSharpOption<FSharp.Interactive.Protocol.ExecuteResult> Result { [DebuggerNonUserCode] get { return this.executeResult; } [DebuggerNonUserCode] set { this.executeResult = value; } }

  internal DateTime startedAt;
  public DateTime Started { [DebuggerNonUserCode] get { return this.startedAt; } [DebuggerNonUserCode] set { this.startedAt = value; } }

  public double ElapsedMilliseconds
  {
    get
    {
      // A present Result always wins, whatever State says; an absent option is null.
      var matchValue = this.Result;
      if (matchValue != null)
      {
        var result = matchValue.Value;
        return result.elapsedMilliseconds;
      }
      else
      {
        var matchValue_1 = this.State;
        if (matchValue_1.IsRunning)
        {
          // A live figure that compares against the local clock, so Started must come from
          // DateTime.Now. For example, starting at 10:00:00.000 and reading at 10:00:01.500 gives
          // 1500.
          return DateTime.Now.Subtract(this.startedAt).TotalMilliseconds;
        }
        else
        {
          // Queued cells, or finished ones without a Result, report 0.
          return 0.0;
        }
      }
    }
  }

  internal TaskCompletionSource<string> pendingInput;
  /// <summary>
  /// Completing this source with a string resumes whatever awaits its Task.
  /// </summary>
  public TaskCompletionSource<string> Input { [DebuggerNonUserCode] get { return this.pendingInput; } [DebuggerNonUserCode] set { this.pendingInput = value; } }

  internal bool interruptPending;
  /// <summary>
  /// A plain flag; setting it raises no event and does nothing else by itself.
  /// </summary>
  public bool InterruptRequested { [DebuggerNonUserCode] get { return this.interruptPending; } [DebuggerNonUserCode] set { this.interruptPending = value; } }

  /// <summary>
  /// Set on cells brought back from a saved transcript; their value handles no longer reach a host.
  /// </summary>
  internal bool restored;

  // Values, tables, charts and images fetched for this cell, by handle; saved with the transcript.
  public System.Collections.Generic.Dictionary<int, ValueInfo[]> ValuesView { get; } = new System.Collections.Generic.Dictionary<int, ValueInfo[]>();
  public System.Collections.Generic.Dictionary<int, TableResult> Tables { get; } = new System.Collections.Generic.Dictionary<int, TableResult>();
  public System.Collections.Generic.Dictionary<int, ChartResult> Charts { get; } = new System.Collections.Generic.Dictionary<int, ChartResult>();
  public System.Collections.Generic.Dictionary<int, ImageResult> Images { get; } = new System.Collections.Generic.Dictionary<int, ImageResult>();
}
}
