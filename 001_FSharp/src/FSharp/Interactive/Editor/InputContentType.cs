/*
 * The content type of the tool windows' input buffers, which the input's classifier, completion,
 * quick info, smart indent and error tagger are registered for.
 */
using System.ComponentModel.Composition;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor
{
    internal static class InputContentType
    {
        internal const string Name = "FSharpInteractive";

        [Export]
        [Name(Name)]
        [BaseDefinition("code")]
        internal static ContentTypeDefinition definition;
    }
}
