/*
 * Blade page that loads its markup and exposes the base page view model under its concrete type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class MeteorologyNotesPage : BladePage{
    public MeteorologyNotesPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The cast throws InvalidCastException if PageViewModel holds another type, while null passes
    /// through as null.
    /// </summary>
    public MeteorologyNotesPageVM ViewModel => (MeteorologyNotesPageVM)PageViewModel;
}
