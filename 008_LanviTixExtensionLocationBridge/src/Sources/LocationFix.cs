namespace LanviTix.Extension.LocationBridge.Sources;

/// <summary>
/// Uma posição do navio, como a recebe da fonte: latitude e longitude em graus decimais,
/// e a <see cref="Accuracy"/> que a fonte indica.
/// </summary>
public sealed record LocationFix(double Lat, double Lon, double Accuracy);
