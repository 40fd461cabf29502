namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// O esqueleto que as fontes de posição têm em comum: começar, parar, despachar
/// eventos, guardar a última coisa publicada, manter o estado e saber descrever-se.
///
/// <para>
/// O arranque e a paragem partilham um <c>CancellationTokenSource</c> e a <c>Task</c> do
/// ciclo, protegidos por um lock; <see cref="CurrentFix"/> pode ser lido de outras threads.
/// </para>
/// </summary>
public abstract class LocationSourceProviderBase : ILocationSourceProvider, IAsyncDisposable
{
    private readonly Action<string>? _log;
    private readonly object _gate = new();
    private CancellationTokenSource? _cts;
    private Task? _runLoop;
    private LocationFix? _current;
    private SourceStatus? _lastStatus;

    /// <summary>De quanto em quanto tempo, no máximo, se dá sinal de vida durante uma espera.</summary>
    public static readonly TimeSpan ProgressInterval = TimeSpan.FromSeconds(5);

    /// <summary>Para onde vai o diagnóstico.</summary>
    protected LocationSourceProviderBase(Action<string>? log)
    {
        _log = log;
    }

    public LocationFix? CurrentFix => _current;

    public abstract string Description { get; }

    public event EventHandler<LocationFix>? FixReceived;
    public event EventHandler<double>? HeadingReceived;
    public event EventHandler<string>? ParseError;
    public event EventHandler? Progress;
    public event EventHandler<SourceStatus>? StatusChanged;

    public Task StartAsync(CancellationToken cancellationToken = default)
    {
        CancellationToken token;
        lock (_gate)
        {
            // A second start while the loop exists does nothing; the caller's token from that call
            // is ignored.
            if (_runLoop != null)
                return Task.CompletedTask;
            _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            token = _cts.Token;
            // Task.Run keeps the loop off the caller's thread, so StartAsync returns before any
            // connection or poll begins.
            _runLoop = Task.Run(() => RunAsync(token));
        }
        return Task.CompletedTask;
    }

    public async Task StopAsync()
    {
        Task? runLoop;
        lock (_gate)
        {
            // The source is cancelled under the lock, but the loop is awaited outside it, so a
            // handler running inside the loop can call into this object without deadlocking.
            _cts?.Cancel();
            runLoop = _runLoop;
            // Clearing the loop lets a later StartAsync create a fresh token source and loop.
            _runLoop = null;
        }
        if (runLoop != null)
        {
            try { await runLoop; }
            catch (OperationCanceledException) { }
        }
    }

    public async ValueTask DisposeAsync()
    {
        await StopAsync();
        // Only the most recent token source is disposed here; one replaced by a restart is not
        // disposed.
        _cts?.Dispose();
        await DisposeCoreAsync();
    }

    /// <summary>O ciclo da fonte: corre até o <paramref name="token"/> ser cancelado.</summary>
    protected abstract Task RunAsync(CancellationToken token);

    /// <summary>Recursos próprios de cada fonte a largar aquando do Dispose (outro cliente HTTP...).</summary>
    protected virtual ValueTask DisposeCoreAsync() => ValueTask.CompletedTask;

    /// <summary>Publica uma posição: guarda-a, e notifica quem estiver a observar. Chamada só a partir do ciclo da fonte.</summary>
    protected void PublishFix(LocationFix fix)
    {
        // Written from the loop thread and read by CurrentFix without the lock; readers see either
        // the old or the new reference.
        _current = fix;
        FixReceived?.Invoke(this, fix);
    }

    /// <summary>Publica um rumo, em graus.</summary>
    protected void PublishHeading(double heading) => HeadingReceived?.Invoke(this, heading);

    /// <summary>Avisa uma linha que trazia posição mas num formato que esta fonte não lê.</summary>
    protected void RaiseParseError(string line) => ParseError?.Invoke(this, line);

    /// <summary>Dá sinal de que a fonte continua viva.</summary>
    protected void RaiseProgress() => Progress?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Muda o estado da fonte. Um estado igual ao anterior não se regista nem se anuncia de novo;
    /// quando <paramref name="ok"/>, o <paramref name="issueId"/> é sempre zero.
    /// </summary>
    protected void SetStatus(bool ok, string message, int issueId = 0)
    {
        var status = new SourceStatus(ok, message, ok ? 0 : issueId);
        // Record equality compares Ok, Message and IssueId, so a failure repeated with identical
        // text is logged and announced only once.
        if (status == _lastStatus)
            return;
        _lastStatus = status;
        Log(ok ? message : "not delivering: " + message);
        StatusChanged?.Invoke(this, status);
    }

    /// <summary>
    /// Espera <paramref name="wait"/> em fatias de no máximo <see cref="ProgressInterval"/>,
    /// dando sinal de vida a cada uma. Devolve <c>false</c> se a espera foi cancelada.
    /// </summary>
    protected async Task<bool> WaitSlicedAsync(TimeSpan wait, CancellationToken token)
    {
        var remaining = wait;
        try
        {
            while (remaining > TimeSpan.Zero)
            {
                // For example, a 12 s wait runs as 5 s, 5 s, 2 s, with a progress event after each
                // slice.
                var slice = remaining < ProgressInterval ? remaining : ProgressInterval;
                // A zero or negative wait skips the loop and returns true immediately.
                await Task.Delay(slice, token);
                remaining -= slice;
                RaiseProgress();
            }
            return true;
        }
        catch (OperationCanceledException)
        {
            return false;
        }
    }

    /// <summary>Regista o que a fonte faz.</summary>
    protected void Log(string message) => _log?.Invoke($"[{GetType().Name}] {message}");
}
