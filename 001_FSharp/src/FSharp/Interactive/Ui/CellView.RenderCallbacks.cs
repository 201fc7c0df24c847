/*
 * Supplies the small F# function objects that connect a script cell's WPF display to its
 * behaviour. Event wiring comes in sets: functions that attach or detach a delegate on a
 * hyperlink, button or section, and factories that wrap a curried F# callback in a
 * RoutedEventHandler or MouseEventHandler through a forwarder object. Handlers that reach into the
 * shared CellRenderer open a stack frame's location, show or hide the hover actions, and flush
 * pending output. Membership predicates test whether a value id has an expanded tree, table, image
 * or chart result, and the paired builders create that element from the same ValueInfo id. Two
 * stateless singletons give diagnostics a sort key and a hint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Effects;

namespace FSharp.Interactive.Ui
{
    public static partial class CellView
    {
        /// <summary>
        /// Detaches a click delegate from the captured hyperlink and returns null, which is how F#
        /// represents unit. The delegate must be the same instance that was attached, or nothing is
        /// removed.
        /// </summary>
        [Serializable]
        internal sealed class HyperlinkClickRemover : FSharpFunc<RoutedEventHandler,Unit>  {
            public Hyperlink link;
            [DebuggerNonUserCode]
            internal HyperlinkClickRemover(Hyperlink link)
            {
                this.link=link;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate) {
                link.Click -= eventDelegate; return null;}
        }
        /// <summary>
        /// Holds a curried callback and exposes a two-argument method with the RoutedEventHandler
        /// shape, so a delegate can be bound to it. Each call applies the callback to the sender
        /// first and then to the event args.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class RoutedEventForwarder  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback;
            public RoutedEventForwarder(FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback)
            {
                this.callback=callback;
            }
            internal void Invoke(object sender,RoutedEventArgs e) {
                FSharpFunc<object,RoutedEventArgs>.InvokeFast(callback,sender,e);}
        }
        /// <summary>
        /// Turns a curried callback into a RoutedEventHandler by creating a new forwarder on every
        /// call. Two calls with the same callback give two delegates that do not compare equal, so
        /// a later detach needs the exact delegate returned here.
        /// </summary>
        [Serializable]
        internal sealed class ClickHandlerFactory : FSharpFunc<FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>>,RoutedEventHandler>  {
            [DebuggerNonUserCode]
            internal ClickHandlerFactory()
            {
            }
            /// <summary>
            /// A single shared instance is enough because the factory captures no state.
            /// </summary>
            internal static readonly ClickHandlerFactory Instance=new ClickHandlerFactory( );
            public override RoutedEventHandler Invoke(FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback) {
                return new RoutedEventHandler(new RoutedEventForwarder(callback).Invoke);}
        }
        [Serializable]
        internal sealed class StackFrameClickHandler : FSharpFunc<RoutedEventArgs,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public FSharp.Interactive.Logic.Echo.StackFrame Frame;
            public override Unit Invoke(RoutedEventArgs _arg15) {
                return FSharpFunc<string, int>.InvokeFast(this.@this.services.navigateAction, Frame.PathText, Frame.LineNumber, 0);
            }
        }
        /// <summary>
        /// Attaches a delegate to the toggle button's Click event. It pairs with the remover below,
        /// which must receive the same delegate instance for the detach to take effect.
        /// </summary>
        [Serializable]
        internal sealed class AddDetailsClickHandler : FSharpFunc<RoutedEventHandler,Unit>  {
            public Button toggle;
            [DebuggerNonUserCode]
            internal AddDetailsClickHandler(Button toggle)
            {
                this.toggle=toggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate) {
                toggle.Click += eventDelegate; return null;}
        }
        [Serializable]
        internal sealed class RemoveDetailsClickHandler : FSharpFunc<RoutedEventHandler,Unit>  {
            public Button toggle;
            [DebuggerNonUserCode]
            internal RemoveDetailsClickHandler(Button toggle)
            {
                this.toggle=toggle;
            }
            public override Unit Invoke(RoutedEventHandler eventDelegate) {
                toggle.Click -= eventDelegate; return null;}
        }
        /// <summary>
        /// Has the same forwarding behaviour as RoutedEventForwarder, as a separate type used by
        /// the factory that follows.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class ActionRoutedForwarder  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback;
            public ActionRoutedForwarder(FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback)
            {
                this.callback=callback;
            }
            internal void Invoke(object sender,RoutedEventArgs e) {
                FSharpFunc<object,RoutedEventArgs>.InvokeFast(callback,sender,e);}
        }
        /// <summary>
        /// Wraps a curried callback in a RoutedEventHandler through a new ActionRoutedForwarder on
        /// each call. The type is stateless, so it is used through the shared instance.
        /// </summary>
        [Serializable]
        internal sealed class ActionRoutedHandlerFactory : FSharpFunc<FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>>,RoutedEventHandler>  {
            [DebuggerNonUserCode]
            internal ActionRoutedHandlerFactory()
            {
            }
            internal static readonly ActionRoutedHandlerFactory Instance=new ActionRoutedHandlerFactory( );
            public override RoutedEventHandler Invoke(FSharpFunc<object,FSharpFunc<RoutedEventArgs,Unit>> callback) {
                return new RoutedEventHandler(new ActionRoutedForwarder(callback).Invoke);}
        }
        /// <summary>
        /// Click action that opens and closes the details text box and keeps the button caption in
        /// step with it. Both controls are captured at construction, so one handler serves exactly
        /// one details box.
        /// </summary>
        [Serializable]
        internal sealed class DetailsToggleHandler : FSharpFunc<RoutedEventArgs,Unit>  {
            public TextBox details;
            public Button toggle;
            [DebuggerNonUserCode]
            internal DetailsToggleHandler(TextBox details,Button toggle)
            {
                this.details=details;
                this.toggle=toggle;
            }
            public override Unit Invoke(RoutedEventArgs _arg16) {
                // Any state other than Visible, including Hidden, counts as closed, so a click on
                // a Hidden box opens it.
                var show = details.Visibility != Visibility.Visible;
                // Closing uses Collapsed rather than Hidden, so the details box gives up its
                // layout space and the cell shrinks.
                details.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
                // The caption arrow shows the new state: it points down when the box is open and
                // right when it is closed.
                toggle.Content = show ? "▾ Details and stack trace" : "▸ Details and stack trace";
                return null;
            }
        }
        /// <summary>
        /// Predicate that selects the ValueInfo whose name equals the echo item's ValueNameBody.
        /// The comparison is ordinal and case-sensitive, so "x" does not match "X". Two null names
        /// count as equal.
        /// </summary>
        [Serializable]
        internal sealed class MatchEchoValueFilter : FSharpFunc<FSharp.Interactive.Protocol.ValueInfo,bool>  {
            public FSharp.Interactive.Logic.Echo.EchoItem item;
            [DebuggerNonUserCode]
            internal MatchEchoValueFilter(FSharp.Interactive.Logic.Echo.EchoItem item)
            {
                this.item=item;
            }
            public override bool Invoke(FSharp.Interactive.Protocol.ValueInfo v) {
                return string.Equals(v.name,item.ValueNameBody);}
        }
        /// <summary>
        /// Predicate over value ids that is true when the captured dictionary has an entry for the
        /// id. Only membership is checked: the stored ValueInfo array is not inspected, so an id
        /// mapped to an empty array still passes.
        /// </summary>
        [Serializable]
        internal sealed class ExpandedItemsLookup : FSharpFunc<int,bool>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Dictionary<int,FSharp.Interactive.Protocol.ValueInfo[]> objectArg;
            [DebuggerNonUserCode]
            internal ExpandedItemsLookup(Dictionary<int,FSharp.Interactive.Protocol.ValueInfo[]> objectArg)
            {
                this.objectArg=objectArg;
            }
            public override bool Invoke(int key) {
                return objectArg.ContainsKey(key);}
        }
        /// <summary>
        /// Builds the expanded tree element for the captured value by passing its handle to
        /// ValueTree.createExpanded together with the services' values tree.
        /// </summary>
        [Serializable]
        internal sealed class ExpandedValueTreeBuilder : FSharpFunc<Unit,FrameworkElement>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public FSharp.Interactive.Protocol.ValueInfo Info;
            public override FrameworkElement Invoke(Unit unitVar0) {
                return ValueTree.createExpanded(this.@this.services.valuesTree, Info.handle);}
        }
        /// <summary>
        /// Performs the same membership test as ExpandedItemsLookup, for table results keyed by
        /// value id.
        /// </summary>
        [Serializable]
        internal sealed class TableResultContainsKey : FSharpFunc<int,bool>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Dictionary<int,FSharp.Interactive.Protocol.TableResult> objectArg;
            [DebuggerNonUserCode]
            internal TableResultContainsKey(Dictionary<int,FSharp.Interactive.Protocol.TableResult> objectArg)
            {
                this.objectArg=objectArg;
            }
            public override bool Invoke(int key) {
                return objectArg.ContainsKey(key);}
        }
        /// <summary>
        /// Creates the table element by calling the context's table function with the value's handle.
        /// The membership test above indicates whether a table result exists for that id.
        /// </summary>
        [Serializable]
        internal sealed class TableBuilder : FSharpFunc<Unit,FrameworkElement>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public FSharp.Interactive.Protocol.ValueInfo Info;
            public override FrameworkElement Invoke(Unit unitVar0) {
                return this.@this.table(Info.handle);}
        }
        /// <summary>
        /// Performs the same membership test for image results keyed by value id.
        /// </summary>
        [Serializable]
        internal sealed class ImageResultContainsKey : FSharpFunc<int,bool>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Dictionary<int,FSharp.Interactive.Protocol.ImageResult> objectArg;
            [DebuggerNonUserCode]
            internal ImageResultContainsKey(Dictionary<int,FSharp.Interactive.Protocol.ImageResult> objectArg)
            {
                this.objectArg=objectArg;
            }
            public override bool Invoke(int key) {
                return objectArg.ContainsKey(key);}
        }
        /// <summary>
        /// Creates the picture element by calling the context's picture function with the value's
        /// handle.
        /// </summary>
        [Serializable]
        internal sealed class PictureBuilder : FSharpFunc<Unit,FrameworkElement>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public FSharp.Interactive.Protocol.ValueInfo Info;
            public override FrameworkElement Invoke(Unit unitVar0) {
                return this.@this.picture(Info.handle);}
        }
        /// <summary>
        /// Performs the same membership test for chart results keyed by value id.
        /// </summary>
        [Serializable]
        internal sealed class ChartResultContainsKey : FSharpFunc<int,bool>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Dictionary<int,FSharp.Interactive.Protocol.ChartResult> objectArg;
            [DebuggerNonUserCode]
            internal ChartResultContainsKey(Dictionary<int,FSharp.Interactive.Protocol.ChartResult> objectArg)
            {
                this.objectArg=objectArg;
            }
            public override bool Invoke(int key) {
                return objectArg.ContainsKey(key);}
        }
        /// <summary>
        /// Creates the chart element by calling the context's chart function with the value's handle.
        /// </summary>
        [Serializable]
        internal sealed class ChartBuilder : FSharpFunc<Unit,FrameworkElement>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public FSharp.Interactive.Protocol.ValueInfo Info;
            public override FrameworkElement Invoke(Unit unitVar0) {
                return this.@this.chart(Info.handle);}
        }
        /// <summary>
        /// Sort key for diagnostics that places errors before everything else. It is stateless and
        /// is used through the shared instance.
        /// </summary>
        [Serializable]
        internal sealed class DiagnosticLineKey : FSharpFunc<FSharp.Interactive.Protocol.Diagnostic,int>  {
            [DebuggerNonUserCode]
            internal DiagnosticLineKey()
            {
            }
            internal static readonly DiagnosticLineKey Instance=new DiagnosticLineKey( );
            public override int Invoke(FSharp.Interactive.Protocol.Diagnostic d) {
                // The comparison is ordinal and case-sensitive: "error" maps to 0, while "Error",
                // "warning" or a null severity all map to 1. With a stable sort, the sequence
                // warning, error, info becomes error, warning, info.
                if (string.Equals(d.severity,"error")) {return 0;}
                else {return 1;}
            }
        }
        /// <summary>
        /// Returns the option from Hints.forMessage unchanged. The result depends only on the
        /// message text, not on severity or position.
        /// </summary>
        [Serializable]
        internal sealed class DiagnosticHintLookup : FSharpFunc<FSharp.Interactive.Protocol.Diagnostic,FSharpOption<string>>  {
            [DebuggerNonUserCode]
            internal DiagnosticHintLookup()
            {
            }
            internal static readonly DiagnosticHintLookup Instance=new DiagnosticHintLookup( );
            public override FSharpOption<string> Invoke(FSharp.Interactive.Protocol.Diagnostic d) {
                return FSharp.Interactive.Logic.Hints.forMessage(d.message);}
        }
        /// <summary>
        /// Uses reference equality, not value equality. It is true only when the section's parent
        /// is the very same object as the context's section, so sections nested deeper than one
        /// level fail the check.
        /// </summary>
        [Serializable]
        internal sealed class SectionOwnerCheck : FSharpFunc<Section,bool>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public override bool Invoke(Section s) {
                return object.ReferenceEquals(s.Parent, this.@this.section);
            }
        }
        /// <summary>
        /// Attaches a MouseEventHandler to the captured section's MouseEnter event. The
        /// unsubscriber below must receive the same delegate instance to detach it.
        /// </summary>
        [Serializable]
        internal sealed class MouseEnterSubscriber : FSharpFunc<MouseEventHandler,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Section eventTarget;
            [DebuggerNonUserCode]
            internal MouseEnterSubscriber(Section eventTarget)
            {
                this.eventTarget=eventTarget;
            }
            public override Unit Invoke(MouseEventHandler eventDelegate) {
                eventTarget.MouseEnter += eventDelegate; return null;}
        }
        /// <summary>
        /// Detaches a MouseEnter delegate from the captured section. A delegate that was never
        /// attached is ignored.
        /// </summary>
        [Serializable]
        internal sealed class MouseEnterUnsubscriber : FSharpFunc<MouseEventHandler,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Section eventTarget;
            [DebuggerNonUserCode]
            internal MouseEnterUnsubscriber(Section eventTarget)
            {
                this.eventTarget=eventTarget;
            }
            public override Unit Invoke(MouseEventHandler eventDelegate) {
                eventTarget.MouseEnter -= eventDelegate; return null;}
        }
        /// <summary>
        /// Adapts a curried mouse callback to the MouseEventHandler signature, applying it to the
        /// sender and then to the args.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseEnterForwarder  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback;
            public MouseEnterForwarder(FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback)
            {
                this.callback=callback;
            }
            internal void Invoke(object sender,MouseEventArgs e) {
                FSharpFunc<object,MouseEventArgs>.InvokeFast(callback,sender,e);}
        }
        /// <summary>
        /// Wraps a curried mouse callback in a MouseEventHandler through a new MouseEnterForwarder
        /// on each call.
        /// </summary>
        [Serializable]
        internal sealed class MouseEnterHandlerFactory : FSharpFunc<FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>>,MouseEventHandler>  {
            [DebuggerNonUserCode]
            internal MouseEnterHandlerFactory()
            {
            }
            internal static readonly MouseEnterHandlerFactory Instance=new MouseEnterHandlerFactory( );
            public override MouseEventHandler Invoke(FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback) {
                return new MouseEventHandler(new MouseEnterForwarder(callback).Invoke);}
        }
        /// <summary>
        /// On mouse enter, makes the context's actions panel visible. The event args are ignored.
        /// </summary>
        [Serializable]
        internal sealed class ActionsShower : FSharpFunc<MouseEventArgs,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public override Unit Invoke(MouseEventArgs _arg17) {
                this.@this.actions.Visibility = Visibility.Visible;
                return null;
            }
        }
        /// <summary>
        /// Attaches a MouseEventHandler to the captured section's MouseLeave event. It pairs with
        /// the unsubscriber below.
        /// </summary>
        [Serializable]
        internal sealed class MouseLeaveSubscriber : FSharpFunc<MouseEventHandler,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Section eventTarget;
            [DebuggerNonUserCode]
            internal MouseLeaveSubscriber(Section eventTarget)
            {
                this.eventTarget=eventTarget;
            }
            public override Unit Invoke(MouseEventHandler eventDelegate) {
                eventTarget.MouseLeave += eventDelegate; return null;}
        }
        /// <summary>
        /// Detaches a MouseLeave delegate from the captured section. This needs the same instance
        /// that was attached.
        /// </summary>
        [Serializable]
        internal sealed class MouseLeaveUnsubscriber : FSharpFunc<MouseEventHandler,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Section eventTarget;
            [DebuggerNonUserCode]
            internal MouseLeaveUnsubscriber(Section eventTarget)
            {
                this.eventTarget=eventTarget;
            }
            public override Unit Invoke(MouseEventHandler eventDelegate) {
                eventTarget.MouseLeave -= eventDelegate; return null;}
        }
        /// <summary>
        /// Has the same adapter behaviour as MouseEnterForwarder, as a separate type used by the
        /// factory that follows.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class MouseLeaveForwarder  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback;
            public MouseLeaveForwarder(FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback)
            {
                this.callback=callback;
            }
            internal void Invoke(object sender,MouseEventArgs e) {
                FSharpFunc<object,MouseEventArgs>.InvokeFast(callback,sender,e);}
        }
        /// <summary>
        /// Wraps a curried mouse callback in a MouseEventHandler through a new MouseLeaveForwarder
        /// on each call.
        /// </summary>
        [Serializable]
        internal sealed class MouseLeaveHandlerFactory : FSharpFunc<FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>>,MouseEventHandler>  {
            [DebuggerNonUserCode]
            internal MouseLeaveHandlerFactory()
            {
            }
            internal static readonly MouseLeaveHandlerFactory Instance=new MouseLeaveHandlerFactory( );
            public override MouseEventHandler Invoke(FSharpFunc<object,FSharpFunc<MouseEventArgs,Unit>> callback) {
                return new MouseEventHandler(new MouseLeaveForwarder(callback).Invoke);}
        }
        /// <summary>
        /// On mouse leave, hides the actions panel with Hidden rather than Collapsed. This keeps
        /// its layout space reserved, so hovering in and out does not shift the surrounding
        /// content.
        /// </summary>
        [Serializable]
        internal sealed class ActionsHider : FSharpFunc<MouseEventArgs,Unit>  {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CellView.CellRenderer @this;
            public override Unit Invoke(MouseEventArgs _arg18) {
                this.@this.actions.Visibility = Visibility.Hidden;
                return null;
            }
        }
        /// <summary>
        /// Parameterless action bound to one context that performs a pending output refresh when
        /// invoked.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class OutputFlusher  {
            public CellView.CellRenderer Owner;
            public OutputFlusher(CellView.CellRenderer Owner)
            {
                this.Owner=Owner;
            }
            internal void Invoke() {
                // The pending mark is cleared before rendering, so it no longer reports a refresh
                // once this one has begun. Parts are placed after rendering so that placement
                // works from the freshly rendered output.
                Owner.outputPending = false;
                Owner.renderOutput();
                Owner.placeParts();
            }
        }
    }
}
