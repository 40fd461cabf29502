/*
 * Wraps the features from a coordinate lookup and builds a short place name from the first feature
 * only. IsUS and LocationName are recomputed on every read and kept out of JSON. A JSON null for
 * features is ignored, so Features keeps its empty list.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class LatLonLookupResult
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }

    [JsonProperty("features", NullValueHandling = NullValueHandling.Ignore)]
    public List<Feature> Features { get; set; } = [];

    [JsonIgnore]
    public bool IsUS
    {
        get
        {
            // The comparison is exact and case-sensitive. A missing feature, address or code
            // compares "" and gives false.
            return (Features?.FirstOrDefault()?.Properties?.Address?.CountryRegion?.Iso ?? "") == "US";
        }
    }

    [JsonIgnore]
    public string LocationName
    {
        get
        {
            return CalculateLocationName();
        }
    }

    private string CalculateLocationName()
    {
        string locationName = "";

        Feature? currentFeature = Features?.FirstOrDefault();
        if (currentFeature != null)
        {
            string text = "";
            Address? add = currentFeature.Properties?.Address;
            if (add != null)
            {
                // With a locality, a US result gets the two-letter state appended, for example
                // "Springfield, IL"; other countries show the locality alone.
                if (!string.IsNullOrEmpty(add.Locality))
                {
                    text = add.Locality;

                    if (IsUS)
                    {
                        text += ", " + AddStateInfo(add);
                    }
                }
                else
                {
                    // Without a locality, the reversed district list is used, and non-US results
                    // add the country code. For example, districts [Kent, England] with code GB
                    // give "England, Kent, GB".
                    text = add.DistrictTitle();

                    if (!IsUS)
                    {
                        string countryISO = add.CountryRegion?.Iso ?? "";
                        if (!string.IsNullOrWhiteSpace(countryISO))
                        {
                            text += ", " + countryISO;
                        }
                    }
                }
            }

            locationName = text;
        }

        return locationName;
    }

    /// <summary>
    /// Returns the ShortName of the first district whose ShortName has exactly two characters, or
    /// an empty string if none does.
    /// </summary>
    private string AddStateInfo(Address add)
    {
        //      "adminDistricts": [
        //      {
        //            "shortName": "NY",
        //            "name": "Niagara"
        //      },
        //      {
        //            "shortName": "NY",
        //            "name": "New York"
        //      }
        //],

        return add.AdminDistricts?.FirstOrDefault(a => a.ShortName?.Length == 2)?.ShortName ?? string.Empty;
    }
}
