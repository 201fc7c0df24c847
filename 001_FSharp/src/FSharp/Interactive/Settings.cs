/*
 * Builds the add-in's option snapshot from a settings reader. Each option is looked up under the
 * languages.fsharp.modernInteractive prefix and falls back on its own when it is missing,
 * unreadable or throws. read takes its fallbacks from defaults and pulls each key through
 * GetSetting. It maps the send-without-selection text onto the two-case SendWithoutSelection type,
 * raises the output line limit to at least 100 and packs everything into an immutable Values.
 * Values and SendWithoutSelection carry structural equality, hashing and ordering, so two
 * snapshots compare field by field. splitArguments separately turns one argument line into an
 * array, treating each double-quoted run as part of a single argument.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualStudio.Utilities.UnifiedSettings;

namespace FSharp.Interactive
{
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class Settings
    {
        /// <summary>
        /// Prefix shared by every stored key. key and GetSetting both prepend it with a dot, so
        /// changing it moves every option to a different key at once.
        /// </summary>
        [Microsoft.FSharp.Core.LiteralAttribute]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public const string Category = "languages.fsharp.modernInteractive";

        /// <summary>
        /// Default snapshot. read takes every fallback from it except the send mode, whose fallback
        /// is the literal text "block".
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Values defaults { get { return global::g.u.Interactive.Settings.DefaultValues; } }

        /// <summary>
        /// Both the getter and the setter pass straight through to the same backing member, with no
        /// checking or copying in this code.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Values current
        {
            get { return global::g.u.Interactive.Settings.Current; }
            set { global::g.u.Interactive.Settings.Current = value; }
        }

        /// <summary>
        /// Kept internal next to the public Changed below. Its handlers receive a Values snapshot.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Control.FSharpEvent<Values> changed { get { return global::g.u.Interactive.Settings.ChangedEvent; } }

        /// <summary>
        /// CLIEvent exposes this as an ordinary .NET event, so subscribers in any .NET language can
        /// attach handlers that receive the new Values.
        /// </summary>
        [Microsoft.FSharp.Core.CLIEventAttribute]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Microsoft.FSharp.Control.IEvent<Microsoft.FSharp.Control.FSharpHandler<Values>, Values> Changed { get { return global::g.u.Interactive.Settings.Changed; } }

        /// <summary>
        /// Builds the full stored key. For example, key("showTimings") gives
        /// "languages.fsharp.modernInteractive.showTimings". GetSetting builds the same string
        /// inline, so the two must stay in step.
        /// </summary>
        public static string key(string name)
        {
            return Category + "." + name;
        }

        /// <summary>
        /// A single bad entry never aborts the whole read. Each lookup falls back on its own, so
        /// one unreadable key leaves the other thirteen values as stored.
        /// </summary>
        internal static Values read(ISettingsReader reader)
        {
            // Every fallback below comes from this one snapshot, so an option that is absent from
            // the store keeps its default value.
            var v = defaults;
            bool replaceBuiltIn = Settings.GetSetting(reader, "replaceBuiltIn", v.ReplaceBuiltIn);
            string sessionArguments = Settings.GetSetting(reader, "sessionArguments", v.SessionArguments);
            bool scriptDebugging = Settings.GetSetting(reader, "scriptDebugging", v.ScriptDebugging);
            string startupScript = Settings.GetSetting(reader, "startupScript", v.StartupScript);
            // The stored text is matched exactly and case-sensitively. Only "line" selects Line;
            // "block", "Line", an empty string or a missing key all give Block.
            var send = string.Equals(Settings.GetSetting(reader, "sendWithoutSelection", "block"), "line")
                ? SendWithoutSelection.Line
                : SendWithoutSelection.Block;
            bool moveCaret = Settings.GetSetting(reader, "moveCaretAfterSend", v.MoveCaretAfterSend);
            bool inlineResults = Settings.GetSetting(reader, "inlineResults", v.InlineResults);
            bool enterRuns = Settings.GetSetting(reader, "enterRuns", v.EnterRuns);
            bool showTimings = Settings.GetSetting(reader, "showTimings", v.ShowTimings);
            // Requested from the store as a long and narrowed to int for the record, so the
            // store's number type and the record's field type differ here.
            int maxLines = (int)Settings.GetSetting<long>(reader, "maxOutputLines", v.MaxOutputLines);
            bool keepTranscript = Settings.GetSetting(reader, "keepTranscript", v.KeepTranscript);
            bool fastReset = Settings.GetSetting(reader, "fastReset", v.FastReset);
            bool scriptCells = Settings.GetSetting(reader, "scriptCells", v.ScriptCells);
            bool scriptCellKeys = Settings.GetSetting(reader, "scriptCellKeys", v.ScriptCellKeys);
            // Applies a floor of 100 to the limit. A stored 40 becomes 100, 250 stays 250, and 0
            // or a negative value also becomes 100.
            var l = maxLines > 100 ? maxLines : 100;
            // Arguments must follow the Values constructor order exactly. Most of the neighbours
            // are bools, so a swapped pair would still compile and silently exchange two options.
            return new Settings.Values(replaceBuiltIn, sessionArguments, scriptDebugging, startupScript, send,
                moveCaret, inlineResults, enterRuns, showTimings, l, keepTranscript, fastReset, scriptCells, scriptCellKeys);
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static string[] names { get { return global::g.u.Interactive.Settings.SettingNames; } }

        /// <summary>
        /// Always returns a value. Any outcome other than Success, and any exception thrown by the
        /// reader, yields fallback instead.
        /// </summary>
        internal static T GetSetting<T>(ISettingsReader reader, string name, T fallback)
        {
            try
            {
                var result = reader.GetValue<T>(Category + "." + name, SettingReadOptions.NoRequirements);
                // result.Value is used only when the outcome is Success. For any other outcome it
                // is ignored and fallback wins.
                return result.Outcome == SettingRetrievalOutcome.Success ? result.Value : fallback;
            }
            catch (Exception c)
            {
                // Logs the failure with the setting's name before falling back, so one broken key
                // is reported on each call instead of ending the read.
                Log.exn("setting " + name, c);
                return fallback;
            }
        }

        /// <summary>
        /// A two-case choice with no data. Each case is one shared instance told apart by _tag (0
        /// for Block, 1 for Line), so equality, hashing and ordering all reduce to comparing tags.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [Serializable, DebuggerDisplay("{__DebugDisplay(),nq}"), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public sealed class SendWithoutSelection : IEquatable<SendWithoutSelection>, System.Collections.IStructuralEquatable, IComparable<SendWithoutSelection>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Callers get cases through Block and Line rather than by constructing them. Even so,
            /// a separately built instance with the same tag still equals the shared one, because
            /// equality compares tags.
            /// </summary>
            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                      | DynamicallyAccessedMemberTypes.PublicNestedTypes
                      | DynamicallyAccessedMemberTypes.PublicProperties
                      | DynamicallyAccessedMemberTypes.NonPublicFields
                      | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
                      | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(SendWithoutSelection))]
            internal SendWithoutSelection(int _tag)
            {
                this._tag = _tag;
            }

            /// <summary>
            /// The only state: 0 for Block, 1 for Line. It drives Tag, IsBlock, IsLine, equality,
            /// the hash and the ordering.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SendWithoutSelection _unique_Block = new SendWithoutSelection(0);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly SendWithoutSelection _unique_Line = new SendWithoutSelection(1);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            public static SendWithoutSelection Block { [DebuggerNonUserCode] get { return _unique_Block; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsBlock { [DebuggerNonUserCode] get { return this.Tag == 0; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            public static SendWithoutSelection Line { [DebuggerNonUserCode] get { return _unique_Line; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsLine { [DebuggerNonUserCode] get { return this.Tag == 1; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get { return this._tag; } }

            /// <summary>
            /// Supplies the text named by the class's DebuggerDisplay attribute, using F#
            /// structured formatting so the debugger shows the case name.
            /// </summary>
            [DebuggerNonUserCode]
            [System.Runtime.CompilerServices.SpecialName]  
            internal object __DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<SendWithoutSelection, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<SendWithoutSelection, string>, Microsoft.FSharp.Core.Unit, string, string, string>(
               "%+0.8A")
              ).Invoke(this);
            }

            /// <summary>
            /// The %+A format prints the case name, so the result is "Block" or "Line".
            /// </summary>
            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<SendWithoutSelection, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<SendWithoutSelection, string>, Microsoft.FSharp.Core.Unit, string, string, SendWithoutSelection>(
               "%+A")
              ).Invoke(this);
            }

            /// <summary>
            /// Orders by tag, so Block sorts before Line. Reference-equal arguments return 0 before
            /// any tag is read, which covers the common case of both sides being the same shared
            /// instance.
            /// </summary>
            public int CompareTo(SendWithoutSelection obj)
            {
                if (this == obj) return 0;
                else
                {
                    if (this == null) return -1;
                    else
                    {
                        // A null argument sorts before any case.
                        if (obj == null) return 1;
                        else
                        {
                            int tag1 = this._tag;
                            int tag2 = obj._tag;
                            if (tag1 == tag2) return 0;
                            else
                            {
                                return tag1 < tag2 ? -1 : 1;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Casts directly, so an argument of another type throws InvalidCastException instead
            /// of returning a result.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((SendWithoutSelection)obj);
            }

            /// <summary>
            /// comp is ignored, because comparing tags needs no outside comparer.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                return CompareTo((SendWithoutSelection)obj);
            }

            /// <summary>
            /// The hash is the tag itself: 0 for Block and 1 for Line.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null) return 0;
                int tag = this._tag;
                return tag;
            }

            /// <summary>
            /// Goes through the structural overload with F#'s generic equality comparer, so both
            /// hash paths give the same value.
            /// </summary>
            public sealed override int GetHashCode() { return ((System.Collections.IStructuralEquatable)this).GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// as turns an argument of another type into null, which the typed Equals reports as
            /// unequal.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                SendWithoutSelection objTyped = obj as SendWithoutSelection;
                return this.Equals(objTyped);
            }

            public bool Equals(SendWithoutSelection obj)
            {
                if (this == obj) return true;
                else
                {
                    if (this == null || obj == null) return false;
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    return tag1 == tag2;
                }
            }

            public bool Equals(SendWithoutSelection obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null) return obj == null;
                if (this == obj) return true;
                if (obj == null) return false;
                int tag1 = this._tag;
                int tag2 = obj._tag;
                return tag1 == tag2;
            }

            public sealed override bool Equals(object obj)
            {
                SendWithoutSelection objTyped = obj as SendWithoutSelection;
                return this.Equals(objTyped);
            }
        }

        /// <summary>
        /// Immutable snapshot of all fourteen options. Fields are set only by the constructor and
        /// read through properties, so a changed option means building a new snapshot.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        [Serializable]
        public sealed class Values : IEquatable<Values>, System.Collections.IStructuralEquatable, IComparable<Values>, IComparable, System.Collections.IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool replaceBuiltInFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string sessionArgumentsText;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool scriptDebuggingFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string startupScriptText;
            /// <summary>
            /// Compared and hashed through its own structural members, by tag, not by reference.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Settings.SendWithoutSelection sendMode;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool moveCaretFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool inlineResultsFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool enterRunsFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool showTimingsFlag;
            /// <summary>
            /// Holds the limit exactly as passed in. The floor of 100 is applied only in read, so
            /// building a Values directly can store a smaller value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int maxOutputCount;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool keepTranscriptFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool fastResetFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool scriptCellsFlag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool scriptCellKeysFlag;
            /// <summary>
            /// The attribute asks trimming tools to keep this type's fields and properties, so
            /// members that are reached only through reflection, such as by structured formatting,
            /// stay present.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields
                      | DynamicallyAccessedMemberTypes.PublicProperties
                      | DynamicallyAccessedMemberTypes.NonPublicFields
                      | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Values))]
            public Values(bool replaceBuiltIn, string sessionArguments, bool scriptDebugging, string startupScript,
                Settings.SendWithoutSelection sendWithoutSelection, bool moveCaretAfterSend, bool inlineResults, bool enterRuns,
                bool showTimings, int maxOutputLines, bool keepTranscript, bool fastReset, bool scriptCells, bool scriptCellKeys)
            {
                // Nothing is validated here. Null strings and any int are stored as given. The
                // equality and ordering members accept null strings, since string.Equals and
                // string.CompareOrdinal do.
                this.replaceBuiltInFlag = replaceBuiltIn;
                this.sessionArgumentsText = sessionArguments;
                this.scriptDebuggingFlag = scriptDebugging;
                this.startupScriptText = startupScript;
                this.sendMode = sendWithoutSelection;
                this.moveCaretFlag = moveCaretAfterSend;
                this.inlineResultsFlag = inlineResults;
                this.enterRunsFlag = enterRuns;
                this.showTimingsFlag = showTimings;
                this.maxOutputCount = maxOutputLines;
                this.keepTranscriptFlag = keepTranscript;
                this.fastResetFlag = fastReset;
                this.scriptCellsFlag = scriptCells;
                this.scriptCellKeysFlag = scriptCellKeys;
            }

            /// <summary>
            /// Field indexes 0 to 13 follow the constructor's order. Formatting and reflection over
            /// the record see the fields in this order, so keep the numbering in step when adding
            /// an option.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public bool ReplaceBuiltIn { [DebuggerNonUserCode] get { return this.replaceBuiltInFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public string SessionArguments { [DebuggerNonUserCode] get { return this.sessionArgumentsText; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public bool ScriptDebugging { [DebuggerNonUserCode] get { return this.scriptDebuggingFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
            public string StartupScript { [DebuggerNonUserCode] get { return this.startupScriptText; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
            public Settings.SendWithoutSelection SendWithoutSelection { [DebuggerNonUserCode] get { return this.sendMode; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
            public bool MoveCaretAfterSend { [DebuggerNonUserCode] get { return this.moveCaretFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
            public bool InlineResults { [DebuggerNonUserCode] get { return this.inlineResultsFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
            public bool EnterRuns { [DebuggerNonUserCode] get { return this.enterRunsFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
            public bool ShowTimings { [DebuggerNonUserCode] get { return this.showTimingsFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
            public int MaxOutputLines { [DebuggerNonUserCode] get { return this.maxOutputCount; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 10)]
            public bool KeepTranscript { [DebuggerNonUserCode] get { return this.keepTranscriptFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 11)]
            public bool FastReset { [DebuggerNonUserCode] get { return this.fastResetFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 12)]
            public bool ScriptCells { [DebuggerNonUserCode] get { return this.scriptCellsFlag; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 13)]
            public bool ScriptCellKeys { [DebuggerNonUserCode] get { return this.scriptCellKeysFlag; } }

            /// <summary>
            /// %+A prints every field with its name, so the text grows with the startup script and
            /// argument strings.
            /// </summary>
            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<Values, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Values, string>, Microsoft.FSharp.Core.Unit, string, string, Values>(
               "%+A")
              ).Invoke(this);
            }

            /// <summary>
            /// Lexicographic over fields in declaration order. Booleans put false before true,
            /// strings compare by ordinal character codes with null first, and the send mode
            /// compares by tag. The first five fields decide here, and Settings.compareRest settles
            /// ties on the rest. For example, two snapshots differing only in session arguments
            /// "-a" and "-b" give a negative num2, so the first sorts earlier.
            /// </summary>
            public int CompareTo(Values obj)
            {
                if (this == obj) return 0;
                else
                {
                    if (this == null) return -1;
                    else
                    {
                        if (obj == null) return 1;
                        else
                        {
                            // Passed to the send mode's comparison, which ignores it.
                            System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                            bool replaceBuiltIn1 = this.replaceBuiltInFlag;
                            bool replaceBuiltIn2 = obj.replaceBuiltInFlag;
                            // Gives 1 when only this flag is true and -1 when only obj's is true,
                            // so false sorts first.
                            int num1 = (replaceBuiltIn1 ? 1 : 0) - (replaceBuiltIn2 ? 1 : 0);
                            if (num1 < 0) return num1;
                            if (num1 > 0) return num1;
                            string sessionArguments1 = this.sessionArgumentsText;
                            string sessionArguments2 = obj.sessionArgumentsText;
                            // An ordinal comparison: "Z" sorts before "a" because uppercase
                            // letters have lower codes, and a null string sorts before any
                            // non-null string.
                            int num2 = string.CompareOrdinal(sessionArguments1, sessionArguments2);
                            if (num2 < 0) return num2;
                            if (num2 > 0) return num2;
                            bool scriptDebugging1 = this.scriptDebuggingFlag;
                            bool scriptDebugging2 = obj.scriptDebuggingFlag;
                            int num3 = (scriptDebugging1 ? 1 : 0) - (scriptDebugging2 ? 1 : 0);
                            if (num3 < 0) return num3;
                            if (num3 > 0) return num3;
                            string startupScript1 = this.startupScriptText;
                            string startupScript2 = obj.startupScriptText;
                            int num4 = string.CompareOrdinal(startupScript1, startupScript2);
                            if (num4 < 0) return num4;
                            if (num4 > 0) return num4;
                            int sendWithoutSelection = this.sendMode.CompareTo(obj.sendMode, comparer);
                            if (sendWithoutSelection < 0) return sendWithoutSelection;
                            if (sendWithoutSelection > 0) return sendWithoutSelection;
                            return Settings.compareRest(this, obj, null);
                        }
                    }
                }
            }

            /// <summary>
            /// Casts directly, so an argument of another type throws instead of comparing.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((Values)obj);
            }

            /// <summary>
            /// Uses the same field order as CompareTo(Values), but hands the caller's comp to the
            /// send mode comparison and leaves the remaining fields to Settings.compareRest.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                Values objTyped = (Values)obj;
                if (this == objTyped) return 0;
                if (this == null) return -1;
                if (objTyped == null) return 1;
                int num;
                bool replaceBuiltIn1 = this.replaceBuiltInFlag;
                bool replaceBuiltIn2 = objTyped.replaceBuiltInFlag;
                num = (replaceBuiltIn1 ? 1 : 0) - (replaceBuiltIn2 ? 1 : 0);
                if (num < 0) return num;
                if (num > 0) return num;
                int num1;
                string sessionArguments1 = this.sessionArgumentsText;
                string sessionArguments2 = objTyped.sessionArgumentsText;
                num1 = string.CompareOrdinal(sessionArguments1, sessionArguments2);
                if (num1 < 0) return num1;
                if (num1 > 0) return num1;
                int num2;
                bool scriptDebugging1 = this.scriptDebuggingFlag;
                bool scriptDebugging2 = objTyped.scriptDebuggingFlag;
                num2 = (scriptDebugging1 ? 1 : 0) - (scriptDebugging2 ? 1 : 0);
                if (num2 < 0) return num2;
                if (num2 > 0) return num2;
                int num3;
                string startupScript1 = this.startupScriptText;
                string startupScript2 = objTyped.startupScriptText;
                num3 = string.CompareOrdinal(startupScript1, startupScript2);
                if (num3 < 0) return num3;
                if (num3 > 0) return num3;
                int num4;
                num4 = this.sendMode.CompareTo(objTyped.sendMode, comp);
                if (num4 < 0) return num4;
                if (num4 > 0) return num4;
                return Settings.compareRest(this, objTyped, null);
            }

            /// <summary>
            /// Folds the fields from last to first into num. Each step shifts the running value
            /// left by 6 and right by 2, then adds the field's contribution and a fixed constant,
            /// with int arithmetic wrapping on overflow. Flags add 1 or 0, the limit adds itself,
            /// and strings add their string hash, or 0 when null. Equal snapshots always hash
            /// alike, because each step reads only field values.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    int num = 0;
                    // Starting from 0, both shifts are 0, so the first step is just the constant
                    // plus 1 or 0 for scriptCellKeys.
                    num = -1640531527 + ((this.scriptCellKeysFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.scriptCellsFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.fastResetFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.keepTranscriptFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    // The limit enters as its raw int, so snapshots that differ only in the limit
                    // already diverge at this step.
                    num = -1640531527 + (this.maxOutputCount + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.showTimingsFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.enterRunsFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.inlineResultsFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.moveCaretFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    // Passes comp through. The send mode contributes its tag, 0 or 1.
                    num = -1640531527 + (this.sendMode.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.startupScriptText == null ? 0 : this.startupScriptText.GetHashCode()) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.scriptDebuggingFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.sessionArgumentsText == null ? 0 : this.sessionArgumentsText.GetHashCode()) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + ((this.replaceBuiltInFlag ? 1 : 0) + ((num << 6) + (num >> 2)));
                    return num;
                }
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so this and the structural overload return the
            /// same hash.
            /// </summary>
            public sealed override int GetHashCode() { return ((System.Collections.IStructuralEquatable)this).GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// as turns an argument of another type into null, which the typed overload then
            /// reports as unequal.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                Values objTyped = obj as Values;
                return this.Equals(objTyped, comp);
            }

            /// <summary>
            /// Checks the first five fields in declaration order and stops at the first mismatch.
            /// Settings.equalsRest decides the remaining fields.
            /// </summary>
            public bool Equals(Values obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null) return obj == null;
                if (this == obj) return true;
                if (obj == null) return false;
                if (this.replaceBuiltInFlag == obj.replaceBuiltInFlag)
                {
                    // string.Equals is ordinal and case-sensitive here, and two null strings count
                    // as equal.
                    if (string.Equals(this.sessionArgumentsText, obj.sessionArgumentsText))
                    {
                        if (this.scriptDebuggingFlag == obj.scriptDebuggingFlag)
                        {
                            if (string.Equals(this.startupScriptText, obj.startupScriptText))
                            {
                                if (this.sendMode.Equals(obj.sendMode, comp))
                                {
                                    return Settings.equalsRest(this, obj, null);
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }

            /// <summary>
            /// Compares all fourteen fields directly, in declaration order, and returns false at
            /// the first difference. No comparer is involved, so the send mode uses its own Equals.
            /// </summary>
            public bool Equals(Values obj)
            {
                if (this == obj) return true;
                if (this == null || obj == null) return false;
                if (this.replaceBuiltInFlag == obj.replaceBuiltInFlag)
                {
                    if (string.Equals(this.sessionArgumentsText, obj.sessionArgumentsText))
                    {
                        if (this.scriptDebuggingFlag == obj.scriptDebuggingFlag)
                        {
                            if (string.Equals(this.startupScriptText, obj.startupScriptText))
                            {
                                if (this.sendMode.Equals(obj.sendMode))
                                {
                                    if (this.moveCaretFlag == obj.moveCaretFlag)
                                    {
                                        if (this.inlineResultsFlag == obj.inlineResultsFlag)
                                        {
                                            if (this.enterRunsFlag == obj.enterRunsFlag)
                                            {
                                                if (this.showTimingsFlag == obj.showTimingsFlag)
                                                {
                                                    // Exact int equality, so limits of 100 and 101 make
                                                    // two different snapshots.
                                                    if (this.maxOutputCount == obj.maxOutputCount)
                                                    {
                                                        if (this.keepTranscriptFlag == obj.keepTranscriptFlag)
                                                        {
                                                            if (this.fastResetFlag == obj.fastResetFlag)
                                                            {
                                                                if (this.scriptCellsFlag == obj.scriptCellsFlag)
                                                                {
                                                                    if (this.scriptCellKeysFlag == obj.scriptCellKeysFlag)
                                                                    {
                                                                        return true;
                                                                    }
                                                                    else
                                                                        return false;
                                                                }
                                                                else
                                                                    return false;
                                                            }
                                                            else
                                                                return false;
                                                        }
                                                        else
                                                            return false;
                                                    }
                                                    else
                                                        return false;
                                                }
                                                else
                                                    return false;
                                            }
                                            else
                                                return false;
                                        }
                                        else
                                            return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }

            /// <summary>
            /// as maps a non-Values argument to null, which the typed overload reports as unequal.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                Values objTyped = obj as Values;
                return this.Equals(objTyped);
            }
        }

        /// <summary>
        /// Orders the fields after the send mode, in declaration order; false sorts before true.
        /// </summary>
        internal static int compareRest(Values a, Values b, Microsoft.FSharp.Core.Unit unitVar)
        {
            int c = a.moveCaretFlag.CompareTo(b.moveCaretFlag);
            if (c == 0) c = a.inlineResultsFlag.CompareTo(b.inlineResultsFlag);
            if (c == 0) c = a.enterRunsFlag.CompareTo(b.enterRunsFlag);
            if (c == 0) c = a.showTimingsFlag.CompareTo(b.showTimingsFlag);
            if (c == 0) c = a.maxOutputCount.CompareTo(b.maxOutputCount);
            if (c == 0) c = a.keepTranscriptFlag.CompareTo(b.keepTranscriptFlag);
            if (c == 0) c = a.fastResetFlag.CompareTo(b.fastResetFlag);
            if (c == 0) c = a.scriptCellsFlag.CompareTo(b.scriptCellsFlag);
            if (c == 0) c = a.scriptCellKeysFlag.CompareTo(b.scriptCellKeysFlag);
            return c;
        }

        internal static bool equalsRest(Values a, Values b, Microsoft.FSharp.Core.Unit unitVar)
        {
            return compareRest(a, b, unitVar) == 0;
        }

        // Tokenize a line of text into a command-line: split on whitespace, but
        // treat "..." as a quoted segment. Doesn't handle escapes or single quotes.
        public static string[] splitArguments(string line)
        {
            // Null, empty or all-whitespace input returns an empty array, not one empty argument.
            if (string.IsNullOrWhiteSpace(line))
                return Array.Empty<string>();

            var args = new List<string>();
            var current = new StringBuilder();
            bool inQuotes = false;
            // Tracks whether an argument has started, separately from current's length. That way a
            // pair of quotes with nothing between them still yields an argument: the input ""
            // gives one element, the empty string.
            bool hasArg = false;
            var chars = line.ToCharArray();

            // For example, -r "my lib.dll" --x gives three arguments: -r, my lib.dll and --x.
            for (int i = 0; i < chars.Length; i++)
            {
                char ch = chars[i];
                if (ch == '"')
                {
                    // Quote marks are dropped and only switch the mode, so quoting can open and
                    // close in the middle of a word: ab"c d"e becomes the single argument abc de.
                    inQuotes = !inQuotes;
                    hasArg = true;
                }
                else if (char.IsWhiteSpace(ch) && !inQuotes)
                {
                    // A run of whitespace outside quotes ends at most one argument, because hasArg
                    // is cleared after the first space. So "a   b" gives a and b, with no empty
                    // entries.
                    if (hasArg)
                    {
                        args.Add(current.ToString());
                        current.Clear();
                        hasArg = false;
                    }
                }
                else
                {
                    // Inside quotes, whitespace also reaches this branch and is kept in the
                    // argument.
                    current.Append(ch);
                    hasArg = true;
                }
            }

            // Flushes the last argument. An unclosed quote leaves inQuotes true, so everything
            // after it, spaces included, ends up in this final argument: a "b c gives a and b c.
            if (hasArg)
                args.Add(current.ToString());

            return args.ToArray();
        }
    }
}
