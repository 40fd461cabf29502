using LanviTix.WinUI.Presentation.ViewModels.Controls.PresetsCommandBar;

namespace LanviTix.WinUI.Presentation.Controls.Presets;

/// <summary>
/// PresetsCommandbarWithVM
/// </summary>
public abstract class PresetsCommandbarWithVM : LanviTixUserControl<PresetsViewModel>;
