using System.Globalization;

namespace LanviTix.Extension.LocationBridge.Sources.Nmea;

/// <summary>
/// Pure NMEA 0183 sentence → <see cref="LocationFix"/> parsing. No I/O, no threads, no state. A sentence
/// must start with <c>$</c>; surrounding whitespace is ignored and the checksum is verified when present.
/// </summary>
public static class NmeaSentenceParser
{
    /// <summary>
    /// Returns the fix carried by a GGA or GLL sentence, or null for any other sentence.
    /// </summary>
    public static LocationFix? TryParse(string sentence)
    {
        if (string.IsNullOrWhiteSpace(sentence))
        {
            return null;
        }

        var line = sentence.Trim();
        // At least one character must follow the '$'.
        if (line.Length < 2 || line[0] != '$')
        {
            return null;
        }

        var body = line[1..];

        // Split off the checksum and verify it when one is present. A sentence without a '*' is accepted;
        // a sentence WITH a bad checksum is rejected.
        var star = body.IndexOf('*');
        if (star >= 0)
        {
            // Only the first two characters after '*' are used; trailing text such as a CR is
            // tolerated.
            var checksumText = body[(star + 1)..].Trim();
            body = body[..star];
            if (!ChecksumMatches(body, checksumText))
            {
                return null;
            }
        }

        var fields = body.Split(',');
        // Split never returns an empty array, so in practice only the length of the address field
        // filters here.
        if (fields.Length == 0 || fields[0].Length < 3)
        {
            return null;
        }

        // The last three characters of the address field name the sentence, whatever the talker prefix.
        var type = fields[0][^3..].ToUpperInvariant();
        switch (type)
        {
            case "GGA":
                return ParseGga(fields);
            case "GLL":
                return ParseGll(fields);
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns the true heading (degrees) carried by an HDT sentence ($xxHDT, $GPHDT:
    /// heading true), or null for any other sentence.
    /// </summary>
    public static double? TryParseHeading(string sentence)
    {
        if (string.IsNullOrWhiteSpace(sentence))
        {
            return null;
        }

        var line = sentence.Trim();
        if (line.Length < 2 || line[0] != '$')
        {
            return null;
        }

        var body = line[1..];
        var star = body.IndexOf('*');
        if (star >= 0)
        {
            var checksumText = body[(star + 1)..].Trim();
            body = body[..star];
            if (!ChecksumMatches(body, checksumText))
            {
                return null;
            }
        }

        var fields = body.Split(',');
        // The heading field is read as sent, with no range check or unit field validation; an
        // empty field yields null.
        if (fields.Length < 2 || fields[0].Length < 3)
        {
            return null;
        }

        var type = fields[0][^3..].ToUpperInvariant();
        if (type != "HDT")
        {
            return null;
        }

        return double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var heading)
            ? heading
            : null;
    }

    private static LocationFix? ParseGga(string[] fields)
    {
        // GGA: fields[2..5] lat/lat-hemi/lon/lon-hemi, fields[6] fix quality (0 = fix not available).
        if (fields.Length < 7)
        {
            return null;
        }

        // An empty or non-numeric quality field does not reject the fix; only an explicit 0 does.
        if (int.TryParse(fields[6], NumberStyles.Integer, CultureInfo.InvariantCulture, out var quality) && quality == 0)
        {
            return null;
        }

        return BuildFix(fields[2], fields[3], fields[4], fields[5]);
    }

    private static LocationFix? ParseGll(string[] fields)
    {
        // GLL: fields[1..4] lat/lat-hemi/lon/lon-hemi, fields[5] UTC time, fields[6] status (NMEA 2.2+,
        // OPTIONAL — older talkers omit it entirely).
        if (fields.Length < 5)
        {
            return null;
        }

        // A GLL with fewer than seven fields is accepted without a status check.
        if (fields.Length >= 7 && !string.Equals(fields[6], "A", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        return BuildFix(fields[1], fields[2], fields[3], fields[4]);
    }

    private static LocationFix? BuildFix(string latText, string latHemi, string lonText, string lonHemi)
    {
        if (!TryDecodeCoordinate(latText, latHemi, "S", out var latitude))
        {
            return null;
        }

        if (!TryDecodeCoordinate(lonText, lonHemi, "W", out var longitude))
        {
            return null;
        }

        // NMEA sentences carry no accuracy, so accuracy is reported as 0.
        return new LocationFix(latitude, longitude, 0d);
    }

    /// <summary>
    /// Converts an NMEA "ddmm.mmmm" + hemisphere pair to signed decimal degrees.
    /// NMEA transmits degrees and minutes juxtaposed, e.g. 5133.4500 = 51° 33.45'.
    /// <paramref name="negativeHemisphere"/> is "S" for latitude, "W" for longitude — both are the negative halves.
    /// </summary>
    private static bool TryDecodeCoordinate(string text, string hemisphere, string negativeHemisphere, out double degrees)
    {
        degrees = 0d;
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var ddmm))
        {
            return false;
        }

        // For example, 5133.4500 gives whole = 51 and minutes = 33.45, which is 51.5575°. The sign
        // is applied afterwards, so the digits must be unsigned.
        var whole = Math.Floor(ddmm / 100d);
        var minutes = ddmm - (whole * 100d);
        var decimalDegrees = whole + (minutes / 60d);

        // Any hemisphere other than the negative one, including an empty one, is treated as
        // positive.
        if (string.Equals(hemisphere, negativeHemisphere, StringComparison.OrdinalIgnoreCase))
        {
            decimalDegrees = -decimalDegrees;
        }

        degrees = decimalDegrees;
        return true;
    }

    private static bool ChecksumMatches(string body, string checksumText)
    {
        if (checksumText.Length < 2)
        {
            return false;
        }

        // The hex digits may be in either case.
        if (!byte.TryParse(checksumText.AsSpan(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var expected))
        {
            return false;
        }

        byte checksum = 0;
        foreach (var character in body)
        {
            // The XOR runs over everything between '$' and '*', exclusive of both.
            checksum ^= (byte)character;
        }
        return checksum == expected;
    }
}
