/*
 * Holds one slider for the satellite loop length. The constructor seeds the slider from the
 * settings, and every later change is written back as an int. The title comes from the
 * "SatelliteImagerySettingsPage" resource group, with "Satellite Imagery" as the fallback.
 */
using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;
using System.ComponentModel;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class SatelliteImagerySettingsPageVM : BladePageVM
{
	public IStringResourceObtainer StringResourceObtainer { get; }
	public ITectonicSettings TectonicSettings { get; }
	/// <summary>
	/// The inequality guard skips the write-back when the slider is set to its current value.
	/// </summary>
	public double SatelliteRadarLoopLengthSliderValue { get => field; set { if (field != value) { this.RaiseAndSetIfChanged(ref field, value); OnSatelliteRadarLoopLengthSliderValueChanged(value); } } }

	public SatelliteImagerySettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer) : base(FrameContainer)
	{
		StringResourceObtainer = stringResourceObtainer;
		TectonicSettings = tectonicSettings;
		// Seeding passes through the setter, so a nonzero stored length is written back unchanged;
		// a length of 0 matches the default field and writes nothing.
		SatelliteRadarLoopLengthSliderValue = TectonicSettings.SatelliteRadarLoopLength;
		PropertyChanged += ViewModel_PropertyChanged;
	}

	private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(StringResourceObtainer))
		{
		}
	}

	public override string Title
	{
		get
		{
			return StringResourceObtainer?.GetStringLanguageValueOrDefault("SatelliteImagerySettingsPage", "SatelliteImagerySettingsTitle", "Satellite Imagery");
		}
	}

	private void OnSatelliteRadarLoopLengthSliderValueChanged(double value)
	{
		// The cast truncates toward zero, so a slider at 12.7 stores 12.
		TectonicSettings.SatelliteRadarLoopLength = (int)value;
	}
}
