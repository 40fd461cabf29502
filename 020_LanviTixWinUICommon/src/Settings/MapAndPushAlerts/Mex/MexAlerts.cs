/*
 * Keeps Mexico's three alert toggles directly on the country object rather than in sub-groups, and
 * maps phenom keys to them by hand. TryShutOffAlert and TryTurnOnAlertType normalise the key to
 * the mex. form and compare it with the constants. GetPhenomsList appends whatever
 * MapAndPushAlertHelper.GetPhenomsList reports for this object to the base list.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts.Mex;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using WinRT;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex;

#pragma warning disable MVVMTK0033
#pragma warning disable CS0067
public partial class MexAlerts : MapAndPushCountryAlerts, IMexAlerts
{
    /// <summary>
    /// The same constants feed the attributes and the comparisons, so a key changed here changes
    /// both together.
    /// </summary>
    private const string kMex = "mex";
    private const string kColdFront = "mex.coldfront";
    private const string kCyclone = "mex.tropicalcyclone";
    private const string kRain = "mex.rain";

    /// <summary>
    /// No sub-groups are built; the toggles live on this class itself.
    /// </summary>
    public MexAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResource) : base(usage,
        settingPersistence, clientSettings, logger)
    {

    }

    /// <summary>
    /// Only the key is given, so every other PhenomProperties setting takes the attribute's own
    /// default.
    /// </summary>
    [PhenomProperties(kColdFront)]
    public bool IsMexColdFrontEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMexColdFrontEnabled), true);
        set => SetSetting(nameof(IsMexColdFrontEnabled), value);
    }

    [PhenomProperties(kCyclone)]
    public bool IsMexTropicalCycloneEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMexTropicalCycloneEnabled), true);
        set => SetSetting(nameof(IsMexTropicalCycloneEnabled), value);
    }

    [PhenomProperties(kRain)]
    public bool IsMexRainEnabled
    {
        get => (bool)GetSettingWithDefault(nameof(IsMexRainEnabled), true);
        set => SetSetting(nameof(IsMexRainEnabled), value);
    }
    
    public override bool TryShutOffAlert(string phenomKey)
    {
        // A key without the prefix gets it: rain becomes mex.rain and matches kRain, while
        // MEX.RAIN already starts with mex and matches case-insensitively. mexico.rain also starts
        // with mex, so it is left as is, matches nothing, and false is returned. phenomKey must
        // not be null, since StartsWith is called on it.
        if (!phenomKey.StartsWith(kMex, StringComparison.OrdinalIgnoreCase))
        {
            phenomKey = $"{kMex}.{phenomKey}";
        }

        bool b = false;
        if (phenomKey.Equals(kColdFront, StringComparison.OrdinalIgnoreCase))
        {
            IsMexColdFrontEnabled = false;
            b = true;
        }
        else if (phenomKey.Equals(kCyclone, StringComparison.OrdinalIgnoreCase))
        {
            IsMexTropicalCycloneEnabled = false;
            b = true;
        }
        else if (phenomKey.Equals(kRain, StringComparison.OrdinalIgnoreCase))
        {
            IsMexRainEnabled = false;
            b = true;
        }

        return b;
    }

    public override bool TryTurnOnAlertType(string phenomKey)
    {
        // Same normalisation as TryShutOffAlert, so both methods accept the same keys.
        if (!phenomKey.StartsWith(kMex, StringComparison.OrdinalIgnoreCase))
        {
            phenomKey = $"{kMex}.{phenomKey}";
        }

        bool b = false;
        if (phenomKey.Equals(kColdFront, StringComparison.OrdinalIgnoreCase))
        {
            IsMexColdFrontEnabled = true;
            b = true;
        }
        else if (phenomKey.Equals(kCyclone, StringComparison.OrdinalIgnoreCase))
        {
            IsMexTropicalCycloneEnabled = true;
            b = true;
        }
        else if (phenomKey.Equals(kRain, StringComparison.OrdinalIgnoreCase))
        {
            IsMexRainEnabled = true;
            b = true;
        }
        return b;
    }

    public override List<string> GetPhenomsList()
    {
        // The base result is extended in place with AddRange and then returned.
        var list = base.GetPhenomsList();
        var adds = MapAndPushAlertHelper.GetPhenomsList(this);
        list.AddRange(adds);
        return list;
    }
}
