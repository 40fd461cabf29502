/*
 * Blade page view model for spaghetti models settings that passes its frame container to the base
 * and supplies a fixed, untranslated title.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class SpaghettiModelsSettingsPageVM : BladePageVM
{
    #region Constructor

    public SpaghettiModelsSettingsPageVM(IFrameContainer frameContainer)
        : base(frameContainer)
    { }
    #endregion Constructor

    public override string Title => "Spaghetti Models";

}
