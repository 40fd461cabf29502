using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.AnimationProduct;

/// <summary>A map's legend (LegendV2ViewModel); OnLegendResize lets MessageBannerLegendRelocater move it clear of the banner.</summary>
public sealed partial class LegendV2 : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(LegendV2ViewModel), typeof(LegendV2), new PropertyMetadata(null));

    public LegendV2ViewModel ViewModel
    {
        get => (LegendV2ViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private IDisposable? _loading;

    public LegendV2()
    {
        InitializeComponent();
        SizeChanged += (_, _) => OnLegendResize?.Invoke(this, EventArgs.Empty);
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) =>
        {
            _loading?.Dispose();
            _loading = ViewModel?.TectonicLoadingObservable.Subscribe(isLoading =>
                DispatcherQueue.TryEnqueue(() => LoadingRing.IsActive = isLoading));
        });
        Unloaded += (_, _) => _loading?.Dispose();
    }

    public event EventHandler? OnLegendResize;
}
