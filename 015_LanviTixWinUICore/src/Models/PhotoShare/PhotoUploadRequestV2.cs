/*
 * Builds the JSON body for a photo upload, keeping the source and the image as typed values while
 * writing them as the strings the wire format uses.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;

using System;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoUploadRequestV2
{
    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("platform")]
    public string Platform { get; set; }

    /// <summary>
    /// Source is derived from SourceEnum. An unparseable value such as "xyz" sets SourceEnum to
    /// Unknown, and Source then reads back "Unknown".
    /// </summary>
    [JsonProperty("source")]
    public string Source
    {
        get { return SourceEnum.ToString(); }
        set
        {
            if (Enum.TryParse(value, out LanviTix.WinUI.Core.Enums.PhotoShare.Source result))
            {
                SourceEnum = result;
            }
            else
            {
                SourceEnum = LanviTix.WinUI.Core.Enums.PhotoShare.Source.Unknown;
            }
        }
    }

    public LanviTix.WinUI.Core.Enums.PhotoShare.Source SourceEnum { get; set; }

    [JsonProperty("latitude")]
    public string Latitude { get; set; }

    [JsonProperty("longitude")]
    public string Longitude { get; set; }

    /// <summary>
    /// ImageBinary must be set before serializing, because Convert.ToBase64String throws on null;
    /// on input, a malformed base64 string throws FormatException.
    /// </summary>
    [JsonProperty("image")]
    public string Image
    {
        get { return Convert.ToBase64String(ImageBinary); }
        set { ImageBinary = Convert.FromBase64String(value); }
    }

    [JsonIgnore]
    public byte[] ImageBinary { get; set; }
    public string ImageExtension { get; set; }
}
