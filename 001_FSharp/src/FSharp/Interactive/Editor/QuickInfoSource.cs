/*
 * A quick-info source for the script input that keeps a reference to its text buffer and does no
 * cleanup on disposal.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Text;

namespace FSharp.Interactive.Editor
{
    [Serializable]
    internal partial class QuickInfoSource : IAsyncQuickInfoSource
    {
        internal ITextBuffer buffer;
        void IDisposable.Dispose() { }
    }
}
