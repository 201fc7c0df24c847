/*
 * Sets up shared completion state once, in a static constructor that creates the icon cache and
 * the commit characters. Also provides factories that build a fresh completion source or commit
 * manager on each call.
 */
namespace InlineResultsEditor {

    using FSharp.Interactive.Editor;
    using Microsoft.VisualStudio.Text.Adornments;
    using System.Collections.Generic;

    static class CompletionBootstrap {

        internal static int InitCount;

        static CompletionBootstrap() {
            CompletionSource.icons = new Dictionary<string, ImageElement>();
            // Stage 2 is the value CompletionIcons.GetIcon checks before it stores into the
            // dictionary.
            CompletionSource.iconInitStage = 2;
            CommitManager.characters = new char[] { '(', '.', '[', '<' };
            CommitManager.commitManagerInitState = 1;
        }

        internal static class CompletionSourceFactory {
            internal static CompletionSource Invoke() {
                return new CompletionSource();
            }
        }

        internal static class CommitManagerFactory {
            internal static CommitManager Invoke() {
                return new CommitManager();
            }
        }
    }
}
