using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Compact AOI forecast summary card used on the map-object detail blade.
/// </summary>
public sealed partial class AoiForecastCard : UserControl
{
    /// <summary>
    /// Defaults to an empty string rather than null, so the bound TextBlock starts blank.
    /// </summary>
    public static readonly DependencyProperty HeadlineTextProperty =
        DependencyProperty.Register(nameof(HeadlineText), typeof(string), typeof(AoiForecastCard), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty FootnoteTextProperty =
        DependencyProperty.Register(nameof(FootnoteText), typeof(string), typeof(AoiForecastCard), new PropertyMetadata(string.Empty));

    /// <summary>
    /// A null default leaves the indicator border without a background, so nothing is drawn until
    /// the host sets a brush.
    /// </summary>
    public static readonly DependencyProperty RiskColorBrushProperty =
        DependencyProperty.Register(nameof(RiskColorBrush), typeof(Brush), typeof(AoiForecastCard), new PropertyMetadata(null));

    public static readonly DependencyProperty RiskColorVisibilityProperty =
        DependencyProperty.Register(nameof(RiskColorVisibility), typeof(Visibility), typeof(AoiForecastCard), new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// Initializes a new instance of the <see cref="AoiForecastCard"/> class.
    /// </summary>
    public AoiForecastCard()
    {
        // Builds the XAML tree and sets up the OneWay x:Bind bindings, which then follow each
        // property change.
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the primary forecast text.
    /// </summary>
    public string HeadlineText
    {
        get => (string)GetValue(HeadlineTextProperty);
        // Keep these accessors to GetValue and SetValue only; bindings and styles set the property
        // directly and never run this setter.
        set => SetValue(HeadlineTextProperty, value);
    }

    /// <summary>
    /// Gets or sets the secondary forecast text.
    /// </summary>
    public string FootnoteText
    {
        get => (string)GetValue(FootnoteTextProperty);
        set => SetValue(FootnoteTextProperty, value);
    }

    /// <summary>
    /// Gets or sets the background brush of the risk indicator.
    /// </summary>
    public Brush RiskColorBrush
    {
        get => (Brush)GetValue(RiskColorBrushProperty);
        set => SetValue(RiskColorBrushProperty, value);
    }

    /// <summary>
    /// Gets or sets the visibility of the risk color.
    /// </summary>
    public Visibility RiskColorVisibility
    {
        get => (Visibility)GetValue(RiskColorVisibilityProperty);
        set => SetValue(RiskColorVisibilityProperty, value);
    }
}
