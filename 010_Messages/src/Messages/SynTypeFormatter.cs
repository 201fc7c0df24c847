/*
 * Renders F# syntax-tree type expressions and unit-of-measure exponents back into short,
 * source-like text. FormatSynType switches on the SynType case and recurses into type names, type
 * arguments, array element types, parenthesised types and measure bases. It returns None, which is
 * a null reference from C#, when a part has no rendering. FormatRationalConst turns measure
 * exponents into text. Each printf format yields a curried function, and a nested pair of small
 * function classes per call site applies it one argument at a time; singleton function objects
 * adapt FormatSynType and ident text for Seq.map and Seq.choose.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using FSharp.Compiler.Syntax;
using FSharp.Compiler.Tokenization;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Messages
{
    internal static class SynTypeFormatter
    {
        /// <summary>
        /// The F# keyword names as an immutable set, filled once by the static constructor before
        /// any member of the class is used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpSet<string> KeywordSet;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int SequenceNumber;

        static SynTypeFormatter()
        {
            KeywordSet = new FSharpSet<string>(FSharpKeywords.KeywordNames);
        }

        /// <summary>
        /// Renders a measure exponent recursively, checking Rational, Negate and Paren in that
        /// order and treating anything left as Integer. For example, Negate(Paren(Rational 1/2))
        /// becomes "- (1/2)".
        /// </summary>
        [SpecialName]
        internal static string FormatRationalConst(SynRationalConst rationalConst)
        {
            if (rationalConst is SynRationalConst.Rational rational)
            {
                // The "%i/%i" format yields a curried int -> int -> string. IntCurriedWrapper lets
                // InvokeFast apply the numerator and then the denominator, so numerator 3 and
                // denominator 4 give "3/4".
                FSharpFunc<int, FSharpFunc<int, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, string>>>(
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>("%i/%i"));
                return FSharpFunc<int, int>.InvokeFast<string>(new IntCurriedWrapper(format), rational.numerator, rational.denominator);
            }

            // A negation puts a minus and a space before the inner text, so Negate of Integer 2
            // renders as "- 2", not "-2".
            if (rationalConst is SynRationalConst.Negate negate)
            {
                string negated = FormatRationalConst(negate.rationalConst);
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("- %s")).Invoke(negated);
            }

            // Explicit parentheses are kept in the output, unlike SynType.Paren below, which drops
            // them.
            if (rationalConst is SynRationalConst.Paren paren)
            {
                string enclosed = FormatRationalConst(paren.rationalConst);
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("(%s)")).Invoke(enclosed);
            }

            // Any case not matched above is cast to Integer, and a different case would make the
            // cast throw InvalidCastException. The invariant culture keeps the digits and minus
            // sign independent of the current locale.
            SynRationalConst.Integer integer = (SynRationalConst.Integer)rationalConst;
            return integer.value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns Some text for the handled type shapes, or None (null) when the shape, or a part
        /// it needs, cannot be rendered. A None from the type name, an array element type or a
        /// measure base makes the whole result None. A None among several type arguments only drops
        /// that argument.
        /// </summary>
        [SpecialName]
        internal static FSharpOption<string> FormatSynType(SynType synType)
        {
            // Passed to Seq.choose in the multi-argument branch, so arguments that format to None
            // are skipped rather than failing the whole type.
            FSharpFunc<SynType, FSharpOption<string>> formatArgument = SynTypeNameFunc.Instance;
            FSharpFunc<string, FSharpFunc<string, string>> format;

            switch (synType)
            {
                case SynType.LongIdent longIdent:
                    // Joins the dotted identifier parts with ".", so System.Collections.Generic
                    // becomes "System.Collections.Generic" with no quoting or escaping of the
                    // parts.
                    return FSharpOption<string>.Some(StringModule.Concat(".", SeqModule.Map<Ident, string>(IdentTextFunc.Instance, longIdent.longDotId.id)));

                case SynType.App app:
                {
                    FSharpList<SynType> typeArgs = app.typeArgs;
                    bool isPostfix = app.isPostfix;
                    // The type name is rendered first. Without it there is nothing to attach
                    // arguments to, so None is returned before any argument is looked at.
                    FSharpOption<string> typeName = FormatSynType(app.typeName);
                    if (typeName == null)
                    {
                        return null;
                    }

                    string name = typeName.Value;
                    // A type application with no arguments renders as its bare name.
                    if (typeArgs.IsEmpty)
                    {
                        return FSharpOption<string>.Some(name);
                    }

                    // The first argument is formatted before the count is checked. The
                    // single-argument path is taken only when the list has exactly one element and
                    // that element formats. Otherwise, control falls through and the arguments are
                    // formatted again by Seq.choose.
                    FSharpOption<string> singleArgument = FormatSynType(typeArgs.Head);
                    if (singleArgument != null && typeArgs.Tail.IsEmpty)
                    {
                        string argument = singleArgument.Value;
                        // Postfix form puts the argument before the name, so an application of
                        // list to int renders as "int list".
                        if (isPostfix)
                        {
                            format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                                new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s %s"));
                            return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperA(format), argument, name));
                        }

                        // Prefix form uses angle brackets, so List applied to int renders as
                        // "List<int>".
                        format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                            new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s<%s>"));
                        return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperB(format), name, argument));
                    }

                    // Reached for two or more arguments, or for one argument that formatted to
                    // None. Choose drops unrenderable arguments, so a lone failing argument leaves
                    // an empty string and produces "name<>" or "() name". For Dictionary with
                    // string and int, the result is "Dictionary<string, int>".
                    string arguments = StringModule.Concat(", ", SeqModule.Choose<SynType, string>(formatArgument, typeArgs));
                    // Postfix with several arguments wraps them in parentheses before the name,
                    // e.g. "(int, string) Map".
                    if (isPostfix)
                    {
                        format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                            new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("(%s) %s"));
                        return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperC(format), arguments, name));
                    }

                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s<%s>"));
                    return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperD(format), name, arguments));
                }

                case SynType.AnonRecd anonRecd:
                    // Only the field types are kept, joined with "; ", with field names and record
                    // braces left out. An anonymous record with int and string fields renders as
                    // "int; string", and fields whose types give None are dropped.
                    return FSharpOption<string>.Some(StringModule.Concat("; ", SeqModule.Choose<Tuple<Ident, SynType>, string>(SynTypeTupleNameFunc.Instance, anonRecd.fields)));

                case SynType.Array array:
                {
                    // The element type must render; otherwise the array itself has no text.
                    FSharpOption<string> elementType = FormatSynType(array.elementType);
                    if (elementType == null)
                    {
                        return null;
                    }

                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s [%s]"));
                    // The bracket holds rank minus one commas, so rank 1 gives "int []" and rank 3
                    // gives "int [,,]". The rank must be at least 1, because new string throws
                    // ArgumentOutOfRangeException for a negative count.
                    return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperE(format), elementType.Value, new string(',', array.rank - 1)));
                }

                case SynType.Var variable:
                {
                    Ident ident = variable.typar.ident;
                    // A type variable with a head-type static requirement is written with "^",
                    // e.g. "^T". Every other type variable gets the apostrophe form, e.g. "'T".
                    if (variable.typar.staticReq.IsHeadType)
                    {
                        return FSharpOption<string>.Some(string.Concat("^", ident.idText));
                    }
                    return FSharpOption<string>.Some(string.Concat("'", ident.idText));
                }

                case SynType.Anon _:
                    // A wildcard type always renders as "_".
                    return FSharpOption<string>.Some("_");

                case SynType.MeasurePower measurePower:
                {
                    // The base measure must render before the exponent is formatted; otherwise the
                    // power has no text.
                    FSharpOption<string> baseMeasure = FormatSynType(measurePower.baseMeasure);
                    if (baseMeasure == null)
                    {
                        return null;
                    }

                    // The exponent goes through FormatRationalConst, so kg with Integer 2 gives
                    // "kg^2" and s with Negate of Integer 1 gives "s^- 1".
                    string exponent = FormatRationalConst(measurePower.exponent);
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s^%s"));
                    return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new StringCurriedWrapperF(format), baseMeasure.Value, exponent));
                }

                case SynType.Paren paren:
                    // Parentheses are dropped, so a parenthesised "int list" renders as "int
                    // list". Nested parens unwrap one recursive call at a time.
                    return FormatSynType(paren.innerType);

                default:
                    // Any other SynType case yields None, which the callers above pass on or drop.
                    return null;
            }
        }

        /// <summary>
        /// Second stage of the "%i/%i" application: holds the printf function that already has the
        /// numerator and forwards the denominator to it.
        /// </summary>
        [Serializable]
        internal sealed class IntStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;

            [DebuggerNonUserCode]
            internal IntStringWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(int arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage of the "%i/%i" application. InvokeFast on this plain FSharpFunc falls back
        /// to one argument at a time, so this Invoke gets the numerator and returns an
        /// IntStringWrapper for the denominator.
        /// </summary>
        [Serializable]
        internal sealed class IntCurriedWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;

            [DebuggerNonUserCode]
            internal IntCurriedWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg)
            {
                // Applying the printf function to the first int returns a function still waiting
                // for the second.
                global::Microsoft.FSharp.Core.FSharpFunc<int, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.IntStringWrapper(applied);
            }
        }

        /// <summary>
        /// Singleton that lets FormatSynType be passed where an F# function value is needed, as in
        /// Seq.choose over type arguments.
        /// </summary>
        [Serializable]
        internal sealed class SynTypeNameFunc : FSharpFunc<SynType, FSharpOption<string>>
        {
            [DebuggerNonUserCode]
            internal SynTypeNameFunc()
            {
            }

            public override FSharpOption<string> Invoke(SynType synType)
            {
                return SynTypeFormatter.FormatSynType(synType);
            }

            internal static readonly SynTypeFormatter.SynTypeNameFunc Instance = new SynTypeFormatter.SynTypeNameFunc();
        }

        /// <summary>
        /// Singleton mapping an Ident to its idText, used when joining long identifiers.
        /// </summary>
        [Serializable]
        internal sealed class IdentTextFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::FSharp.Compiler.Syntax.Ident, string>
        {
            [DebuggerNonUserCode]
            internal IdentTextFunc()
            {
            }

            public override string Invoke(global::FSharp.Compiler.Syntax.Ident x)
            {
                return x.idText;
            }

            internal static readonly global::Messages.SynTypeFormatter.IdentTextFunc Instance = new global::Messages.SynTypeFormatter.IdentTextFunc();
        }

        /// <summary>
        /// Second stage for the postfix single-argument "%s %s" format; forwards the type name
        /// after the argument text is applied.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperA : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperA(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for "%s %s": receives the argument text first, so the output reads argument
        /// then name.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperA : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperA(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperA(applied);
            }
        }

        /// <summary>
        /// Second stage for the prefix single-argument "%s&lt;%s&gt;" format; forwards the argument
        /// text.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperB : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperB(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for the single-argument "%s&lt;%s&gt;" format: receives the type name first.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperB : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperB(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperB(applied);
            }
        }

        /// <summary>
        /// Second stage for the postfix multi-argument "(%s) %s" format; forwards the type name.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperC : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperC(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for "(%s) %s": receives the comma-joined argument list first.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperC : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperC(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperC(applied);
            }
        }

        /// <summary>
        /// Second stage for the prefix multi-argument "%s&lt;%s&gt;" format; forwards the
        /// comma-joined argument list.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperD : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperD(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for the multi-argument "%s&lt;%s&gt;" format: receives the type name first.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperD : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperD(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperD(applied);
            }
        }

        /// <summary>
        /// Singleton used by Seq.choose over anonymous record fields. It formats only the field
        /// type in Item2 and ignores the field name in Item1.
        /// </summary>
        [Serializable]
        internal sealed class SynTypeTupleNameFunc : FSharpFunc<Tuple<Ident, SynType>, FSharpOption<string>>
        {
            [DebuggerNonUserCode]
            internal SynTypeTupleNameFunc()
            {
            }

            public override FSharpOption<string> Invoke(Tuple<Ident, SynType> x)
            {
                return SynTypeFormatter.FormatSynType(x.Item2);
            }

            internal static readonly SynTypeFormatter.SynTypeTupleNameFunc Instance = new SynTypeFormatter.SynTypeTupleNameFunc();
        }

        /// <summary>
        /// Second stage for the array format "%s [%s]"; forwards the string of rank separators.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperE : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperE(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for "%s [%s]": receives the element type text first.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperE : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperE(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperE(applied);
            }
        }

        /// <summary>
        /// Second stage for the measure power format "%s^%s"; forwards the exponent text.
        /// </summary>
        [Serializable]
        internal sealed class StringUnaryWrapperF : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [DebuggerNonUserCode]
            internal StringUnaryWrapperF(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }

        /// <summary>
        /// First stage for "%s^%s": receives the base measure text first.
        /// </summary>
        [Serializable]
        internal sealed class StringCurriedWrapperF : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [DebuggerNonUserCode]
            internal StringCurriedWrapperF(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }

            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> applied = this.Inner.Invoke(arg);
                return new SynTypeFormatter.StringUnaryWrapperF(applied);
            }
        }

        /// <summary>
        /// A second singleton adapter with the same behaviour as SynTypeNameFunc: it forwards the
        /// type to FormatSynType and returns its option unchanged.
        /// </summary>
        [Serializable]
        internal sealed class SynTypeNameFuncAlt : FSharpFunc<SynType, FSharpOption<string>>
        {
            [DebuggerNonUserCode]
            internal SynTypeNameFuncAlt()
            {
            }

            public override FSharpOption<string> Invoke(SynType synType)
            {
                return SynTypeFormatter.FormatSynType(synType);
            }

            internal static readonly SynTypeFormatter.SynTypeNameFuncAlt Instance = new SynTypeFormatter.SynTypeNameFuncAlt();
        }
    }
}
