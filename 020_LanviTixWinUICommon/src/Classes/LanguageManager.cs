/*
 * Applies a pending language choice from client settings to the app's primary language override
 * and to the tectonic settings' map locale filtering, then clears the pending choice. The override
 * is read or written only when the app is packaged, and reads as empty otherwise.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.Globalization;

namespace LanviTix.WinUI.Common.Classes;

public class LanguageManager : ILanguageManager
{
    private readonly IClientSettings clientSettings;
    private readonly ITectonicSettings tectonicSettings;

    public virtual string CurrentLanguage
    {
        get
        {
            if (!DeploymentHelper.IsPackaged)
                return string.Empty;

            return ApplicationLanguages.PrimaryLanguageOverride;
        }
        set
        {
            if (DeploymentHelper.IsPackaged)
                ApplicationLanguages.PrimaryLanguageOverride = value;
        }
    }

    public LanguageManager(IClientSettings clientSettings, ITectonicSettings tectonicSettings)
    {
        this.clientSettings = clientSettings;
        this.tectonicSettings = tectonicSettings;
    }

    public void TryChangeCurrentLanguage()
    {
        if (clientSettings.IsNextLanguageAvailable)
        {
            // An empty NextLanguage is passed on as null. These values must be read here, before
            // CleanUpNextLanguageAvailable clears them.
            this.CurrentLanguage = clientSettings.NextLanguage == string.Empty ? null : clientSettings.NextLanguage;
            clientSettings.CurrentLanguage = clientSettings.NextLanguage;
            tectonicSettings.MapLocaleFiltering = clientSettings.CurrentLanguage;
        }

        // This runs whether or not a language was pending, so the flag and the name are reset
        // after every call.
        CleanUpNextLanguageAvailable();
    }

    public void CleanUpNextLanguageAvailable()
    {
        clientSettings.IsNextLanguageAvailable = false;
        clientSettings.NextLanguage = string.Empty;
    }
}
