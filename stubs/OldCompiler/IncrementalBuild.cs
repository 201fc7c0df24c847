// Stand-in for Microsoft.FSharp.Compiler.IncrementalBuild.Id and IncrementalBuild.ScalarExpr,
// types of the old F# compiler's incremental build graph (IncrementalBuild.fs), which
// FSharp.Compiler.Service 2.0.0.6 holds only internally. 009_App's IncrementalBuild class (a
// partial class, compiled into the same assembly) names them only as field and parameter types;
// this adds them as nested types with no members.
namespace Microsoft.FSharp.Compiler
{
    internal static partial class IncrementalBuild
    {
        /// <summary>Identifies one node of the build graph.</summary>
        internal sealed class Id
        {
        }

        /// <summary>A build-graph expression that yields one value.</summary>
        internal abstract class ScalarExpr
        {
        }
    }
}
