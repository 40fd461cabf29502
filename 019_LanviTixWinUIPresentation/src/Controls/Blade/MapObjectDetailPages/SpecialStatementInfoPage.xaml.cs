using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// A user control that shows information about a Special Statement.
/// </summary>
public sealed partial class SpecialStatementInfoPage : MapObjectDetailPage
{
    /// <summary>
    /// The cast throws if PageViewModel is another type; every x:Bind path in the XAML starts here.
    /// </summary>
    public SpecialStatementInfoPageVM ViewModel => (SpecialStatementInfoPageVM)PageViewModel;

    public SpecialStatementInfoPage()
    {
        this.InitializeComponent();
    }
}
