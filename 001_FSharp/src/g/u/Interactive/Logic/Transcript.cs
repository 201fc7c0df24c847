/*
 * Builds the shared Newtonsoft.Json settings once, in the static constructor, before any member is
 * read. Null-valued members are left out of the JSON, dates keep their UTC, local or unspecified
 * kind on a round trip, and NaN and infinities are written as strings.
 */
using System.Diagnostics;
using Newtonsoft.Json;
namespace g.u.Interactive.Logic;
    static class Transcript {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Newtonsoft.Json.JsonSerializerSettings SharedSettings;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static Newtonsoft.Json.JsonSerializerSettings Settings;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static int Counter;
static Transcript() {
{
        @Settings = new Newtonsoft.Json.JsonSerializerSettings();
        FSharp.Interactive.Logic.Transcript.ActiveSettings.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;
        FSharp.Interactive.Logic.Transcript.ActiveSettings.DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.RoundtripKind;
        FSharp.Interactive.Logic.Transcript.ActiveSettings.FloatFormatHandling = Newtonsoft.Json.FloatFormatHandling.String;
    
        // SharedSettings is assigned last, so it only ever exposes the settings after all three
        // options are in place.
        @SharedSettings = FSharp.Interactive.Logic.Transcript.ActiveSettings;
    }
}
}
