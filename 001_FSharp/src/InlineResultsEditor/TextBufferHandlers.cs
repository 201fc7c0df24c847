/*
 * Connects F#-style code to edits on a text buffer and lets the input classifier recolour after
 * them. The subscriber and unsubscriber attach and detach an EventHandler on the buffer's Changed
 * event. The factory adapts a curried F# callback into such a handler. The notifier raises the
 * classifier's changed event for the whole new snapshot.
 */
namespace InlineResultsEditor {

    using FSharp.Interactive.Editor;
    using Microsoft.FSharp.Core;
    using Microsoft.VisualStudio.Text;
    using Microsoft.VisualStudio.Text.Classification;
    using System;

    static class TextBufferHandlers {

        internal sealed class BufferChangedSubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit> {
            public ITextBuffer buffer;

            internal BufferChangedSubscriber(ITextBuffer buffer) {
                this.buffer = buffer;
            }

            public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate) {
                buffer.Changed += eventDelegate;
                // Null is how F# represents the unit value.
                return null;
            }
        }

        internal sealed class BufferChangedUnsubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit> {
            public ITextBuffer buffer;

            internal BufferChangedUnsubscriber(ITextBuffer buffer) {
                this.buffer = buffer;
            }

            public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate) {
                // Removal works only when given the same delegate instance that was attached.
                buffer.Changed -= eventDelegate;
                return null;
            }
        }

        internal sealed class CallbackEventHandler {
            public FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback;

            public CallbackEventHandler(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback) {
                this.callback = callback;
            }

            internal void Invoke(object sender, TextContentChangedEventArgs e) {
                // Applies the curried callback to the sender and the arguments in one call.
                FSharpFunc<object, TextContentChangedEventArgs>.InvokeFast(callback, sender, e);
            }
        }

        internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>>, EventHandler<TextContentChangedEventArgs>> {
            internal static readonly EventHandlerFactory Instance = new EventHandlerFactory();

            internal EventHandlerFactory() {
            }

            public override EventHandler<TextContentChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback) {
                // Every call wraps the callback in a new object. Two handlers made from one
                // callback are therefore different delegates, and each must be detached on its
                // own.
                return new EventHandler<TextContentChangedEventArgs>(new CallbackEventHandler(callback).Invoke);
            }
        }

        internal sealed class ClassificationChangedNotifier : FSharpFunc<TextContentChangedEventArgs, Unit> {
            public InputClassifier classifier;

            /// <summary>
            /// classifier has no constructor and must be assigned before this runs.
            /// </summary>
            public override Unit Invoke(TextContentChangedEventArgs e) {
                var snapshot = e.After;
                // The span covers the whole After snapshot, from 0 to its length, so every line is
                // reclassified and not only the edited region. The sender is passed as null.
                classifier.changed.Trigger(null, new ClassificationChangedEventArgs(new SnapshotSpan(snapshot, 0, snapshot.Length)));
                return null;
            }
        }

        internal sealed class InputClassifierFactory {
            public InputClassifierProvider provider;
            public ITextBuffer buffer;

            public InputClassifierFactory(InputClassifierProvider provider, ITextBuffer buffer) {
                this.provider = provider;
                this.buffer = buffer;
            }

            internal InputClassifier Invoke() {
                // provider.standard is read at each call, so a later change on the provider
                // reaches the classifiers created after it.
                return new InputClassifier(provider.standard, buffer);
            }
        }
    }
}
