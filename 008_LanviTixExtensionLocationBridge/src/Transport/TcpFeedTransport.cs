using System.Net.Sockets;

namespace LanviTix.Extension.LocationBridge.Transport;

/// <summary>
/// Uma ligação TCP a um feed de linhas publicado por outro programa, no endereço
/// <c>HOST:PORT</c> indicado.
/// </summary>
public sealed class TcpFeedTransport
{
    private readonly string _host;
    private readonly int _port;

    public TcpFeedTransport(string host, int port)
    {
        _host = host;
        _port = port;
    }

    public string Description => $"tcp://{_host}:{_port}";

    /// <summary>
    /// Estabelece a ligação. Em caso de erro (serviço inexistente, endereço inválido)
    /// lança a exceção do sistema — o fornecedor apresenta-a ao utilizador e tenta de novo
    /// mais tarde.
    /// </summary>
    public async Task<TcpClient> ConnectAsync(CancellationToken cancellationToken)
    {
        // Disposed here on failure, because the caller never receives a client it could dispose
        // itself.
        var client = new TcpClient();
        try
        {
            // Cancelling the token aborts a pending connect with OperationCanceledException, which
            // the source's loop treats as stopping rather than as a failed attempt.
            await client.ConnectAsync(_host, _port, cancellationToken);
            return client;
        }
        catch
        {
            client.Dispose();
            throw;
        }
    }
}
