/*
 * Runs a network diagnostic sweep over a fixed table of hosts, writing a detailed log section for
 * each host and returning one summary line per host. RunAllAsync fans the table out with at most
 * six probes in flight. Each ProbeTargetAsync call walks a fixed sequence: DNS lookups, raw TCP
 * connects, a TLS handshake for HTTPS targets, and then concurrent HTTP GETs through
 * SocketsHttpHandler and Windows.Web.Http. The step helpers turn their own failures into text, so
 * one failing step is reported and the later steps still run. Connects, handshakes and HTTP
 * requests each run under their own timeout, linked to the caller's token, and when filters tell a
 * timeout apart from cancellation by the caller.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Diagnostics;
using System.Net.Security;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Windows.Web.Http.Filters;

namespace LanviTix.WinUI.Presentation.Diagnostics;

/// <summary>
/// Independent of the app's own network stack: resolves each host, opens a raw socket on up to
/// two address records per family, separates TCP from TLS, and completes an HTTP request through
/// both the OS stack (Windows.Web.Http, what Tectonic uses) and the .NET one, at once.
/// </summary>
internal static class EndpointProbe
{
    /// <summary>
    /// The hosts the app depends on, plus control hosts that are not ours.
    /// </summary>
    internal static readonly Target[] kTargets = new[]
    {
        new Target("registration-check.vendor-cloud.example", "device registration validation, the GET that never completes on this machine"),
        new Target("www.cloudflare.com", "CONTROL: same CDN as our hosts but not ours"),
        new Target("clients3.google.com", "CONTROL: the app's plain-HTTP connectivity probe, which took 21 s on its first connect", Https: false, Path: "/generate_204"),
        new Target("tiles.vendor-cloud.example", "Tectonic radar tiles"),
        new Target("basemap.vendor-cloud.example", "Tectonic base map"),
        new Target("push.vendor-cloud.example", "push-notification tags, failing every 30 s"),
        new Target("registration.vendor-cloud.example", "device install registration PUT"),
        new Target("stations.vendor-cloud.example", "radar station list"),
        new Target("messages.vendor-cloud.example", "start-up messages and videos"),
        new Target("overlays.vendor-cloud.example", "Tectonic alerts and overlays"),
        new Target("firebaseremoteconfig.googleapis.com", "remote config, hangs 69 s at start-up"),
        new Target("www.google.com", "CONTROL: Google over HTTPS"),
        new Target("www.microsoft.com", "CONTROL: Microsoft over HTTPS"),
    };

    /// <summary>
    /// One endpoint: the host, why it is probed, whether it is reached over HTTPS, and the
    /// path requested.
    /// </summary>
    internal sealed record Target(string Host, string Purpose, bool Https = true, string Path = "/");

    /// <summary>How many targets are probed at once.</summary>
    private const int kParallelTargets = 6;

    /// <summary>
    /// Addresses tried per family, so that a host with several records cannot stretch the sweep
    /// by a connect timeout for each of them.
    /// </summary>
    private const int kMaxAddressesPerFamily = 2;

    /// <summary>
    /// Caps each raw TCP connect made by ConnectAsync. TlsAsync adds it to kTlsTimeout, giving
    /// connect plus handshake a single 15 s budget.
    /// </summary>
    private static readonly TimeSpan kConnectTimeout = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan kTlsTimeout = TimeSpan.FromSeconds(10);
    /// <summary>
    /// Used both as HttpClient.Timeout for the .NET requests and as the linked-token deadline for
    /// the Windows.Web.Http request, so the two stacks get the same 25 s limit.
    /// </summary>
    private static readonly TimeSpan kHttpTimeout = TimeSpan.FromSeconds(25);

    /// <summary>Issuer substrings that mean HTTPS is being decrypted and re-signed locally.</summary>
    private static readonly string[] kInterceptionIssuerHints = new[]
    {
        "avast", "avg", "kaspersky", "eset", "bitdefender", "norton", "mcafee", "trend micro",
        "webroot", "sophos", "fortinet", "fortigate", "zscaler", "netskope", "palo alto",
        "fiddler", "web shield", "inspection", "adguard", "qustodio", "net nanny",
        "covenant eyes", "untrusted"
    };

    /// <returns>
    /// One summary line per target, in table order, so the composed dialog stays in a stable
    /// order even though the targets run in parallel.
    /// </returns>
    internal static async Task<IReadOnlyList<string>> RunAllAsync(DiagnosticLog log, string userAgent, CancellationToken ct)
    {
        // Keyed by table index because probes finish in any order and store their results from
        // several threads at once.
        var summaries = new ConcurrentDictionary<int, string>();
        // With 13 targets and 6 slots, the first six probes start at once and each later one
        // starts when a running probe releases its slot.
        using var gate = new SemaphoreSlim(kParallelTargets);

        // ToList forces every lambda to start now, so all tasks exist before WhenAll and wait
        // their turn on the gate rather than being created lazily.
        var tasks = kTargets.Select(async (target, index) =>
        {
            // This sits outside the try, so Release only runs for a slot that was actually
            // acquired. If the token is canceled while waiting, WaitAsync throws and nothing is
            // released.
            await gate.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                summaries[index] = await ProbeTargetAsync(log, target, userAgent, ct).ConfigureAwait(false);
            }
            finally
            {
                // Released in finally so a probe that throws still frees its slot for the next
                // target.
                gate.Release();
            }
        }).ToList();

        // WhenAll rethrows if any task faults. ProbeTargetAsync catches its own exceptions after
        // the gate is acquired.
        await Task.WhenAll(tasks).ConfigureAwait(false);

        // Rebuilds the list in table order from the index keys. The fallback text covers any index
        // that has no stored entry.
        return Enumerable.Range(0, kTargets.Length)
            .Select(i => summaries.TryGetValue(i, out var s) ? s : $"{kTargets[i].Host}: no result")
            .ToList();
    }

    /// <summary>
    /// Builds the summary from one part per completed step, joined with " | ". The detail lines go
    /// to the host's log section instead.
    /// </summary>
    private static async Task<string> ProbeTargetAsync(DiagnosticLog log, Target target, string userAgent, CancellationToken ct)
    {
        // Each target gets its own section, so the lines of parallel probes do not interleave in
        // the log.
        var section = log.BeginSection("Endpoint " + target.Host);
        var port = target.Https ? 443 : 80;
        var summary = new List<string>();

        try
        {
            section.Line($"purpose: {target.Purpose}; {(target.Https ? "HTTPS" : "plain HTTP")} on port {port}");

            // 1. DNS: combined, then each family on its own.
            var combined = await ResolveAsync(section, target.Host, AddressFamily.Unspecified, ct).ConfigureAwait(false);
            // The combined lookup gives the order .NET will connect in. The per-family lookups
            // supply the counts in the summary and decide which family-pinned HTTP requests run
            // below.
            var v4 = await ResolveAsync(section, target.Host, AddressFamily.InterNetwork, ct).ConfigureAwait(false);
            var v6 = await ResolveAsync(section, target.Host, AddressFamily.InterNetworkV6, ct).ConfigureAwait(false);
            summary.Add($"DNS v4={v4.Length} v6={v6.Length}");

            // Nothing is logged when the combined lookup failed, because ResolveAsync then
            // returned an empty array.
            if (combined.Length > 0)
            {
                section.Line("order .NET will try: " + string.Join(", ", combined.Select(DiagnosticFormat.Family)));
            }

            // 2. Raw socket on up to kMaxAddressesPerFamily records per family, each under its own timeout.
            IPAddress? firstV4 = null, firstV6 = null;
            // Counts the connects made per family. For example, combined records [v6a, v6b, v6c,
            // v4a] give connects to v6a, v6b and v4a, while v6c is skipped because IPv6 already
            // reached 2.
            var tried = new Dictionary<AddressFamily, int>();
            var tcpParts = new List<string>();

            // If the combined lookup returned nothing, the separate per-family results are used
            // instead, with IPv6 ahead of IPv4.
            var addressesToTry = combined.Length > 0
                ? combined
                : v6.Concat(v4).ToArray();

            foreach (var address in addressesToTry)
            {
                // For a family not yet seen, TryGetValue leaves seen at 0.
                tried.TryGetValue(address.AddressFamily, out var seen);
                if (seen >= kMaxAddressesPerFamily)
                {
                    continue;
                }
                tried[address.AddressFamily] = seen + 1;

                // Connects run one after another, each within kConnectTimeout. Four unanswered
                // addresses can therefore add about 20 s to this target.
                var (ok, detail) = await ConnectAsync(address, port, ct).ConfigureAwait(false);
                section.Line(detail);
                tcpParts.Add(DiagnosticFormat.Family(address) + " " + (ok ? "ok" : "FAIL"));
                // Only the first address that connected in each family is kept. The TLS step needs
                // a reachable address per family, not every one of them.
                if (ok && address.AddressFamily == AddressFamily.InterNetwork && firstV4 == null)
                {
                    firstV4 = address;
                }
                if (ok && address.AddressFamily == AddressFamily.InterNetworkV6 && firstV6 == null)
                {
                    firstV6 = address;
                }
            }

            // Lists every attempt in the order tried, for example "TCP [v6 FAIL, v4 ok]".
            summary.Add("TCP [" + string.Join(", ", tcpParts) + "]");

            // 3. TLS handshake, on the address that connected for each family.
            if (target.Https)
            {
                // Tries IPv4 first, then IPv6. A family whose connects all failed is skipped, and
                // if neither connected the summary reads "TLS []".
                var tlsParts = new List<string>();
                foreach (var address in new[] { firstV4, firstV6 })
                {
                    if (address == null)
                    {
                        continue;
                    }
                    // TlsAsync opens a fresh socket instead of reusing the one from the connect
                    // step, so the connect time is measured again alongside the handshake.
                    var (ok, lines) = await TlsAsync(target.Host, address, port, ct).ConfigureAwait(false);
                    foreach (var line in lines)
                    {
                        section.Line(line);
                    }
                    tlsParts.Add(DiagnosticFormat.Family(address) + " " + (ok ? "ok" : "FAIL"));
                }
                summary.Add("TLS [" + string.Join(", ", tlsParts) + "]");
            }

            // 4. An actual request through .NET as the app makes it, once pinned to each family
            //    that resolved, and once through the OS stack.
            var uri = new Uri((target.Https ? "https" : "http") + "://" + target.Host + target.Path);

            // The two unpinned requests always run. One pinned request is added for each family
            // that resolved, so up to four requests run at the same time.
            var httpTasks = new List<Task<(string Short, string Detail)>>
            {
                DotNetHttpAsync(uri, forcedFamily: null, userAgent, ct),
                OsHttpAsync(uri, userAgent, ct)
            };
            if (v4.Length > 0)
            {
                httpTasks.Add(DotNetHttpAsync(uri, AddressFamily.InterNetwork, userAgent, ct));
            }
            if (v6.Length > 0)
            {
                httpTasks.Add(DotNetHttpAsync(uri, AddressFamily.InterNetworkV6, userAgent, ct));
            }

            // Each helper catches its own exceptions and returns text, so every entry is filled.
            // The results array follows the order of httpTasks.
            var httpResults = await Task.WhenAll(httpTasks).ConfigureAwait(false);
            foreach (var (_, detail) in httpResults)
            {
                section.Line(detail);
            }
            // Produces for example ".NET 200, OS 200, .NET-v4 200, .NET-v6 TIMEOUT".
            summary.Add(string.Join(", ", httpResults.Select(r => r.Short)));
        }
        catch (Exception ex)
        {
            // Reached only for exceptions thrown outside the helpers. The parts already added stay
            // in the summary, followed by "probe aborted".
            section.Line("probe aborted: " + DiagnosticFormat.Exception(ex));
            summary.Add("probe aborted");
        }
        finally
        {
            // Flushed in finally, so the section is written with whatever summary was built even
            // when the probe aborts.
            section.Flush(string.Join(" | ", summary));
        }

        // The returned line repeats the flushed summary with the host prefixed, for example "host:
        // DNS v4=1 v6=0 | TCP [v4 ok] | ...".
        return target.Host + ": " + string.Join(" | ", summary);
    }

    /// <summary>
    /// Always returns an array. Any failure, including cancellation through ct, is logged and
    /// becomes an empty array, and callers read empty as "no records".
    /// </summary>
    private static async Task<IPAddress[]> ResolveAsync(DiagnosticSection section, string host, AddressFamily family, CancellationToken ct)
    {
        // AddressFamily.Unspecified asks for records of both families, so it is labelled as the
        // combined lookup.
        var label = family switch
        {
            AddressFamily.InterNetwork => "DNS A (IPv4)",
            AddressFamily.InterNetworkV6 => "DNS AAAA (IPv6)",
            _ => "DNS combined"
        };
        // The elapsed time is logged on failure too, which shows whether a lookup failed at once
        // or hung first.
        var sw = Stopwatch.StartNew();
        try
        {
            // The result order for Unspecified is what the combined-order log line and the TCP
            // loop depend on.
            var addresses = await Dns.GetHostAddressesAsync(host, family, ct).ConfigureAwait(false);
            section.Line($"{label}: {addresses.Length} in {sw.ElapsedMilliseconds} ms {string.Join(" ", addresses.Select(a => a.ToString()))}");
            return addresses;
        }
        catch (Exception ex)
        {
            section.Line($"{label}: failed after {sw.ElapsedMilliseconds} ms {DiagnosticFormat.Exception(ex)}");
            return Array.Empty<IPAddress>();
        }
    }

    /// <summary>
    /// Makes one connect attempt on its own socket, which is disposed on return. The result is a
    /// success flag and a log line.
    /// </summary>
    private static async Task<(bool Ok, string Detail)> ConnectAsync(IPAddress address, int port, CancellationToken ct)
    {
        var family = DiagnosticFormat.Family(address);
        using var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        // Linked so that either the caller's token or the timeout stops the connect.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        cts.CancelAfter(kConnectTimeout);

        var sw = Stopwatch.StartNew();
        try
        {
            await socket.ConnectAsync(new IPEndPoint(address, port), cts.Token).ConfigureAwait(false);
            // The local endpoint shows which source address the OS picked for this route.
            var localAddress = (socket.LocalEndPoint as IPEndPoint)?.Address;
            return (true, $"TCP {family} {address}:{port} connected in {sw.ElapsedMilliseconds} ms from {(localAddress == null ? "?" : DiagnosticFormat.DescribeLocalAddress(localAddress))}");
        }
        catch (OperationCanceledException) when (!ct.IsCancellationRequested)
        {
            // Only the timeout gets here, because the filter passes over cancellation requested
            // through ct.
            return (false, $"TCP {family} {address}:{port} NO ANSWER within {kConnectTimeout.TotalSeconds:0} s (packets silently dropped; Windows itself waits about 21 s before trying the next address)");
        }
        catch (SocketException sx)
        {
            // The socket error code separates a refused connection from an unreachable network,
            // which fails quickly instead of timing out.
            return (false, $"TCP {family} {address}:{port} FAILED after {sw.ElapsedMilliseconds} ms: {sx.SocketErrorCode} ({sx.NativeErrorCode})");
        }
        catch (Exception ex)
        {
            // Other failures land here, including cancellation through ct, which the first filter
            // let through.
            return (false, $"TCP {family} {address}:{port} FAILED after {sw.ElapsedMilliseconds} ms: {DiagnosticFormat.Exception(ex)}");
        }
    }

    /// <summary>
    /// Separates connect from handshake because the two fail for different reasons: a connect
    /// that times out is a network or firewall drop, a handshake that times out after connecting
    /// is TLS filtering or a black hole further along the path.
    /// </summary>
    private static async Task<(bool Ok, List<string> Lines)> TlsAsync(string host, IPAddress address, int port, CancellationToken ct)
    {
        // Lines are collected and returned rather than written straight to the log, so the caller
        // decides where they go.
        var lines = new List<string>();
        var family = DiagnosticFormat.Family(address);

        using var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // Connect and handshake share one 15 s budget. For example, a 4 s connect leaves 11 s for
        // the handshake.
        cts.CancelAfter(kConnectTimeout + kTlsTimeout);

        // The "?" defaults remain when the validation callback never ran. The failure path uses
        // subject to detect whether a certificate was seen.
        string subject = "?", issuer = "?", notAfter = "?", root = "?", chainStatus = "";
        var policyErrors = SslPolicyErrors.None;

        var sw = Stopwatch.StartNew();
        // Stays -1 until the connect completes. The timeout handler uses it to tell which phase
        // stalled.
        long connectedAt = -1;
        try
        {
            await socket.ConnectAsync(new IPEndPoint(address, port), cts.Token).ConfigureAwait(false);
            connectedAt = sw.ElapsedMilliseconds;

            // The stream does not own the socket, and the socket is disposed by its own using
            // declaration.
            using var stream = new NetworkStream(socket, ownsSocket: false);
            // Disposing the SslStream also closes the NetworkStream under it.
            using var ssl = new SslStream(stream, leaveInnerStreamOpen: false);

            var options = new SslClientAuthenticationOptions
            {
                TargetHost = host,
                ApplicationProtocols = new List<SslApplicationProtocol> { SslApplicationProtocol.Http11 },
                RemoteCertificateValidationCallback = (_, certificate, chain, errors) =>
                {
                    // Runs during the handshake and copies the certificate details into the outer
                    // locals, so they survive even if the handshake later fails.
                    policyErrors = errors;
                    if (certificate != null)
                    {
                        subject = certificate.Subject;
                        issuer = certificate.Issuer;
                        notAfter = certificate.GetExpirationDateString()!;
                    }
                    if (chain != null && chain.ChainElements.Count > 0)
                    {
                        // The last chain element is the root, because chain elements are ordered
                        // from the leaf certificate to the root.
                        root = chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Subject;
                        chainStatus = string.Join(",", chain.ChainStatus.Select(cs => cs.Status.ToString()));
                    }
                    return true; // Always complete the handshake so the certificate can be recorded.
                }
            };

            // Throws on failure or when the shared token fires. Either way the catches below
            // report which phase failed.
            await ssl.AuthenticateAsClientAsync(options, cts.Token).ConfigureAwait(false);

            // The handshake time is the total elapsed time minus the connect time. For example,
            // 180 ms total after a 40 ms connect is logged as 140 ms.
            lines.Add($"TLS {family} {address}: handshake OK in {sw.ElapsedMilliseconds - connectedAt} ms after a {connectedAt} ms connect, {ssl.SslProtocol}, {ssl.NegotiatedCipherSuite}");
            lines.Add($"  certificate: subject {subject}; issuer {issuer}; expires {notAfter}; chain root {root}; validation {policyErrors}{(chainStatus.Length > 0 ? " (" + chainStatus + ")" : "")}");

            // A case-insensitive substring match against both the issuer and the chain root. The
            // first hint in table order that matches is reported.
            var interceptedBy = kInterceptionIssuerHints.FirstOrDefault(h =>
                issuer.Contains(h, StringComparison.OrdinalIgnoreCase) ||
                root.Contains(h, StringComparison.OrdinalIgnoreCase));
            if (interceptedBy != null)
            {
                lines.Add($"  !! certificate chain matches '{interceptedBy}': HTTPS traffic is being intercepted by security or filtering software");
            }

            return (true, lines);
        }
        catch (OperationCanceledException) when (!ct.IsCancellationRequested)
        {
            // connectedAt tells the two cases apart: -1 means the budget ran out before TCP
            // connected, otherwise the stall came after the connect.
            lines.Add(connectedAt < 0
                ? $"TLS {family} {address}: TCP did not connect within the time allowed"
                : $"TLS {family} {address}: connected in {connectedAt} ms but NO TLS HANDSHAKE within {kTlsTimeout.TotalSeconds:0} s (stall after the hello: HTTPS filtering or a path-MTU black hole are the usual causes)");
            return (false, lines);
        }
        catch (Exception ex)
        {
            lines.Add($"TLS {family} {address}: FAILED after {sw.ElapsedMilliseconds} ms (connect {connectedAt} ms): {DiagnosticFormat.Exception(ex)}");
            // A subject other than "?" means the callback ran, so a certificate was presented
            // before the failure and is worth logging.
            if (subject != "?")
            {
                lines.Add($"  certificate presented: subject {subject}; issuer {issuer}; chain root {root}; validation {policyErrors}{(chainStatus.Length > 0 ? " (" + chainStatus + ")" : "")}");
            }
            return (false, lines);
        }
    }

    /// <summary>
    /// Builds a new handler and client for every call, so no connection or pool state is shared
    /// between the unpinned and pinned requests.
    /// </summary>
    private static async Task<(string Short, string Detail)> DotNetHttpAsync(Uri uri, AddressFamily? forcedFamily, string userAgent, CancellationToken ct)
    {
        // The long label goes into the detail line and the short one into the summary.
        var label = forcedFamily switch
        {
            AddressFamily.InterNetwork => ".NET HttpClient IPv4 only",
            AddressFamily.InterNetworkV6 => ".NET HttpClient IPv6 only",
            _ => ".NET HttpClient as the app makes it"
        };
        var shortLabel = forcedFamily switch
        {
            AddressFamily.InterNetwork => ".NET-v4",
            AddressFamily.InterNetworkV6 => ".NET-v6",
            _ => ".NET"
        };

        // PooledConnectionLifetime zero, so each request pays its own connect and the family
        // filter applies to it.
        var handler = new SocketsHttpHandler
        {
            AllowAutoRedirect = false,
            UseCookies = false,
            PooledConnectionLifetime = TimeSpan.Zero
        };

        // The ConnectCallback replaces the handler's own connect, so only addresses of the forced
        // family are ever dialled. Without a forced family, the handler's default connect logic
        // runs.
        if (forcedFamily.HasValue)
        {
            var family = forcedFamily.Value;
            handler.ConnectCallback = async (context, token) =>
            {
                // Resolves again inside the callback, limited to the forced family, rather than
                // reusing the lookups made earlier.
                var addresses = await Dns.GetHostAddressesAsync(context.DnsEndPoint.Host, family, token).ConfigureAwait(false);
                var socket = new Socket(family, SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                try
                {
                    // Connecting with an address array tries the addresses in turn until one
                    // connects.
                    await socket.ConnectAsync(addresses, context.DnsEndPoint.Port, token).ConfigureAwait(false);
                    // Ownership of the socket passes to the returned stream, which the handler
                    // disposes with the connection.
                    return new NetworkStream(socket, ownsSocket: true);
                }
                catch
                {
                    // On failure no stream has taken the socket, so it is disposed here before the
                    // exception is rethrown.
                    socket.Dispose();
                    throw;
                }
            };
        }

        // disposeHandler true means disposing the client also disposes the per-call handler.
        using var client = new HttpClient(handler, disposeHandler: true)
        {
            Timeout = kHttpTimeout
        };

        // Added without validation so the caller's string goes out exactly as given.
        client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", userAgent);

        var sw = Stopwatch.StartNew();
        try
        {
            // ResponseHeadersRead returns as soon as the headers arrive. The body is never read,
            // so the time shown is the time to headers.
            using var response = await client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, ct).ConfigureAwait(false);
            return (shortLabel + " " + (int)response.StatusCode, $"{label}: HTTP {(int)response.StatusCode} {response.StatusCode} in {sw.ElapsedMilliseconds} ms (HTTP/{response.Version})");
        }
        catch (TaskCanceledException) when (!ct.IsCancellationRequested)
        {
            // HttpClient.Timeout shows up as TaskCanceledException while ct is still not canceled,
            // which this filter uses to identify it.
            return (shortLabel + " TIMEOUT", $"{label}: NO RESPONSE within {kHttpTimeout.TotalSeconds:0} s (the app's own calls give up at 30 s)");
        }
        catch (Exception ex)
        {
            // The elapsed time separates a quick refusal from a failure that came after a long
            // wait.
            return (shortLabel + " FAIL", $"{label}: FAILED after {sw.ElapsedMilliseconds} ms: {DiagnosticFormat.Exception(ex)}");
        }
    }

    /// <summary>The stack Tectonic uses internally. Runs whichever address records it resolves.</summary>
    private static async Task<(string Short, string Detail)> OsHttpAsync(Uri uri, string userAgent, CancellationToken ct)
    {
        // Fixed label for the detail line. The summary uses the "OS" prefix.
        const string label = "Windows.Web.Http, the stack Tectonic uses";

        // Windows.Web.Http has no timeout setting of its own, so bound it with a linked token.
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        // One deadline covers the filter setup, the connect and the wait for the response headers.
        cts.CancelAfter(kHttpTimeout);

        var sw = Stopwatch.StartNew();
        try
        {
            // No caching either way, so every attempt goes out to the network.
            using var filter = new HttpBaseProtocolFilter
            {
                AllowUI = false,
                AllowAutoRedirect = false,
                CacheControl = { ReadBehavior = HttpCacheReadBehavior.NoCache, WriteBehavior = HttpCacheWriteBehavior.NoCache }
            };

            using var client = new Windows.Web.Http.HttpClient(filter);
            client.DefaultRequestHeaders.TryAppendWithoutValidation("User-Agent", userAgent);

            // AsTask with the linked token is what lets the timeout or the caller cancel the WinRT
            // operation.
            using var response = await client.GetAsync(uri, Windows.Web.Http.HttpCompletionOption.ResponseHeadersRead).AsTask(cts.Token).ConfigureAwait(false);
            return ("OS " + (int)response.StatusCode, $"{label}: HTTP {(int)response.StatusCode} {response.StatusCode} in {sw.ElapsedMilliseconds} ms");
        }
        catch (OperationCanceledException) when (!ct.IsCancellationRequested)
        {
            // Only the timeout reaches this handler. Cancellation through ct falls to the general
            // catch below.
            return ("OS TIMEOUT", $"{label}: NO RESPONSE within {kHttpTimeout.TotalSeconds:0} s");
        }
        catch (Exception ex)
        {
            // Translates the exception's HRESULT into a WebErrorStatus value, which is logged next
            // to the exception text.
            var status = Windows.Web.WebError.GetStatus(ex.HResult);
            return ("OS FAIL", $"{label}: FAILED after {sw.ElapsedMilliseconds} ms: WebErrorStatus={status} {DiagnosticFormat.Exception(ex)}");
        }
    }
}
