using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Views;

/// <summary>The content of StartupHealthUI's window; the recovery dialog opens over it once it has loaded.</summary>
public sealed partial class QuickSplash : Page
{
    public QuickSplash()
    {
        InitializeComponent();
    }
}
