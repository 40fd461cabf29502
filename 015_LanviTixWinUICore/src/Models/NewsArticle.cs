/*
 * Holds one news item deserialised from JSON by Newtonsoft property names, with each stored value
 * raising a ReactiveUI change notification when set. Age is derived from Date on every read rather
 * than stored.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models;

public class NewsArticle : ReactiveObject
{
    private string _id;

    [JsonProperty("id")]
    public string Id
    {
        get => _id;
        set => this.RaiseAndSetIfChanged(ref _id, value);
    }

    private string _title;

    [JsonProperty("title")]
    public string Title
    {
        get => _title;
        set => this.RaiseAndSetIfChanged(ref _title, value);
    }

    private string _url;

    [JsonProperty("url")]
    public string Url
    {
        get => _url;
        set => this.RaiseAndSetIfChanged(ref _url, value);
    }

    private string _source;

    [JsonProperty("source")]
    public string Source
    {
        get => _source;
        set => this.RaiseAndSetIfChanged(ref _source, value);
    }

    private string _description;

    [JsonProperty("description")]
    public string Description
    {
        get => _description;
        set => this.RaiseAndSetIfChanged(ref _description, value);
    }

    private string _imageUrl;

    [JsonProperty("imageUrl")]
    public string ImageUrl
    {
        get => _imageUrl;
        set => this.RaiseAndSetIfChanged(ref _imageUrl, value);
    }

    private DateTime _date;

    [JsonProperty("date")]
    public DateTime Date
    {
        get => _date;
        set => this.RaiseAndSetIfChanged(ref _date, value);
    }

    private double _confidence;

    [JsonProperty("confidence")]
    public double Confidence
    {
        get => _confidence;
        set => this.RaiseAndSetIfChanged(ref _confidence, value);
    }

    /// <summary>
    /// Human readable age of the article, for example "2 days, 3 hours, 12 mins ago".
    /// </summary>
    public string Age
    {
        get
        {
            // An unset Date (default DateTime) has no meaningful age, so it is reported as text
            // instead of as a huge duration.
            if (Date == DateTime.MinValue)
            {
                return "Unknown";
            }

            // Date's Kind is relabelled as UTC without shifting the clock value, so the
            // subtraction compares it against UtcNow directly.
            var articleDate = DateTime.SpecifyKind(Date, DateTimeKind.Utc);
            // Duration makes the span non-negative, so a date in the future still reads as an age.
            var diff = (DateTime.UtcNow - articleDate).Duration();
            var days = diff.Days;
            var hours = diff.Hours;
            var minutes = diff.Minutes;

            // Only whole parts are shown and zero parts are skipped: 2 days, 0 hours and 5 minutes
            // gives "2 days, 5 mins ago".
            var age = days > 0 ? $"{days} days" : "";
            if (hours > 0) age += (string.IsNullOrWhiteSpace(age) ? "" : ", ") + $"{hours} hours";
            if (minutes > 0) age += (string.IsNullOrWhiteSpace(age) ? "" : ", ") + $"{minutes} mins";
            // Under one minute every part is zero, so the result is an empty string with no " ago"
            // suffix.
            age += string.IsNullOrWhiteSpace(age) ? "" : " ago";

            return age;
        }
    }

    private string _link;

    [JsonProperty("link")]
    public string Link
    {
        get => _link;
        set => this.RaiseAndSetIfChanged(ref _link, value);
    }
}
