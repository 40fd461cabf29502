/*
 * Exercises settings view models without a XAML thread. It covers the webhook URL page's format
 * check, DNS lookup and Done write-back, plug-in rows built from a supervisor's runtime snapshot,
 * the enterprise page's list or fallback states, and the fixed-location page taking the map
 * centre. The webhook test records frame calls in a list to see which navigation Done performs.
 * Its DNS steps use real name resolution: a reserved .invalid host is expected to fail and the
 * machine's own host name to succeed.
 */
using System.Reactive.Disposables;
using LanviTix.Core.Interfaces.Services;
using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Supervision;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;
using Microsoft.UI.Xaml;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>The settings section's rules: the webhook URL page's validation flow and the enterprise plug-in rows.</summary>
public class SettingsPagesTests
{
    [Fact]
    public async Task Webhook_url_is_checked_then_resolved_before_done_writes_it_back()
    {
        // This collects frame navigations in order, so the final assertion shows exactly one
        // GoBack and no Navigate.
        var calls = new List<string>();
        var frame = Stub<IFrameContainer>.With(("GoBack", (Func<object?[], object?>)(_ => { calls.Add("back"); return null; })),
            ("Navigate", (Func<object?[], object?>)(_ => { calls.Add("navigate"); return true; })));
        var original = new WebhookResponse { Url = "https://old.example.com/hook" };
        // Edits go to ModifiedWebhook; original.Url changes only when Done succeeds.
        var vm = new WebhookURLPageVM(Stub<ILanviTixLogger>.Of(), frame) { Parameter = original };

        vm.ModifiedWebhook!.Url = "http://hooks.example.com/x";
        // An http URL fails the format check with this message, and the DNS button stays
        // collapsed.
        Assert.Equal((false, "URL must start with https://"), vm.URLHandleRequiredFunc(vm.ModifiedWebhook.Url));
        Assert.Equal(Visibility.Collapsed, vm.DNSButtonVisibility);

        // A valid URL whose host does not resolve keeps Done off and shows the failure.
        vm.ModifiedWebhook.Url = "https://no-such-host.invalid/hook";
        // The .invalid top-level name is reserved and does not resolve, so the format check passes
        // but the lookup fails.
        Assert.True(vm.URLHandleRequiredFunc(vm.ModifiedWebhook.Url).success);
        Assert.Equal(Visibility.Visible, vm.DNSButtonVisibility);
        await vm.DNSResolveAsync();
        Assert.False(vm.IsUrlHostCorrect);
        Assert.Equal(Visibility.Visible, vm.UrlHostMessgeVisibility);
        // Done after a failed lookup leaves the original URL as it was and does not navigate back.
        vm.Done();
        Assert.Equal("https://old.example.com/hook", original.Url);

        // The machine's own name resolves; Done then copies the URL to the webhook and goes back.
        vm.ModifiedWebhook.Url = $"https://{System.Net.Dns.GetHostName()}/hook ";
        Assert.True(vm.URLHandleRequiredFunc(vm.ModifiedWebhook.Url).success);
        // A well-formed URL alone does not enable Done; the host must resolve first.
        Assert.False(vm.IsDoneButtonEnabled);
        await vm.DNSResolveAsync();
        Assert.True(vm.IsDoneButtonEnabled);
        vm.Done();
        Assert.Equal($"https://{System.Net.Dns.GetHostName()}/hook", original.Url);
        // Only the successful Done navigated, and it went back rather than forward.
        Assert.Equal(["back"], calls);
    }

    /// <summary>
    /// This builds a snapshot of plug-in "nmea" whose StaleAfterSeconds of 30 appears in the stale
    /// row's text.
    /// </summary>
    private static PluginRuntimeInfo Info(PluginDiscoveryState discovery, PluginRuntimeState runtime, string lastError = "boom",
        bool stale = false, params PluginStatusPayload[] areas) =>
        new("nmea", "NMEA position", "/plugins/nmea", discovery, runtime, 0, lastError, StaleAfterSeconds: 30, DataStale: stale)
        { AreaStatuses = areas };

    private static PluginStatusPayload Area(string area, PluginStatusLevel level, string text) =>
        new() { Area = area, Level = level, IssueId = 0, IssueText = text, TimestampUtc = DateTimeOffset.UtcNow };

    /// <summary>
    /// Each case is a snapshot, the expected status text, the tint severity and the switch state.
    /// For example, CircuitOpen with last error "pipe closed" gives "Stopped — too many failures
    /// (last: pipe closed)", a warning tint, and the switch on.
    /// </summary>
    public static TheoryData<PluginRuntimeInfo, string, PluginAttentionSeverity, bool> RowCases => new()
    {
        { Info(PluginDiscoveryState.Eligible, PluginRuntimeState.Disabled), "Off", PluginAttentionSeverity.None, false },
        { Info(PluginDiscoveryState.Eligible, PluginRuntimeState.Running, areas: Area("position", PluginStatusLevel.Red, "no fix")),
            "Running — position not working: no fix", PluginAttentionSeverity.Warning, true },
        { Info(PluginDiscoveryState.Eligible, PluginRuntimeState.Running, stale: true),
            "Running — no data for more than 30 s (caution)", PluginAttentionSeverity.Caution, true },
        { Info(PluginDiscoveryState.Eligible, PluginRuntimeState.CircuitOpen, "pipe closed"),
            "Stopped — too many failures (last: pipe closed)", PluginAttentionSeverity.Warning, true },
        { Info(PluginDiscoveryState.Untrusted, PluginRuntimeState.Deactivated, "unsigned"),
            "Deactivated (Blocked: unsigned)", PluginAttentionSeverity.None, true },
    };

    [Theory]
    [MemberData(nameof(RowCases))]
    public void Plugin_rows_show_status_tint_and_switch_from_the_supervisor_snapshot(PluginRuntimeInfo info, string status,
        PluginAttentionSeverity severity, bool isOn)
    {
        // The row uses an empty real supervisor and a callback that does nothing, so only the
        // snapshot drives what it shows.
        var row = new PluginRowVM(info, new PluginSupervisor([]), null, _ => { });

        Assert.Equal(status, row.StatusText);
        // Each severity lights at most one tint; None shows neither the warning nor the caution
        // tint.
        Assert.Equal(severity == PluginAttentionSeverity.Warning, row.WarningVisibility == Visibility.Visible);
        Assert.Equal(severity == PluginAttentionSeverity.Caution, row.CautionVisibility == Visibility.Visible);
        Assert.Equal(isOn, row.IsOn);
        // Only Eligible plug-ins get a toggle, so the Untrusted case stays on with its switch
        // hidden.
        Assert.Equal(info.Discovery == PluginDiscoveryState.Eligible, row.ToggleVisibility == Visibility.Visible);
    }

    [Fact]
    public void Enterprise_page_lists_the_supervisors_plugins_or_says_integrations_are_unavailable()
    {
        EnterpriseSettingsDefaultPageVM Page(IPluginSupervisor supervisor)
        {
            var vm = new EnterpriseSettingsDefaultPageVM(Stub<ILanviTixLogger>.Of(), Stub<IFrameContainer>.Of(),
                Stub<IWinUISyncProvider>.Of(), supervisor, Stub<IClientSettings>.Of());
            // Rows and visibilities are read after activation, which fills them from the
            // supervisor.
            vm.HandleActivation(new CompositeDisposable());
            return vm;
        }

        // A real supervisor with no plug-ins gives the empty state, not the unavailable message.
        var empty = Page(new PluginSupervisor([]));
        Assert.Empty(empty.PluginRows);
        Assert.Equal(Visibility.Visible, empty.EmptyStateVisibility);
        Assert.Equal(Visibility.Collapsed, empty.IntegrationsUnavailableVisibility);

        // A stubbed supervisor gives the unavailable state instead, hiding both the manage button
        // and the empty state.
        var none = Page(Stub<IPluginSupervisor>.Of());
        Assert.Equal(Visibility.Visible, none.IntegrationsUnavailableVisibility);
        Assert.Equal(Visibility.Collapsed, none.ManagePluginsVisibility);
        Assert.Equal(Visibility.Collapsed, none.EmptyStateVisibility);
    }

    [Fact]
    public void Fixed_location_is_set_to_the_map_centre_the_user_panned_to()
    {
        // The fixed point is also the current location, while the map centre (51.5, -0.12) is
        // elsewhere.
        var fixedPoint = new Acme.Core.Geo.Point(40, -105);
        var client = Stub<IClientSettings>.With(("IsFixedLocationEnabled", true), ("FixedLocationPoint", fixedPoint));
        var map = Stub<ITectonicSettings>.With(("CurrentLocationPoint", fixedPoint), ("MapCenter", new Acme.Core.Geo.Point(51.5, -0.12)));

        // Execute copies the map centre into FixedLocationPoint, replacing (40, -105).
        new FixedLocationSettingsPageVM(Stub<IFrameContainer>.Of(), client, map).Execute();

        Assert.Equal((51.5, -0.12), (client.FixedLocationPoint.Lat, client.FixedLocationPoint.Lon));
    }
}
