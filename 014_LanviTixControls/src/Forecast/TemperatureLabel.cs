/*
 * Shows a temperature string whose fill and contrast brushes come from the parsed temperature
 * through ValueColorMapper. Setting TemperatureString copies the value into Text and computes Fill
 * from the temperature color map for the current MeasurementSystemType. It also computes Contrast
 * by passing the mapped color through BestTextBrush. Colors are computed only in that setter, so
 * MeasurementSystemType must be set before TemperatureString to affect them.
 */
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.StaticHelpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.Controls.Forecast;

public sealed partial class TemperatureLabel : UserControl
{
    public TemperatureLabel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds a masked black drop shadow with blur radius 4, opacity 0.5 and an offset of 1 on x
    /// and y, then casts it onto ShadowTarget.
    /// </summary>
    void ApplyDropShadow()
    {
        CommunityToolkit.WinUI.AttachedDropShadow comicShadow = new()
        {
            BlurRadius = 4d,
            IsMasked = true,
            Opacity = 0.5,
            Offset = new System.Numerics.Vector3(1, 1, 0).ToString(),
            Color = Microsoft.UI.Colors.Black
        };

        comicShadow.CastTo = ShadowTarget;
    }

    /// <summary>
    /// Registered under the name TemperatureString, which the CLR wrapper below uses; the 70°
    /// default matches Text's default.
    /// </summary>
    public static readonly DependencyProperty TemperatureProperty = DependencyProperty.Register("TemperatureString", typeof(string), typeof(TemperatureLabel), new PropertyMetadata("70°"));

    public string TemperatureString
    {
        get => (string)GetValue(TemperatureProperty);
        set
        {
            Text = value;
            // The 70 passed here matches the 70° default text of both string properties.
            double valueAcme = ValueColorMapper.TryParseAcmeTempString(value, 70d);

            Fill = ValueColorMapper.GetBrush(valueAcme, MeasurementSystemType, getContrast: false, MapSource.MapType.Temperature);
            // Uses the same mapping as Fill, but takes the raw color and passes it through
            // BestTextBrush for text drawn over the fill.
            Contrast = ValueColorMapper.GetColor(valueAcme, MeasurementSystemType, false, MapSource.MapType.Temperature).BestTextBrush();
            SetValue(TemperatureProperty, value);
        }
    }

    /// <summary>
    /// Defaults to gray with alpha 0, which is fully transparent, until TemperatureString computes
    /// a real brush; Fill below uses the same default.
    /// </summary>
    public static readonly DependencyProperty ContrastProperty = DependencyProperty.Register("Contrast", typeof(Brush), typeof(TemperatureLabel), new PropertyMetadata(new SolidColorBrush(Windows.UI.Color.FromArgb(0, 127, 127, 127))));

    public Brush Fill
    {
        get => (Brush)GetValue(FillProperty);
        set => SetValue(FillProperty, value);
    }

    public Brush Contrast
    {
        get => (Brush)GetValue(ContrastProperty);
        set => SetValue(ContrastProperty, value);
    }

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TemperatureLabel), new PropertyMetadata("70°"));
    public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(TemperatureLabel), new PropertyMetadata(new SolidColorBrush(Windows.UI.Color.FromArgb(0, 127, 127, 127))));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public static readonly DependencyProperty MeasurementSystemTypeProperty = DependencyProperty.Register(
        nameof(MeasurementSystemType),
        typeof(MeasurementSystemType),
        typeof(TemperatureLabel),
        new PropertyMetadata(MeasurementSystemType.Imperial)
    );

    public MeasurementSystemType MeasurementSystemType
    {
        get => (MeasurementSystemType)GetValue(MeasurementSystemTypeProperty);
        set => SetValue(MeasurementSystemTypeProperty, value);
    }
}
