/*
 * Binds three radio-style booleans and a two-entry height list to the wind settings. Each
 * IsXSelected getter compares the stored WindType with one value. Each setter writes that type
 * only when set to true and it is not already selected, then raises change notifications for all
 * three, so the whole group redraws. The height labels are built once in the constructor, so the
 * obtainer must be non-null there. SeletedWindHeightTypeItem maps the jet stream label to
 * JetStream and any other value to Ground.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using ReactiveUI;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class WindSettingsPageVM : BladePageVM
{
    public WindSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer FrameContainer) : base(FrameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;

        // Runs after both properties are assigned, because it reads StringResourceObtainer.
        CreateWindHeightTypeItems();
    }

    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }


    #region WindType

    public bool? IsNoaaSelected
    {
        get => TectonicSettings?.WindType == WindType.Noaa;
        set
        {
            // False or null, sent when another radio button takes over, is ignored, so only the
            // newly checked button writes the wind type.
            if (value == true)
            {
                // Skips the write when this type is already stored. For example, setting true
                // while WindType is already Noaa leaves the settings untouched.
                if (value != IsNoaaSelected && TectonicSettings != null)
                {
                    TectonicSettings.WindType = WindType.Noaa;
                }
            }

            // Runs even when nothing was written, so all three bindings re-read their values and
            // stay consistent with the single stored WindType.
            WindTypePropertiesChanged();
        }
    }

    public bool? IsGreenRedSelected
    {
        get => TectonicSettings?.WindType == WindType.GreenRed;
        set
        {
            if (value == true)
            {
                if (value != IsGreenRedSelected && TectonicSettings != null)
                {
                    TectonicSettings.WindType = WindType.GreenRed;
                }
            }

            WindTypePropertiesChanged();
        }
    }

    public bool? IsBlueRedSelected
    {
        get => TectonicSettings?.WindType == WindType.BlueRed;
        set
        {
            if (value == true)
            {
                if (value != IsBlueRedSelected && TectonicSettings != null)
                {
                    TectonicSettings.WindType = WindType.BlueRed;
                }
            }

            WindTypePropertiesChanged();
        }
    }

    /// <summary>
    /// Raises all three notifications together because changing the one WindType value flips up to
    /// two of the booleans at once.
    /// </summary>
    public void WindTypePropertiesChanged()
    {
        this.RaisePropertyChanged(nameof(IsNoaaSelected));
        this.RaisePropertyChanged(nameof(IsGreenRedSelected));
        this.RaisePropertyChanged(nameof(IsBlueRedSelected));
    }

    #endregion

    #region WindeHeightType

    private List<string> _windHeightTypeItems;

    public List<string> WindHeightTypeItems
    {
        get => _windHeightTypeItems;
        set => this.RaiseAndSetIfChanged(ref _windHeightTypeItems, value);
    }

    public string SeletedWindHeightTypeItem
    {
        // Any height type other than JetStream, or null settings, shows the ground label.
        get => TectonicSettings?.WindHeightType == WindHeightType.JetStream ? jetStreamItem : groundItem;
        set
        {
            if (TectonicSettings != null)
            {
                // Any value other than the jet stream label, including null, stores Ground. Either
                // branch then notifies the binding of the possibly changed label.
                if (jetStreamItem == value)
                {
                    TectonicSettings.WindHeightType = WindHeightType.JetStream;
                    this.RaisePropertyChanged(nameof(SeletedWindHeightTypeItem));

                }
                else
                {
                    TectonicSettings.WindHeightType = WindHeightType.Ground;
                    this.RaisePropertyChanged(nameof(SeletedWindHeightTypeItem));
                }
            }
        }
    }

    private string groundItem;
    private string jetStreamItem;

    private void CreateWindHeightTypeItems()
    {
        // The obtainer is called without ?., so a null one throws here in the constructor. A
        // missing resource returns the given default text.
        groundItem = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WindSettingsPage", "Ground", "Ground");
        jetStreamItem = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WindSettingsPage", "JetStream", "Jet Stream"); ;

        // The order is Ground first, then Jet Stream. The list is built once and not rebuilt when
        // resources change.
        WindHeightTypeItems = new List<string>()
        {
            groundItem,
            jetStreamItem
        };
    }

    #endregion

    /// <summary>
    /// A null obtainer yields a null title, because ?. stops before the default applies. A missing
    /// resource gives "Winds".
    /// </summary>
    public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("WindSettingsPage", "Title", "Winds");
}
