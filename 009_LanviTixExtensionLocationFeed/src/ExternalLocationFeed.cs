/*
 * Turns fixes and headings from a location source provider into a feed with a current point, a
 * heading and a connection state, and marks the feed Stale when no fix arrives in time. StartAsync
 * gets a provider from the factory, hooks its fix, parse-error and heading events and starts it.
 * StopAsync unhooks, stops and disposes it and returns the state to Disabled. Each fix becomes a
 * point, stamps the receive time, moves the state to Connected and re-arms a one-shot timer whose
 * callback turns a still-Connected feed Stale. StateChanged fires only when the state value
 * actually differs.
 */
using Acme.Core;
using Acme.Core.Geo;
using LanviTix.Extension.LocationBridge.Sources;
using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.Extension.LocationFeed
{
    /// <summary>
    /// External location stream fed by an <see cref="ILocationSourceProvider"/>.
    /// </summary>
    public sealed class ExternalLocationFeed : IExternalLocationFeed
    {
        /// <summary>
        /// Called only by a start that finds no source attached, so each start after a stop gets a
        /// fresh provider.
        /// </summary>
        private readonly Func<ILocationSourceProvider> _sourceFactory;
        /// <summary>
        /// Read on every fix, so a changed timeout takes effect from the next fix; a null factory
        /// or a non-positive result turns staleness checking off.
        /// </summary>
        private readonly Func<TimeSpan> _staleTimeoutFactory;
        private readonly Action<string>? _log;
        /// <summary>
        /// Created disarmed and given an infinite period, so each arming makes it fire at most
        /// once.
        /// </summary>
        private readonly Timer _staleTimer;
        private ILocationSourceProvider? _source;
        private ExternalLocationFeedState _state = ExternalLocationFeedState.Disabled;
        private IPoint? _current;
        private double? _currentHeading;
        private DateTimeOffset? _lastPositionReceivedUtc;
        /// <summary>
        /// Evaluated on each read of PositionStaleAfter; it is only reported and takes no part in
        /// the stale timer.
        /// </summary>
        private readonly Func<TimeSpan?>? _positionStaleLimitFactory;
        /// <summary>
        /// Guards claiming and releasing _source and the state check in the timer callback.
        /// </summary>
        private readonly object _gate = new object();

        public ExternalLocationFeed(
            Func<ILocationSourceProvider> sourceFactory,
            Func<TimeSpan>? staleTimeoutFactory = null,
            Action<string>? log = null,
            Func<TimeSpan?>? positionStaleLimitFactory = null)
        {
            _sourceFactory = sourceFactory;
            _staleTimeoutFactory = staleTimeoutFactory;
            _log = log;
            _positionStaleLimitFactory = positionStaleLimitFactory;

            _staleTimer = new Timer(OnStaleTimerElapsed, null, Timeout.Infinite, Timeout.Infinite);
        }

        public IPoint? CurrentLocationPoint => _current;
        public DateTimeOffset? LastPositionReceivedUtc => _lastPositionReceivedUtc;

        public TimeSpan? PositionStaleAfter => _positionStaleLimitFactory?.Invoke();
        public ExternalLocationFeedState State => _state;
        public double? CurrentHeading => _currentHeading;

        public event EventHandler<IPoint>? PositionReceived;
        public event EventHandler<ExternalLocationFeedState>? StateChanged;
        public event EventHandler<double>? HeadingReceived;

        public async Task StartAsync(CancellationToken cancellationToken = default)
        {
            lock (_gate)
            {
                // This early check skips the factory call when a source is already attached.
                if (_source is not null)
                    return;
            }

            // The factory runs outside the lock, so the recheck below lets only the first
            // concurrent caller attach its provider.
            ILocationSourceProvider provider = _sourceFactory();
            lock (_gate)
            {
                if (_source is not null)
                    return;

                _source = provider;
            }

            // Handlers are attached before the provider starts so fixes raised while it starts are
            // not missed.
            provider.FixReceived += OnFixReceived;
            provider.ParseError += OnParseError;
            provider.HeadingReceived += OnHeadingReceived;

            // Connecting is announced before the source starts; the first fix then moves the state
            // to Connected.
            SetState(ExternalLocationFeedState.Connecting);
            Log($"starting source {provider.Description}");

            await provider.StartAsync(cancellationToken);
        }

        public async Task StopAsync()
        {
            ILocationSourceProvider? source;
            lock (_gate)
            {
                // Taking and clearing the source in one locked step means a second concurrent stop
                // sees null and skips the teardown.
                source = _source;
                _source = null;
            }

            if (source is not null)
            {
                // Handlers are detached first so a late fix cannot re-arm the stale timer or reset
                // the state to Connected after stopping.
                source.FixReceived -= OnFixReceived;
                source.ParseError -= OnParseError;
                source.HeadingReceived -= OnHeadingReceived;

                try
                {
                    await source.StopAsync();
                }
                catch
                {
                    // Stop is best-effort.
                }

                // Disposal runs even when stopping threw, because that exception is swallowed
                // above.
                await source.DisposeAsync();
            }

            // Runs even with no source attached, so stopping an idle feed still leaves it disarmed
            // and Disabled.
            DisarmStaleTimer();
            SetState(ExternalLocationFeedState.Disabled);
        }

        private void OnFixReceived(object? sender, LocationFix fix)
        {
            var point = new Point(fix.Lat, fix.Lon, 4326, fix.Accuracy);
            // Point and timestamp are stored before the state change and events, so StateChanged
            // and PositionReceived handlers read the new values.
            _current = point;
            _lastPositionReceivedUtc = DateTimeOffset.UtcNow;

            // Each fix also lifts Stale or ParseError back to Connected.
            if (_state != ExternalLocationFeedState.Connected)
                SetState(ExternalLocationFeedState.Connected);

            // Each fix pushes the deadline out by the full timeout: with a 10 s timeout and fixes
            // every 3 s the timer never fires, and once fixes stop it fires 10 s after the last
            // one.
            ArmStaleTimer();
            PositionReceived?.Invoke(this, point);
        }

        private void OnParseError(object? sender, string line)
        {
            Log($"source reported a parse error (feed-mode mismatch): {line}");
            // A parse error does not stop the source; the next good fix switches the state back to
            // Connected.
            SetState(ExternalLocationFeedState.ParseError);
        }

        private void OnHeadingReceived(object? sender, double heading)
        {
            _currentHeading = heading;
            HeadingReceived?.Invoke(this, heading);
        }

        private void SetState(ExternalLocationFeedState newState)
        {
            // Repeated values are dropped, so three parse errors in a row raise StateChanged once.
            if (_state == newState)
                return;

            _state = newState;
            StateChanged?.Invoke(this, newState);
        }

        private void ArmStaleTimer()
        {
            TimeSpan? timeout = _staleTimeoutFactory?.Invoke();
            // Example: no factory, a zero span or a negative span all disarm the timer instead of
            // making it fire at once.
            if (timeout is null || timeout.Value <= TimeSpan.Zero)
            {
                DisarmStaleTimer();
                return;
            }

            // Change replaces any pending due time, which is what restarts the window on each fix.
            _staleTimer.Change(timeout.Value, Timeout.InfiniteTimeSpan);
        }

        private void DisarmStaleTimer()
        {
            _staleTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void OnStaleTimerElapsed(object? state)
        {
            bool wasActive;
            lock (_gate)
            {
                // Only a Connected feed turns Stale; Connecting, ParseError and Disabled are left
                // as they are.
                wasActive = _state == ExternalLocationFeedState.Connected;
            }

            if (wasActive)
            {
                Log("no position received within the staleness window — marking stale");
                SetState(ExternalLocationFeedState.Stale);
            }
        }

        private void Log(string message) => _log?.Invoke($"[ExternalLocationFeed] {message}");

        /// <inheritdoc />
        public void Dispose()
        {
            try
            {
                // StopAsync runs on the thread pool and is waited on for at most three seconds;
                // Dispose then goes on to dispose the timer whether or not the stop has finished.
                _ = Task.Run(StopAsync).Wait(TimeSpan.FromSeconds(3));
            }
            catch
            {
                // Best-effort.
            }

            _staleTimer.Dispose();
        }
    }
}
