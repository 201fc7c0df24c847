/*
 * Builds the console's input box on an editor text view and connects it to keyboard commands,
 * buffer edits and layout changes. Commands from the view reach a Filter, whose handler calls
 * InputBox.handle: Enter and the open-line commands submit through onReturn or submit, Up and Down
 * page through history, and Escape clears the box. Every buffer edit goes through
 * TextChangedHandler, which leaves history browsing, may close the completion list, restarts the
 * check timer and resizes the box. check asks the connected session over JSON-RPC for diagnostics
 * of complete code. The many small classes are function objects that carry the InputBox or an
 * editor object into these callbacks, and Close stops the timer, cancels any pending check and
 * unhooks the filter.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using FSharp.Interactive.Editor;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.ComponentModelHost;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Language.Intellisense.AsyncCompletion;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Utilities;
using Keyboard = System.Windows.Input.Keyboard;

namespace FSharp.Interactive.Ui;

public static partial class InputEditor
{
    /// <summary>
    /// File that remember reloads the entry history from and saves it back to on every recorded
    /// entry.
    /// </summary>
    public static string historyPath => g.u.Interactive.Ui.InputEditor.HistoryPath;
    /// <summary>
    /// Any exception from the editor, such as an undefined or rejected key, is swallowed, so a
    /// failed set leaves the option unchanged without telling the caller.
    /// </summary>
    internal static void SetEditorOption<T>(IEditorOptions options, EditorOptionKey<T> key, T value)
    {
        try { options.SetOptionValue(key, value); }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Returns a function that sets the option with this name to whatever value it is given, or
    /// does nothing if the option is not defined.
    /// </summary>
    internal static FSharpFunc<object, Unit> CreateOptionSetter(IEditorOptions options, string name)
    {
        return new OptionValueSetter(options, name);
    }

    /// <summary>
    /// Command filter placed in the view's command chain, so every editor command passes through
    /// handler before the rest of the editor sees it.
    /// </summary>
    [Serializable()]
    internal class Filter : IOleCommandTarget
    {
        /// <summary>
        /// Curried test of command group, then command id; true means this input box has handled
        /// the command.
        /// </summary>
        internal FSharpFunc<Guid, FSharpFunc<uint, bool>> handler;
        /// <summary>
        /// Every unhandled command and every status query goes to this target. It is used without a
        /// null check, so it must be set before the filter receives any command.
        /// </summary>
        internal IOleCommandTarget nextTarget;
        internal IOleCommandTarget Next
        {
            [DebuggerNonUserCode()]
            get => nextTarget;
            [DebuggerNonUserCode()]
            set => nextTarget = value;
        }
        /// <summary>
        /// Status queries are always forwarded, so the filter never changes which commands appear
        /// enabled.
        /// </summary>
        int IOleCommandTarget.QueryStatus(ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr pCmdText)
        {
            return nextTarget.QueryStatus(ref pguidCmdGroup, cCmds, prgCmds, pCmdText);
        }
        int IOleCommandTarget.Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
        {
            // Returning 0 (S_OK) without forwarding tells the editor the command is done, so a
            // handled key never reaches the default editor behaviour.
            if (FSharpFunc<Guid, uint>.InvokeFast(handler, pguidCmdGroup, nCmdID)) return 0;
            return nextTarget.Exec(ref pguidCmdGroup, nCmdID, nCmdexecopt, pvaIn, pvaOut);
        }
    }

    /// <summary>
    /// Function object behind CreateOptionSetter. It keeps the options and the option name so the
    /// setter can be called later with only a value.
    /// </summary>
    [Serializable()]
    sealed class OptionValueSetter : FSharpFunc<object, Unit>
    {
        public IEditorOptions options;
        public string name;
        [DebuggerNonUserCode()]
        internal OptionValueSetter(IEditorOptions options, string name)
        {
            this.options = options;
            this.name = name;
        }
        public override Unit Invoke(object value)
        {
            try
            {
                // The false argument restricts the lookup to options defined in this options
                // object itself, not in its parents. Setting an undefined name is skipped instead
                // of attempted.
                if (options.IsOptionDefined(name, false))
                    options.SetOptionValue(name, value);
            }
            catch (Exception)
            {
            }
            // F# represents unit as null, so null is the normal return value here.
            return null;
        }
    }
    /// <summary>
    /// Turns the object setter into a bool setter. The bool is boxed when it is passed on, so the
    /// named option must accept a bool value.
    /// </summary>
    [Serializable()]
    sealed class SetOptionClosure : FSharpFunc<bool, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, Unit> innerFunction;
        [DebuggerNonUserCode()]
        internal SetOptionClosure(FSharpFunc<object, Unit> innerFunction)
        {
            this.innerFunction = innerFunction;
        }
        public override Unit Invoke(bool arg10)
        {
            return innerFunction.Invoke(arg10);
        }
    }
    /// <summary>
    /// Curried factory: given an option name, it returns a bool setter for that option on the
    /// stored options object.
    /// </summary>
    [Serializable()]
    sealed class OptionSetterFactory : FSharpFunc<string, FSharpFunc<bool, Unit>>
    {
        public IEditorOptions options;
        [DebuggerNonUserCode()]
        internal OptionSetterFactory(IEditorOptions options)
        {
            this.options = options;
        }
        public override FSharpFunc<bool, Unit> Invoke(string arg00)
        {
            FSharpFunc<object, Unit> a = CreateOptionSetter(options, arg00);
            return new SetOptionClosure(a);
        }
    }
    /// <summary>
    /// Same adapter as SetOptionClosure: it passes the boxed bool to the wrapped setter.
    /// </summary>
    [Serializable()]
    sealed class SetFlagClosure : FSharpFunc<bool, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, Unit> innerFunction;
        [DebuggerNonUserCode()]
        internal SetFlagClosure(FSharpFunc<object, Unit> innerFunction)
        {
            this.innerFunction = innerFunction;
        }
        public override Unit Invoke(bool arg10)
        {
            return innerFunction.Invoke(arg10);
        }
    }
    /// <summary>
    /// Same behaviour as OptionSetterFactory; only the closure type it returns differs.
    /// </summary>
    [Serializable()]
    sealed class FlagSetterFactory : FSharpFunc<string, FSharpFunc<bool, Unit>>
    {
        public IEditorOptions options;
        [DebuggerNonUserCode()]
        internal FlagSetterFactory(IEditorOptions options)
        {
            this.options = options;
        }
        public override FSharpFunc<bool, Unit> Invoke(string arg00)
        {
            FSharpFunc<object, Unit> a = CreateOptionSetter(options, arg00);
            return new SetFlagClosure(a);
        }
    }
    /// <summary>
    /// Same adapter again: it passes a bool to the wrapped object setter.
    /// </summary>
    [Serializable()]
    sealed class SetToggleClosure : FSharpFunc<bool, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, Unit> innerFunction;
        [DebuggerNonUserCode()]
        internal SetToggleClosure(FSharpFunc<object, Unit> innerFunction)
        {
            this.innerFunction = innerFunction;
        }
        public override Unit Invoke(bool arg10)
        {
            return innerFunction.Invoke(arg10);
        }
    }
    /// <summary>
    /// Same behaviour as the other two factories, paired with SetToggleClosure.
    /// </summary>
    [Serializable()]
    sealed class ToggleSetterFactory : FSharpFunc<string, FSharpFunc<bool, Unit>>
    {
        public IEditorOptions options;
        [DebuggerNonUserCode()]
        internal ToggleSetterFactory(IEditorOptions options)
        {
            this.options = options;
        }
        public override FSharpFunc<bool, Unit> Invoke(string arg00)
        {
            FSharpFunc<object, Unit> a = CreateOptionSetter(options, arg00);
            return new SetToggleClosure(a);
        }
    }

    [Serializable()]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class InputBox
    {
        /// <summary>
        /// Receives each submitted piece of code after its double semicolon is stripped and after
        /// it has been recorded in history.
        /// </summary>
        internal FSharpFunc<string, Unit> onSubmit;
        internal IAsyncCompletionBroker completion;
        internal Microsoft.VisualStudio.Language.Intellisense.IAsyncQuickInfoBroker quickInfo;
        /// <summary>
        /// Entry history. Its position is -1 when no history entry is being browsed, and the Down
        /// key only works while it is 0 or more.
        /// </summary>
        internal FSharp.Interactive.Logic.History.HistoryNavigator history;
        internal IVsTextView viewAdapter;
        internal IWpfTextViewHost host;
        internal IWpfTextView view;
        internal TextBlock placeholder;
        internal Grid root;
        /// <summary>
        /// While true, buffer changes keep the history position; any other change resets it to -1
        /// in TextChangedHandler.
        /// </summary>
        internal bool settingText = false;
        /// <summary>
        /// Minimum number of lines the box shows even when it holds less text; never negative.
        /// </summary>
        internal int pinnedLines;
        /// <summary>
        /// Number of lines the box may grow to before it scrolls; never below 3.
        /// </summary>
        internal int availableLines;
        /// <summary>
        /// Set while a scroll-to-top callback is waiting on the dispatcher, so repeated requests
        /// queue only one.
        /// </summary>
        internal bool scrollQueued;
        internal InputErrorTagger errors;
        internal FSharpEvent<FSharpOption<string>> errorsChanged;
        internal DispatcherTimer checkTimer;
        /// <summary>
        /// Token source of the check now in flight, or null. A new check or Close cancels it first.
        /// </summary>
        internal CancellationTokenSource checking;
        /// <summary>
        /// Last error summary sent through errorsChanged; null is F# None, meaning no errors.
        /// </summary>
        internal FSharpOption<string> summary;
        internal FSharpEvent<Unit> escaped;
        internal Filter filter;

        /// <summary>
        /// An editor view on a buffer of the FSharpInteractive content type, which carries the
        /// session so the input's completion, quick info and checks ask that session's host. The
        /// placeholder lies over the view while it is empty.
        /// </summary>
        public InputBox(SessionManager session, FSharpFunc<string, Unit> onSubmit)
        {
            this.onSubmit = onSubmit;
            var model = (IComponentModel)Package.GetGlobalService(typeof(SComponentModel));
            var adapters = model.GetService<IVsEditorAdaptersFactoryService>();
            completion = model.GetService<IAsyncCompletionBroker>();
            quickInfo = model.GetService<Microsoft.VisualStudio.Language.Intellisense.IAsyncQuickInfoBroker>();
            var services = (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)Package.GetGlobalService(typeof(Microsoft.VisualStudio.OLE.Interop.IServiceProvider));
            var buffer = adapters.CreateVsTextBufferAdapter(services, model.GetService<IContentTypeRegistryService>().GetContentType(InputContentType.Name));
            buffer.InitializeContent("", 0);
            var roles = model.GetService<ITextEditorFactoryService>().CreateTextViewRoleSet(PredefinedTextViewRoles.Editable, PredefinedTextViewRoles.Interactive, PredefinedTextViewRoles.Analyzable, PredefinedTextViewRoles.Zoomable);
            viewAdapter = adapters.CreateVsTextViewAdapter(services, roles);
            viewAdapter.Initialize((IVsTextLines)buffer, IntPtr.Zero, (uint)TextViewInitFlags.VIF_HSCROLL | (uint)TextViewInitFlags.VIF_VSCROLL | (uint)TextViewInitFlags3.VIF_NO_HWND_SUPPORT,
                new[] { new INITVIEW { fSelectionMargin = 0, fWidgetMargin = 0, fVirtualSpace = 0, fDragDropMove = 1 } });
            host = adapters.GetWpfTextViewHost(viewAdapter);
            view = host.TextView;
            view.TextBuffer.Properties.AddProperty(typeof(SessionManager), session);

            // A bare box: no margins, no horizontal scrolling, long lines wrap.
            var options = view.Options;
            SetEditorOption(options, DefaultTextViewHostOptions.LineNumberMarginId, false);
            SetEditorOption(options, DefaultTextViewHostOptions.GlyphMarginId, false);
            SetEditorOption(options, DefaultTextViewHostOptions.SelectionMarginId, false);
            SetEditorOption(options, DefaultTextViewHostOptions.OutliningMarginId, false);
            SetEditorOption(options, DefaultTextViewHostOptions.ZoomControlId, false);
            SetEditorOption(options, DefaultTextViewHostOptions.HorizontalScrollBarId, false);
            SetEditorOption(options, DefaultTextViewOptions.WordWrapStyleId, WordWrapStyles.WordWrap);
            var set = new OptionSetterFactory(options);
            set.Invoke(DefaultTextViewHostOptions.ShowChangeTrackingMarginOptionName).Invoke(false);
            set.Invoke(DefaultTextViewHostOptions.ShowEnhancedScrollBarOptionName).Invoke(false);
            set.Invoke(DefaultTextViewHostOptions.ShowScrollBarAnnotationsOptionName).Invoke(false);

            placeholder = new TextBlock { Text = placeholderText(), Foreground = Palette.Dim, FontFamily = Palette.CodeFont, FontSize = Palette.CodeSize, Margin = new Thickness(4d, 3d, 0d, 0d), IsHitTestVisible = false };
            root = new Grid();
            root.Children.Add(host.HostControl);
            root.Children.Add(placeholder);

            history = new FSharp.Interactive.Logic.History.HistoryNavigator(500);
            try { history.Load(InputEditor.historyPath); } catch (Exception ex) { Log.exn("history", ex); }
            errors = InputErrorTagger.For(view.TextBuffer);
            errorsChanged = new FSharpEvent<FSharpOption<string>>();
            escaped = new FSharpEvent<Unit>();
            availableLines = 10;

            // Checks run after a pause in typing.
            checkTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500d) };
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler, EventArgs>(new TimerTickSubscriber(checkTimer), new TimerTickUnsubscriber(checkTimer), EventHandlerFactory.Instance), new CheckOnEventAction { @this = this });
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler<TextContentChangedEventArgs>, TextContentChangedEventArgs>(new TextChangedSubscriber(view.TextBuffer), new TextChangedUnsubscriber(view.TextBuffer), TextChangedHandlerFactory.Instance), new TextChangedHandler { @this = this });
            CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent<EventHandler<TextViewLayoutChangedEventArgs>, TextViewLayoutChangedEventArgs>(new LayoutChangedSubscriber(view), new LayoutChangedUnsubscriber(view), LayoutChangedHandlerFactory.Instance), new UpdateHeightOnLayoutAction { @this = this });

            // Keys reach handle before the editor.
            filter = new Filter { handler = new CommandHandlerAdapter { @this = this } };
            int _ = viewAdapter.AddCommandFilter(filter, out filter.nextTarget);
            updateHeight();
        }

        public FrameworkElement Control => root;
        public void RefreshKeyTexts() { placeholder.Text = placeholderText(); }
        /// <summary>
        /// Falls back to 16 pixels until the view reports a positive line height, for example
        /// before its first layout.
        /// </summary>
        public double LineHeight => view.LineHeight > 0d ? view.LineHeight : 16d;
        /// <summary>
        /// Negative values become 0. The height is recomputed at once.
        /// </summary>
        public int PinnedLines { get => pinnedLines; set { pinnedLines = 0 < value ? value : 0; updateHeight(); } }
        /// <summary>
        /// The height is recomputed only when the value differs from the current one; values below
        /// 3 are stored as 3.
        /// </summary>
        public int AvailableLines { get => availableLines; set { if (value != availableLines) { availableLines = 3 < value ? value : 3; updateHeight(); } } }
        /// <summary>
        /// Removes the 6 pixels of padding that updateHeight adds, then divides by the line height.
        /// For example, a height of 54 at 16 per line gives 48 / 16 = 3 lines.
        /// </summary>
        public int CurrentLines { get { var height = host.HostControl.ActualHeight - 6d; return (int)Math.Round(height / (view.LineHeight > 0d ? view.LineHeight : 16d)); } }
        public IWpfTextView View => view;
        public IVsTextView VsTextView => viewAdapter;
        public FSharp.Interactive.Logic.History.HistoryNavigator History => history;
        public string Text => text();
        public bool HasFocus => host.HostControl.IsKeyboardFocusWithin;
        public void SetText(string value) { setText(value, true); }
        public void Focus() { Keyboard.Focus(view.VisualElement); }
        /// <summary>
        /// Inserts at the caret and then gives the box keyboard focus, so typing can go on right
        /// after the inserted text.
        /// </summary>
        public void Insert(string value) { int pos = view.Caret.Position.BufferPosition.Position; view.TextBuffer.Insert(pos, value); Keyboard.Focus(view.VisualElement); }
        /// <summary>
        /// Unlike Submit, it sends the given code instead of the box's text and leaves the box's
        /// content untouched. Code that is only whitespace after stripping is ignored.
        /// </summary>
        public void Run(string code)
        {
            code = Submission.stripDoubleSemicolon(code);
            if (string.IsNullOrWhiteSpace(code)) return;
            remember(code);
            onSubmit.Invoke(code);
        }
        public void Submit() { submit(force: true); }
        public event FSharpHandler<FSharpOption<string>> ErrorsChanged { add => ((IDelegateEvent<FSharpHandler<FSharpOption<string>>>)errorsChanged.Publish).AddHandler(value); remove => ((IDelegateEvent<FSharpHandler<FSharpOption<string>>>)errorsChanged.Publish).RemoveHandler(value); }
        public IEvent<FSharpHandler<Unit>, Unit> Escaped => escaped.Publish;
        /// <summary>
        /// An empty buffer is not checked, which leaves its errors as they are.
        /// </summary>
        public void Recheck() { if (view.TextBuffer.CurrentSnapshot.Length > 0) check(); }
        public void Close()
        {
            checkTimer.Stop();
            if (checking != null) { checking.Cancel(); checking = null; }
            // Removing the filter and closing the view may throw once the view is gone; errors are
            // logged rather than thrown to the caller.
            try { int _ = viewAdapter.RemoveCommandFilter(filter); _ = viewAdapter.CloseView(); } catch (Exception ex) { Log.exn("close input", ex); }
        }

        internal void remember(string code)
        {
            // The file is loaded before each add, so the save writes the file's current entries
            // plus this one. A failed load or save is logged, and the entry is still added in
            // memory.
            try { history.Load(InputEditor.historyPath); } catch (Exception ex) { Log.exn("history", ex); }
            history.Add(code);
            try { history.Save(InputEditor.historyPath); } catch (Exception ex) { Log.exn("history", ex); }
        }
        internal string text() => view.TextBuffer.CurrentSnapshot.GetText();
        /// <summary>
        /// Replaces the whole text, keeping any history browsing going on; with caretAtEnd the
        /// caret goes after the text, else before it.
        /// </summary>
        internal void setText(string value, bool caretAtEnd)
        {
            settingText = true;
            try
            {
                var snapshot = view.TextBuffer.Replace(new Span(0, view.TextBuffer.CurrentSnapshot.Length), value);
                view.Caret.MoveTo(new SnapshotPoint(snapshot, caretAtEnd ? snapshot.Length : 0));
            }
            finally { settingText = false; }
            updateHeight();
        }
        /// <summary>
        /// The hint shown in the empty box: the key that runs the input under the current settings.
        /// </summary>
        internal string placeholderText() => "F# code · " + (Settings.current.EnterRuns ? "Enter" : "Shift+Enter") + " runs it · ↑ history";
        /// <summary>
        /// True when the first visible line does not start at the beginning of the buffer or is
        /// only partly shown, so the top of the text is hidden.
        /// </summary>
        internal bool scrolledDown(ITextViewLineCollection lines)
            => lines.FirstVisibleLine.Start.Position > 0 || lines.FirstVisibleLine.VisibilityState != Microsoft.VisualStudio.Text.Formatting.VisibilityState.FullyVisible;
        internal void showFromTop() {
            // Callers may hit this on every edit or layout; only the first request until the
            // callback runs is queued.
            if (scrollQueued) return;
            scrollQueued = true;
            // Background priority lets pending layout finish before the scroll runs.
            view.VisualElement.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(new ScrollToTopAction { @this = this }.Invoke));
        }
        internal void updateHeight()
        {
            try
            {
                var snapshot = view.TextSnapshot;
                var lines = view.TextViewLines;
                // TextViewLines may already know a change the snapshot doesn't, so take the larger count.
                int actual = Math.Max(snapshot.LineCount, lines != null && lines.FormattedSpan.Start.Position == 0 && lines.FormattedSpan.End.Position == snapshot.Length ? lines.Count : snapshot.LineCount);
                // Keeps the line count between pinnedLines and the larger of pinnedLines and
                // availableLines. For example, pinned 1, available 10 and 25 actual lines give
                // min(10, 25) = 10, and 3 actual lines give 3.
                int wanted = Math.Max(pinnedLines, Math.Min(Math.Max(pinnedLines, availableLines), actual));
                // Guarantees at least one line when pinnedLines is 0.
                int lineCount = Math.Max(1, wanted);
                double lineHeight = view.LineHeight > 0d ? view.LineHeight : 16d;
                // For example, 10 lines at 16 pixels plus 6 pixels of padding gives 166 pixels.
                double height = lineCount * lineHeight + 6d;
                // WPF's Height is NaN until it is set. The 0.5 pixel tolerance avoids setting an
                // unchanged height again, which would cause another layout pass.
                if (double.IsNaN(host.HostControl.Height) || Math.Abs(host.HostControl.Height - height) > 0.5)
                    host.HostControl.Height = height;
                // A scroll bar is needed only when the text has more lines than the box shows. For
                // example, 25 actual lines against 10 shown turns it on.
                bool scroll = actual > lineCount;
                // When all the text fits but the view is still scrolled down, for example after
                // lines were deleted, the view is scrolled back so the first line shows.
                if (!scroll && lines != null && scrolledDown(lines)) showFromTop();
                if (view.Options.GetOptionValue(DefaultTextViewHostOptions.VerticalScrollBarId) != scroll)
                    view.Options.SetOptionValue(DefaultTextViewHostOptions.VerticalScrollBarId, scroll);
                // The placeholder hint is shown only while the buffer is empty.
                placeholder.Visibility = snapshot.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex) { Log.exn("input height", ex); }
        }
        internal void report(FSharpOption<string> value)
        {
            var previous = summary;
            // Uses F# structural equality, so an equal summary string, or None after None, raises
            // no event.
            if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(value, previous)) { summary = value; errorsChanged.Trigger(value); }
        }
        internal void clearErrors()
        {
            // Clears every error mark on the buffer's current snapshot by giving the tagger an
            // empty list.
            errors.Set(errors.buffer.CurrentSnapshot, FSharpList<Tuple<int, int, bool, string>>.Empty);
            report(null);
        }
        internal void check()
        {
            // Stopping the timer keeps a pending tick from starting a second check of the same
            // text.
            checkTimer.Stop();
            // Cancels the previous request so only the latest check owns the checking field.
            if (checking != null) { checking.Cancel(); checking = null; }
            var snapshot = view.TextBuffer.CurrentSnapshot;
            string text = snapshot.GetText();
            FSharpOption<HostConnection.Connection> connection = global::FSharp.Interactive.Editor.Connection.current(view.TextBuffer);
            // Without a session connection, or while the code is incomplete, no request is made
            // and any old errors are cleared.
            if (connection == null || !Submission.isComplete(text)) { clearErrors(); return; }
            var connected = connection.Value;
            var cts = new CancellationTokenSource();
            checking = cts;
            // Sends the whole text to the session's fsi/check method with position 0, 0. The
            // continuation gets the snapshot, text and token source it was started with and runs
            // through the current synchronization context, so check must be called on the UI
            // thread.
            connected.rpc.InvokeWithParameterObjectAsync<Diagnostic[]>("fsi/check", new TextPosition(text, 0, 0), cts.Token).ContinueWith(new Action<Task<Diagnostic[]>>(new ContinueCheckAction(this, snapshot, text, cts).Invoke), TaskScheduler.FromCurrentSynchronizationContext());
        }
        internal int caretLine() => view.Caret.Position.BufferPosition.GetContainingLine().LineNumber;
        /// <summary>
        /// True while a completion list or quick-info popup is open. Arrow keys and Escape then go
        /// to the popup instead of history.
        /// </summary>
        internal bool isPopupOpen() => completion.IsCompletionActive(view) || quickInfo.IsQuickInfoActive(view);

        /// <summary>
        /// With force, the box is cleared even when it holds only whitespace; without it, such text
        /// stays. Non-blank code is recorded, then the box is cleared, then onSubmit runs.
        /// </summary>
        internal void submit(bool force)
        {
            string code = Submission.stripDoubleSemicolon(text());
            if (!string.IsNullOrWhiteSpace(code))
            {
                remember(code);
                setText("", true);
                onSubmit.Invoke(code);
            }
            else if (force) setText("", true);
        }
        /// <summary>
        /// Returns true when Enter is handled here, which stops the editor from inserting a new
        /// line.
        /// </summary>
        internal bool onReturn()
        {
            var modifiers = Keyboard.Modifiers;
            // An open completion list keeps Enter, so the editor can commit the selected item.
            if (completion.IsCompletionActive(view)) return false;
            // Ctrl+Enter always submits, whatever mode is set.
            if (modifiers.HasFlag(ModifierKeys.Control)) { submit(force: true); return true; }
            // In the EnterRuns mode, Shift+Enter inserts a new line. Enter on blank text does nothing.
            // Enter submits only when the caret is on the last line and the code is complete;
            // otherwise it inserts a new line.
            if (Settings.current.EnterRuns)
            {
                if (modifiers.HasFlag(ModifierKeys.Shift)) return false;
                var sn = view.TextSnapshot;
                string t2 = sn.GetText();
                if (string.IsNullOrWhiteSpace(t2)) return true;
                if (caretLine() == sn.LineCount - 1 && Submission.isComplete(t2)) { submit(force: false); return true; }
                return false;
            }
            // In the other mode, Shift+Enter always submits.
            if (modifiers.HasFlag(ModifierKeys.Shift)) { submit(force: true); return true; }
            var snapshot = view.TextSnapshot;
            int caret = view.Caret.Position.BufferPosition.Position;
            // The text is split at the caret, and Submission.endsWithRun decides from the part
            // before and the part after it whether plain Enter runs the code.
            string head = snapshot.GetText(0, caret);
            string tail = snapshot.GetText(caret, snapshot.Length - caret);
            if (Submission.endsWithRun(head, tail)) { submit(force: true); return true; }
            return false;
        }

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal bool handle(Guid group, uint id)
        {
            // Only commands of the VSStd2K group are handled; commands of every other group pass
            // through the filter.
            if (group != VSConstants.VSStd2K) return false;
            switch ((VSConstants.VSStd2KCmdID) (int) id) {
                case VSConstants.VSStd2KCmdID.RETURN:
                    return onReturn();
                // Both open-line commands submit, unless a completion list is open.
                case VSConstants.VSStd2KCmdID.OPENLINEABOVE:
                case VSConstants.VSStd2KCmdID.OPENLINEBELOW:
                    if (completion.IsCompletionActive(view)) return false;
                    submit(force: true); return true;
                // Up reaches history only with no popup open, the caret on the first line and no
                // selection. The current text is passed in, and the command is handled even when
                // no earlier entry exists, so the caret does not move.
                case VSConstants.VSStd2KCmdID.UP when !isPopupOpen() && caretLine() == 0 && view.Selection.IsEmpty: {
                    var value = history.Previous(text());
                    // None is null, so this test means the history returned an entry.
                    if (value is object) setText(value.Value, true);
                    return true;
                }
                // Down works only while browsing history (position 0 or more) with the caret on
                // the last line and no selection. Otherwise it moves the caret as usual.
                case VSConstants.VSStd2KCmdID.DOWN when !isPopupOpen() && 0 <= history.position && caretLine() == view.TextSnapshot.LineCount - 1 && view.Selection.IsEmpty: {
                    var value = history.Next();
                    if (value is object) setText(value.Value, true);
                    return true;
                }
                // Escape with no popup always raises escaped. If the box holds text, history
                // browsing ends, the box is cleared and the key is handled; on an empty box,
                // Escape passes on to the editor.
                case VSConstants.VSStd2KCmdID.CANCEL when !isPopupOpen(): {
                    escaped.Trigger(null);
                    if (view.TextSnapshot.Length > 0) { history.position = -1; setText("", true); return true; }
                    return false;
                }
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Continuation of check on the UI thread: marks the shown diagnostics in the snapshot that was
    /// checked and reports their summary. A check that a later one replaced shows nothing.
    /// </summary>
    [Serializable()]
    internal sealed class ContinueCheckAction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        public ITextSnapshot snapshot;
        public string text;
        public CancellationTokenSource cts;
        internal ContinueCheckAction(InputBox @this, ITextSnapshot snapshot, string text, CancellationTokenSource cts)
        {
            this.@this = @this;
            this.snapshot = snapshot;
            this.text = text;
            this.cts = cts;
        }
        internal void Invoke(Task<Diagnostic[]> task)
        {
            if (!ReferenceEquals(@this.checking, cts)) return;
            @this.checking = null;
            if (task.IsCanceled) return;
            if (task.IsFaulted) { Log.exn("check", task.Exception); return; }
            Diagnostic[] shown = Checking.shown(text, task.Result);
            var marks = new System.Collections.Generic.List<Tuple<int, int, bool, string>>();
            foreach (var d in shown)
            {
                var span = Checking.span(text, d);
                marks.Add(Tuple.Create(span.start, span.end, d.severity == "error", Checking.describe(d)));
            }
            @this.errors.Set(snapshot, ListModule.OfSeq(marks));
            @this.report(Checking.summary(shown));
        }
    }

    /// <summary>
    /// Dispatcher callback queued by showFromTop.
    /// </summary>
    [Serializable()]
    internal sealed class ScrollToTopAction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        internal void Invoke()
        {
            // The flag is cleared before the checks below, so a later request can queue again even
            // if this run returns early.
            @this.scrollQueued = false;
            try
            {
                // Nothing is scrolled once the view is closed or while it is laying out.
                if (@this.view.IsClosed || @this.view.InLayout) return;
                var snapshot = @this.view.TextSnapshot;
                var lines = @this.view.TextViewLines;
                // State is checked again because the text or scroll may have changed since the
                // callback was queued.
                if (lines != null && @this.scrolledDown(lines))
                    @this.view.DisplayTextLineContainingBufferPosition(new SnapshotPoint(snapshot, 0), 0d, ViewRelativePosition.Top);
            }
            catch (Exception ex) { Log.exn("input scroll", ex); }
        }
    }
    /// <summary>
    /// Two-argument function object that sends a Filter's command tests to InputBox.handle.
    /// </summary>
    [Serializable()]
    internal sealed class CommandHandlerAdapter : OptimizedClosures.FSharpFunc<Guid, uint, bool>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        public override bool Invoke(Guid group, uint id)
        {
            return @this.handle(group, id);
        }
    }
    /// <summary>
    /// Adds a delegate to the buffer's Changed event; TextChangedUnsubscriber removes it.
    /// </summary>
    [Serializable()]
    internal sealed class TextChangedSubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ITextBuffer eventTarget;
        [DebuggerNonUserCode()]
        internal TextChangedSubscriber(ITextBuffer eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate)
        {
            eventTarget.Changed += eventDelegate;
            return null;
        }
    }
    [Serializable()]
    internal sealed class TextChangedUnsubscriber : FSharpFunc<EventHandler<TextContentChangedEventArgs>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ITextBuffer eventTarget;
        [DebuggerNonUserCode()]
        internal TextChangedUnsubscriber(ITextBuffer eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler<TextContentChangedEventArgs> eventDelegate)
        {
            eventTarget.Changed -= eventDelegate;
            return null;
        }
    }
    /// <summary>
    /// Turns a curried F# callback of sender and event data into an EventHandler delegate method.
    /// </summary>
    [Serializable()]
    internal sealed class TextChangedHandlerWrapper
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback;
        public TextChangedHandlerWrapper(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        internal void Invoke(object sender, TextContentChangedEventArgs e)
        {
            FSharpFunc<object, TextContentChangedEventArgs>.InvokeFast(callback, sender, e);
        }
    }
    /// <summary>
    /// Builds Changed-event delegates from F# callbacks; the one shared Instance holds no state.
    /// </summary>
    [Serializable()]
    internal sealed class TextChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>>, EventHandler<TextContentChangedEventArgs>>
    {
        [DebuggerNonUserCode()]
        internal TextChangedHandlerFactory()
        {
        }
        public override EventHandler<TextContentChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextContentChangedEventArgs, Unit>> callback)
        {
            return new EventHandler<TextContentChangedEventArgs>(new TextChangedHandlerWrapper(callback).Invoke);
        }
        internal static readonly TextChangedHandlerFactory Instance = new TextChangedHandlerFactory();
    }
    [Serializable()]
    internal sealed class TextChangedHandler : FSharpFunc<TextContentChangedEventArgs, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        /// <summary>
        /// Runs on every buffer change.
        /// </summary>
        public override Unit Invoke(TextContentChangedEventArgs e)
        {
            // Any edit that does not come from setText while settingText is true ends history
            // browsing.
            if (!@this.settingText) @this.history.position = -1;
            FSharpOption<ITextChange> single = SeqModule.TryExactlyOne<ITextChange>(e.Changes);
            if (single != null)
            {
                ITextChange change = single.Value;
                // Only a single change of exactly one inserted character is treated as typing.
                if (change.NewLength == 1 && change.OldLength == 0)
                {
                    char typed = change.NewText[0];
                    // Typing a character that cannot continue a name, other than '.' or '#',
                    // closes an open completion list. For example, '(' or a space closes it, while
                    // 'a' or '.' keeps it. The dismissal is posted to the dispatcher so it runs
                    // after this change is handled.
                    if (!Lexer.isIdentifierChar(typed) && typed != '.' && typed != '#' && @this.completion.IsCompletionActive(@this.view))
                        @this.view.VisualElement.Dispatcher.BeginInvoke(new Action(new DismissCompletionAction { @this = this.@this }.Invoke), Array.Empty<object>());
                }
            }
            // Emptying the box clears errors at once instead of waiting for the timer.
            if (e.After.Length == 0)
            {
                @this.checkTimer.Stop();
                @this.clearErrors();
            }
            else
            {
                // Stopping then starting restarts the interval, so a check runs only after a pause
                // in editing.
                @this.checkTimer.Stop();
                @this.checkTimer.Start();
            }
            @this.updateHeight();
            return null;
        }
    }
    [Serializable()]
    internal sealed class DismissCompletionAction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        internal void Invoke()
        {
            // By the time this runs the session may be gone or already dismissed; both cases are
            // skipped.
            IAsyncCompletionSession session = @this.completion.GetSession(@this.view);
            if (session != null && !session.IsDismissed) session.Dismiss();
        }
    }
    /// <summary>
    /// Adds a delegate to the timer's Tick event; TimerTickUnsubscriber removes it.
    /// </summary>
    [Serializable()]
    internal sealed class TimerTickSubscriber : FSharpFunc<EventHandler, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DispatcherTimer eventTarget;
        [DebuggerNonUserCode()]
        internal TimerTickSubscriber(DispatcherTimer eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler eventDelegate)
        {
            eventTarget.Tick += eventDelegate;
            return null;
        }
    }
    [Serializable()]
    internal sealed class TimerTickUnsubscriber : FSharpFunc<EventHandler, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DispatcherTimer eventTarget;
        [DebuggerNonUserCode()]
        internal TimerTickUnsubscriber(DispatcherTimer eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler eventDelegate)
        {
            eventTarget.Tick -= eventDelegate;
            return null;
        }
    }
    /// <summary>
    /// Turns a curried F# callback of sender and event data into an EventHandler delegate method.
    /// </summary>
    [Serializable()]
    internal sealed class EventHandlerWrapper
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback;
        public EventHandlerWrapper(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        internal void Invoke(object sender, EventArgs e)
        {
            FSharpFunc<object, EventArgs>.InvokeFast(callback, sender, e);
        }
    }
    /// <summary>
    /// Builds EventHandler delegates from F# callbacks; the one shared Instance holds no state.
    /// </summary>
    [Serializable()]
    internal sealed class EventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler>
    {
        [DebuggerNonUserCode()]
        internal EventHandlerFactory()
        {
        }
        public override EventHandler Invoke(FSharpFunc<object, FSharpFunc<EventArgs, Unit>> callback)
        {
            return new EventHandler(new EventHandlerWrapper(callback).Invoke);
        }
        internal static readonly EventHandlerFactory Instance = new EventHandlerFactory();
    }
    /// <summary>
    /// Callback for plain EventArgs events that runs check. Because check stops the timer, each
    /// started timer leads to at most one check.
    /// </summary>
    [Serializable()]
    internal sealed class CheckOnEventAction : FSharpFunc<EventArgs, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        public override Unit Invoke(EventArgs _arg1)
        {
            @this.check();
            return null;
        }
    }
    /// <summary>
    /// Adds a delegate to the view's LayoutChanged event; LayoutChangedUnsubscriber removes it.
    /// </summary>
    [Serializable()]
    internal sealed class LayoutChangedSubscriber : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IWpfTextView eventTarget;
        [DebuggerNonUserCode()]
        internal LayoutChangedSubscriber(IWpfTextView eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
        {
            eventTarget.LayoutChanged += eventDelegate;
            return null;
        }
    }
    [Serializable()]
    internal sealed class LayoutChangedUnsubscriber : FSharpFunc<EventHandler<TextViewLayoutChangedEventArgs>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IWpfTextView eventTarget;
        [DebuggerNonUserCode()]
        internal LayoutChangedUnsubscriber(IWpfTextView eventTarget)
        {
            this.eventTarget = eventTarget;
        }
        public override Unit Invoke(EventHandler<TextViewLayoutChangedEventArgs> eventDelegate)
        {
            eventTarget.LayoutChanged -= eventDelegate;
            return null;
        }
    }
    /// <summary>
    /// Turns a curried F# callback of sender and layout data into a LayoutChanged delegate method.
    /// </summary>
    [Serializable()]
    internal sealed class LayoutChangedHandlerWrapper
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback;
        public LayoutChangedHandlerWrapper(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }
        internal void Invoke(object sender, TextViewLayoutChangedEventArgs e)
        {
            FSharpFunc<object, TextViewLayoutChangedEventArgs>.InvokeFast(callback, sender, e);
        }
    }
    /// <summary>
    /// Builds LayoutChanged delegates from F# callbacks; the one shared Instance holds no state.
    /// </summary>
    [Serializable()]
    internal sealed class LayoutChangedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>>, EventHandler<TextViewLayoutChangedEventArgs>>
    {
        [DebuggerNonUserCode()]
        internal LayoutChangedHandlerFactory()
        {
        }
        public override EventHandler<TextViewLayoutChangedEventArgs> Invoke(FSharpFunc<object, FSharpFunc<TextViewLayoutChangedEventArgs, Unit>> callback)
        {
            return new EventHandler<TextViewLayoutChangedEventArgs>(new LayoutChangedHandlerWrapper(callback).Invoke);
        }
        internal static readonly LayoutChangedHandlerFactory Instance = new LayoutChangedHandlerFactory();
    }
    /// <summary>
    /// Recomputes the height after each layout, when the view's formatted lines may have changed
    /// the count that updateHeight uses.
    /// </summary>
    [Serializable()]
    internal sealed class UpdateHeightOnLayoutAction : FSharpFunc<TextViewLayoutChangedEventArgs, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public InputBox @this;
        public override Unit Invoke(TextViewLayoutChangedEventArgs _arg2)
        {
            @this.updateHeight();
            return null;
        }
    }
}
