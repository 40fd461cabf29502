/*
 * Maps three sliders (opacity, animation speed and loop length) onto one of two groups of
 * settings. CompositeRadar uses the HDRadar values and every other animation type uses the
 * Morphing values. The constructor seeds each slider from the matching group. Each slider setter
 * raises its change and then calls its handler, which writes the value back: speed and opacity are
 * rounded to two decimals and loop length is cast to int. Title and IsFutureRadarVisible branch on
 * the same CompositeRadar test.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class HiDefRadarSettingsPageVM : BladePageVM
{
	public IStringResourceObtainer StringResourceObtainer { get; }
	public ITectonicSettings TectonicSettings { get; }
	/// <summary>
	/// The inequality guard keeps the handler from running when the same value is set again. A seed
	/// of 0 equals the default field, so nothing is written back for it.
	/// </summary>
	public double HDRadarOpacitySliderValue { get => field; set { if (field != value) { this.RaiseAndSetIfChanged(ref field, value); OnHDRadarOpacitySliderValueChanged(value); } } }

	public double HDRadarAnimationSpeedSliderValue { get => field; set { if (field != value) { this.RaiseAndSetIfChanged(ref field, value); OnHDRadarAnimationSpeedSliderValueChanged(value); } } }

	public double HdRadarLoopLengthSliderValue { get => field; set { if (field != value) { this.RaiseAndSetIfChanged(ref field, value); OnHdRadarLoopLengthSliderValueChanged(value); } } }
	
	public HiDefRadarSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer) : base(FrameContainer)
	{
		StringResourceObtainer = stringResourceObtainer;
		TectonicSettings = tectonicSettings;
		// Seeding goes through the setters, so each nonzero stored value is written back in
		// processed form; for example, a stored opacity of 0.456 becomes 0.46.
		InitializeValues();
	}

	private void InitializeValues()
	{
		// FLOW loads the HDRadar settings. All other types load the Morphing settings, the ones the
		// sliders write.
		if (TectonicSettings.AnimationType == AnimationType.CompositeRadar)
		{
			HDRadarOpacitySliderValue = TectonicSettings.HDRadarOpacity;
			HDRadarAnimationSpeedSliderValue = TectonicSettings.HDRadarAnimationSpeed;
			HdRadarLoopLengthSliderValue = TectonicSettings.HDRadarLoopLength;
		}
		else
		{
			HDRadarOpacitySliderValue = TectonicSettings.MorphingOpacity;
			HDRadarAnimationSpeedSliderValue = TectonicSettings.MorphingAnimationSpeed;
			HdRadarLoopLengthSliderValue = TectonicSettings.MorphingLoopLength;
		}
	}

	public override string Title
	{
		get
		{
			if (TectonicSettings.AnimationType == AnimationType.CompositeRadar)
			{
				return StringResourceObtainer.GetStringLanguageValueOrDefault("HiDefRadarSettingsPage", "CompositeRadarTitle", "Composite");
			}

			return StringResourceObtainer.GetStringLanguageValueOrDefault("HiDefRadarSettingsPage", "HdRadarTitle", "Hi Def");
		}
	}

	/// <summary>
	/// Hidden only for CompositeRadar and shown for every other animation type.
	/// </summary>
	public bool IsFutureRadarVisible
	{
		get
		{
			return TectonicSettings.AnimationType != AnimationType.CompositeRadar;
		}
	}

	private void OnHDRadarOpacitySliderValueChanged(double value)
	{
		// AnimationType is read on every write. If it changes after construction, writes go to the
		// other group while the sliders still hold the first group's values.
		if (TectonicSettings.AnimationType == AnimationType.CompositeRadar)
		{
			// Two-decimal rounding, so 0.456 is stored as 0.46.
			TectonicSettings.HDRadarOpacity = Math.Round(value, 2);
		}
		else
		{
			TectonicSettings.MorphingOpacity = Math.Round(value, 2);
		}
	}

	private void OnHDRadarAnimationSpeedSliderValueChanged(double value)
	{
		if (TectonicSettings.AnimationType == AnimationType.CompositeRadar)
		{
			TectonicSettings.HDRadarAnimationSpeed = Math.Round(value, 2);
		}
		else
		{
			TectonicSettings.MorphingAnimationSpeed = Math.Round(value, 2);
		}
	}

	private void OnHdRadarLoopLengthSliderValueChanged(double value)
	{
		if (TectonicSettings.AnimationType == AnimationType.CompositeRadar)
		{
			// The cast truncates toward zero, so a slider at 7.9 stores 7.
			TectonicSettings.HDRadarLoopLength = (int)value;
		}
		else
		{
			TectonicSettings.MorphingLoopLength = (int)value; 
		}
	}
}
