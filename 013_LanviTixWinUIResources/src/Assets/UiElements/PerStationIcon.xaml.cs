/*
 * A user control that turns two boolean states into brushes. Assigning IsSelected through its
 * property sets ActiveIndicatorCircleBrush from SelectedColor or UnSelectedColor, and assigning
 * IsErrored sets IconBackground from ErrorColor or IconBackgroundColor. Each brush is built from
 * the color's value at that moment, so a changed color only shows after the matching flag is
 * assigned again. RadarGlyphBrush does not depend on either flag.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Windows.UI;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI;

namespace LanviTix.WinUI.Resources.Assets.UiElements;

public sealed partial class PerStationIcon : UserControl
{
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(nameof(IsSelected),
            typeof(bool),
            typeof(PerStationIcon),
            new PropertyMetadata(false));

    /// <summary>
    /// The brush is picked in this CLR setter, not in a property-changed callback, so only
    /// assignments through IsSelected recolor the indicator. A value stored with
    /// SetValue(IsSelectedProperty, ...) directly keeps the previous brush.
    /// </summary>
    public bool IsSelected {
        get {
            return (bool)GetValue(IsSelectedProperty);
        }
        set {
            // A new SolidColorBrush is created on every assignment, even when the value is
            // unchanged; setting true twice builds two brushes from SelectedColor.
            if (value == true) {
                this.ActiveIndicatorCircleBrush = new SolidColorBrush(this.SelectedColor);

            } else {
                this.ActiveIndicatorCircleBrush = new SolidColorBrush(this.UnSelectedColor);
            }
            // The value is stored after the brush is replaced, so anything reacting to IsSelected
            // finds the matching brush already set.
            SetValue(IsSelectedProperty, value);
        }
    }

    public static readonly DependencyProperty IsErroredProperty = DependencyProperty.Register(nameof(IsErrored),
           typeof(bool),
           typeof(PerStationIcon),
           new PropertyMetadata(false));

    /// <summary>
    /// Follows the same pattern as IsSelected: only assignments through this setter swap
    /// IconBackground, and a brush is rebuilt on every call.
    /// </summary>
    public bool IsErrored {
        get {
            return (bool)GetValue(IsErroredProperty);
        }
        set {
            if (value == true) {
                this.IconBackground = new SolidColorBrush(this.ErrorColor);

            } else {
                this.IconBackground = new SolidColorBrush(this.IconBackgroundColor);
            }
            SetValue(IsErroredProperty, value);
        }
    }

    /// <summary>
    /// These color properties are inputs read only by the two flag setters; changing one alone
    /// leaves the current brushes as they are.
    /// </summary>
    public static readonly DependencyProperty ErrorColorProperty =
       DependencyProperty.Register("ErrorColor", typeof(Windows.UI.Color), typeof(PerStationIcon),
           new PropertyMetadata(Color.FromArgb(255, 206, 58, 71)));

    public Windows.UI.Color ErrorColor {
        get {
            return (Windows.UI.Color)GetValue(ErrorColorProperty);
        }
        set {
            SetValue(ErrorColorProperty, value);
        }
    }

    public static readonly DependencyProperty IconBackgroundColorProperty =
       DependencyProperty.Register("IconBackgroundColor", typeof(Windows.UI.Color), typeof(PerStationIcon),
           new PropertyMetadata(Color.FromArgb(255, 234, 233, 245)));
    public Windows.UI.Color IconBackgroundColor {
        get {
            return (Windows.UI.Color)GetValue(IconBackgroundColorProperty);
        }
        set {
            SetValue(IconBackgroundColorProperty, value);
        }
    }

    public static readonly DependencyProperty SelectedColorProperty =
           DependencyProperty.Register("SelectedColor", typeof(Windows.UI.Color), typeof(PerStationIcon),
               new PropertyMetadata(Color.FromArgb(255, 141, 87, 255)));

    public Windows.UI.Color SelectedColor {
        get {
            return (Windows.UI.Color)GetValue(SelectedColorProperty);
        }
        set {
            SetValue(SelectedColorProperty, value);
        }
    }

    public static readonly DependencyProperty UnSelectedColorProperty =
          DependencyProperty.Register("UnSelectedColor", typeof(Windows.UI.Color), typeof(PerStationIcon),
              new PropertyMetadata(Color.FromArgb(255, 62, 56, 122)));
    public Windows.UI.Color UnSelectedColor {
        get {
            return (Windows.UI.Color)GetValue(UnSelectedColorProperty);
        }
        set {
            SetValue(UnSelectedColorProperty, value);
        }
    }

    /// <summary>
    /// Its default uses the same ARGB values as IconBackgroundColor's default, so the control
    /// matches the non-errored state before IsErrored is ever assigned. The default brush is
    /// created once at registration and shared by every instance that has not set IconBackground.
    /// </summary>
    public static readonly DependencyProperty IconBackgroundProperty = DependencyProperty.Register(
        nameof(IconBackground),
        typeof(Brush),
        typeof(PerStationIcon),
       new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 234, 233, 245))));
    public Brush IconBackground {
        get => (Brush)GetValue(IconBackgroundProperty);
        set => SetValue(IconBackgroundProperty, value);
    }

    /// <summary>
    /// Its default uses the same ARGB values as UnSelectedColor's default, which matches IsSelected
    /// starting as false.
    /// </summary>
    public static readonly DependencyProperty ActiveIndicatorCircleBrushProperty = DependencyProperty.Register(
      nameof(ActiveIndicatorCircleBrush),
      typeof(Brush),
      typeof(PerStationIcon),
     new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 62, 56, 122))));
    public Brush ActiveIndicatorCircleBrush {
        get => (Brush)GetValue(ActiveIndicatorCircleBrushProperty);
        set => SetValue(ActiveIndicatorCircleBrushProperty, value);
    }

    public static readonly DependencyProperty RadarGlyphBrushProperty = DependencyProperty.Register(
      nameof(RadarGlyphBrush),
      typeof(Brush),
      typeof(PerStationIcon),
     new PropertyMetadata(new SolidColorBrush(Microsoft.UI.Colors.Black)));
    public Brush RadarGlyphBrush {
        get => (Brush)GetValue(RadarGlyphBrushProperty);
        set => SetValue(RadarGlyphBrushProperty, value);
    }

    /// <summary>
    /// InitializeComponent loads the control's markup. No flag is applied here, so the brushes
    /// start at their registered defaults.
    /// </summary>
    public PerStationIcon() {
        this.InitializeComponent();
    }
}
