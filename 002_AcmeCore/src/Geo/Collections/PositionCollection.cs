using Acme.Core.Helpers;
using Acme.Core.Helpers.JsonConversion;

using GeoJSON.Net.Geometry;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Acme.Core.Geo.Collections;

/// <summary>
/// A PositionCollection is a collection of Position with additional helpers to be cast as a GeoJSON.
/// </summary>
[JsonConverter(typeof(JsonPositionCollectionConverter))]
public class PositionCollection : ICollection<Position>
{
	/// <summary>
	/// Every member locks on this list, so it has to be the same object the other threads are
	/// locking on.
	/// </summary>
	private List<Position> internalCollection = new();

	/// <summary>
	/// Creates a new <see cref="PositionCollection"/>.
	/// </summary>
	public PositionCollection()
	{
	}

	/// <summary>
	/// Used in the copy function.
	/// </summary>
	/// <param name="positions"></param>
	protected PositionCollection(List<Position> positions)
	{
		// Locks the source list while copying so a concurrent add cannot change it mid-copy, then
		// sorts the copy by time.
		lock (positions)
			internalCollection.AddRange(positions);
		SortPositions();
	}

	/// <summary>
	/// Create a pass-by-value copy of a <see cref="PositionCollection"/>
	/// </summary>
	/// <returns></returns>
	public PositionCollection CopyOf() => new PositionCollection(internalCollection);

	/// <summary>
	/// Return the last item in the collection, or the default value if there are no items in the collection.
	/// <br>This includes null items, however returning null when there are no items.</br>
	/// </summary>
	public Position Last
	{
		get
		{
			lock (internalCollection)
				return internalCollection.LastOrDefault();
		}
	}

	/// <summary>
	/// Measure and calculate the average speed based on the first and last non-null position in the
	/// <see cref="PositionCollection"/> where the <see cref="Position.Time"/> value is provisioned.
	/// </summary>
	/// <param name="speedUnit"></param>
	/// <returns>Returns the double value for speed per hour.</returns>
	public double AverageSpeed(SpeedUnitType speedUnit = SpeedUnitType.Kph)
		=> Speed(0, Count - 1, speedUnit);

	/// <summary>
	/// Measure and calculate the current speed based on the last of two non-null positions in the
	/// <see cref="PositionCollection"/> where the <see cref="Position.Time"/> value is provisioned.
	/// </summary>
	/// <param name="speedUnit"></param>
	/// <returns>Returns the double value for speed per hour.</returns>
	public double CurrentSpeed(SpeedUnitType speedUnit = SpeedUnitType.Kph)
	{
		var end = Count - 1;
		// At least two positions are needed, otherwise -1 is returned. Only the last two entries
		// are compared, with no search past null or untimed ones.
		if (end < 1)
			return -1;

		return Speed(end - 1, end, speedUnit);
	}

	/// <summary>
	/// Measure and calculate the current speed based on the <c>start</c> and <c>end</c> values of non-null positions in the
	/// <see cref="PositionCollection"/> where the <see cref="Position.Time"/> value is provisioned.
	/// </summary>
	/// <param name="start">If not set the value defaults to 0.</param>
	/// <param name="end">If not set, defaults to the last item in the <see cref="PositionCollection"/>.</param>
	/// <param name="speedUnit"></param>
	/// <returns>Returns the double value for speed per hour.</returns>
	public double Speed(int start = 0, int end = -1, SpeedUnitType speedUnit = SpeedUnitType.Kph)
	{
		// The count is read once, outside the lock, so the indexes checked here can go stale if
		// another thread removes items before the read below.
		var count = Count;
		switch (end)
		{
			// With -1 for the end, the last index is used. On an empty collection that makes end
			// -1, and the start check below throws.
			case -1:
				end = count - 1;
				break;

			default:
				if (end >= count)
					throw new ArgumentOutOfRangeException(nameof(end), $"end value of {end.ToString()} is out of range, must be < {internalCollection.Count.ToString()} ");

				break;
		}

		// The start must come strictly before the end, so an index range of a single position is
		// rejected.
		if (start < 0 || start >= end)
			throw new ArgumentOutOfRangeException(nameof(start), $"start value of {start.ToString()} must be >= 0, and less than the specified end value of {end.ToString()} ");

		Position p2, p1;
		lock (internalCollection)
		{
			p1 = internalCollection[start];
			p2 = internalCollection[end];
		}

		// Returns -1 as the "no speed" marker when either end has no timestamp or sits at Null
		// Island. Callers must check for it before using the result as a speed.
		if (!p1.Time.HasValue || !p2.Time.HasValue || p1.IsAtNullIsland || p2.IsAtNullIsland)
			return -1;

		double? distance = (Point)p2 - (Point)p1;
		var seconds = Math.Abs((p2.Time.Value - p1.Time.Value).TotalSeconds);
		// Pairs less than one second apart also return -1, which keeps a near-zero divisor from
		// inflating the speed.
		if (!distance.HasValue || seconds < 1)
			return -1;

		// Kilometres are used for Kph and for any unit without a case, including None.
		var unit = LengthUnitType.Kilometer;
		switch (speedUnit)
		{
			case SpeedUnitType.Mph:
				unit = LengthUnitType.Mile;
				break;

			case SpeedUnitType.Knots:
				unit = LengthUnitType.NauticalMile;
				break;
		}

		distance = Conversions.LengthIn(distance, unit);
		// This is length per second, scaled to per hour. For example, 0.5 km over 30 s gives
		// 0.01667 km/s, times 3600, which is 60 kph.
		return distance.Value / seconds * 60 * 60;
	}

	#region Collection wrapper

	/// <summary>
	/// Used to determin if the <see cref="PositionCollection"/> is read-only.
	/// </summary>
	public bool IsReadOnly => false;

	/// <summary>
	/// Get the precise number of items in the collection
	/// </summary>
	public int Count
	{
		get
		{
			lock (internalCollection)
				return internalCollection.Count;
		}
	}

	/// <summary>
	/// Add a <see cref="Position"/> to the <see cref="PositionCollection"/>.
	/// </summary>
	/// <param name="item">The <see cref="Position"/> to be added.</param>
	public void Add(Position item)
	{
		lock (internalCollection)
		{
			var last = internalCollection.LastOrDefault();
			var any = internalCollection.Any();
			// Only appends when the collection is empty or the new item differs from the last one
			// in time, latitude or longitude. An item matching the last one in all three is dropped.
			if (any && last != null && last.Time == item.Time && last.Lat == item.Lat && last.Lon == item.Lon)
				return;

			internalCollection.Add(item);
			// Re-sorting after each add keeps the list in time order. The contents are replaced in
			// place so the list object, and so the lock, stays the same.
			var sorted = internalCollection.OrderBy(p => p.Time).ToList();
			internalCollection.Clear();
			internalCollection.AddRange(sorted);
		}
	}

	/// <summary>
	/// Used to place the new <see cref="Position"/> into the correct order in the <see cref="PositionCollection"/>
	/// and return the index value to the caller.
	/// </summary>
	/// <param name="item">The <see cref="Position"/> to be placed.</param>
	/// <returns>The index at which the item was placed in the collection.</returns>
	public int Insert(Position item)
	{
		// Add may skip the item, and then IndexOf returns -1.
		Add(item);

		lock (internalCollection)
			return internalCollection.IndexOf(item);
	}

	/// <summary>
	/// Looks the collection to ensure it contains a value.
	/// </summary>
	/// <param name="item">The <see cref="Position"/> to be searched for.</param>
	/// <returns></returns>
	public bool Contains(Position item)
	{
		lock (internalCollection)
			return internalCollection.Contains(item);
	}

	/// <summary>
	/// Used to create a copy of the internal array of items into the supplied array.
	/// </summary>
	/// <param name="array">The array to recieve the copy.</param>
	/// <param name="arrayIndex">Determin where in the collection of <see cref="Position"/> object to start copying.</param>
	public void CopyTo(Position[] array, int arrayIndex)
	{
		lock (internalCollection)
		{
			// This copies every item into the caller's array, starting at arrayIndex in the array.
			internalCollection.CopyTo(array, arrayIndex);
		}
	}

	/// <summary>
	/// Used to create a copy and add the internal array of items to the supplied
	/// <see cref="IList{Position}"/> array.
	/// </summary>
	/// <param name="copy">A collection of <see cref="Position"/> object to use as the target of a copy operation.</param>
	public void CopyTo(IList<Position> copy)
	{
		lock (internalCollection)
			internalCollection.ForEach(p => copy.Add(p));
	}

	/// <summary>
	/// Returns an enumerator that will allow you to move through the items in the <see cref="PositionCollection"/>
	/// collection.
	/// </summary>
	/// <returns>An IEnumerator set to the start of the <see cref="PositionCollection"/> collection.</returns>
	public IEnumerator<Position> GetEnumerator() => internalCollection.GetEnumerator();


	/// <summary>
	/// Removes the specified <see cref="Position"/> item.
	/// </summary>
	/// <param name="item">The item to be removed.</param>
	/// <returns>Returns a bool <c>true</c> only if the item was removed, otherwise <c>false</c>.</returns>
	public bool Remove(Position item)
	{
		lock (internalCollection)
			return internalCollection.Remove(item);
	}

	/// <summary>
	/// Clear the collection of all <see cref="Position"/> items.
	/// </summary>
	public void Clear()
	{
		lock (internalCollection)
			internalCollection.Clear();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		=> internalCollection.GetEnumerator();

	#endregion

	#region GeoJSON, IEnumerable<Position>

	/// <summary>
	/// Convert a <see cref="PositionCollection"/> to an embedded GeoJSON type of <c>LineString</c>.
	/// </summary>
	/// <returns></returns>
	public LineString ToGeoJSONLineString()
		=> new LineString(from p in this
						  select new GeoJSON.Net.Geometry.Position(p.Lat, p.Lon, p.Alt));

	/// <summary>
	/// Sort the positions by their time.
	/// </summary>
	/// <returns></returns>
	public void SortPositions()
	{
		lock (internalCollection)
		{
			var sorted = internalCollection.OrderBy(p => p.Time).ToList();
			internalCollection.Clear();
			internalCollection.AddRange(sorted);
		}
	}

	#endregion
}
