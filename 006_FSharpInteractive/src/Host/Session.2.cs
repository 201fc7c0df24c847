/*
 * Holds static state shared across the session: per-key maps of documentation elements, an ordered
 * table of directive names with help text, and a mutable counter; the table is built once, at type
 * initialization.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FSharp.Compiler.CodeAnalysis;
using FSharp.Compiler.Diagnostics;
using FSharp.Compiler.Text;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
namespace FSharp.Interactive.Host;
static class Session {
  /// <summary>
  /// Outer keys match ignoring case, so "Foo" and "foo" share one inner map, while inner maps keep
  /// default case-sensitive keys.
  /// </summary>
  internal static readonly ConcurrentDictionary<string, Dictionary<string, XElement>> hr = new ConcurrentDictionary<string, Dictionary<string, XElement>>(StringComparer.OrdinalIgnoreCase);
  /// <summary>
  /// DistinctBy on the name keeps the first pair in array order, so of the two "help" entries only
  /// "Show help" stays; names compare case-sensitively, so "I" and "i" both remain.
  /// </summary>
  internal static readonly Tuple<string, string>[] hs = ArrayModule.DistinctBy<Tuple<string, string>, string>(FSharpFunc<Tuple<string, string>, string>.FromConverter(t => t.Item1), new Tuple<string, string>[]
  {
      Tuple.Create("r", "Reference an assembly or a NuGet package: #r \"nuget: Package, 1.0\""), 
      Tuple.Create("load", "Load and run a source file: #load \"file.fsx\""), 
      Tuple.Create("I", "Add a folder to the search path for #r and #load"),
      Tuple.Create("time", "Show the time each submission takes: #time \"on\""), 
      Tuple.Create<string, string>("help", "Show help"), 
      Tuple.Create("nowarn", "Turn off a warning: #nowarn \"40\""), 
      Tuple.Create("warnon", "Turn on a warning"),
      Tuple.Create("i", "Add a NuGet package source: #i \"nuget: https://source\""), 
      Tuple.Create("cd", "Change the folder for relative paths in #r and #load"),
      Tuple.Create("clear", "Clear the window"),
      Tuple.Create("quit", "End the session"), 
      Tuple.Create("help", "Show help for directives and fsi")
  });
  /// <summary>
  /// Hidden from debugger variable views, and not readonly, so other code may change it.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static int ht;
}
