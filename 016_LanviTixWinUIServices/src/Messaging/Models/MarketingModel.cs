using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models;

/// <summary>
/// With NullValueHandling.Ignore, a missing or null section keeps these non-null defaults, so
/// callers need no null checks.
/// </summary>
class MarketingModel
{
	[JsonProperty(PropertyName = "windows_premium_trial_offer", NullValueHandling = NullValueHandling.Ignore)]
	internal PremiumTrialModel PremiumTrial { get; set; } = new();

	[JsonProperty(PropertyName = "banners", NullValueHandling = NullValueHandling.Ignore)]
	public List<MarketingBannerModel> Banners { get; set; } = [];

	/// <summary>
	/// An investment popup to show to the user if they have qualified
	/// </summary>
	[JsonProperty(PropertyName = "investmentPopover", NullValueHandling = NullValueHandling.Ignore)]
	public InvestmentPopoverModel InvestmentPopover { get; set; } = new();
}
