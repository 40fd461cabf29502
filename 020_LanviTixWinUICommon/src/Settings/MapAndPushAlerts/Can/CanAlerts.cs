/*
 * Aggregates the Canadian alert groups into one country-level object. The constructor builds all
 * six groups from the same usage type and dependencies, so they share one persistence object and
 * logger; the string resource obtainer goes only to the groups, not to the MapAndPushCountryAlerts
 * base. The two overrides route an alert key through the groups in a fixed order.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public class CanAlerts : MapAndPushCountryAlerts
{
    public CanAlerts(
        AlertUsageType usage,
        ISettingPersistence settingPersistence,
        IClientSettings clientSettings,
        ILanviTixLogger logger,
        IStringResourceObtainer stringResource
    )
        : base(usage, settingPersistence, clientSettings, logger)
    {
        AirDustSmoke = new CanAirDustSmokeAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
        FloodCoastalMarine = new CanFloodCoastalMarineAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
        HurricaneTropical = new CanHurricaneTropicalAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
        Special = new CanSpecialAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
        ThunderTornado = new CanThunderTornadoAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
        WinterSnowFreeze = new CanWinterSnowFreezeAlerts(
            usage,
            settingPersistence,
            clientSettings,
            logger,
            stringResource
        );
    }

    /// <summary>
    /// Each group property is read-only and set once in the constructor.
    /// </summary>
    public CanAirDustSmokeAlerts AirDustSmoke { get; }

    public CanFloodCoastalMarineAlerts FloodCoastalMarine { get; }

    public CanHurricaneTropicalAlerts HurricaneTropical { get; }

    public CanSpecialAlerts Special { get; }

    public CanThunderTornadoAlerts ThunderTornado { get; }

    public CanWinterSnowFreezeAlerts WinterSnowFreeze { get; }

    /// <summary>
    /// Short-circuit || asks each group in turn and stops at the first that returns true, so a key
    /// accepted by an earlier group never reaches later ones; false means no group accepted it. The
    /// order is air, flood, hurricane, special, thunder, winter.
    /// </summary>
    public override bool TryShutOffAlert(string phenomKey)
    {
        return AirDustSmoke.TryShutOffAlert(phenomKey)
            || FloodCoastalMarine.TryShutOffAlert(phenomKey)
            || HurricaneTropical.TryShutOffAlert(phenomKey)
            || Special.TryShutOffAlert(phenomKey)
            || ThunderTornado.TryShutOffAlert(phenomKey)
            || WinterSnowFreeze.TryShutOffAlert(phenomKey);
    }

    /// <summary>
    /// Same first-match routing as TryShutOffAlert, in the same group order, for turning an alert
    /// type on.
    /// </summary>
    public override bool TryTurnOnAlertType(string phenomKey)
    {
        return AirDustSmoke.TryTurnOnAlertType(phenomKey)
            || FloodCoastalMarine.TryTurnOnAlertType(phenomKey)
            || HurricaneTropical.TryTurnOnAlertType(phenomKey)
            || Special.TryTurnOnAlertType(phenomKey)
            || ThunderTornado.TryTurnOnAlertType(phenomKey)
            || WinterSnowFreeze.TryTurnOnAlertType(phenomKey);
    }
}
