using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace PubfinityWrapper;

/// <summary>
/// The ads service of an edition without ads (AppConfigValues.PubfinityService): shows none, asks no consent,
/// hides the consent button.
/// </summary>
public sealed class EmptyPubfinityService : IPubfinityService
{
    public void InitializePubfinity(RelativePanel adContainer, Page hostingPage)
    {
        if (adContainer is not null) adContainer.Visibility = Visibility.Collapsed;
    }

    public bool RegulationsApply => false;
    public void ConsentDialogSurface() { }
    public Visibility ConsentDialogSurfaceButtonVisiblity => Visibility.Collapsed;
    public string ConsentDialogSurfaceButtonText => string.Empty;
    public void Dispose() { }
}
