/*
 * Reads preferences by string key as bool, float, int or string, and checks presence with HasPref.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ITectonicPrefReader
{
	bool BoolValueForPref(string key);

	bool HasPref(string key);

	float FloatValueForPref(string key);

	int IntValueForPref(string key);

	string StringValueForPref(string key);
}
