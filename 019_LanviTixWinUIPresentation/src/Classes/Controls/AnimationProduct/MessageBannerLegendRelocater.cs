/*
 * Keeps the legend from overlapping the message banner by raising the legend's bottom margin.
 * Banner changes, legend resizes and map size changes all go through
 * UpdateLegendV2ForMessageBanner, which merges a burst of events into one queued pass on the
 * dispatcher. That pass measures the legend relative to the banner and takes back any extra margin
 * added earlier. It then either restores the normal margin or lifts the legend by the overlap plus
 * a gap. The margin given to SetPrimaryLegendV2NormalMargin is the baseline for both outcomes.
 */
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.AnimationProduct;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Presentation.Controls.MessageBanner;
using System;
using TectonicWinUI;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Classes.Controls.AnimationProduct
{
    public class MessageBannerLegendRelocater
    {
        private readonly LegendV2 legendV2;
        private readonly MessageBanner messageBanner;
        private ILanviTixLogger? logger;
        /// <summary>
        /// Baseline margin: any bottom margin above this one counts as extra margin added for the
        /// banner. Changing it applies nothing until the next update pass.
        /// </summary>
        private Thickness _primaryLegendV2NormalMargin = new Thickness(0, 0, 0, kLegendDefaultBottomMargin);
        private const double kLegendDefaultBottomMargin = 10;
        private const double kMessageBannerLegendGap = 8;
        /// <summary>
        /// True while a pass is waiting on the dispatcher, so further events before it runs queue
        /// no additional pass.
        /// </summary>
        private bool _messageBannerLegendUpdateQueued;

        public MessageBannerLegendRelocater(
            Map map,
            LegendV2 legendV2,
            MessageBanner messageBanner,
            ILanviTixLogger? logger,
            DispatcherQueue dispatcherQueue
            )
        {
            this.legendV2 = legendV2;
            this.messageBanner = messageBanner;
            messageBanner.MessageBannerChanged += messageBanner_MessageBannerChanged;
            this.logger = logger;
            DispatcherQueue = dispatcherQueue;

            legendV2.Margin = new Thickness(0, 0, 0, kLegendDefaultBottomMargin);

            legendV2.OnLegendResize += (_, __) => UpdateLegendV2ForMessageBanner();
            map.SizeChanged += Map_SizeChanged;
        }


        public DispatcherQueue DispatcherQueue { get; }


        private void Map_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateLegendV2ForMessageBanner();
        }

        public void SetPrimaryLegendV2NormalMargin(Thickness marginValue)
        {
            _primaryLegendV2NormalMargin = marginValue;
        }

        private void messageBanner_MessageBannerChanged(object? sender, EventArgs e)
        {
            UpdateLegendV2ForMessageBanner();
        }

        private void UpdateLegendV2ForMessageBanner()
        {
            if (_messageBannerLegendUpdateQueued)
                return;

            _messageBannerLegendUpdateQueued = true;

            // With no dispatcher queue, or when enqueueing fails, the flag is cleared and the pass
            // runs at once on the calling thread.
            if (DispatcherQueue?.TryEnqueue(() =>
            {
                _messageBannerLegendUpdateQueued = false;
                UpdateLegendV2ForMessageBannerCore();
            }) != true)
            {
                _messageBannerLegendUpdateQueued = false;
                UpdateLegendV2ForMessageBannerCore();
            }
        }

        private void UpdateLegendV2ForMessageBannerCore()
        {
            try
            {
                if (legendV2 is not { } legend)
                    return;

                if (messageBanner is null || messageBanner.Visibility != Visibility.Visible)
                {
                    RestoreLegendV2NormalMargin();
                    return;
                }

                Rect? bannerRect = messageBanner.GetCurrentMessageRect();
                Rect? leyendV2RectNormal = GetLeyendV2Rect();

                if (bannerRect is null || leyendV2RectNormal is null)
                {
                    RestoreLegendV2NormalMargin();
                    return;
                }

                Thickness currentMargin = legend.Margin;
                // The measured rect already sits higher by any extra margin added earlier; adding
                // that amount back gives the legend's position at its normal margin. E.g. current
                // bottom 40 and normal 10 give extra 30, so the rect moves 30 down.
                double currentExtraBottomMargin = Math.Max(
                    0,
                    currentMargin.Bottom - _primaryLegendV2NormalMargin.Bottom);

                Rect leyendV2RectNow = new Rect(
                    leyendV2RectNormal.Value.X,
                    leyendV2RectNormal.Value.Y + currentExtraBottomMargin,
                    leyendV2RectNormal.Value.Width,
                    leyendV2RectNormal.Value.Height);

                bool rectsOverlap = RectsIntersect(bannerRect.Value, leyendV2RectNow);
                if (!rectsOverlap)
                {
                    RestoreLegendV2NormalMargin();
                    return;
                }

                // Lift needed so the legend's bottom ends kMessageBannerLegendGap above the
                // banner's top. E.g. legend bottom 500 and banner top 480 give 500 - 480 + 8 = 28.
                double requiredExtraBottomMargin = Math.Max(
                    0,
                    leyendV2RectNow.Bottom - bannerRect.Value.Top + kMessageBannerLegendGap);

                Thickness targetMargin =
                    new Thickness(
                        _primaryLegendV2NormalMargin.Left,
                        _primaryLegendV2NormalMargin.Top,
                        _primaryLegendV2NormalMargin.Right,
                        _primaryLegendV2NormalMargin.Bottom + requiredExtraBottomMargin);

                // Margins within half a pixel on every side are left alone, so a repeat pass does
                // not set Margin again.
                if (!ThicknessCloseEnough(currentMargin, targetMargin))
                {
                    legend.Margin = targetMargin;
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and not rethrown, leaving the margin as it was.
                logger?.LogException(exception);
            }
        }

        private void RestoreLegendV2NormalMargin()
        {
            if (legendV2 is not { } legend)
                return;

            if (!ThicknessCloseEnough(legend.Margin, _primaryLegendV2NormalMargin))
            {
                legend.Margin = _primaryLegendV2NormalMargin;
            }
        }

        /// <summary>
        /// Strict comparisons: rects that only touch at an edge do not count as overlapping.
        /// </summary>
        private static bool RectsIntersect(Rect first, Rect second)
        {
            return first.Left < second.Right &&
                   first.Right > second.Left &&
                   first.Top < second.Bottom &&
                   first.Bottom > second.Top;
        }

        private static bool ThicknessCloseEnough(Thickness first, Thickness second)
        {
            return DoubleCloseEnough(first.Left, second.Left) &&
                   DoubleCloseEnough(first.Top, second.Top) &&
                   DoubleCloseEnough(first.Right, second.Right) &&
                   DoubleCloseEnough(first.Bottom, second.Bottom);
        }

        private static bool DoubleCloseEnough(double first, double second)
        {
            return Math.Abs(first - second) < 0.5;
        }

        /// <summary>
        /// Returns null when the legend is hidden or unsized, the banner is missing, the
        /// transformed rect is empty, or an exception is thrown (logged).
        /// </summary>
        public Rect? GetLeyendV2Rect()
        {
            try
            {
                if (legendV2 is not { } legend)
                    return null;

                if (legend.Visibility != Visibility.Visible ||
                    legend.ActualWidth <= 0 ||
                    legend.ActualHeight <= 0 ||
                    messageBanner is null)
                {
                    return null;
                }

                // Forces a layout pass on both elements before measuring, so the transform uses
                // current positions.
                legend.UpdateLayout();
                messageBanner.UpdateLayout();

                // Bounds are taken relative to the banner element, not the window.
                GeneralTransform transform = legend.TransformToVisual(messageBanner);

                Rect rect = transform.TransformBounds(
                    new Rect(0, 0, legend.ActualWidth, legend.ActualHeight));

                if (rect.Width <= 0 || rect.Height <= 0)
                    return null;

                return rect;
            }
            catch (Exception exception)
            {
                logger?.LogException(exception);
                return null;
            }
        }
    }
}
