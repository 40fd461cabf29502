/*
 * Wraps a provision blade section in a user control. PageActivator passes straight through to that
 * inner section, TryStopAsync deselects it, and the close button only hides the control.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.Classes.Blade;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class LiveVideoChatProvision : UserControl
{
    public LiveVideoChatProvision()
    {
        this.InitializeComponent();
    }

    public BladePageActivator PageActivator
    {
        get => ProvisionBladeSection.PageActivator;
        set => ProvisionBladeSection.PageActivator = value;
    }

    public async Task TryStopAsync()
    {
        ProvisionBladeSection.IsSelected = false;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        // Collapsing the control leaves the inner section selected; TryStopAsync is the member
        // that deselects it.
        Visibility = Visibility.Collapsed;
    }
}
