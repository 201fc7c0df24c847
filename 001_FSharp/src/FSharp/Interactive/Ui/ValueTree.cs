/*
 * Builds a WPF tree of rows for a value from the running session and fetches each member's
 * children only when the user asks. createExpanded shows a placeholder, asks Services.Expand for
 * the members under a handle, and then replaces the placeholder with one row per member. Each row
 * fetches its own children the first time it is opened, through InsertPendingChildren. A row
 * marked "more" stands for a truncated list, and clicking it replaces the row with the full set of
 * elements. Task continuations run on the synchronization context of the caller, so the entry
 * points must be called on the UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Core;

namespace FSharp.Interactive.Ui
{
    /// <summary>
    /// Tree building for structured results: each named member of a value is a row
    /// with ▸ that reads the member's children from the running session on demand.
    /// </summary>
    public static class ValueTree
    {
        /// <summary>
        /// The two session operations a tree needs: read the members of the value
        /// under an expand handle, and paste text into the input at the caret.
        /// </summary>
        public sealed class Services
        {
            /// <summary>
            /// Both delegates are set only by the constructor and are read through the Expand and
            /// Insert properties.
            /// </summary>
            internal FSharpFunc<int, Task<ValueInfo[]>> expandFunc;
            internal FSharpFunc<string, Unit> insertFunc;

            public Services(FSharpFunc<int, Task<ValueInfo[]>> expand, FSharpFunc<string, Unit> insert)
            {
                expandFunc = expand;
                insertFunc = insert;
            }

            /// <summary>Expand a handle into the children of the value it stands for.</summary>
            public FSharpFunc<int, Task<ValueInfo[]>> Expand
            {
                get { return expandFunc; }
            }

            /// <summary>
            /// Put text (e.g. an accessor expression) into the input at the
            /// caret — pasted, not executed.
            /// </summary>
            public FSharpFunc<string, Unit> Insert
            {
                get { return insertFunc; }
            }
        }

        // -- context menu: copy rather than retype; an accessor expression is not
        //    code the user wrote, so it drops into the input instead --

        internal static MenuItem menuItem(string header, Action action)
        {
            // The action runs on every click and receives none of the event arguments.
            var item = new MenuItem();
            item.Header = header;
            item.Click += (sender, e) => action();
            return item;
        }

        /// <summary>
        /// Every row gets three copy items. "Copy as F#" joins the accessor, type and value as
        /// "name: type = value", so x, int and 3 give "x: int = 3".
        /// </summary>
        internal static ContextMenu contextMenu(Services services, ValueInfo info)
        {
            var menu = new ContextMenu();
            menu.Items.Add(menuItem("Copy value", () => Controls.copyToClipboard(info.text)));
            menu.Items.Add(menuItem("Copy name", () => Controls.copyToClipboard(info.name)));
            menu.Items.Add(menuItem("Copy as F#", () => Controls.copyToClipboard(info.name + ": " + info.typeName + " = " + info.text)));
            // The insert item is left out when the accessor is empty or starts with "[". A row
            // with either kind of accessor can still be copied.
            if (!string.IsNullOrEmpty(info.name) && !info.name.StartsWith("["))
            {
                menu.Items.Add(new Separator());
                menu.Items.Add(menuItem("Insert name into input", () => services.Insert.Invoke(info.name)));
            }
            return menu;
        }

        // -- building rows --

        internal static FrameworkElement row(Services services, Panel parent, ValueInfo info)
        {
            var container = new StackPanel();
            // A positive handle means the session can expand the value. "more" entries are
            // excluded because their click replaces the row instead of toggling it.
            bool expandable = info.handle > 0 && !string.Equals(info.name, "…");
            var arrow = new TextBlock
            {
                Text = expandable ? "▸" : "",
                Width = 14d,
                Foreground = Palette.Dim,
                FontFamily = new FontFamily("Segoe UI Symbol"),
                VerticalAlignment = VerticalAlignment.Center
            };
            var text = new TextBlock
            {
                FontFamily = Palette.CodeFont,
                FontSize = Palette.CodeSize,
                TextTrimming = TextTrimming.CharacterEllipsis
            };
            // Child rows go in this panel, indented one arrow width, and it stays collapsed until
            // the first expand.
            var children = new StackPanel
            {
                Margin = new Thickness(14d, 0d, 0d, 0d),
                Visibility = Visibility.Collapsed
            };
            // A transparent background, unlike a null one, makes the whole header area receive
            // mouse clicks, not just the text.
            var header = new DockPanel { Background = Brushes.Transparent };
            // The hand cursor marks both clickable kinds: expandable rows and "more" entries.
            header.Cursor = (expandable || string.Equals(info.name, "…")) ? Cursors.Hand : Cursors.Arrow;
            DockPanel.SetDock(arrow, Dock.Left);
            header.Children.Add(arrow);
            header.Children.Add(text);
            // The tooltip shows the full accessor, type and value, which the one-line text may cut
            // off with an ellipsis.
            header.ToolTip = info.name + ": " + info.typeName + Environment.NewLine + info.text;
            header.ContextMenu = contextMenu(services, info);
            if (string.Equals(info.name, "…"))
            {
                text.Inlines.Add(new Run("… " + info.text) { Foreground = Palette.Accent });
            }
            else
            {
                text.Inlines.Add(new Run(info.name) { Foreground = Palette.Foreground });
                if (!string.IsNullOrEmpty(info.typeName))
                {
                    text.Inlines.Add(new Run(": ") { Foreground = Palette.Dim });
                    text.Inlines.Add(new Run(info.typeName) { Foreground = Palette.TypeName });
                }
                text.Inlines.Add(new Run(" = ") { Foreground = Palette.Dim });
                // The value is rendered by Controls.codeInlines rather than as a single plain run.
                text.Inlines.AddRange(Controls.codeInlines(info.text));
            }
            // This flag lives in the click handler's closure, so each row remembers on its own
            // whether its children were fetched.
            bool loaded = false;                    // children already read once
            header.MouseLeftButtonUp += (sender, e) =>
            {
                // Marking the click handled stops it from bubbling further and reaching enclosing
                // elements.
                e.Handled = true;
                if (string.Equals(info.name, "…"))
                {
                    // fully instantiate: replace this truncated entry with all its elements
                    int index = parent.Children.IndexOf(container);
                    parent.Children.Remove(container);
                    InsertPendingChildren(services, info, parent, Math.Max(0, index), () => { });
                }
                else if (expandable)
                {
                    // Collapsing only hides the fetched rows, so opening the row again shows them
                    // without another session call.
                    if (children.Visibility == Visibility.Visible)
                    {
                        children.Visibility = Visibility.Collapsed;
                        arrow.Text = "▸";
                    }
                    else
                    {
                        children.Visibility = Visibility.Visible;
                        arrow.Text = "▾";
                        // Children are fetched only once. If that fetch fails, the error text
                        // stays and later clicks do not retry.
                        if (!loaded)
                        {
                            loaded = true;
                            InsertPendingChildren(services, info, children, 0, () => { });
                        }
                    }
                }
            };
            container.Children.Add(header);
            container.Children.Add(children);
            return container;
        }

        /// <summary>One row per value, for a list of values the session already sent.</summary>
        public static StackPanel create(Services services, ValueInfo[] values)
        {
            var panel = new StackPanel();
            foreach (var info in values)
                panel.Children.Add(row(services, panel, info));
            return panel;
        }

        /// <summary>
        /// Returns the panel at once with "…" in it. The rows replace that placeholder when the
        /// Expand task completes.
        /// </summary>
        public static StackPanel createExpanded(Services services, int handle)
        {
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = "…", Foreground = Palette.Dim });
            services.Expand.Invoke(handle).ContinueWith(t =>
            {
                panel.Children.Clear();
                // A faulted or canceled fetch shows a message instead of rethrowing, so the
                // exception never reaches t.Result.
                if (t.IsFaulted || t.IsCanceled)
                {
                    panel.Children.Add(new TextBlock { Text = "Cannot show this value now. Run it again.", Foreground = Palette.Error });
                }
                else if (t.Result.Length == 0)
                {
                    panel.Children.Add(new TextBlock { Text = "(no members)", Foreground = Palette.Dim });
                }
                else
                {
                    // Each row gets this panel as its parent, so a "more" row inside it can
                    // replace itself in place.
                    foreach (var info in t.Result)
                        panel.Children.Add(row(services, panel, info));
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            return panel;
        }

        /// <summary>Put the rows of `info`'s children at `position` under `target`.</summary>
        internal static void InsertPendingChildren(Services services, ValueInfo info, Panel target, int position, Action thenDo)
        {
            // The placeholder sits at the target position until the fetch finishes.
            var pending = new TextBlock { Text = "…", Foreground = Palette.Dim, Margin = new Thickness(14d, 0d, 0d, 0d) };
            target.Children.Insert(position, pending);
            services.Expand.Invoke(info.handle).ContinueWith(t =>
            {
                target.Children.Remove(pending);
                if (t.IsFaulted || t.IsCanceled)
                {
                    // On failure the error text takes the placeholder's slot.
                    target.Children.Insert(position, new TextBlock { Text = "Cannot show this value now.", Foreground = Palette.Error });
                }
                else
                {
                    var result = t.Result;
                    // Rows are inserted one after another starting at position, which keeps their
                    // order. For example, position 5 with three results fills indices 5, 6 and 7,
                    // and the existing rows move down.
                    for (int i = 0; i < result.Length; i++)
                        target.Children.Insert(position + i, row(services, target, result[i]));
                }
                // thenDo runs after both success and failure, once the target panel has been
                // updated.
                thenDo();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
