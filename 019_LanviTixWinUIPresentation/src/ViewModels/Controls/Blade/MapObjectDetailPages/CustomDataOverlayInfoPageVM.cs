/*
 * Shows a custom data overlay info object in a blade detail page and takes the page title from a
 * string resource lookup.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public class CustomDataOverlayInfoPageVM: MapObjectDetailPageVM<CustomDataOverlayInfo>
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public CustomDataOverlayInfoPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, CustomDataOverlayInfo model) : base(frameContainer, model)
    {
        StringResourceObtainer = stringResourceObtainer;
    }
    
    /// <summary>
    /// Looks up "Title" in the "CustomDataOverlayInfoPage" resources and passes "Custom DataOverlay
    /// Info" as the default value.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueOrDefault("CustomDataOverlayInfoPage", "Title", "Custom DataOverlay Info");
}
