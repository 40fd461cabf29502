/*
 * Blade page for the meteorology notes layer. It exposes the injected settings and takes its title
 * from the generated Localized string tables, not from a resource reader.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.Languages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class MeteorologyNotesPageVM(ITectonicSettings tectonicSettings, IFrameContainer frameContainer) : BladePageVM(frameContainer)
{
    public ITectonicSettings TectonicSettings { get; } = tectonicSettings;

    public override string Title
    {
        get
        {
            return Localized.Presentation.Stringsupport.LayersMeteorologyNotes;
        }
    }
}
