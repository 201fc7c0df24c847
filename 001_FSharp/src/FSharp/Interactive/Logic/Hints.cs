/*
 * Maps known F# Interactive error texts to a plain-language hint, and returns None for anything
 * else.
 */
using System;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Logic
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Hints
    {
        /// A plain hint for an error when we know what it means, or nothing to add when we do not.
        /// message: The error text, as F# Interactive reported it.
        public static FSharpOption<string> forMessage(string message)
        {
            // All tests are case-insensitive substring searches. The sign-in hint matches "401"
            // with "Unauthorized", "403" with "Forbidden", or "NU1301" with "401" or "credential",
            // and it is checked first, so a message that also names WindowsBase gets that hint. A
            // null message, or one that matches nothing, returns null, which is F#'s None.
            return (message == null) ? null : (((message.IndexOf("401", StringComparison.OrdinalIgnoreCase) >= 0 && message.IndexOf("Unauthorized", StringComparison.OrdinalIgnoreCase) >= 0) || (message.IndexOf("403", StringComparison.OrdinalIgnoreCase) >= 0 && message.IndexOf("Forbidden", StringComparison.OrdinalIgnoreCase) >= 0) || (message.IndexOf("NU1301", StringComparison.OrdinalIgnoreCase) >= 0 && (message.IndexOf("401", StringComparison.OrdinalIgnoreCase) >= 0 || message.IndexOf("credential", StringComparison.OrdinalIgnoreCase) >= 0))) ? FSharpOption<string>.Some("The package feed needs a sign-in. #r \"nuget:\" restores without prompts, so sign in once outside: install the Azure Artifacts Credential Provider (or the one for your feed) and run 'dotnet restore --interactive' on a project that uses the feed. Then reset the session.") : ((message.IndexOf("compilation unit 'WindowsBase'", StringComparison.OrdinalIgnoreCase) >= 0) ? FSharpOption<string>.Some("WPF does not work in F# Interactive: it always references the small WindowsBase of .NET, and a #r of WPF's WindowsBase does not replace it. WinForms works.") : null));
        }
    }
}
