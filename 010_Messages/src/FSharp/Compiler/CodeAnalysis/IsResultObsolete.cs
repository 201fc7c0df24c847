/*
 * Wraps a single function from unit to bool as a one-case F# union value. Callers build it through
 * NewIsResultObsolete or the constructor, and read the function back through Item. The function is
 * not called here.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FSharp.Compiler.CodeAnalysis;

/// <summary>
/// With NoEquality and NoComparison, F# generates no structural equality or ordering for this
/// union, and no Equals override is present.
/// </summary>
[Serializable]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[NoEquality]
[NoComparison]
internal sealed class IsResultObsolete
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly FSharpFunc<Unit, bool> item;

    /// <summary>
    /// Case 0 factory that F# code calls to build the union case.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    internal static IsResultObsolete NewIsResultObsolete(FSharpFunc<Unit, bool> item)
    {
        return new IsResultObsolete(item);
    }

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(IsResultObsolete))]
    internal IsResultObsolete(FSharpFunc<Unit, bool> item)
    {
        this.item = item;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    internal FSharpFunc<Unit, bool> Item => item;

    /// <summary>
    /// Always 0, because the union has only one case.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int Tag => 0;

    [SpecialName]
    internal object __DebugDisplay()
    {
        // Uses F# structured %A formatting, where the + flag also shows the non-public
        // representation.
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IsResultObsolete, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IsResultObsolete, string>, Unit, string, string, IsResultObsolete>("%+A")).Invoke(this);
    }
}
