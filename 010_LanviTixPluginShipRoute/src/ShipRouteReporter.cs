using System.Threading.Channels;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extension.LocationBridge.Sources.ShipData;
using LanviTix.Extensibility;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
///     Keeps a <c>notify.example</c> portal updated with the ship's current position and
///     route, driven by <c>SHIP_DATA</c> documents.
/// </summary>
/// <remarks>
///     <para>
///         The reporter keeps away from the portal through the configured interval no matter
///         how many documents arrive. A newer document overwrites one that has not been sent yet.
///     </para>
///     <para>
///         Every cycle sends the position first and, after it, the route — one PUT, which
///         rewrites the whole route at once. An unchanged route is not sent a second time.
///     </para>
///     <para>
///         A route older than the one already on the portal is refused and left at that;
///         the next one supersedes it.
///     </para>
/// </remarks>
public sealed class ShipRouteReporter : IAsyncDisposable
{
    /// <summary>
    ///     The number of consecutive failed cycles before the status shows an error instead of
    ///     a warning. Failures are carried over from cycle to cycle, and a report that succeeds
    ///     clears it.
    /// </summary>
    public const int FailuresBeforeRed = 3;

    private readonly Func<ShipRouteConfig> _configFactory;
    private readonly Action<string>? _log;
    private readonly NotifyPortalClient _client;
    private readonly Func<DateTimeOffset> _now;

    /// <summary>
    /// Capacity one with DropOldest means a write never waits and always replaces a document not
    /// yet read, so only the newest is reported. Once the writer is completed, TryWrite returns
    /// false and the document is dropped.
    /// </summary>
    private readonly Channel<ShipDataDocument> _mailbox = Channel.CreateBounded<ShipDataDocument>(new BoundedChannelOptions(1)
    {
        FullMode = BoundedChannelFullMode.DropOldest,
        SingleReader = true
    });

    private readonly object _gate = new();
    /// <summary>
    /// The maximum count of one folds repeated ReportAtOnce calls into a single wake-up. Extra
    /// releases throw SemaphoreFullException, which is caught below.
    /// </summary>
    private readonly SemaphoreSlim _hurry = new(0, 1);
    private CancellationTokenSource? _cts;
    private Task? _loop;
    private int _disposed;

    // Master state, under _gate.
    private ShipRouteReportStatus _status;
    /// <summary>
    /// These signatures are held only in memory. A new reporter sends the first route it sees even
    /// if the portal already has it.
    /// </summary>
    private string? _acceptedRoute;
    private string? _refusedRoute;
    private int _failuresInARow;

    // The earliest moment the portal may be reported to, in Environment.TickCount64 — a cycle
    // does not come around before it. Zero is by now, which is how ReportAtOnce reports at once.
    private long _notBeforeTicks;

    public ShipRouteReporter(Func<ShipRouteConfig> configFactory, Action<string>? log = null, HttpMessageHandler? handler = null, Func<DateTimeOffset>? now = null)
    {
        _configFactory = configFactory;
        _log = log;
        _client = new NotifyPortalClient(handler);
        _now = now ?? (() => DateTimeOffset.UtcNow);
    }

    /// <summary>Raised when the status changes. Raised on a thread-pool thread — <b>marshal to the UI thread</b>.</summary>
    public event EventHandler<ShipRouteReportStatus>? StatusChanged;

    /// <summary>The latest status.</summary>
    public ShipRouteReportStatus Status
    {
        get
        {
            lock (_gate)
            {
                return _status;
            }
        }
    }

    /// <summary>Offers a document. It reports at once when the interval has passed, and otherwise at the next cycle; a document that has not been sent yet is overwritten.</summary>
    public void Offer(ShipDataDocument document)
    {
        _mailbox.Writer.TryWrite(document);
    }

    /// <summary>
    ///     Ends the interval, so the next cycle reports at once instead of waiting. Used when
    ///     something other than a document has changed — a setting the source is watching, a
    ///     value adopted from the ships registry — and the earlier message says nothing of it.
    /// </summary>
    public void ReportAtOnce()
    {
        if (Volatile.Read(ref _disposed) != 0) return;
        // TickCount64 counts up from system start, so zero is already in the past and the next
        // cycle does not wait.
        Interlocked.Exchange(ref _notBeforeTicks, 0);
        try
        {
            // After DisposeAsync has disposed the semaphore, this throws ObjectDisposedException.
            // That can happen if the flag check above passed just before disposal.
            _hurry.Release();
        }
        catch (SemaphoreFullException)
        {
            // A wake-up is already waiting; it serves instead.
        }
        catch (ObjectDisposedException)
        {
            // Stopping altogether.
        }
    }

    /// <summary>Starts the loop on its own cancellation source (independent of any caller-managed one).</summary>
    public Task StartAsync(CancellationToken lifetime)
    {
        CancellationToken token;

        lock (_gate)
        {
            // The loop starts at most once, and never after disposal.
            if (_loop != null || Volatile.Read(ref _disposed) != 0) return Task.CompletedTask;
            // Linking to the caller's token lets either the caller's token or DisposeAsync stop
            // the loop.
            _cts = CancellationTokenSource.CreateLinkedTokenSource(lifetime);
            token = _cts.Token;
            _loop = Task.Run(() => RunAsync(token));
        }

        return Task.CompletedTask;
    }

    private async Task RunAsync(CancellationToken token)
    {
        try
        {
            while (await _mailbox.Reader.WaitToReadAsync(token).ConfigureAwait(false))
            {
                // Report at least ReportInterval apart. A document that arrives meanwhile
                // overwrites this one — the portal is to be shown where the ship is now, not
                // where it was; and the wait ends early when ReportAtOnce is called, so the
                // next report happens at once.
                await WaitForCycleAsync(token).ConfigureAwait(false);

                // The read happens after the wait, so it takes whatever document is newest by
                // then. It can fail only if the mailbox was emptied meanwhile, and then the loop
                // just waits again.
                if (_mailbox.Reader.TryRead(out var document))
                {
                    try
                    {
                        // The next allowed time is set before reporting, so the interval runs from
                        // the start of a cycle, not its end. For example, with a 30 s interval and
                        // TickCount64 at 1,000,000, the next cycle may not come before 1,030,000.
                        // Max(0, …) treats a negative interval as no wait.
                        Interlocked.Exchange(ref _notBeforeTicks, Environment.TickCount64 + (long)Math.Max(0, _configFactory().ReportInterval.TotalMilliseconds));
                        await ReportAsync(document, token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException) when (token.IsCancellationRequested)
                    {
                        // Stopping.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // A failure that is not cancellation is logged and the loop goes on to the
                        // next document, so one bad cycle does not stop reporting.
                        Log($"report failed unexpectedly — {ex.Message}");
                    }
                }
            }
        }
        catch (OperationCanceledException)
        {
            // Stopping.
        }
    }

    /// <summary>
    ///     Returns at once when the portal may be reported to, and otherwise after the
    ///     interval that remains — or as soon as ReportAtOnce is called.
    /// </summary>
    private async Task WaitForCycleAsync(CancellationToken token)
    {
        var wait = Interlocked.Read(ref _notBeforeTicks) - Environment.TickCount64;
        if (wait <= 0)
        {
            // This takes any wake-up left over from ReportAtOnce, so a stale release does not cut
            // short the interval that the coming report starts.
            _hurry.Wait(0);
            return;
        }

        // Whether this times out (false) or is released by ReportAtOnce (true), the cycle goes on.
        // Only cancellation throws, and that ends the loop.
        await _hurry.WaitAsync(TimeSpan.FromMilliseconds(wait), token).ConfigureAwait(false);
    }

    /// <summary>Reports one document to the portal and publishes the outcome.</summary>
    public async Task ReportAsync(ShipDataDocument document, CancellationToken token)
    {
        var config = _configFactory();

        // Without a key no request is made, and the failure count is left as it was.
        if (!config.ApiKey.HasValue)
        {
            SetStatus(new ShipRouteReportStatus(
                PluginStatusLevel.Red,
                3001,
                "The Notify portal needs an API key — enter one in this plugin's settings"));
            return;
        }

        var assetId = NotifyPayloads.ResolveAssetId(config, document);
        if (assetId is null)
        {
            SetStatus(new ShipRouteReportStatus(
                PluginStatusLevel.Red,
                3006,
                "Nothing to report the ship as: the SHIP_DATA document carries no IMO number " +
                "— enter an asset id in this plugin's settings"));
            return;
        }

        var name = NotifyPayloads.ResolveName(config, document);
        var now = _now();

        var url = NotifyPortalClient.AssetsUrl(config.ApiBaseUrl);
        Log($"POST {url} ({assetId}, {config.ApiKey})");
        var position = await _client.PostPositionAsync(
            config.ApiBaseUrl,
            config.ApiKey,
            NotifyPayloads.Position(assetId, name, document, now),
            token).ConfigureAwait(false);

        if (!position.Ok)
        {
            Fail(position, config.ApiKey, "position");
            return;
        }

        // Only the host appears in the status, not the full base URL.
        var host = config.ApiBaseUrl.Host;

        var signature = NotifyPayloads.RouteSignature(config.ApiBaseUrl, assetId, document, config.EtaWrittenInUtc);
        var route = NotifyPayloads.Route(name, document, config.EtaWrittenInUtc, now);
        if (signature is null || route is null)
        {
            // A document with no route still counts as a successful report once the position is
            // accepted, so the failure run is cleared.
            _failuresInARow = 0;
            SetStatus(new ShipRouteReportStatus(
                PluginStatusLevel.Green,
                0,
                $"Reporting {assetId} to {host}; the SHIP_DATA document carries no route"));
            return;
        }

        var waypoints = document.Route.Waypoints.Count;

        // Already on the portal — nothing to send.
        if (signature == _acceptedRoute)
        {
            _failuresInARow = 0;
            SetStatus(Reporting(assetId, host, waypoints));
            return;
        }

        // Already refused as out of date — sending it again would only draw the same refusal.
        if (signature == _refusedRoute)
        {
            // The status is left as it was, so the refusal warning set when the route was first
            // refused stays visible.
            _failuresInARow = 0;
            return;
        }

        var routeUrl = NotifyPortalClient.RouteUrl(config.ApiBaseUrl, assetId);
        Log($"PUT {routeUrl} ({waypoints} waypoints, {config.ApiKey})");
        var delivered = await _client.PutRouteAsync(
            config.ApiBaseUrl,
            config.ApiKey,
            assetId,
            route,
            token).ConfigureAwait(false);

        if (delivered.Ok)
        {
            _acceptedRoute = signature;
            // After a route is accepted, a refused signature no longer matters. Clearing it lets
            // that route be tried again if it ever comes back.
            _refusedRoute = null;
            _failuresInARow = 0;
            Log($"route accepted — {waypoints} waypoints");
            SetStatus(Reporting(assetId, host, waypoints));
        }
        else if (delivered.Conflict)
        {
            // The portal holds a newer route. It is left at that, the position report is
            // unaffected, and a later, different route supersedes it.
            _refusedRoute = signature;
            // A refusal is an answer, not a lost delivery, so it does not count toward the error
            // level.
            _failuresInARow = 0;
            Log($"route refused as out of date — {delivered.FailureReason}");
            SetStatus(new ShipRouteReportStatus(
                PluginStatusLevel.Yellow,
                3007,
                $"Reporting {assetId} to {host}, but the portal refused the route as older than the " +
                $"one it holds ({delivered.FailureReason})"));
        }
        else
        {
            // Transient failure — the signature is not recorded, so it is retried on a later cycle.
            Fail(delivered, config.ApiKey, "route");
        }
    }

    /// <summary>The status of a report that has gone through, with the number of waypoints in the route.</summary>
    private static ShipRouteReportStatus Reporting(string assetId, string host, int waypoints)
        => new(
            PluginStatusLevel.Green,
            0,
            $"Reporting {assetId} to {host}; route of {waypoints} waypoints sent");

    /// <summary>Reports a failed delivery and advances the failure run the level depends on.</summary>
    private void Fail(NotifyResult result, PluginSecret key, string what)
    {
        Log($"unable to report the {what} — {result.FailureReason}");
        _failuresInARow++;

        SetStatus(DescribeFailure(result, key, what, _failuresInARow));
    }

    // ------------------------------------------------------------------ describing failures

    /// <summary>
    ///     The status for a delivery that did not go: what was refused, and how bad it is
    ///     judged to be at the failures counted so far.
    /// </summary>
    public static ShipRouteReportStatus DescribeFailure(NotifyResult result, PluginSecret key, string what, int failuresInARow)
    {
        var detail = string.IsNullOrEmpty(result.FailureReason) ? string.Empty : $" ({result.FailureReason})";

        // A key the portal will not take cannot be recovered from without changing it, so it
        // says so at once rather than counting toward the error a lost connection draws.
        if (result.KeyRejected)
        {
            // The built-in key and a user key get different advice, since only a user key can be
            // corrected by checking it.
            var advice = key.IsBuiltIn
                ? "The Notify portal refused the built-in beta key" + detail + " — enter the key you were given in this plugin's settings"
                : "The Notify portal refused the API key" + detail + " — check the key in this plugin's settings";

            return new ShipRouteReportStatus(PluginStatusLevel.Red, 3002, advice);
        }

        // A request the portal understood and found wrong is the same again, whatever kind
        // of request it was: its text will not change between attempts, so it draws the
        // error at once rather than counting toward a lost connection.
        if (result.Rejected)
        {
            return new ShipRouteReportStatus(
                PluginStatusLevel.Red,
                3005,
                "The Notify portal rejected the " + what + detail);
        }

        // Here failuresInARow already includes the current failure. With FailuresBeforeRed at 3,
        // the first and second failures give a Warning and the third gives an Error.
        var level = failuresInARow >= FailuresBeforeRed ? PluginStatusLevel.Red : PluginStatusLevel.Yellow;

        // A status code means the portal answered. Without one, no answer arrived at all, which is
        // treated as unreachable.
        if (result.StatusCode is not null)
        {
            return new ShipRouteReportStatus(level, 3004, "The Notify portal answered with an error" + detail);
        }

        return new ShipRouteReportStatus(level, 3003, "The Notify portal cannot be reached" + detail);
    }

    /// <summary>Publishes a status, raising the event only when it has changed.</summary>
    private void SetStatus(ShipRouteReportStatus status)
    {
        lock (_gate)
        {
            // The event is raised only for a status different from the last one. It is raised
            // outside the lock, so handlers never run while _gate is held.
            if (_status == status)
            {
                return;
            }

            _status = status;
        }

        StatusChanged?.Invoke(this, status);
    }

    /// <summary>Diagnostics. One line per event.</summary>
    private void Log(string message) => _log?.Invoke("[Report] " + message);

    /// <inheritdoc />
    public async ValueTask DisposeAsync()
    {
        // Only the first call goes on, so a second call cannot dispose twice.
        if (Interlocked.Exchange(ref _disposed, 1) != 0) return;

        CancellationTokenSource? cts;
        Task? loop;

        lock (_gate)
        {
            cts = _cts;
            loop = _loop;
            _cts = null;
            _loop = null;
        }

        // Completing the writer first makes WaitToReadAsync return false, so the loop ends even if
        // it is not waiting on the token. Offers after this are dropped.
        _mailbox.Writer.TryComplete();

        if (cts is not null)
        {
            // Cancelling ends a wait or request in progress. The loop catches that and returns, so
            // awaiting it below does not hang.
            await cts.CancelAsync().ConfigureAwait(false);
        }

        if (loop is not null)
        {
            try
            {
                await loop.ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
            }
        }

        // These are disposed only after the loop has finished, so the loop never uses a disposed
        // semaphore or client.
        cts?.Dispose();
        _hurry.Dispose();
        _client.Dispose();
    }
}
