// Stand-in for FSharp.Compiler.Text.Joint, which FSharp.Compiler.Service 43.13.404 keeps internal.
// 010_Messages/src/FSharp/Compiler/Text/Layout.cs names it only as the type of each Node case's
// joint field and parameter, so it holds no members.
using System;

namespace FSharp.Compiler.Text
{
    [Serializable]
    internal abstract class Joint
    {
    }
}
