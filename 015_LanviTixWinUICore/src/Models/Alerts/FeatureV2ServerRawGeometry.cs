/*
 * Keeps the geometry type and its coordinates as raw JSON, whatever their nesting depth.
 */
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models.Alerts;

public class FeatureV2ServerRawGeometry
{
    public string? type { get; set; }

    public JArray? coordinates { get; set; }
}
