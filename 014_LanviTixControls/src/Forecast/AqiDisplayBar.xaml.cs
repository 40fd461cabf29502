/*
 * Positions a marker and a text label along a horizontal air-quality bar and colours the label
 * from an integer AQI value. Changes to AqiValue, through the setter or the property-changed
 * callback, and resizes of the control all go through CalculateOffset. CalculateOffset scales the
 * value to the current width, clamps both offsets and picks one of six band colours. It writes its
 * results into the AqiIndicatorOffset, AqiTextOffset, AqiTextFill and AqiTextForeground dependency
 * properties rather than touching elements directly. AqiTextualDisplay is only stored here.
 */
using Acme.Core;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;


using Windows.UI;

namespace LanviTix.Controls.Forecast;

public sealed partial class AqiDisplayBar : UserControl
{
    #region Initialization

    public AqiDisplayBar()
    {
        this.InitializeComponent();
        // Resizing changes the pixels-per-unit scale, so offsets must be recomputed.
        SizeChanged += (_, _) => CalculateOffset();
    }

    #endregion

    #region AQI Value Dependency

    public int AqiValue {
        get => (int)GetValue(AqiValueProperty);
        set {
            // Positions and colours are recomputed whenever the value changes or the control is
            // resized.
            SetValue(AqiValueProperty, value);
            CalculateOffset();
        }
    }

    /// <summary>
    /// Derives both offsets and the label colours from AqiValue, ActualWidth and the label's
    /// measured width.
    /// </summary>
    private void CalculateOffset()
    {
        // Values above 475 are pinned there, so very high readings all land at the same spot on
        // the bar.
        var tempVal = AqiValue > 475 ? 475 : AqiValue;
        // Pixels per AQI unit, with the width floored at 376. For example, a width of 300 gives
        // 376/500 = 0.752, so AQI 475 maps to 357.2.
        var actualWidth = Math.Max(ActualWidth, 376) / 500;
        var returnVal = tempVal * actualWidth;
        AqiIndicatorOffset = returnVal;
        // The indicator is kept within 5 to 495.
        if (AqiIndicatorOffset < 5) {
            AqiIndicatorOffset = 5;
        }

        if (AqiIndicatorOffset > 495) {
            AqiIndicatorOffset = 495;
        }

        // Half the label width, treated as at least 12.5 while the label is still unmeasured or
        // very narrow.
        var labelWidth = Math.Max(AqiLabel.ActualWidth, 25) / 2;

        // The label is centred on the marker with a 4 px nudge, pinned to 0 near the left and to
        // 340 near the right. At width 500 with AQI 120 and a 40 px label, the offset is 120 - 20
        // + 4 = 104.
        if (returnVal < labelWidth) {
            AqiTextOffset = 0;
        } else if (returnVal > 340) {
            AqiTextOffset = 340;
        } else {
            AqiTextOffset = returnVal - labelWidth + 4;
        }

        AqiTextFill = BrushForAqiValue();
        AqiTextForeground = ColorForAqiValue().BestTextBrush();
    }

    #endregion

    #region AqiIndicatorOffset dependency property

    public double AqiIndicatorOffset {
        get => (double)GetValue(AqiIndicatorOffsetProperty);
        set => SetValue(AqiIndicatorOffsetProperty, value);
    }

    #endregion

    #region AqiTextOffset dependency property

    public double AqiTextOffset {
        get => (double)GetValue(AqiTextOffsetProperty);
        set => SetValue(AqiTextOffsetProperty, value);
    }

    #endregion

    #region AqiTextFill dependency property

    private Brush BrushForAqiValue()
    {
        return BrushForAqiValue(AqiValue);
    }

    private Color ColorForAqiValue()
    {
        return ColorForAqiValue(AqiValue);
    }

    private static Brush BrushForAqiValue(int value)
    {
        return new SolidColorBrush(ColorForAqiValue(value));
    }

    /// <summary>
    /// Bands are inclusive upper bounds, so 50 falls in the first band and 51 in the second.
    /// Anything above 300, including the 475 cap, uses the last colour.
    /// </summary>
    private static Color ColorForAqiValue(int value)
    {
        return value switch {
            <= 50 => "#68E143".GetColorFromHexString(),
            > 50 and <= 100 => "#FFFF55".GetColorFromHexString(),
            > 100 and <= 150 => "#EE8632".GetColorFromHexString(),
            > 150 and <= 200 => "#EA3323".GetColorFromHexString(),
            > 200 and <= 300 => "#854493".GetColorFromHexString(),
            _ => "#731425".GetColorFromHexString()
        };
    }

    public Brush AqiTextFill {
        get => (Brush)GetValue(AqiTextFillProperty);
        set => SetValue(AqiTextFillProperty, value);
    }

    #endregion

    #region AqiTextForeground dependency property

    public Brush AqiTextForeground {
        get => (Brush)GetValue(AqiTextForegroundProperty);
        set => SetValue(AqiTextForegroundProperty, value);
    }

    #endregion

    #region AqiTextualDisplay dependency property

    public string AqiTextualDisplay {
        get => (string)GetValue(AqiTextualDisplayProperty);
        set => SetValue(AqiTextualDisplayProperty, value);
    }

    #endregion

    #region DependnecyPropertyBindings

    /// <summary>
    /// The default matches the text brush for the highest band colour.
    /// </summary>
    public static readonly DependencyProperty AqiTextForegroundProperty = DependencyProperty.Register(
        nameof(AqiTextForeground),
        typeof(Brush),
        typeof(AqiDisplayBar),
        new PropertyMetadata("#731425".GetColorFromHexString().BestTextBrush()));

    /// <summary>
    /// The default fill is the colour of the lowest band.
    /// </summary>
    public static readonly DependencyProperty AqiTextFillProperty = DependencyProperty.Register(
        nameof(AqiTextFill),
        typeof(Brush),
        typeof(AqiDisplayBar),
        new PropertyMetadata(BrushForAqiValue(0)));

    public static readonly DependencyProperty AqiTextOffsetProperty = DependencyProperty.Register(
        nameof(AqiTextOffset),
        typeof(double),
        typeof(AqiDisplayBar),
        new PropertyMetadata(15d));

    public static readonly DependencyProperty AqiIndicatorOffsetProperty = DependencyProperty.Register(
        nameof(AqiIndicatorOffset),
        typeof(double),
        typeof(AqiDisplayBar),
        new PropertyMetadata(5d));

    public static readonly DependencyProperty AqiTextualDisplayProperty = DependencyProperty.Register(
        nameof(AqiTextualDisplay),
        typeof(string),
        typeof(AqiDisplayBar),
        new PropertyMetadata("loading..."));

    public static readonly DependencyProperty AqiValueProperty = DependencyProperty.Register(nameof(AqiValue),
                                                                                             typeof(int?),
                                                                                             typeof(AqiDisplayBar),
                                                                                             new PropertyMetadata(1, OnAqiValueChanged));

    /// <summary>
    /// Runs only when the stored value actually changes, and recomputes the layout on the instance
    /// that owns it.
    /// </summary>
    private static void OnAqiValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((AqiDisplayBar)d).CalculateOffset();
    }

    #endregion
}
