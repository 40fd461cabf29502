using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Keeps a video blade's video and chat side by side while there is room, and stacked one above the other when there is not,
/// reorganising live from the blade's measured width. Where the video is stacked, its height is capped.
/// </summary>
internal static class VideoChatBladeLayout
{
    // How little room the video gets before it and the chat are stacked instead of placed side by side.
    private const double MinimumVideoWidth = 440;

    // The width given to chat when side by side.
    private const double ChatWidth = 300;

    // The gap between the video and chat columns when they're side by side.
    private const double ColumnSpacing = 16;

    // The share of the blade's height the video takes when stacked.
    private const double StackedVideoMaxHeightRatio = 0.55;

    /// <summary>
    /// Watches the blade's own size and its chat pane's visibility, reorganising the layout accordingly.
    /// <paramref name="videoPlayer"/> is the element whose height is capped when stacked.
    /// </summary>
    public static void Attach(Grid layout, FrameworkElement videoPlayer, Grid chatPane)
    {
        // The chat pane's row in the markup is its stacked row, captured once before any
        // side-by-side move overwrites it.
        var stackedChatRow = Grid.GetRow(chatPane);

        void Reevaluate(double width, double height)
        {
            // The video's height is only capped while chat is shown and stacked.
            var chatVisible = chatPane.Visibility == Visibility.Visible;

            // Side by side needs at least 440 + 16 + 300 = 756 pixels of width, and only while
            // chat is visible.
            var sideBySide = chatVisible && width >= MinimumVideoWidth + ColumnSpacing + ChatWidth;
            // A zero height, as before the first measure, leaves the video uncapped rather than
            // capped to zero.
            videoPlayer.MaxHeight = chatVisible && !sideBySide && height > 0
                ? height * StackedVideoMaxHeightRatio
                : double.PositiveInfinity;

            // Nothing more to do if the chat pane is already in the right column.
            if (Grid.GetColumn(chatPane) == (sideBySide ? 1 : 0))
            {
                // The height cap above is still refreshed on every call, even when the columns
                // stay as they are.
                return;
            }

            layout.ColumnDefinitions[1].Width = new GridLength(sideBySide ? ChatWidth : 0);
            layout.ColumnSpacing = sideBySide ? ColumnSpacing : 0;
            Grid.SetColumn(chatPane, sideBySide ? 1 : 0);
            Grid.SetRow(chatPane, sideBySide ? 0 : stackedChatRow);
            // Side by side, chat spans every row so it runs the full height beside the video.
            Grid.SetRowSpan(chatPane, sideBySide ? layout.RowDefinitions.Count : 1);
        }

        layout.SizeChanged += (_, e) => Reevaluate(e.NewSize.Width, e.NewSize.Height);
        // Showing or hiding chat changes no size, so the current width is re-checked here.
        chatPane.RegisterPropertyChangedCallback(UIElement.VisibilityProperty,
            (_, _) => Reevaluate(layout.ActualWidth, layout.ActualHeight));
    }
}
