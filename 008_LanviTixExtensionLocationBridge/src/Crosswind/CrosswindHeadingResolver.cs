using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
/// Everything the heading decision weighs, gathered up front as a value.
/// </summary>
public readonly record struct CrosswindHeadingInputs(
    // The user's own pick — outranks everything.
    bool IsFixedLocationEnabled,
    double? FixedLocationHeading,

    // The heading the plugin itself has observed.
    double? OwnHeading,

    // The heading the app reports through its settings.
    double? AppHeading);

/// <summary>
/// Which runway heading rides along with a crosswind request, and where it came from.
///
/// The decision is ordered: the user's fixed heading first, then the plugin's own observed heading, then the
/// app's reported heading, and 270° when none of them is usable.
/// </summary>
public static class CrosswindHeadingResolver
{
    public static (double Heading, CrosswindHeadingSource Source) Resolve(CrosswindHeadingInputs inputs)
    {
        if (inputs.IsFixedLocationEnabled)
        {
            // A fixed location always wins, even without a fixed heading, in which case 270 is
            // used before normalizing.
            return (CrosswindHeadings.Normalize(inputs.FixedLocationHeading ?? 270d),
                    CrosswindHeadingSource.UserOverride);
        }

        // Own and app headings are only taken when IsUsable accepts them; an unusable value falls
        // through to the next source.
        if (CrosswindHeadings.IsUsable(inputs.OwnHeading))
        {
            return (CrosswindHeadings.Normalize(inputs.OwnHeading!.Value), CrosswindHeadingSource.Observed);
        }

        if (CrosswindHeadings.IsUsable(inputs.AppHeading))
        {
            // The app heading is reported with the same Observed source as the plugin's own
            // heading.
            return (CrosswindHeadings.Normalize(inputs.AppHeading!.Value), CrosswindHeadingSource.Observed);
        }

        // The fallback is already in range, so it is returned without normalizing.
        return (270d, CrosswindHeadingSource.Default);
    }
}
