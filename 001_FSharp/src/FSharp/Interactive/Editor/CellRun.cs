/*
 * Defines the five run modes as shared singleton values that are compared, ordered and hashed only
 * by their tag, plus a mutable record holding one run's tracking span, session, code text, cell
 * and generation. CellRunRecord.Watch attaches a callback to a cell's change event and keeps the
 * returned subscription handle. Stop disposes that handle and clears it. Watch calls Stop first,
 * so a record holds at most one live subscription at a time.
 */
namespace FSharp.Interactive.Editor
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::Microsoft.VisualStudio.Text;
    using global::Microsoft.FSharp.Core;

    /// <summary>
    /// A union of five cases with no fields. Each case has one shared instance, so the tag alone
    /// carries identity, order and hash.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class CellRun : global::System.IEquatable<CellRun>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CellRun>, global::System.IComparable, global::System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CellRun _unique_One = new CellRun(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CellRun _unique_OneAndNext = new CellRun(1);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CellRun _unique_ToHere = new CellRun(2);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CellRun _unique_All = new CellRun(3);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CellRun _unique_Debug = new CellRun(4);

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::FSharp.Interactive.Editor.CellRun))]
        [DebuggerNonUserCode]
        internal CellRun(int _tag) { this._tag = _tag; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static CellRun One { get { return _unique_One; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsOne { get { return (_tag == 0); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static CellRun OneAndNext { get { return _unique_OneAndNext; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsOneAndNext { get { return (_tag == 1); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        public static CellRun ToHere { get { return _unique_ToHere; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsToHere { get { return (_tag == 2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        public static CellRun All { get { return _unique_All; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAll { get { return (_tag == 3); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        [DebuggerNonUserCode]
        public static CellRun Debug { get { return _unique_Debug; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsDebug { get { return (_tag == 4); } }

        /// <summary>
        /// Exposes the case index, for example 2 for ToHere, so callers can switch on an integer.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag { get { return this._tag; } }

        /// <summary>
        /// Debugger display text, produced with F# structured printing of the case.
        /// </summary>
        [DebuggerNonUserCode]
        [SpecialName]
        internal object __DebugDisplay() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<CellRun,string>,Unit,string,string,string>("%+0.8A")).Invoke(this); }

        /// <summary>
        /// Formats with %+A, which yields the case name, for example ToHere.
        /// </summary>
        public override string ToString() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<CellRun,string>,Unit,string,string,CellRun>("%+A")).Invoke(this); }
        /// <summary>
        /// Orders cases by declaration, returning the difference of the tags: One compared with All
        /// gives 0 minus 3, which is -3. Any case compared with a null argument returns 1.
        /// </summary>
        public int CompareTo(CellRun obj) {
            if (this == null) {
                return obj == null ? 0 : -1;
            }
            else {
                if (obj == null)
                {
                    return 1;
                }
                else {
                    var tmp1 = this._tag;
                    var tmp2 = obj._tag;
                    return tmp1 == tmp2 ? 0 : tmp1 - tmp2;
                }
            }
        }

        /// <summary>
        /// Casts the argument, so an object that is not a CellRun throws InvalidCastException
        /// instead of returning a result.
        /// </summary>
        public int CompareTo(object obj) { return this.CompareTo((CellRun) obj); }
        /// <summary>
        /// The comparer argument is never used, so the result always matches CompareTo(CellRun).
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            var oth = (CellRun) obj;
            if (this == null) {
                return oth == null ? 0 : -1;
            }
            else {
                if (oth == null)
                {
                    return 1;
                }
                else {
                    var tmp1 = this._tag;
                    var tmp2 = oth._tag;
                    return tmp1 == tmp2 ? 0 : tmp1 - tmp2;
                }
            }
        }

        /// <summary>
        /// The hash is the tag itself, so the five cases hash to 0 through 4 and equal cases always
        /// share a hash. The comparer is ignored.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) { return this == null ? 0 : this._tag; }
        /// <summary>
        /// Delegates to the comparer overload, which ignores its comparer, so this also returns the
        /// tag.
        /// </summary>
        public sealed override int GetHashCode() { return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }

        public bool Equals(CellRun obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null)
                {
                    return false;
                }
                else {
                    var tmp1 = this._tag;
                    var tmp2 = obj._tag;
                    return tmp1 == tmp2;
                }
            }
        }

        /// <summary>
        /// Returns false for any object that is not a CellRun, null included.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) { if (obj is CellRun tmp) {return this.Equals(tmp, comp); } return false; }

        /// <summary>
        /// Two cases are equal exactly when their tags match.
        /// </summary>
        public bool Equals(CellRun obj)
        {
            if (this == null) {
                return obj == null;
            }
            else {
                if (obj == null)
                {
                    return false;
                }
                else {
                    var tmp1 = this._tag;
                    var tmp2 = obj._tag;
                    return tmp1 == tmp2;
                }
            }
        }

        public sealed override bool Equals(object obj) { if (obj is CellRun tmp) {return this.Equals(tmp); } return false; }
    }

    /// <summary>
    /// Bookkeeping for one run. Span, Session and Code can only be set through their internal
    /// fields, while Cell, Generation and Subscription can be reassigned through public setters.
    /// </summary>
    [Serializable]
    [AllowNullLiteral]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public class CellRunRecord
    {
        /// <summary>
        /// A new run has no generation yet (-1): it gets its session's when its cell finishes.
        /// </summary>
        public CellRunRecord(ITrackingSpan span, SessionManager session, Cell cell, string code)
        {
            this.span = span;
            this.session = session;
            this.currentCell = cell;
            this.code = code;
            this.generationNumber = -1;
        }

        /// <summary>
        /// Tracking span over the code that was run, so its position follows later edits to the
        /// text buffer.
        /// </summary>
        internal ITrackingSpan span;

        public ITrackingSpan Span { get { return span; } }

        internal SessionManager session;

        public SessionManager Session { get { return session; } }

        internal Cell currentCell;

        [DebuggerNonUserCode]
        public Cell Cell { get { return currentCell; } [DebuggerNonUserCode] set { currentCell = value; } }

        /// <summary>
        /// Code text for the run, held apart from Span, so reading it never touches the buffer.
        /// </summary>
        internal string code;

        public string Code { get { return code; } }

        internal int generationNumber;

        [DebuggerNonUserCode]
        public int Generation { get { return generationNumber; } [DebuggerNonUserCode] set { generationNumber = value; } }

        /// <summary>
        /// Handle of the current cell-change subscription, or null when nothing is watched. Watch
        /// sets it, and Stop disposes and clears it.
        /// </summary>
        internal IDisposable subscriptionHandle;

        [DebuggerNonUserCode]
        public IDisposable Subscription { get { return subscriptionHandle; } [DebuggerNonUserCode] set { subscriptionHandle = value; } }

        /// <summary>
        /// Builds an event from the cell's subscriber and unsubscriber delegates and subscribes
        /// changed to it. Stop later disposes the handle returned by that subscription, which
        /// detaches the callback. Calling Watch again on the same record tears down the earlier
        /// subscription first, so only the latest cell and callback stay attached.
        /// </summary>
        public void Watch(Cell cell, FSharpFunc<Unit,Unit> changed)
        {
            var tmp = this;
            // Must run before the new handle is stored. Otherwise the old handle would be
            // overwritten without being disposed, and its callback would keep firing on cell
            // changes.
            tmp.Stop();
            this.subscriptionHandle = global::Microsoft.FSharp.Control.CommonExtensions.SubscribeToObservable(global::Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<global::Microsoft.FSharp.Control.FSharpHandler<Unit>, Unit>(new global::CellBarEvents.CellBarWiring.CellChangedSubscriber(cell), new global::CellBarEvents.CellBarWiring.CellChangedUnsubscriber(cell), global::CellBarEvents.CellBarWiring.UnitHandlerFactory.Instance), changed);
            return;
        }

        public void Stop()
        {
            // A null handle means nothing is attached, so calling Stop twice, or before any Watch,
            // does nothing.
            if (subscriptionHandle == null) {
                return;
            }
            else {
                var source = subscriptionHandle;
                source.Dispose();
                {
                    // Cleared after Dispose so a later Stop or Watch never disposes the same
                    // handle a second time.
                    subscriptionHandle = null;
                    return;
                }
            }
        }
    }
}
