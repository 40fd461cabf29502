/*
 * Keeps a two-item radio selection in sync with the shared IsConusWeatherRadiusRestricted setting,
 * gated by a Premium license check. The constructor forces the setting to true when the license is
 * not Premium, subscribes to setting changes, then selects the matching radio item; each later
 * external change repeats those two steps. A user selection flows through RadioButtonSelectedItem
 * into the setting when licensed. Otherwise a non-radius choice is reverted on the UI queue and a
 * teaser signal is pushed through ShowTeaser.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class RoadWeatherSettingsPageVM : BladePageVM
{

    private readonly ILicenseService _licenseService;

    /// <summary>
    /// Emits true each time an unlicensed user picks Full CONUS or writes
    /// IsConusWeatherRadiusRestricted; consumers read it through ShowTeaser.
    /// </summary>
    public readonly System.Reactive.Subjects.Subject<bool> _showTeaserSubject =
        new System.Reactive.Subjects.Subject<bool>();

    public RoadWeatherSettingsPageVM(
        IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer FrameContainer,
        IWinUISyncProvider winUISyncProvider,
        IIdentityServices identityServices,
        CommunityToolkit.Mvvm.Messaging.IMessenger messenger
        )
        : base(FrameContainer)
    {
        Messenger = messenger;

        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;

        _licenseService = identityServices.LicenseService;

        // The item texts come from string resources, so the selection comparisons below match
        // against these same localized strings.
        RadioButtonItems = [SixtyMileItemText, FullConusItemText];

        InitializeTectonicSettingsIsConusWeatherRadiusRestricted();

        TectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;

        SetRadioButtonSelectedItemFromIsConusWeatherRadiusRestricted();
    }

    private void TectonicSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(ITectonicSettings.IsConusWeatherRadiusRestricted))
        {
            OnTectonicSettingsIsConusWeatherRadiusRestrictedChanged();
        }
    }

    private void OnTectonicSettingsIsConusWeatherRadiusRestrictedChanged()
    {
        InitializeTectonicSettingsIsConusWeatherRadiusRestricted();

        SetRadioButtonSelectedItemFromIsConusWeatherRadiusRestricted();
    }
        

    private void InitializeTectonicSettingsIsConusWeatherRadiusRestricted()
    {
        // This only ever sets the flag to true and never clears it, so a Premium license keeps
        // whatever value is stored. Setting true raises a change that re-enters this handler,
        // where the flag is already true and nothing more happens.
        if(!_licenseService.IsLicenseValid(LicenseLevelType.Premium) && !TectonicSettings.IsConusWeatherRadiusRestricted)
        {
            TectonicSettings.IsConusWeatherRadiusRestricted = true;
        }
    }

    public IObservable<bool> ShowTeaser => _showTeaserSubject.AsObservable();

    public string SixtyMileItemText => StringResourceObtainer?.GetStringLanguageValueOrDefault(
                "RoadWeatherSettingsPage",
                "sixtyMileItem",
                "60 mile radius current location"
                );

    public string FullConusItemText => StringResourceObtainer?.GetStringLanguageValueOrDefault(
        "RoadWeatherSettingsPage",
        "fullConusItem",
        "Full CONUS"
        );


    public string RadioButtonSelectedItem
    {
        get => field;
        set
        {
            // This equality guard stops loops. For example, after the user picks an item, the
            // setting change re-selects that same item and returns here.
            if(field == value)
            {
                return;
            }

            this.RaisePropertyChanging();
            field = value;
            OnRadioButtonSelectedItemChanged(value);
            this.RaisePropertyChanged();
        }
    }

    private void OnRadioButtonSelectedItemChanged(string value)
    {
        if(value is null)
        {
            return;
        }

        if (_licenseService.IsLicenseValid(LicenseLevelType.Premium))
        {
            // For example, choosing "Full CONUS" stores false. The resulting setting change maps
            // false back to Full CONUS, which the equality guard ignores.
            TectonicSettings.IsConusWeatherRadiusRestricted = value == SixtyMileItemText;

            return;
        }

        // license not valid

        if(value != SixtyMileItemText)
        {
            // The revert is queued so it runs after this setter has stored the rejected value and
            // raised its change notification. A direct assignment here would nest inside that
            // notification.
            WinUISyncProvider.Queue.TryEnqueue(
                () =>
                {
                    RadioButtonSelectedItem = SixtyMileItemText;
                }
                );

            _showTeaserSubject.OnNext(true);
        }

        // Without a license, the stored flag is held at true whichever item was chosen.
        if(!TectonicSettings.IsConusWeatherRadiusRestricted)
        {
            TectonicSettings.IsConusWeatherRadiusRestricted = true;
        }
    }

    /// <summary>
    /// The license is checked on each write. An unlicensed write always ends with the flag true and
    /// a teaser signal, even when the value passed was already true.
    /// </summary>
    public bool IsConusWeatherRadiusRestricted
    {
        get => TectonicSettings.IsConusWeatherRadiusRestricted;

        set
        {
            if (_licenseService.IsLicenseValid(LicenseLevelType.Premium))
            {
                if(TectonicSettings.IsConusWeatherRadiusRestricted != value)
                {

                    this.RaisePropertyChanging();
                    TectonicSettings.IsConusWeatherRadiusRestricted = value;
                    this.RaisePropertyChanged();
                }
            }
            else
            {
                if (!TectonicSettings.IsConusWeatherRadiusRestricted)
                {
                    this.RaisePropertyChanging();
                    TectonicSettings.IsConusWeatherRadiusRestricted = true;
                    this.RaisePropertyChanged();
                }

                _showTeaserSubject.OnNext(true);
            }
        }
    }

    public string HintText  
    {
        get
        {
            // Each branch falls back to the same English text when the resource obtainer is null.
            if (TectonicSettings.IsConusWeatherRadiusRestricted)
            {
                return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    "RoadWeatherSettingsPage",
                    "DisplaysMajorRoadsByRadius", // do not translate
                    "Displays major roads and highways in a 60-mile radious around your current location") ?? "Displays major roads and highways in a 60-mile radious around your current location";
            }

            return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
                    "RoadWeatherSettingsPage",
                    "DisplaysMajorRoadsNotByRadius", // do not translate
                    "Displays major roads and highways for the contiguous US") ?? "Displays major roads and highways for the contiguous US";
        }
    }

    public override string Title => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("RoadWeatherSettingsPage", "Title", "Road Weather" ) ?? "Road Weather";

    public CommunityToolkit.Mvvm.Messaging.IMessenger Messenger { get; }

    public List<string> RadioButtonItems { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public ITectonicSettings TectonicSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }

    private void SetRadioButtonSelectedItemFromIsConusWeatherRadiusRestricted()
    {
        // This goes through the setter, so the license rules also apply to the initial selection
        // and to every external change.
        RadioButtonSelectedItem = TectonicSettings.IsConusWeatherRadiusRestricted ? SixtyMileItemText : FullConusItemText;
    }
}
