/*
 * Parses a JSON array of state entries and reports the status of the route_wx entries through a
 * set of flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.RoadWeather
{
	public class TectonicStateUpdates : System.Collections.Generic.List<TectonicState>
	{
		public static TectonicStateUpdates LoadTectonicString(string stateInput)
		{
			TectonicStateUpdates rtrn = Newtonsoft.Json.JsonConvert.DeserializeObject<TectonicStateUpdates>(stateInput);
			// Entries missing a state or a type are dropped, so for lists built here the flags
			// below can call Equals on both fields without meeting nulls.
			rtrn.RemoveAll(s => string.IsNullOrWhiteSpace(s.State) || string.IsNullOrWhiteSpace(s.StateType));
			return rtrn;
		}

		public const string kFailedMessage = "failed";
		public const string kLoadingMessage = "loading";
		public const string kRoutewx = "route_wx";
		public const string kLoadedMessage = "loaded";

		/// <summary>
		/// Each flag matches the route_wx type and its state text case-insensitively, and more than
		/// one flag can be true when the list holds several route_wx entries.
		/// </summary>
		public bool IsFailed => this.Any(s => s.StateType.Equals(kRoutewx, StringComparison.OrdinalIgnoreCase) && s.State.Equals(kFailedMessage, StringComparison.OrdinalIgnoreCase));
		public bool IsLoading => this.Any(s => s.StateType.Equals(kRoutewx, StringComparison.OrdinalIgnoreCase) && s.State.Equals(kLoadingMessage, StringComparison.OrdinalIgnoreCase));
		public bool IsLoaded => this.Any(s => s.StateType.Equals(kRoutewx, StringComparison.OrdinalIgnoreCase) && s.State.Equals(kLoadedMessage, StringComparison.OrdinalIgnoreCase));
		/// <summary>
		/// True when no route_wx entry is present at all, which includes an empty list.
		/// </summary>
		public bool IsDone => !this.Any(s => s.StateType.Equals(kRoutewx, StringComparison.OrdinalIgnoreCase));
	}
	public class TectonicState
	{
		[JsonProperty("state")]
		public string State { get; set; }
		[JsonProperty("tectonic_state_type")]
		public string StateType { get; set; }
	}
}
