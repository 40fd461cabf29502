using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;


namespace LanviTix.WinUI.Common;

/// <summary>
/// Extension methods for WinUI controls.
/// </summary>
public static class WinUIControlExtensions
{
    /// <summary>
    /// Brings the specified item into view within a ListView by scrolling to it,
    /// then centers it unless it is already near the center of the viewport.
    /// </summary>
    /// <param name="listView">The ListView containing the item</param>
    /// <param name="item">The item to bring into view</param>
    public static void BringItemIntoView(this ListView listView, object item)
    {
        // A null item has no index or container to scroll to, so the call does nothing.
        if (item == null)
            return;

        // Find the panel that hosts the item containers
        var panel = listView.FindDescendant<ItemsStackPanel>();
        if (panel == null)
            return;


        var scrollViewer = listView.FindDescendant<ScrollViewer>();
        if (scrollViewer == null)
            return;

        // Find the index of the item
        int index = listView.Items.IndexOf(item);
        if (index < 0)
            return;

        // ScrollIntoView runs first so the item is realized, and the centering waits on the
        // dispatcher queue until layout has updated the visible range.
        listView.ScrollIntoView(item);
        listView.DispatcherQueue.TryEnqueue(() =>
        {

            // These indexes are read inside the queued callback, so they reflect the list after
            // ScrollIntoView has moved it.
            int firstVisibleIndex = panel.FirstVisibleIndex;
            int lastVisibleIndex = panel.LastVisibleIndex;

            // Count the visible items
            int visibleCount = (lastVisibleIndex - firstVisibleIndex) + 1;

            // Index of the item in the middle of the visible items
            int centerIndex = firstVisibleIndex + (visibleCount / 2);

            // Allow some tolerance (item is considered centered if within +/- 1 of center)
            if (Math.Abs(centerIndex - index) <= 1)
            {
                // Item is already in the center area, no need to scroll
                return;
            }

            // Calculate the position to center the item
            var avgItemHeight = panel.ActualHeight / listView.Items.Count;
            // The offset assumes equal item heights. With 100 items in a 5000-pixel panel, each is
            // 50 high, so index 40 in a 600-high viewport targets 2000 - 300 = 1700.
            var targetPosition = (index * avgItemHeight) - (scrollViewer.ViewportHeight / 2);

            // Ensure we're within scrollable bounds
            targetPosition = Math.Max(0, targetPosition);
            // Clamping keeps the offset within 0 to ScrollableHeight, so items near either end
            // stop at the edge instead of being centered.
            targetPosition = Math.Min(scrollViewer.ScrollableHeight, targetPosition);

            // Scroll to the calculated position
            scrollViewer.ChangeView(null, targetPosition, null);
        });
    }
}
