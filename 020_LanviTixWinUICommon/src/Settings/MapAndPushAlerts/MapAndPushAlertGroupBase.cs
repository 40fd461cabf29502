/*
 * Serves as the base for a group of boolean alert switches that subclasses declare as properties
 * tagged with PhenomPropertiesAttribute. The constructor collects those properties by reflection
 * and subscribes to their changes, so any switch change re-raises SelectionText and AreAnyEnabled.
 * Values are stored under usage-prefixed keys, and each write asks the client's map or push list,
 * chosen by AlertUsage, to recompute its enabled keys. AreAnyEnabled writes every switch at once,
 * using _holdOffNotify to suppress the per-switch refreshes and then refreshing once.
 */
using Acme.Core;
using DynamicData.Binding;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using ReactiveUI;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reflection;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public abstract class MapAndPushAlertGroupBase : ReactiveObject, IAlertUsageContainer, IMapAndPushAlertGroupBase, IMapAndPushPhenomContainer
{
    /// <summary>
    /// True only while the AreAnyEnabled setter is writing all switches. NotifyOfPropertyChanges
    /// and UpdateMapPushAlertList return early while it is set, so a bulk write causes one refresh
    /// instead of one per switch.
    /// </summary>
    private bool _holdOffNotify;

    protected readonly List<PropertyInfo> AlertProps;
    private readonly CompositeDisposable _fliterBaseDisposables;
    private readonly ISettingPersistence _settingPersistence;
    private readonly IAlertSettingsOwner _clientSettings;
    private readonly ILanviTixLogger _logger;
    protected readonly IStringResourceObtainer _stringResourceObtainer;

    protected MapAndPushAlertGroupBase(AlertUsageType usage, ISettingPersistence settingsManager, IClientSettings clientSettings, ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer)
    {
        AlertUsage = usage;
        _settingPersistence = settingsManager;
        _clientSettings = clientSettings as IAlertSettingsOwner ?? throw new InvalidCastException();
        _logger = logger;
        _stringResourceObtainer = stringResourceObtainer;
        _fliterBaseDisposables = new CompositeDisposable();
        AlertProps = GetType().GetProperties().Where(p => p.GetCustomAttribute<PhenomPropertiesAttribute>() != null).ToList();
        CreateObservables();
    }

    protected void CreateObservables()
    {
        string[] lst = AlertProps.Select((pi) => pi.Name).ToArray();

        this.WhenAnyPropertyChanged(lst).Subscribe(NotifyOfPropertyChanges)
            .DisposeWith(_fliterBaseDisposables);
    }

    public virtual bool AreAllTheSame
    {
        get
        {
            var lst = AlertProps;
            // A group with no tagged properties makes First throw InvalidOperationException. Each
            // value is cast to bool. Example: true, true, false gives false at the third; the
            // first property is compared with itself harmlessly.
            var fNext = (bool)lst.First().GetValue(this);
            foreach (var pi in lst)
            {
                var fLoop = (bool)pi.GetValue(this);
                if (fNext != fLoop)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// If any of them are off, we'll say it's off
    /// </summary>
    protected virtual bool ReadAnyEnabled
    {
        get
        {
            // Returns true only when every switch is on, and true for an empty list. Example:
            // true, false gives false.
            var lst = AlertProps;
            foreach (var pi in lst)
            {
                var fLoop = (bool)pi.GetValue(this);
                if (fLoop == false)
                {
                    return false;
                }
            }
            return true;
        }
    }

    protected virtual bool WriteAnyEnabled
    {
        set
        {
            var lst = AlertProps;
            // Writes only when the value differs from ReadAnyEnabled. Example: all on with value
            // false turns all off, and mixed with value true turns all on. Mixed with value false
            // leaves the group mixed, because ReadAnyEnabled is already false.
            if (value != ReadAnyEnabled)
            {
                foreach (var pi in lst)
                {
                    // Goes through the subclass setter, so each switch is persisted and raises its
                    // own change. The refresh inside SetSetting is skipped while _holdOffNotify is
                    // set.
                    pi.SetValue(this, value);
                }
            }
        }
    }

    /// <summary>
    /// Get what's on by default
    /// </summary>
    public string GetDefaultOnAlerts()
    {
        // Reads only the attributes, not the current switch values. Keys that come back empty or
        // whitespace are dropped, so the result can be an empty string.
        List<string> returnValues = new();
        var typeInfo = GetType().GetTypeInfo();
        foreach (var pi in typeInfo.GetProperties())
        {
            var attr = pi.GetCustomAttributes<PhenomPropertiesAttribute>().FirstOrDefault();

            if (attr != null)
            {
                string k = attr.FormattedPhenomKey(AlertUsage);
                if (!string.IsNullOrWhiteSpace(k))
                    returnValues.Add(k);
            }
        }
        return string.Join(",", returnValues);
    }

    public AlertUsageType AlertUsage { get; }

    protected string PrefixedKey(string key)
    {
        // Example: usage MapPolygons and key IsHotspots5Enabled give
        // MapPolygons_IsHotspots5Enabled, keeping the map and push copies of the same switch
        // apart.
        return AlertUsage.ToString() + "_" + key;
    }

    protected virtual void NotifyOfPropertyChanges(object a)
    {
        if (_holdOffNotify)
        {
            return;
        }
        this.RaisePropertyChanged(nameof(SelectionText));
        this.RaisePropertyChanged(nameof(AreAnyEnabled));
    }

    public virtual bool AreAnyEnabled
    {
        get => ReadAnyEnabled;
        set
        {
            // The flag must be cleared before UpdateMapPushAlertList, otherwise that call would
            // return early and no refresh would happen at all.
            _holdOffNotify = true;
            WriteAnyEnabled = value;
            _holdOffNotify = false;
            UpdateMapPushAlertList();
            NotifyOfPropertyChanges(null);
        }
    }
    /// <summary>
    /// Shows the localized "Some" text when switches differ, with a literal fallback if the lookup
    /// returns null. It is an empty string when all switches agree.
    /// </summary>
    public string SelectionText => !AreAllTheSame ? _stringResourceObtainer.GetStringLanguageValue("MapAndPushAlertGroupBase", "Some") ?? "Some" : string.Empty;

    public object GetSettingWithDefault(string key, object fallback)
    {
        string pKey = PrefixedKey(key);
        return _settingPersistence.GetSettingWithDefault(pKey, fallback);
    }
    public void SetSetting(string key, object value)
    {
        // The persisted key is prefixed, but PropertyChanged uses the bare name that the change
        // subscription matches. Any exception, including the throw from UpdateMapPushAlertList for
        // an unhandled usage, is logged and swallowed, breaking into an attached debugger.
        try
        {
            string pKey = PrefixedKey(key);
            _settingPersistence.SetSetting(pKey, value);
            this.RaisePropertyChanged(key);
            UpdateMapPushAlertList();
        }
        catch (Exception ex)
        {
            _logger?.LogException(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    public void UpdateMapPushAlertList()
    {
        if (_holdOffNotify)
        {
            return;
        }

        // When this is called outside SetSetting, as from the AreAnyEnabled setter, the throw for
        // None propagates to the caller.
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

    /// <summary>
    /// Given a pheomonKey, find it, and set the enabled property to false.
    /// </summary>
    /// <param name="phenomType"></param>
    /// <returns>true if it was a match, otherwise false</returns>
    public bool TryShutOffAlert(string phenomType)
    {
        bool fRet = false;
        //Find phenomType from Attribute
        var typeInfo = GetType().GetTypeInfo();
        foreach (var pi in typeInfo.GetProperties())
        {
            var attr = pi.GetCustomAttributes<PhenomPropertiesAttribute>().FirstOrDefault();

            if (attr != null)
            {
                // Matches on SearchFormattedPhenomKey, not the FormattedPhenomKey used for
                // defaults, ignoring case. Only the first match is switched off, through its
                // setter, so the change is persisted and refreshed. Returns false when nothing
                // matches.
                string k = attr.SearchFormattedPhenomKey(AlertUsage);
                if (k.Equals(phenomType, StringComparison.OrdinalIgnoreCase))
                {
                    pi.SetValue(this, false);
                    fRet = true;
                    break;
                }
            }
        }
        return fRet;
    }

    /// <summary>
    /// Given a pheomonKey, find it, and set the enabled property to True
    /// </summary>
    /// <param name="phenomType"></param>
    /// <returns>true if it was a match, otherwise false</returns>
    public bool TryTurnOnAlertType(string phenomType)
    {
        bool fRet = false;
        //Find phenomType from Attribute
        var typeInfo = GetType().GetTypeInfo();
        foreach (var pi in typeInfo.GetProperties())
        {
            var attr = pi.GetCustomAttributes<PhenomPropertiesAttribute>().FirstOrDefault();

            if (attr != null)
            {
                // Same search as TryShutOffAlert, but the first match is switched on.
                string k = attr.SearchFormattedPhenomKey(AlertUsage);
                if (k.Equals(phenomType, StringComparison.OrdinalIgnoreCase))
                {
                    pi.SetValue(this, true);
                    fRet = true;
                    break;
                }
            }
        }
        return fRet;
    }

    public virtual List<string> GetPhenomsList()
    {
        return MapAndPushAlertHelper.GetPhenomsList(this);
    }
}
