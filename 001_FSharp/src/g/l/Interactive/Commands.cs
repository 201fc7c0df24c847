/*
 * Holds fixed identifiers and mutable static state shared across the package, read and written
 * directly with no locking.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using EnvDTE;
using global::FSharp.Interactive;
using global::FSharp.Interactive.Editor;
using global::FSharp.Interactive.Logic;
using global::FSharp.Interactive.Protocol;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;

namespace g.l.Interactive
{
    internal static class Commands
    {
        internal static readonly Guid PackageGuid = new Guid("3f0c9a6e-7d2b-4c1e-9b8a-5e4d3c2b1a09");
        internal static readonly Guid CommandSetGuid = new Guid("D63DB1F0-404E-4B21-9648-CA8D99245EC3");
        internal static readonly Guid ToolWindowGuid = new Guid("0be3b0d7-4fc2-45bf-a168-957e8a8834d0");
        internal static readonly Guid EditorFactoryGuid = new Guid("8B9BF77B-AF94-4588-8847-2EB2BFFD29EB");

        internal static Microsoft.VisualStudio.Shell.AsyncPackage PackageInstance;

        /// <summary>
        /// Starts at DateTime.MinValue, so comparing against it tells whether a time was ever
        /// assigned.
        /// </summary>
        internal static DateTime StartTime = DateTime.MinValue;
        internal static bool IsInitialized;
        internal static DebuggerEvents DebuggerEventSource;

        /// <summary>
        /// Ordinal case-insensitive keys make "Run" and "run" one entry; Add with an existing key
        /// throws.
        /// </summary>
        internal static readonly Dictionary<string, int> CommandIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        internal static int CommandCount = 0;
    }
}
