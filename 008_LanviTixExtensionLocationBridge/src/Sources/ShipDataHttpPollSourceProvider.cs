using System.Diagnostics;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using LanviTix.Extension.LocationBridge.Sources.ShipData;

namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// A fonte de posição por consulta periódica ao SHIP_DATA: pede o documento ao servidor
/// e repete o pedido a cada <see cref="_interval"/>.
///
/// <para>
/// Este ficheiro só fala de transporte; a forma do documento vive em
/// <see cref="ShipDataXmlParser"/>.
/// </para>
///
/// <para>
/// Os estados de erro levam sempre um <c>IssueId</c>: 1002 para uma resposta HTTP de erro,
/// 1003 para um documento que não se lê como SHIP_DATA, 1001 para a falta de resposta ou
/// uma falha de transporte.
/// </para>
///
/// <para>
/// A espera é curta de propósito (<see cref="RequestTimeout"/>, 15 s): sem isto um servidor
/// que aceita ligação e não responde deixa o cliente sem posições. Falhar num poll não muda
/// nada — tenta outra vez daí a um intervalo — mas fala-se. Isso obriga a tratar
/// separadamente a tarefa cancelada por esta timeout e a cancelada pelo utilizador.
/// </para>
/// </summary>
public sealed class ShipDataHttpPollSourceProvider : LocationSourceProviderBase
{
    private readonly Uri _url;
    private readonly TimeSpan _interval;
    private readonly HttpClient _http;
    private int _polls;
    private string? _lastLoggedBody;

    /// <summary>O tempo máximo de espera por uma resposta.</summary>
    public static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);

    /// <param name="handler">
    /// Opcional: o handler HTTP a usar (não é largado com a fonte).
    /// </param>
    public ShipDataHttpPollSourceProvider(
        Uri url,
        TimeSpan interval,
        Action<string>? log = null,
        HttpMessageHandler? handler = null)
        : base(log)
    {
        // Rejects relative URLs and other schemes at construction, so every poll can assume an
        // absolute http/https address.
        if (!url.IsAbsoluteUri || url.Scheme is not ("http" or "https"))
            throw new ArgumentException(
                $"the SHIP_DATA URL must be an absolute http or https address (got \"{url}\")", nameof(url));
        if (interval <= TimeSpan.Zero)
            throw new ArgumentOutOfRangeException(nameof(interval), interval, "the poll interval must be positive");

        _url = url;
        _interval = interval;
        // A supplied handler is left undisposed and remains owned by the caller; otherwise the
        // HttpClient creates and owns its own handler.
        _http = handler is null ? new HttpClient() : new HttpClient(handler, disposeHandler: false);
        // HttpClient reports its own timeout as a TaskCanceledException without the caller's token
        // being cancelled; the catch clauses below depend on that difference.
        _http.Timeout = RequestTimeout;
    }

    public override string Description => $"shipdata-http {_url} every {_interval.TotalSeconds:0.#}s";

    /// <summary>
    /// Um <see cref="ShipDataDocument"/> recebido com posição, a cada consulta que o devolve.
    /// </summary>
    public event EventHandler<ShipDataDocument>? DocumentReceived;

    protected override async Task RunAsync(CancellationToken token)
    {
        Log($"polling {_url} every {_interval.TotalSeconds:0.#}s");
        while (!token.IsCancellationRequested)
        {
            RaiseProgress();
            await PollOnceAsync(token);
            // Checked again after the poll so that a stop during the request does not start
            // another wait.
            if (token.IsCancellationRequested
                || !await WaitSlicedAsync(_interval, token))
                break;
        }
    }

    /// <summary>
    /// Uma consulta e o seu resultado no diagnóstico: toda a consulta diz quanto tempo levou,
    /// e qualquer consulta falhada publica o corpo da resposta, sem o qual a causa fica por
    /// adivinhar.
    /// </summary>
    private async Task PollOnceAsync(CancellationToken token)
    {
        // Counter used only for log correlation; it is touched only from the single loop task.
        var poll = ++_polls;
        var stopwatch = Stopwatch.StartNew();
        Log($"poll #{poll}: GET {_url}");
        try
        {
            using var response = await _http.GetAsync(
                _url, HttpCompletionOption.ResponseContentRead, token);
            var body = await response.Content.ReadAsStringAsync(token);
            Log($"poll #{poll}: HTTP {(int)response.StatusCode} {response.ReasonPhrase} in {stopwatch.ElapsedMilliseconds} ms, {body.Length} chars; {DescribeHeaders(response)}");

            if (!response.IsSuccessStatusCode)
            {
                LogBody(poll, body);
                SetStatus(false,
                    $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}".TrimEnd() + $" from {_url}",
                    issueId: 1002);
                return;
            }

            // A null result means the body is not usable SHIP_DATA; failure may itself be null,
            // hence the fallback text.
            if (ShipDataXmlParser.TryParseDocument(body, out var failure) is not { } document)
            {
                Log($"poll #{poll}: not usable as SHIP_DATA: {failure}");
                LogBody(poll, body);
                SetStatus(false, $"{failure ?? "the response could not be read as SHIP_DATA"} — {_url}", issueId: 1003);
                return;
            }

            // The parser is relied on to return a document with a Fix whenever it succeeds.
            var fix = document.Fix!;
            Log($"poll #{poll}: SHIP_DATA lat {fix.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture)}, lon {fix.Lon.ToString(System.Globalization.CultureInfo.InvariantCulture)}, heading {fix.HeadingTrue?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "none"}; {DescribeVoyage(document)}");
            // After a success, the next failing body is logged in full again even if it matches
            // the previous one.
            _lastLoggedBody = null;
            RaiseProgress();
            var heading = fix.HeadingTrue;
            if (heading is not null)
                PublishHeading(heading.Value);
            // The SHIP_DATA service reports no accuracy, so zero is published.
            PublishFix(new LocationFix(fix.Lat, fix.Lon, Accuracy: 0));
            // Raised after the fix, so DocumentReceived handlers already see the new CurrentFix; a
            // handler's exception is logged and does not turn the poll into a failure.
            RaiseDocument(poll, document);

            SetStatus(true, fix.HeadingTrue is null
                ? $"SHIP_DATA received from {_url} — position only (no heading in the document)"
                : $"SHIP_DATA received from {_url} — position and heading");
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            Log($"poll #{poll}: cancelled (stopping)");
        }
        catch (TaskCanceledException)
        {
            Log($"poll #{poll}: no response within {RequestTimeout.TotalSeconds:0}s ({stopwatch.ElapsedMilliseconds} ms)");
            SetStatus(false,
                $"no response from {_url} within {RequestTimeout.TotalSeconds:0}s — retrying every {_interval.TotalSeconds:0.#}s",
                issueId: 1001);
        }
        catch (Exception ex)
        {
            Log($"poll #{poll}: failed after {stopwatch.ElapsedMilliseconds} ms: {ex}");
            SetStatus(false, $"{ex.Message} ({_url}) — retrying every {_interval.TotalSeconds:0.#}s", issueId: 1001);
        }
    }

    private void RaiseDocument(int poll, ShipDataDocument document)
    {
        try
        {
            DocumentReceived?.Invoke(this, document);
        }
        catch (Exception ex)
        {
            Log($"poll #{poll}: a DocumentReceived handler failed: {ex}");
        }
    }

    /// <summary>O resto do documento no diagnóstico: velocidade, rota, próximo porto, ETA e navio.</summary>
    private static string DescribeVoyage(ShipDataDocument document)
    {
        var speed = document.SpeedOverGroundKnots?.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) ?? "none";
        var route = document.Route is { } r ? $"{r.Waypoints.Count} waypoints" : "none";
        var port = document.Voyage?.NextPort ?? "none";
        // Shown if either ETA part is present; a missing part appears as "?".
        var eta = document.Voyage is { EtaDateRaw: not null } or { EtaTimeRaw: not null }
            ? (document.Voyage.EtaDateRaw ?? "?") + " " + (document.Voyage.EtaTimeRaw ?? "?")
            : "none";
        // The first identifier found is used, in the order IMO, MMSI, ship code.
        var ship = document.OwnShip is { } own ? own.Imo ?? own.Mmsi ?? own.ShipCode ?? "none" : "none";
        return $"speed over ground {speed} kn, route {route}, next port {port}, ETA {eta}, ship {ship}";
    }

    /// <summary>
    /// Publica o corpo da resposta no diagnóstico. Um corpo igual ao último publicado não se
    /// repete: regista-se só que não mudou. Uma consulta bem-sucedida volta a permitir a
    /// publicação.
    /// </summary>
    private void LogBody(int poll, string body)
    {
        // Ordinal comparison: a byte-identical repeated error page is reported as unchanged rather
        // than dumped again.
        if (string.Equals(body, _lastLoggedBody, StringComparison.Ordinal))
        {
            Log($"poll #{poll}: response body unchanged since it was last logged ({body.Length} chars)");
            return;
        }
        _lastLoggedBody = body;
        Log($"poll #{poll}: response body ({body.Length} chars) follows{Environment.NewLine}{body}{Environment.NewLine}--- end of response body ---");
    }

    /// <summary>Os cabeçalhos da resposta e do seu conteúdo, para o diagnóstico.</summary>
    private static string DescribeHeaders(HttpResponseMessage response) =>
        $"headers [{Join(response.Headers)}] content headers [{Join(response.Content.Headers)}]";

    /// <summary>Os cabeçalhos numa linha: «nome: valor, valor; nome: valor».</summary>
    internal static string Join(HttpHeaders headers) =>
        string.Join("; ", headers.Select(h => $"{h.Key}: {string.Join(", ", h.Value)}"));

    protected override ValueTask DisposeCoreAsync()
    {
        _http.Dispose();
        return ValueTask.CompletedTask;
    }
}
