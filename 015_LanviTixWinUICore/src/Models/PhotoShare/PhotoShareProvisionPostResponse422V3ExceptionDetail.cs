/*
 * Detail of a photo share provisioning reply for status 422. ToString joins the non-null fields
 * into one line.
 */
using Newtonsoft.Json;

using System.Collections.Generic;
using System.Text;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProvisionPostResponse422V3ExceptionDetail
{
    [JsonProperty("name")]
    public string? Name { get; set; }

    [JsonProperty("status")]
    public string? Status { get; set; }

    [JsonProperty("message")]
    public string? Message { get; set; }

    [JsonProperty("reason")]
    public string? Reason { get; set; }

    [JsonProperty("suggestions")]
    public List<string>? Suggestions { get; set; }


    /// <summary>
    /// Labels are appended with no separator between fields, and each suggestion is followed by "
    /// |". Name "n" with suggestions a and b gives "Name: nSuggestions:a |b |", and an object with
    /// no fields set gives an empty string.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        if (Name != null)
        {
            sb.Append($"Name: {Name}");
        }

        if (Status != null)
        {
            sb.Append($"Status: {Status}");
        }

        if (Message != null)
        {
            sb.Append($"Message: {Message}");
        }

        if (Reason != null)
        {
            sb.Append($"Reason: {Reason}");
        }

        if (Suggestions != null)
        {
            sb.Append($"Suggestions:");
            foreach (string suggestion in Suggestions ?? [])
            {
                sb.Append($"{suggestion} |");
            }
        }
        
        return sb.ToString();
    }
}
