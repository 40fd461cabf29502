/*
 * Holds the alert settings for one usage as seven country objects that share the same persistence,
 * client settings, logger and string resources. Two relay commands switch a single alert off or on
 * by offering the key to each country in turn until one claims it. The class also flattens all
 * default keys into one comma-separated string and all phenom codes into one list, which
 * SetEnabledPhenomKeysAsync writes into the tectonic settings.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts;
using ReactiveUI;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public partial class MapPushAlerts : ReactiveObject
{
    protected readonly ILanviTixLogger? _logger;
    protected readonly IClientSettings _clientSettings;

    public MapPushAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer)
    {
        _logger = logger;
        _clientSettings = clientSettings;
        AlertUsage = usage;
        // Every country gets the same usage, so all of their switches are stored under that
        // usage's key prefix.
        Nws = new NwsAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        Oz = new OzAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        Can = new CanAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        Mex = new MexAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        De = new DeAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        Fr = new FrAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
        Uk = new UkAlerts(usage, settingPersistence, clientSettings, logger, stringResourceObtainer);
    }
    public NwsAlerts Nws { get; }
    public OzAlerts Oz { get; }
    public CanAlerts Can { get; }
    public MexAlerts Mex { get; }
    public DeAlerts De { get; }
    public FrAlerts Fr { get; }
    public UkAlerts Uk { get; }

    /// <summary>
    /// [RelayCommand] makes the toolkit generate a TryShutOffAlertTypeCommand property that calls
    /// this method with the command parameter.
    /// </summary>
    [RelayCommand]
    public void TryShutOffAlertType(string phenomKey)
    {
        try
        {
            // Null or empty keys are ignored, and any exception is logged, not rethrown.
            if (!string.IsNullOrEmpty(phenomKey))
            {
                // The || chain stops at the first country that claims the key, in the order Nws,
                // Can, Fr, De, Mex, Uk, Oz. A key that two countries would accept therefore
                // changes only the first of them.
                if (Nws.TryShutOffAlert(phenomKey) || Can.TryShutOffAlert(phenomKey) || Fr.TryShutOffAlert(phenomKey) || 
                    De.TryShutOffAlert(phenomKey) || Mex.TryShutOffAlert(phenomKey) || Uk.TryShutOffAlert(phenomKey) ||
                    Oz.TryShutOffAlert(phenomKey))
                {
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
        }
    }
    [RelayCommand]
    public void TryTurnOnAlertType(string phenomKey)
    {
        try
        {
            if (!string.IsNullOrEmpty(phenomKey))
            {
                // Same order and short-circuit as TryShutOffAlertType.
                if(Nws.TryTurnOnAlertType(phenomKey) || Can.TryTurnOnAlertType(phenomKey)|| Fr.TryTurnOnAlertType(phenomKey) ||
                    De.TryTurnOnAlertType(phenomKey) || Mex.TryTurnOnAlertType(phenomKey) || Uk.TryTurnOnAlertType(phenomKey)||
                    Oz.TryTurnOnAlertType(phenomKey))
                {
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
        }
    }

    public string GetDefaultsForMapAlertsList()
    {
        // The Nws list is extended in place. Entries are per-group comma strings, so an empty
        // group leaves a gap: "a", "", "b" join to "a,,b".
        List<string> defaultList = Nws.GetDefaultsForMapAlertsList();

        defaultList.AddRange(Oz.GetDefaultsForMapAlertsList());
        defaultList.AddRange(Can.GetDefaultsForMapAlertsList());
        defaultList.AddRange(Mex.GetDefaultsForMapAlertsList());
        defaultList.AddRange(De.GetDefaultsForMapAlertsList());
        defaultList.AddRange(Fr.GetDefaultsForMapAlertsList());
        defaultList.AddRange(Uk.GetDefaultsForMapAlertsList());

        return string.Join(',', defaultList);
    }

    /// <summary>
    /// The order is Nws, Oz, Can, Mex, De, Fr, Uk, and duplicates are kept.
    /// </summary>
    protected virtual List<string> GetPhenomCodes()
    {
        List<string> alertList = new();

        List<string> nwsList = Nws.GetPhenomsList();
        alertList.AddRange(nwsList);

        List<string> ozList = Oz.GetPhenomsList();
        alertList.AddRange(ozList);

        List<string> canAlertlist = Can.GetPhenomsList();
        alertList.AddRange(canAlertlist);

        List<string> mexAlertlist = Mex.GetPhenomsList();
        alertList.AddRange(mexAlertlist);

        List<string> deAlertlist = De.GetPhenomsList();
        alertList.AddRange(deAlertlist);

        List<string> frAlertlist = Fr.GetPhenomsList();
        alertList.AddRange(frAlertlist);

        List<string> ukAlertlist = Uk.GetPhenomsList();
        alertList.AddRange(ukAlertlist);

        return alertList;
    }
    /// <summary>
    /// Just sets the TectonicSettings for you.
    /// </summary>
    public virtual async Task SetEnabledPhenomKeysAsync()
    {
        // The method never awaits, so it completes synchronously. The NullReferenceException for
        // missing tectonic settings is placed on the returned task rather than thrown directly.
        List<string> clientAlerts = GetPhenomCodes();
        ITectonicSettings tectonicSettings = _clientSettings.TectonicSettings ?? throw new NullReferenceException(nameof(_clientSettings.TectonicSettings));

        // The list replaces MapAlertEnabledPhenomsList whatever AlertUsage is.
        tectonicSettings.MapAlertEnabledPhenomsList = clientAlerts;
    }


    public AlertUsageType AlertUsage { get; }
}
