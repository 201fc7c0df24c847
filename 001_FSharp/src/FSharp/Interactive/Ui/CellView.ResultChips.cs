/*
 * A cell's result chips and pictures. toggleChipWith builds a chip that opens and closes a block
 * under a paragraph, open from the start when asked. picture returns a placeholder panel at once
 * and fills it when the background request for its handle completes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FSharp.Interactive.Logic;
using FSharp.Interactive.Protocol;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace FSharp.Interactive.Ui;

public static partial class CellView
{
    public partial class CellRenderer
    {
        /// <summary>
        /// The argument counts mark each parameter as its own curried group for F# callers.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
        internal InlineUIContainer toggleChipWith(bool startOpen, string label, string openLabel, Paragraph after, FSharpFunc<Unit, FrameworkElement> create)
        {
            Button chip = new Button();
            chip.Content = label;
            chip.Style = (Style)services.styleOwnerElement.FindResource("Chip");
            // The slot is shared by the click handler and the initial open call, so both act on
            // the same result block.
            FSharpRef<BlockUIContainer> slot = new FSharpRef<BlockUIContainer>(null);
            CommonExtensions.AddToObservable<RoutedEventArgs>(RuntimeHelpers.CreateEvent<RoutedEventHandler, RoutedEventArgs>(new ClickSubscriber2(chip), new ClickUnsubscriber2(chip), RoutedCallbackFactory.Instance), new ToggleChipHandler(this, label, openLabel, after, create, chip, slot));
            // Opening at creation runs the same toggle step a click would.
            if (startOpen)
            {
                ToggleResultBlock(this, label, openLabel, after, create, chip, slot, null);
            }
            return new InlineUIContainer(chip)
            {
                BaselineAlignment = BaselineAlignment.Center
            };
        }

        /// <summary>
        /// Same placeholder-then-fill pattern as table, left-aligned so the loaded image is not
        /// stretched across the width.
        /// </summary>
        internal StackPanel picture(int handle)
        {
            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(8.0, 4.0, 0.0, 4.0);
            panel.HorizontalAlignment = HorizontalAlignment.Left;
            panel.Children.Add(Controls.text("…", Palette.Dim));
            services.imageAction.Invoke(handle).ContinueWith(new Action<Task<ImageResult>>(new ImageResultContinuation(panel).Invoke), TaskScheduler.FromCurrentSynchronizationContext());
            return panel;
        }
    }
}
