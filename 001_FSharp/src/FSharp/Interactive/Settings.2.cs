/*
 * Reads the interactive console's options from the unified settings store into a Values record.
 * GetSetting performs one lookup per setting and turns any failed or throwing lookup into that
 * setting's default. read builds every record field from the matching key under Category, maps the
 * sendWithoutSelection text onto the two-case SendWithoutSelection type and raises maxOutputLines
 * to at least 100. The current record, the defaults and the change event are static properties,
 * and current can be replaced by assignment. splitArguments does not touch the store; it splits an
 * argument line into separate arguments and keeps double-quoted runs together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.VisualStudio.Utilities.UnifiedSettings;

namespace FSharp.Interactive
{
    /// <summary>
    /// The tool's options, read from the unified-settings system
    /// (path "languages.fsharp.modernInteractive").
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Settings
    {
        /// <summary>
        /// Holds one ISettingsReader in a public field set by the constructor. The field is not
        /// readonly, so it can be reassigned after construction.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ReaderHolder
        {
            public ISettingsReader reader;

            public ReaderHolder(ISettingsReader reader)
            {
                this.reader = reader;
            }
        }

        /// <summary>
        /// Dotted path prefix for this tool's settings.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Literal]
        public const string Category = "languages.fsharp.modernInteractive";

        /// <summary>
        /// Settings used before any values have been read from the settings
        /// system (e.g. during window-pane construction).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Settings.Values defaults
        {
            // Returns the record stored as DefaultValues. read takes its per-setting fallbacks
            // from this record, so changing the defaults changes what a missing or unreadable
            // setting yields.
            get
            {
                return global::g.l.Interactive.Settings.DefaultValues;
            }
        }

        /// <summary>
        /// The record held as the values in effect. Values has no setters, so changing one option
        /// means building a new record, for example with read, and assigning it here.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Settings.Values current
        {
            get
            {
                return global::g.l.Interactive.Settings.CurrentValues;
            }
            set
            {
                global::g.l.Interactive.Settings.CurrentValues = value;
            }
        }

        /// <summary>
        /// Internal, so only this assembly can reach this FSharpEvent, whose handlers receive a
        /// Values record.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static FSharpEvent<Settings.Values> changed
        {
            get
            {
                return global::g.l.Interactive.Settings.ChangedSource;
            }
        }

        /// <summary>
        /// CLIEvent exposes this as an ordinary .NET event, so non-F# callers can subscribe with
        /// handlers that take a Values record.
        /// </summary>
        [CLIEvent]
        [CompilationMapping(SourceConstructFlags.Value)]
        public static IEvent<FSharpHandler<Settings.Values>, Settings.Values> Changed
        {
            get
            {
                return global::g.l.Interactive.Settings.ChangedEvent;
            }
        }

        /// <summary>Fully qualify a setting leaf name under Category.</summary>
        public static string key(string name)
        {
            // Example: key("enterRuns") yields "languages.fsharp.modernInteractive.enterRuns".
            // This literal must stay equal to Category and to the prefix GetSetting builds inline,
            // or the two would address different keys.
            return string.Concat(new string[]
            {
                "languages.fsharp.modernInteractive",
                ".",
                name
            });
        }

        /// <summary>
        /// Builds a complete record in one pass with one GetSetting call per field. A setting that
        /// is missing, has the wrong type or throws gets the matching field of defaults, so the
        /// result is complete even with an empty store. Each lookup is independent, so one bad
        /// value does not affect the others.
        /// </summary>
        internal static Settings.Values read(ISettingsReader reader)
        {
            bool replaceBuiltIn = Settings.GetSetting<bool>(reader, "replaceBuiltIn", Settings.defaults.ReplaceBuiltIn);
            string sessionArguments = Settings.GetSetting<string>(reader, "sessionArguments", Settings.defaults.SessionArguments);
            bool scriptDebugging = Settings.GetSetting<bool>(reader, "scriptDebugging", Settings.defaults.ScriptDebugging);
            string startupScript = Settings.GetSetting<string>(reader, "startupScript", Settings.defaults.StartupScript);
            Settings.SendWithoutSelection sendWithoutSelection;
            // The stored text is compared ordinally and case-sensitively, so only exactly "line"
            // selects Line. "Line", "block", any other text and a failed lookup (fallback "block")
            // all give Block. This field does not consult defaults.SendWithoutSelection.
            if (string.Equals(Settings.GetSetting<string>(reader, "sendWithoutSelection", "block"), "line"))
            {
                sendWithoutSelection = Settings.SendWithoutSelection.Line;
            }
            else
            {
                sendWithoutSelection = Settings.SendWithoutSelection.Block;
            }
            bool moveCaretAfterSend = Settings.GetSetting<bool>(reader, "moveCaretAfterSend", Settings.defaults.MoveCaretAfterSend);
            bool inlineResults = Settings.GetSetting<bool>(reader, "inlineResults", Settings.defaults.InlineResults);
            bool enterRuns = Settings.GetSetting<bool>(reader, "enterRuns", Settings.defaults.EnterRuns);
            bool showTimings = Settings.GetSetting<bool>(reader, "showTimings", Settings.defaults.ShowTimings);
            // Read as a long and narrowed to int. The fallback is the default's int widened to
            // long.
            int maxOutputLines = (int)Settings.GetSetting<long>(reader, "maxOutputLines", Settings.defaults.MaxOutputLines);
            // Applies a floor of 100: a stored 0, 50 or a negative number becomes 100, while 250
            // stays 250. The floor also applies when the default is the value used.
            if (maxOutputLines < 100)
            {
                maxOutputLines = 100;
            }
            // The Values constructor takes its fields by position. Swapping the two strings or any
            // of the bools would still compile but would mix up the settings.
            return new Settings.Values(replaceBuiltIn, sessionArguments, scriptDebugging, startupScript, sendWithoutSelection, moveCaretAfterSend, inlineResults, enterRuns, showTimings, maxOutputLines);
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static string[] names
        {
            get
            {
                return global::g.l.Interactive.Settings.SettingNames;
            }
        }

        /// <summary>
        /// Splits a command line into arguments, honouring double quotes so a
        /// path like <c>D:\Code Specs\dir</c> stays a single argument.
        /// </summary>
        public static string[] splitArguments(string line)
        {
            // Null, empty and whitespace-only lines all yield an empty array, not one empty
            // argument.
            if (string.IsNullOrWhiteSpace(line))
            {
                return Array.Empty<string>();
            }
            List<string> list = new List<string>();
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // inQuotes flips on each double quote. hasToken records that the current argument has
            // started even if nothing has been appended yet, so "" with nothing between the quotes
            // still yields one empty argument.
            bool inQuotes = false;
            bool hasToken = false;
            foreach (char c in line)
            {
                // Quote characters are never copied into the argument, and there is no escape for
                // a literal quote. Quotes may sit inside a word: x"y z"w becomes the single
                // argument xy zw.
                if (c == '"')
                {
                    inQuotes = !inQuotes;
                    hasToken = true;
                }
                else if (char.IsWhiteSpace(c) && !inQuotes)
                {
                    // Whitespace outside quotes ends the current argument. Leading whitespace and
                    // runs of whitespace add nothing, because hasToken is false at those points.
                    if (hasToken)
                    {
                        list.Add(stringBuilder.ToString());
                        stringBuilder.Clear();
                        hasToken = false;
                    }
                }
                else
                {
                    stringBuilder.Append(c);
                    hasToken = true;
                }
            }
            // Flushes the final argument, which has no trailing whitespace to end it. With an
            // unclosed quote, everything after that quote, spaces included, arrives here as one
            // argument. Trace for a "b c" d: a is flushed at the first space, the quotes keep b c
            // together, and d is flushed here, giving three arguments.
            if (hasToken)
            {
                list.Add(stringBuilder.ToString());
            }
            return list.ToArray();
        }

        /// <summary>
        /// Sets SchemaVersion to 0 before the first use of any static member of Settings.
        /// </summary>
        static Settings()
        {
            global::g.l.Interactive.Settings.SchemaVersion = 0;
        }

        /// <summary>
        /// Read one value from the settings store, falling back to the
        /// given default if the value can't be retrieved.
        /// </summary>
        internal static T GetSetting<T>(ISettingsReader reader, string name, T fallback)
        {
            T result;
            try
            {
                // Builds the same full key that key(name) returns and requests it with
                // SettingReadOptions.NoRequirements.
                SettingRetrieval<T> value = reader.GetValue<T>(string.Concat(new string[]
                {
                    "languages.fsharp.modernInteractive",
                    ".",
                    name
                }), SettingReadOptions.NoRequirements);
                // Only a Success outcome uses the stored value; every other outcome yields the
                // caller's fallback.
                if (value.Outcome == SettingRetrievalOutcome.Success)
                {
                    result = value.Value;
                }
                else
                {
                    result = fallback;
                }
            }
            catch (Exception wrappedException)
            {
                // Any exception from the lookup is logged through Log.exn with the text "setting "
                // plus the name, then swallowed and replaced by the fallback. This is why read
                // does not fail because of a single bad key.
                Exception ex = (Exception)wrappedException;
                Log.exn(string.Concat("setting ", name), ex);
                result = fallback;
            }
            return result;
        }

        /// <summary>
        /// Two-case choice whose instances differ only in _tag: Block is 0 and Line is 1. The
        /// static properties always hand out the same two shared instances. Equality, hashing and
        /// ordering all use only the tag.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class SendWithoutSelection : IEquatable<SendWithoutSelection>, IStructuralEquatable, IComparable<SendWithoutSelection>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Set once by the constructor: 0 for Block, 1 for Line. IsBlock, IsLine and Tag all
            /// read it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// The shared instance for Block (tag 0), returned on every access to Block.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SendWithoutSelection _unique_Block = new SendWithoutSelection(0);

            /// <summary>
            /// The shared instance for Line (tag 1), returned on every access to Line.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SendWithoutSelection _unique_Line = new SendWithoutSelection(1);

            [DebuggerNonUserCode]
            internal SendWithoutSelection(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static SendWithoutSelection Block
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                [DebuggerNonUserCode]
                get
                {
                    return SendWithoutSelection._unique_Block;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsBlock
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.Tag == 0;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static SendWithoutSelection Line
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                [DebuggerNonUserCode]
                get
                {
                    return SendWithoutSelection._unique_Line;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsLine
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.Tag == 1;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._tag;
                }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Debugger display text, produced by FSharp.Core's printf formatting with the
                // %+0.8A pattern.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Settings.SendWithoutSelection, string>>(new PrintfFormat<FSharpFunc<SendWithoutSelection, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public override string ToString()
            {
                // Formats with %+A, which prints the case name, for example Line.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Settings.SendWithoutSelection, string>>(new PrintfFormat<FSharpFunc<SendWithoutSelection, string>, Unit, string, string, Settings.SendWithoutSelection>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag, so Block sorts before Line: Block against Line gives 0 - 1 = -1, and
            /// Line against Block gives 1 - 0 = 1. A null argument sorts below any instance.
            /// </summary>
            public int CompareTo(Settings.SendWithoutSelection obj)
            {
                int result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        int tag = this._tag;
                        int tag2 = obj._tag;
                        if (tag == tag2)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = tag - tag2;
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if (obj != null)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// Casts first: an object of another type throws InvalidCastException, while null
            /// passes the cast and compares as smaller.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((Settings.SendWithoutSelection)obj);
            }

            /// <summary>
            /// The comparer is not consulted; the result follows the same tag order as the typed
            /// CompareTo.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                Settings.SendWithoutSelection sendWithoutSelection = (Settings.SendWithoutSelection)obj;
                int result;
                if (this != null)
                {
                    if ((Settings.SendWithoutSelection)obj != null)
                    {
                        int tag = this._tag;
                        int tag2 = sendWithoutSelection._tag;
                        if (tag == tag2)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = tag - tag2;
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if ((Settings.SendWithoutSelection)obj != null)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// The hash is the tag itself, 0 or 1, and the comparer is ignored.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                int result;
                if (this != null)
                {
                    result = this._tag;
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// Goes through the comparer overload, so both hash paths return the same value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal exactly when the tags match; a null argument is unequal. The comparer is not
            /// consulted.
            /// </summary>
            public bool Equals(Settings.SendWithoutSelection obj, System.Collections.IEqualityComparer comp)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        int tag = this._tag;
                        int tag2 = obj._tag;
                        result = tag == tag2;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = (obj == null);
                }
                return result;
            }

            /// <summary>
            /// Anything that is not a SendWithoutSelection, including null, is unequal rather than
            /// an error.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                Settings.SendWithoutSelection sendWithoutSelection = this;
                Settings.SendWithoutSelection sendWithoutSelection2 = obj as Settings.SendWithoutSelection;
                bool result;
                if (sendWithoutSelection2 != null)
                {
                    result = sendWithoutSelection.Equals(sendWithoutSelection2, comp);
                }
                else
                {
                    result = false;
                }
                return result;
            }

            public bool Equals(Settings.SendWithoutSelection obj)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        int tag = this._tag;
                        int tag2 = obj._tag;
                        result = tag == tag2;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = (obj == null);
                }
                return result;
            }

            /// <summary>
            /// Non-SendWithoutSelection objects and null give false; anything else goes to the tag
            /// check.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                Settings.SendWithoutSelection sendWithoutSelection = obj as Settings.SendWithoutSelection;
                bool result;
                if (sendWithoutSelection != null)
                {
                    result = this.Equals(sendWithoutSelection);
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Record of the ten options. Outside the fields, only read-only getters are exposed, so
        /// changing an option means building a new record. Equality and hashing cover all ten
        /// fields, with strings compared ordinally. Ordering walks the fields in declaration order
        /// and stops at the first difference.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Values : IEquatable<Settings.Values>, IStructuralEquatable, IComparable<Settings.Values>, IComparable, IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool replaceBuiltIn;

            /// <summary>
            /// May be null if passed to the constructor; equality, ordering and hashing all accept
            /// null here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string sessionArguments;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool scriptDebugging;

            /// <summary>
            /// May be null in the same way as sessionArguments, and is handled the same way by
            /// equality, ordering and hashing.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string startupScript;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Settings.SendWithoutSelection sendWithoutSelection;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool moveCaretAfterSend;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool inlineResults;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool enterRuns;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool showTimings;

            /// <summary>
            /// At least 100 when built by read. The constructor itself enforces no floor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int maxOutputLines;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public bool ReplaceBuiltIn
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.replaceBuiltIn;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string SessionArguments
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.sessionArguments;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public bool ScriptDebugging
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.scriptDebugging;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string StartupScript
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.startupScript;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public Settings.SendWithoutSelection SendWithoutSelection
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.sendWithoutSelection;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public bool MoveCaretAfterSend
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.moveCaretAfterSend;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public bool InlineResults
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.inlineResults;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public bool EnterRuns
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.enterRuns;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public bool ShowTimings
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.showTimings;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public int MaxOutputLines
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.maxOutputLines;
                }
            }

            /// <summary>
            /// Stores every argument unchanged. Nothing is validated, trimmed or clamped here.
            /// </summary>
            public Values(bool replaceBuiltIn, string sessionArguments, bool scriptDebugging, string startupScript, Settings.SendWithoutSelection sendWithoutSelection, bool moveCaretAfterSend, bool inlineResults, bool enterRuns, bool showTimings, int maxOutputLines)
            {
                this.replaceBuiltIn = replaceBuiltIn;
                this.sessionArguments = sessionArguments;
                this.scriptDebugging = scriptDebugging;
                this.startupScript = startupScript;
                this.sendWithoutSelection = sendWithoutSelection;
                this.moveCaretAfterSend = moveCaretAfterSend;
                this.inlineResults = inlineResults;
                this.enterRuns = enterRuns;
                this.showTimings = showTimings;
                this.maxOutputLines = maxOutputLines;
            }

            /// <summary>
            /// %+A prints every field by name together with its value.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Settings.Values, string>>(new PrintfFormat<FSharpFunc<Settings.Values, string>, Unit, string, string, Settings.Values>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares fields in declaration order and returns the first nonzero difference. Bools
            /// count false as 0 and true as 1, so a record with ReplaceBuiltIn false sorts before
            /// one with true (0 - 1 = -1). Strings use ordinal order, where null sorts first. A
            /// field is reached only when every earlier field ties.
            /// </summary>
            public int CompareTo(Settings.Values obj)
            {
                int result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                        int num = ((!this.replaceBuiltIn) ? 0 : 1) - ((!obj.replaceBuiltIn) ? 0 : 1);
                        if (num < 0)
                        {
                            result = num;
                        }
                        else if (num > 0)
                        {
                            result = num;
                        }
                        else
                        {
                            genericComparer = LanguagePrimitives.GenericComparer;
                            num = string.CompareOrdinal(this.sessionArguments, obj.sessionArguments);
                            if (num < 0)
                            {
                                result = num;
                            }
                            else if (num > 0)
                            {
                                result = num;
                            }
                            else
                            {
                                genericComparer = LanguagePrimitives.GenericComparer;
                                int num2 = (!this.scriptDebugging) ? 0 : 1;
                                int num3 = num2 - ((!obj.scriptDebugging) ? 0 : 1);
                                if (num3 < 0)
                                {
                                    result = num3;
                                }
                                else if (num3 > 0)
                                {
                                    result = num3;
                                }
                                else
                                {
                                    genericComparer = LanguagePrimitives.GenericComparer;
                                    num2 = string.CompareOrdinal(this.startupScript, obj.startupScript);
                                    if (num2 < 0)
                                    {
                                        result = num2;
                                    }
                                    else if (num2 > 0)
                                    {
                                        result = num2;
                                    }
                                    else
                                    {
                                        genericComparer = LanguagePrimitives.GenericComparer;
                                        // Ties on the first four fields fall to the tag order, so
                                        // a Block record sorts before an otherwise equal Line
                                        // record.
                                        num2 = this.sendWithoutSelection.CompareTo(obj.sendWithoutSelection, genericComparer);
                                        if (num2 < 0)
                                        {
                                            result = num2;
                                        }
                                        else if (num2 > 0)
                                        {
                                            result = num2;
                                        }
                                        else
                                        {
                                            genericComparer = LanguagePrimitives.GenericComparer;
                                            num = ((!this.moveCaretAfterSend) ? 0 : 1) - ((!obj.moveCaretAfterSend) ? 0 : 1);
                                            // A negative moveCaretAfterSend difference is returned
                                            // at once. A zero or positive difference is passed to
                                            // CompareRemaining together with both records.
                                            result = (num < 0) ? num : Settings.CompareRemaining(this, obj, num, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if (obj != null)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// Casts first: a non-Values object throws InvalidCastException, while null passes and
            /// sorts below this record.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((Settings.Values)obj);
            }

            /// <summary>
            /// Uses the same field order as the typed CompareTo, but passes the given comparer to
            /// SendWithoutSelection. The fields from moveCaretAfterSend onward are left to
            /// CompareRemainingWith.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                Settings.Values values = (Settings.Values)obj;
                int result;
                if (this != null)
                {
                    if ((Settings.Values)obj != null)
                    {
                        int num = ((!this.replaceBuiltIn) ? 0 : 1) - ((!values.replaceBuiltIn) ? 0 : 1);
                        if (num < 0)
                        {
                            result = num;
                        }
                        else if (num > 0)
                        {
                            result = num;
                        }
                        else
                        {
                            num = string.CompareOrdinal(this.sessionArguments, values.sessionArguments);
                            if (num < 0)
                            {
                                result = num;
                            }
                            else if (num > 0)
                            {
                                result = num;
                            }
                            else
                            {
                                int num2 = ((!this.scriptDebugging) ? 0 : 1) - ((!values.scriptDebugging) ? 0 : 1);
                                if (num2 < 0)
                                {
                                    result = num2;
                                }
                                else if (num2 > 0)
                                {
                                    result = num2;
                                }
                                else
                                {
                                    num2 = string.CompareOrdinal(this.startupScript, values.startupScript);
                                    if (num2 < 0)
                                    {
                                        result = num2;
                                    }
                                    else if (num2 > 0)
                                    {
                                        result = num2;
                                    }
                                    else
                                    {
                                        num2 = this.sendWithoutSelection.CompareTo(values.sendWithoutSelection, comp);
                                        if (num2 < 0)
                                        {
                                            result = num2;
                                        }
                                        else if (num2 > 0)
                                        {
                                            result = num2;
                                        }
                                        else
                                        {
                                            result = Settings.CompareRemainingWith(this, values, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
                else if ((Settings.Values)obj != null)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// Folds every field into one int, starting with the last field, maxOutputLines, and
            /// ending with the first, replaceBuiltIn. Each step shifts the running value left by 6
            /// and right by 2, adds both, adds the field's hash (bools as 0 or 1, null strings as
            /// 0) and adds a fixed constant. The arithmetic is unchecked, so overflow wraps instead
            /// of throwing.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                int result;
                if (this != null)
                {
                    int num = 0;
                    unchecked
                    {
                        // On this first step num is still 0, so both shifts give 0 and the result
                        // is the constant plus maxOutputLines; for 100 that is the constant plus
                        // 100.
                        num = -1640531527 + (this.maxOutputLines + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (((!this.showTimings) ? 0 : 1) + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (((!this.enterRuns) ? 0 : 1) + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (((!this.inlineResults) ? 0 : 1) + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (((!this.moveCaretAfterSend) ? 0 : 1) + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (this.sendWithoutSelection.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        int num2 = -1640531527;
                        string text = this.startupScript;
                        int textHash;
                        if (text == null)
                        {
                            textHash = 0;
                        }
                        else
                        {
                            // Uses string.GetHashCode, which agrees with the ordinal string.Equals
                            // used for equality, so equal records hash equally.
                            textHash = text.GetHashCode();
                        }
                        num = num2 + (textHash + ((num << 6) + (num >> 2)));
                        num = -1640531527 + (((!this.scriptDebugging) ? 0 : 1) + ((num << 6) + (num >> 2)));
                        int num3 = -1640531527;
                        text = this.sessionArguments;
                        if (text == null)
                        {
                            textHash = 0;
                        }
                        else
                        {
                            textHash = text.GetHashCode();
                        }
                        num = num3 + (textHash + ((num << 6) + (num >> 2)));
                        result = -1640531527 + (((!this.replaceBuiltIn) ? 0 : 1) + ((num << 6) + (num >> 2)));
                    }
                }
                else
                {
                    result = 0;
                }
                return result;
            }

            /// <summary>
            /// Uses GenericEqualityComparer. Only sendWithoutSelection receives the comparer, and
            /// its hash ignores it, so both overloads give the same value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True only when all ten fields match. They are checked in declaration order, stopping
            /// at the first mismatch. Strings use ordinal string.Equals, so "A" and "a" differ and
            /// null equals only null.
            /// </summary>
            public bool Equals(Settings.Values obj, System.Collections.IEqualityComparer comp)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (this.replaceBuiltIn == obj.replaceBuiltIn)
                        {
                            if (string.Equals(this.sessionArguments, obj.sessionArguments))
                            {
                                if (this.scriptDebugging == obj.scriptDebugging)
                                {
                                    if (string.Equals(this.startupScript, obj.startupScript))
                                    {
                                        Settings.SendWithoutSelection sendWithoutSelection = this.sendWithoutSelection;
                                        Settings.SendWithoutSelection obj2 = obj.sendWithoutSelection;
                                        if (sendWithoutSelection.Equals(obj2, comp))
                                        {
                                            if (this.moveCaretAfterSend == obj.moveCaretAfterSend)
                                            {
                                                if (this.inlineResults == obj.inlineResults)
                                                {
                                                    if (this.enterRuns == obj.enterRuns)
                                                    {
                                                        if (this.showTimings == obj.showTimings)
                                                        {
                                                            result = (this.maxOutputLines == obj.maxOutputLines);
                                                        }
                                                        else
                                                        {
                                                            result = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        result = false;
                                                    }
                                                }
                                                else
                                                {
                                                    result = false;
                                                }
                                            }
                                            else
                                            {
                                                result = false;
                                            }
                                        }
                                        else
                                        {
                                            result = false;
                                        }
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = (obj == null);
                }
                return result;
            }

            /// <summary>
            /// Anything that is not a Values record, including null, is unequal rather than an
            /// error.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                Settings.Values values = this;
                Settings.Values values2 = obj as Settings.Values;
                bool result;
                if (values2 != null)
                {
                    result = values.Equals(values2, comp);
                }
                else
                {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// Performs the same checks as the comparer overload, and the result never depends on a
            /// comparer.
            /// </summary>
            public bool Equals(Settings.Values obj)
            {
                bool result;
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (this.replaceBuiltIn == obj.replaceBuiltIn)
                        {
                            if (string.Equals(this.sessionArguments, obj.sessionArguments))
                            {
                                if (this.scriptDebugging == obj.scriptDebugging)
                                {
                                    if (string.Equals(this.startupScript, obj.startupScript))
                                    {
                                        if (this.sendWithoutSelection.Equals(obj.sendWithoutSelection))
                                        {
                                            if (this.moveCaretAfterSend == obj.moveCaretAfterSend)
                                            {
                                                if (this.inlineResults == obj.inlineResults)
                                                {
                                                    if (this.enterRuns == obj.enterRuns)
                                                    {
                                                        if (this.showTimings == obj.showTimings)
                                                        {
                                                            result = (this.maxOutputLines == obj.maxOutputLines);
                                                        }
                                                        else
                                                        {
                                                            result = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        result = false;
                                                    }
                                                }
                                                else
                                                {
                                                    result = false;
                                                }
                                            }
                                            else
                                            {
                                                result = false;
                                            }
                                        }
                                        else
                                        {
                                            result = false;
                                        }
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = (obj == null);
                }
                return result;
            }

            /// <summary>
            /// Non-Values objects and null give false; anything else goes to the field-by-field
            /// check.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                Settings.Values values = obj as Settings.Values;
                bool result;
                if (values != null)
                {
                    result = this.Equals(values);
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }
    }
}
