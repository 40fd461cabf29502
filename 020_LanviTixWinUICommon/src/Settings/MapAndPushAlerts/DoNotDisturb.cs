/*
 * Keeps the do-not-disturb switch and its start and end times of day in the setting persistence,
 * falling back to enabled, 22:00 and 07:00 when nothing is stored. Every setter writes the value
 * at once and then starts a recompute of the push-alert list's enabled keys without awaiting it.
 * The constructor throws InvalidCastException unless the client settings object also implements
 * IAlertSettingsOwner.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings.MapAndPushAlerts;
using System;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts;

public class DoNotDisturb : IDoNotDisturb
{
    private readonly ISettingPersistence _settingPersistence;
    private readonly IAlertSettingsOwner _clientSettings;

    public DoNotDisturb(ISettingPersistence settingPersistence, IClientSettings clientSettings)
    {
        _settingPersistence = settingPersistence;
        _clientSettings = clientSettings as IAlertSettingsOwner ?? throw new InvalidCastException();
    }

    public bool IsDndEnabled
    {
        get => (bool)_settingPersistence.GetSettingWithDefault(nameof(IsDndEnabled), true); //after 22:00 to 07:00
        set => SetSetting(nameof(IsDndEnabled), value);
    }
    public TimeSpan DndStart
    {
        get => (TimeSpan)_settingPersistence.GetSettingWithDefault(nameof(DndStart), new TimeSpan(22, 0, 0)); //after 22:00 to 07:00
        set => SetSetting(nameof(DndStart), value);
    }
    public TimeSpan DndEnd
    {
        get => (TimeSpan)_settingPersistence.GetSettingWithDefault(nameof(DndEnd), new TimeSpan(7, 0, 0)); //after 22:00 to 07:00
        set => SetSetting(nameof(DndEnd), value);
    }

    protected void SetSetting(string key, object? value)
    {
        // The returned task is not awaited, so a setter returns before the push-alert refresh has
        // finished.
        SetSettingAsync(key, value).FireAndForget(nameof(DoNotDisturb), Environment.StackTrace);
    }

    private async Task SetSettingAsync(string key, object? value)
    {
        _settingPersistence.SetSetting(key, value);
        await _clientSettings.PushAlerts.SetEnabledPhenomKeysAsync();
    }
}
