/*
 * Identifies which of the six right-side toolbar buttons is meant.
 */
namespace LanviTix.WinUI.Presentation.Classes.Toolbar;

public enum ToolbarRightButton
{
	GaleChat,
	Share,
	Upload,
	Forecast,
	EnterpriseSettings,
	Settings
}
