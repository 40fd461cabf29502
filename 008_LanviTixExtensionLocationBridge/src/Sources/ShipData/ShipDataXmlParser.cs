using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace LanviTix.Extension.LocationBridge.Sources.ShipData;

/// <summary>
/// Tolerant reader for the Global Ship Tracker fixed-XML document — docs/specs/ship-data-service.md §3.1.
///
/// GST is a pre-1.0 prototype whose "XML" is printf-style concatenation, not serialization, so the doc-spec
/// §3.1/§3.4 holes (placeholders rendered verbatim, a stray <c>&amp;</c>) are handled by a targeted,
/// attribute-value-only escape pass, and every field we use is independently validated. No record can
/// throw out of this class.
/// </summary>
public static class ShipDataXmlParser
{
    // ── The tolerance pass ──
    //
    // Only used when the document does not parse as received. AttributeValue matches whole generated
    // attribute tokens — `="…"` — one at a time, and inside each a bare `&`, `<` or `>` is escaped.
    // GST's generator emits only double-quoted attributes. Anchoring on `="` rather than on a free-standing
    // `"…"` is what keeps this sound — a closing attribute quote is immediately followed by a space or `/>`,
    // never `=`, so a `="…"` match never re-pairs a quote that already closed one.
    private static readonly Regex AttributeValue = new(@"=""[^""]*""", RegexOptions.CultureInvariant);

    /// <summary>
    /// A `&amp;` not already opening a recognised entity reference.
    /// </summary>
    private static readonly Regex BareAmpersand = new(
        @"&(?!(?:amp|lt|gt|quot|apos|#[0-9]+|#x[0-9A-Fa-f]+);)", RegexOptions.CultureInvariant);

    /// <summary>
    /// Each attribute value is rewritten in isolation, so element markup outside quotes is never
    /// touched. Existing entity references survive because BareAmpersand skips them, e.g.
    /// `="A&amp;amp;B &amp; C"` becomes `="A&amp;amp;B &amp;amp; C"`.
    /// </summary>
    internal static string EscapeAttributeValues(string xml)
        => AttributeValue.Replace(xml, match =>
            BareAmpersand.Replace(match.Value, "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));

    /// <summary>
    /// Parses the body and returns its <c>SHIP_DATA/POSITION</c> and, when present, GST's own current
    /// heading — or <c>null</c> with <paramref name="error" /> saying why, so the caller can log an
    /// actionable reason rather than a bare "parse failed".
    /// </summary>
    public static ShipDataFix? TryParse(string xml, out string? error)
        => TryParseDocument(xml, out error)?.Fix;

    /// <summary>
    /// Parses the whole snapshot: the position/heading <see cref="ShipDataFix"/> plus, when GST reports
    /// them, its destination-port forecast (<c>SHIP_DATA/NAUTIC</c>: <c>NEXT_PORT</c>/<c>ETA_DATE</c>/
    /// <c>ETA_TIME</c>), its planned route (<c>SHIP_DATA/ROUTE</c> — an absent or empty element means no
    /// route), GST's current over-ground speed (<c>SHIP_DATA/SHIP_SPEED/OVER_GROUND</c>), its time zone
    /// (<c>SHIP_DATA/TIME/TIME_OFFSET</c>) and its own vessel. Same tolerance pass as
    /// <see cref="TryParse"/>; each field degrades to absent independently.
    /// </summary>
    public static ShipDataDocument? TryParseDocument(string xml, out string? error)
    {
        // Cleared up front so every successful return leaves error null.
        error = null;
        if (string.IsNullOrWhiteSpace(xml))
        {
            error = "the response was empty";
            return null;
        }

        XDocument document;
        try
        {
            // The untouched text is tried first, so a well-formed document is never altered by the
            // escape pass.
            document = XDocument.Parse(xml);
        }
        catch (XmlException)
        {
            try
            {
                // Second and last attempt; the error reported comes from this parse, not the first
                // one.
                document = XDocument.Parse(EscapeAttributeValues(xml));
            }
            catch (XmlException e)
            {
                error = "the response is not well-formed XML (" + e.Message + ")";
                return null;
            }
        }

        var root = document.Root;
        // Only the local name is compared, so a namespaced SHIP_DATA root is still accepted.
        if (root == null || root.Name.LocalName != "SHIP_DATA")
        {
            error = "the response is not a SHIP_DATA document (root element is <" + (root?.Name.LocalName ?? "none") + ">)";
            return null;
        }

        var position = root.Element("POSITION");
        if (position == null)
        {
            error = "SHIP_DATA has no POSITION element";
            return null;
        }

        var latitude = ReadDouble(position.Element("LATITUDE"));
        var longitude = ReadDouble(position.Element("LONGITUDE"));
        // Position is the one mandatory field; without both coordinates the whole document is
        // rejected, whatever else it carries.
        if (latitude is not { } lat || longitude is not { } lon)
        {
            error = "SHIP_DATA/POSITION has no numeric LATITUDE and LONGITUDE";
            return null;
        }

        // GST emits latitude/longitude unchecked, so out-of-range values are real. A value exactly at the
        // bound is still valid, so `>`, not `>=`.
        if (Math.Abs(lat) > 90d || Math.Abs(lon) > 180d)
        {
            error = $"SHIP_DATA/POSITION is out of range ({lat.ToString(CultureInfo.InvariantCulture)}, {lon.ToString(CultureInfo.InvariantCulture)})";
            return null;
        }

        // Heading is optional and never fails the document; an unreadable value simply stays null.
        var headingValue = ReadDouble(root.Element("SHIP_DIRECTION")?.Element("HEADING"));
        if (headingValue is { } rawHeading)
        {
            // 360° is a redundant encoding of north; anything else outside 0..360 is dropped.
            if (rawHeading == 360d)
            {
                // Folding 360 to 0 keeps every consumer on a single 0..<360 range.
                headingValue = 0d;
            }
            else if (rawHeading is < 0d or > 360d)
            {
                headingValue = null;
            }
        }

        var fix = new ShipDataFix(lat, lon, headingValue);

        // Both timestamps are read as UTC; a value with no offset is assumed to be UTC already.
        var at = ReadUtc(position.Attribute("TS")?.Value);
        var serverTime = ReadUtc(root.Attribute("GMT_DATETIME")?.Value);

        // GST publishes a negative speed until it has computed one; a negative speed is therefore the wire
        // form of "not yet known", so it degrades to absent.
        var speed = ReadDouble(root.Element("SHIP_SPEED")?.Element("OVER_GROUND"));
        if (speed is { } rawSpeed && rawSpeed < 0d)
        {
            speed = null;
        }

        // AIS time zone in whole hours. A corrupted reading outside the real fixed-offset range
        // (-12..+14) is dropped rather than converted with.
        var timeOffset = ReadDouble(root.Element("TIME")?.Element("TIME_OFFSET"));
        // The bound is symmetric, so an offset from -14 to -12 is also kept.
        if (timeOffset is { } rawOffset && Math.Abs(rawOffset) > 14d)
        {
            timeOffset = null;
        }

        // Route, voyage and own-ship are each null on their own when absent, so a partial snapshot
        // still yields a document.
        return new ShipDataDocument(
            fix,
            at,
            serverTime,
            speed,
            timeOffset,
            ReadRoute(root.Element("ROUTE")),
            ReadVoyage(root.Element("NAUTIC"), serverTime ?? at ?? DateTimeOffset.UtcNow),
            ReadOwnShip(root));
    }

    /// <summary>
    /// <c>SHIP_DATA/ROUTE</c>: GST emits the element on every cycle, possibly empty. An absent element, or
    /// one with no resolvable waypoint, yields <c>null</c> — "no route known", rather than a track of false
    /// empty readings that would overwrite the previous track with nothing.
    /// </summary>
    private static ShipDataRoute? ReadRoute(XElement? route)
    {
        if (route == null)
        {
            return null;
        }

        var waypoints = new List<ShipDataWaypoint>();
        foreach (var waypoint in route.Elements("WAYPOINT"))
        {
            // Waypoint coordinates are attributes, unlike POSITION, which uses child elements.
            var lat = ReadDouble(waypoint.Attribute("LAT")?.Value);
            var lon = ReadDouble(waypoint.Attribute("LON")?.Value);
            // A bad waypoint is skipped, not fatal; the route keeps whatever waypoints remain
            // valid.
            if (lat is not { } wlat || lon is not { } wlon || Math.Abs(wlat) > 90d || Math.Abs(wlon) > 180d)
            {
                continue;
            }

            // WP_NAME is often empty for a route sent by plain coordinates; it is display-only.
            waypoints.Add(new ShipDataWaypoint(wlat, wlon, ReadText(waypoint.Attribute("WP_NAME")?.Value)));
        }

        return waypoints.Count == 0
            ? null
            : new ShipDataRoute(ReadUtc(route.Attribute("TS")?.Value), ReadText(route.Attribute("TYPE")?.Value), waypoints);
    }

    /// <summary>
    /// <c>SHIP_DATA/NAUTIC</c>. <c>null</c> when the element is absent or every forecast field is empty, so a
    /// consumer never acts on an empty forecast.
    /// </summary>
    private static ShipDataVoyage? ReadVoyage(XElement? nautic, DateTimeOffset reference)
    {
        if (nautic == null)
        {
            return null;
        }

        var destination = ReadText(nautic.Element("NEXT_PORT")?.Value);
        var etaDate = ReadText(nautic.Element("ETA_DATE")?.Value);
        var etaTime = ReadText(nautic.Element("ETA_TIME")?.Value);
        if (destination == null && etaDate == null && etaTime == null)
        {
            return null;
        }

        // The raw strings are kept alongside the resolved moment, so an ETA that does not resolve
        // can still be shown as sent.
        return new ShipDataVoyage(destination, etaDate, etaTime, ResolveEta(etaDate, etaTime, reference));
    }

    /// <summary>
    /// Resolves GST's year-less <c>ETA_DATE</c> (<c>%d/%m</c>) and <c>ETA_TIME</c> (<c>%H:%M</c>) strings
    /// to an absolute moment: the candidate year nearest <paramref name="reference" />.
    /// <c>null</c> unless both halves parse and the reading names a real calendar day.
    /// </summary>
    public static DateTime? ResolveEta(string? date, string? time, DateTimeOffset reference)
    {
        if (date == null || time == null)
        {
            return null;
        }

        var dateParts = date.Split('/');
        var timeParts = time.Split(':');
        // NumberStyles.None rejects signs, spaces inside the number and decimals, so "-1/05" or
        // "1.5/05" fail here.
        if (dateParts.Length != 2 || timeParts.Length != 2
            || !int.TryParse(dateParts[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var day)
            || !int.TryParse(dateParts[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var month)
            || !int.TryParse(timeParts[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var hour)
            || !int.TryParse(timeParts[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var minute)
            || month is < 1 or > 12 || day < 1 || hour is < 0 or > 23 || minute is < 0 or > 59)
        {
            return null;
        }

        DateTime? best = null;
        var referenceUtc = reference.UtcDateTime;
        // Three candidate years cover an ETA just across a new year in either direction. For
        // example, with a reference of 30 Dec 2024, "02/01" resolves to 2 Jan 2025 rather than 2
        // Jan 2024.
        for (var year = referenceUtc.Year - 1; year <= referenceUtc.Year + 1; year++)
        {
            // This drops 29/02 in non-leap candidate years and keeps the year+1 step inside
            // DateTime's range.
            if (year < 1 || year > 9999 || day > DateTime.DaysInMonth(year, month))
            {
                continue;
            }

            var candidate = new DateTime(year, month, day, hour, minute, 0, DateTimeKind.Unspecified);
            // `>=` keeps the earlier year when two candidates are equally near.
            if (best is { } chosen && (candidate - referenceUtc).Duration() >= (chosen - referenceUtc).Duration())
            {
                continue;
            }

            best = candidate;
        }

        return best;
    }

    /// <summary>
    /// <c>SHIP_DATA</c>'s own vessel. GST emits one <c>&lt;AIS_TARGET&gt;</c> row per ship in the cache; the
    /// row marked <c>IsAivdo="true"</c> is the own ship. The MMSI falls back to <c>NAUTIC NODE_ID</c>, and
    /// <c>SHIP_CODE</c> is read from the root. When none of these identifiers is present the result is
    /// <c>null</c>.
    /// </summary>
    private static ShipDataOwnShip? ReadOwnShip(XElement root)
    {
        var targets = root.Element("AIS_TARGET");
        // The own-ship rows are nested AIS_TARGET elements inside an AIS_TARGET container. With no
        // marked row, the row-level fields stay null.
        var own = targets?
            .Elements("AIS_TARGET")
            .FirstOrDefault(row => string.Equals(row.Attribute("IsAivdo")?.Value.Trim(), "true", StringComparison.OrdinalIgnoreCase));

        var imo = ReadText(own?.Attribute("IMO")?.Value);
        var name = ReadText(own?.Attribute("NAME")?.Value);

        // MMSI lives in the row's MMSI attribute for a populated AIS record, and otherwise in NAUTIC NODE_ID.
        // SHIP_CODE is emitted outside the AIS_TARGET list entirely.
        var mmsi = ReadText(own?.Attribute("MMSI")?.Value)
            ?? ReadText(root.Element("NAUTIC")?.Attribute("NODE_ID")?.Value);
        var shipCode = ReadText(root.Attribute("SHIP_CODE")?.Value);

        // A document carrying no identifier at all yields no own ship, rather than a record of
        // all-null fields.
        return imo == null && name == null && mmsi == null && shipCode == null
            ? null
            : new ShipDataOwnShip(imo, name, mmsi, shipCode);
    }

    private static double? ReadDouble(XElement? element) => ReadDouble(element?.Value);

    /// <summary>
    /// NaN and infinities parse under NumberStyles.Float, so they are rejected explicitly here to
    /// keep range checks meaningful.
    /// </summary>
    private static double? ReadDouble(string? text)
        => text != null
           && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
           && double.IsFinite(value)
            ? value
            : null;

    private static string? ReadText(string? text)
    {
        // GST placeholder-fills every text value, so "" is "no value".
        var trimmed = text?.Trim();
        return string.IsNullOrEmpty(trimmed) ? null : trimmed;
    }

    /// <summary>
    /// A null or unparseable text yields null rather than throwing.
    /// </summary>
    private static DateTimeOffset? ReadUtc(string? text)
        => DateTimeOffset.TryParse(
               text?.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var value)
            ? value
            : null;
}
