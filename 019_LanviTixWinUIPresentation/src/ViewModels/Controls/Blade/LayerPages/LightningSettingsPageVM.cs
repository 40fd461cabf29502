/*
 * Blade page for the lightning layer. It exposes the settings and the resource reader, and reads
 * its title from the "LightningSettingsPage" group with "Lightning" as the fallback.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class LightningSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer) : BladePageVM(FrameContainer)
{
	public IStringResourceObtainer StringResourceObtainer { get; } = stringResourceObtainer;
	public ITectonicSettings TectonicSettings { get; } = tectonicSettings;

	public override string Title
	{
		get
		{
			// With a null resource reader the title is null.
			return StringResourceObtainer?.GetStringLanguageValueOrDefault("LightningSettingsPage", "Title", "Lightning");
		}
	}
}
