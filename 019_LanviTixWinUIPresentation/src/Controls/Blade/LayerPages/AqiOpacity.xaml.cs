/*
 * User control that builds its XAML-defined element tree when constructed and exposes a settings
 * object through a dependency property, so markup and hosts can bind to it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Extensibility.Hosting;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class AqiOpacity : UserControl
{
    public AqiOpacity()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Defaults to null until a host assigns or binds a value, so bindings against it must tolerate
    /// null.
    /// </summary>
    public static readonly DependencyProperty TectonicSettingsProperty =
        DependencyProperty.Register(nameof(TectonicSettings), typeof(Core.Interfaces.ITectonicSettings), typeof(AqiOpacity), new PropertyMetadata(null));

    public Core.Interfaces.ITectonicSettings TectonicSettings
    {
        get => (Core.Interfaces.ITectonicSettings)GetValue(TectonicSettingsProperty);
        set => SetValue(TectonicSettingsProperty, value);
    }
}
