using LanviTix.Extension.LocationBridge.Transport;

namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// A fonte de posição por TCP que converte cada linha num <see cref="LocationFix"/>.
///
/// <para>
/// É o transporte comum às fontes de linhas: ligar, retirar as linhas, reportar
/// as que vêm em outro formato, publicar a posição, e recuperar a ligação se ela cair.
/// Quem herda só diz em que é que uma linha se lê — <see cref="ParseLine"/> — e em que é que
/// se reconhece uma que vem em outro formato — <see cref="IsForeignFormat"/>.
/// </para>
/// </summary>
public abstract class TcpLineSourceProvider : LocationSourceProviderBase
{
    private readonly string _host;
    private readonly int _port;

    protected TcpLineSourceProvider(string host, int port, Action<string>? log = null)
        : base(log)
    {
        _host = host;
        _port = port;
    }

    /// <summary>O esquema no diagnóstico e na descrição da fonte («nmea-tcp», «geojson-tcp»...).</summary>
    protected abstract string Scheme { get; }

    /// <summary>Converte uma linha na posição que ela traz, ou <c>null</c> se não traz nenhuma.</summary>
    protected abstract LocationFix? ParseLine(string line);

    /// <summary>
    /// O rumo que uma linha traz, ou <c>null</c> se não traz nenhum: uma linha de rumo não tem
    /// posição.
    /// </summary>
    protected virtual double? ParseHeading(string line) => null;

    /// <summary>Se uma linha que <see cref="ParseLine"/> não leu vem em outro formato, e deve ser reportada.</summary>
    protected abstract bool IsForeignFormat(string line);

    public override string Description => $"{Scheme}://{_host}:{_port}";

    /// <summary>
    /// Liga, lê até o serviço fechar a ligação, e insiste — a partir de um segundo, a
    /// dobrar até quinze segundos.
    ///
    /// <para>
    /// Cada ligação falhada ou fechada muda o estado da fonte: um serviço que nunca atende
    /// seria, sem isto, um silêncio sem explicação.
    /// </para>
    /// </summary>
    protected override async Task RunAsync(CancellationToken token)
    {
        // The backoff goes 1, 2, 4, 8, 15, 15 s; it resets to 1 s only once a connection succeeds.
        var delay = TimeSpan.FromSeconds(1);
        while (!token.IsCancellationRequested)
        {
            try
            {
                var transport = new TcpFeedTransport(_host, _port);
                // Each attempt builds a new transport, so every connection starts from a fresh
                // TcpClient.
                RaiseProgress(); // ligar é esperar, e a espera conta — sem isto uma reconexão lenta passa por silêncio
                Log("connecting to " + transport.Description);
                using var client = await transport.ConnectAsync(token);
                RaiseProgress();
                delay = TimeSpan.FromSeconds(1);
                SetStatus(true, "connected to " + Description);
                await ReceiveLoopAsync(client.GetStream(), token);
                // The peer closing the stream gives a null line, which ends the receive loop; this
                // is reported as a failure, and the loop reconnects after the current delay.
                if (!token.IsCancellationRequested)
                    SetStatus(false, Description + " closed the connection — reconnecting", 1001);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                break;
            }
            catch (Exception ex)
            {
                SetStatus(false, $"connection attempt to {Description} failed ({ex.Message}) — retrying", 1001);
            }

            if (token.IsCancellationRequested)
                break;
            if (!await WaitSlicedAsync(delay, token))
                break;
            delay = TimeSpan.FromSeconds(Math.Min(delay.TotalSeconds * 2, 15));
        }
    }

    /// <summary>
    /// Lê até a ligação cair. O <c>token</c> passa para a espera, e uma espera longa por uma
    /// linha dá sinal de vida a cada <see cref="LocationSourceProviderBase.ProgressInterval"/>.
    /// </summary>
    private async Task ReceiveLoopAsync(System.IO.Stream stream, CancellationToken token)
    {
        // The reader is disposed per connection but leaves the stream to the TcpClient, which the
        // using above disposes.
        using var reader = new StreamReader(stream, System.Text.Encoding.UTF8, false, 1024, leaveOpen: true);
        while (!token.IsCancellationRequested)
        {
            // A single read task is kept across timeouts; starting a new read on each timeout
            // would run two reads on the same reader at once.
            var readTask = reader.ReadLineAsync(token).AsTask();
            string? line;
            while (true)
            {
                try
                {
                    // WaitAsync's timeout only stops the waiting, not the read itself, so the loop
                    // below emits progress every 5 s until the line arrives or the token is
                    // cancelled.
                    line = await readTask.WaitAsync(ProgressInterval, token);
                    break;
                }
                catch (TimeoutException)
                {
                    RaiseProgress();
                }
            }
            if (line == null)
                break;
            RaiseProgress();

            // Rumo e posição chegam em frases distintas: o rumo tenta-se antes da posição, e
            // uma linha que nenhum dos dois lê vai a IsForeignFormat, que decide se avisa.
            if (ParseHeading(line) is { } heading)
                PublishHeading(heading);
            else if (ParseLine(line) is { } fix)
                PublishFix(fix);
            else if (!string.IsNullOrWhiteSpace(line) && IsForeignFormat(line))
                RaiseParseError(line);
        }
    }
}
