/*
 * Plays a named fade-in storyboard when its FadeIn command runs, then starts a fade-out storyboard
 * once the fade-in completes.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;

namespace TectonicWinUI.Controls;

public sealed partial class Reticle : UserControl
{
    /// <summary>
    /// The default white brush is one instance shared by every Reticle that sets no FillBrush of
    /// its own.
    /// </summary>
    public static readonly DependencyProperty FillBrushProperty = DependencyProperty.Register(nameof(FillBrush),
        typeof(Brush), typeof(Reticle), new PropertyMetadata(new SolidColorBrush(Colors.White)));

    public Brush FillBrush
    {
        get => (Brush)GetValue(FillBrushProperty);
        set => SetValue(FillBrushProperty, value);
    }

    /// <summary>
    /// Fixed at 0.25 on every instance, with no setter or change notification.
    /// </summary>
    public double FadeOutValue => 0.25;

    public Reticle()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The toolkit generates a bindable FadeInCommand from this method, which is why the class is
    /// partial.
    /// </summary>
    [RelayCommand]
    public void FadeIn()
    {
        FadeInStoryboard.Begin();
    }

    /// <summary>
    /// Starting the fade-out only after fade-in completes keeps the two animations from
    /// overlapping.
    /// </summary>
    private void FadeInStoryboard_OnCompleted(object sender, object e)
    {
        FadeOutStoryboard.Begin();
    }
}
