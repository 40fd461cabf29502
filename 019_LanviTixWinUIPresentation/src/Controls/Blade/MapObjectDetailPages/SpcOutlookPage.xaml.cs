using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Displays SPC outlook details for a map object.
/// </summary>
public sealed partial class SpcOutlookPage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SpcOutlookPage"/> class.
    /// </summary>
    public SpcOutlookPage()
    {
        // Builds the XAML tree and the OneWay x:Bind bindings to ViewModel.Model.Header and
        // Outlook; SpcDetailsGrid stays null until this runs.
        InitializeComponent();
    }

    /// <summary>
    /// Gets the page view-model.
    /// </summary>
    public SpcOutlookPageVM ViewModel => (SpcOutlookPageVM)PageViewModel;
}
