/*
 * Help page whose settings come from its view model once that exists, not at construction: the
 * tooltip and push-unsupported banner visibility are copied onto named controls.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class HelpPage : BladePage
{
    /// <summary>
    /// The cast yields null while PageViewModel is null and throws if it holds another type.
    /// </summary>
    public HelpPageVM? ViewModel => (HelpPageVM?)PageViewModel;
    public HelpPage()
    {
        InitializeComponent();
    }
    protected override void OnViewModelCreated()
    {
        // The null-forgiving operator assumes PageViewModel is set whenever this override runs.
        var ViewModel = this.ViewModel!;
        ToolTipService.SetToolTip(ContactSupportHyperLink, ViewModel.ContactSupportHyperLinkTooltipServiceTooltip);
        PushUnsupportedBanner.Visibility = ViewModel.PushUnsupportedVisibility;
    }
    /// <summary>
    /// Adds nothing beyond the base behaviour.
    /// </summary>
    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
    }
}
