namespace LanviTix.Extension.LocationBridge.Sources.ShipData;

/// One vessel fix: latitude/longitude in decimal degrees and, when reported, the true heading in degrees.
/// The packet's other decoded fields ride alongside this record in <see cref="ShipDataDocument"/>.
public sealed record ShipDataFix(double Lat, double Lon, double? HeadingTrue);
