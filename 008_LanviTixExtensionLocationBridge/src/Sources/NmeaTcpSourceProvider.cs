using LanviTix.Extension.LocationBridge.Sources.Nmea;

namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// A fonte de posição por TCP: liga-se a um serviço que publica frases NMEA (lidas por
/// <see cref="NmeaSentenceParser"/>) e recupera a ligação se ela cair.
/// </summary>
public sealed class NmeaTcpSourceProvider : TcpLineSourceProvider
{
    public NmeaTcpSourceProvider(string host, int port, Action<string>? log = null)
        : base(host, port, log)
    {
    }

    protected override string Scheme => "nmea-tcp";

    protected override LocationFix? ParseLine(string line) => NmeaSentenceParser.TryParse(line);

    protected override double? ParseHeading(string line) => NmeaSentenceParser.TryParseHeading(line);

    protected override bool IsForeignFormat(string line)
    {
        // Lines starting with '{' or '[' are taken to be JSON and reported instead of silently
        // dropped.
        var trimmed = line.TrimStart();
        return trimmed.StartsWith('{') || trimmed.StartsWith('[');
    }
}
