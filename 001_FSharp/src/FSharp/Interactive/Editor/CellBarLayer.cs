/*
 * Supplies one string constant, marked as an F# literal so F# code can use it in attributes and
 * patterns.
 */
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Editor
{
    /// <summary>Shared name constant for the cell-bar adornment layer.</summary>
    internal static class CellBarLayer
    {
        [LiteralAttribute] internal const string Name = "FSharpInteractiveCellBar";
    }
}
