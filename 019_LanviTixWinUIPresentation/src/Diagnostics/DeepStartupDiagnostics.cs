using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Diagnostics;

/// <summary>
/// Deep diagnostics for investigating a start-up that fails or stalls on the network.
/// <para/>
/// Runs once per process in the background: the endpoint and path MTU probes start at once, while the environment,
/// network configuration, proxy, hosts file, security software, graphics and Windows event probes run in turn.
/// Every result is written through <see cref="ILanviTixLogger"/>.
/// </summary>
public static class DeepStartupDiagnostics
{
    /// <summary>The whole run is allowed this long and no longer.</summary>
    private static readonly TimeSpan kOverallBudget = TimeSpan.FromMinutes(4);

    private static int _started;

    /// <summary>True in builds compiled with <c>DEEP_STARTUP_DIAGNOSTICS</c>. The call site checks this.</summary>
    public static bool IsEnabledInBuild =>
#if DEEP_STARTUP_DIAGNOSTICS
        true;
#else
        false;
#endif

    /// <summary>
    /// Schedules <see cref="RunAsync"/> on the thread pool and returns immediately, so nothing a probe does can
    /// delay the start-up it is trying to explain. Runs at most once per process.
    /// </summary>
    public static void StartInBackground(ILanviTixLogger logger, string userAgent)
    {
        // Interlocked, because start-up may reach this point on two threads in one process.
        if(Interlocked.Exchange(ref _started, 1) != 0)
        {
            return;
        }

        System.Threading.Tasks.Task.Run(() => RunAsync(logger, userAgent));
    }

    public static async Task RunAsync(ILanviTixLogger logger, string userAgent)
    {
        DiagnosticLog log      = new(logger);
        Stopwatch     total    = Stopwatch.StartNew();
        using CancellationTokenSource cts = new(kOverallBudget);

        log.Write("Start",
                  $"WIN-1822 deep start-up diagnostics, pid {Environment.ProcessId}, {DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss zzz}. " +
                  $"Search the log for {DiagnosticLog.kPrefix} to read them; the Summary entry at the end has one line per host.");

        try
        {
            // The network probes are started in the background at once and the synchronous sections fill the time
            // they take. Their outcome is awaited at the end, bounded by the overall budget.
            Task<System.Collections.Generic.IReadOnlyList<string>> endpointRun = EndpointProbe.RunAllAsync(log, userAgent, cts.Token);
            Task                                                    mtuRun      = PathMtuProbe.RunAsync(log, cts.Token);

            RunLocal(log, "Environment",          EnvironmentProbe.Run);
            RunLocal(log, "NetworkConfiguration", NetworkConfigurationProbe.Run);
            RunLocal(log, "Proxy",                ProxyProbe.Run);
            RunLocal(log, "HostsFile",            HostsFileProbe.Run);
            RunLocal(log, "SecuritySoftware",     SecurityProductProbe.Run);
            RunLocal(log, "Graphics",             GraphicsProbe.Run);
            RunLocal(log, "WindowsEvents",        EventLogProbe.Run);

            IReadOnlyList<string> summary = Array.Empty<string>();

            try
            {
                summary = await endpointRun.ConfigureAwait(false);
            }
            catch(OperationCanceledException)
            {
                log.Write("Summary", $"endpoint tests stopped at the {kOverallBudget.TotalMinutes:0}-minute budget; per-host entries above show what finished");
            }

            try
            {
                await mtuRun.ConfigureAwait(false);
            }
            catch(OperationCanceledException)
            {
            }

            if(summary.Count > 0)
            {
                log.Write("Summary", "one line per host (DNS answers, TCP per address, TLS per family, then .NET / OS / .NET-v4 / .NET-v6 request results)"
                                     + Environment.NewLine + "    " + string.Join(Environment.NewLine + "    ", summary));
            }
        }
        catch(Exception ex)
        {
            log.Write("Error", "diagnostics stopped early: " + DiagnosticFormat.Exception(ex));
        }
        finally
        {
            log.Write("End", $"deep start-up diagnostics finished in {total.Elapsed.TotalSeconds:0.0} s");
        }
    }

    /// <summary>Runs one of the synchronous probes inside a section that still flushes if it throws.</summary>
    private static void RunLocal(DiagnosticLog log, string name, Action<DiagnosticSection> probe)
    {
        DiagnosticSection section = log.BeginSection(name);

        try
        {
            probe(section);
        }
        catch(Exception ex)
        {
            section.Line("probe failed: " + DiagnosticFormat.Exception(ex));
        }
        finally
        {
            section.Flush();
        }
    }
}

/// <summary>
/// Formatting shared by the probes.
/// </summary>
internal static class DiagnosticFormat
{
    /// <summary>
    /// The part of an address that is safe to publish. Private, link-local and loopback addresses are shown whole;
    /// for public addresses only the leading part is kept, so it is cut in the code rather than asking anyone to
    /// redact it afterwards.
    /// </summary>
    internal static string DescribeLocalAddress(IPAddress address)
    {
        if(address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
        {
            byte[] b = address.GetAddressBytes();

            bool privateRange =
                b[0] == 10
                || (b[0] == 172 && b[1] >= 16 && b[1] <= 31)
                || (b[0] == 192 && b[1] == 168);

            if(privateRange)
            {
                return $"{address} (IPv4 private)";
            }

            if(b[0] == 169 && b[1] == 254)
            {
                return $"{address} (IPv4 link-local, no DHCP lease)";
            }

            if(b[0] == 100 && b[1] >= 64 && b[1] <= 127)
            {
                return $"{address} (IPv4 CGNAT)";
            }

            if(IPAddress.IsLoopback(address))
            {
                return $"{address} (IPv4 loopback)";
            }

            return $"{b[0]}.{b[1]}.x.x (IPv4 public)";
        }

        if(address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
        {
            if(IPAddress.IsLoopback(address))
            {
                return "::1 (IPv6 loopback)";
            }

            if(address.IsIPv6LinkLocal)
            {
                return "fe80::/64 (IPv6 link-local)";
            }

            if(address.IsIPv4MappedToIPv6)
            {
                // A v4-mapped address is reported by the API on some adapters; the value is not being invented.
                return $"{address} (IPv4-mapped)";
            }

            byte[] b = address.GetAddressBytes();

            if((b[0] & 0xFE) == 0xFC)
            {
                return "fc00::/7 (IPv6 ULA, local only)";
            }

            // 2001:0::/32 is Teredo and 2002::/16 is 6to4, both transition mechanisms on top of the IPv4 path.
            // Only the prefix is published: the rest of such an address embeds IPv4 addresses, which still
            // identify a host.
            if(b[0] == 0x20 && b[1] == 0x02)
            {
                return "2002::/16 (IPv6 6to4 tunnel)";
            }

            if(b[0] == 0x20 && b[1] == 0x01 && b[2] == 0 && b[3] == 0)
            {
                return "2001:0::/32 (IPv6 Teredo tunnel)";
            }

            if((b[0] & 0xE0) == 0x20)
            {
                return $"{b[0]:x2}{b[1]:x2}:{b[2]:x2}{b[3]:x2}::/32 (IPv6 global)";
            }

            return "(IPv6 other scope)";
        }

        return address.AddressFamily.ToString();
    }

    internal static string Family(IPAddress address) => address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? "IPv6" : "IPv4";

    /// <summary>
    /// Up to six layers of an exception, joined on one line. The innermost message is usually the one that names
    /// the cause; "the operation failed" at the top tells nobody what was tried.
    /// </summary>
    internal static string Exception(Exception? ex)
    {
        if(ex is null)
        {
            return "(none)";
        }

        System.Text.StringBuilder sb = new();
        int depth = 0;

        for(Exception? cur = ex; cur is not null && depth < 6; cur = cur.InnerException, depth++)
        {
            if(depth > 0)
            {
                sb.Append(" ---> ");
            }

            sb.Append(cur.GetType().Name).Append(": ").Append(OneLine(cur.Message, 200));

            // The codes that separate "nothing ever answers" from "something actively refused" from "the path
            // cannot be formed at all".
            if(cur is System.Net.Sockets.SocketException se)
            {
                sb.Append($" [SocketError={se.SocketErrorCode} native={se.NativeErrorCode}]");
            }
            else if(cur is HttpRequestException hre)
            {
                sb.Append($" [HttpRequestError={hre.HttpRequestError} status={(hre.StatusCode.HasValue ? ((int)hre.StatusCode.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) : "none")}]");
            }
            else if(cur is System.Runtime.InteropServices.COMException or System.Runtime.InteropServices.ExternalException)
            {
                sb.Append($" [HRESULT=0x{cur.HResult:X8}]");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Collapses line breaks and trims a message. COM and socket messages routinely span several lines, and a
    /// diagnostic log is far easier to read when one result is one line.
    /// </summary>
    internal static string OneLine(string? text, int maxLength)
    {
        if(string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }

        string compact = text!.Replace("\r", " ", StringComparison.Ordinal)
                              .Replace("\n", " ", StringComparison.Ordinal)
                              .Trim();

        return compact.Length <= maxLength ? compact : compact.Substring(0, maxLength) + "...";
    }

    internal static string Mb(ulong bytes) => string.Create(System.Globalization.CultureInfo.InvariantCulture,
                                                            $"{bytes / (1024.0 * 1024.0):N0} MB");

    internal static string Hex(int value) => $"0x{value:X8}";
}

/// <summary>
/// Writes the diagnostics' entries to the application logger, each prefixed with <see cref="kPrefix"/> and the
/// section name.
/// </summary>
internal sealed class DiagnosticLog
{
    internal const string kPrefix = "[DeepDiag]";

    private readonly ILanviTixLogger _logger;

    internal DiagnosticLog(ILanviTixLogger logger) => _logger = logger;

    /// <summary>
    /// Writes one already-finished entry. Levels are chosen to be visible against the section headers rather than
    /// to assert that something went wrong - a refused path and a working one are both worth reading.
    /// </summary>
    internal void Write(string section, string message)
    {
        try
        {
            _logger.Log($"{kPrefix}[{section}] {message}", LogLevel.Warning);
        }
        catch
        {
            // A logging failure must not take the diagnostics, or anything else, down with it.
        }
    }

    internal DiagnosticSection BeginSection(string section) => new(this, section);
}

/// <summary>
/// A named group of results, accumulated under a lock so that parallel work can each report into it and still
/// leave one intelligible entry behind.
/// </summary>
internal sealed class DiagnosticSection
{
    private readonly DiagnosticLog _log;
    private readonly string        _name;
    private readonly System.Text.StringBuilder _lines = new();
    private readonly Stopwatch     _stopwatch = Stopwatch.StartNew();

    private bool _flushed;

    internal DiagnosticSection(DiagnosticLog log, string name)
    {
        _log  = log;
        _name = name;
    }

    internal string Name => _name;

    /// <summary>Records one result line. Safe to call from any thread running this section's work.</summary>
    internal void Line(string text)
    {
        lock(_lines)
        {
            _lines.Append("    ").AppendLine(text);
        }
    }

    /// <summary>
    /// Writes the section as one entry. Only the first call writes; later calls do nothing.
    /// </summary>
    internal void Flush(string? summary = null)
    {
        string body;

        lock(_lines)
        {
            if(_flushed)
            {
                return;
            }

            _flushed = true;
            body     = _lines.ToString();
        }

        _log.Write(_name,
                   $"{summary ?? "done"} ({_stopwatch.ElapsedMilliseconds} ms)" + Environment.NewLine + body.TrimEnd());
    }
}
