using LanviTix.Extension.LocationBridge.Sources.GeoJson;

namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// A leitura de um feed TCP GeoJSON: uma <see cref="GeoJsonPositionParser"/>-mensagem por linha.
///
/// A ligação e a paragem são as da classe base: TcpClient, o StreamReader, o
/// cancelamento, o dispose. O que esta classe acrescenta é só a leitura de cada linha.
/// </summary>
public sealed class GeoJsonTcpSourceProvider : TcpLineSourceProvider
{
    public GeoJsonTcpSourceProvider(string host, int port, Action<string>? log = null)
        : base(host, port, log)
    {
    }

    protected override string Scheme => "geojson-tcp";

    /// <summary>
    /// A null result leaves the line to IsForeignFormat; there is no heading override, so GeoJSON
    /// lines never yield a heading.
    /// </summary>
    protected override LocationFix? ParseLine(string line) => GeoJsonPositionParser.TryParse(line);

    /// <summary>
    /// Linha que começa por '$' é outro formato (NMEA) — reporta-a em vez de a ignorar em
    /// silêncio, como a leitura NMEA faz com '{' e '['.
    /// </summary>
    protected override bool IsForeignFormat(string line) => line.TrimStart().StartsWith('$');
}
