/*
 * View model for the avalanche settings blade page. It keeps the string resource source and
 * tectonic settings it is given, passes the frame container to BladePageVM, and builds a localized
 * page title.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class AvalancheSettingsPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public AvalancheSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer)
        : base(frameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
    }

    public override string Title
    {
        get
        {
            // Looks up Title under the AvalancheSettingsPage key, with "Avalanche Settings" as the
            // default. There is no null check here, so a null StringResourceObtainer throws when
            // Title is read.
            return StringResourceObtainer.GetStringLanguageValueOrDefault("AvalancheSettingsPage", "Title", "Avalanche Settings");
        }
    }
}
