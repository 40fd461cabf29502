/*
 * Shows an ImageSource full screen, and hides it again.
 */
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Core.Interfaces;

public interface IFullScreenImageViewer {
    void Show(ImageSource imageSource);
    void Hide();
}
