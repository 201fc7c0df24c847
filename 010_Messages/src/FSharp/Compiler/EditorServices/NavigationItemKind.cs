/*
 * Models a closed set of nine navigation item kinds as shared instances, each holding an integer
 * tag from 0 to 8 that the static initializers fix. Callers get a case through its static property
 * and test it through the matching Is property or through Tag. Equality, hashing and ordering all
 * reduce to comparing tags, so cases sort in declaration order: Namespace, ModuleFile, Exception,
 * Module, Type, Method, Property, Field, Other. The constructor is internal, so code outside this
 * assembly cannot create instances and must use the static fields. Both text forms go through the
 * F# printf %A formatter.
 */
namespace FSharp.Compiler.EditorServices
{
    /// <summary>
    /// SumType mapping lets F# reflection and printing treat this class as a union;
    /// RequireQualifiedAccess makes F# callers write the case with its type prefix; DebuggerDisplay
    /// sends the debugger's summary to __DebugDisplay.
    /// </summary>
    [global::System.Serializable, global::Microsoft.FSharp.Core.RequireQualifiedAccess, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType), global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto), global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class NavigationItemKind : global::System.IEquatable<NavigationItemKind>, global::System.Collections.IStructuralEquatable, global::System.IComparable<NavigationItemKind>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Keeps the type's fields, nested types and properties alongside the constructor when
        /// trimming, so reflection over the cases still finds them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Compiler.EditorServices.NavigationItemKind))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal NavigationItemKind(int _tag)
        {
            this._tag = _tag;
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Namespace = new NavigationItemKind(0);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Namespace
        {
            // The case index in this attribute must match the tag passed to the constructor of the
            // field it returns, here 0.
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_Namespace;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsNamespace
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Each Is property compares against the literal tag used in its case's static
                // field; changing a tag in one place without the other makes the test miss its own
                // case.
                return Tag == 0;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_ModuleFile = new NavigationItemKind(1);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind ModuleFile
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_ModuleFile;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsModuleFile
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Exception = new NavigationItemKind(2);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Exception
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get
            {
                return _unique_Exception;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsException
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 2;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Module = new NavigationItemKind(3);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Module
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
            get
            {
                return _unique_Module;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsModule
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 3;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Type = new NavigationItemKind(4);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Type
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
            get
            {
                return _unique_Type;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsType
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 4;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Method = new NavigationItemKind(5);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Method
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
            get
            {
                return _unique_Method;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsMethod
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 5;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Property = new NavigationItemKind(6);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Property
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
            get
            {
                return _unique_Property;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsProperty
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 6;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Field = new NavigationItemKind(7);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Field
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
            get
            {
                return _unique_Field;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsField
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 7;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly NavigationItemKind _unique_Other = new NavigationItemKind(8);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public static NavigationItemKind Other
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
            get
            {
                return _unique_Other;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public bool IsOther
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return Tag == 8;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName, global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<NavigationItemKind, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<NavigationItemKind, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            // The %A printer renders a union value by case name, so for example Module becomes its
            // case name rather than the class name.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<NavigationItemKind, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<NavigationItemKind, string>, global::Microsoft.FSharp.Core.Unit, string, string, NavigationItemKind>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders instances by tag, with null sorting before any instance. Example: Module (3)
        /// compared to Type (4) yields 3 - 4 = -1, and Exception (2) compared to Other (8) yields
        /// -6.
        /// </summary>
        public int CompareTo(NavigationItemKind obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag = _tag;
                    int tag2 = obj._tag;
                    // Equal tags return 0 early; otherwise the raw difference is returned, and
                    // because tags stay within 0 to 8 the subtraction cannot overflow.
                    if (tag == tag2)
                    {
                        return 0;
                    }
                    return tag - tag2;
                }
                // A non-null instance compared to null returns 1, placing null first.
                return 1;
            }
            // Reached only when this is null, so two nulls compare equal and null against an
            // instance gives -1.
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            // The cast lets null through to the typed overload's null handling, while an argument
            // of any other type makes the cast throw InvalidCastException.
            return CompareTo((NavigationItemKind)obj);
        }

        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            // Same cast as the object overload, so a foreign type throws here too; the result then
            // matches CompareTo(NavigationItemKind) case for case.
            NavigationItemKind l = (NavigationItemKind)obj;
            if (this != null)
            {
                if ((NavigationItemKind)obj != null)
                {
                    int tag = _tag;
                    int tag2 = l._tag;
                    if (tag == tag2)
                    {
                        return 0;
                    }
                    // Same tag difference as the typed overload, e.g. Field (7) against Namespace
                    // (0) gives 7.
                    return tag - tag2;
                }
                return 1;
            }
            if ((NavigationItemKind)obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The hash is the tag itself, so Field hashes to 7; values with equal tags therefore
        /// always hash alike, matching Equals.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Routes through the structural overload with the F# generic equality comparer, which
            // yields the same tag value.
            return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Two instances are equal exactly when their tags match; an instance never equals null,
        /// and null equals only null.
        /// </summary>
        public bool Equals(NavigationItemKind obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }

        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            NavigationItemKind navigationItemKind = this;
            // The as-cast turns any non-NavigationItemKind argument, and null, into null, so such
            // arguments return false instead of throwing as CompareTo does.
            NavigationItemKind navigationItemKind2 = obj as NavigationItemKind;
            if (navigationItemKind2 != null)
            {
                return navigationItemKind.Equals(navigationItemKind2, comp);
            }
            return false;
        }

        /// <summary>
        /// Same tag test as the comparer overload, so both equality paths agree for every pair of
        /// cases.
        /// </summary>
        public bool Equals(NavigationItemKind obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }

        public sealed override bool Equals(object obj)
        {
            // A string or any other foreign object yields null here and so false, keeping
            // Equals(object) consistent with the typed Equals and GetHashCode.
            NavigationItemKind navigationItemKind = obj as NavigationItemKind;
            if (navigationItemKind != null)
            {
                return Equals(navigationItemKind);
            }
            return false;
        }
    }
}
