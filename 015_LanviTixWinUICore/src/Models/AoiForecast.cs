/*
 * Holds one forecast entry for an area of interest: how many days it covers, a risk category, a
 * probability percent and a color string, all read from JSON through Json.NET attributes. The
 * settable properties raise ReactiveUI change notifications through RaiseAndSetIfChanged. The
 * read-only properties turn those values into display text, a brush and a visibility each time
 * they are read. Only the exact category strings "Low", "Medium" and "High" are recognized, and
 * the matching is case-sensitive.
 */
using ReactiveUI;
using Newtonsoft.Json;


using Windows.UI;

namespace LanviTix.WinUI.Core.Models;

public class AoiForecast : ReactiveObject
{
    #region Private Members

    private int _Days;
    private string _RiskCategory;
    private int _ProbabilityPercent;
    private string _ColorHex;
    #endregion Private Members
    [JsonProperty("days")]
    public int Days
    {
        get => this._Days;
        set => this.RaiseAndSetIfChanged(ref this._Days, value);
    }

    [JsonProperty("risk_category")]
    public string RiskCategory
    {
        get => this._RiskCategory;
        set => this.RaiseAndSetIfChanged(ref this._RiskCategory, value);
    }

    [JsonProperty("probability_percent")]
    public int ProbabilityPercent
    {
        get => this._ProbabilityPercent;
        set => this.RaiseAndSetIfChanged(ref this._ProbabilityPercent, value);
    }

    [JsonProperty("color_hex")]
    public string ColorHex
    {
        get => this._ColorHex;
        set => this.RaiseAndSetIfChanged(ref this._ColorHex, value);
    }

    public string ProbabilityText
    {
        get
        {
            // For Days=3, RiskCategory "Medium" and 40 percent this gives "3-Day: Medium (40%
            // probability)". An unrecognized category gives "3-Day: (40% probability)", because
            // RiskCategoryText is then empty.
            return $"{Days}-Day: {this.RiskCategoryText}({this.ProbabilityPercent}% probability)";
        }
    }

    public string FootnoteText
    {
        get
        {
            // This uses the raw RiskCategory rather than RiskCategoryText, so any category string
            // appears here as sent. A null category interpolates as empty text.
            return $"{RiskCategory} risk of tropical storm formation in the next {Days} days";
        }
    }

    public string RiskCategoryText
    {
        get
        {
            // The trailing space is what separates the category from the "(" in ProbabilityText.
            // The empty fallback keeps an unknown category from leaving a stray space.
            var riskCategoryText = RiskCategory switch
            {
                "Low" => "Low ",
                "Medium" => "Medium ",
                "High" => "High ",
                _ => "",
            };
            return riskCategoryText;
        }
    }

    public Microsoft.UI.Xaml.Media.Brush RiskColorBrush
    {
        get
        {
            // Unrecognized categories fall back to opaque black. The three cases here match the
            // ones in RiskColorVisibility, so an unknown category is also hidden.
            Windows.UI.Color windowsUIColor = RiskCategory switch
            {
                "Low" => Color.FromArgb(255, 218, 218, 18),
                "Medium" => Color.FromArgb(255, 255, 165, 0),
                "High" => Color.FromArgb(255, 255, 0, 0),
                _ => Color.FromArgb(255, 0, 0, 0),
            };

            // A new brush is built on every read. Neither this nor the other computed properties
            // raise their own change notification when RiskCategory changes.
            return new Microsoft.UI.Xaml.Media.SolidColorBrush(windowsUIColor);
        }
    }

    public Microsoft.UI.Xaml.Visibility RiskColorVisibility
    {
        get
        {
            return RiskCategory switch
            {
                "Low" => Microsoft.UI.Xaml.Visibility.Visible,
                "Medium" => Microsoft.UI.Xaml.Visibility.Visible,
                "High" => Microsoft.UI.Xaml.Visibility.Visible,
                _ => Microsoft.UI.Xaml.Visibility.Collapsed,
            };
        }
    }
}
