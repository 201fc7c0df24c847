/*
 * Supplies the completion commit rules for the script input. '(', '.', '[' and '<' are the
 * characters offered as potential commit triggers (CompletionBootstrap sets them), and every typed
 * trigger is accepted as a commit. The commit itself is left to the editor's default behavior.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion.Data;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;

namespace FSharp.Interactive.Editor
{
    [Serializable]
    internal class CommitManager : IAsyncCompletionCommitManager
    {
        /// <summary>
        /// This shared array is returned directly by PotentialCommitCharacters, so its contents are
        /// exactly what the completion session sees.
        /// </summary>
        internal static char[] characters;
        internal static int commitManagerInitState; // 1 once CompletionBootstrap has set characters

        static CommitManager() { InlineResultsEditor.CompletionBootstrap.InitCount = 0; }

        IEnumerable<char> IAsyncCompletionCommitManager.PotentialCommitCharacters
        {
            get
            {
                char[] items = characters;
                return items;
            }
        }
        bool IAsyncCompletionCommitManager.ShouldCommitCompletion(
            IAsyncCompletionSession _session,
            SnapshotPoint _location,
            char _typedChar,
            CancellationToken _token)
        {
            return true;
        }

        CommitResult IAsyncCompletionCommitManager.TryCommit(
            IAsyncCompletionSession _session,
            ITextBuffer _buffer,
            CompletionItem _item,
            char _typedChar,
            CancellationToken _token)
        {
            // Unhandled leaves the insertion of the chosen item to the completion broker's default
            // commit.
            return CommitResult.Unhandled;
        }
    }

    [Export(typeof(IAsyncCompletionCommitManagerProvider))]
    [Name("FSharpInteractive commit manager")]
    [ContentType("FSharpInteractive")]
    internal class CommitManagerProvider : IAsyncCompletionCommitManagerProvider
    {
        // One commit manager per view.
        IAsyncCompletionCommitManager IAsyncCompletionCommitManagerProvider.GetOrCreate(ITextView textView) =>
            textView.Properties.GetOrCreateSingletonProperty(InlineResultsEditor.CompletionBootstrap.CommitManagerFactory.Invoke);
    }
}
