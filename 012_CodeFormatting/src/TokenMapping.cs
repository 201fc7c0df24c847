/*
 * Wraps the formatting library's default token-kind-to-name lookup as an F# function object, for
 * C# code that must pass an F# function value.
 */
using System;
using System.Diagnostics;
using FSharp.Formatting.CodeFormat;
using Microsoft.FSharp.Core;

namespace CodeFormatting
{
	internal static class TokenMapping
	{
		[Serializable]
		internal sealed class TokenNameMapper : FSharpFunc<TokenKind, string>
		{
			/// <summary>
			/// One shared instance suffices because the mapper holds no state.
			/// </summary>
			internal static readonly TokenMapping.TokenNameMapper Instance = new TokenMapping.TokenNameMapper();

			[DebuggerNonUserCode]
			internal TokenNameMapper()
			{
			}

			public override string Invoke(TokenKind kind)
			{
				return CodeFormatHelper.defaultTokenMap(kind);
			}
		}
	}
}
