/*
 * Implements F# type provider interface members that expose no provided namespaces and declare no
 * static parameters, answering each query with a new empty array.
 */
using Microsoft.FSharp.Core.CompilerServices;
using System;
using System.Reflection;

namespace TypeProviderLibrary
{
    [Serializable]
    [TypeProvider]
    public partial class FakeTypeProvider : IDisposable, ITypeProvider2, ITypeProvider
    {
        ParameterInfo[] ITypeProvider.GetStaticParameters(Type _arg1)
        {
            // Returns an empty array rather than null, meaning the type takes no static arguments
            // whatever type is passed in.
            return new ParameterInfo[0];
        }

        IProvidedNamespace[] ITypeProvider.GetNamespaces()
        {
            return new IProvidedNamespace[0];
        }

        ParameterInfo[] ITypeProvider2.GetStaticParametersForMethod(MethodBase _arg7)
        {
            return new ParameterInfo[0];
        }
    }
}
