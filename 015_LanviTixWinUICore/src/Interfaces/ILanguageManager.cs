/*
 * Holds the current language, with steps for switching it and cleaning up the next one.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ILanguageManager {
    void TryChangeCurrentLanguage();
    string CurrentLanguage { get; set; }
    void CleanUpNextLanguageAvailable();
}
