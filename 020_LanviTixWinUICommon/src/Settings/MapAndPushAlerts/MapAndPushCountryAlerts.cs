/*
 * Serves as the base for one country's set of alert groups. The constructor rejects
 * AlertUsageType.None and a null persistence, and finds by reflection the properties whose type
 * implements IMapAndPushAlertGroupBase; default keys and phenom lists are gathered from those
 * groups in property order. Its own settings use the same usage-prefixed keys and refresh path as
 * the group base, without any hold-off. Matching a key to a switch is left to subclasses.
 */
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using ReactiveUI;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public abstract class MapAndPushCountryAlerts : ReactiveObject, IAlertUsageContainer, IMapAndPushCountryAlerts
{
    protected readonly List<PropertyInfo> AlertGroupProps;
    private readonly ISettingPersistence _settingPersistence;
    private readonly IAlertSettingsOwner _clientSettings;

    public MapAndPushCountryAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings,
        ILanviTixLogger logger)
    {
        if (usage == AlertUsageType.None) { throw new InvalidEnumArgumentException(nameof(usage)); }

        AlertUsage = usage;
        _settingPersistence = settingPersistence ?? throw new ArgumentNullException(nameof(settingPersistence));
        // A client settings object that is not an IAlertSettingsOwner is reported here as
        // ArgumentNullException, not as InvalidCastException as in the group base.
        _clientSettings = clientSettings as IAlertSettingsOwner ?? throw new ArgumentNullException(nameof(clientSettings));
        // Group values are read later with GetValue, so subclasses must assign them before the
        // aggregate methods run. A null group is skipped by the type pattern.
        AlertGroupProps = GetType().GetProperties().Where(p => p.PropertyType.GetInterface(nameof(IMapAndPushAlertGroupBase))!=null).ToList();
    }
    /// <summary>
    /// Each entry is one group's comma-joined defaults, possibly empty, with one entry per non-null
    /// group.
    /// </summary>
    public List<string> GetDefaultsForMapAlertsList()
    {
        List<string> returnList = new();
        foreach (var pi in AlertGroupProps)
        {
            if (pi.GetValue(this) is IMapAndPushAlertGroupBase lg)
            {
                string s = lg.GetDefaultOnAlerts();
                returnList.Add(s);
            }
        }
        return returnList;
    }
    public virtual List<string> GetPhenomsList()
    {
        List<string> returnList = new();
        foreach (var pi in AlertGroupProps)
        {
            if (pi.GetValue(this) is IMapAndPushAlertGroupBase lg)
            {
                // Appends each group's list in property order, keeping duplicates.
                List<string> subList = lg.GetPhenomsList();
                returnList.AddRange(subList);
            }
        }
        return returnList;
    }
    public AlertUsageType AlertUsage { get; }

    public abstract bool TryShutOffAlert(string phenomKey);
    public abstract bool TryTurnOnAlertType(string phenomKey);

    public object GetSettingWithDefault(string key, object fallback)
    {
        string pKey = PrefixedKey(key);
        return _settingPersistence.GetSettingWithDefault(pKey, fallback);
    }
    public void SetSetting(string key, object value)
    {
        try
        {
            string pKey = PrefixedKey(key);
            _settingPersistence.SetSetting(pKey, value);
            this.RaisePropertyChanged(key);
            UpdateMapPushAlertList();
        }
        catch (Exception ex)
        {
            // Logs through the static LoggingExtensions._logger, since no logger is kept on the
            // instance.
            LoggingExtensions._logger?.LogException(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    protected string PrefixedKey(string key)
    {
        return AlertUsage.ToString() + "_" + key;
    }

    /// <summary>
    /// Because the constructor rejects None, the throw is reached only for usage values other than
    /// the two handled ones.
    /// </summary>
    public void UpdateMapPushAlertList()
    {
        switch (AlertUsage)
        {
            case AlertUsageType.MapPolygons:
                _clientSettings.MapAlerts.SetEnabledPhenomKeysAsync().FireAndForget(false, "MapAndPushAlertGroupBase.UpdateMapPushAlertList - AlertUsageType.MapPolygons", Environment.StackTrace); break;
            case AlertUsageType.PushNotifications:
                _clientSettings.PushAlerts.SetEnabledPhenomKeysAsync().FireAndForget(false, "MapAndPushAlertGroupBase.UpdateMapPushAlertList - AlertUsageType.PushNotifications", Environment.StackTrace); break;
            case AlertUsageType.None:
            default:
                throw new InvalidOperationException("We can't process keys unless you tell us what usage you are using this MapAndPushAlerts Class for");
        }
    }
}
