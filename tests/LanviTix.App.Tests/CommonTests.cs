/*
 * Checks three common-layer behaviours without the Windows App SDK runtime. A push payload parsed
 * from JSON keeps the map place from its deep link when read through its base type. Command-line
 * arguments resolve safe mode, the log level, the pilot-mode flag and widget parameters.
 * Phenomenon attributes on alert-setting properties give a different key for each usage. Each test
 * builds its inputs inline and only reads results, so the tests share no state.
 */
using System.Reflection;
using LanviTix.WinUI.Common.Classes.ToastPush;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// 020 Common. SettingsManager (its constructor reads Application.Current), ForecastManager and
/// NowcastManager (they create a XAML DispatcherTimer) need the Windows App SDK runtime, so they
/// are not built here; the forecast request they rely on is tested in ServicesTests.
/// </summary>
public class CommonTests
{
    [Fact]
    public void Location_push_payload_keeps_deep_link_place_when_read_as_a_base_payload()
    {
        // The deep link's query carries lat=35.25, lng=-117.5 and zoom=7. The JSON has no other
        // coordinate keys, so the place asserted below can only come from the deep link.
        var json = "{\"notif_type\":\"earthquake\",\"wns_title\":\"M5.1\",\"deep_link\":\"lanvitix://map?lat=35.25&lng=-117.5&zoom=7\",\"log\":\"usgs\"}";
        var payload = JsonConvert.DeserializeObject<EarthquakePayload>(json)!;

        Assert.Equal((35.25, -117.5, 7), (payload.Latitude!.Value, payload.Longitude!.Value, payload.Zoom!.Value));
        // Read through ToastPayloadBase, the notif_type "earthquake" must map to
        // ToastAlertType.Earthquake, and the place parsed from the link must count as a valid
        // location.
        ToastPayloadBase asBase = payload;
        Assert.Equal(ToastAlertType.Earthquake, asBase.AlertType);
        Assert.True(asBase.IsDeepLink);
        Assert.True(asBase.HasValidGeographicLocation);
    }

    [Fact]
    public void Command_line_safe_mode_wins_over_log_switches_and_pilot_mode_is_read_through_the_interface()
    {
        // /safe is passed together with /log:Error, yet logging is on and the level read back is
        // Trace: safe mode overrides the requested level.
        var safe = new CommandLineParser(["app.exe", "/safe", "/log:Error"]);
        Assert.True(safe.SafeMode && safe.ShouldLog);
        Assert.Equal(LogLevel.Trace, safe.LogLevel);

        // "/log -1" given as a single argument leaves ShouldLog false.
        Assert.False(new CommandLineParser(["app.exe", "/log -1"]).ShouldLog);
        Assert.Equal(LogLevel.Debug, new CommandLineParser(["app.exe", "/log:Debug"]).LogLevel);

        // Typed as ICommandLineParser, so /PilotMode is checked through the interface's
        // VelnefenMode member.
        ICommandLineParser pilot = new CommandLineParser(["app.exe", "/PilotMode"]);
        Assert.True(pilot.VelnefenMode);

        // An argument with a URI scheme and a query string is read as widget parameters, with
        // isBladeNavigation and bladePageType taken from the query.
        var widget = new CommandLineParser(["app.exe", "lanvitix:?isBladeNavigation=true&bladePageType=Radar"]);
        Assert.True(widget.HasWidgetParams && widget.IsBladeNavigation);
        Assert.Equal("Radar", widget.BladePageType);
    }

    [Fact]
    public void Alert_keys_notification_alerts_are_push_only_and_map_keys_drop_the_nws_prefix()
    {
        // Reads the PhenomPropertiesAttribute on the named property of T. A renamed property or a
        // missing attribute makes the test throw instead of passing.
        static PhenomPropertiesAttribute Of<T>(string property) => typeof(T).GetProperty(property)!.GetCustomAttribute<PhenomPropertiesAttribute>()!;

        var lightning = Of<NotificationAlerts>(nameof(NotificationAlerts.IsLightningProximityAlertEnabled));
        Assert.Equal("", lightning.FormattedPhenomKey(AlertUsageType.MapPolygons));
        Assert.Equal("lightning", lightning.FormattedPhenomKey(AlertUsageType.PushNotifications));

        var tornado = Of<ThunderTornadoAlerts>(nameof(ThunderTornadoAlerts.IsTornadoWarningEnabled));
        // The same attribute gives "to.w" for map polygons and "nws.to.w" for push. The lightning
        // case above instead gives an empty map key.
        Assert.Equal("to.w", tornado.SearchFormattedPhenomKey(AlertUsageType.MapPolygons));
        Assert.Equal("nws.to.w", tornado.SearchFormattedPhenomKey(AlertUsageType.PushNotifications));

        // IsBypassDndDefaultOn is set on the red-alert property and not on the yellow one.
        Assert.True(Of<UkAlertsRay>(nameof(UkAlertsRay.AreRedAlertsEnabled)).IsBypassDndDefaultOn);
        Assert.False(Of<UkAlertsRay>(nameof(UkAlertsRay.AreYellowAlertsEnabled)).IsBypassDndDefaultOn);
    }
}
