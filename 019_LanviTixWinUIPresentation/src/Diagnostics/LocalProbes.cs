using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.Diagnostics;

// The probes DeepStartupDiagnostics runs besides EndpointProbe. Each writes its findings into its section;
// a probe that cannot read something says so in a line and goes on.

/// <summary>Largest unfragmented ICMP payload to a control host, found by halving between 500 and 1472 bytes.</summary>
internal static class PathMtuProbe
{
    internal static async Task RunAsync(DiagnosticLog log, CancellationToken ct)
    {
        DiagnosticSection section = log.BeginSection("PathMtu");
        try
        {
            using Ping ping = new();
            const string host = "www.cloudflare.com";
            int low = 0, high = 1472;
            for (int size = 500; low < high - 8 && !ct.IsCancellationRequested; size = (low + high + 1) / 2)
            {
                PingReply reply = await ping.SendPingAsync(host, 2000, new byte[size], new PingOptions(64, true)).ConfigureAwait(false);
                section.Line($"{size} bytes, don't fragment: {reply.Status}");
                if (reply.Status == IPStatus.Success) low = size; else high = size - 1;
                if (low == 0 && reply.Status != IPStatus.PacketTooBig) break; // no answer at all: ICMP is blocked, not the MTU
            }
            section.Flush(low > 0 ? $"largest payload that passed {low} bytes (MTU about {low + 28})" : "no unfragmented ping answered");
        }
        catch (Exception ex)
        {
            section.Line("probe failed: " + DiagnosticFormat.Exception(ex));
            section.Flush();
        }
    }
}

internal static class EnvironmentProbe
{
    internal static void Run(DiagnosticSection s)
    {
        s.Line($"OS {RuntimeInformation.OSDescription} ({RuntimeInformation.OSArchitecture}), process {RuntimeInformation.ProcessArchitecture}, {RuntimeInformation.FrameworkDescription}");
        s.Line($"culture {System.Globalization.CultureInfo.CurrentCulture.Name}, UI culture {System.Globalization.CultureInfo.CurrentUICulture.Name}, time zone {TimeZoneInfo.Local.Id}");
        s.Line($"processors {Environment.ProcessorCount}, working set {DiagnosticFormat.Mb((ulong)Environment.WorkingSet)}, up {TimeSpan.FromMilliseconds(Environment.TickCount64):d\\.hh\\:mm}");
        s.Line($"system clock {DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss zzz} (a wrong clock fails every TLS handshake)");
    }
}

internal static class NetworkConfigurationProbe
{
    internal static void Run(DiagnosticSection s)
    {
        s.Line($"network available: {NetworkInterface.GetIsNetworkAvailable()}");
        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up))
        {
            IPInterfaceProperties p = nic.GetIPProperties();
            s.Line($"{nic.NetworkInterfaceType} '{nic.Description}' {nic.Speed / 1_000_000} Mbit/s");
            foreach (UnicastIPAddressInformation a in p.UnicastAddresses) s.Line("    address " + DiagnosticFormat.DescribeLocalAddress(a.Address));
            foreach (GatewayIPAddressInformation g in p.GatewayAddresses) s.Line("    gateway " + DiagnosticFormat.DescribeLocalAddress(g.Address));
            foreach (IPAddress d in p.DnsAddresses) s.Line("    DNS " + DiagnosticFormat.DescribeLocalAddress(d));
            try { s.Line($"    MTU IPv4 {p.GetIPv4Properties()?.Mtu}"); } catch (NetworkInformationException) { }
        }
    }
}

internal static class ProxyProbe
{
    internal static void Run(DiagnosticSection s)
    {
        foreach (string v in new[] { "HTTP_PROXY", "HTTPS_PROXY", "ALL_PROXY", "NO_PROXY" })
            if (Environment.GetEnvironmentVariable(v) is { Length: > 0 } value) s.Line($"{v} is set ({value.Length} characters)");
        foreach (string url in new[] { "https://www.cloudflare.com/", "http://clients3.google.com/" })
        {
            Uri uri = new(url);
            Uri? proxy = System.Net.Http.HttpClient.DefaultProxy.GetProxy(uri);
            s.Line($"{uri.Scheme}: " + (proxy is null || proxy == uri ? "direct" : $"through {proxy.Host}:{proxy.Port}"));
        }
    }
}

internal static class HostsFileProbe
{
    internal static void Run(DiagnosticSection s)
    {
        string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "drivers", "etc", "hosts");
        if (!File.Exists(path)) { s.Line("no hosts file"); return; }
        string[] entries = File.ReadAllLines(path).Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0).ToArray();
        s.Line($"{entries.Length} active entries");
        string[] watched = EndpointProbe.kTargets.Select(t => t.Host).ToArray();
        foreach (string e in entries.Where(e => watched.Any(h => e.Contains(h, StringComparison.OrdinalIgnoreCase))))
            s.Line("overrides a probed host: " + e);
    }
}

/// <summary>Anti-virus and firewall products Windows Security Center knows (they may inspect or block HTTPS).</summary>
internal static class SecurityProductProbe
{
    internal static void Run(DiagnosticSection s)
    {
        if (!OperatingSystem.IsWindows()) { s.Line("not Windows"); return; }
        foreach (string cls in new[] { "AntiVirusProduct", "FirewallProduct" })
        {
            using var searcher = new System.Management.ManagementObjectSearcher(@"root\SecurityCenter2", $"SELECT displayName, productState FROM {cls}");
            foreach (System.Management.ManagementBaseObject o in searcher.Get())
                s.Line($"{cls}: {o["displayName"]} state {DiagnosticFormat.Hex(Convert.ToInt32(o["productState"]))}");
        }
    }
}

internal static class GraphicsProbe
{
    internal static void Run(DiagnosticSection s)
    {
        if (!OperatingSystem.IsWindows()) { s.Line("not Windows"); return; }
        using var searcher = new System.Management.ManagementObjectSearcher("SELECT Name, DriverVersion, DriverDate, AdapterRAM FROM Win32_VideoController");
        foreach (System.Management.ManagementBaseObject o in searcher.Get())
            s.Line($"{o["Name"]}, driver {o["DriverVersion"]} ({o["DriverDate"]}), {DiagnosticFormat.Mb(Convert.ToUInt64(o["AdapterRAM"] ?? 0UL))}");
    }
}

/// <summary>Application-log errors of the last day from this app, the .NET runtime and Windows Error Reporting.</summary>
internal static class EventLogProbe
{
    internal static void Run(DiagnosticSection s)
    {
        if (!OperatingSystem.IsWindows()) { s.Line("not Windows"); return; }
        string[] sources = { ".NET Runtime", "Application Error", "Windows Error Reporting", Process.GetCurrentProcess().ProcessName };
        using EventLog log = new("Application");
        DateTime since = DateTime.Now.AddDays(-1);
        EventLogEntryCollection entries = log.Entries;
        // Newest first, stopping at a day back, so a large log is not read whole.
        for (int i = entries.Count - 1, shown = 0; i >= 0 && shown < 10; i--)
        {
            EventLogEntry e = entries[i];
            if (e.TimeGenerated < since) break;
            if (e.EntryType != EventLogEntryType.Error || !sources.Contains(e.Source, StringComparer.OrdinalIgnoreCase)) continue;
            s.Line($"{e.TimeGenerated:HH:mm:ss} {e.Source} {e.InstanceId}: {DiagnosticFormat.OneLine(e.Message, 300)}");
            shown++;
        }
    }
}
