/*
 * Finds a query in output text and reports where the matches are and which one is current. matches
 * returns match offsets, capped at a limit. locate turns an offset into a line and a column, given
 * the sorted line start offsets. status builds the counter text and adds "+" when the count
 * reached the same limit that was passed to matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FSharp.Interactive.Logic
{
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class TextSearch
    {
        /// <summary>Offsets where query occurs, case-insensitively, the first at most limit of them.</summary>
        /// <param name="limit">The most matches to report; search stops there.</param>
        /// <param name="query">What to look for.</param>
        /// <param name="text">What to look in.</param>
        [Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        public static int[] matches(int limit, string query, string text)
        {
            // A null or empty query or text gives no matches; this also keeps an empty query out
            // of the loop, which advances by the query's length.
            if (string.IsNullOrEmpty(query) || string.IsNullOrEmpty(text))
            {
                return Array.Empty<int>();
            }
            List<int> list = new List<int>();
            // Each new search starts at the end of the previous match, so matches never overlap:
            // "aa" in "aaaa" gives 0 and 2, not 0, 1 and 2. A limit of zero or less returns
            // nothing.
            for (int num = text.IndexOf(query, StringComparison.OrdinalIgnoreCase); num >= 0 && list.Count < limit; num = ((num + query.Length < text.Length) ? text.IndexOf(query, num + query.Length, StringComparison.OrdinalIgnoreCase) : (-1)))
            {
                list.Add(num);
            }
            return list.ToArray();
        }

        /// <summary>The line, and offset within it, where offset is.</summary>
        /// <param name="starts">All line start offsets, ending with the offset just past the text.</param>
        [Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
        public static ValueTuple<int, int> locate(int[] starts, int offset)
        {
            // starts must be sorted ascending for the binary search.
            int num = Array.BinarySearch(starts, offset);
            int num2 = ((num >= 0) ? num : (~num - 1));
            // An offset before the first start gives (-1, 0). An offset equal to the final entry
            // gives that entry's index with column 0.
            return (num2 < 0) ? new ValueTuple<int, int>(-1, 0) : new ValueTuple<int, int>(num2, offset - starts[num2]);
        }

        /// <summary>The match after or before current, wrapping at either end; -1 when there are none.</summary>
        /// <param name="count">How many matches there are.</param>
        /// <param name="current">The zero-based index of the current one, or -1 for none.</param>
        /// <param name="forward">Whether to step to the next match rather than the previous one.</param>
        [Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        public static int step(int count, int current, bool forward)
        {
            if (count == 0)
            {
                return -1;
            }
            // With no current match, forward starts at the first and backward at the last.
            if (current < 0)
            {
                return forward ? 0 : count - 1;
            }
            return forward ? (current + 1) % count : (current + count - 1) % count;
        }

        /// <summary>&quot;i of n&quot;, count being at least limit when it may be cut short.</summary>
        /// <param name="count">How many matches were found.</param>
        /// <param name="current">The zero-based index of the current one.</param>
        /// <param name="limit">The most matches searched.</param>
        [Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        public static string status(int count, int current, int limit)
        {
            if (count == 0)
            {
                return "No results";
            }
            // A count that reached the limit may have been cut short, so it shows as at least that
            // many. Example: count 100, current 4 and limit 100 give "5 of 100+". The invariant
            // culture keeps the digits free of group separators.
            string obj = ((count >= limit) ? (count.ToString(null, CultureInfo.InvariantCulture) + "+") : count.ToString(null, CultureInfo.InvariantCulture));
            int num = current + 1;
            return num.ToString(null, CultureInfo.InvariantCulture) + " of " + obj;
        }
    }
}
