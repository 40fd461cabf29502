/*
 * Maps a wildfire record from JSON: display title, type, last-updated text, fire id, an articles
 * URL and a nested Details object. The nested classes rely on Json.NET's case-insensitive name
 * matching wherever they have no JsonProperty attribute. Explicit names are used only for keys
 * that contain spaces. Nearly every value is kept as a string, so numbers and dates arrive
 * unparsed.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models;

public class WildfireV5
{
    [JsonProperty("version")]
    public string Version { get; set; }

    [JsonProperty("display_title")]
    public string Title { get; set; }

    [JsonProperty("display_type")]
    public string DisplayType { get; set; }

    [JsonProperty("display_lastupdated")]
    public string LastUpdated { get; set; }

    [JsonProperty("display_fireid")]
    public string DisplayFireid { get; set; }

    /// <summary>
    /// Details groups the behavior, cause, measurement, date, incident, perimeter, point-of-origin,
    /// fuel and InciWeb sections. Any section that is absent in the JSON stays null.
    /// </summary>
    [JsonProperty("details")]
    public Details Details { get; set; }

    [JsonProperty("articles")]
    public string ArticlesUrl { get; set; }
}

public class Details
{
    public Behaviors Behaviors { get; set; }
    public Causes Causes { get; set; }
    public Measurements Measurements { get; set; }
    public Dates Dates { get; set; }
    public Incident Incident { get; set; }
    public Perimeter Perimeter { get; set; }
    public POO POO { get; set; }
    public Fuel Fuel { get; set; }
    public Inciweb InciWeb { get; set; }
}

/// <summary>
/// Article describes a single news item with its image, source, title, date, link and a numeric
/// confidence value.
/// </summary>
public class Article
{
    public string ImageUrl { get; set; }
    public string Source { get; set; }
    public string Title { get; set; }
    public string Date { get; set; }
    public string Id { get; set; }
    public string Description { get; set; }
    public double Confidence { get; set; }
    public string Link { get; set; }
    public string Url { get; set; }
}

public class Behaviors
{
    public string General { get; set; }
    public string General1 { get; set; }
    public string General2 { get; set; }
    public string General3 { get; set; }
}

public class Causes
{
    public string Cause { get; set; }

    /// <summary>
    /// Keys that contain spaces, such as "Cause General", cannot match a C# name, so they need
    /// explicit JsonProperty names.
    /// </summary>
    [JsonProperty("Cause General")]
    public string CauseGeneral { get; set; }

    [JsonProperty("Cause Specific")]
    public string CauseSpecific { get; set; }
}

public class Measurements
{
    public string Daily { get; set; }
    public string Discovery { get; set; }
}

public class Dates
{
    public string Created { get; set; }
    public string Discovery { get; set; }
    public string Reported { get; set; }
}

public class Incident
{
    /// <summary>
    /// Percent contained and personnel count are strings, so a value like "45%" is kept exactly as
    /// sent.
    /// </summary>
    [JsonProperty("Percent Contained")]
    public string PercentContained { get; set; }

    [JsonProperty("Total Personnel")]
    public string TotalPersonnel { get; set; }

    public string Description { get; set; }
}

/// <summary>
/// Perimeter has no members, so all of its JSON content is dropped and only an empty instance is
/// created when the key is present.
/// </summary>
public class Perimeter
{
}

/// <summary>
/// POO holds the location fields of the fire: county, state, city, council area and the landowner
/// category and kind.
/// </summary>
public class POO
{
    public string County { get; set; }
    public string State { get; set; }

    [JsonProperty("Landowner Category")]
    public string LandownerCategory { get; set; }

    [JsonProperty("Landowner Kind")]
    public string LandownerKind { get; set; }

    public string City { get; set; }

    [JsonProperty("Council Area")]
    public string CouncilArea { get; set; }
}

public class Fuel
{
    public string Primary { get; set; }
    public string Secondary { get; set; }
}

/// <summary>
/// The InciWeb section has an id, title, description and link, all kept as strings.
/// </summary>
public class Inciweb
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string Link { get; set; }
}
