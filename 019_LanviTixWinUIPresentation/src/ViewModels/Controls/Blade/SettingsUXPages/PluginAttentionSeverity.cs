namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// Drives the status pill / banner accent + copy for a plugin-incompatibility
/// notice on a plugin's config page.
public enum PluginAttentionSeverity
{
	None,
	Caution,
	Warning
}
