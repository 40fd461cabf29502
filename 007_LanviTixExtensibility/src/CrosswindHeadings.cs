namespace LanviTix.Extensibility;

/// <summary>
///     Rules for a heading on a crosswind channel payload, shared by the publisher
///     and the consumer that reads it.
/// </summary>
public static class CrosswindHeadings
{
    /// <summary>
    ///     The heading used when none is usable.
    /// </summary>
    public const double DefaultDegrees = 270.0;

    /// <summary>
    ///     Whether <paramref name="heading" /> is present and finite.
    /// </summary>
    public static bool IsUsable(double? heading) =>
        heading is { } degrees && !double.IsNaN(degrees) && !double.IsInfinity(degrees);

    /// <summary>
    ///     <paramref name="heading" />, normalized onto <c>0&lt;=heading&lt;360</c> -
    ///     or <see cref="DefaultDegrees" /> when it is not <see cref="IsUsable" />.
    /// </summary>
    public static double Normalize(double heading)
    {
        // NaN and infinities would survive the modulus as NaN, so they fall back to the default
        // before any arithmetic.
        if (!IsUsable(heading))
        {
            return DefaultDegrees;
        }

        // The C# remainder keeps the sign of the dividend, so -90 % 360 is -90 and needs 360 added
        // to give 270; 725 % 360 gives 5.
        var modulus = heading % 360;
        return modulus < 0 ? modulus + 360 : modulus;
    }
}
