/*
 * Lets the user pick a five- or ten-minute loop interval for the classic radar, and titles the
 * page by animation type. The interval is stored in the settings' ClassicRadarFrameInterval, and
 * the page shows two localized labels for it. The constructor builds the labels first, because
 * SelectedOption works only by comparing against them. The labels are rebuilt whenever a change
 * notification names StringResourceObtainer. Title takes a localized string chosen by the
 * settings' AnimationType.
 */
using ReactiveUI;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.ViewModels;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public partial class ClassicRadarSettingsPageVM : BladePageVM
{
	public IStringResourceObtainer StringResourceObtainer { get; }
	public ITectonicSettings TectonicSettings { get; }
	/// <summary>
	/// This is readonly and set only here, so HorizontalOrientationRelatedNumber counts items
	/// whenever the list exists.
	/// </summary>
	private readonly bool IsHorizontalOrientation = true;
	/// <summary>
	/// The cached labels serve as the option identities, and SelectedOption compares incoming
	/// values against them by string equality.
	/// </summary>
	private string fiveMinuteItem;
	private string tenMinuteItem;

	public ClassicRadarSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer) : base(FrameContainer)
	{
		StringResourceObtainer = stringResourceObtainer;
		TectonicSettings = tectonicSettings;
		CreateClassicLoopIntervalItems();
		this.PropertyChanged += ClassicRadarSettingsPageVM_PropertyChanged;
	}

	private void ClassicRadarSettingsPageVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(StringResourceObtainer))
		{
			CreateClassicLoopIntervalItems();
		}
	}

	public List<string>? ClassicLoopIntervalItems { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

	public void CreateClassicLoopIntervalItems()
	{
		fiveMinuteItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "FiveMinTextBlock/Text", "5 MinTemp");
		tenMinuteItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "TenMinTextBlock/Text", "10 MinTemp");
		// A new list instance is assigned each time, so the reference always differs and the
		// change is raised even when the labels are unchanged.
		ClassicLoopIntervalItems = new List<string>()
				{
					fiveMinuteItem,
					tenMinuteItem
				};
	}

	public string? SelectedOption
	{
		get
		{
			// Any interval other than 5 shows the ten-minute label, as does null settings; for
			// example, a stored 15 displays as ten minutes.
			if (TectonicSettings?.ClassicRadarFrameInterval == 5)
			{
				return fiveMinuteItem;
			}
			else
			{
				return tenMinuteItem;
			}
		}

		set
		{
			if (TectonicSettings is not null && TectonicSettings is not null)
			{
				// Any value other than the five-minute label stores 10, including unknown strings.
				// With a null obtainer both labels are null, so selecting null stores 5.
				if (fiveMinuteItem == value)
				{
					TectonicSettings.ClassicRadarFrameInterval = 5;
				}
				else
				{
					TectonicSettings.ClassicRadarFrameInterval = 10;
				}
			}
		}
	}
	public int HorizontalOrientationRelatedNumber
	{
		get
		{
            // With the two-item list this returns 2; with no list it returns 1.
            if (IsHorizontalOrientation && ClassicLoopIntervalItems is not null)
            {
                return ClassicLoopIntervalItems.Count;
            }
            return 1;
        }
	}

	public override string Title
	{
		get
		{
			// Each case reads its own key under "ClassicRadarSettingsPage" with an English
			// fallback, and any unlisted type gets the DefaultTitle key.
			switch (TectonicSettings.AnimationType)
			{
				case AnimationType.Radar:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "RadarTitle", "Classic");
				case AnimationType.HdRadar:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "HdRadarTitle", "Hi Def");
				case AnimationType.TempMap:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "TempMapTitle", "Temp Map");
				case AnimationType.PerStation:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "PerStationTitle", "Per-Station");
				case AnimationType.Historical:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "HistoricalTitle", "Historical");
				default:
					return StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "DefaultTitle", "ClassicRadarSettingsPage Not Implemented");
			}
		}
	}
}
