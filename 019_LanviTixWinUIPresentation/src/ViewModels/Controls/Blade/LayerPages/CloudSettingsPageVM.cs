/*
 * Shows the scene cloud mode as four bool? flags, one for each mode number from 0 to 3, so each
 * option can be bound on its own. Each getter reads CloudMode through ISceneTectonicSettings. Each
 * setter stores its own number only when it is set to true, then raises change notifications for
 * all four flags so the other options update too.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;


public class CloudSettingsPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public CloudSettingsPageVM(IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer FrameContainer)
         : base(FrameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;

    }

    public bool? IsNormalSelected
    {
        // The explicit cast throws InvalidCastException if the settings object does not implement
        // ISceneTectonicSettings. With null settings, null == 0 is false, so no option reads as
        // selected.
        get => ((ISceneTectonicSettings)TectonicSettings)?.CloudMode == 0;
        set
        {
            // Setting false or null leaves CloudMode as it is, so an option is cleared only by
            // choosing another one. The notifications still fire, which resets a binding that
            // tried to clear it.
            if (value == true && TectonicSettings is ISceneTectonicSettings t && IsNormalSelected != value)
            {
                t.CloudMode = 0;
            }

            CloudModePropertiesChanged();
        }
    }

    public bool? IsAviationSelected
    {
        get => ((ISceneTectonicSettings)TectonicSettings)?.CloudMode == 1;
        set
        {
            if (value == true && TectonicSettings is ISceneTectonicSettings t && IsAviationSelected != value)
            {
                t.CloudMode = 1;
            }

            CloudModePropertiesChanged();
        }
    }

    public bool? IsRainbowSelected
    {
        get => ((ISceneTectonicSettings)TectonicSettings)?.CloudMode == 2;
        set
        {
            if (value == true && TectonicSettings is ISceneTectonicSettings t && IsRainbowSelected != value)
            {
                t.CloudMode = 2;
            }

            CloudModePropertiesChanged();
        }
    }

    public bool? IsWaterVaporSelected
    {
        get => ((ISceneTectonicSettings)TectonicSettings)?.CloudMode == 3;
        set
        {
            if (value == true && TectonicSettings is ISceneTectonicSettings t && IsWaterVaporSelected != value)
            {
                t.CloudMode = 3;
            }

            CloudModePropertiesChanged();
        }
    }



    /// <summary>
    /// Changing CloudMode changes which flag reads true, so all four are raised. For example,
    /// setting IsRainbowSelected to true while the mode is 0 stores 2; IsNormalSelected then reads
    /// false and IsRainbowSelected reads true.
    /// </summary>
    public void CloudModePropertiesChanged()
    {
        this.RaisePropertyChanged(nameof(IsNormalSelected));
        this.RaisePropertyChanged(nameof(IsAviationSelected));
        this.RaisePropertyChanged(nameof(IsRainbowSelected));
        this.RaisePropertyChanged(nameof(IsWaterVaporSelected));


    }

    public override string Title
    {
        get
        {
            // Yields null when no string resource source was given; "Clouds" is passed as the
            // default.
            return StringResourceObtainer?.GetStringLanguageValueOrDefault("CloudSettingsPage", "Title", "Clouds");
        }
    }
}
