/*
 * Turns a runtime Type into the name F# source would write for it. format is the entry point. It
 * tries each special shape in a fixed order: abbreviations first, then arrays, byrefs, pointers,
 * generic parameters, tuples, functions, anonymous records and well-known generic collections.
 * Anything left falls back to baseName. Nested function and reference-tuple types are
 * parenthesized by suffixOperand and tupleOperand, and baseName strips arity marks and submission
 * prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

namespace FSharp.Interactive.Host;

internal static class TypeNames
{
    /// <summary>
    /// Lookup is by exact type and runs before any other rule. So double prints as float, float
    /// prints as float32, and both Unit and void print as unit.
    /// </summary>
    internal static readonly IDictionary<Type, string> abbreviations = new Dictionary<Type, string>
    {
        [typeof(int)] = "int",
        [typeof(long)] = "int64",
        [typeof(short)] = "int16",
        [typeof(sbyte)] = "sbyte",
        [typeof(byte)] = "byte",
        [typeof(ushort)] = "uint16",
        [typeof(uint)] = "uint",
        [typeof(ulong)] = "uint64",
        [typeof(double)] = "float",
        [typeof(float)] = "float32",
        [typeof(decimal)] = "decimal",
        [typeof(bool)] = "bool",
        [typeof(char)] = "char",
        [typeof(string)] = "string",
        [typeof(object)] = "obj",
        [typeof(Unit)] = "unit",
        [typeof(BigInteger)] = "bigint",
        [typeof(nint)] = "nativeint",
        [typeof(nuint)] = "unativeint",
        [typeof(Exception)] = "exn",
        [typeof(void)] = "unit"
    };

    /// <summary>
    /// Matches a submission prefix only at the start of a name, e.g. FSI_0003.Person or
    /// FSI_12+Person both become Person.
    /// </summary>
    internal static readonly Regex submissionPrefix =
        new Regex("^FSI_\\d+[.+]", RegexOptions.Compiled);

    internal static string stripArity(string name)
    {
        // Cuts at the first backtick, so List`1 becomes List. A name with no backtick comes back
        // unchanged.
        int i = name.IndexOf('`');

        if (i == -1)
            return name;

        return name.Substring(0, i);
    }

    internal static string format(Type t)
    {
        // A null type reads as obj instead of throwing.
        if (t is null)
            return "obj";

        if (abbreviations.ContainsKey(t))
            return abbreviations[t];

        if (t.IsArray)
        {
            // The rank becomes commas inside the brackets: rank 1 gives int[] and rank 2 gives
            // int[,].
            int r = t.GetArrayRank();
            return suffixOperand(t.GetElementType()) + "[" + new string(',', r - 1) + "]";
        }

        if (t.IsByRef)
            return "byref<" + format(t.GetElementType()) + ">";

        if (t.IsPointer)
            return "nativeptr<" + format(t.GetElementType()) + ">";

        if (t.IsGenericParameter)
            return "'" + t.Name;

        if (FSharpType.IsTuple(t))
        {
            string concatop = string.Join(" * ", FSharpType.GetTupleElements(t).Select(tupleOperand));

            // A struct tuple is a value type and gets the struct keyword plus parentheses, e.g.
            // struct (int * string).
            if (t.IsValueType) // F# struct tuple type
                return "struct (" + concatop + ")";

            return concatop;
        }

        if (FSharpType.IsFunction(t))
        {
            // Only the argument side gets parentheses when it is itself a function. So (int ->
            // int) -> bool keeps its grouping, while a curried int -> int -> bool stays
            // unbracketed on the right.
            var (a, r) = FSharpType.GetFunctionElements(t);
            string argument = FSharpType.IsFunction(a) ? "(" + format(a) + ")" : tupleOperand(a);
            return argument + " -> " + format(r);
        }

        // Compiler-generated anonymous types are checked as records with non-public members
        // included. Their fields print as {| A: int; B: string |}.
        if (t.Name.StartsWith("<>f__AnonymousType", StringComparison.Ordinal)
            && FSharpType.IsRecord(t, FSharpOption<BindingFlags>.Some(BindingFlags.Public | BindingFlags.NonPublic)))
        {
            return "{| "
                + string.Join("; ",
                    FSharpType.GetRecordFields(t, FSharpOption<BindingFlags>.Some(BindingFlags.Public | BindingFlags.NonPublic))
                        .Select(p => p.Name + ": " + format(p.PropertyType)))
                + " |}";
        }

        if (t.IsGenericType)
        {
            Type outerTy = t.GetGenericTypeDefinition();
            Type[] innerTy = t.GetGenericArguments();

            // These postfix forms wrap function and reference-tuple arguments, e.g. (int * string)
            // list.
            if (outerTy == typeof(FSharpList<>)) return suffixOperand(innerTy[0]) + " list";
            if (outerTy == typeof(FSharpOption<>)) return suffixOperand(innerTy[0]) + " option";
            if (outerTy == typeof(FSharpValueOption<>)) return suffixOperand(innerTy[0]) + " voption";
            if (outerTy == typeof(FSharpRef<>)) return suffixOperand(innerTy[0]) + " ref";
            if (outerTy == typeof(IEnumerable<>)) return "seq<" + format(innerTy[0]) + ">";
            if (outerTy == typeof(FSharpSet<>)) return "Set<" + format(innerTy[0]) + ">";
            if (outerTy == typeof(FSharpMap<,>)) return "Map<" + format(innerTy[0]) + ", " + format(innerTy[1]) + ">";
            if (outerTy == typeof(List<>)) return "ResizeArray<" + format(innerTy[0]) + ">";
            if (outerTy == typeof(Nullable<>)) return "Nullable<" + format(innerTy[0]) + ">";

            // Any other generic type keeps its own name and formats each argument, e.g.
            // Dictionary<string, int>.
            string nameStr = baseName(t);
            string inner = string.Join(", ", innerTy.Select(format));
            return nameStr + "<" + inner + ">";
        }

        return baseName(t);
    }

    internal static string baseName(Type t)
    {
        // The declaring type's name is prefixed only for a type nested in an ordinary class, e.g.
        // Outer+Inner gives Outer.Inner. Top-level, submission-nested and module-nested types, and
        // non-generic types inside a generic parent, keep the bare name.
        string name = stripArity(t.Name);
        Regex regex = submissionPrefix;
        Type declaring = t.DeclaringType;

        if (declaring is null)
            return regex.Replace(name, "");

        if (declaring.Name.StartsWith("FSI_", StringComparison.Ordinal))
            return regex.Replace(name, "");

        if (FSharpType.IsModule(declaring))
            return regex.Replace(name, "");

        if (declaring.IsGenericType && !t.IsGenericType)
            return regex.Replace(name, "");

        return regex.Replace(stripArity(declaring.Name) + "." + name, "");
    }

    internal static string suffixOperand(Type t)
    {
        if (FSharpType.IsFunction(t) || (FSharpType.IsTuple(t) && !t.IsValueType))
            return "(" + format(t) + ")";

        return format(t);
    }

    internal static string tupleOperand(Type t)
    {
        if (FSharpType.IsFunction(t) || (FSharpType.IsTuple(t) && !t.IsValueType))
            return "(" + format(t) + ")";

        return format(t);
    }
}
