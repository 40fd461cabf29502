using System;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Blade
{
    /// <summary>
    /// Represents a dialog for managing screen overlays.
    /// </summary>
    public interface IOverlayNameDialog
    {
        /// <summary>
        /// Gets or sets the name of the overlay.
        /// </summary>
        string OverlayName { get; set; }

        /// <summary>
        /// Gets or sets the path of the overlay.
        /// </summary>
        string OverlayPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the selected file is a local <see cref="IsLocalFile"/> file.
        /// </summary>
        bool IsLocalFile { get; set; }

        /// <summary>
        /// Gets or sets the refresh interval for the source in Hours.Minutes:Seconds formatting.
        /// </summary>
        TimeSpan RefreshInterval { get; set; }

        /// <summary>
        /// Shows the content dialog asynchronously.
        /// </summary>
        /// <returns>An async operation that represents the result of the dialog.</returns>
        IAsyncOperation<ContentDialogResult> ShowAsync();
    }
}
