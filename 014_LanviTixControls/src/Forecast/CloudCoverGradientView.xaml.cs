/*
 * Draws a day's cloud cover as a horizontal gradient strip, with labels and markers pinned at the
 * high-cloud and low-cloud hours. Once loaded, the control watches its Hours property. Whenever a
 * non-empty list arrives, FillGradient finds the two hours, stores their indexes, sets the label
 * text and stop colours, and then calls PlaceMarkers. Each size change calls PlaceMarkers again,
 * which rescales the stored indexes to the current width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using LanviTix.Controls.Forecast.ViewModels;
using ReactiveUI;
using ReactiveUI.Binding;
using System.Reactive.Disposables.Fluent;

namespace LanviTix.Controls.Forecast;

public sealed partial class CloudCoverGradientView : UserControl
{
    public static readonly DependencyProperty HoursProperty =
        DependencyProperty.Register(nameof(Hours), typeof(List<DayHourlyViewModel>),
            typeof(CloudCoverGradientView), new PropertyMetadata(new List<DayHourlyViewModel>()));

    private const double GradientWidth = 286d;
    private const double HourWidth = 12d;

    private readonly CompositeDisposable _disposables = [];

    /// <summary>
    /// These stay at minus one until FillGradient runs, and PlaceMarkers does nothing while either
    /// is negative, so a resize before any data arrives is ignored.
    /// </summary>
    private int _highIndex = -1;
    private int _lowIndex = -1;

    public CloudCoverGradientView()
    {
        InitializeComponent();
        Loaded += (_, _) => HandleActivation(_disposables);
    }

    public List<DayHourlyViewModel> Hours
    {
        get => (List<DayHourlyViewModel>)GetValue(HoursProperty);
        set => SetValue(HoursProperty, value);
    }

    private void HandleActivation(CompositeDisposable disposables)
    {
        this.WhenAnyValue(vm => vm.Hours)
            .Where(h => h is { Count: > 0 })
            .Subscribe(_ => FillGradient())
            .DisposeWith(disposables);
    }

    private void FillGradient()
    {
        var high = Hours.First(h => h.IsHighCloud);
        var low = Hours.Find(h => h.IsLowCloud);
        _highIndex = Hours.IndexOf(high);
        _lowIndex = Hours.IndexOf(low);

        HighLabel.Text = high.HourLabel;
        LowLabel.Text = low.HourLabel;
        PlaceMarkers();

        var stops = ((LinearGradientBrush)GradientBorder.Background).GradientStops;
        // Stop i takes the colour of hour i, so Hours needs at least as many entries as the brush
        // has stops.
        for (var i = 0; i < stops.Count; i++)
            stops[i].Color = Hours[i].CloudColor;
    }

    private void ControlRoot_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        PlaceMarkers();
    }

    private void PlaceMarkers()
    {
        if (_highIndex < 0 || _lowIndex < 0)
            return;

        var actualWidth = ControlRoot.ActualWidth > 0 ? ControlRoot.ActualWidth : GradientWidth;
        // Each hour gets 12 units of the 286-unit design width, scaled to the real width. At a
        // width of 572 the step is 24, so hour index 3 sits at x = 72.
        var increment = (float)(HourWidth * actualWidth / GradientWidth);

        SetX(HighLabel, increment * _highIndex);
        SetX(HighMarker, increment * _highIndex);
        SetX(LowLabel, increment * _lowIndex);
        SetX(LowMarker, increment * _lowIndex);
    }

    private static void SetX(UIElement element, float x)
    {
        // Translation is a struct returned by value, so it is copied, changed and assigned back.
        var translation = element.Translation;
        translation.X = x;
        element.Translation = translation;
    }
}
