/*
 * String-keyed setting store with an indexer, TryGetValue and ContainsKey, shaped like a
 * dictionary.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IAppLocalSettings {
    object this[string key] { get; set; }
    bool TryGetValue(string key, out object value);
    bool ContainsKey(string key);
}
