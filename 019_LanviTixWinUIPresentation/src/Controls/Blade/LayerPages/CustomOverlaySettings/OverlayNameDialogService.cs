/*
 * Asks the user to name a custom overlay through a dialog and returns their answer, or null if
 * they don't confirm it.
 */
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettings;

public sealed class OverlayNameDialogService : IOverlayNameDialogService
{
    private readonly IWinUISyncProvider _winUISyncProvider;

    public OverlayNameDialogService(IWinUISyncProvider winUISyncProvider)
    {
        _winUISyncProvider = winUISyncProvider;
    }

    public async Task<OverlayNameAnswer?> AskAsync(string overlayPath, string suggestedName, bool isLocalFile)
    {
        // WinUI needs a ContentDialog's XamlRoot to be set before ShowAsync is called.
        var dialog = new OverlayNameDialog
        {
            XamlRoot = _winUISyncProvider.GetXamlRoot(),
            OverlayPath = overlayPath,
            OverlayName = suggestedName,
            IsLocalFile = isLocalFile
        };

        var result = await dialog.ShowAsync();
        // The secondary button or dismissing the dialog both count as declined.
        if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return null;

        // Values are read back from the dialog after it closes, not taken from the arguments.
        return new OverlayNameAnswer(dialog.OverlayName, dialog.OverlayPath, dialog.RefreshInterval);
    }
}
