using CommunityToolkit.Mvvm.ComponentModel;

namespace LanviTix.WinUI.Presentation.ViewModels;

/// <summary>
/// Two exclusive options: the first is selected or the second is.
/// </summary>
public partial class BinaryExclusiveSelectorVM : ObservableObject
{
    [ObservableProperty] public partial bool IsFirstOptionSelected { get; set; } = true;
    [ObservableProperty] public partial string Option1Text { get; set; }
    [ObservableProperty] public partial string Option2Text { get; set; }
}
