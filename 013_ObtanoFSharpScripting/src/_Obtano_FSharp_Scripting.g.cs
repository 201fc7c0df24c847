namespace Obtano.FSharp.Scripting
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;

    [global::System.Serializable()]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class HandledResult<a> : global::System.IEquatable<HandledResult<a>>, global::System.Collections.IStructuralEquatable
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal HandledResult()
        {
        }
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static global::Obtano.FSharp.Scripting.HandledResult<a> NewInvalidExpressionType(global::Obtano.FSharp.Scripting.FsiExpressionTypeException item)
        {
            return new global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsInvalidExpressionType
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType;
            }
        }
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static global::Obtano.FSharp.Scripting.HandledResult<a> NewInvalidCode(global::Obtano.FSharp.Scripting.FsiEvaluationException item)
        {
            return new global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsInvalidCode
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode;
            }
        }
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static global::Obtano.FSharp.Scripting.HandledResult<a> NewResult(a item)
        {
            return new global::Obtano.FSharp.Scripting.HandledResult<a>.Result(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsResult
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this is global::Obtano.FSharp.Scripting.HandledResult<a>.Result;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                int tag;
                if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.Result)
                {
                    tag = 2;
                }
                else if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode)
                {
                    tag = 1;
                }
                else
                {
                    tag = 0;
                }

                return tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Obtano.FSharp.Scripting.HandledResult<a>, string>>(new PrintfFormat<FSharpFunc<Obtano.FSharp.Scripting.HandledResult<a>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Obtano.FSharp.Scripting.HandledResult<a>, string>>(new PrintfFormat<FSharpFunc<Obtano.FSharp.Scripting.HandledResult<a>, string>, Unit, string, string, Obtano.FSharp.Scripting.HandledResult<a>>("%+A")).Invoke(this);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hashcode;
            if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode invalidCode)
            {
                hashcode = 1;
                hashcode = (-1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::Obtano.FSharp.Scripting.FsiEvaluationException>(comp, invalidCode.item) + ((hashcode << 6) + (hashcode >> 2)));
                return hashcode;
            }

            if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.Result result)
            {
                hashcode = 2;
                hashcode = (-1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, result.item) + ((hashcode << 6) + (hashcode >> 2)));
                return hashcode;
            }

            global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType invalidExpressionType = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType)this;
            hashcode = 0;
            hashcode = (-1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::Obtano.FSharp.Scripting.FsiExpressionTypeException>(comp, invalidExpressionType.item) + ((hashcode << 6) + (hashcode >> 2)));
            return hashcode;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is Obtano.FSharp.Scripting.HandledResult<a> other)
            {
                if (this.Tag != other.Tag)
                {
                    return false;
                }

                if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode thisInvalidCode)
                {
                    global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode otherInvalidCode = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode)other;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::Obtano.FSharp.Scripting.FsiEvaluationException>(comp, thisInvalidCode.item, otherInvalidCode.item);
                }

                if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.Result thisResult)
                {
                    global::Obtano.FSharp.Scripting.HandledResult<a>.Result otherResult = (global::Obtano.FSharp.Scripting.HandledResult<a>.Result)other;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, thisResult.item, otherResult.item);
                }

                global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType thisInvalidExpressionType = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType)this;
                global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType otherInvalidExpressionType = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType)other;
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::Obtano.FSharp.Scripting.FsiExpressionTypeException>(comp, thisInvalidExpressionType.item, otherInvalidExpressionType.item);
            }

            return false;
        }

        public bool Equals(Obtano.FSharp.Scripting.HandledResult<a> obj)
        {
            if ((object)obj != null)
            {
                if (this.Tag != obj.Tag)
                {
                    return false;
                }

                if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode thisInvalidCode)
                {
                    global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode objInvalidCode = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode)obj;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::Obtano.FSharp.Scripting.FsiEvaluationException>(thisInvalidCode.item, objInvalidCode.item);
                }

                if (this is global::Obtano.FSharp.Scripting.HandledResult<a>.Result thisResult)
                {
                    global::Obtano.FSharp.Scripting.HandledResult<a>.Result objResult = (global::Obtano.FSharp.Scripting.HandledResult<a>.Result)obj;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<a>(thisResult.item, objResult.item);
                }

                global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType thisInvalidExpressionType = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType)this;
                global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType objInvalidExpressionType = (global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType)obj;
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::Obtano.FSharp.Scripting.FsiExpressionTypeException>(thisInvalidExpressionType.item, objInvalidExpressionType.item);
            }

            return false;
        }

        public sealed override bool Equals(object obj)
        {
            if (obj is global::Obtano.FSharp.Scripting.HandledResult<a> _objEqualityCastVal)
            {
                return this.Equals(_objEqualityCastVal);
            }

            return false;
        }

        [global::System.Serializable()]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Obtano.FSharp.Scripting.HandledResult<>.InvalidExpressionTypeDebugTypeProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class InvalidExpressionType : global::Obtano.FSharp.Scripting.HandledResult<a>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Obtano.FSharp.Scripting.FsiExpressionTypeException item;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal InvalidExpressionType(global::Obtano.FSharp.Scripting.FsiExpressionTypeException item)

            {
                this.item = item;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::Obtano.FSharp.Scripting.FsiExpressionTypeException Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this.item;
                }
            }
        }

        [global::System.Serializable()]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Obtano.FSharp.Scripting.HandledResult<>.InvalidCodeDebugTypeProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class InvalidCode : global::Obtano.FSharp.Scripting.HandledResult<a>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::Obtano.FSharp.Scripting.FsiEvaluationException item;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal InvalidCode(global::Obtano.FSharp.Scripting.FsiEvaluationException item)

            {
                this.item = item;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::Obtano.FSharp.Scripting.FsiEvaluationException Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this.item;
                }
            }
        }

        [global::System.Serializable()]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(global::Obtano.FSharp.Scripting.HandledResult<>.ResultDebugTypeProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Result : global::Obtano.FSharp.Scripting.HandledResult<a>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly a item;
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal Result(a item)

            {
                this.item = item;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public a Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this.item;
                }
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        internal class InvalidExpressionTypeDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType _obj;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InvalidExpressionTypeDebugTypeProxy(global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidExpressionType obj)


            {
                this._obj = obj;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::Obtano.FSharp.Scripting.FsiExpressionTypeException Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this._obj.item;
                }
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        internal class InvalidCodeDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode _obj;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InvalidCodeDebugTypeProxy(global::Obtano.FSharp.Scripting.HandledResult<a>.InvalidCode obj)


            {
                this._obj = obj;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::Obtano.FSharp.Scripting.FsiEvaluationException Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this._obj.item;
                }
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName()]
        internal class ResultDebugTypeProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Obtano.FSharp.Scripting.HandledResult<a>.Result _obj;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ResultDebugTypeProxy(global::Obtano.FSharp.Scripting.HandledResult<a>.Result obj)


            {
                this._obj = obj;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public a Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                get
                {
                    return this._obj.item;
                }
            }
        }
    }

    [global::System.Serializable()]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class DebugMode : global::System.IEquatable<DebugMode>, global::System.Collections.IStructuralEquatable, global::System.IComparable<DebugMode>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DebugMode _unique_Full = new DebugMode(0);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DebugMode _unique_PdbOnly = new DebugMode(1);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DebugMode _unique_Portable = new DebugMode(2);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly DebugMode _unique_NoDebug = new DebugMode(3);
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal DebugMode(int _tag)
        {
            this._tag = _tag;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Obtano.FSharp.Scripting.DebugMode Full
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return global::Obtano.FSharp.Scripting.DebugMode._unique_Full;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsFull
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Tag == 0;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Obtano.FSharp.Scripting.DebugMode PdbOnly
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return global::Obtano.FSharp.Scripting.DebugMode._unique_PdbOnly;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPdbOnly
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Tag == 1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Obtano.FSharp.Scripting.DebugMode Portable
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get
            {
                return global::Obtano.FSharp.Scripting.DebugMode._unique_Portable;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPortable
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Tag == 2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Obtano.FSharp.Scripting.DebugMode NoDebug
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
            get
            {
                return global::Obtano.FSharp.Scripting.DebugMode._unique_NoDebug;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsNoDebug
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this.Tag == 3;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>>((PrintfFormat<FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>, Unit, string, string>)new PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::System.String>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>>((PrintfFormat<FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>, Unit, string, string>)new PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Obtano.FSharp.Scripting.DebugMode, string>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, Obtano.FSharp.Scripting.DebugMode>("%+A")).Invoke(this);
        }
        public int CompareTo(global::Obtano.FSharp.Scripting.DebugMode obj)
        {
            if ((object)obj != null)
            {
                int tag1 = this._tag;
                int tag2 = obj._tag;
                if (tag1 == tag2)
                {
                    return 0;
                }
                else
                {
                    int _unionCompareToVal;
                    _unionCompareToVal = tag1 - tag2;
                    return _unionCompareToVal;
                }
            }

            return 1;
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((global::Obtano.FSharp.Scripting.DebugMode)obj);
        }

        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            global::Obtano.FSharp.Scripting.DebugMode _unionCompareToIntermediateVal = (global::Obtano.FSharp.Scripting.DebugMode)obj;
            if ((object)_unionCompareToIntermediateVal != null)
            {
                int tag1 = this._tag;
                int tag2 = (_unionCompareToIntermediateVal)._tag;
                if (tag1 == tag2)
                {
                    return 0;
                }
                else
                {
                    int _unionCompareToVal;
                    _unionCompareToVal = tag1 - tag2;
                    return _unionCompareToVal;
                }
            }

            return 1;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return this._tag;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is global::Obtano.FSharp.Scripting.DebugMode other)
            {
                int a = this._tag;
                int b = other._tag;
                return a == b;
            }

            return false;
        }

        public bool Equals(global::Obtano.FSharp.Scripting.DebugMode obj)
        {
            if ((object)obj != null)
            {
                int a = this._tag;
                int b = obj._tag;
                return a == b;
            }

            return false;
        }

        public sealed override bool Equals(object obj)
        {
            if (obj is global::Obtano.FSharp.Scripting.DebugMode _objEqualityCastVal)
            {
                return this.Equals(_objEqualityCastVal);
            }

            return false;
        }
    }

}
