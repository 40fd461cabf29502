/*
 * Blade page for radar forecast settings. It exposes the injected settings and uses a fixed,
 * unlocalized English title.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class RadarForecastSettingsPageVM(ITectonicSettings tectonicSettings, IFrameContainer FrameContainer) : BladePageVM(FrameContainer)
{
	public ITectonicSettings TectonicSettings { get; } = tectonicSettings;


	public override string Title
	{
		get
		{
			// A literal string, so the title does not change with the language.
			return "Radar Forecast";
		}
	}
}
