/*
 * A content dialog that keeps the preset name in a dependency property, so bindings and code read
 * and set the same value.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Presets;

public sealed partial class SavePresetDialog : ContentDialog
{
    /// <summary>
    /// The default is an empty string, so the getter returns empty rather than null until something
    /// assigns the property.
    /// </summary>
    public static readonly DependencyProperty PresetNameProperty = DependencyProperty.Register(
        nameof(PresetName),
        typeof(string),
        typeof(SavePresetDialog),
        new PropertyMetadata(string.Empty)
    );

    public SavePresetDialog()
    {
        InitializeComponent();
    }

    public string PresetName
    {
        get => (string)GetValue(PresetNameProperty);
        set => SetValue(PresetNameProperty, value);
    }
}
