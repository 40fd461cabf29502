/*
 * Lets the user choose between two localized labels for the per-station radar frame interval, and
 * maps that choice to the integer setting 5 or 10. The constructor builds the two labels and hooks
 * PropertyChanged so the labels are rebuilt when a StringResourceObtainer notification is raised.
 * The SelectedOption getter turns the stored number into a label, and the setter turns a label
 * back into a number. The labels come from the ClassicRadarSettingsPage resource section.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using ReactiveUI;
using System.Collections.Generic;
using System.ComponentModel;
using Windows.Foundation;
using Windows.Foundation.Collections;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.MapTypeSelection;

public class PerStationRadarSettingsPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public PerStationRadarSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer) : base(frameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;

        CreateLoopIntervalItems();
        this.PropertyChanged += PerStationRadarSettingsPageVM_PropertyChanged;
    }

    /// <summary>
    /// With a null obtainer the title is null, not the fallback, because ?. stops before the
    /// default applies.
    /// </summary>
    public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("PerStationRadarSettingsPage", "PerStationTitle", "Per-Station");

    private void PerStationRadarSettingsPageVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(StringResourceObtainer))
        {
            // Replaces the whole list, which raises PerStationLoopIntervalItems changed so bound
            // lists reload with the new text.
            CreateLoopIntervalItems();
        }
    }

    #region Per Station
    public void CreateLoopIntervalItems()
    {
        // With a null obtainer both labels are null, so both list entries are null as well.
        fiveMinuteItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "FiveMinTextBlock/Text", "5 MinTemp");
        tenMinuteItem = StringResourceObtainer?.GetStringLanguageValueOrDefault("ClassicRadarSettingsPage", "TenMinTextBlock/Text", "10 MinTemp");

        PerStationLoopIntervalItems = new List<string>()
        {
            fiveMinuteItem,
            tenMinuteItem
        };
    }

    private List<string> _perStationLoopIntervalItems;
    private string fiveMinuteItem;

    private string tenMinuteItem;

    public List<string> PerStationLoopIntervalItems
    {
        get => _perStationLoopIntervalItems;
        set => this.RaiseAndSetIfChanged(ref _perStationLoopIntervalItems, value);
    }

    public string SelectedOption
    {
        // Any stored interval other than 5 (for example 15), or null settings, shows the
        // ten-minute label.
        get => TectonicSettings?.PerStationFrameInterval == 5 ? fiveMinuteItem : tenMinuteItem;
        set
        {
            if (TectonicSettings != null)
            {
                // Any value other than the five-minute label, including null, stores 10. This
                // setter raises no change notification of its own.
                if (fiveMinuteItem == value)
                {
                    TectonicSettings.PerStationFrameInterval = 5;
                }
                else
                {
                    TectonicSettings.PerStationFrameInterval = 10;
                }
            }
        }
    }

    #endregion

    private readonly bool IsHorizontalOrientation = true;
    public int HorizontalOrientationRelatedNumber
    {
        get
        {
            // The flag is always true here, so the result is the item count (2 after
            // construction), or 1 while the list is null.
            if (IsHorizontalOrientation && PerStationLoopIntervalItems != null)
                return PerStationLoopIntervalItems.Count;
            return 1;
        }
    }

}
