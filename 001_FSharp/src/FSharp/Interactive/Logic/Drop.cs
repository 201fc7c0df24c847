/*
 * Turns dropped files into what the interactive window should do with them, and reads file names
 * out of raw drop data. action maps one path by its extension to an Action, which is either text
 * to insert or a project to load. plan sends every path through action, splits the results with
 * the two selector functions while keeping drop order, and joins the insert texts into one string.
 * ReadEntries stands apart: it decodes a byte block, made of a header and a list of names
 * separated by null characters, into path strings. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FSharp.Interactive.Logic
{
    /// <summary>
    /// Marked as an F# module, so F# callers use its static methods as module functions and its
    /// nested types as module members.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class Drop
    {
        /// What a dropped item does in the interactive: insert text, or load a project.
        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public abstract class Action : System.IEquatable<Action>, System.Collections.IStructuralEquatable, System.IComparable<Action>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The constructor is internal, so only the two nested cases can derive from Action;
            /// every Action is therefore an Insert or a LoadProject, and the equality, ordering and
            /// Tag code relies on that.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute((System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties), typeof(Action))]
            [System.Diagnostics.DebuggerNonUserCode]
            internal Action()
            {
            }

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsInsert => this is Insert;

            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsLoadProject => this is LoadProject;

            /// <summary>
            /// 0 for Insert and 1 for LoadProject; CompareTo orders by these numbers first, so
            /// every Insert sorts before every LoadProject.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public int Tag => this is LoadProject ? 1 : 0;

            /// <summary>
            /// Supplies the text that the DebuggerDisplay attribute shows, using F#'s structured %A
            /// printing of the case name and its field.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Action, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Uses the same structured printing as the debugger text, so the result names the case
            /// and shows its quoted string.
            /// </summary>
            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Action, string>, Microsoft.FSharp.Core.Unit, string, string, Action>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag first, then by an ordinal, case-sensitive comparison of the payload
            /// string. Example: Insert "b" against LoadProject "a" gives 0 - 1 = -1 because the
            /// tags differ; Insert "B" against Insert "a" is negative because 'B' is 66 and 'a' is
            /// 97. A null argument gives 1.
            /// </summary>
            public int CompareTo(Action obj)
            {
                return this == null ? obj == null ? 0 : -1 : obj == null ? 1 : ((this is LoadProject ? 1 : 0) == (obj is LoadProject ? 1 : 0) ? this is Insert ? string.CompareOrdinal(((Insert)this)._text, ((Insert)obj)._text) : string.CompareOrdinal(((LoadProject)this)._path, ((LoadProject)obj)._path) : ((this is LoadProject ? 1 : 0) - (obj is LoadProject ? 1 : 0)));
            }

            /// <summary>
            /// Casts without a type check, so an argument that is not an Action throws
            /// InvalidCastException; null passes the cast and gives 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((Action)obj);
            }

            /// <summary>
            /// Same ordering as CompareTo(Action); the comparer argument is never consulted,
            /// because the payloads are always compared ordinally.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                Action obj2 = (Action)obj;
                return this == null ? obj2 == null ? 0 : -1 : (Action)obj == null ? 1 : ((this is LoadProject ? 1 : 0) == (obj2 is LoadProject ? 1 : 0) ? this is Insert ? string.CompareOrdinal(((Insert)this)._text, ((Insert)obj2)._text) : string.CompareOrdinal(((LoadProject)this)._path, ((LoadProject)obj2)._path) : ((this is LoadProject ? 1 : 0) - (obj2 is LoadProject ? 1 : 0)));
            }

            /// <summary>
            /// Equal actions hash alike because the hash depends only on the tag and on
            /// string.GetHashCode of the payload; the comparer argument is not used.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                // num holds the tag; (num << 6) + (num >> 2) adds 0 for tag 0 and 64 for tag 1, so
                // an Insert and a LoadProject with the same string get different hashes.
                int num = 0;
                if (this is Insert)
                {
                    Insert insert = (Insert)this;
                    num = 0;
                    // A null text counts as hash 0; the same fixed constant is added in both
                    // branches.
                    return -1640531527 + (((insert._text == null) ? 0 : insert._text.GetHashCode()) + ((num << 6) + (num >> 2)));
                }
                LoadProject loadProject = (LoadProject)this;
                num = 1;
                return -1640531527 + (((loadProject._path == null) ? 0 : loadProject._path.GetHashCode()) + ((num << 6) + (num >> 2)));
            }

            /// <summary>
            /// Passes F#'s generic equality comparer to the overload above, which ignores it, so
            /// the result depends only on tag and payload.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True only when both values are the same case and their strings match under
            /// string.Equals, which is ordinal and case-sensitive; a null argument is never equal.
            /// </summary>
            public bool Equals(Action obj, System.Collections.IEqualityComparer comp)
            {
                return this == null ? obj == null : (obj != null) && (this is LoadProject ? 1 : 0) == (obj is LoadProject ? 1 : 0) && (this is Insert ? string.Equals(((Insert)this)._text, ((Insert)obj)._text) : string.Equals(((LoadProject)this)._path, ((LoadProject)obj)._path));
            }

            /// <summary>
            /// Returns false when either side is not an Action, where CompareTo(object) would throw
            /// instead.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                object obj2 = this;
                return obj2 is Action && obj is Action && ((Action)obj2).Equals((Action)obj, comp);
            }

            /// <summary>
            /// Same test as the comparer overload; hash-based collections keyed by Action use it
            /// together with GetHashCode, so two Inserts with the same text count as one key.
            /// </summary>
            public bool Equals(Action obj)
            {
                return this == null ? obj == null : (obj != null) && (this is LoadProject ? 1 : 0) == (obj is LoadProject ? 1 : 0) && (this is Insert ? string.Equals(((Insert)this)._text, ((Insert)obj)._text) : string.Equals(((LoadProject)this)._path, ((LoadProject)obj)._path));
            }

            /// <summary>
            /// Returns false for an argument of any other type rather than throwing.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                object obj2 = this;
                return obj2 is Action && obj is Action && Equals((Action)obj);
            }

            /// Insert @text.
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public static Action NewInsert(string _text)
            {
                // Stores the text unchanged, null included.
                return new Insert(_text);
            }

            /// Load the project at @path.
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            [System.Diagnostics.DebuggerNonUserCode]
            public static Action NewLoadProject(string _path)
            {
                // Stores the path unchanged, without checking that the file exists.
                return new LoadProject(_path);
            }

            /// <summary>
            /// Case 0: text that plan joins with the other insert texts into one string for the
            /// editor.
            /// </summary>
            [Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(InsertDebugView))]
            [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class Insert : Action
            {
                /// <summary>
                /// Read directly by equality, hashing, ordering and InsertTextSelector rather than
                /// through the text property.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly string _text;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute((System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties), typeof(Action))]
                [System.Diagnostics.DebuggerNonUserCode]
                internal Insert(string _text) : base()
                {
                    this._text = _text;
                }

                /// Insert @text.
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [System.Diagnostics.DebuggerNonUserCode]
                public string text
                {
                    [System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _text;
                    }
                }
            }

            /// <summary>
            /// Case 1: a project file path, which plan returns in the first item of its result.
            /// </summary>
            [Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(LoadProjectDebugView))]
            [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class LoadProject : Action
            {
                /// <summary>
                /// Read directly by equality, hashing, ordering and ProjectPathSelector.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly string _path;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute((System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties), typeof(Action))]
                [System.Diagnostics.DebuggerNonUserCode]
                internal LoadProject(string _path) : base()
                {
                    this._path = _path;
                }

                /// Load the project at @path.
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [System.Diagnostics.DebuggerNonUserCode]
                public string path
                {
                    [System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _path;
                    }
                }
            }

            /// <summary>
            /// Shown by the debugger in place of an Insert, exposing only its text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class InsertDebugView
            {
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Insert _obj;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute((System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties), typeof(Drop.Action))]
                [System.Diagnostics.DebuggerNonUserCode]
                public InsertDebugView(Insert obj)
                {
                    _obj = obj;
                }

                /// Insert @text.
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [System.Diagnostics.DebuggerNonUserCode]
                public string text
                {
                    [System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj._text;
                    }
                }
            }

            /// <summary>
            /// Shown by the debugger in place of a LoadProject, exposing only its path.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class LoadProjectDebugView
            {
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal LoadProject _obj;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute((System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties), typeof(Drop.Action))]
                [System.Diagnostics.DebuggerNonUserCode]
                public LoadProjectDebugView(LoadProject obj)
                {
                    _obj = obj;
                }

                /// Load the project at @path.
                [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                [System.Diagnostics.DebuggerNonUserCode]
                public string path
                {
                    [System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj._path;
                    }
                }
            }
        }

        /// <summary>
        /// Passed to ArrayModule.Choose in plan: Some path keeps a project, and null, which is F#'s
        /// None, drops every Insert.
        /// </summary>
        [Serializable]
        internal sealed class ProjectPathSelector : Microsoft.FSharp.Core.FSharpFunc<Action, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal ProjectPathSelector()
            {
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(Action _arg1)
            {
                return _arg1 is Action.LoadProject ? Microsoft.FSharp.Core.FSharpOption<string>.Some(((Action.LoadProject)_arg1)._path) : null;
            }

            /// <summary>
            /// A single shared instance is enough because the function holds no state.
            /// </summary>
            internal static readonly ProjectPathSelector Instance = new ProjectPathSelector();
        }

        /// <summary>
        /// Counterpart of ProjectPathSelector: Some text for each Insert, and None for each
        /// LoadProject, so plan collects only the texts to insert.
        /// </summary>
        [Serializable]
        internal sealed class InsertTextSelector : Microsoft.FSharp.Core.FSharpFunc<Action, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal InsertTextSelector()
            {
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(Action _arg2)
            {
                return _arg2 is Action.Insert ? Microsoft.FSharp.Core.FSharpOption<string>.Some(((Action.Insert)_arg2)._text) : null;
            }

            internal static readonly InsertTextSelector Instance = new InsertTextSelector();
        }

        /// <summary>
        /// plan's test for whether every insert text is a bare path literal; #load and #r lines
        /// begin with '#' and fail it.
        /// </summary>
        [Serializable]
        internal sealed class AtPrefixFilter : Microsoft.FSharp.Core.FSharpFunc<string, bool>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal AtPrefixFilter()
            {
            }

            public override bool Invoke(string t)
            {
                return t.StartsWith("@");
            }

            internal static readonly AtPrefixFilter Instance = new AtPrefixFilter();
        }

        [Serializable]
        internal sealed class NonBlankFilter : Microsoft.FSharp.Core.FSharpFunc<string, bool>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal NonBlankFilter()
            {
            }

            /// <summary>
            /// True when s has at least one non-whitespace character; a null, empty or
            /// whitespace-only string gives false.
            /// </summary>
            public override bool Invoke(string s)
            {
                return !string.IsNullOrWhiteSpace(s);
            }

            internal static readonly NonBlankFilter Instance = new NonBlankFilter();
        }

        [Serializable]
        internal sealed class NonEmptyFilter : Microsoft.FSharp.Core.FSharpFunc<string, bool>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal NonEmptyFilter()
            {
            }

            /// <summary>
            /// True for any string of length one or more, so whitespace-only strings pass here,
            /// unlike NonBlankFilter.
            /// </summary>
            public override bool Invoke(string s)
            {
                int length = s.Length;
                return length > 0;
            }

            internal static readonly NonEmptyFilter Instance = new NonEmptyFilter();
        }

        /// <summary>The path as a verbatim string literal.</summary>
        /// <param name="path">The path to quote.</param>
        public static string literal(string path)
        {
            // In a verbatim literal only double quotes need escaping, each by doubling;
            // backslashes stay as written. Example: C:\My "x"\f.fsx becomes @"C:\My ""x""\f.fsx".
            return "@\"" + path.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>What a dropped file does in the interactive: #load for source, #r for assembly, load project for project.</summary>
        /// <param name="path">The dropped file.</param>
        public static Action action(string path)
        {
            // Lower-cased with the invariant culture so that .FSX or .Dll match as well; a path
            // without an extension gives an empty string and falls through to the plain literal.
            string text = Path.GetExtension(path).ToLowerInvariant();
            // The checks run in order: .fsx and .fs become #load, .dll becomes #r, .fsproj,
            // .csproj and .vbproj become LoadProject with the unquoted path, and anything else
            // inserts only the quoted path. Example: C:\lib\x.dll gives Insert "#r
            // @"C:\lib\x.dll"".
            return string.Equals(text, ".fsx") || string.Equals(text, ".fs") ? Action.NewInsert("#load " + literal(path)) : string.Equals(text, ".dll") ? Action.NewInsert("#r " + literal(path)) : string.Equals(text, ".fsproj") || string.Equals(text, ".csproj") || string.Equals(text, ".vbproj") ? Action.NewLoadProject(path) : Action.NewInsert(literal(path));
        }

        /// <summary>Plan the effect of a drop: the projects to load, and the text to insert for the rest.</summary>
        /// <param name="paths">The dropped paths, in order.</param>
        /// <returns>The plan.</returns>
        public static Tuple<string[], string> plan(string[] paths)
        {
            // One Action per path, in drop order; Choose keeps that order in both arrays below.
            Action[] source = paths.Select(action).ToArray();
            string[] source2 = Microsoft.FSharp.Collections.ArrayModule.Choose<Action, string>(ProjectPathSelector.Instance, source);
            string[] source3 = Microsoft.FSharp.Collections.ArrayModule.Choose<Action, string>(InsertTextSelector.Instance, source);
            string[] item = source2;
            // No insert texts gives null. If all of them are bare literals, one is used as it is
            // and several become an F# list literal, such as [ @"a.txt"; @"b.txt" ]; if any is a
            // #load or #r line, they are joined one per line. Example: a.fsx, b.fsproj and c.txt
            // give projects [b.fsproj] and the two lines #load @"a.fsx" and @"c.txt".
            return new Tuple<string[], string>(item, (source3.Length == 0) ? null : Microsoft.FSharp.Collections.ArrayModule.ForAll<string>(AtPrefixFilter.Instance, source3) ? ((source3.Length == 1) ? source3[0] : ("[ " + string.Join("; ", source3) + " ]")) : string.Join("\n", source3));
        }

        /// <summary>
        /// Reads a byte block whose first four bytes give the offset of the name list and whose
        /// bytes 16 to 19 are non-zero when the names are UTF-16; otherwise they are decoded with
        /// the system default code page. It returns the names in the order they appear.
        /// </summary>
        internal static string[] ReadEntries(byte[] data, Microsoft.FSharp.Core.Unit unitVar)
        {
            int num = BitConverter.ToInt32(data, 0);
            bool num2 = BitConverter.ToInt32(data, 16) != 0;
            // The offset must lie past the 20-byte header and inside the data. Example: offset 20
            // in a 100-byte block decodes bytes 20 to 99, while offset 8 or 100 returns no
            // entries.
            if (num >= 20 && num < data.Length)
            {
                string @string = num2 ? Encoding.Unicode.GetString(data, num, data.Length - num) : Encoding.Default.GetString(data, num, data.Length - num);
                // new char[1] holds a single '\0', so names are split at null characters, and the
                // blank test drops the empty pieces left by the trailing nulls. Each name is then
                // split at '|' and only its last piece is kept, so "a|C:\x.fsx" yields C:\x.fsx,
                // and a name with no '|' is kept whole.
                string[] array = (from s in @string.Split(new char[1])
                                  where !string.IsNullOrWhiteSpace(s)
                                  select s into text
                                  let array2 = text.Split(new char[1] { '|' })
                                  select array2[array2.Length - 1]).ToArray();
                // A name that ends in '|' leaves an empty last piece, and this pass removes it.
                return (from s in array
                        where s.Length > 0
                        select s).ToArray();
            }
            return Array.Empty<string>();
        }
    }
}
