/*
 * Ties the legend control to its view model: a loading ring follows the loading stream, and a
 * gradient fill follows the radar palettes in its settings. Replacing ViewModel disposes the old
 * subscriptions before making new ones, and unloading disposes both. Size changes are passed on
 * through OnLegendResize.
 */
using LanviTix.WinUI.Common.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using ReactiveUI;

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

    /// <summary>
    /// These subscriptions are kept so that a replaced view model or an unload stops updates
    /// reaching this control.
    /// </summary>
    private IDisposable? _loading;
    private IDisposable? _palettes;

    public LegendV2()
    {
        InitializeComponent();
        SizeChanged += (_, _) => OnLegendResize?.Invoke(this, EventArgs.Empty);
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) =>
        {
            _loading?.Dispose();
            // Updates go through DispatcherQueue because the ring and the fill may be touched only
            // on the control's UI thread.
            _loading = ViewModel?.TectonicLoadingObservable.Subscribe(isLoading =>
                DispatcherQueue.TryEnqueue(() => LoadingRing.IsActive = isLoading));
            // The radar palette the map set (MapDelegate) is drawn as the legend's colour scale.
            _palettes?.Dispose();
            // A null palette set clears the fill instead of drawing a gradient.
            _palettes = ViewModel?.TectonicSettings.WhenAnyValue(ts => ts.RadarPalettes).Subscribe(palettes =>
                DispatcherQueue.TryEnqueue(() => PaletteScale.Fill = palettes is null
                    ? null
                    : PaletteMath.BuildGradientBrushFromStops(PaletteMath.BuildGradientStops(palettes))));
        });
        Unloaded += (_, _) =>
        {
            _loading?.Dispose();
            _palettes?.Dispose();
        };
    }

    public event EventHandler? OnLegendResize;
}
