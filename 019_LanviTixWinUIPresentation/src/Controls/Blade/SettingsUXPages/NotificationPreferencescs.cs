/*
 * Writes toggle positions from the notification preferences view back into the push-alert
 * settings, one method per control. Each method reads the IsOn value of a numbered control field
 * and assigns it to one boolean property reached through
 * dataRoot.ViewModel.SettingsManager.PushAlerts.Nws, under its Special, Marine or AirDustSmoke
 * group. All of the methods share the initialized flag and the dataRoot reference of the enclosing
 * bindings object. None of them writes anything until initialized is true and every link of that
 * path is non-null. Two of the methods write a group-level AreAnyEnabled property instead of a
 * single alert flag.
 */
#nullable enable

using System.Runtime.CompilerServices;

using Windows.Foundation;
using Windows.Foundation.Collections;

using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

using Microsoft.Extensions.DependencyInjection;
using LanviTix.WinUI.Common.Settings;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

public sealed partial class NotificationPreferencesContent : UserControl, IBladeContent<NotificationPreferencesPageVM>
{
private partial class NotificationPreferencesContent_obj1_Bindings :
    global::Microsoft.UI.Xaml.Markup.IComponentConnector,
    INotificationPreferencesContent_Bindings
{
/// <summary>
/// Copies obj169's IsOn into Special.IsWindAdvisoryEnabled. Every method below repeats this
/// guard-then-assign pattern and differs only in the control field, the group object and the target
/// property.
/// </summary>
private void UpdateTwoWay_169_IsOn()
{
    // initialized is tested first, so a change raised before the bindings are set up is ignored
    // rather than written back. The && chain then short-circuits down the path from dataRoot to
    // Special. Comparing to null! is an ordinary null test, because the ! only silences the
    // nullable warning. If any link is null, the method returns without writing and without
    // throwing, and that toggle change never reaches the settings.
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        // The control's value is assigned as is, with no comparison to the current setting, so an
        // unchanged value is still written.
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsWindAdvisoryEnabled = this.obj169.IsOn;
    }
}

/// <summary>
/// Copies obj170's IsOn into Special.IsSpecialWeatherAdvisoryEnabled, under the same Special-path
/// guard as the method above.
/// </summary>
private void UpdateTwoWay_170_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        // A null Special or Nws leaves this property untouched, even though obj170 keeps showing
        // the new position.
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsSpecialWeatherAdvisoryEnabled = this.obj170.IsOn;
    }
}

/// <summary>
/// Copies obj171's IsOn into Special.IsFireWeatherWatchEnabled.
/// </summary>
private void UpdateTwoWay_171_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsFireWeatherWatchEnabled = this.obj171.IsOn;
    }
}

/// <summary>
/// Copies obj172's IsOn into Special.IsRedFlagWarningEnabled.
/// </summary>
private void UpdateTwoWay_172_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsRedFlagWarningEnabled = this.obj172.IsOn;
    }
}

/// <summary>
/// Copies obj173's IsOn into Special.IsHighWindWatchEnabled.
/// </summary>
private void UpdateTwoWay_173_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsHighWindWatchEnabled = this.obj173.IsOn;
    }
}

/// <summary>
/// Copies obj174's IsOn into Special.IsHighWindWarningEnabled. The watch and warning for high wind
/// are separate flags fed by separate controls, so changing one never changes the other here.
/// </summary>
private void UpdateTwoWay_174_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsHighWindWarningEnabled = this.obj174.IsOn;
    }
}

/// <summary>
/// Copies obj175's IsOn into Special.IsHeatAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_175_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsHeatAdvisoryEnabled = this.obj175.IsOn;
    }
}

/// <summary>
/// Copies obj176's IsOn into Special.IsExtremeHeatWatchEnabled.
/// </summary>
private void UpdateTwoWay_176_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsExtremeHeatWatchEnabled = this.obj176.IsOn;
    }
}

/// <summary>
/// Copies obj177's IsOn into Special.IsExtremeHeatWarningEnabled.
/// </summary>
private void UpdateTwoWay_177_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsExtremeHeatWarningEnabled = this.obj177.IsOn;
    }
}

/// <summary>
/// Copies obj178's IsOn into Special.IsFreezingFogAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_178_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsFreezingFogAdvisoryEnabled = this.obj178.IsOn;
    }
}

/// <summary>
/// Copies obj179's IsOn into Special.IsDenseFogAdvisoryEnabled, the last write that targets the
/// Special group.
/// </summary>
private void UpdateTwoWay_179_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Special.IsDenseFogAdvisoryEnabled = this.obj179.IsOn;
    }
}

/// <summary>
/// Copies obj181's IsOn into Marine.AreAnyEnabled, a group-wide property rather than one alert
/// flag. From here on, the guard ends at Marine instead of Special.
/// </summary>
private void UpdateTwoWay_181_IsOn()
{
    // This guard checks Marine, not Special, so a null Special group does not block marine writes,
    // and a null Marine group blocks only the marine ones.
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        // The assignment only sets AreAnyEnabled. No other Marine flag is touched by this method,
        // so what happens to the individual marine alerts depends on that property's own setter.
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.AreAnyEnabled = this.obj181.IsOn;
    }
}

/// <summary>
/// Copies obj183's IsOn into Marine.IsStormWatchEnabled.
/// </summary>
private void UpdateTwoWay_183_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsStormWatchEnabled = this.obj183.IsOn;
    }
}

/// <summary>
/// Copies obj184's IsOn into Marine.IsStormWarningEnabled.
/// </summary>
private void UpdateTwoWay_184_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsStormWarningEnabled = this.obj184.IsOn;
    }
}

/// <summary>
/// Copies obj185's IsOn into Marine.IsSpecialMarineWarningEnabled. This property lives on the
/// Marine group, not on Special, despite its name.
/// </summary>
private void UpdateTwoWay_185_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsSpecialMarineWarningEnabled = this.obj185.IsOn;
    }
}

/// <summary>
/// Copies obj186's IsOn into Marine.IsSmallCraftAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_186_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsSmallCraftAdvisoryEnabled = this.obj186.IsOn;
    }
}

/// <summary>
/// Copies obj187's IsOn into Marine.IsMarineDenseSmokeAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_187_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsMarineDenseSmokeAdvisoryEnabled = this.obj187.IsOn;
    }
}

/// <summary>
/// Copies obj188's IsOn into Marine.IsMarineDenseFogAdvisoryEnabled. This flag is distinct from
/// Special.IsDenseFogAdvisoryEnabled, which is written from obj179.
/// </summary>
private void UpdateTwoWay_188_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsMarineDenseFogAdvisoryEnabled = this.obj188.IsOn;
    }
}

/// <summary>
/// Copies obj189's IsOn into Marine.IsMarineAshfallAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_189_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsMarineAshfallAdvisoryEnabled = this.obj189.IsOn;
    }
}

/// <summary>
/// Copies obj190's IsOn into Marine.IsMarineAshfallWarningEnabled.
/// </summary>
private void UpdateTwoWay_190_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsMarineAshfallWarningEnabled = this.obj190.IsOn;
    }
}

/// <summary>
/// Copies obj191's IsOn into Marine.IsLowWaterAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_191_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsLowWaterAdvisoryEnabled = this.obj191.IsOn;
    }
}

/// <summary>
/// Copies obj192's IsOn into Marine.IsLakeWindAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_192_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsLakeWindAdvisoryEnabled = this.obj192.IsOn;
    }
}

/// <summary>
/// Copies obj193's IsOn into Marine.IsHazardousSeasWatchEnabled.
/// </summary>
private void UpdateTwoWay_193_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsHazardousSeasWatchEnabled = this.obj193.IsOn;
    }
}

/// <summary>
/// Copies obj194's IsOn into Marine.IsHazardousSeasWarningEnabled.
/// </summary>
private void UpdateTwoWay_194_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsHazardousSeasWarningEnabled = this.obj194.IsOn;
    }
}

/// <summary>
/// Copies obj195's IsOn into Marine.IsGaleWatchEnabled.
/// </summary>
private void UpdateTwoWay_195_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsGaleWatchEnabled = this.obj195.IsOn;
    }
}

/// <summary>
/// Copies obj196's IsOn into Marine.IsGaleWarningEnabled, the last write that targets the Marine
/// group.
/// </summary>
private void UpdateTwoWay_196_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.Marine.IsGaleWarningEnabled = this.obj196.IsOn;
    }
}

/// <summary>
/// Copies obj198's IsOn into AirDustSmoke.AreAnyEnabled, the group-wide property for this group.
/// The guard now ends at AirDustSmoke.
/// </summary>
private void UpdateTwoWay_198_IsOn()
{
    // Only a null AirDustSmoke, or a null link above it, stops this write. The Special and Marine
    // groups are not checked here.
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke != null!)
    {
        // As with Marine.AreAnyEnabled, only this one property is assigned. Any effect on the
        // individual AirDustSmoke flags is left to its setter.
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke.AreAnyEnabled = this.obj198.IsOn;
    }
}

/// <summary>
/// Copies obj200's IsOn into AirDustSmoke.IsAirQualityAlertEnabled.
/// </summary>
private void UpdateTwoWay_200_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke != null!)
    {
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke.IsAirQualityAlertEnabled = this.obj200.IsOn;
    }
}

/// <summary>
/// Copies obj201's IsOn into AirDustSmoke.IsDustAdvisoryEnabled.
/// </summary>
private void UpdateTwoWay_201_IsOn()
{
    if(this.initialized &&
    this.dataRoot != null &&
     this.dataRoot.ViewModel != null! &&
     this.dataRoot.ViewModel.SettingsManager != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws != null! &&
     this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke != null!)
    {
        // Like every method here, this assignment runs only when initialized is set and the whole
        // path from dataRoot down is non-null. Otherwise the control's new position is silently
        // dropped.
        this.dataRoot.ViewModel.SettingsManager.PushAlerts.Nws.AirDustSmoke.IsDustAdvisoryEnabled = this.obj201.IsOn;
    }
}
}
}
