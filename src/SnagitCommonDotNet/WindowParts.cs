/*
 * Supplies the helpers that each dialog here builds its content with. Panel sets the window's
 * title and sizing and installs a padded stack panel. The Add methods then append wrapped text,
 * browser links and a cancel button to that panel in call order, so Panel has to be called first.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace SnagitCommonDotNet {
    // The plain parts that the windows are built of.
    internal static class WindowParts {
        internal static StackPanel Panel(Window window, string title) {
            window.Title = title;
            // Sizing to content lets the window grow with however many parts are added.
            window.SizeToContent = SizeToContent.WidthAndHeight;
            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            window.Content = panel;
            return panel;
        }

        internal static void AddText(StackPanel panel, string text) {
            panel.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) });
        }

        // A link opens its address in the browser.
        internal static TextBlock AddLink(StackPanel panel, string text, string address) {
            Hyperlink link = new Hyperlink(new Run(text));
            // Each link captures its own address and passes it to Process.Start only when clicked.
            link.Click += (sender, args) => Process.Start(address);
            TextBlock block = new TextBlock(link) { Margin = new Thickness(0, 0, 0, 6) };
            panel.Children.Add(block);
            return block;
        }

        internal static void AddCloseButton(StackPanel panel, Window window) {
            // IsCancel lets the Escape key trigger this button as well as a click.
            Button close = new Button { Content = "Close", IsCancel = true, HorizontalAlignment = HorizontalAlignment.Right, Padding = new Thickness(12, 2, 12, 2) };
            close.Click += (sender, args) => window.Close();
            panel.Children.Add(close);
        }
    }
}
