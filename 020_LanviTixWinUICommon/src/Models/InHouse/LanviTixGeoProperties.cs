/*
 * Wraps a GeoJSON feature's property dictionary with typed accessors for object type, icon, fill
 * colour, stroke colour and stroke width, reading and writing the dictionary itself. Reading a
 * missing key writes its default into the dictionary, so even a read changes the source.
 * DecrementOpacity treats the first two hex digits of both colours as opacity and lowers them one
 * step; NotificationCollection uses it to fade map features.
 */
using System.Globalization;

namespace LanviTix.WinUI.Common.Models.InHouse;

public class LanviTixGeoProperties
{
	private const string kTectonicObjectType = "tectonic_object_type";
	private const string kIconAsset = "icon_asset";
	private const string kColor = "color";
	private const string kStrokeColor = "strokeColor";
	private const string kStrokeWidth = "strokeWidth";
	/// <summary>
	/// Holds the caller's dictionary by reference with no copy, so every setter and every
	/// defaulting read changes the caller's data.
	/// </summary>
	private readonly IDictionary<string, object> _source;

	private LanviTixGeoProperties()
	{
	}

	public LanviTixGeoProperties(IDictionary<string, object> source)
	{
		_source = source;
	}

	public string TectonicObjectType
	{
		get => RetrieveValue(kTectonicObjectType, "NotificationAnalysisPayload ");
		set => AddOrUpdate(kTectonicObjectType, value);
	}

	public string IconAsset
	{
		get => RetrieveValue(kIconAsset, "");
		set => AddOrUpdate(kIconAsset, value);
	}

	public string Color
	{
		// DecrementOpacity reads the first two characters of this value as hexadecimal opacity, so
		// stored colours must keep that leading pair.
		get => RetrieveValue(kColor, "FF5E02DE");
		set => AddOrUpdate(kColor, value);
	}


	public string StrokeColor
	{
		get => RetrieveValue(kStrokeColor, "FF84DE02");
		set =>AddOrUpdate(kStrokeColor, value);
	}

	public int StrokeWidth
	{
		get
		{
			// The default is stored as the text "2"; a stored value that isn't an integer makes
			// TryParse fail and the getter return 0.
			var retrieveValue = RetrieveValue(kStrokeWidth, 2.ToString());
			int.TryParse(retrieveValue, out var value);
			return value;
		}
		set => AddOrUpdate(kStrokeWidth, value.ToString());
	}

	/// <summary>
	/// A missing key gets its default written back before it is returned, so later reads see the
	/// stored value. Stored values go through ToString, so a key holding null throws here.
	/// </summary>
	private string RetrieveValue(string key, string defaultValue)
	{
		if (!_source.ContainsKey(key))
		{
			AddOrUpdate(key, defaultValue);
			return defaultValue;
		}
		return _source[key].ToString();
	}

	private void AddOrUpdate(string key, string value)
	{
		if (_source.ContainsKey(key))
		{
			_source[key] = value;
		}
		else
		{
			_source.Add(key, value);
		}
	}

	/// <summary>
	/// Example: Color "80123456" has opacity 0x80 = 128 and becomes "7F123456". StrokeColor keeps
	/// its own last six digits but takes the fill's new prefix "7F", whatever its old opacity was.
	/// If the opacity is 1 or less, or the prefix is not hex, both colours stay as they are and
	/// false tells the caller to stop fading. A colour shorter than two characters throws.
	/// </summary>
	internal bool DecrementOpacity()
	{
		var color = Color;
		var opacityString = color.Substring(0,2);
		if (int.TryParse(opacityString, NumberStyles.HexNumber, null, out var opacity) && opacity > 1)
		{
			var newOpacityString = (opacity - 1).ToString("X2");
			Color = $"{newOpacityString}{color[2..]}";
			var strokeColor = StrokeColor;
			StrokeColor = $"{newOpacityString}{strokeColor[2..]}";
			return true;
		}

		return false;
	}
}
