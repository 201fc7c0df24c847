namespace c.l.Interactive.Host;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Metrics;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using FSharp.Compiler.Diagnostics;
using FSharp.Compiler.Interactive;
using FSharp.Compiler.Text;
using FSharp.Interactive.Protocol;

/// <summary>Shared values of the REPL session.</summary>
internal static class SessionStartup {
    /// <summary>
    /// Matches an <c>#i "nuget: source"</c> line and splits it into its head, the package source and the tail.
    /// </summary>
    internal static readonly Regex packageSource = new Regex(@"^(?<head>[ \t]*#i[ \t]+""nuget:[ \t]*)(?<source>[^""]+)(?<tail>"".*)$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

    /// <summary>
    /// Named string maps, keyed without regard to case.
    /// </summary>
    internal static readonly ConcurrentDictionary<string, Dictionary<string, string>> xmlDocFiles = new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Directives' <c>#help</c> entries, each with a short note; a later entry for the same directive is dropped.
    /// </summary>
    internal static readonly Tuple<string, string>[] directives = new Tuple<string, string>[] { new Tuple<string, string>("r", "Reference an assembly or a NuGet package: #r \"nuget: Package, 1.0\""), new Tuple<string, string>("load", "Load and run a source file: #load \"file.fsx\""), new Tuple<string, string>("I", "Add a folder to the search path for #r and #load"), new Tuple<string, string>("time", "Show the time each submission takes: #time \"on\""), new Tuple<string, string>("help", "Show help"), new Tuple<string, string>("nowarn", "Turn off a warning: #nowarn \"40\""), new Tuple<string, string>("warnon", "Turn on a warning"), new Tuple<string, string>("i", "Add a NuGet package source: #i \"nuget: https://source\""), new Tuple<string, string>("cd", "Change the folder for relative paths in #r and #load"), new Tuple<string, string>("clear", "Clear the window"), new Tuple<string, string>("quit", "End the session"), new Tuple<string, string>("help", "Show help for directives and fsi") }.DistinctBy(entry => entry.Item1).ToArray();

    /// <summary>
    /// The value info shown for an evaluation that timed out.
    /// </summary>
    internal static readonly ValueInfo timedOutRow = new ValueInfo("…", "", "<timed out after " + global::FSharp.Interactive.Host.Session.ly.ToString(null, CultureInfo.InvariantCulture) + " s>", 0, "exception", -1, false, false, false);

    /// <summary>The phase budget in seconds.</summary>
    internal static readonly int firstLimit = 5000 / 1000;

    /// <summary>The timeout in seconds.</summary>
    internal static readonly int secondLimit = global::FSharp.Interactive.Host.Session.ly;

    /// <summary>
    /// A mutable field that starts at zero; any code in the assembly may change it.
    /// </summary>
    internal static int Counter;
}
