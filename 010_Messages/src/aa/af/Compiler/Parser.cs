/*
 * Holds the static state for a table-driven LR parser built on the F# compiler's parsing runtime:
 * ushort tables, error-recovery codes, lazily created reduction functions and a Tables value over
 * the compiler's token type.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Internal.Utilities.Text.Parsing;

namespace aa.af.Compiler
{
    internal static partial class Parser
    {
        /// <summary>
        /// DebuggerBrowsableState.Never keeps each of these fields out of debugger variable
        /// windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] ActionCodes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] ErrorRecoveryCodes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly ushort[] TableData7;
        /// <summary>
        /// Lazy delays building the functions until Value is first read; each takes the IParseState
        /// and returns its result as object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Lazy<FSharpFunc<IParseState, object>[]> ReductionActions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Tables<global::FSharp.Compiler.Parser.token> ParserTables;
        /// <summary>
        /// Index is the only field that isn't readonly, so it can be reassigned after type
        /// initialisation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static int Index;
    }
}
