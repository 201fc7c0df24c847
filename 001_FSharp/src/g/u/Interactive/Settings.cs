/*
 * Holds the extension's user options as static state that every caller shares: a fixed set of
 * defaults, the values currently in effect, a published change event, the option names and a
 * change counter.
 */
using Microsoft.FSharp.Control;
using System.Diagnostics;
using static FSharp.Interactive.Settings;

namespace g.u.Interactive {
  internal static class Settings {
    /// <summary>
    /// Default option set; script cells and their keys are on, Enter does not run, and
    /// maxOutputLines is 5000.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Values DefaultValues =
      new Values(
        replaceBuiltIn: true,
        sessionArguments: "",
        scriptDebugging: true,
        startupScript: "",
        sendWithoutSelection: SendWithoutSelection.Block,
        moveCaretAfterSend: true,
        inlineResults: true,
        enterRuns: false,
        showTimings: true,
        maxOutputLines: 5000,
        keepTranscript: true,
        fastReset: true,
        scriptCells: true,
        scriptCellKeys: true);

    /// <summary>
    /// Mutable field holding the values in effect, starting from defaults.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static Values Current = defaults;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly FSharpEvent<Values> ChangedEvent = new FSharpEvent<Values>();
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly IEvent<FSharpHandler<Values>, Values> Changed = changed.Publish;

    /// <summary>
    /// Keep these names one for one and in the same order as the Values constructor arguments
    /// above.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly string[] SettingNames = new string[] {
      "replaceBuiltIn",
      "sessionArguments",
      "scriptDebugging",
      "startupScript",
      "sendWithoutSelection",
      "moveCaretAfterSend",
      "inlineResults",
      "enterRuns",
      "showTimings",
      "maxOutputLines",
      "keepTranscript",
      "fastReset",
      "scriptCells",
      "scriptCellKeys"
    };

    /// <summary>
    /// Mutable shared counter that starts at zero.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int ChangeCount = 0;
  }
}
