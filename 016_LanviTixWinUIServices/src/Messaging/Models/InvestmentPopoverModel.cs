using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services.Messaging.Notifications;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models;


public class InvestmentPopoverModel
{
	[JsonProperty(PropertyName = "title", NullValueHandling = NullValueHandling.Ignore)]
	public string Title { get; set; }

	[JsonProperty(PropertyName = "heading", NullValueHandling = NullValueHandling.Ignore)]
	public string Heading { get; set; }

	[JsonProperty(PropertyName = "primaryButtonText", NullValueHandling = NullValueHandling.Ignore)]
	public string PrimaryButtonText { get; set; }

	[JsonProperty(PropertyName = "secondaryButtonText", NullValueHandling = NullValueHandling.Ignore)]
	public string SecondaryButtonText { get; set; }

	/// <summary>
	/// IsEnabled starts as the server value. The first run, or fewer launches than MinSessionCount,
	/// forces it false. Otherwise a stored revision at or above Revision forces it false. A lower
	/// stored revision is overwritten with Revision and the server value stays. So after the server
	/// raises Revision, that launch uses the server flag, and later launches are disabled.
	/// </summary>
	internal bool ShouldShow(Common.Settings.SettingsManager settingsManager)
	{
		int launchCount = SystemInformation.LaunchCount;
		if (SystemInformation.IsFirstRun || launchCount < MinSessionCount)
			IsEnabled = false;
		else
		{
			// -100 is used when nothing is stored, so any Revision above -100 takes the overwrite
			// branch the first time.
			int revision = settingsManager.GetSettingWithDefault("InvestmentPopover_Revision", -100);
			if (revision >= Revision)
			{
				IsEnabled = false;
			}
			else
			{
				settingsManager.SetSetting("InvestmentPopover_Revision", Revision);
			}
		}
		return IsEnabled;
	}

	[JsonProperty(PropertyName = "enabled", NullValueHandling = NullValueHandling.Ignore)]
	public bool IsEnabled { get; set; }

	[JsonProperty(PropertyName = "minSessionCount", NullValueHandling = NullValueHandling.Ignore)]
	public int MinSessionCount { get; set; }

	[JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
	public string Id { get; set; } = "20240716";

	[JsonProperty(PropertyName = "revision", NullValueHandling = NullValueHandling.Ignore)]
	public int Revision { get; set; }

	[JsonProperty(PropertyName = "disclaimer", NullValueHandling = NullValueHandling.Ignore)]
	public string Disclaimer { get; set; }

	[JsonProperty(PropertyName = "url", NullValueHandling = NullValueHandling.Ignore)]
	public string Url { get; set; }

	[JsonIgnore]
	internal string ShownKey => "InvestmentPopover_" + Id + "_LastShown";

	internal void MarkAsShown() =>
		DeploymentHelper.AppLocalSettings[ShownKey] = DateTimeOffset.UtcNow.ToString("O");

	internal void WasShown() { }


}
