/*
 * Structured address from a location search result, with every field optional. DistrictTitle joins
 * the administrative districts into one string, which LatLonLookupResult uses when no locality is
 * present.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Address
{
    [JsonProperty("addressLine", NullValueHandling = NullValueHandling.Ignore)]
    public string? AddressLine { get; set; }

    [JsonProperty("adminDistricts", NullValueHandling = NullValueHandling.Ignore)]
    public List<AdminDistrict>? AdminDistricts { get; set; }

    [JsonProperty("countryRegion", NullValueHandling = NullValueHandling.Ignore)]
    public Countryregion? CountryRegion { get; set; }

    [JsonProperty("intersection", NullValueHandling = NullValueHandling.Ignore)]
    public Intersection? Intersection { get; set; }

    [JsonProperty("locality", NullValueHandling = NullValueHandling.Ignore)]
    public string? Locality { get; set; }

    [JsonProperty("neighborhood", NullValueHandling = NullValueHandling.Ignore)]
    public string? Neighborhood { get; set; }

    [JsonProperty("postalCode", NullValueHandling = NullValueHandling.Ignore)]
    public string? PostalCode { get; set; }

    [JsonProperty("formattedAddress", NullValueHandling = NullValueHandling.Ignore)]
    public string? FormattedAddress { get; set; }

    public string DistrictTitle()
    {
        string title = "";
        // With no district list, the title stays empty.
        if (AdminDistricts != null)
        {
            string t = "";
            // Districts are joined from last to first, taking ShortName when set and otherwise
            // Name. For example, districts [{Name "Kent"}, {ShortName "ENG"}] give "ENG, Kent".
            for (int i = AdminDistricts.Count - 1; i >= 0; i--)
            {
                if (t.Length > 0) t += ", ";
                t += AdminDistricts[i].ShortName ?? AdminDistricts[i].Name ?? "";
            }
            title = t;
        }
        return title;
    }
}
