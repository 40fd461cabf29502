namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// WCAG contrast math used to keep a themed foreground readable over a given background.
/// </summary>
public static class WcagContrastHelper
{
    /// <summary>
    /// WCAG AA threshold for large text and UI components.
    /// </summary>
    private const double LargeTextMinContrast = 3.0;

    /// <summary>
    /// WCAG relative luminance of an sRGB colour: ((c + 0.055) / 1.055)^2.4 per channel, then the
    /// 0.2126 / 0.7152 / 0.0722 weighted sum.
    /// </summary>
    public static double RelativeLuminance(Windows.UI.Color color)
    {
        var r = LinearChannel(color.R);
        var g = LinearChannel(color.G);
        var b = LinearChannel(color.B);
        return (0.2126 * r) + (0.7152 * g) + (0.0722 * b);
    }

    /// <summary>
    /// WCAG contrast ratio between two colours. Symmetric.
    /// </summary>
    public static double ContrastRatio(Windows.UI.Color a, Windows.UI.Color b)
    {
        var l1 = RelativeLuminance(a);
        var l2 = RelativeLuminance(b);
        var lMax = Math.Max(l1, l2);
        var lMin = Math.Min(l1, l2);
        // Worked number: black (0) against white (1) gives (1 + 0.05) / (0 + 0.05) = 21, the top
        // of the range; equal colours give 1.
        return (lMax + 0.05) / (lMin + 0.05);
    }

    /// <summary>
    /// Picks between two foreground colours for a given background: the requested primary
    /// foreground when contrast against the background clears <see cref="LargeTextMinContrast"/>,
    /// otherwise the supplied inverse colour.
    /// </summary>
    public static Windows.UI.Color PickForeground(
        Windows.UI.Color background,
        Windows.UI.Color primary,
        Windows.UI.Color inverse)
    {
        var ratio = ContrastRatio(background, primary);
        // Alpha is ignored, so a translucent primary is judged as if opaque over the background.
        return ratio >= LargeTextMinContrast ? primary : inverse;
    }

    /// <summary>
    /// Parses a <c>#AARRGGBB</c> or <c>#RRGGBB</c> hex string into a <see cref="Windows.UI.Color"/>.
    /// Returns null for any input that doesn't match, so callers can decide their own fallback.
    /// </summary>
    public static Windows.UI.Color? TryParseHex(string? hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
        {
            return null;
        }

        // TrimStart drops every leading '#', so "##RRGGBB" parses too, and a 6-digit value gains
        // an opaque FF alpha.
        var stripped = hex.TrimStart('#');
        if (stripped.Length == 6)
        {
            stripped = "FF" + stripped;
        }

        if (stripped.Length != 8)
        {
            return null;
        }

        // Convert.ToByte throws on non-hex digits; the catch turns that into the null result.
        try
        {
            var a = Convert.ToByte(stripped.Substring(0, 2), 16);
            var r = Convert.ToByte(stripped.Substring(2, 2), 16);
            var g = Convert.ToByte(stripped.Substring(4, 2), 16);
            var b = Convert.ToByte(stripped.Substring(6, 2), 16);
            return Windows.UI.Color.FromArgb(a, r, g, b);
        }
        catch
        {
            return null;
        }
    }

    private static double LinearChannel(byte channel)
    {
        var norm = channel / 255.0;
        // Below 0.04045 the sRGB curve is linear (divide by 12.92); above it the power segment
        // applies.
        return norm <= 0.04045 ? norm / 12.92 : Math.Pow((norm + 0.055) / 1.055, 2.4);
    }
}
