namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class AoiInfoPage : MapObjectDetailPage
{
    public AoiInfoPage()
    {
        InitializeComponent();
    }

    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AoiInfoPageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AoiInfoPageVM)PageViewModel;
}
