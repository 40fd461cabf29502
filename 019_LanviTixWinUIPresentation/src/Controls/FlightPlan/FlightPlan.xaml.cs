using LanviTix.WinUI.Presentation.ViewModels.Controls.FlightPlan;

namespace LanviTix.WinUI.Presentation.Controls.FlightPlan;

/// <summary>
/// Flight plan lookup; its FlightPlanVM is handed in (AviationSettingsPageVM.FlightPlan) through HandedViewModel.
/// </summary>
public sealed partial class FlightPlan : LanviTixUserControl
{
    public FlightPlanVM? ViewModel => ControlViewModel as FlightPlanVM;

    public FlightPlan()
    {
        InitializeComponent();
    }
}
