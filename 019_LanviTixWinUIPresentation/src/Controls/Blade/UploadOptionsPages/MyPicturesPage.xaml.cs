namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages {
    /// <summary>
    /// MyPicturesPage.
    /// </summary>
    public sealed partial class MyPicturesPage : UploadOptionsPage {
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.MyPicturesPageVM ViewModel {
            get {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.MyPicturesPageVM)PageViewModel;
            }
        }

        public MyPicturesPage() {
            this.InitializeComponent();
        }
    }
}
