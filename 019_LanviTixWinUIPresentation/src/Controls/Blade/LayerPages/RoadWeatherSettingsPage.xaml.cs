/*
 * Once the page's view model exists, each true value from its ShowTeaser stream opens the flyout
 * attached to the radio buttons, and the subscription is kept in the page's disposables.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;

using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using TectonicWinUI;
#pragma warning disable IDE0090 // Use 'new(...)'
#pragma warning disable IDE0130
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class RoadWeatherSettingsPage : BladePage
{
    /// <summary>
    /// A null PageViewModel gives null, but a view model of another type makes the cast throw.
    /// </summary>
    public RoadWeatherSettingsPageVM? ViewModel => (RoadWeatherSettingsPageVM?)PageViewModel;

    private readonly CompositeDisposable disposables = new();

    public RoadWeatherSettingsPage()
    {
        InitializeComponent();
    }

    protected override void OnViewModelCreated()
    {
        // False values are filtered out, so they never close an open flyout.
        _ = ViewModel!.ShowTeaser
            .Where(value => value)
            .Subscribe(value => FlyoutBase.ShowAttachedFlyout(radioButtons)
            )
            .DisposeWith(this.disposables);
    }

}
