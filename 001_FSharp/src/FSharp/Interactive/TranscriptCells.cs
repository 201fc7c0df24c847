/*
 * Converts between live cells and saved transcript cells. Only finished cells (succeeded, failed
 * or cancelled) are saved. Restoring rebuilds a cell's output, result, state, start time and child
 * collections. currentOrigin keeps a cell's source link only while the file still holds its code
 * at the recorded lines.
 */
using System;
using Microsoft.FSharp.Core;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using static FSharp.Interactive.Logic.Transcript;

namespace FSharp.Interactive
{
    /// <summary>
    /// Going from a live <see cref="Cell"/> to a saved one and back.
    /// </summary>
    public static partial class TranscriptCells
    {
        internal static string stateName(CellState state)
        {
            if (state.IsSucceeded) return "Succeeded";
            if (state.IsFailed) return "Failed";
            if (state.IsCancelled) return "Cancelled";
            // Any other state gives null, which toSaved uses to leave the cell out of the
            // transcript.
            return null;
        }

        public static FSharpOption<SavedCell> toSaved(Cell cell)
        {
            var state = stateName(cell.State);
            if (state == null) return null;
            return savedCell(cell, state);
        }

        public static Cell ofSaved(SavedCell saved)
        {
            // Empty saved code becomes "", and an empty path means the cell has no origin.
            var cell = new Cell(saved.cellNumber, string.IsNullOrEmpty(saved.cellCode) ? "" : saved.cellCode,
                        string.IsNullOrEmpty(saved.cellPath) ? null : new Origin(saved.cellPath, saved.cellFirstLine, saved.cellLastLine), false, Settings.current.MaxOutputLines);
            // Output is replayed in saved order with each error flag kept, then flushed once at
            // the end.
            if (saved.cellOutput != null) foreach (var item in saved.cellOutput) cell.Output.Write(item.outputText, item.isError);
            cell.Output.Flush();
            cell.Result = saved.cellResult == null ? null : FSharpOption<ExecuteResult>.Some(saved.cellResult);
            // Any state string other than "Failed" or "Cancelled", null included, restores as
            // Succeeded.
            cell.State = string.Equals(saved.cellState, "Failed") ? CellState.Failed : string.Equals(saved.cellState, "Cancelled") ? CellState.Cancelled : CellState.Succeeded;
            cell.Started = saved.cellStarted;
            copyInto(cell.ValuesView, saved.cellChildren);
            copyInto(cell.Tables, saved.cellTables);
            copyInto(cell.Charts, saved.cellCharts);
            copyInto(cell.Images, saved.cellImages);
            return cell;
        }

        /// <summary>Cell.origin names a (file, line-range) slice of a source file; once the file
        /// has changed under that range, the cell is no longer addressable through it.</summary>
        public static Origin currentOrigin(Cell cell)
        {
            var origin = cell.origin;
            if (origin == null) return null;
            try
            {
                // Reads the whole file and passes it to originMatches with the recorded range and
                // the cell's code; a mismatch or any I/O exception gives null.
                if (System.IO.File.Exists(origin.path) && originMatches(System.IO.File.ReadAllText(origin.path), origin.firstLine, origin.lastLine, cell.code))
                    return new Origin(origin.path, origin.firstLine, origin.lastLine);
                return null;
            }
            catch (Exception) { return null; }
        }
    }
}
