using GeoJSON.Net.Geometry;

using System;

namespace Acme.Core
{
	/// <summary>
	/// Corelated behaviors for describing position locations.
	/// </summary>
	public interface IPosition : IPoint
	{
		/// <summary>
		/// The timestamp, if any, of the position.
		/// </summary>
		public DateTimeOffset? Time { get; }

		/// <summary>
		/// The altitude, if any, of the position.
		/// </summary>
		public string Altitude { get; }
	}
}
