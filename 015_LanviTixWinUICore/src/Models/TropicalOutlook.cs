/*
 * Holds a tropical weather outlook deserialised from JSON, with reactive properties for its
 * titles, risk, date, basin, discussions and forecasts. Setting Language picks a discussion to
 * display unless the outlook is the form marked by a non-blank display date. BasinTitle and a few
 * other read-only texts are derived from the stored values on each read.
 */
using System.Collections.ObjectModel;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models;

public class TropicalOutlook : ReactiveObject
{
    private string _language = "en";

    /// <summary>
    /// A non-blank DisplayDate marks this form; the Language setter then leaves DisplayDiscussion
    /// as it was deserialised.
    /// </summary>
    public bool IsV2 => !string.IsNullOrWhiteSpace(DisplayDate);

    public string Language
    {
        get => _language;
        set
        {
            // The lookup below runs on every set, even when the value is unchanged, and reads
            // Discussions as they are at that moment, so the discussions must be loaded before
            // Language is set for the right one to be picked.
            this.RaiseAndSetIfChanged(ref _language, value);

            if (!IsV2 && !string.IsNullOrWhiteSpace(value))
            {
                // Let's see if we can find the discussion that contains the language we're after.
                // Some languages are variations e.g. Portuguese (Brazil) and Portuguese (Portugal).
                // We wanna grab the specific one if it exists, else the first 2 of the language, else English, else the first in the list.
                Discussion discussion = null;
                // Example: "pt-BR" first tries an exact id match; failing that, it is cut to "pt"
                // for the next step, while the stored language keeps "pt-BR". Two-letter values go
                // straight to the next match.
                if (value.Length > 2)
                {
                    discussion = Discussions.FirstOrDefault(d => d.Id.Equals(value, StringComparison.OrdinalIgnoreCase));
                    if (discussion == null)
                    {
                        value = value[..2];
                    }
                }

                discussion ??= Discussions.FirstOrDefault(d => d.Id.Equals(value, StringComparison.OrdinalIgnoreCase));
                discussion ??= Discussions.FirstOrDefault(d => d.Id.Equals("en", StringComparison.OrdinalIgnoreCase)) ??
                               (Discussions.Any() ? Discussions[0] : null);

                // With no discussions at all, a fixed fallback text is shown.
                DisplayDiscussion = discussion?.Content ?? "No discussion available";
            }
        }
    }

    [JsonProperty("id")]
    public string Id
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_title")]
    public string DisplayTitle
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_title_alt")]
    public string DisplayTitleAlt
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_discussion")]
    public string DisplayDiscussion
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_5day_risk")]
    public string Display5DayRisk
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_5day_probability")]
    public string Display5DayProbability
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_date")]
    public string DisplayDate
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("display_opt_bearing")]
    public string DisplayOptBearing
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// A null probability still yields the sentence, which then starts with a space.
    /// </summary>
    public string Detail5DayProbability => Display5DayProbability + " chance of tropical storm formation over the next 5 days";

    [JsonProperty("issued_for")]
    public DateTime IssueDate
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string IssueDateFormatted
    {
        get
        {
            // "HH" is the 24-hour clock, so 14:30 and 02:30 read differently.
            // The text uses the current culture's month names.
            var issueDate = IssueDate.ToString("MMM dd, yyyy HH:mm");
            // The suffix is appended as is; IssueDate is not converted to UTC first.
            issueDate += " UTC";

            return issueDate;
        }
    }

    [JsonProperty("basin")]
    public string Basin
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("number")]
    public int Number
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("discussions")]
    public Collection<Discussion> Discussions
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = new Collection<Discussion>();

    [JsonProperty("forecasts")]
    public Collection<AoiForecast> Forecasts
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = new Collection<AoiForecast>();

    public IStringResourceObtainer StringResourceObtainer
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Null when Forecasts is empty.
    /// </summary>
    public AoiForecast? FirstForecast => Forecasts.FirstOrDefault();

    public string BasinTitle
    {
        get
        {
            // The key is "Basin_" followed by Basin; a missing resource gives "Whoops", shown as
            // "WHOOPS" after upper-casing. StringResourceObtainer has to be set before this is
            // read.
            var resourceKey = $"Basin_{Basin}";
            var title = StringResourceObtainer.GetStringLanguageValueOrDefault("TropicalOutlookInfoPage", resourceKey, "Whoops");
            return title.ToUpper();
        }
    }
}
