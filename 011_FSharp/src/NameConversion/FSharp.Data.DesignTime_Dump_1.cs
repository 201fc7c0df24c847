/*
 * Supplies ready-made F# function values for any place that takes an FSharpFunc. Two of them turn
 * a string into its Pascal-case form through NameUtils.nicePascalName, and two return a quotation
 * expression unchanged. Each class is sealed, holds no fields beyond its shared Instance, and
 * callers reuse that one object.
 */
namespace NameConversion {
    internal static class PascalNaming {
        [System.Serializable]
        internal sealed class PascalNameFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal PascalNameFunc() {
            }
            public override string Invoke(string s) {
                // The result depends only on s, so one shared Instance can serve every caller.
                return FSharp.Data.Runtime.NameUtils.nicePascalName(s);
            }
            /// <summary>
            /// The constructor is internal, so only code in this assembly can create more
            /// instances.
            /// </summary>
            internal static readonly PascalNaming.PascalNameFunc Instance = new PascalNaming.PascalNameFunc();
        }
    }
    internal static class ConversionFunctions {
        [System.Serializable]
        internal sealed class PascalNameConverter : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal PascalNameConverter() {
            }
            public override string Invoke(string s) {
                // This gives the same output as PascalNameFunc.Invoke for the same input.
                return FSharp.Data.Runtime.NameUtils.nicePascalName(s);
            }
            internal static readonly ConversionFunctions.PascalNameConverter Instance = new ConversionFunctions.PascalNameConverter();
        }
        [System.Serializable]
        internal sealed class ExprIdentityFunc : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Quotations.FSharpExpr> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ExprIdentityFunc() {
            }
            public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Quotations.FSharpExpr x) {
                // This returns the same expression object, so when used as a transformation step
                // it leaves the quotation as it is.
                return x;
            }
            internal static readonly ConversionFunctions.ExprIdentityFunc Instance = new ConversionFunctions.ExprIdentityFunc();
        }
        [System.Serializable]
        internal sealed class ExprPassThroughFunc : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Microsoft.FSharp.Quotations.FSharpExpr> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ExprPassThroughFunc() {
            }
            public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Quotations.FSharpExpr x) {
                // This behaves exactly as ExprIdentityFunc.Invoke does.
                return x;
            }
            internal static readonly ConversionFunctions.ExprPassThroughFunc Instance = new ConversionFunctions.ExprPassThroughFunc();
        }
    }
}
