using System.ComponentModel;
using LanviTix.Controls.Forecast.ViewModels;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.Settings;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// The forecast blade's content: fetches the forecast for the forecast location through the
/// initializer's forecast service and lays out the forecast controls over it. It fetches again when the
/// forecast location or the unit system changes.
/// </summary>
public sealed partial class ForecastDisplay : UserControl
{
    public static readonly DependencyProperty ForecastInitializerProperty = DependencyProperty.Register(
        nameof(ForecastInitializer), typeof(IForecastInitializer), typeof(ForecastDisplay),
        new PropertyMetadata(null, (d, _) => ((ForecastDisplay)d).CreateViewModel()));

    /// <summary>
    /// The map settings, for the unit system; without them the forecast is imperial.
    /// </summary>
    public static readonly DependencyProperty TectonicSettingsProperty = DependencyProperty.Register(
        nameof(TectonicSettings), typeof(ITectonicSettings), typeof(ForecastDisplay),
        new PropertyMetadata(null, (d, _) => ((ForecastDisplay)d).CreateViewModel()));

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(ForecastViewModel), typeof(ForecastDisplay), new PropertyMetadata(null));

    public ForecastDisplay()
    {
        InitializeComponent();
        Loaded += (_, _) => Watch(true);
        Unloaded += (_, _) => Watch(false);
    }

    public IForecastInitializer? ForecastInitializer
    {
        get => (IForecastInitializer?)GetValue(ForecastInitializerProperty);
        set => SetValue(ForecastInitializerProperty, value);
    }

    public ITectonicSettings? TectonicSettings
    {
        get => (ITectonicSettings?)GetValue(TectonicSettingsProperty);
        set => SetValue(TectonicSettingsProperty, value);
    }

    public ForecastViewModel? ViewModel
    {
        get => (ForecastViewModel?)GetValue(ViewModelProperty);
        private set => SetValue(ViewModelProperty, value);
    }

    private void CreateViewModel()
    {
        if (IsLoaded) Watch(false);
        ViewModel = ForecastInitializer is null ? null : new ForecastViewModel(ForecastInitializer, TectonicSettings);
        if (IsLoaded) Watch(true);
    }

    /// <summary>
    /// While shown, the settings are watched and the forecast is fetched.
    /// </summary>
    private void Watch(bool on)
    {
        if (ViewModel is not { } viewModel) return;
        if (on)
        {
            viewModel.ForecastInitializer.ClientSettings.PropertyChanged += Settings_PropertyChanged;
            if (viewModel.TectonicSettings is { } tectonic) tectonic.PropertyChanged += Settings_PropertyChanged;
            _ = viewModel.LoadAsync();
        }
        else
        {
            viewModel.ForecastInitializer.ClientSettings.PropertyChanged -= Settings_PropertyChanged;
            if (viewModel.TectonicSettings is { } tectonic) tectonic.PropertyChanged -= Settings_PropertyChanged;
        }
    }

    private void Settings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(IClientSettingsBase.ForecastLocation) or nameof(ITectonicSettings.MeasurementSystem))
        {
            DispatcherQueue.TryEnqueue(() => _ = ViewModel?.LoadAsync());
        }
    }
}
