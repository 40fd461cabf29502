/*
 * Key-value settings are read either with a fallback or through TryGet forms, which return a bool
 * and give the value as an out parameter. Cached strings are written and read by file name, in
 * sync and async pairs, and the UI sync provider can only be set.
 */
using System.Threading.Tasks;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ISettingPersistence
{
	IWinUISyncProvider UISyncProvider { set; }

	void SetSetting(string key, object value);

	object GetSettingWithDefault(string key, object fallback);

	bool TryGetSetting(string key, out object value);

	bool TryGetSetting<T>(string key, out T value);

	bool TryGetSettingString(string key, out string value);

	void PersistStringToCache(string fileName, string value);

	Task PersistStringToCacheAsync(string fileName, string value);

	string RetrieveStringFromCache(string fileName);

	Task<string> RetrieveStringFromCacheAsync(string fileName);
}
