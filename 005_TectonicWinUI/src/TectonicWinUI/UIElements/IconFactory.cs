using System;

using Microsoft.UI.Xaml.Controls;

namespace TectonicWinUI.UIElements
{
    /// <summary>
    /// Builds map marker elements with the layout offsets they need.
    /// </summary>
    public static class IconFactory
    {

        /// <summary>
        /// Creates an instance of <see cref="PerStationSelectedMarker"/> with the specified
        /// station ID and a preset margin.
        /// </summary>
        /// <param name="stationId">The station ID to be assigned to the marker's UI element.</param>
        /// <exception cref="ArgumentException">Thrown when <paramref name="stationId"/> is <see langword="null"/>
        /// or an empty string.</exception>
        public static PerStationSelectedMarker CreatePerStationUiElement(string stationId)
        {
            // Rejects missing IDs here, so the marker built below always shows its station code
            // border.
            if (string.IsNullOrEmpty(stationId))
            {
                throw new ArgumentException("Station ID cannot be null or empty.", nameof(stationId));
            }

            // The negative left margin shifts the marker 2 pixels to the left.
            return new PerStationSelectedMarker(stationId)
            { Margin = new(-2, 0, 0, 0) };
        }
    }
}
