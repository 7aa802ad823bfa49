/*
 * Builds one reusable popup, a Popup holding a bordered TextBlock, and refills it on each Open.
 * Open shows an optional bold title and optional text on separate lines, placed under the target,
 * or at the mouse when no target is given. A click on the popup closes it, and StaysOpen = false
 * lets a click elsewhere close it too.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace AlraNex
{
    class PopupController
    {
        public Popup Popup { get; }
        public TextBlock TextBlock { get; }
        public Border Border { get; }

        public PopupController()
        {
            this.Popup = new Popup()
            {
                IsOpen = false,
                StaysOpen = false,
                AllowsTransparency = true,
                PopupAnimation = PopupAnimation.Fade,
                Focusable = true,
            };

            this.Border = new Border()
            {
                Background = Brushes.DarkBlue,
                BorderBrush = Brushes.AliceBlue,
                BorderThickness = new Thickness(1.0),
                Padding = new Thickness(4.0)
            };

            this.TextBlock = new TextBlock()
            {
                Foreground = Brushes.White
            };

            this.Popup.Child = this.Border;
            this.Border.Child = this.TextBlock;

            this.Popup.MouseDown += (object sender, MouseButtonEventArgs args) =>
            {
                Popup.IsOpen = false;
            };
        }

        public void Open(string title, string text, UIElement target = null)
        {
            // Closing first makes the later IsOpen = true reopen the popup, so it is positioned
            // again for the new target.
            Popup.IsOpen = false;
            var textBlock = this.TextBlock;
            textBlock.Inlines.Clear();
            if (!string.IsNullOrWhiteSpace(title))
            {
                textBlock.Inlines.Add(new Bold(new Run(title)));
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The line break is added only after a title, so text alone starts on the first
                // line; with neither title nor text, the popup opens empty.
                if (textBlock.Inlines.Count > 0)
                {
                    textBlock.Inlines.Add(new LineBreak());
                }
                textBlock.Inlines.Add(new Run(text));
            }
            this.Popup.PlacementTarget = target;
            this.Popup.Placement = target == null ? PlacementMode.Mouse : PlacementMode.Bottom;
            this.Popup.IsOpen = true;
        }
    }
}
