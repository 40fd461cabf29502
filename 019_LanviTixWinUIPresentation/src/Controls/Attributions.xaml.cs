using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// The data-source attributions (cloud layer, AQI, Australian radar) of the attributions page; its texts are static strings.
/// </summary>
public sealed partial class Attributions : UserControl
{
    public Attributions()
    {
        InitializeComponent();
    }
}
