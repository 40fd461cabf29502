/*
 * Declares two Brush dependency properties, RectangleFill and RectangleStroke, both defaulting to
 * null, and adds a constructor that derives both brushes from a single colour.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace LanviTix.WinUI.Core.UIElements;

public sealed partial class MapObjectRect : UserControl
{
    /// <summary>
    /// The registered name matches the RectangleFill wrapper property, which reads and writes
    /// through this identifier.
    /// </summary>
    public static readonly DependencyProperty RectangleFillProperty = DependencyProperty.Register(
        "RectangleFill",
        typeof(Brush),
        typeof(MapObjectRect),
        new PropertyMetadata(null)
    );

    public static readonly DependencyProperty RectangleStrokeProperty =
        DependencyProperty.Register(
            "RectangleStroke",
            typeof(Brush),
            typeof(MapObjectRect),
            new PropertyMetadata(null)
        );

    public MapObjectRect()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The fill keeps the colour's RGB at alpha 32 of 255, about 13% opacity, while the stroke uses
    /// the colour as given. For example, opaque red gives a faint red fill with a solid red
    /// outline.
    /// </summary>
    public MapObjectRect(Color fillColor)
        : this()
    {
        RectangleFill = new SolidColorBrush(
            Color.FromArgb(32, fillColor.R, fillColor.G, fillColor.B)
        );
        RectangleStroke = new SolidColorBrush(fillColor);
    }

    public Brush RectangleFill
    {
        get => (Brush)GetValue(RectangleFillProperty);
        set => SetValue(RectangleFillProperty, value);
    }

    public Brush RectangleStroke
    {
        get => (Brush)GetValue(RectangleStrokeProperty);
        set => SetValue(RectangleStrokeProperty, value);
    }
}
