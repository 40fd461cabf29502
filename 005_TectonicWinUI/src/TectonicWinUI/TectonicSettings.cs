/*
 * Concrete settings class that passes each constructor dependency unchanged to
 * TectonicSettingsBase and overrides the map control property with the MapV1 type.
 */
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using System.Reactive.Linq;
using TectonicWinRT;
using MapV1 = TectonicWinUI.Map; // Disambiguate for xaml generation.

namespace TectonicWinUI;

public class TectonicSettings : TectonicSettingsBase
{
	public TectonicSettings(ILanviTixApp app, IWinUISyncProvider winUISyncProvider, ISettingPersistence settingPersistence, IClientSettings clientSettings, SettingNameMapper nameMapper, ILogger logger) : base(app, winUISyncProvider, settingPersistence, clientSettings, nameMapper, logger) { }

    /// <summary>
    /// Starts out null despite the non-nullable type, so code in this assembly or a derived class
    /// must set it before anything reads it.
    /// </summary>
    public override MapV1 MyMapControl { get; protected internal set; } = null!;
}
