/*
 * A user control that builds its own LoadingVM on construction, then passes itself and that view
 * model to BindHelper.BindProperties.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls;


using Windows.Foundation;

using W = Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class Loading : UserControl
{
    public Loading()
    {
        this.InitializeComponent();
        
        ViewModel = new();
        // Runs after ViewModel is assigned, because the binding call receives it.
        BindHelper.BindProperties(this, ViewModel, true);
    }

    public LoadingVM ViewModel { get; }
}
