using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Presets;

/// <summary>
/// Asks how imported presets join the existing ones: Primary replaces them, Secondary appends,
/// Close cancels the import.
/// </summary>
public sealed partial class ImportPresetsDialog : ContentDialog
{
    public ImportPresetsDialog()
    {
        InitializeComponent();
    }
}
