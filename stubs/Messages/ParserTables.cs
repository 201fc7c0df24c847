// Stand-ins for FSharp.Compiler.Service internals named by 010_Messages/src/aa/af/Compiler/Parser.cs:
// Internal.Utilities.Text.Parsing.IParseState and Tables<'tok> (prim-parsing.fsi) and the
// FSharp.Compiler.Parser.token union (pars.fs). FCS 43.13.404 keeps all three internal, so C# in
// another assembly cannot name them. Parser.cs only declares fields of these types and never
// reads a member, so the stand-ins carry no members: they are names, not working parser tables.
namespace Internal.Utilities.Text.Parsing
{
    /// <summary>Stands in for the state a reduction action reads (FCS's IParseState).</summary>
    internal interface IParseState
    {
    }

    /// <summary>Stands in for the generated LALR tables of one parser (FCS's Tables&lt;'tok&gt;).</summary>
    internal sealed class Tables<Token>
    {
    }
}

namespace FSharp.Compiler
{
    /// <summary>Stands in for the module FCS generates from pars.fsy.</summary>
    internal static class Parser
    {
        /// <summary>Stands in for the F# parser's token union.</summary>
        internal abstract class token
        {
        }
    }
}
