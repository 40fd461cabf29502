/*
 * Presents a forecast blade page and ties a shared container of disposables to its lifetime,
 * disposing it when the page unloads or Dispose is called.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ForecastPages;
using System.Reactive.Disposables;

namespace LanviTix.WinUI.Presentation.Controls.Blade.ForecastPages;

public partial class ForecastBlade : BladePage
{
    private CompositeDisposable _disposables;

    /// <summary>
    /// The cast throws InvalidCastException if PageViewModel holds any other type.
    /// </summary>
    public ForecastBladeViewModel ViewModel => (ForecastBladeViewModel)PageViewModel;

    public ForecastBlade()
    {
        InitializeComponent();

        _disposables = [];

        Unloaded += (sender, e) =>
        {
            _disposables.Dispose();
        };
    }

    public void Dispose()
    {
        _disposables.Dispose();
    }
}
