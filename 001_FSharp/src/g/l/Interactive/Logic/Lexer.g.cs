namespace g.l.Interactive.Logic {
    using Microsoft.FSharp.Core;

    internal static class Submission {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Collections.FSharpSet<string> ReservedWords;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int SubmissionCount;

        static Submission() {
            ReservedWords = new global::Microsoft.FSharp.Collections.FSharpSet<string>(new string[] {
                "in", "then", "else", "elif", "do", "with", "of", "when", "try", "finally",
                "function", "fun", "match", "match!", "if", "begin", "struct", "sig", "class", "interface",
                "inherit", "and", "or", "lazy", "assert", "yield", "yield!", "return", "return!", "use",
                "use!", "let", "let!", "do!", "rec", "mutable", "type", "new", "to", "downto",
                "while", "for", "module", "namespace", "open", "member", "override", "default", "abstract", "static",
                "val", "inline", "private", "internal", "public", "exception", "upcast", "downcast", "not", "and!"
            });
        }
    }
}
