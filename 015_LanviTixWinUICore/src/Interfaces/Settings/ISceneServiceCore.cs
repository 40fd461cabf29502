using LanviTix.WinUI.Core.Settings;

namespace LanviTix.WinUI.Core.Interfaces.Settings
{
    /// <summary>
    /// Special version for WinUI so we can avoid dependency on .NET Framework standalone RadarScopeWpf.
    /// </summary>
    public interface ISceneServiceCore
    {
        /// <summary>
        /// Whether any presets exist.
        /// </summary>
        bool HasPresets { get; set; }

        /// <summary>
        /// Applies the settings with the given id.
        /// </summary>
        void ApplySettings(string id);

        /// <summary>
        /// Deletes the preset now selected.
        /// </summary>
        void DeleteCurrentPreset();

        /// <summary>
        /// Both return whether the operation succeeded.
        /// </summary>
        Task<bool> ExportSettingsAsync();
        /// <summary>
        /// appendPresets adds imported presets to the existing ones when true.
        /// </summary>
        Task<bool> ImportSettingsAsync(bool appendPresets);

        /// <summary>
        /// Load all the known presets
        /// </summary>
        void LoadPresets();

        /// <summary>
        /// Load the actual current user settings defaults (which are generic, not unique user presets)
        /// </summary>
        /// <param name="source"></param>
        void LoadSettings(ISceneSettings source);

        /// <summary>
        /// Saves the current settings under presetName.
        /// </summary>
        void SavePreset(string presetName);

        /// <summary>
        /// Returns the settings now shown in the UI.
        /// </summary>
        ISceneSettings CurrentUISettings();

        /// <summary>
        /// Marks presetName as the selected preset.
        /// </summary>
        void UpdateSelectedPreset(string presetName);
    }
}
