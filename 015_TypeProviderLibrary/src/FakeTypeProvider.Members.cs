using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Quotations;
using System;
using System.Reflection;

namespace TypeProviderLibrary
{
    /// <summary>
    /// The rest of ITypeProvider and ITypeProvider2. The first half gives no namespaces,
    /// so this provider provides no types and no methods, and every type or method takes no static
    /// parameters. What is left follows from that: applying no static arguments changes nothing,
    /// there is nothing to invoke or generate, nothing to release, and nothing ever invalidates.
    /// </summary>
    public partial class FakeTypeProvider
    {
        /// <summary>Holds no resources.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Never raised: the provider's (empty) set of types never changes. Handlers are not
        /// kept, since none would ever be called.
        /// </summary>
        event EventHandler ITypeProvider.Invalidate
        {
            add { }
            remove { }
        }

        /// <summary>
        /// GetStaticParameters gives no parameters for any type, so the only valid call applies no
        /// arguments and gets the type back unchanged.
        /// </summary>
        Type ITypeProvider.ApplyStaticArguments(Type typeWithoutArguments, string[] typePathWithArguments, object[] staticArguments)
        {
            if (staticArguments != null && staticArguments.Length != 0)
            {
                throw new ArgumentException("FakeTypeProvider's types take no static arguments.", nameof(staticArguments));
            }
            return typeWithoutArguments;
        }

        /// <summary>Likewise for methods: no static parameters, so the method comes back unchanged.</summary>
        MethodBase ITypeProvider2.ApplyStaticArgumentsForMethod(MethodBase methodWithoutArguments, string methodNameWithArguments, object[] staticArguments)
        {
            if (staticArguments != null && staticArguments.Length != 0)
            {
                throw new ArgumentException("FakeTypeProvider's methods take no static arguments.", nameof(staticArguments));
            }
            return methodWithoutArguments;
        }

        /// <summary>The provider provides no methods, so none can be a synthetic method of its own.</summary>
        FSharpExpr ITypeProvider.GetInvokerExpression(MethodBase syntheticMethodBase, FSharpExpr[] parameters)
        {
            throw new NotSupportedException("FakeTypeProvider provides no methods, so it has no invoker expressions.");
        }

        /// <summary>The provider provides no generated types, so it has no generated assembly.</summary>
        byte[] ITypeProvider.GetGeneratedAssemblyContents(Assembly assembly)
        {
            throw new NotSupportedException("FakeTypeProvider provides no generated types, so it has no generated assembly.");
        }
    }
}
