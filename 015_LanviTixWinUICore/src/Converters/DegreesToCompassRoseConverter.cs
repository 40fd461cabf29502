/*
 * Turns a heading in degrees into one of sixteen compass-point abbreviations, optionally rotated
 * by 180 degrees. Convert accepts int, double, decimal or float and reads the flip from the
 * parameter, then calls DegreesToRoseText. That method walks fixed 22.5-degree sectors centred on
 * each point. Labels pass through an optional IStringResourceObtainer keyed by this assembly and
 * class name. Convert passes none, so it returns the raw keys such as "NNE".
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Core.Converters;

public class DegreesToCompassRoseConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Other types, null included, give "UNKWN". The check is by exact boxed type, so a long or
        // short value is also unknown.
        if (value is int || value is double || value is decimal || value is float)
        {
            double degrees = System.Convert.ToDouble(value);
            
            // The flip is on for a bool true, or for a string that bool.TryParse reads as true,
            // such as "True" from XAML. Anything else leaves it off.
            var flip180 = parameter != null && 
                         ((parameter is string stringVal && bool.TryParse(stringVal, out bool parsedBool) && parsedBool) ||
                          (parameter is bool boolVal && boolVal));

            return DegreesToRoseText(degrees, flip180);
        }

        return "UNKWN";
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new System.NotImplementedException();
    }

    public static string DegreesToRoseText(double degrees,bool flip180 = false, IStringResourceObtainer stringResourceObtainer = null)
    {
        var assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        // With no obtainer, or when it returns null, the key itself is the label. Otherwise the
        // obtainer gets the key both as lookup and as default.
        string Rose(string key) => stringResourceObtainer?.GetStringLanguageValueOrDefault(assemblyName, nameof(DegreesToCompassRoseConverter), key, key) ?? key;

        // One full turn is added to a negative value, so -90 becomes 270, which is W.
        if (degrees < 0.0)
            degrees = 360.0 + degrees;  // Normalize negative angles

        // A value above 360 is not wrapped and gives "UNKWN". Exactly 360 falls through to the
        // final North.
        if (degrees > 360)
            return "UNKWN";

        // Apply 180-degree flip if requested
        if (flip180)
        {
            // Example: 10 becomes 190, which is S, and 200 becomes 20, which is NNE.
            if (degrees < 180)
                degrees += 180;
            else
                degrees -= 180;
        }
        
        const double interval = 22.5;
        const double halfInterval = interval / 2.0;

        // Each step below subtracts one sector and checks whether the remainder lies within half a
        // sector of that point's centre, so the checks must stay in clockwise order. Example: 50
        // minus 22.5 is 27.5, still above 11.25; minus another 22.5 is 5, which is within 11.25,
        // so the result is "NE". Boundaries go to the earlier point: 11.25 gives N and 33.75 gives
        // NNE.
        var degreesTilInterval = degrees;

        // North: 0° - 11.25°
        if (degreesTilInterval <= halfInterval)
            return Rose("N");

        // North North East: 11.25° - 33.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("NNE");

        // North East: 33.75° - 56.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("NE");

        // East North East: 56.25° - 78.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("ENE");

        // East: 78.75° - 101.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("E");

        // East South East: 101.25° - 123.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("ESE");

        // South East: 123.75° - 146.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("SE");

        // South South East: 146.25° - 168.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("SSE");

        // South: 168.75° - 191.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("S");

        // South South West: 191.25° - 213.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("SSW");

        // South West: 213.75° - 236.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("SW");

        // West South West: 236.25° - 258.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("WSW");

        // West: 258.75° - 281.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("W");

        // West North West: 281.25° - 303.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("WNW");

        // North West: 303.75° - 326.25°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("NW");

        // North North West: 326.25° - 348.75°
        degreesTilInterval -= interval;
        if (degreesTilInterval <= interval - halfInterval)
            return Rose("NNW");

        // North: 348.75° - 360°
        return Rose("N");
    }
}
