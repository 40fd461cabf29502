/*
 * Holds the "parameters" object of a remote config payload, typed by RemoteConfig subtype; absent
 * leaves null.
 */
using LanviTix.WinUI.Core.Models.Settings;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Models.Firebase;

public class RemoteConfigParameterInfo<TRemoteConfig> where TRemoteConfig :RemoteConfig
{
	[JsonProperty(PropertyName = "parameters", NullValueHandling = NullValueHandling.Ignore)]
	public Parameters<TRemoteConfig>? Parameters { get; set; }
}
