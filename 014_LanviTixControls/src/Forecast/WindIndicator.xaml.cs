/*
 * Code-behind for a wind indicator control that exposes its direction angle, speed label, diameter
 * and label width as dependency properties for XAML to bind. The only logic is in the Diameter
 * setter, which keeps the label width at half the diameter.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.Controls.Forecast;

public sealed partial class WindIndicator : UserControl
{
    public static readonly DependencyProperty WindDirectionFromAngleProperty =
        DependencyProperty.Register(
            nameof(WindDirectionFromAngle),
            typeof(double),
            typeof(WindIndicator),
            new PropertyMetadata(default(double)));

    /// <summary>
    /// This text is shown until a speed label is supplied.
    /// </summary>
    public static readonly DependencyProperty WindSpeedLabelProperty =
        DependencyProperty.Register(
            nameof(WindSpeedLabel),
            typeof(string),
            typeof(WindIndicator),
            new PropertyMetadata("0 m"));

    public static readonly DependencyProperty DiameterProperty = DependencyProperty.Register(
        nameof(Diameter),
        typeof(int),
        typeof(WindIndicator),
        new PropertyMetadata(100));

    /// <summary>
    /// The default of 50 matches half the default diameter of 100.
    /// </summary>
    public static readonly DependencyProperty LabelWidthProperty =
        DependencyProperty.Register(
            nameof(LabelWidth),
            typeof(int),
            typeof(WindIndicator),
            new PropertyMetadata(50));


    public WindIndicator() => InitializeComponent();

    public double WindDirectionFromAngle
    {
        get => (double)GetValue(WindDirectionFromAngleProperty);
        set => SetValue(WindDirectionFromAngleProperty, value);
    }

    public string WindSpeedLabel
    {
        get => (string)GetValue(WindSpeedLabelProperty);
        set => SetValue(WindSpeedLabelProperty, value);
    }

    public int Diameter
    {
        get => (int)GetValue(DiameterProperty);
        set
        {
            SetValue(DiameterProperty, value);
            // Integer division, so a diameter of 101 gives a width of 50. Only assignments through
            // this property update LabelWidth; values that styles or bindings write to
            // DiameterProperty through SetValue skip this setter.
            LabelWidth = value / 2;
        }
    }

    public int LabelWidth
    {
        get => (int)GetValue(LabelWidthProperty);
        set => SetValue(LabelWidthProperty, value);
    }
}
