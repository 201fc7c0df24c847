/*
 * Holds the interactive-session settings in static fields: a fixed default record, a replaceable
 * current record, an event source, a published change event and the list of setting names.
 */
using FSharp.Interactive;

namespace g.l.Interactive
{
    internal static class Settings
    {
        internal static readonly FSharp.Interactive.Settings.Values DefaultValues = new FSharp.Interactive.Settings.Values(true, "", true, "", FSharp.Interactive.Settings.SendWithoutSelection.Block, true, true, true, true, 5000);
        /// <summary>
        /// Starts from the library's defaults rather than DefaultValues, and is not readonly so a
        /// new record can be assigned.
        /// </summary>
        internal static FSharp.Interactive.Settings.Values CurrentValues = FSharp.Interactive.Settings.defaults;
        internal static readonly Microsoft.FSharp.Control.FSharpEvent<FSharp.Interactive.Settings.Values> ChangedSource = new Microsoft.FSharp.Control.FSharpEvent<FSharp.Interactive.Settings.Values>();
        internal static readonly Microsoft.FSharp.Control.IEvent<Microsoft.FSharp.Control.FSharpHandler<FSharp.Interactive.Settings.Values>, FSharp.Interactive.Settings.Values> ChangedEvent = FSharp.Interactive.Settings.changed.Publish;
        /// <summary>
        /// Ten names, as many as the arguments given to DefaultValues; keep both in step when a
        /// setting is added.
        /// </summary>
        internal static readonly string[] SettingNames = new string[]
        {
            "replaceBuiltIn",
            "sessionArguments",
            "scriptDebugging",
            "startupScript",
            "sendWithoutSelection",
            "moveCaretAfterSend",
            "inlineResults",
            "enterRuns",
            "showTimings",
            "maxOutputLines"
        };
    }
}
