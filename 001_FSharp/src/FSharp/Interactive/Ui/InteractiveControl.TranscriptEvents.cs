/*
 * Connects a scripting window's view to its inputs through small F# function objects, all working
 * on one shared InteractiveHost. Each event source has an adder and a remover that subscribe or
 * unsubscribe a given delegate. A factory turns a curried sender-then-argument F# function into
 * the matching .NET delegate by way of an adapter. A handler then does the work on the host:
 * scroll events keep stickToBottom current and redraw the finder, printable text typed into the
 * document viewer goes to the input, and SessionManager cell events drive addCell, rebuild and
 * in-place view swaps. Unsubscribing only works when the remover gets the exact delegate instance
 * the adder received, because each factory call wraps the callback in a new adapter and so
 * produces a delegate that is not equal to any earlier one.
 */
namespace FSharp.Interactive.Ui
{
    using Microsoft.FSharp.Core;
    
    
    public static partial class InteractiveControl
    {
        internal sealed partial class ScrollChangedAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventHandler, global::Microsoft.FSharp.Core.Unit>
        {
            
            /// <summary>
            /// Subscribes the delegate on Viewer2. F# represents unit as null, so every
            /// unit-returning Invoke in this class ends with return null.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Controls.ScrollChangedEventHandler eventDelegate)
            {
                Viewer2.ScrollChanged += eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Mirror of ScrollChangedAdder that detaches from the viewer it was constructed with. The
        /// delegate passed in must be the same instance that was attached, or the -= does nothing.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class ScrollChangedRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventHandler, global::Microsoft.FSharp.Core.Unit>
        {
            
            /// <summary>
            /// The viewer to detach from. It is fixed at construction, so it must be the same
            /// viewer the handler was added to.
            /// </summary>
            public global::System.Windows.Controls.ScrollViewer Viewer3;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScrollChangedRemover(global::System.Windows.Controls.ScrollViewer s)
            {
                this.Viewer3 = s;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Controls.ScrollChangedEventHandler eventDelegate)
            {
                Viewer3.ScrollChanged -= eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Turns a curried F# function (sender, then args) into a plain two-argument method that a
        /// ScrollChangedEventHandler can point at. One adapter is created for each delegate the
        /// factory builds.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class ScrollChangedAdapter
        {
            
            /// <summary>
            /// The curried function taking sender and then the event args. It is called once per
            /// raised event and never replaced.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public ScrollChangedAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Delegate target. WPF calls it with both arguments at once, and it passes them on to
            /// the curried callback.
            /// </summary>
            internal void Invoke(object sender, global::System.Windows.Controls.ScrollChangedEventArgs e)
            {
                // InvokeFast applies both arguments in one call when the function supports it,
                // instead of building an intermediate partial application for the sender alone.
                global::Microsoft.FSharp.Core.FSharpFunc<object, global::System.Windows.Controls.ScrollChangedEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
        
        /// <summary>
        /// Stateless converter from a curried F# callback to a ScrollChangedEventHandler, shared
        /// through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class ScrollChangedHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.Windows.Controls.ScrollChangedEventHandler>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScrollChangedHandlerFactory()
            {
            }
            
            public override global::System.Windows.Controls.ScrollChangedEventHandler Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                // A new adapter is created on every call. Two handlers built from the same
                // callback are therefore different delegates, and each must be removed with its
                // own instance.
                return new global::System.Windows.Controls.ScrollChangedEventHandler(new ScrollChangedAdapter(callback).Invoke);
            }
            
            /// <summary>
            /// Single shared instance. The class holds no fields, so one instance serves every
            /// conversion.
            /// </summary>
            internal static readonly ScrollChangedHandlerFactory Instance = new ScrollChangedHandlerFactory();
        }
        
        /// <summary>
        /// Keeps the transcript pinned to the bottom while the user has not scrolled away from it,
        /// and redraws the finder on every scroll change.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class ScrollChangedHandler : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Controls.ScrollChangedEventArgs, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            
            /// <summary>
            /// The scroll viewer whose offsets are read and which is scrolled to the end when
            /// content grows.
            /// </summary>
            public global::System.Windows.Controls.ScrollViewer Viewer4;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScrollChangedHandler(InteractiveControl.InteractiveHost @this, global::System.Windows.Controls.ScrollViewer viewer)
            {
                this.@this = @this;
                this.Viewer4 = viewer;
            }
            
            /// <summary>
            /// Two cases, chosen by whether the content height changed. This split is what lets
            /// growing output follow the bottom without overriding a position the user chose.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Controls.ScrollChangedEventArgs e)
            {
                // A zero extent change means the offset or viewport moved without content growing,
                // for example because the user scrolled. Only then is the pinned state measured
                // again.
                if ((e.ExtentHeightChange == 0))
                {
                    // Pinned when the offset is within 4 units of the bottom, which tolerates
                    // fractional offsets. Example: ScrollableHeight 500 and VerticalOffset 497
                    // gives 497 >= 496, so the view is pinned; an offset of 400 unpins it.
                    this.@this.stickToBottom = this.Viewer4.VerticalOffset >= this.Viewer4.ScrollableHeight - 4;
                }
                else
                {
                    // Content grew. Scroll only if the view was pinned before the growth, so a
                    // user reading older output stays where they are. After ScrollToEnd the offset
                    // equals ScrollableHeight, so any later non-growth event keeps the flag true.
                    if (this.@this.stickToBottom)
                    {
                        this.Viewer4.ScrollToEnd();
                    }
                }
                // Runs for both branches, so the finder's highlights track every scroll or layout
                // change.
                this.@this.finder.redraw();
                return null;
            }
        }
        
        /// <summary>
        /// Subscribes the given handler to PreviewTextInput on the document viewer captured at
        /// construction.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class TextPreviewInputAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventHandler, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::System.Windows.Controls.FlowDocumentScrollViewer eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TextPreviewInputAdder(global::System.Windows.Controls.FlowDocumentScrollViewer eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Input.TextCompositionEventHandler eventDelegate)
            {
                this.eventTarget.PreviewTextInput += eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Counterpart to TextPreviewInputAdder. It only detaches a handler when given the same
        /// delegate instance that was attached.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class TextPreviewInputRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventHandler, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::System.Windows.Controls.FlowDocumentScrollViewer eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TextPreviewInputRemover(global::System.Windows.Controls.FlowDocumentScrollViewer eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Input.TextCompositionEventHandler eventDelegate)
            {
                this.eventTarget.PreviewTextInput -= eventDelegate;
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried F# callback (sender, then TextCompositionEventArgs) to the two-argument
        /// shape that TextCompositionEventHandler needs.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class TextCompositionAdapter
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventArgs, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public TextCompositionAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Called by WPF with the sender and args together, and passes both to the callback in
            /// one InvokeFast call.
            /// </summary>
            internal void Invoke(object sender, global::System.Windows.Input.TextCompositionEventArgs e)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<object, global::System.Windows.Input.TextCompositionEventArgs>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, e);
            }
        }
        
        /// <summary>
        /// Stateless builder of TextCompositionEventHandler delegates from curried callbacks,
        /// shared through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class TextCompositionHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventArgs, global::Microsoft.FSharp.Core.Unit>>, global::System.Windows.Input.TextCompositionEventHandler>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TextCompositionHandlerFactory()
            {
            }
            
            /// <summary>
            /// Each call wraps the callback in a fresh adapter, so the returned delegate is unique
            /// and must be kept if it is to be removed later.
            /// </summary>
            public override global::System.Windows.Input.TextCompositionEventHandler Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventArgs, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::System.Windows.Input.TextCompositionEventHandler(new TextCompositionAdapter(callback).Invoke);
            }
            
            internal static readonly TextCompositionHandlerFactory Instance = new TextCompositionHandlerFactory();
        }
        
        /// <summary>
        /// Sends typed text from the document viewer's preview event into the host's input, so
        /// keystrokes over the transcript still reach the input.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class TextInputInserter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Windows.Input.TextCompositionEventArgs, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            
            /// <summary>
            /// Acts only on text that is printable. Everything else is left for normal routing.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Windows.Input.TextCompositionEventArgs e)
            {
                // Empty text is skipped, and so is text whose first character is a control
                // character such as backspace or carriage return. Only the first character is
                // checked: "a" is inserted, "\r" passes through untouched.
                if (!string.IsNullOrEmpty(e.Text) && !char.IsControl(e.Text[0]))
                {
                    // Marking the preview event handled stops the text from going on to the
                    // viewer's own TextInput handling, so it is only inserted into the input.
                    e.Handled = true;
                    this.@this.input.Insert(e.Text);
                    return null;
                }
                return null;
            }
        }
        
        /// <summary>
        /// Subscribes a Cell handler to the cellAdded event published by the SessionManager
        /// captured at construction.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellAddedAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<Cell>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellAddedAdder(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<Cell> eventDelegate)
            {
                // Publish exposes the event side of the session's cellAdded source. AddHandler
                // registers the delegate with it.
                this.eventTarget.cellAdded.Publish.AddHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Unsubscribes from cellAdded. The delegate must be the instance that was added, since
        /// FSharpHandler removal matches delegates by equality.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellAddedRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<Cell>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellAddedRemover(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<Cell> eventDelegate)
            {
                this.eventTarget.cellAdded.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried (sender, then Cell) F# function into the two-argument method that an
        /// FSharpHandler&lt;Cell&gt; targets.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CellAddedAdapter
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public CellAddedAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Called with the sender and the added cell, and forwards both to the curried callback
            /// in one call.
            /// </summary>
            internal void Invoke(object sender, Cell args)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<object, Cell>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory that builds an FSharpHandler&lt;Cell&gt; from a curried callback,
        /// shared through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellAddedHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Control.FSharpHandler<Cell>>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellAddedHandlerFactory()
            {
            }
            
            public override global::Microsoft.FSharp.Control.FSharpHandler<Cell> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                // Each handler gets its own adapter, so every returned delegate is distinct from
                // the others.
                return new global::Microsoft.FSharp.Control.FSharpHandler<Cell>(new CellAddedAdapter(callback).Invoke);
            }
            
            internal static readonly CellAddedHandlerFactory Instance = new CellAddedHandlerFactory();
        }
        
        /// <summary>
        /// Responds to a newly added session cell by handing it to the host's addCell.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellAppender : global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            
            /// <summary>
            /// No filtering is done here. Every cell the event delivers is passed on, duplicates
            /// included.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(Cell cell)
            {
                this.@this.addCell(cell);
                return null;
            }
        }
        
        /// <summary>
        /// Subscribes a unit-argument handler to the session's cleared event.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class ClearedAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ClearedAdder(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit> eventDelegate)
            {
                // The cleared event carries no payload, so its handlers are typed over Unit.
                this.eventTarget.cleared.Publish.AddHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Detaches a handler from cleared. It must be the same delegate instance that was added.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class ClearedRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ClearedRemover(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit> eventDelegate)
            {
                this.eventTarget.cleared.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried (sender, then Unit) function to the two-argument method that an
        /// FSharpHandler&lt;Unit&gt; targets. It serves the cleared event.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class UnitEventAdapter
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public UnitEventAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// The Unit argument is passed through as given. Handlers do not use it.
            /// </summary>
            internal void Invoke(object sender, global::Microsoft.FSharp.Core.Unit args)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.Unit>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory for FSharpHandler&lt;Unit&gt; delegates, shared through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class UnitHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit>>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UnitHandlerFactory()
            {
            }
            
            /// <summary>
            /// A fresh adapter per call makes each returned delegate distinct, just like the other
            /// factories.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::Microsoft.FSharp.Control.FSharpHandler<global::Microsoft.FSharp.Core.Unit>(new UnitEventAdapter(callback).Invoke);
            }
            
            internal static readonly UnitHandlerFactory Instance = new UnitHandlerFactory();
        }
        
        /// <summary>
        /// Responds to the session being cleared by having the host rebuild its view.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class RebuildTrigger : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            
            /// <summary>
            /// Ignores the unit argument and calls rebuild once per cleared event.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unitVar0)
            {
                this.@this.rebuild();
                return null;
            }
        }
        
        /// <summary>
        /// Subscribes a handler to cellReplaced, whose payload is a pair of cells: the old one
        /// first, the new one second.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellReplacedAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellReplacedAdder(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>> eventDelegate)
            {
                this.eventTarget.cellReplaced.Publish.AddHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Detaches a handler from cellReplaced. It needs the same delegate instance that was
        /// added.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellReplacedRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellReplacedRemover(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>> eventDelegate)
            {
                this.eventTarget.cellReplaced.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried (sender, then cell pair) function into the two-argument method that an
        /// FSharpHandler&lt;Tuple&lt;Cell, Cell&gt;&gt; targets.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CellPairEventAdapter
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<Cell, Cell>, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public CellPairEventAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<Cell, Cell>, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Forwards the sender and the old/new pair unchanged. Unpacking the pair is left to
            /// the handler.
            /// </summary>
            internal void Invoke(object sender, global::System.Tuple<Cell, Cell> args)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<object, global::System.Tuple<Cell, Cell>>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        
        /// <summary>
        /// Stateless factory that builds cell-pair handlers, shared through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellPairHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<Cell, Cell>, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>>>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellPairHandlerFactory()
            {
            }
            
            public override global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<Cell, Cell>, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                return new global::Microsoft.FSharp.Control.FSharpHandler<global::System.Tuple<Cell, Cell>>(new CellPairEventAdapter(callback).Invoke);
            }
            
            internal static readonly CellPairHandlerFactory Instance = new CellPairHandlerFactory();
        }
        
        /// <summary>
        /// Swaps a replaced cell's view in place so the transcript keeps its order. It then removes
        /// the divider under restored cells if none of them remains and refreshes the stale display.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellReplacedProcessor : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<Cell, Cell>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public InteractiveControl.InteractiveHost @this;
            
            /// <summary>
            /// Order matters. Editing is ended first, then the views are swapped, then the divider
            /// is checked, and refreshStale runs last so it sees the final document and session
            /// state.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Tuple<Cell, Cell> replacement)
            {
                Cell oldCell = replacement.Item1;
                Cell newCell = replacement.Item2;
                // Compared by reference. If the cell being replaced is the one under edit, editing
                // is ended before its view is removed from the document.
                if (object.ReferenceEquals(oldCell, this.@this.editing))
                {
                    this.@this.endEdit();
                }

                CellView.CellRenderer oldView;
                // A view exists only if the old cell was rendered. A replacement for a cell that
                // has no view is treated like a new cell.
                if (this.@this.views.TryGetValue(oldCell, out oldView))
                {
                    // The new view is built before the old one is removed, because the old section
                    // must still be in the document to act as the insertion anchor.
                    CellView.CellRenderer newView = this.@this.createView(newCell);
                    global::System.Windows.Documents.BlockCollection blocks = this.@this.document.Blocks;
                    // Inserting before the old section puts the new view at the same position.
                    // Removing first would lose that position.
                    blocks.InsertBefore(oldView.section, newView.section);
                    blocks.Remove(oldView.section);
                    // Releases the old cell's entry in views once its section is out of the
                    // document, so the lookup no longer returns a detached view.
                    this.@this.dropView(oldCell);
                }
                else
                {
                    // Without an existing view there is nothing to swap, so the new cell goes
                    // through the same addCell path as an added cell.
                    this.@this.addCell(newCell);
                }

                // The divider is removed only when it exists and no cell in session.cells reports
                // restored. Exists stops at the first cell that reports restored, and an empty cell sequence
                // counts as none, so the divider goes.
                if (this.@this.dividerBlock != null
                    && !global::Microsoft.FSharp.Collections.SeqModule.Exists<Cell>(CellStaleChecker.Instance, this.@this.session.cells))
                {
                    this.@this.document.Blocks.Remove(this.@this.dividerBlock);
                    // Clearing the field after removing the block makes a later check skip
                    // removal. Removing it a second time would find the block already gone.
                    this.@this.dividerBlock = null;
                }

                // Runs on every replacement, whether or not the divider was removed.
                this.@this.refreshStale();
                return null;
            }
        }

        /// <summary>
        /// Predicate for Exists that reports a cell's restored flag. It holds no state and is shared
        /// through Instance.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellStaleChecker : global::Microsoft.FSharp.Core.FSharpFunc<Cell, bool>
        {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellStaleChecker()
            {
            }
            
            /// <summary>
            /// Reads the flag directly. The replacement handler treats a true result for any cell
            /// as the reason to keep the divider.
            /// </summary>
            public override bool Invoke(Cell cell)
            {
                return cell.restored;
            }
            
            /// <summary>
            /// One shared instance, because the predicate captures nothing.
            /// </summary>
            internal static readonly CellStaleChecker Instance = new CellStaleChecker();
        }

        /// <summary>
        /// Subscribes a Cell handler to the session's cellRemoved event.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellRemovedAdder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<Cell>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellRemovedAdder(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            /// <summary>
            /// Registers the delegate on the published cellRemoved event of the captured
            /// SessionManager.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<Cell> eventDelegate)
            {
                this.eventTarget.cellRemoved.Publish.AddHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Detaches from cellRemoved. It must be given the delegate instance that was added.
        /// </summary>
        [global::System.Serializable()]
        internal sealed class CellRemovedRemover : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.FSharpHandler<Cell>, global::Microsoft.FSharp.Core.Unit>
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public SessionManager eventTarget;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellRemovedRemover(SessionManager eventTarget)
            {
                this.eventTarget = eventTarget;
            }
            
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Control.FSharpHandler<Cell> eventDelegate)
            {
                this.eventTarget.cellRemoved.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }
        
        /// <summary>
        /// Adapts a curried (sender, then Cell) function for FSharpHandler&lt;Cell&gt; delegates.
        /// It has the same shape as CellAddedAdapter.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CellEventAdapter
        {
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>> callback;
            
            public CellEventAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            
            /// <summary>
            /// Forwards the sender and the removed cell to the curried callback in a single
            /// InvokeFast call.
            /// </summary>
            internal void Invoke(object sender, Cell args)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<object, Cell>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        
        [global::System.Serializable()]
        internal sealed partial class CellHandlerFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<Cell, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Control.FSharpHandler<Cell>>
        {
            
            /// <summary>
            /// Takes no arguments and holds no state, so one instance can build every Cell handler.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CellHandlerFactory()
            {
            }
        }
    }
}
