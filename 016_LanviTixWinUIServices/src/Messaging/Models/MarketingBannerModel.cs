/*
 * Holds one server-configured promo banner and decides whether it may appear. It needs the enabled
 * flag, at least MinSessionCount launches, and enough days since the timestamp that WasShown
 * stores under an Id-based key in app-local settings. ShouldShow reads that timestamp through
 * DaysSinceLastShow, so calling WasShown after a display is what restarts the wait.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models;

public class MarketingBannerModel
{
	[JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
	public string Id { get; set; } = "subscription_promo_banner_model";

	/// <summary>
	/// Optional. Defaults to 15.
	/// </summary>
	[JsonProperty(PropertyName = "hide_after_seconds", NullValueHandling = NullValueHandling.Ignore)]
	public int HideAfter { get; set; } = 15;

	/// <summary>
	/// Optional. For use if this notification should be shown more than once after dismissing.
	/// Defaults to 3.
	/// </summary>
	[JsonProperty(PropertyName = "show_again_after_days", NullValueHandling = NullValueHandling.Ignore)]
	public int ShowAgainAfterDays { get; set; } = 3;

	/// <summary>
	/// Optional. Defaults to 6
	/// </summary>
	[JsonProperty(PropertyName = "min_session_count", NullValueHandling = NullValueHandling.Ignore)]
	public int MinSessionCount { get; set; } = 6;

	[JsonProperty(PropertyName = "enabled", NullValueHandling = NullValueHandling.Ignore)]
	public bool IsEnabled { get; set; }
	
	[JsonIgnore]
	internal int DaysSinceLastShow
	{
		get
		{
			// With no stored or parseable timestamp the result equals ShowAgainAfterDays, so a
			// banner that was never shown passes the day check. Duration makes the gap absolute
			// and the cast truncates: 4.7 days gives 4, which passes the default of 3.
			int result = ShowAgainAfterDays;
			if (DeploymentHelper.AppLocalSettings.TryGetValue(Id + ".DaysSinceLastShow", out object o))
			{
				if (DateTimeOffset.TryParse(o?.ToString(), out DateTimeOffset lastShownDate))
				{
					TimeSpan span = DateTimeOffset.UtcNow - lastShownDate;
					result = (int)span.Duration().TotalDays;
				}
			}
			return result;
		}
	}

	public bool ShouldShow(Common.Settings.SettingsManager settingsManager)
	{
		var launches = SystemInformation.LaunchCount;
		return IsEnabled && launches >= MinSessionCount && DaysSinceLastShow >= ShowAgainAfterDays;
	}

	internal void WasShown()
	{
		DeploymentHelper.AppLocalSettings[Id + ".DaysSinceLastShow"] = DateTimeOffset.UtcNow.ToString("O");
	}
}
