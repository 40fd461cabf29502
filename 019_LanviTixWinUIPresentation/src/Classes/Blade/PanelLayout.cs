using Microsoft.UI.Xaml;
using System;

namespace LanviTix.WinUI.Presentation.Classes.Blade
{
    /// <summary>
    /// Panel width, drag math, and the grid columns that dock the panel beside
    /// the map. All pure functions of view state - columns, alignment, thickness,
    /// width for either side, inline and floating look.
    /// Docked left, the panel is column 0 and the map takes the remaining width,
    /// with the grabber on the panel's right edge; docked right mirrors columns,
    /// alignment, and the direction of a drag.
    /// </summary>
    public static class PanelLayout
    {
        /// Default panel width.
        public const double StandardWidthPixels = 405;
        /// Panel width while the weather chat bot is open.
        public const double WeatherChatBotWidthPixels = 600;
        /// Margin around the floating panel.
        public const double FloatingInsetPixels = 12;

        /// <summary>The panel width the open section asks for.</summary>
        public static double Width(bool isWeatherChatBotOpen) =>
            isWeatherChatBotOpen ? WeatherChatBotWidthPixels : StandardWidthPixels;

        /// <summary>
        /// The panel width: the user's dragged width when there is one, clamped to what the window
        /// offers; otherwise the open section's default.
        /// </summary>
        public static double Width(bool isWeatherChatBotOpen, double userWidthPixels, double windowWidthPixels)
        {
            var defaultWidthPixels = Width(isWeatherChatBotOpen);
            // Zero or a negative user width means no drag yet, so the section default applies
            // without clamping.
            return userWidthPixels > 0
                ? ClampWidth(userWidthPixels, defaultWidthPixels, windowWidthPixels)
                : defaultWidthPixels;
        }

        /// <summary>The most the panel can take: half the window's width.</summary>
        public static double MaxWidth(double windowWidthPixels) => windowWidthPixels / 2;

        /// <summary>Keep a resize inside [section default, half the window].</summary>
        public static double ClampWidth(double requestedPixels, double minimumPixels, double windowWidthPixels)
        {
            var maxWidthPixels = MaxWidth(windowWidthPixels);
            // On a narrow window the section default wins over the half-window cap: at window 700
            // the cap is 350, below 405, so 405 is returned and the panel can exceed half the
            // window.
            return maxWidthPixels <= minimumPixels
                ? minimumPixels
                : Math.Clamp(requestedPixels, minimumPixels, maxWidthPixels);
        }

        /// <summary>
        /// The panel's width from the pointer's x: the distance to the window
        /// edge the panel is docked to, minus the floating panel's inset
        /// (none for the inline dock). Independent of where the press landed
        /// on the grabber.
        /// </summary>
        public static double WidthFromPointer(bool isDockedLeft, bool isFloating,
            double pointerX, double windowWidthPixels)
        {
            // Docked left, the pointer x is the distance from the left edge; docked right it is
            // measured from the right, e.g. window 1600 and x 1100 give 500.
            var edge = isDockedLeft ? pointerX : windowWidthPixels - pointerX;
            // Floating subtracts the 12 pixel inset, so the same 500 becomes a 488 wide panel; the
            // inline dock keeps 500. The result is not clamped here.
            return edge - Inset(isFloating);
        }

        /// <summary>
        /// Which edge of the panel column the grabber hugs: docked left, the
        /// panel column is 0 and the seam is at its right edge.
        /// </summary>
        public static HorizontalAlignment ResizeHandleAlignment(bool isDockedLeft)
        {
            return isDockedLeft ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        /// <summary>
        /// How many columns the map takes: 1 only while the inline panel is up
        /// (whichever side); a floating panel floats over the whole-window map.
        /// </summary>
        public static int MapColumnSpan(bool isPinned, bool isPanelOpen, bool isFloating)
        {
            // Span 2 covers both columns, so the map fills the window whenever the panel is
            // closed, unpinned or floating.
            return isPinned && isPanelOpen && !isFloating ? 1 : 2;
        }

        /// <summary>
        /// The panel is docked left only when placement is activated and the setting asks for it.
        /// </summary>
        public static bool IsDockedLeft(bool isPlacementActivated, bool isDockedLeftSetting) =>
            isPlacementActivated && isDockedLeftSetting;

        /// <summary>The PANEL's grid column under the current placement: 0 left, 1 right.</summary>
        public static int PanelColumn(bool isDockedLeft) => isDockedLeft ? 0 : 1;

        /// <summary>The map region's grid column under the current placement.</summary>
        public static int MapColumn(bool isDockedLeft, bool isPinned, bool isPanelOpen, bool isFloating)
        {
            // The map moves to column 1 only when docked left with an inline panel taking column
            // 0; every other case starts it at column 0.
            return isDockedLeft && MapColumnSpan(isPinned, isPanelOpen, isFloating) == 1
                ? 1
                : 0;
        }

        /// <summary>The left column's width: the panel's column when docked left, otherwise 1* for the map.</summary>
        public static GridLength LeftColumnWidth(bool isDockedLeft, bool isFloating, double panelWidth)
        {
            // The panel column gets a fixed pixel width from ColumnWidth while the map column
            // takes the rest as 1*.
            return isDockedLeft ? new GridLength(ColumnWidth(isFloating, panelWidth)) : new GridLength(1, GridUnitType.Star);
        }

        /// <summary>The right column's width: 1* for the map when docked left, otherwise the panel's column.</summary>
        public static GridLength RightColumnWidth(bool isDockedLeft, bool isFloating, double panelWidth)
        {
            return isDockedLeft ? new GridLength(1, GridUnitType.Star) : new GridLength(ColumnWidth(isFloating, panelWidth));
        }

        /// <summary>Floating look: activated and enabled in the settings.</summary>
        public static bool IsFloating(bool isFloatingLookActivated, bool isFloatingSetting) =>
            isFloatingLookActivated && isFloatingSetting;

        /// <summary>A uniform margin gives the floating panel its inset.</summary>
        public static Thickness PanelMargin(bool isFloating) => new(Inset(isFloating));

        /// <summary>
        /// The panel column's width: the panel's width, plus the inset on
        /// both sides while floating.
        /// </summary>
        public static double ColumnWidth(bool isFloating, double panelWidth) =>
            panelWidth + Inset(isFloating) * 2;

        /// <summary>
        /// The inset is applied on both sides: a floating 405 panel needs a 429 wide column.
        /// </summary>
        private static double Inset(bool isFloating) => isFloating ? FloatingInsetPixels : 0;
    }
}
