using System.Numerics;

namespace LanviTix.Controls.Forecast;

/// <summary>
/// Geometry shared by the forecast rings.
/// </summary>
public static class ForecastHelpers
{
    /// <summary>
    /// The point at <paramref name="angleDegrees"/> on the circle of <paramref name="radius"/> around
    /// (<paramref name="centerX"/>, <paramref name="centerY"/>), in screen coordinates: 0 degrees points
    /// right and angles grow clockwise because y grows downwards, so 90 is straight below the center.
    /// </summary>
    public static Vector2 CalculateXY(double radius, double angleDegrees, double centerX, double centerY)
    {
        var radians = angleDegrees * Math.PI / 180d;
        return new Vector2((float)(centerX + radius * Math.Cos(radians)), (float)(centerY + radius * Math.Sin(radians)));
    }
}
