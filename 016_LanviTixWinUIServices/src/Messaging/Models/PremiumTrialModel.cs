/*
 * Carries the server's premium trial offer settings, with a session threshold that defaults to 8.
 * It keeps the last shown offer code in app-local settings.
 */
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models;

public class PremiumTrialModel
{
	[JsonProperty(PropertyName = "enabled", NullValueHandling = NullValueHandling.Ignore)]
	public bool Enabled { get; set; }

	[JsonProperty(PropertyName = "code", NullValueHandling = NullValueHandling.Ignore)]
	public string Code { get; set; } = string.Empty;

	[JsonProperty(PropertyName = "min_session_count", NullValueHandling = NullValueHandling.Ignore)]
	public int SessionCount { get; set; } = 8;

	[JsonIgnore]
	public static string PremiumTrialLastShownCode
	{
		get
		{
			// A missing setting reads as an empty string rather than null.
			if (!DeploymentHelper.AppLocalSettings.TryGetValue("PremiumTrialLastShownCode", out var value))
				return string.Empty;

			return Convert.ToString(value);
		}
		set => DeploymentHelper.AppLocalSettings["PremiumTrialLastShownCode"] = value;
	}
}
