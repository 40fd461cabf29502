/*
 * Groups seven sets of alert switches under one country-level settings object and routes key-based
 * on/off requests to them. The constructor builds every group from the same dependencies, and the
 * groups are then held in get-only properties. TryShutOffAlert and TryTurnOnAlertType take a key
 * string and ask the groups one at a time in a fixed order. A call stops at the first group that
 * reports success. The result is true when some group accepted the key and false when none did.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;
public class NwsAlerts : MapAndPushCountryAlerts
{
    /// <summary>
    /// The string resource obtainer goes only to the groups; the base constructor takes four
    /// arguments and never receives it. All seven groups share the same persistence, client
    /// settings and logger instances.
    /// </summary>
    public NwsAlerts(AlertUsageType usage, ISettingPersistence settingPersistence, IClientSettings clientSettings, ILanviTixLogger logger, IStringResourceObtainer stringResource)
        : base(usage, settingPersistence, clientSettings, logger)
    {
        // Target-typed new builds each group from its property's declared type; because the
        // properties are get-only, the constructor is the only place they can be set, so the set
        // of groups is fixed for the object's lifetime.
        AirDustSmoke = new(usage, settingPersistence, clientSettings, logger, stringResource);
        FloodCoastal = new(usage, settingPersistence, clientSettings, logger, stringResource);
        HurricaneTropical = new(usage, settingPersistence, clientSettings, logger, stringResource);
        Marine = new(usage, settingPersistence, clientSettings, logger, stringResource);
        Special = new(usage, settingPersistence, clientSettings, logger, stringResource);
        ThunderTornado = new(usage, settingPersistence, clientSettings, logger, stringResource);
        WinterSnowFreeze = new(usage, settingPersistence, clientSettings, logger, stringResource);

    }

    public AirDustSmokeAlerts AirDustSmoke { get; }
    public FloodCoastalAlerts FloodCoastal { get; }
    public HurricaneTropicalAlerts HurricaneTropical { get; }
    public MarineAlert Marine { get; }
    public SpecialAlerts Special { get; }
    public ThunderTornadoAlerts ThunderTornado { get; }
    public WinterSnowFreezeAlerts WinterSnowFreeze { get; }
    /// <summary>
    /// The || chain short-circuits, so a key that two groups both accept is changed only in the
    /// earlier one; for example, a key that Marine accepts is never passed to Special,
    /// ThunderTornado or WinterSnowFreeze.
    /// </summary>
    public override bool TryShutOffAlert(string phenomKey) => AirDustSmoke.TryShutOffAlert(phenomKey) || FloodCoastal.TryShutOffAlert(phenomKey) || HurricaneTropical.TryShutOffAlert(phenomKey) || Marine.TryShutOffAlert(phenomKey) || Special.TryShutOffAlert(phenomKey) || ThunderTornado.TryShutOffAlert(phenomKey) || WinterSnowFreeze.TryShutOffAlert(phenomKey);
    /// <summary>
    /// Uses the same left-to-right, stop-at-first-true order as TryShutOffAlert; a new group has to
    /// be added to both chains, or neither request will ever reach it.
    /// </summary>
    public override bool TryTurnOnAlertType(string phenomKey) =>  AirDustSmoke.TryTurnOnAlertType(phenomKey) || FloodCoastal.TryTurnOnAlertType(phenomKey) || HurricaneTropical.TryTurnOnAlertType(phenomKey) || Marine.TryTurnOnAlertType(phenomKey) || Special.TryTurnOnAlertType(phenomKey) || ThunderTornado.TryTurnOnAlertType(phenomKey) || WinterSnowFreeze.TryTurnOnAlertType(phenomKey);
}
